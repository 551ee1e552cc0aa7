using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.DeviceInfo;
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class Confidentialdocumentdetection : PropSectionControl
    {
        /// <summary>
        /// Delegate used to update resolution information.
        /// </summary>
        private delegate void DUpdateResolution();
    }
}
