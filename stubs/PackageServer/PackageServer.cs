// Stand-in for the package-list server that PackageClient reads (it can't be had here): a small
// HTTP/1.1 server on 127.0.0.1 that serves the files of a folder by request path. A client
// reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the absolute URLs in the
// client's code stay as they are.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace StandIn
{
	public sealed class PackageServer : IDisposable
	{
		readonly string root;
		readonly TcpListener listener;

		/// <summary>Port 0 takes a free one.</summary>
		public PackageServer (string root, int port = 0)
		{
			this.root = Path.GetFullPath (root);
			listener = new TcpListener (IPAddress.Loopback, port);
			listener.Start ();
			Port = ((IPEndPoint) listener.LocalEndpoint).Port;
			_ = Task.Run (Serve);
		}

		public int Port { get; }

		public string ProxyUrl => $"http://127.0.0.1:{Port}";

		async Task Serve ()
		{
			while (true) {
				TcpClient client;
				try {
					client = await listener.AcceptTcpClientAsync ();
				} catch (Exception e) when (e is ObjectDisposedException || e is SocketException) {
					return;
				}
				_ = Task.Run (() => Answer (client));
			}
		}

		async Task Answer (TcpClient client)
		{
			using (client) {
				var stream = client.GetStream ();
				var reader = new StreamReader (stream, Encoding.ASCII);
				var request = (await reader.ReadLineAsync ())?.Split (' ');
				while (!string.IsNullOrEmpty (await reader.ReadLineAsync ())) { }
				var status = "404 Not Found";
				var body = new byte [0];
				if (request?.Length == 3 && request [0] == "GET") {
					// A proxy request names the whole URL; only its path picks the file.
					var target = request [1].StartsWith ("/", StringComparison.Ordinal) ? request [1] : new Uri (request [1]).AbsolutePath;
					var file = Path.GetFullPath (Path.Combine (root, Uri.UnescapeDataString (target).TrimStart ('/')));
					if (file.StartsWith (root + Path.DirectorySeparatorChar, StringComparison.Ordinal) && File.Exists (file)) {
						status = "200 OK";
						body = File.ReadAllBytes (file);
					}
				} else {
					status = "405 Method Not Allowed";
				}
				var head = Encoding.ASCII.GetBytes ($"HTTP/1.1 {status}\r\nContent-Type: application/json\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
				await stream.WriteAsync (head);
				await stream.WriteAsync (body);
			}
		}

		public void Dispose () => listener.Stop ();
	}
}
