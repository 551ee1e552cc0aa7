#region Type references

//** Directives: system

using System;

//** Directives: user

#endregion

/// <summary>implementation of the Common project</summary>
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Name der zu feuernden EventNames für HotKeys
    /// </summary>
    public static class CommonHotKeysEvents
    {
        /// <summary>
        /// The constant values equal their names, so the event name string and the field name stay
        /// in step; renaming one side breaks hotkey handlers listening for it.
        /// </summary>
        public const string DeviceBase_RefreshDevice = "DeviceBase_RefreshDevice";
        public const string DeviceBase_RefreshAll = "DeviceBase_RefreshAll";
        public const string Remove_From_View = "Remove_From_View";
    }
}
