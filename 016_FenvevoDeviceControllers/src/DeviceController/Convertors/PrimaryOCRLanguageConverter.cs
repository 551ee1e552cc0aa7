/*
 * Translates the display languages listed in a DISPLAY_LANGUAGE_TYPE_CAPABILITY_ENTRY into UI
 * strings, using a vo-to-ui table that Initialize builds from the convertor XML. Only the
 * device-to-UI direction is implemented, as Ui2Vo always returns null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class PrimaryOCRLanguageConverter : IPropertyConvertor
    {
        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();
        private KmwsProperty _kmwsProperty;

        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    XmlNode node = convertorData[i];
                    if (node.Attributes != null)
                    {
                        // A node missing vo or ui throws and is logged and skipped. A repeated vo
                        // key overwrites the earlier entry.
                        string voField = node.Attributes.GetNamedItem("vo").Value;
                        string uiField = node.Attributes.GetNamedItem("ui").Value;
                        _vo2UI[voField] = uiField;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception while initializing PrimaryOCRLanguageConverter", ex);
                }
            }
            this._kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            // value must be a DISPLAY_LANGUAGE_TYPE_CAPABILITY_ENTRY. Otherwise the as cast yields
            // null, and reading display_language throws.
            DISPLAY_LANGUAGE_TYPE_CAPABILITY_ENTRY available_ocr_languages = value as DISPLAY_LANGUAGE_TYPE_CAPABILITY_ENTRY;
            IList<string> available_language_list = new List<string>();
            available_language_list = getList_ofAvailableOCRLanguage(available_ocr_languages.display_language);

            return available_language_list;
        }
        private IList<string> getList_ofAvailableOCRLanguage(DISPLAY_LANGUAGE_TYPE[] ocrlanguage)
        {
            IList<string> resultList = new List<string>();
            foreach (DISPLAY_LANGUAGE_TYPE language in ocrlanguage)
            {
                // Each language's enum name must be in the table, or the indexer throws
                // KeyNotFoundException. The output follows the device's order.
                resultList.Add(this._vo2UI[language.ToString()]);
            }
            return resultList;
        }
        public object Ui2Vo(object value)
        {
            return null;
        }
    }
}
