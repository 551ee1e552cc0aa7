// Stand-in for a mail (SMTP) server: a small sink on 127.0.0.1 (a free port) for the report and notification tests; answers each command and keeps the messages it receives.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Fenvevo.Tests.Reports
{
	sealed class SmtpSink : System.IDisposable
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		public readonly List<string> Messages = new List<string>();

		public SmtpSink()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

		/// <summary>Waits up to the timeout for the n-th message and returns it (null when none came).</summary>
		public string WaitFor(int n, int timeoutMs)
		{
			for (int waited = 0; waited < timeoutMs; waited += 100) {
				lock (Messages) if (Messages.Count >= n) return Messages[n - 1];
				Thread.Sleep(100);
			}
			return null;
		}

		void Serve()
		{
			try {
				while (true) {
					using (TcpClient client = listener.AcceptTcpClient())
					using (NetworkStream stream = client.GetStream()) {
						var reader = new StreamReader(stream, Encoding.ASCII);
						var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
						writer.WriteLine("220 sink ready");
						string line;
						while ((line = reader.ReadLine()) != null) {
							string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
							if (cmd == "DATA") {
								writer.WriteLine("354 go on");
								var data = new StringBuilder();
								while ((line = reader.ReadLine()) != null && line != ".") data.AppendLine(line);
								if (line == null) break;
								lock (Messages) Messages.Add(data.ToString());
								writer.WriteLine("250 kept");
							} else if (cmd == "QUIT") {
								writer.WriteLine("221 bye");
								break;
							} else if (cmd == "EHLO") {
								writer.WriteLine("250 sink");
							} else {
								writer.WriteLine("250 ok");
							}
						}
					}
				}
			} catch (System.Exception) {
				// stopped
			}
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}
}
