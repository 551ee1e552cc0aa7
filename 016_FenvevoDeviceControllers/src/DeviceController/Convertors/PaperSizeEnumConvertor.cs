/*
 * Translates the paper sizes listed in an ORIGINAL_SIZE_TYPE_CAPABILITY_ENTRY into UI strings,
 * using a vo-to-ui table that Initialize builds from the convertor XML. Conversion goes one way
 * only, as Ui2Vo always returns null.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    ///////////////////////////////////////////////////////////////////////////
    // Inheritance
    ///////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// <para>
    /// This convertor turns the ORIGINAL_SIZE_TYPE values of a capability entry into a list of UI strings.
    /// The mapping between UI string and value is defined in KmwsProperties.xml for each
    /// property.
    /// </para>
    /// </summary>
    internal class PaperSizeEnumConvertor : IPropertyConvertor
    {
        /// <summary>
        /// Keyed by the enum member name as written in the vo attribute.
        /// </summary>
        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();

        private KmwsProperty _kmwsProperty;

        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");

        #region Implementation of IPropertyConvertor

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    XmlNode node = convertorData[i];
                    if (node.Attributes != null)
                    {
                        // A node missing vo or ui throws here and is logged and skipped. A
                        // repeated vo overwrites the earlier ui.
                        string voField = node.Attributes.GetNamedItem("vo").Value;
                        string uiField = node.Attributes.GetNamedItem("ui").Value;
                        _vo2UI[voField] = uiField;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception while initializing PaperSizeEnumConvertor", ex);
                }
            }
            this._kmwsProperty = kmwsProperty;
        }

        public object Vo2Ui(object value)
        {
            // value must be an ORIGINAL_SIZE_TYPE_CAPABILITY_ENTRY. Otherwise the as cast yields
            // null, and reading original_size then throws.
            ORIGINAL_SIZE_TYPE_CAPABILITY_ENTRY available_paper_sizes = value as ORIGINAL_SIZE_TYPE_CAPABILITY_ENTRY;
            IList<string> available_size_list = new List<string>();
            available_size_list = getList_ofAvailablePaperSizes(available_paper_sizes.original_size);


            return available_size_list;
        }
        private IList<string> getList_ofAvailablePaperSizes(ORIGINAL_SIZE_TYPE[] original_sizeField)
        {
            IList<string> resultList = new List<string>();
            foreach (ORIGINAL_SIZE_TYPE size in original_sizeField)
            {
                
                // Every reported size needs a table entry, otherwise the indexer throws
                // KeyNotFoundException. The output keeps device order, so sizes [X, Y] become [ui
                // of X, ui of Y].
                resultList.Add(this._vo2UI[size.ToString()]);

                
            }
            return resultList;
        }

        public object Ui2Vo(object value)
        {
            return null;
        }

        #endregion
    }
}
