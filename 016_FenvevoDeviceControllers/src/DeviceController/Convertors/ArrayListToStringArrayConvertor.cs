using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	/// <summary>
	/// This convertor convert value between ArrayList and string[].
	/// This convert in two way. VO(value object) is converted to UI or UI is converted to VO.
	/// 
	/// In this convertor, VO is converted to UI(ArrayList->string).
	///                    UI is converted to VO(string->ArrayList).
	/// 
	/// </summary>
	internal class ArrayListToStringArrayConvertor : IPropertyConvertor
	{
		private KmwsProperty kmwsProperty;

        #region "Operation of IPropertyConvertor"
		/// <summary>
		/// Initialize convertor with XmlNodeList and KmwsProperty objects.
		/// </summary>
		/// <param name="convertorData">
		/// This consists of data defined for this convertor in SettingMapping.xml
		/// </param>
		/// <param name="kmwsProperty">This is KmwsPropery which has this convertor</param>
		public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
		{
			// convertorData is not read; only the owning property is kept.
			this.kmwsProperty = kmwsProperty;
		}

		/// <summary>
		/// Convert VO(ArrayList) to UI(string).
		/// </summary>
		/// <param name="value">VO(ArrayList) data deligated from KmWS(Controller).</param>
		/// <returns>This return UI(string) data.
		/// If value is null return null.
		/// </returns>
		public object Vo2Ui(object value)
		{
			// Values are passed through unchanged toward the UI.
			return value;
		}

		/// <summary>
		/// Convert UI(string) to VO(ArrayList).
		/// </summary>
		/// <param name="value">UI(string) data deligated from Client.</param>
		/// <returns>This return VO(ArrayList) data.
		/// If value is null return null.
		/// </returns>
        public object Ui2Vo(object value)
        {
            // Anything that is not enumerable yields null. Every element must be a string or null,
            // because the cast throws otherwise.
            IEnumerable list = value as IEnumerable;
            if (list == null)
                return null;
            List<string> dsts = new List<string>();
            foreach (object obj in list)
                dsts.Add((string)obj);
            
            // The result is a string[], not an ArrayList.
            return dsts.ToArray();
        }
        #endregion
	}											   											
}
