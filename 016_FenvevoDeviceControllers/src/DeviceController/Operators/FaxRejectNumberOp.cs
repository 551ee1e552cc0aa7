/*
 * Handles the fax reject-number list as a string array through TemplateStringArrayOp, with 20
 * passed to setMaxLen. Before each write, SetProperty asks for the device's supported entry count.
 * Empty entries past that count are trimmed, and non-empty ones there mark the result
 * OP_NOT_SUPPORTED, before the list goes to the base write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// FaxRejectNumberOp
	/// </summary>
	public class FaxRejectNumberOp : TemplateStringArrayOp
	{
		UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
		public FaxRejectNumberOp()
			: base(OperatorConstants.KM_FAX_FAXRECEIVE_REJECT_NUMBER, 
					OperatorConstants.KM_FAX_FAXRECEIVE_REJECT_NUMBER_KEY, 
					Controller_Fields.TYPE_A_FX)
		{
			setMaxLen(20);
		}
		/// <summary>
		/// An empty entry is sent as "\0" because empty items are not accepted; a null value throws
		/// on ToString.
		/// </summary>
		protected override Object translateSetValue(Object value)
		{
			//Empty items arent supported!
			if (string.Empty.Equals(value.ToString()))
				return "\0";
			return value;
		}

		public override int init(String modelName, int propID)
		{
			this.parametOp.init(modelName, OperatorConstants.KM_FAX_FAXRECEIVE_SUPPORTED_REJETCT_NUMBERS);
			return base.init(modelName, propID);
		}

		//Check number of registered values so that we dont overflow the printer.
		public override RequestResult SetProperty(Object idparam, Object value)
		{
			RequestResult reqResult = null;
			// Stays 50 when the supported-count query throws, errors or returns no entries;
			// otherwise the first entry is parsed as the count.
			int maxItems = 50;
			try
			{
				this.parametOp.SetPropertyID(OperatorConstants.KM_FAX_FAXRECEIVE_SUPPORTED_REJETCT_NUMBERS);
				RequestResult res = this.parametOp.GetProperty(idparam);
				if (res != null && !res.isError() && res.VectorValue.Count > 0)
					maxItems = int.Parse((string)res.VectorValue[0]);
			}
			catch {}

			IList empty = value as IList;
			// value must be an IList and is changed in place. Walking from the end lets RemoveAt
			// run without shifting positions still to be visited. Example: maxItems 50, a 52-entry
			// list with "" at 51 and "123" at 50. Entry 51 is removed and entry 50 sets the error.
			// The base write still runs, and the error result is returned in place of its result.
			for (int i = empty.Count - 1; i >= maxItems; i--)
				if (!string.IsNullOrEmpty(empty[i] as string))
					reqResult = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
				else
					empty.RemoveAt(i); //Remove empty items.


			RequestResult baseResult =  base.SetProperty(idparam, value);
			return reqResult ?? baseResult;
		}
	}
}
