/*
 * Translates two device settings between their enum values and UI strings, choosing the setting by
 * the ID of the property handed to Initialize. Initialize must run first, since both directions
 * read that stored property. Property 60691 uses CO2_DISPAY_INFO_TYPE and 60692 uses
 * CO2_ACCUMULATION_TYPE. Any other ID, or a null value, yields null.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// CO2EmissionConvertor
    /// 
    /// </summary>
    internal class CO2EmissionConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger(@"fenvevo.log");

        /// <summary>
        /// Set by Initialize and read on every conversion to pick which enum the value belongs to.
        /// </summary>
        private DeviceSettingsController.KmwsDeviceController.KmwsProperty _torlelinProperty;

        /// <summary>
        /// Initialize convertor
        /// </summary>
        /// <param name="convertorData">Data from configuration file</param>
        /// <param name="torlelinProperty">Property</param>
        public void Initialize(XmlNodeList convertorData,
            DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }

        /// <summary>
        /// Value object value to UI.
        /// </summary>
        /// <param name="value">Data from PJM-SERVICE/MDS-SERVICE</param>
        /// <returns>UI value</returns>
        public object Vo2Ui(object value)
        {
            object uiObj = null;
            // The value is cast straight to the enum, so for this ID the caller must pass a
            // CO2_DISPAY_INFO_TYPE. For example, CO2 gives "CO2 emission", and a member with no
            // case here leaves the empty string.
            if (_torlelinProperty.ID == 60691 && value != null)
            {
                var Vo = (CO2_DISPAY_INFO_TYPE)value;
                String strDisplay = "";
                switch (Vo)
                {
                    case CO2_DISPAY_INFO_TYPE.CO2:
                        strDisplay = "CO2 emission";
                        break;
                    case CO2_DISPAY_INFO_TYPE.POWER:
                        strDisplay = "Power consumption";
                        break;
                }
                uiObj = strDisplay;
            }
            // Same pattern for the accumulation unit: MONTH becomes "Month", YEAR becomes "Year",
            // and any other member becomes the empty string.
            if (_torlelinProperty.ID == 60692 && value != null)
            {
                var Vo = (CO2_ACCUMULATION_TYPE)value;
                String strDisplay = "";
                switch (Vo)
                {
                    case CO2_ACCUMULATION_TYPE.MONTH:
                        strDisplay = "Month";
                        break;
                    case CO2_ACCUMULATION_TYPE.YEAR:
                        strDisplay = "Year";
                        break;
                }
                uiObj = strDisplay;
            }
            return uiObj;
        }

        /// <summary>
        /// An UI value
        /// </summary>
        /// <param name="value">UI value</param>
        /// <returns>Value object</returns>
        public object Ui2Vo(object value)
        {
            object voObj = null;
            // The settings entry only holds the parsed enum; the method returns the enum value
            // itself, not the entry.
            var settings = new DEFAULT_DISPLAY_SETTING_ENTRY();
            if (_torlelinProperty.ID == 60691 && value != null)
            {
                // Matching is exact and case-sensitive against the labels Vo2Ui produces, so "co2
                // emission" or the empty string leaves voObj null.
                switch (value.ToString())
                {
                    case "CO2 emission":
                        settings.display_information = CO2_DISPAY_INFO_TYPE.CO2;
                        settings.display_informationSpecified = true;
                        voObj = settings.display_information;
                        break;
                    case "Power consumption":
                        settings.display_information = CO2_DISPAY_INFO_TYPE.POWER;
                        settings.display_informationSpecified = true;
                        voObj = settings.display_information;
                        break;
                }

            }
            if (_torlelinProperty.ID == 60692 && value != null)
            {
                switch (value.ToString())
                {
                    case "Month":
                        settings.cumulative_unit = CO2_ACCUMULATION_TYPE.MONTH;
                        settings.cumulative_unitSpecified = true;
                        voObj = settings.cumulative_unit;
                        break;
                    case "Year":
                        settings.cumulative_unit = CO2_ACCUMULATION_TYPE.YEAR;
                        settings.cumulative_unitSpecified = true;
                        voObj = settings.cumulative_unit;
                        break;
                }

            }
            // Null when the ID is neither 60691 nor 60692, the value is null, or no label matched.
            return voObj;
        }
    }
}
