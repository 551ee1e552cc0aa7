/*
 * Reads the fax output tray model descriptions as an indexed, read-only table. Each entry is kept
 * only if its normalized name is in a usable list fetched under 2104660; that list is ignored when
 * it is empty. The kept names are trimmed for display and returned with the device's table
 * indexes. init shares the model with the parameter operator, and toRequestResult reloads the
 * usable names before each conversion.
 */
using System;
using System.Collections;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Exceptions;
using Fenvevo.Device.Controllers.DeviceController.Parsers;
using Fenvevo.Core.Utils;
using Fenvevo.Core.Adaptors;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Facsimile　出力トレイの型式テーブル
	/// </summary>
	internal class FAXOutputModelDescriptionOp : TemplateStringArrayOp
	{
		public FAXOutputModelDescriptionOp()
			: base(5458, "prtOutputModelDescription", 1)
		{
			// Sets are refused, and indexes are requested so that at.SubList lines up with the
			// returned values.
			AllowSet = false;
			UseIndexes = true;
		}

        public override int init(String modelName, int propID)
        {
            parametOp.init(modelName, propID);
            return base.init(modelName, propID);
        }

		protected override RequestResult toRequestResult(bool isSetOperation)
		{
            InitPropertyParams();
            RequestResult result;

            // xindex[i] pairs with values[i]; i advances even for null entries so this pairing
            // holds.
            ArrayList xindex = at.SubList;
            ArrayList values = base.toRequestResult(false).VectorValue;
            if (values != null)
            {
                Dictionary<int, string> ret = new Dictionary<int, string>();

                int i = 0;
                string modelName;
                foreach (var v in values)
                {
                    if (v != null)
                    {
                        modelName = v.ToString();
                        //Stack at の場合置き換え
                        modelName = modelName.Replace("Hanger Finisher", "Finisher Tray");

                        // Matching removes spaces, parentheses, hyphens and brackets and
                        // uppercases, so "Finisher Tray (A)" compares as "FINISHERTRAYA". For
                        // display, "Simple" is removed and the name is cut at the first '(' or '['
                        // and trimmed, giving "Finisher Tray". A repeated index keeps the last
                        // name.
                        if ( usableValues.Count > 0 ?
                            usableValues.Contains(modelName.Replace(" ","").Replace("(","").Replace(")","").Replace("-","").Replace("[","").Replace("]","").ToUpper()) :
                            true)
                            ret[(int)xindex[i]] = modelName.Replace(stringToDelete, "").Split(new char[] { '(', '[' })[0].Trim();
                    }
                    i++;
                }

                // Values and Keys of one Dictionary enumerate in matching order, so Index stays
                // aligned with the names.
                result = new RequestResult(new ArrayList(ret.Values));
                result.Index = new ArrayList(ret.Keys);
            }
            else
            {
                // No value vector from the base operator is reported as an unexpected response.
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

			return result;
		}

		private const string stringToDelete = "Simple";

		private List<string> usableValues = new List<string>();

		private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

		/// <summary>
		/// Applies the same normalization as the filter in toRequestResult so the two sides compare
		/// equal.
		/// </summary>
		private void InitPropertyParams()
		{
			parametOp.SetPropertyID(2104660);
			RequestResult rtmp = parametOp.GetProperty(null);
			if (rtmp != null)
			{
				ArrayList wok = rtmp.getValue() as ArrayList;
				if (wok != null)
				{
					foreach (var item in wok)
						usableValues.Add(item.ToString().Replace(" ", "").Replace("(", "").Replace(")", "").Replace("-", "").Replace("[", "").Replace("]", "").ToUpper());
				}
			}
		}
    }
}
