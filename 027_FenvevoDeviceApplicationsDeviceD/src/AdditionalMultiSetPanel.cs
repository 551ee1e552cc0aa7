namespace Fenvevo.Device.Applications.DevPropertySharedClasses
{
    using System.Windows.Forms;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Services.DeviceSettings;

    /// <summary>
    /// The multi-set row under a section whose rows the section lays out itself (MediaType): its
    /// check box takes the section's settings into the multi-set or leaves them out.
    /// </summary>
    public class AdditionalMultiSetPanel : Panel
    {
        public AdditionalMultiSetPanel(PropSectionControl section)
        {
            Height = 24;
            CheckBox enable = PropertyPanelDescription.CreateEnableCheckBox(this);
            enable.CheckedChanged += delegate
            {
                foreach (PropertyEntity property in section.GetSectionEntity().Properties)
                    section.SetPropertyEnabled(property.PropertyID, enable.Checked);
            };
        }
    }
}
