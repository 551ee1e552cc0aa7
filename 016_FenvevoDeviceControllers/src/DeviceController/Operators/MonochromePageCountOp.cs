/*
 * Produces the monochrome page count over the Snmp adaptor. GetProperty picks the method by
 * logicType: summing one counter over device rows 1 to 4, reading a single row, or delegating to
 * RalvirixCounterOp. sendMessage issues a GET on one key with the device row and color mode index
 * 1 and stores the reply in cxData. GetProperty reads cxData straight after each call.
 */
using System.Collections;
using System.Reflection;

using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class MonochromePageCountOp : OperatorImpl
	{
		#region NestedConstants
		/// <summary>
		/// Indexes.
		/// </summary>
		private const int INDEX_MFP_COUNTER = 0;
		private const int INDEX_COUNTER = 1;
		#endregion
		#region Constants
		private const int kmColorModeIndex = 1;
		#endregion
		#region Fields
		private string[] keyArray = null;
		/// <summary>
		/// Every sendMessage overwrites this, so its value must be read before the next request.
		/// </summary>
		private ContextData cxData = null;
		#endregion
		#region Constructors
		public MonochromePageCountOp()
		{
			this.propID = 5037;			
			this.keyArray = new string[] { 
											"kmMFPColorModeCounterItem",		//0
											"kmColorModeCounterItem",			//1
											"ralvirixEngCounterType",				//2
											"ralvirixEngCounterValue"				//3
										 };
		}
		#endregion
		#region OverrideMethods
		/// <summary>
		/// For get this properties Adaptor type.
		/// </summary>
		/// <returns></returns>
		public override string[] GetAdaptorType()
		{
			return new string[] { "Snmp" };
		}
		/// <summary>
		/// To get Monochrome Page Count.
		/// </summary>
		/// <param name="idparam">Parameters.</param>
		public override RequestResult GetProperty(object idparam)
		{
			if (this.IsValid())
			{
			}
			else
			{
				return null;
			}
			RequestResult result = null;
			int pageCount = 0;
			// logicType picks how the count is read: summed over device rows, read from one row,
			// or handed to RalvirixCounterOp.
			switch (logicType)
			{
				case 1:
				// A timeout on any row returns the timeout. Another error on rows 1 to 3 returns
				// that error, while on row 4 it ends the loop with the rows so far. With rows 1 to
				// 3 reading 100, 50 and 20 and row 4 failing, the count is 170.
				for (int i = 1; i <= 4; i++)
				{
					result = this.sendMessage(i, INDEX_MFP_COUNTER, (Hashtable)idparam, this.target);
					if (result != null)
					{
						if(result.getError() == Operator_Fields.OP_TIMEOUT)
							return result;
						else
							if(i==4)
								break;
							else
								return result;
					}
					pageCount += this.cxData.getIntAt(0);
					result = null;
				}
				break;
				case 2:
				// Row 1 of the kmColorModeCounterItem key is read once instead of summed.
				int kmMFPColorModeCounterItem = 1;
				result = sendMessage(kmMFPColorModeCounterItem, INDEX_COUNTER, (Hashtable)idparam, this.target);
				if (result != null)
				{
					return result;
				}
				pageCount = this.cxData.getIntAt(0);
				break;
				case 3:
				RalvirixCounterOp ralvirixCounterOp = new RalvirixCounterOp(base.modelName, base.propID, base.adaptor, base.target);
                // Counter types 401, 201 and 301 are passed on to RalvirixCounterOp, which builds the
                // result.
                return ralvirixCounterOp.GetProperty(new int[] { 401, 201, 301 });
				default:
				return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			return new RequestResult(pageCount);
		}
		#endregion
		#region PrivateMethods
		/// <summary>
		/// Returns null on success, with the reply in cxData, and otherwise an ErrorResult built
		/// from the context error.
		/// </summary>
		private ErrorResult sendMessage(int hrDeviceIndex, int keyIndex, Hashtable idparam, Target dt)
		{
			AdaptorMessage request = AdaptorMessage.create(this.adaptor);
			request.Key = this.keyArray[keyIndex];
			request.setType(AdaptorMessage.GET);
			request.addIndex(hrDeviceIndex);
			request.addIndex(kmColorModeIndex);
			request.setParameter(idparam);
			this.cxData = this.context.sendMessage(this.adaptor, dt, request);
			ErrorObject error = this.context.getError();
			if (error.Error)
			{
				return new ErrorResult(error);
			}
			return null;
		}
		#endregion
	}
}
