using System;
using System.IO;
using System.Runtime.CompilerServices;
using StandIn;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>The host's part, once per run: a private ApplicationData folder, a fresh device and
	/// the package server reached as the HTTP proxy.</summary>
	static class Host
	{
		public static string Root;
		public static string ServerData;
		public static PackageServer Server;

		[ModuleInitializer]
		internal static void Start ()
		{
			Root = Path.Combine (Path.GetTempPath (), "apprec-tests-" + Guid.NewGuid ().ToString ("N"));
			Environment.SetEnvironmentVariable ("XDG_CONFIG_HOME", Directory.CreateDirectory (Path.Combine (Root, "config")).FullName);
			ServerData = Path.Combine (Root, "server");
			Directory.CreateDirectory (Path.Combine (ServerData, "data"));
			Server = new PackageServer (ServerData);
			Environment.SetEnvironmentVariable ("http_proxy", Server.ProxyUrl);
			Environment.SetEnvironmentVariable ("no_proxy", null);
			Device.Reset ("apprec.tests", Path.Combine (Root, "device"));
		}
	}
}
