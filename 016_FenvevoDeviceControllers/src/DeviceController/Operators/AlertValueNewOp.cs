/*
 * Reads the device alert table over SNMP, one GET per column, and returns it as a list of
 * seven-value rows. GetProperty fills cxDataArray column by column through sendMessage and stops
 * at the first error. The location column is the exception: if its read fails, each row's location
 * becomes 0. getAlertList turns the columns into rows. sortAlert then drops ready alerts and
 * orders the rest by code group, and removeDummyAlerts drops rows matching one fixed pattern. The
 * fields containsIndex and existsLocation are set in GetProperty and read later by sendMessage and
 * getAlertList.
 */
using System;
using System.Collections;

using Fenvevo.Core.Base;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

	/// <summary>
	/// This class is an operator for get the alert value.
	/// </summary>
	public class AlertValueNewOp:OperatorImpl
	{
		/// <summary>
		/// Slots in sortAlert's group array, and their order is the output order: jam, cover open,
		/// toner empty, then all other codes in slot 3.
		/// </summary>
		private const int IDX_TONEREMPTY = 2;
		private const int IDX_COVEROPEN = 1;
		private const int IDX_JAM = 0;

		private const String PARAM_INDEX = "index";
		/// <summary>
		/// Row width, equal to the seven keys in keyArray.
		/// </summary>
		private const int OIDNUM = 7; //alert OID size
		/// <summary>
		/// Codes compared against a row's INDEX_CODE value; CODE_READY rows are dropped instead of
		/// grouped.
		/// </summary>
		private const int CODE_JAM = 8;
		private const int CODE_COVEROPEN = 3;
		private const int CODE_TONEREMPTY = 1101;
		private const int CODE_READY = 503;

		/// <summary>
		/// These positions index both keyArray and every row built by getAlertList, so the two must
		/// stay aligned.
		/// </summary>
		private const int INDEX_SEVERITYLEVEL = 0;
		private const int INDEX_TRAININGLEVEL = 1;
		private const int INDEX_GROUP = 2;
		private const int INDEX_GROUPINDEX = 3;
		private const int INDEX_LOCATION = 4;
		private const int INDEX_CODE = 5;
		private const int INDEX_DESCRIPTION = 6;

		private String[] keyArray = null;
		/// <summary>
		/// One response per column, written by sendMessage at the same index as its key.
		/// </summary>
		private ContextData[] cxDataArray = null;

		/// <summary>
		/// When true, sendMessage appends hrDeviceIndex (1) to every GET.
		/// </summary>
		private bool containsIndex = false;
		private int hrDeviceIndex = 1;
		private bool existsLocation = false;

		/// <summary>
		/// Constructor for AlertValueNewOp.
		/// </summary>
		public AlertValueNewOp()
		{
			propID = 5803;
			keyArray = new string[] { "prtAlertSeverityLevel",
									  "prtAlertTrainingLevel",
									  "prtAlertGroup",
									  "prtAlertGroupIndex",
									  "prtAlertLocation",
									  "prtAlertCode",
									  "prtAlertDescription"};
		}

		/// <summary>
		///  Get adaptor type
		/// </summary>
		/// <returns>Adaptor type</returns>
		public override String[] GetAdaptorType()
		{
			return new string[] { "Snmp" };
		}

		/// <summary>
		/// Obtain operator's property .
		/// </summary>
		/// <param name="idparam">
		///	 parameter
		/// </param>
		/// <returns>request result</returns>
		public override RequestResult GetProperty(Object idparam)
		{
			if (!IsValid()) {
				return null;
			}
			
			// A fresh array on each call, so columns from an earlier call are never reused.
			cxDataArray = new ContextData[keyArray.Length];

			RequestResult rr = null;
			if (idparam != null) {
				// idparam must be null or a Hashtable, or the casts below throw; only the presence
				// of the "index" key matters, not its value.
				if (((Hashtable)idparam).ContainsKey(PARAM_INDEX)) {
					containsIndex = true;
				}
			}
			rr = sendMessage(INDEX_SEVERITYLEVEL, (Hashtable)idparam, target);
			if (rr != null) {
				return rr;
			}

			rr = sendMessage(INDEX_TRAININGLEVEL, (Hashtable)idparam, target);
			if (rr != null) {
				return rr;
			}

			// Each column is stored by its own index, so fetching code before group does not
			// change the row layout.
			rr = sendMessage(INDEX_CODE, (Hashtable)idparam, target);
			if (rr != null) {
				return rr;
			}
			rr = sendMessage(INDEX_GROUP, (Hashtable)idparam, target);
			if (rr != null) {
				return rr;
			}
			rr = sendMessage(INDEX_GROUPINDEX, (Hashtable)idparam, target);
			if (rr != null) {
				return rr;
			}

			// Sets existsLocation from this call's location read, so a location failure is
			// covered by the 0 fallback.
			rr = sendMessage(INDEX_LOCATION, (Hashtable)idparam, target);
			existsLocation = (rr == null);

			rr = sendMessage(INDEX_DESCRIPTION, (Hashtable)idparam, target);
			if (rr != null) {
				return rr;
			}

			rr = toRequestResult();

			return rr;
		}

		private RequestResult toRequestResult()
		{
			RequestResult rr;
			ArrayList alertlist = getAlertList();
			if (alertlist != null) {
				rr = new RequestResult(alertlist);
			} else {
				rr = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			return rr;
		}

		private ArrayList getAlertList()
		{
			// The row count comes from the severity column, and the other columns are read at the
			// same positions i.
			int alertCount = cxDataArray[INDEX_SEVERITYLEVEL].Count;
			ArrayList list = ArrayList.Synchronized(new ArrayList(alertCount));
			for (int i = 0; i < alertCount; i++) {
				ArrayList alert = ArrayList.Synchronized(new ArrayList(OIDNUM));
				for (int j = 0; j < OIDNUM; j++) {
					// Example: with a failed location read, a row becomes [severity, training,
					// group, groupIndex, 0, code, description].
					if (!existsLocation && j == INDEX_LOCATION) {
						alert.Add(Convert.ToInt32(0));
					} else if (j == INDEX_DESCRIPTION) {
						alert.Add(cxDataArray[j].getStringAt(i));
					} else {
						alert.Add(cxDataArray[j].getIntegerAt(i));
					}
				}
				list.Add(alert);
			}

			list = sortAlert(list);
			list = removeDummyAlerts(list);

			return list;
		}

		private ArrayList sortAlert(ArrayList alertList)
		{
            ArrayList alert = null;
			ArrayList tmpAlertList = ArrayList.Synchronized(new ArrayList(alertList.Count));
			ArrayList[] groupList = new ArrayList[4];
						
			for(int i = 0;i < 4;i++)
			{
				groupList[i] = ArrayList.Synchronized(new ArrayList(0));
			}

			// Example: codes [1101, 503, 8, 42] come out as [8, 1101, 42], and rows keep their
			// input order within each group.
			for (int i = 0; i < alertList.Count; i++) {
				alert = (ArrayList)alertList[i];
				int code = (int)alert[INDEX_CODE];
				if (CODE_READY.Equals(code)) {
					continue;
				} else if (CODE_JAM.Equals(code)) {
					groupList[IDX_JAM].Add(alert);
				} else if (CODE_COVEROPEN.Equals(code)) {
					groupList[IDX_COVEROPEN].Add(alert);
				} else if (CODE_TONEREMPTY.Equals(code)) {
					groupList[IDX_TONEREMPTY].Add(alert);
				} else {
					groupList[IDX_TONEREMPTY+1].Add(alert);
				}
			}

			for( int i = 0; i < (IDX_TONEREMPTY + 2);i++)
			{
				tmpAlertList.AddRange(groupList[i]);
			}
			
			return tmpAlertList;
		}

        private ArrayList removeDummyAlerts(ArrayList alertList)
        {
            ArrayList tmpList = ArrayList.Synchronized(new ArrayList(alertList.Count));
			
			
            //remove dummy alert
            foreach (ArrayList tmpAlert in alertList)
            {
				bool bDummyAlert = false;
				// Rows built by getAlertList hold seven values, so this length check passes for
				// them.
				if( tmpAlert.Count>=OIDNUM-2)
				{
				
				    // Equals on a boxed value is true only when the stored object is an int of
				    // that exact value.
				    bDummyAlert = ( 4.Equals(tmpAlert[INDEX_SEVERITYLEVEL])
						&& 1.Equals(tmpAlert[INDEX_TRAININGLEVEL])
						&& 10.Equals(tmpAlert[INDEX_GROUP])
						&& 1.Equals(tmpAlert[INDEX_GROUPINDEX])
						&& 0.Equals(tmpAlert[INDEX_LOCATION]));
                }
				if( bDummyAlert )
				{
					ar.Debug("alert  [4 ,1 ,10 ,1 ,0] is ignored");
					continue;
				}
                tmpList.Add(tmpAlert);
            }            
            return tmpList;
        }

		/// <summary>
		/// Sending message to device operator.
		/// </summary>
		/// <param name="index">
		/// index
		/// </param>
		/// <param name="idparam">
		/// parameter
		/// </param>
		/// <param name="dt">
		/// Target
		/// </param>
		/// <returns>request result</returns>
		private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor);
			msg.Key = keyArray[index];
			msg.setType(AdaptorMessage.GET);
			if (containsIndex) {
				msg.addIndex(hrDeviceIndex);
			}
			msg.setParameter(idparam);
			// The response is stored even when the context reports an error.
			cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
			ErrorObject error = context.getError();
			if (error.Error) {
				return new ErrorResult(error);
			}

			// null means success; GetProperty goes on to the next column only on null.
			return null;
		}

	}
}
