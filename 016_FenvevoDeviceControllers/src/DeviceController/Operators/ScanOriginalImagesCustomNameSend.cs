/*
 * Reads the custom names for scanned original images as a string list through the base
 * string-array operator, set up here as read-only. GetProperty points the operator at its single
 * key, sends a get request and, unless the send returns a result of its own, converts the response
 * with toRequestResult, which fills blank names with default labels.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Scan to Original image custom name for medium and high quality.
	/// </summary>
	public class ScanOriginalImagesCustomNameSend : TemplateStringArrayOp
	{
		private readonly String[] keyArray;
		private const int INDEX_ORIGINAL_QUALITY_SEND_CUSTOM_NAME = 0;

		/// <summary>
		/// Constructor
		/// </summary>
		public ScanOriginalImagesCustomNameSend()
			: base(60605, "kmStoreSendingOriginalImageCustomName", 2)
		{
			// Turns off writes and index use in the base operator, so this operator only supports
			// GetProperty.
			AllowSet = false;
			UseIndexes = false;
			keyArray = new String[] { "kmStoreSendingOriginalImageCustomName" };
		}

		/// <summary>
		/// Gets the High Quality and Medium Quality Image custom Name for Scan to Original
		/// </summary>
		/// <param name="idparam"></param>
		/// <returns></returns>
		public override RequestResult GetProperty(Object idparam)
		{
			// Returns null, not an error result, when the operator is invalid or reads are not
			// allowed.
			if (IsValid() && AllowGet)
			{
				String key = keyArray[INDEX_ORIGINAL_QUALITY_SEND_CUSTOM_NAME];
				SetKey(key);
				RequestResult noComReq = sendMessage(idparam, target, null);

				// A non-null result from the send is returned to the caller in place of the
				// converted names.
				if (noComReq != null)
					return noComReq;


				return toRequestResult(false);
			}

			return null;
		}

		protected override RequestResult toRequestResult(bool isSetOperation)
		{
			RequestResult ret;
			ArrayList indexVector = at.SubList;
			ArrayList valVector = at.StringList;
			// An empty first or second name is replaced by a default label, for example {"",
			// "Scan"} becomes {"Custom 1", "Scan"}. Entries after the second are left as received.
			if (valVector != null && valVector.Count > 0 && (valVector[0] is string) && string.Equals((valVector[0] as string), string.Empty))
			{
				valVector[0] = "Custom 1";
			}
			if (valVector != null && valVector.Count > 1 && (valVector[1] is string) && string.Equals((valVector[1] as string), string.Empty))
			{
				valVector[1] = "Custom 2";
			}

			if (valVector != null)
			{
				ret = new RequestResult(valVector);
				ret.Index = indexVector;
			}
			else
			{
				// With no string list in the response, the caller gets an unexpected-response
				// error.
				ret = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}

			return ret;
		}
	}
}
