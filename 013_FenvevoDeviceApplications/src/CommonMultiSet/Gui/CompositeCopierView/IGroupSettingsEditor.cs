/*
 * Internal contract with a single void method that takes a whole list of IMultiSetCopier objects
 * at once, so one call covers all of them.
 */
#region Usings

using System.Collections.Generic;

using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData.Classes;
using Fenvevo.Device.Data.DeviceInfoData.DeviceParams;


#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui.CompositeCopierView
{
    internal interface IGroupSettingsEditor
    {
        void ViewAndEditSettings(List<IMultiSetCopier> copiers);
    }
}
