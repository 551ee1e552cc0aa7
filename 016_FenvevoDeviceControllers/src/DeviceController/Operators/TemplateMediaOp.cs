/*
 * A map operator that takes its names from a UiSupportedParameterOp query instead of a device
 * table. LoadKeys asks parametOp for property 2104168 and adds each non-null entry of the returned
 * list under its list position.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class TemplateMediaOp : TemplateIntMapOp
	{		
		private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

		public TemplateMediaOp(int propId, string key, int deviceIndex, Type enumType)
			: base(propId, key, deviceIndex, enumType, string.Empty)
		{
		}

		public TemplateMediaOp(int propId, string key, int deviceIndex)
			: this(propId, key, deviceIndex, null)
		{
		}

		protected override string convertKeyString(string key)
		{
			return OperatorUtils.MakeFirsUpperNexLower(key);
		}


		/// <summary>
		/// parametOp is initialised first with the same model and property ID, so LoadKeys can
		/// query it.
		/// </summary>
		public override int init(string modelName, int propID)
		{
			this.parametOp.init(modelName, propID);
			return base.init(modelName, propID);
		}

		public override RequestResult LoadKeys(object idparam)
		{
			ArrayList keyList = null;
			this.parametOp.SetPropertyID(2104168);
			RequestResult rr = parametOp.GetProperty(idparam);
			if (rr != null && rr.isError())
				return rr;

			keyList = rr.getValue() as ArrayList;
			if (keyList != null)
			{
				for (int i = 0; i < keyList.Count; i++)
				{
					// A null entry leaves its position without a name, so ConvertGetResult drops
					// that value.
					String key = keyList[i] != null ? keyList[i].ToString() : null;
					if (key != null)
						this.AddKey(i, key);
				}
			}

			return rr.isError() ? rr : null; ;
		}
	}

}
