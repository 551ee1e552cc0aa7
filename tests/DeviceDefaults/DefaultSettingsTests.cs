using Xunit;

namespace Fenvevo.Tests.DeviceDefaults
{
	/// <summary>The default settings dialog (027), opened from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DefaultSettingsTests
	{
		/// <summary>
		/// `Fenvevo.exe -o DefaultSettings -a 127.0.0.1`: the dialog shows the custom original and
		/// custom paper size sections (their handlers leave the section alone until the dialog owns it).
		/// </summary>
		[Fact]
		public void LauncherShowsTheCustomSizeSections()
		{
			string workspace = DefaultSettingsProgram.NewWorkspace();
			string[] sections = DefaultSettingsProgram.Run(new[] { "-o", "DefaultSettings", "-a", "127.0.0.1", "-w", workspace });
			Assert.NotNull(sections);
			Assert.Contains("CustomOriginalSize", sections);
			Assert.Contains("CustomPaperSize", sections);
		}
	}
}
