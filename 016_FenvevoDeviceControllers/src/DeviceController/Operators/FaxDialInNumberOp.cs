namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Dial in number in new Advanced fax setting.
    /// </summary>
    public class FaxDialInNumberOp : TemplateStringOp
    {
        private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
        private const int deviceInfoEyeIndex = 11;

        public FaxDialInNumberOp()
            : base(6176, "kmFaxIncomDialinTel", 4)
        {
            // setCertLen is given 4, the same length translateSetValue pads to.
            setCertLen(4);
        }

        /// <summary>
        /// check device info to see if this MFP supports this Key Operator.
        /// </summary>
        /// <param name="idparam"></param>
        private void ckeckDeviceInfo(object idparam)
        {
            ContextData cxData = null;
            RequestResult result = this.sendMessage(ref cxData, deviceInfoKey, null, (System.Collections.Hashtable)idparam, target, null);
            if (result == null)
            {
                string deviceInfo = cxData.getStringAt(0);
                if (deviceInfo.Length > deviceInfoEyeIndex)
                {
                    int dialInItem = deviceInfo[deviceInfoEyeIndex];
                    if (dialInItem == 1)
                    {
                        AllowGet = false;
                        AllowSet = false;
                    }
                }
            }
        }

        public override RequestResult GetProperty(object idparam)
        {
            ckeckDeviceInfo(idparam);
            return base.GetProperty(idparam);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            ckeckDeviceInfo(idparam);
            return base.SetProperty(idparam, value);
        }

        /// <summary>
        /// Pads to four characters with leading '0', then returns null if any character is not a
        /// digit. Examples: 7 gives "0007", "123" gives "0123", "12345" stays "12345", "12a" gives
        /// null, and null stays null.
        /// </summary>
        protected override object translateSetValue(object value)
        {
            string strValue = null;

            // Check whether the data is valid.
            if (value != null)
                strValue = value.ToString();

            // Spec: When "Dialup Number in Fax Advanced Setting" Key Operator is operated, it should be changed to 4-digit
            while (strValue != null && strValue.Length < 4)
                strValue = '0' + strValue;

            if (value != null)
            {
                for (int i = 0; strValue != null && i < strValue.Length; i++)
                {
                    // Spec: Only the number is valid. No character can be input.
                    if (!char.IsDigit(strValue[i]))
                        strValue = null;
                }
            }

            return strValue;
        }
    }
}
