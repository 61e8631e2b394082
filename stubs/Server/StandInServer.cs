// Stand-in for the game's web servers, the config host and the progress backend, on 127.0.0.1 only:
// GET /<any path>/<name>.json serves <folder>/<name>.json; POST /progress/<id> keeps the body and
// GET /progress/<id> returns it (404 when none); GET /timestamp returns the UTC time as Unix seconds.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Server
{
	/// <summary>
	/// A background thread serves one request at a time: Answer's bytes go out with 200, and null
	/// gives 404. Dispose closes the listener, which ends that thread. Progress is kept only in
	/// memory.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		private readonly HttpListener _listener = new HttpListener();
		private readonly ConcurrentDictionary<string, byte[]> _progress = new ConcurrentDictionary<string, byte[]>();
		private readonly string _folder;

		public StandInServer(int port, string folder)
		{
			_folder = folder;
			_listener.Prefixes.Add($"http://127.0.0.1:{port}/");
			_listener.Start();
			new Thread(Serve) {IsBackground = true}.Start();
		}

		public void Dispose()
		{
			_listener.Close();
		}

		private void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = _listener.GetContext();
				}
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
				{
					return;
				}

				using (HttpListenerResponse response = context.Response)
				{
					byte[] body = Answer(context.Request);
					response.StatusCode = body == null ? 404 : 200;
					if (body != null)
					{
						response.OutputStream.Write(body, 0, body.Length);
					}
				}
			}
		}

		private byte[] Answer(HttpListenerRequest request)
		{
			string path = request.Url.AbsolutePath.Trim('/');
			Console.WriteLine($"{request.HttpMethod} /{path}");
			if (path == "timestamp")
			{
				return Encoding.UTF8.GetBytes(DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString());
			}

			if (path.StartsWith("progress/"))
			{
				if (request.HttpMethod == "POST")
				{
					using (var body = new MemoryStream())
					{
						request.InputStream.CopyTo(body);
						_progress[path] = body.ToArray();
					}

					return Array.Empty<byte>();
				}

				return _progress.TryGetValue(path, out byte[] progress) ? progress : null;
			}

			string file = Path.Combine(_folder, Path.GetFileName(path));
			return path.EndsWith(".json") && File.Exists(file) ? File.ReadAllBytes(file) : null;
		}
	}
}
