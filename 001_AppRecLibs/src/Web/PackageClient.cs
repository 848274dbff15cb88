/*
 * Fetches two JSON lists from fixed URLs through one lazily created shared instance and parses
 * them into DisableArray and RemoveArray. Each fetch catches any network or parse error, logs it
 * and returns null instead of throwing.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using PCLUntils.Json;
using Newtonsoft.Json;

namespace AppRec.Libs.Web
{
	public sealed class PackageClient
	{
		private static PackageClient instance;

		public static PackageClient Instance
		{
			get
			{
				if (instance == null) instance = new PackageClient ();
				return instance;
			}
		}

		/// <summary>
		/// Created once in the constructor and reused for both requests.
		/// </summary>
		private readonly HttpClient client;

		private PackageClient()
		{
			client = new HttpClient ( );
		}

		public async Task<DisableArray> GetDisable()
		{
			try
			{
				var response = await this.client.GetStringAsync("http://packages.example/data/temp_disable_data.json");
				return JsonUntils.ParseObject<DisableArray>(response);
			}
			catch(Exception ex)
			{
				LogManager.Instance.LogError ( nameof(this.GetDisable), ex);
				// Callers must check for null, which marks any failure.
				return null;
			}
		}

		public async Task<RemoveArray> GetRemoveable()
		{
			try
			{
				var response = await this.client.GetStringAsync("http://packages.example/data/temp_remove_data.json");
				return JsonUntils.ParseObject<RemoveArray>(response);
			}
			catch(Exception ex)
			{
				LogManager.Instance.LogError ( nameof ( this.GetRemoveable) , ex );
                // Same failure contract as GetDisable.
                return null;
			}
		}

	}

}
