using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.SnmpTrap;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	/// <summary>052's trap receiver as the program joins it: its Tools > Options page saves the community and the start with the program, and its activator starts and stops the receiver.</summary>
	public class SnmpTrapTests : MarshalByRefObject
	{
		// SNMPv2c message head: SEQUENCE { INTEGER 1, OCTET STRING community, ... }.
		static byte[] Trap(string community)
		{
			byte[] c = System.Text.Encoding.ASCII.GetBytes(community);
			var b = new List<byte> { 0x30, (byte)(5 + c.Length), 0x02, 0x01, 0x01, 0x04, (byte)c.Length };
			b.AddRange(c);
			return b.ToArray();
		}

		[Fact]
		public void TheReceiverTheOptionPageStartsFiresAnEventForTrapsOfItsCommunityOnly()
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var test = (SnmpTrapTests)domain.CreateInstanceAndUnwrap(typeof(SnmpTrapTests).Assembly.FullName, typeof(SnmpTrapTests).FullName);
				Assert.Equal("public:False|secret:True|127.0.0.1|1|listening after Stop:False", test.Run(Database.WorkspaceProgram.NewWorkspaceFolder()));
			} finally {
				Domains.Unload(domain);
			}
		}

		/// <summary>In the program's domain: the page's community and auto-start saved, the activator started as Main starts it, two traps sent, the activator stopped.</summary>
		public string Run(string folder)
		{
			PropertyService.InitializeService(folder, "Fenvevo");
			PropertyService.Set("SnmpTrap.Port", 16162);
			AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "052_SnmpTrap.addin"));
			using (var page = (TrapOptionNode)AddInTree.BuildItems("/Fenvevo/Workbench/Options", null, true)[0]) {
				page.Controls.Find("tbCommunity", true)[0].Text = "secret";
				((CheckBox)page.Controls.Find("cbAutoStart", true)[0]).Checked = true;
				Assert.True(page.Save());
			}
			var args = new Dictionary<string, string[]>();
			IActivator activator = (IActivator)AddInTree.BuildItems("/Fenvevo/Activators", null, true)[0];
			activator.Initialize(args);
			activator.Start(args);
			GlobalEventArgs got = null;
			var done = new ManualResetEvent(false);
			EventManagerFactory.GetEventManager().AddHandler(SnmpTrap.TRAP_EVENT, (s, e) => { got = e; done.Set(); });
			string result;
			try {
				using (var udp = new UdpClient()) {
					var to = new IPEndPoint(IPAddress.Loopback, 16162);
					byte[] other = Trap("public");
					udp.Send(other, other.Length, to);
					result = "public:" + done.WaitOne(1000);
					byte[] t = Trap("secret");
					udp.Send(t, t.Length, to);
					result += "|secret:" + done.WaitOne(5000) + "|" + (got == null ? "" : got["address"] + "|" + got["version"]);
				}
			} finally {
				activator.Stop(args);
			}
			return result + "|listening after Stop:" + SnmpTrap.Instance.Listening;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
