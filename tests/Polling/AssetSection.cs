using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Tests.Polling
{
	/// <summary>A property section as the device dialogs make them: the asset number (5013) in a text box.</summary>
	public class AssetSection : PropSectionControl, ISectionRefreshedListener
	{
		public readonly TextBox Asset = new TextBox { Tag = 5013 };
		public readonly ManualResetEvent Refreshed = new ManualResetEvent(false);
		readonly Panel panel = new Panel();

		public AssetSection()
		{
			panel.Controls.Add(Asset);
			Controls.Add(panel);
		}

		public override Panel SectionPanel
		{
			get { return panel; }
		}

		protected override SectionEntity InitSectionEntity()
		{
			SectionEntity section = new SectionEntity();
			section.AddProperty(new PropertyEntity(5013));
			return section;
		}

		public void SectionHaveBeenRefreshed(ISection section)
		{
			Refreshed.Set();
		}
	}
}
