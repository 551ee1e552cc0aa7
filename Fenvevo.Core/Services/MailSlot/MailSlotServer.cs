using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Fenvevo.Core.Services.MailSlot
{
	/// <summary>
	/// The receiving end of a mailslot (a one-way, message-at-a-time channel between programs of this
	/// computer, named like a path: "vendor\tool\name"). Mono has no Windows mailslots, so a mailslot is
	/// a folder under the temporary folder (mailslot/&lt;name&gt;) that the server makes and removes;
	/// each message is one file in it, read and deleted in the order the messages came.
	/// </summary>
	public class MailSlotServer : IDisposable
	{
		internal const string Extension = ".msg";
		private readonly string folder;

		/// <summary>Opens the mailslot name for reading (makes it when it does not exist).</summary>
		public MailSlotServer(string name)
		{
			folder = Folder(name);
			Directory.CreateDirectory(folder);
		}

		/// <summary>The folder that holds the mailslot name's messages.</summary>
		internal static string Folder(string name)
		{
			string[] parts = (name ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
			return Path.Combine(Path.Combine(Path.GetTempPath(), "mailslot"), string.Join(Path.DirectorySeparatorChar.ToString(), parts));
		}

		/// <summary>The oldest message waiting, or null when none is.</summary>
		public string GetNextMessage()
		{
			string next = Directory.GetFiles(folder, "*" + Extension).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
			if (next == null)
				return null;
			string message = File.ReadAllText(next, Encoding.UTF8);
			File.Delete(next);
			return message;
		}

		/// <summary>Closes the mailslot: it and the messages not read are gone.</summary>
		public void Dispose()
		{
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}
	}
}
