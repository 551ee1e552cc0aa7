/*
 * Resolves a brand name for a device. The model comes from idparam or from ModelNameOp. With logic
 * type 1 the name comes from BrandNameHandler by model, falling back to the brand from idparam or
 * from BrandNameOp. Otherwise a kmProductInfoSetting code is mapped through the values table. The
 * two helper operators receive the same adaptor, target and init arguments as this operator, so
 * they query the same device.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;
using Com.Jalrovik.NetAdmin.NACommon.Log;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// 機種名(Known/Unknown)で分けるカスタマーと【OEM】⇒【汎用】
	///　⇒ FENVEVO6.0 OEMブランド依存性排除 #10 OemBrandNameの対応
	///  ⇒ MIBのprivateEnterpriseはModelNameも返してくれているので、そこで効き分けをする形にする。
	/// </summary>
	public class OemBrandNameOp : OperatorImpl
	{
		private const String MODEL_PARAM_INDEX = "DEV_MODELNAME";
		private const String BRAND_PARAM_INDEX = "DEV_BRANDNAME";
		private BrandNameOp brandOperator = new BrandNameOp();
		private ModelNameOp modelOperator = new ModelNameOp();
		/// <summary> fenvevo.km-ne.mibは1.1を指定する</summary>
		private int hrDeviceIndex = 1;
		private string key = null;
		/// <summary>
		/// Several codes share one name (1 and 2, 18 and 19), and a code not in the table yields
		/// error 4.
		/// </summary>
		private Dictionary<int, string> values = new Dictionary<int, string>();

		#region OemBrandNameOp
		public OemBrandNameOp()
		{
			this.propID = 5117;
			key = "kmProductInfoSetting";
			this.values.Add(1, "Jalrovik");
			this.values.Add(2, "Jalrovik");
			this.values.Add(16, "OEM standard");
			this.values.Add(17, "Fennedor");
			this.values.Add(18, "CALSANIA & TA");
			this.values.Add(19, "CALSANIA & TA");
			this.values.Add(20, "Midetia");
			this.values.Add(21, "Aurora");
			this.values.Add(22, "Dratevik");
			this.values.Add(23, "Pridarix");
		}
		#endregion

		#region constant
		public override string[] GetAdaptorType()
		{
			return new string[]{"Snmp"};
		}
		#endregion

		#region 各メソッドの個別DEV呼び出し
		public override void SetAdaptor(Fenvevo.Core.Adaptors.Adaptor adaptor)
		{
			base.SetAdaptor(adaptor);
			this.brandOperator.SetAdaptor(adaptor);
			this.modelOperator.SetAdaptor(adaptor);
		}
		
		public override int init(string modelName, int propID)
		{
			this.brandOperator.init(modelName, propID);
			this.modelOperator.init(modelName, propID);
			return base.init(modelName, propID);
		}
		
		public override void SetTarget(Fenvevo.Core.Adaptors.Target target)
		{
			this.brandOperator.SetTarget(target);
			this.modelOperator.SetTarget(target);
			base.SetTarget(target);
		}
		#endregion

		#region GetProperty
		public override RequestResult GetProperty(System.Object idparam)
		{
			// Values supplied under DEV_MODELNAME or DEV_BRANDNAME skip the matching device query;
			// an idparam that is not a Hashtable means both are queried.
			System.Collections.Hashtable param = idparam as Hashtable;
			string model = null, brand = null;
			if(param!=null)
			{
				if(param.ContainsKey(MODEL_PARAM_INDEX))
					model = param[MODEL_PARAM_INDEX].ToString();
				if(param.ContainsKey(BRAND_PARAM_INDEX))
					brand = param[BRAND_PARAM_INDEX].ToString();
			}
			
			RequestResult temp;
			
			// The model is resolved before the logic type is checked, so a failed model query
			// returns its error on both paths.
			if(model == null)
			{
				temp = this.modelOperator.GetProperty(idparam);
				if(temp.isError() == false)
					model = temp.StringValue;
				else
					return temp;
			}
			
			if(logicType == 1)
			{
				string result = BrandNameHandler.Instance.GetOemBrandName(model);
				// A null from the handler means no name is known for this model; only then is the
				// brand used, queried from the device if not supplied.
				if(result == null)
				{
					if(brand == null)
					{
						temp = this.brandOperator.GetProperty(idparam);
						if(temp.isError() == false)
							brand = temp.StringValue;
						else
							return temp;
					}
					result = brand;
				}
				return new RequestResult(result);
			}
			else
			{
				ContextData cxData = null;
				
				AdaptorMessage adMsg = AdaptorMessage.create(adaptor);
				adMsg.Key = key;
				adMsg.setType(AdaptorMessage.GET);
				// The index 1 is added twice, giving a two-part instance suffix.
				adMsg.addIndex(hrDeviceIndex);
				adMsg.addIndex(hrDeviceIndex);
				adMsg.setParameter((Hashtable) idparam);
				cxData = this.context.sendMessage(adaptor, target, adMsg);
				ErrorObject error = this.context.getError();
				RequestResult ret = null;

				// A null response returns null; otherwise an adaptor error wins over the lookup.
				// Example: a reply of 20 maps to its table entry, while a reply of 5 gives error
				// 4.
				if(cxData != null)
					if(error.Error == true)
						ret = new ErrorResult(error);
					else if(!(this.values.ContainsKey((int)cxData.IntegerList[0])))
						ret = new ErrorResult(4);
					else
						ret = new RequestResult(this.values[(int)(cxData.IntegerList[0])]);
				
				return ret;
			}
		}
		#endregion
	}
}
