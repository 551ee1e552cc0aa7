/*
 * Translates strings between device values and UI labels through two dictionaries filled from
 * vo/ui attribute pairs in XML. Initialize must run before either conversion. Vo2Ui and Ui2Vo look
 * up the value's ToString form and return the paired string with no type conversion. Any failure,
 * including an unknown key or a null value, is logged at debug level and yields null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class MapStringConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Look up UI strings by value string; keys come from the ui attribute and values from the
        /// vo attribute.
        /// </summary>
        private Dictionary<string, string> ui2vo = new Dictionary<string, string>();
        private Dictionary<string, string> vo2ui = new Dictionary<string, string>();
        private KmwsProperty torlelinProperty;

        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            // A node with no attributes, or missing one of them, throws inside the try and is only
            // logged, so later nodes still load; for duplicate keys the last pair wins.
            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    XmlNode data = convertorData[i];
                    String vo = data.Attributes.GetNamedItem("vo").Value;
                    String ui = data.Attributes.GetNamedItem("ui").Value;

                    ui2vo[ui] = vo;
                    vo2ui[vo] = ui;
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger("fenvevo.log").Debug("Exception while initializing MapStringConvertor", ex);
                }
            }
            this.torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            try
            {
                // For example, with the pair vo="1", ui="On", an integer 1 becomes "On" because
                // the lookup uses ToString.
                return vo2ui[value.ToString()];
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("fenvevo.log").Debug("Exception in MapStringConvertor.Vo2Ui()", ex);
                return null;
            }
        }

        public object Ui2Vo(object value)
        {
            try
            {
                return ui2vo[value.ToString()];
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("fenvevo.log").Debug("Exception in MapStringConvertor.Ui2Vo()", ex);
                return null;
            }
        }
    }
}
