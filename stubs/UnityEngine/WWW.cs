// Stand-in for Unity (UnityEngine): WWW, a real HTTP GET in the background (HttpClient; through
// STUDIO_SERVER as its proxy where that is set, else direct) that a coroutine waits for.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : YieldInstruction
	{
		static readonly string studioServer = Environment.GetEnvironmentVariable("STUDIO_SERVER");
		static readonly HttpClient client = new HttpClient(new HttpClientHandler
		{
			Proxy = string.IsNullOrEmpty(studioServer) ? null : new WebProxy(studioServer),
			UseProxy = !string.IsNullOrEmpty(studioServer)
		});
		readonly string url;
		readonly Task download;
		byte[] bytes = new byte[0];

		public WWW(string url)
		{
			this.url = url;
			download = Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage response = await client.GetAsync(url);
					if (response.IsSuccessStatusCode)
						bytes = await response.Content.ReadAsByteArrayAsync();
					else
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
				catch (Exception e)
				{
					error = e.Message;
				}
			});
		}

		public bool isDone
		{
			get { return download.IsCompleted; }
		}

		public string error { get; private set; }

		/// <summary>
		/// The body; "" until done and on failure.
		/// </summary>
		public string text
		{
			get { return isDone ? Encoding.UTF8.GetString(bytes) : ""; }
		}

		/// <summary>
		/// The downloaded image, named after the URL's file name; null until done and on failure.
		/// </summary>
		public Texture2D textureNonReadable
		{
			get { return isDone && error == null ? new Texture2D { name = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath) } : null; }
		}

		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}

		internal override bool keepWaiting
		{
			get { return !isDone; }
		}
	}
}
