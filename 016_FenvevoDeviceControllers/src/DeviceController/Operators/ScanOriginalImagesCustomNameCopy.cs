/*
 * Reads, without allowing writes, a list of two custom names for original image quality. logicType
 * picks one of two keys; GetProperty sets that key on the base class, sends the request and
 * converts the reply. toRequestResult works on at, the reply stored by the base class's
 * sendMessage, which GetProperty fills just before calling it. A reply with fewer than two strings
 * is an unexpected response.
 */
using System;
using Fenvevo.Core.Adaptors;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanOriginalImagesCustomNameCopy : TemplateStringArrayOp
    {
        private const int INDEX_ORIGINAL_QUALITY_CUSTOM_NAME = 0;
        private const int INDEX_ORIGINAL_QUALITY_DOWNLOAD_CUSTOM_NAME = 1;

        private readonly string[] keyArray;

        public ScanOriginalImagesCustomNameCopy()
            : base(6137, "kmcpyOriginalQualityCustomName", 2)
        {
            // Writes are disabled; UseIndexes is also set to false for the base class's requests.
            this.AllowSet = false;
            UseIndexes = false;
            keyArray = new string[] {
                "kmcpyOriginalQualityCustomName",
                "kmcpyOriginalQualityDownloadCustomName"};
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (this.IsValid() && this.AllowGet == true)
            {
                // The key is chosen again on every call, so the current logicType always decides
                // what is read.
                string key = GetKeyByLogicType();

                SetKey(key);

                RequestResult error = sendMessage(idparam, target, null);
                if (error != null)
                {
                    return error;
                }
                return this.toRequestResult(false);
            }
            return null;
        }

        private string GetKeyByLogicType() { 
            string resultKey;
            switch (logicType) {
                case (int)SCAN_ORIGINAL_IMAGES_CUSTOM_NAME_MODE.ORIGINAL_QUALITY_CUSTOM_NAME: 
                    resultKey = keyArray[INDEX_ORIGINAL_QUALITY_CUSTOM_NAME];
                    break;
                case (int)SCAN_ORIGINAL_IMAGES_CUSTOM_NAME_MODE.ORIGINAL_QUALITY_DOWNLOAD_CUSTOM_NAME: 
                    resultKey = keyArray[INDEX_ORIGINAL_QUALITY_DOWNLOAD_CUSTOM_NAME];
                    break;
                // An unknown logicType reads the same key as the original-quality mode.
                default:
                    resultKey = keyArray[INDEX_ORIGINAL_QUALITY_CUSTOM_NAME];
                    break;
            }
            return resultKey;
        }

        /// <summary>
        /// When the device reports an empty name for the first or second entry, it is shown as
        /// "Custom 1" or "Custom 2". A list with fewer than two entries is an unexpected response.
        /// </summary>
        protected override RequestResult toRequestResult(bool isSetOperation)
        {
            RequestResult res;

            // at holds the reply from the request sent in GetProperty.
            ArrayList indexes = at.SubList;
            ArrayList valueList = at.StringList;
            if (valueList == null || valueList.Count < 2)
            {
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            if (valueList[0] is string)
            {
                string tmpString = valueList[0] as string;
                // Only an exact empty string is replaced; null or whitespace names are left as
                // they are.
                if (String.Equals(tmpString, String.Empty))
                    valueList[0] = "Custom 1";
            }

            if (valueList[1] is string)
            {
                string tmpString = valueList[1] as string;
                if (String.Equals(tmpString, String.Empty))
                    valueList[1] = "Custom 2";
            }
            if (valueList != null)
            {
                // The list is changed in place and returned whole, so entries after the second
                // come back unchanged.
                res = new RequestResult(valueList);
                res.Index = indexes;
            }
            else
            {
                res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return res;

        }
    }
}
