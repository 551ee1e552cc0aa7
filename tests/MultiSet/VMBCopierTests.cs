using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.MultiSet.Copiers.VMBCopier;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Tests.DeviceInfo;
using ICSharpCode.Core;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>042's VMB copier on 043's VMBService, on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class VMBCopierTests : MarshalByRefObject
	{
		/// <summary>
		/// The stand-in's mailbox Box1 goes into a file (the wizard's source device and save-to-file);
		/// with Box1 removed from the stand-in, the file (its checksum and 043's schema checked) is
		/// copied into the stand-in, which holds Box1 again.
		/// </summary>
		[Fact]
		public void MailboxGoesToAFileAndFromItIntoTheStandIn()
		{
			string workspace = DiscoveredDevice.Workspace;
			string id = DiscoveredDevice.DeviceId;
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "vmb.xml");
			IVMBController controller = VMBController.GetController(new SnmpParams(DiscoveredDevice.Address), new TcpParams(DiscoveredDevice.Address), DeviceListProgram.Model, new[] { "Admin", "Admin" });
			Func<VMBValue> box1 = () => {
				controller.Reinitialize();
				return Enumerable.Range(0, controller.GetVMBCount()).Select(controller.GetVMBByIndex).FirstOrDefault(v => v.Name == "Box1");
			};
			VMBValue kept = box1();
			try {
				DeviceListProgram.OnWorkspace<VMBCopierTests, bool>(workspace, (program, test) => {
					test.Export(id, file);
					Assert.Contains("Box1", File.ReadAllText(file));
					controller.RemoveVMB(kept);
					Assert.Null(box1());
					test.Import(id, file);
					Assert.NotNull(box1());
					return true;
				});
			} finally {
				if (box1() == null)
					controller.AddVMB(kept);
			}
		}

		/// <summary>In the program's domain: source the device, destination the file, copy.</summary>
		public void Export(string id, string file)
		{
			VMBCopier copier = DeviceListProgram.Copier<VMBCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			Closing(copier.Copy);
		}

		/// <summary>In the program's domain: source the file, destination the device, copy.</summary>
		public void Import(string id, string file)
		{
			VMBCopier copier = DeviceListProgram.Copier<VMBCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			Closing(() => copier.SetSourceFile(file));
			Closing(copier.Copy);
		}

		/// <summary>Runs a step that shows a progress window and closes the window once it is finished.</summary>
		internal static List<string> Closing(Action step)
		{
			var messages = new List<string>();
			DateTime started = DateTime.Now;
			Timer closer = new Timer { Interval = 200 };
			closer.Tick += delegate {
				foreach (LoadingWindow window in Application.OpenForms.OfType<LoadingWindow>().ToList()) {
					Control[] stop = window.Controls.Find("btnStop", true);
					if (stop.Length > 0 && stop[0].Enabled && stop[0].Text == ResourceService.GetString("close") || DateTime.Now - started > TimeSpan.FromSeconds(60)) {
						foreach (DataGridView list in window.Controls.Find("listEvents", true).OfType<DataGridView>())
							foreach (DataGridViewRow row in list.Rows)
								messages.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
						window.Close();
					}
				}
			};
			closer.Start();
			try {
				step();
			} finally {
				closer.Stop();
				closer.Dispose();
			}
			return messages;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
