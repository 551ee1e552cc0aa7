using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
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

		/// <summary>
		/// Runs a step that shows a progress window and closes the window once it is finished; the
		/// windows' headers and rows (a row's icon by its ProgressSenderIconList name).
		/// </summary>
		internal static List<string> Closing(Action step)
		{
			var messages = new List<string>();
			DateTime started = DateTime.Now;
			Timer closer = new Timer { Interval = 200 };
			closer.Tick += delegate {
				foreach (LoadingWindow window in Application.OpenForms.OfType<LoadingWindow>().ToList()) {
					Control[] stop = window.Controls.Find("btnStop", true);
					if (stop.Length > 0 && stop[0].Enabled && stop[0].Text == ResourceService.GetString("close") || DateTime.Now - started > TimeSpan.FromSeconds(60)) {
						messages.AddRange(window.Controls.Find("lblHeader", true).Select(header => header.Text));
						var icons = (ImageList)typeof(LoadingWindow).GetField("iconList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
						foreach (DataGridView list in window.Controls.Find("listEvents", true).OfType<DataGridView>())
							foreach (DataGridViewRow row in list.Rows)
								messages.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value is Image ? IconName(icons, (Image)c.Value) : Convert.ToString(c.Value))));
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

		/// <summary>The name of the window's icon the row shows (its pixels; the list hands out copies).</summary>
		static string IconName(ImageList icons, Image shown)
		{
			for (int i = 0; i < icons.Images.Count; i++)
				using (Bitmap icon = new Bitmap(icons.Images[i]), row = new Bitmap(shown))
					if (icon.Size == row.Size && Enumerable.Range(0, icon.Width * icon.Height).All(p => icon.GetPixel(p % icon.Width, p / icon.Width) == row.GetPixel(p % icon.Width, p / icon.Width)))
						return ((ProgressSenderIconList)i).ToString();
			return "?";
		}

		/// <summary>
		/// The wizard's source file step (042) on the copier: the file picked by Browse in its file
		/// dialog, then Next, which hands it to the copier; the progress windows' messages.
		/// </summary>
		internal static List<string> PickedByBrowse(Fenvevo.Device.Applications.CommonMultiSet.Copiers.IMultiSetCopier copier, string file)
		{
			var step = new SelectSourceFileStep { Parameters = new WizardParams { Copier = copier, SourceFilePath = "" } };
			using (Form host = new Form()) {
				host.Controls.Add(step);
				host.Show();
				Timer picker = new Timer { Interval = 300 };
				picker.Tick += delegate {
					foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != host && f.Visible && f.AcceptButton is Button && f.GetType().Namespace == typeof(Form).Namespace).ToList()) {
						foreach (ComboBox name in Descendants(dialog).OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
							name.Text = file;
						((Button)dialog.AcceptButton).PerformClick();
					}
				};
				picker.Start();
				try {
					((Button)step.Controls.Find("btnBrowse", true)[0]).PerformClick();
				} finally {
					picker.Stop();
					picker.Dispose();
				}
				string picked = step.Controls.Find("tbxFilePath", true)[0].Text;
				if (picked != file)
					throw new InvalidOperationException("Browse picked '" + picked + "', not " + file);
				return Closing(() => step.ParentFormNextClick());
			}
		}

		static IEnumerable<Control> Descendants(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
