/*
 * Declares a day-of-week timer editor. It loads and returns an EnergySavingTimer, can be loaded
 * with a multi-set mode and access level, raises PropertyValueChanged, and exposes change and
 * power on/off preset flags.
 */
using System;

using Fenvevo.Device.Controllers.DeviceController.Types;


namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public interface IWeeklyTimerControl
    {
        string DayOfTheWeek { get; set; }

        event EventHandler PropertyValueChanged;

        void SetValue(EnergySavingTimer entry);
        void SetValue(EnergySavingTimer entry, bool multiSetMode, Fenvevo.Device.Services.DeviceSettings.PropertyEntity.PropertyAccess accessLevel);
        EnergySavingTimer GetValue();
        bool isChanged { get; set; }
        bool isMultisetStyle { get; set; }
        bool isPowerOnStatePreset { get; }
        bool isPowerOffStatePreset { get; }
    }
}
