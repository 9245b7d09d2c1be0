// Part of the stand-in update server (see Program.cs): the HTTP side. Answers what
// Engine.ApplicationUpdate.WebAccess.WebContact asks:
//   POST …/ws.php  body "method=GetDownloadChannels&tagfilter=…"
//                    -> <channels><channel id="…" title="…"/>…</channels>
//   POST …/ws.php  body "method=GetDownloadChannelInfo[&channelid=…][&tagfilter=a;b]"
//                    -> <downloads><download id filename title date size hash version/>…</downloads>
//   GET  …/download.php?id=<item id>&autoupdate=1  -> the installer bytes
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace UpdateServer
{
	/// <summary>
	/// Serves a release folder on http://127.0.0.1:port/ with System.Net.HttpListener, one request
	/// at a time on a background thread.
	/// </summary>
	public sealed class WebServer
	{
		private readonly string folder;
		private readonly HttpListener listener = new HttpListener();
		private Thread thread;

		public WebServer(string folder, int port)
		{
			this.folder = folder;
			BaseAddress = string.Format("http://127.0.0.1:{0}", port);
			listener.Prefixes.Add(BaseAddress + "/");
		}

		/// <summary>
		/// The address to give the client as its update server.
		/// </summary>
		public string BaseAddress { get; private set; }

		public void Start()
		{
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true, Name = "UpdateServer" };
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; } // listener closed

				try { Handle(context); }
				catch (Exception exc)
				{
					Console.Error.WriteLine("UpdateServer: {0}", exc.Message);
					try { Reply(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes("ERROR: " + exc.Message)); }
					catch (Exception) { }
				}
			}
		}

		private void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath;
			Console.WriteLine("UpdateServer: {0} {1}", request.HttpMethod, request.Url.PathAndQuery);

			if (path.EndsWith("/ws.php", StringComparison.OrdinalIgnoreCase))
			{
				NameValueCollection parameters = ReadParameters(request);
				XElement answer;
				switch (parameters["method"])
				{
					case "GetDownloadChannels":
						answer = new XElement("channels", ReleaseChannel.ReadAll(folder)
							.Where(c => string.IsNullOrEmpty(parameters["tagfilter"]) || c.Items.Any(i => i.Matches(parameters["tagfilter"])))
							.Select(c => new XElement("channel", new XAttribute("id", c.ID), new XAttribute("title", c.Title))));
						break;
					case "GetDownloadChannelInfo":
						// without a channel id the first channel is the default one
						ReleaseChannel[] channels = ReleaseChannel.ReadAll(folder);
						ReleaseChannel channel = string.IsNullOrEmpty(parameters["channelid"]) ? channels.FirstOrDefault()
							: channels.FirstOrDefault(c => c.ID == parameters["channelid"]);
						answer = new XElement("downloads", (channel == null ? new ReleaseItem[0] : channel.Items)
							.Where(i => i.Matches(parameters["tagfilter"]))
							.Select(i => new XElement("download",
								new XAttribute("id", i.ID),
								new XAttribute("filename", Path.GetFileName(i.FilePath)),
								new XAttribute("title", i.Title),
								new XAttribute("date", i.UnixDate),
								new XAttribute("size", i.Size),
								new XAttribute("hash", i.Hash),
								new XAttribute("version", i.Version))));
						break;
					default:
						Reply(context.Response, 400, "text/plain", Encoding.UTF8.GetBytes("ERROR: Unknown method."));
						return;
				}
				string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + answer.ToString();
				Reply(context.Response, 200, "text/xml; charset=utf-8", new UTF8Encoding(false).GetBytes(xml));
			}
			else if (path.EndsWith("/download.php", StringComparison.OrdinalIgnoreCase))
			{
				string id = request.QueryString["id"];
				ReleaseItem item = ReleaseChannel.ReadAll(folder).SelectMany(c => c.Items).FirstOrDefault(i => i.ID == id);
				if (item == null)
				{
					Reply(context.Response, 404, "text/plain", Encoding.UTF8.GetBytes("ERROR: Unknown download."));
					return;
				}
				context.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + Path.GetFileName(item.FilePath) + "\"");
				Reply(context.Response, 200, "application/octet-stream", File.ReadAllBytes(item.FilePath));
			}
			else
				Reply(context.Response, 404, "text/plain", Encoding.UTF8.GetBytes("Not found."));
		}

		/// <summary>
		/// The form fields of the body (as WebContact sends them, not escaped) and of the query string.
		/// </summary>
		private static NameValueCollection ReadParameters(HttpListenerRequest request)
		{
			NameValueCollection parameters = new NameValueCollection(request.QueryString);
			if (request.HasEntityBody)
			{
				using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
				{
					foreach (string pair in reader.ReadToEnd().Split('&'))
					{
						int eq = pair.IndexOf('=');
						if (eq > 0)
							parameters[Uri.UnescapeDataString(pair.Substring(0, eq).Replace('+', ' '))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
					}
				}
			}
			return parameters;
		}

		private static void Reply(HttpListenerResponse response, int status, string contentType, byte[] body)
		{
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.OutputStream.Close();
		}
	}
}
