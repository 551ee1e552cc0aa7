namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	using System;
	using System.Collections;
	using Fenvevo.Core.Adaptors;
    using log4net;

    using Device.Settings.Aspects;

	/// <summary>
	/// Operator for the default application name.
	/// </summary>
	public class DefaultApplicationNameOp
        : TemplateStringOp
	{
        private const string installedApplicationState = "kmInstalledApplicationState";

		/// <summary>
		/// The list is built from installed application names and shown read-only.
		/// </summary>
		public DefaultApplicationNameOp() : base(5122, "kmInstalledApplicationName", 1)
		{
            this.AllowSet = false;
        }
        /// <summary>
        /// Get all attributes associated with InstalledApplicationName.
        /// Only active or standby applications are kept.
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public override RequestResult GetProperty(object idparam)
        {
            RequestResult result = base.GetProperty(idparam);

            // The installed-application list is fetched from the model's controller only to check
            // whether "None" is among them.
            RequestResult installedAppResult =
                DeviceController.GetController(
                    modelName, null).GetProperty(
                        DeviceProperty.AvailableAppInstalled) as RequestResult;

            ArrayList applicationArray = new ArrayList();
            if (installedAppResult != null &&
                installedAppResult.VectorValue != null)
                applicationArray = installedAppResult.VectorValue;

            if (result != null
                && !result.isError()
                && result.VectorValue != null)
            {
                ContextData cxData = null;
                // Get the application state
                RequestResult appStateResult;
                // The state list is expected in the same order as the names, so position ndx
                // refers to the same application in both lists.
                appStateResult = this.sendMessage(ref cxData
                    , installedApplicationState
                    , AdaptorMessageType.SERVICE_OPERATION_GET
                    , null
                    , (Hashtable)idparam
                    , target
                    , null);
                if (appStateResult == null)
                {
                    // This assumes the state list is no longer than the name list; a longer one
                    // would give RemoveAt an index that does not exist.
                    ArrayList cxList = cxData.IntegerList;

                    // Check for application state, if it is active/standby. For other state, do not include
                    // 1 - Active
                    // 2 - Standby
                    for (int ndx = cxList.Count - 1; ndx >= 0; ndx--)
                    {
                        if ((cxList[ndx].ToString() != "1") && (cxList[ndx].ToString() != "2"))
                        {
                            result.VectorValue.RemoveAt(ndx);
                            result.Index.RemoveAt(ndx);
                        }
                    }
                }
                else
                {
                    ar.Debug("DefaultApplicationNameOp.GetProperty() Error while getting installedApplicationState " + appStateResult.ErrorString);
                }

                if (applicationArray != null)
                {
                    // Normal mode must be on the head.
                    if (applicationArray.Contains("None"))
                    {
                        // "None" takes index 0, so each index stays beside its name.
                        result.VectorValue.Insert(0, "None");
                        result.Index.Insert(0, 0);
                    }
                }

            }
            else if (result != null
                && result.isError()
                && result.getError() == Operator_Fields.OP_UNEXPECTED_RESPONSE)
            {
                // When the device returns no names, the result falls back to a list holding only
                // "None" with index 0, or to an empty list with no index.
                ArrayList valueArray = new ArrayList();
                if (applicationArray != null)
                {
                    if (applicationArray.Contains("None"))
                    {
                        valueArray.Insert(0, "None");
                    }
                }
                result = new RequestResult(valueArray);
                result.Index = new ArrayList();
                if (valueArray.Count > 0)
                    result.Index.Insert(0, 0);
            }

            return result;
        }

		/// <param name="isSetOperation"></param>
		/// <returns></returns>
		protected override RequestResult toRequestResult(bool isSetOperation)
		{
			RequestResult result;

			ArrayList subList = this.at.SubList;
			ArrayList stringList = this.at.StringList;

			// A missing string list is reported as an unexpected response rather than an empty
			// list.
			if (stringList != null)
			{	
				result = new RequestResult(stringList);
				result.Index = subList;
			}
			else
			{
				result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}

			return result;
		}
	}
}
