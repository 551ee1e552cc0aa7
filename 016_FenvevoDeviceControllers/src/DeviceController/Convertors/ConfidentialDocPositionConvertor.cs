using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceSettingsController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Use to convert UI value to VO.
    /// </summary>
    internal class ConfidentialDocPositionConvertor : IPropertyConvertor
    {
        #region variable
        /// <summary>
        /// This field indicates a confidential character which will be printed on the upper right of a formed page.
        /// </summary>
        private const string uiTOP_RIGHT = "Top right";

        /// <summary>
        /// This field indicates a confidential character which will be printed on the upper center of a formed page.
        /// </summary>
        private const string uiTOP_CENTER = "Top middle";

        /// <summary>
        /// This field indicates a confidential character which will be printed on the upper left of a formed page.
        /// </summary>
        private const string uiTOP_LEFT = "Top left";

        /// <summary>
        /// This field indicates a confidential character which will be printed on the lower right of a formed page.
        /// </summary>
        private const string uiBOTTOM_RIGHT = "Bottom right";

        /// <summary>
        /// This field indicates a confidential character which will be printed on the lower center of a formed page.
        /// </summary>
        private const string uiBOTTOM_CENTER = "Bottom middle";

        /// <summary>
        /// This field indicates a confidential character which will be printed on the lower left of a formed page.
        /// </summary>
        private const string uiBOTTOM_LEFT = "Bottom left";

        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        #endregion /variable

        #region method

        #region IPropertyConvertor Members
        /// <summary>
        /// Set web service controller definition data.
        /// </summary>
        /// <param name="convertorData">Definition input data.</param>
        /// <param name="torlelinProperty">Torlelin property.</param>
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            return;
        }

        /// <summary>
        /// Convert value from VO to UI.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Vo2Ui(object value)
        {
            // An empty list is returned for null input, so Vo2Ui never returns null.
            ArrayList position = new ArrayList();
            if (value != null)
            {
                // value must be a DETECT_CHARACTER_POSITON_TYPE array, otherwise the cast throws
                // InvalidCastException. Output keeps the array's order and its duplicates. For
                // example, [BOTTOM_LEFT, TOP_RIGHT] becomes ["Bottom left", "Top right"].
                foreach (DETECT_CHARACTER_POSITON_TYPE str in (DETECT_CHARACTER_POSITON_TYPE[])value)
                {
                    // Enum members without a case here add nothing, so the output can be shorter
                    // than the input.
                    switch (str)
                    {
                        case DETECT_CHARACTER_POSITON_TYPE.TOP_RIGHT:
                            position.Add(uiTOP_RIGHT);
                            break;
                        case DETECT_CHARACTER_POSITON_TYPE.TOP_CENTER:
                            position.Add(uiTOP_CENTER);
                            break;
                        case DETECT_CHARACTER_POSITON_TYPE.TOP_LEFT:
                            position.Add(uiTOP_LEFT);
                            break;
                        case DETECT_CHARACTER_POSITON_TYPE.BOTTOM_RIGHT:
                            position.Add(uiBOTTOM_RIGHT);
                            break;
                        case DETECT_CHARACTER_POSITON_TYPE.BOTTOM_CENTER:
                            position.Add(uiBOTTOM_CENTER);
                            break;
                        case DETECT_CHARACTER_POSITON_TYPE.BOTTOM_LEFT:
                            position.Add(uiBOTTOM_LEFT);
                            break;
                    }
                }
            }

            return position;
        }

        /// <summary>
        /// Convert value from UI to VO.
        /// </summary>
        /// <param name="value">Value need to be converted.</param>
        /// <returns><paramref name="value"/> after converted</returns>
        public object Ui2Vo(object value)
        {
            // The list is built up in input order and returned as an array, the same shape Vo2Ui
            // accepts.
            List<DETECT_CHARACTER_POSITON_TYPE> voPosition = new List<DETECT_CHARACTER_POSITON_TYPE>();

            // A null value returns null rather than an empty array.
            if (value == null)
            {
                return null;
            }

            // A non-enumerable value also returns null. A string counts as IEnumerable, but its
            // elements are chars, so the string cast in the loop would throw.
            IEnumerable enumerable = value as IEnumerable;
            if (enumerable == null || enumerable.Equals(0))
            {
                return null;
            }

            // Each element must be a string. Labels must match the uiXXX constants exactly, and
            // unmatched labels are dropped. Duplicates are kept, so ["Top left", "Top left"]
            // yields two TOP_LEFT entries.
            foreach (string str in enumerable)
            {
                switch (str)
                {
                    case uiTOP_RIGHT:
                        voPosition.Add(DETECT_CHARACTER_POSITON_TYPE.TOP_RIGHT);
                        break;
                    case uiTOP_CENTER:
                        voPosition.Add(DETECT_CHARACTER_POSITON_TYPE.TOP_CENTER);
                        break;
                    case uiTOP_LEFT:
                        voPosition.Add(DETECT_CHARACTER_POSITON_TYPE.TOP_LEFT);
                        break;
                    case uiBOTTOM_RIGHT:
                        voPosition.Add(DETECT_CHARACTER_POSITON_TYPE.BOTTOM_RIGHT);
                        break;
                    case uiBOTTOM_CENTER:
                        voPosition.Add(DETECT_CHARACTER_POSITON_TYPE.BOTTOM_CENTER);
                        break;
                    case uiBOTTOM_LEFT:
                        voPosition.Add(DETECT_CHARACTER_POSITON_TYPE.BOTTOM_LEFT);
                        break;
                }
            }

            return voPosition.ToArray();
        }
        #endregion /IPropertyConvertor Members
        #endregion /method
    }
}
