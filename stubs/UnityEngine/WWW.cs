// Stand-in for UnityEngine.WWW: the request is done at once. With the setting WWW_BASE_URL, the scheme,
// host and port of every address are replaced by it, so fixed addresses reach a server on this machine.
using System;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
	public sealed class WWW
	{
		private static readonly HttpClient Client = new HttpClient {Timeout = TimeSpan.FromSeconds(15)};

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, byte[] postData)
		{
			try
			{
				var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, Rewrite(url));
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
				}

				using (HttpResponseMessage response = Client.Send(request))
				{
					if (response.IsSuccessStatusCode)
					{
						bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					}
					else
					{
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
			{
				error = e.Message;
			}

			isDone = true;
		}

		public bool isDone { get; private set; }

		public byte[] bytes { get; private set; }

		public string text
		{
			get { return bytes == null ? null : System.Text.Encoding.UTF8.GetString(bytes); }
		}

		public string error { get; private set; }

		/// <summary>Form encoding: a space becomes '+'.</summary>
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}

		private static Uri Rewrite(string url)
		{
			string baseUrl = Environment.GetEnvironmentVariable("WWW_BASE_URL");
			if (string.IsNullOrEmpty(baseUrl))
			{
				return new Uri(url);
			}

			var target = new Uri(baseUrl);
			return new UriBuilder(url) {Scheme = target.Scheme, Host = target.Host, Port = target.Port}.Uri;
		}
	}
}
