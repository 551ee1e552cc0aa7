/*
 * Reads the firmware version string for one firmware type, given to the constructor as a code such
 * as FWTYPE_MAIN, over the Snmp adaptor. SendMessage issues two GETs in order, first the list of
 * firmware type codes and then the list of version strings, and keeps both replies in cxDataArray.
 * GetFirmwareVersion pairs the two lists by position and takes the version whose type code equals
 * FwType. ToRequestResult wraps that version with the row indexes of the type reply.
 */
using System;
using Fenvevo.Core.Utils;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FirmwareInfoOp : OperatorImpl
	{
		public const int FWTYPE_MAIN = 1;
		public const int FWTYPE_ENGINE = 2;
		public const int FWTYPE_PANEL = 3;
		public const int FWTYPE_SCANNER = 4;
		public const int FWTYPE_HIGHVOLT = 5;
		public const int FWTYPE_MOTOR = 6;
		public const int FWTYPE_SLEEP = 7;
		public const int FWTYPE_FINISHER_1000 = 8;
		public const int FWTYPE_FINISHER_3000_MAIN = 9;
		public const int FWTYPE_FINISHER_3000_SUB = 10;
		public const int FWTYPE_MAILBOX = 11;
		public const int FWTYPE_FEEDER_500X2 = 12;
		public const int FWTYPE_FEEDER_3000 = 13;
		public const int FWTYPE_DUPLEX_DP1 = 14;
		public const int FWTYPE_DUPLEX_DP2 = 15;
		public const int FWTYPE_FAX_PORT1 = 16;
		public const int FWTYPE_FAX_PORT2 = 17;
		public const int FWTYPE_PANEL_OPTION_MSG = 18;
		public const int FWTYPE_PANEL_DICTIONARY = 19;
		public const int FWTYPE_FINISHER_3000_BOOKLET = 20;

		public const int FWTYPE_COLORTABLE = 21;
		public const int FWTYPE_PANEL_BROWSER = 22;
		public const int FWTYPE_KSF = 23;

		public const int FWTYPE_COLORTABLE2 = 24;
		public const int FWTYPE_OPTION_CASSETTE2 = 25;
		public const int FWTYPE_OPTION_CASSETTE3 = 26;
		public const int FWTYPE_OPTION_CASSETTE4 = 27;

		public const int FWTYPE_COPY_COLORTABLE1 = 33;

		public const int FWTYPE_COPY_COLORTABLE2 = 34;

		public const int FWTYPE_OCR = 46;

		public const int FWTYPE_SUB_PANEL = 47;

		public const int FWTYPE_DUPLEX_DP3 = 48;

		public const int FWTYPE_ECM = 49;

		public const int FWTYPE_FINISHER_300_INNER = 50;

		public const int FWTYPE_FEEDER_COMMON = 51;

		public const int FWTYPE_FINISHER_1000_3000_MAIN = 52;
		/// <summary>
		/// Slot 0 holds the type reply and slot 1 the version reply, in the order of keyArray. Both
		/// are filled by SendMessage and read by ToRequestResult within one GetProperty call.
		/// </summary>
		protected ContextData[] cxDataArray;
		protected readonly int FwType;
		protected string[] keyArray = new string[] { "kmFirmwareInfoType",
													 "kmFirmwareVersion"
												   };
		public FirmwareInfoOp(int fwType)
		{
			this.cxDataArray = new ContextData[keyArray.Length];
			FwType = fwType;
		}
		public override string[] GetAdaptorType() {
			return new string[] { "Snmp" };
		}
		public override RequestResult GetProperty(object idparam) {
			if (!this.IsValid())
			{
				return null;
			}
			RequestResult result = this.SendMessage((Hashtable)idparam,target);
			// SendMessage returns null only when both GETs succeeded, so only then are the replies
			// decoded.
			return result == null ? ToRequestResult() : result;
		}
		private RequestResult ToRequestResult()
		{
			ArrayList subList = cxDataArray[0].SubList;
			RequestResult requestResult;
			string fwVersion = GetFirmwareVersion();
			if (fwVersion != null)
			{
				requestResult = new RequestResult(fwVersion);
				requestResult.Index = subList;
			}
			else
				requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);


			return requestResult;
		}
		protected virtual string GetFirmwareVersion()
		{
			// Lists of different lengths cannot be paired by position, so the result is null and
			// GetProperty reports an unexpected response.
			if (!this.cxDataArray[0].SubList.Count.Equals(this.cxDataArray[1].SubList.Count))
			{
				return null;
			}
			ArrayList typeList = cxDataArray[0].IntegerList;
			ArrayList valueList = cxDataArray[1].StringList;
			string version = string.Empty;
			
			int j = 0;
			// The first matching row wins: with types [1, 13, 2], versions ["a", "b", "c"] and
			// FwType 13, j stops at 1 and "b" is taken. If no row matches, the empty string is
			// returned as a success.
			while (j < typeList.Count)
			{
				if (((int) typeList[j]).Equals(this.FwType) == false)
				{
					++j;
					continue;
				}	
				else
				{
					version = valueList[j] as string;
	                break;
				}			
			}
			if (!string.IsNullOrEmpty(version))
			{
				// The device string is cut at its first NUL character, so "1.0\0\0" becomes "1.0".
				int nulIndex = version.IndexOf('\0');
				if (nulIndex != -1)
					version = version.Substring(0, nulIndex);
			}
			return version;
		}
		private ErrorResult SendMessage(Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
		{
			AdaptorMessage request = AdaptorMessage.create(adaptor);
			request.Key = keyArray[0];
			request.setType(AdaptorMessage.GET);
			cxDataArray[0] = context.sendMessage(adaptor, dt, request);		
			ErrorObject error = context.getError();
			// The version list is requested only after the type list succeeded, and the first
			// error is returned.
			if (error.Error)
			{
				return new ErrorResult(error);
			}
			request = AdaptorMessage.create(adaptor);
			request.Key = keyArray[1];

			request.setType(AdaptorMessage.GET);
			cxDataArray[1] = context.sendMessage(adaptor, dt, request);
			error = context.getError();
			if (error.Error)
				return new ErrorResult(error);
			return null;
		}
	}
}
