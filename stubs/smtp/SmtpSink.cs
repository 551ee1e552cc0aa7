// Stand-in for a mail (SMTP) server: a small sink on 127.0.0.1 (a free port) for the report and notification tests; answers each command and keeps the messages it receives.
// Run on its own (mcs stubs/smtp/SmtpSink.cs; mono SmtpSink.exe PORT DIR) it keeps each message in a file DIR/mail-N.eml.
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
		readonly TcpListener listener;
		public readonly List<string> Messages = new List<string>();
		string folder;

		public SmtpSink() : this(0) { }

		public SmtpSink(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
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
								lock (Messages) {
									Messages.Add(data.ToString());
									if (folder != null) File.WriteAllText(Path.Combine(folder, "mail-" + Messages.Count + ".eml"), data.ToString());
								}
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

		static void Main(string[] args)
		{
			var sink = new SmtpSink(int.Parse(args[0])) { folder = args[1] };
			Directory.CreateDirectory(args[1]);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}
}
