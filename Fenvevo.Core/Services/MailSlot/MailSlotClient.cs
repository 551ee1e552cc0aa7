using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Fenvevo.Core.Services.MailSlot
{
	/// <summary>
	/// The sending end of a mailslot (see MailSlotServer): writes each message as one file into the
	/// mailslot's folder.
	/// </summary>
	public class MailSlotClient
	{
		private static long sequence;
		private readonly string name;

		public MailSlotClient(string name)
		{
			this.name = name;
		}

		public string GetClientMailSlotName()
		{
			return name;
		}

		/// <summary>Sends message; throws IOException when no server has the mailslot open.</summary>
		public void SendMessage(string message)
		{
			string folder = MailSlotServer.Folder(name);
			if (!Directory.Exists(folder))
				throw new IOException("The mailslot " + name + " is not open.");
			string file = Path.Combine(folder, DateTime.UtcNow.Ticks.ToString("D20") + "-" + Interlocked.Increment(ref sequence).ToString("D10") + "-" + Guid.NewGuid().ToString("N"));
			File.WriteAllText(file + ".tmp", message, Encoding.UTF8);
			File.Move(file + ".tmp", file + MailSlotServer.Extension);
		}
	}
}
