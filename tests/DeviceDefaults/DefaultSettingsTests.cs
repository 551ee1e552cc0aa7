using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.Controllers;
using Xunit;

namespace Fenvevo.Tests.DeviceDefaults
{
	/// <summary>The default settings dialog (027), opened from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DefaultSettingsTests
	{
		/// <summary>
		/// The default settings' fax forward start time (6183) goes to the stand-in over SNMP by its
		/// operator's MIB name (FaxForwardStartTimeOp, kmFaxForwardStartTime): read, set, read back,
		/// put back; a time the operator refuses is not sent.
		/// </summary>
		[Fact]
		public void FaxForwardStartTimeIsReadAndSetOverSnmp()
		{
			IDeviceController controller = DeviceController.GetController(ControllersStandIn.Model, new AdaptorParams(ControllersStandIn.Address));
			string was = ((RequestResult)controller.GetProperty(6183)).getValue().ToString();
			Assert.Matches("^[0-2][0-9]:[0-5][0-9]$", was);
			string other = was == "09:30" ? "10:45" : "09:30";
			Assert.False(((RequestResult)controller.SetProperty(6183, other)).isError());
			Assert.Equal(other, ((RequestResult)controller.GetProperty(6183)).getValue().ToString());
			controller.SetProperty(6183, "25:00");
			Assert.Equal(other, ((RequestResult)controller.GetProperty(6183)).getValue().ToString());
			controller.SetProperty(6183, was);
		}

		/// <summary>The section gives the forward start time back as "HH:mm" (the operator's form) in a culture whose time separator is a dot.</summary>
		[Fact]
		public void ForwardStartTimeIsGivenBackWithAColonInAnyCulture()
		{
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fi-FI");
			try {
				var section = new Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.ForwardSettings();
				var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
				var picker = (System.Windows.Forms.DateTimePicker)section.GetType().GetField("dtpickerForwardStartTime", flags).GetValue(section);
				picker.Value = new System.DateTime(2026, 1, 1, 9, 30, 0);
				Assert.Equal("09:30", section.GetType().GetMethod("getText", flags).Invoke(section, new object[] { picker }));
			} finally {
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		/// <summary>The visible signature's width typed in inches (2) shows in millimetres (51) when the unit goes back to millimetres.</summary>
		[Fact]
		public void AVisibleSignatureWidthTypedInInchesShowsInMillimetres()
		{
			var section = new Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.VisibleSignature();
			var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			var unit = (System.Windows.Forms.ComboBox)section.GetType().GetField("comboBoxCustomSIzeUnit", flags).GetValue(section);
			var width = (System.Windows.Forms.NumericUpDown)section.GetType().GetField("numericUpDownCustomSizeWidth", flags).GetValue(section);
			unit.SelectedIndex = 0;
			width.Text = "2";
			section.GetType().GetMethod("numericUpDownCustomSizeWidth_Leave", flags).Invoke(section, new object[] { width, System.EventArgs.Empty });
			unit.SelectedIndex = 1;
			Assert.Equal("51", width.Text);
		}

		/// <summary>In multi-set style a blank visible signature width (the devices differ, no value kept) keeps no value when the unit goes to inches.</summary>
		[Fact]
		public void ABlankMultiSetVisibleSignatureWidthKeepsNoValueInInches()
		{
			var section = new Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.VisibleSignature { MultiSetStyle = true };
			var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			var unit = (System.Windows.Forms.ComboBox)section.GetType().GetField("comboBoxCustomSIzeUnit", flags).GetValue(section);
			var width = (System.Windows.Forms.NumericUpDown)section.GetType().GetField("numericUpDownCustomSizeWidth", flags).GetValue(section);
			section.GetType().GetMethod("RenderNumericUpDownValue", flags).Invoke(section, new object[] { width, true, 100.0 });
			unit.SelectedIndex = 0;
			Assert.Null(width.Tag);
		}
	}
}
