// Stand-in for the game's score server: keeps the posted (name, score) pairs in memory and answers
// over HTTP on 127.0.0.1, on a free port. A GET answers the five best as ten comma-separated
// fields, name then score, padded with "-" and 0 when fewer are known; a POST with the form fields
// name and score adds one pair and answers the same list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace ScoreServer
{
	public sealed class Server : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly List<KeyValuePair<string, int>> scores = new List<KeyValuePair<string, int>>();

		public string url { get; }

		public Server()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(url);
			listener.Start();
			Task.Run(Serve);
		}

		async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				Answer(context);
			}
		}

		void Answer(HttpListenerContext context)
		{
			int status = 200;
			if (context.Request.HttpMethod == "POST")
			{
				string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				var form = HttpUtility.ParseQueryString(body);
				if (string.IsNullOrEmpty(form["name"]) || !int.TryParse(form["score"], out int score)) status = 400;
				else lock (scores) scores.Add(new KeyValuePair<string, int>(form["name"].Replace(",", " "), score));
			}
			byte[] reply = Encoding.UTF8.GetBytes(status == 200 ? Best() : "name and score are needed");
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/plain";
			context.Response.OutputStream.Write(reply, 0, reply.Length);
			context.Response.Close();
		}

		string Best()
		{
			List<string> fields;
			lock (scores)
				fields = scores.OrderByDescending(s => s.Value).Take(5).SelectMany(s => new[] { s.Key, s.Value.ToString() }).ToList();
			while (fields.Count < 10) fields.AddRange(new[] { "-", "0" });
			return string.Join(",", fields);
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
