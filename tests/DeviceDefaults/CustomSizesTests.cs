using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.DeviceDefaults
{
	/// <summary>
	/// The default settings window's custom paper and original sizes (027), run from the
	/// program's start (`-o DefaultSettings -a 127.0.0.1`) on the discovered stand-in: their sizes
	/// and ranges go over the device_setting web service (property-map.xml, CustomSizeConvertor); so does
	/// the Output section's offset documents per job (20300, MapEnumConvertor).
	/// </summary>
	[Collection("controllers")]
	public class CustomSizesTests : MarshalByRefObject
	{
		/// <summary>A width beyond the stand-in's custom paper range (70-216 mm) is refused with the
		/// section's message, and the box goes back to the stand-in's width.</summary>
		[Fact]
		public void CustomPaperWidthOutsideItsRangeIsRefused()
		{
			string[] seen = Run("refuse");
			Assert.Equal(new[] { "210", "Enter a number between 70 and 216. ", "210" }, seen);
		}

		/// <summary>A custom paper width and a custom original width changed in the window and applied:
		/// the stand-in holds both; put back after.</summary>
		[Fact]
		public void CustomPaperAndOriginalWidthsAreSaved()
		{
			ArrayList paper = Widths(60330), original = Widths(60332);
			try {
				Run("save");
				Assert.Equal(new object[] { "200", paper[1], paper[2], paper[3] }, Widths(60330).ToArray());
				Assert.Equal(new object[] { "120", original[1], original[2], original[3] }, Widths(60332).ToArray());
			} finally {
				Controller().SetProperty(60330, paper);
				Controller().SetProperty(60332, original);
			}
		}

		/// <summary>Custom paper widths with an empty (0 mm) slot read and written back: each keeps its slot; put back after.</summary>
		[Fact]
		public void CustomPaperWidthsWithAnEmptySlotAreWrittenBack()
		{
			ArrayList paper = Widths(60330);
			try {
				Controller().SetProperty(60330, new ArrayList { "200", "0", "210", "210" });
				Controller().SetProperty(60330, Widths(60330));
				Assert.Equal(new object[] { "200", "0", "210", "210" }, Widths(60330).ToArray());
			} finally {
				Controller().SetProperty(60330, paper);
			}
		}

		/// <summary>Offset documents per job switched in the window and applied: the stand-in holds it; put back after.</summary>
		[Fact]
		public void OffsetDocumentsPerJobIsSaved()
		{
			string was = Offset(), other = was == "Off" ? "On" : "Off";
			try {
				Run("offset " + other);
				Assert.Equal(other, Offset());
			} finally {
				Controller().SetProperty(20300, was);
			}
		}

		static string Offset()
		{
			return ((RequestResult)Controller().GetProperty(20300)).getValue().ToString();
		}

		static IDeviceController Controller()
		{
			AdaptorParams adaptorParams = new AdaptorParams(DiscoveredDevice.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			IDeviceController controller = DeviceController.GetController(DeviceListProgram.Model, adaptorParams);
			controller.ClearCache();
			return controller;
		}

		static ArrayList Widths(int id)
		{
			return new ArrayList(((IEnumerable)((RequestResult)Controller().GetProperty(id)).getValue()).Cast<object>().Select(v => v.ToString()).ToArray());
		}

		static string[] Run(string job)
		{
			string workspace = DefaultSettingsProgram.NewWorkspace();
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (CustomSizesTests)domain.CreateInstanceAndUnwrap(typeof(CustomSizesTests).Assembly.FullName, typeof(CustomSizesTests).FullName);
				return program.RunProgram(new[] { "-o", "DefaultSettings", "-a", DiscoveredDevice.Address, "-w", workspace }, job);
			} finally {
				Domains.Unload(domain);
			}
		}

		public string[] RunProgram(string[] args, string job)
		{
			var seen = new List<string>();
			string step = "loading";
			DateTime end = DateTime.Now.AddSeconds(90);
			var main = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 500 };
				timer.Tick += delegate { try { Tick(); } catch (Exception e) { seen.Add(e.Message); step = "done"; } };
				void Tick() {
					Form[] open = Application.OpenForms.Cast<Form>().ToArray();
					Form dialog = open.FirstOrDefault(f => f is DefaultPropDlg);
					Form message = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					bool loading = open.Any(f => f.GetType().Name == "LoadingWindow");
					var sections = dialog == null ? new object[0] : (Controls(dialog).OfType<PropertiesPanel>().FirstOrDefault()?.Sections.Cast<object>().ToArray() ?? new object[0]);
					Control paper = sections.OfType<CustomPaperSize>().FirstOrDefault();
					Control original = sections.OfType<CustomOriginalSize>().FirstOrDefault();
					Func<Control, string, NumericUpDown> box = (section, name) => (NumericUpDown)section.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(section);
					if (step == "done" || DateTime.Now > end) {
						timer.Stop();
						foreach (Form form in open.Reverse())
							form.Close();
						Application.ExitThread();
					} else if (step == "loading" && job.StartsWith("offset")) {
						Output output = sections.OfType<Output>().FirstOrDefault();
						if (output != null && !loading && output.GetPropertyById(20300).IsPropertyRendered) {
							((RadioButton)dialog.Controls.Find("radioButton_offsetdocumentsperJob" + job.Substring(7).ToUpper(), true)[0]).Checked = true;
							step = "saving";
							Button apply = Controls(dialog).OfType<Button>().First(b => b.Text == "Apply");
							dialog.BeginInvoke((Action)apply.PerformClick);
						}
					} else if (step == "loading" && paper != null && !loading && box(paper, "numericPaperSizeEntryX1").Enabled
						&& box(paper, "numericPaperSizeEntryX1").Minimum > 0 && box(original, "numericOrigSizeEntryX1").Minimum > 0) {
						// the sections' ranges are set as their sizes are shown
						NumericUpDown width = box(paper, "numericPaperSizeEntryX1");
						if (job == "refuse") {
							seen.Add(width.Text);
							width.Text = "9999";
							step = "refusing";
							MethodInfo lostFocus = typeof(CustomPaperSize).GetMethod("NumericUpDownLostFocus", BindingFlags.Instance | BindingFlags.NonPublic);
							dialog.BeginInvoke((Action)(() => lostFocus.Invoke(paper, new object[] { width, EventArgs.Empty })));
						} else {
							// the custom original section's first size is switched on in the stand-in
							width.Value = 200;
							box(original, "numericOrigSizeEntryX1").Value = 120;
							step = "saving";
							Button apply = Controls(dialog).OfType<Button>().First(b => b.Text == "Apply");
							dialog.BeginInvoke((Action)apply.PerformClick);
						}
					} else if (step == "refusing" && message != null) {
						seen.Add((string)message.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(message));
						message.Close();
						seen.Add(box(paper, "numericPaperSizeEntryX1").Text);
						step = "done";
					} else if (step == "saving" && !loading) {
						if (message != null)
							message.Close();
						else if (Controls(dialog).OfType<Button>().First(b => b.Text == "Apply").Enabled == false)
							step = "done";
					}
				}
				timer.Start();
				Type program = Assembly.Load("Fenvevo").GetType("Fenvevo.Program");
				program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
				timer.Dispose();
			});
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			main.Join();
			return seen.ToArray();
		}

		private static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control inner in Controls(c))
					yield return inner;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
