/*
 * Reads the printer alert table over SNMP. GetProperty fetches five columns one after another into
 * cxDataArray and stops at the first error, except for the location column. getAlertList then
 * builds one five-integer row per severity entry, sortAlert reorders the rows by code, and
 * removeDummyAlerts drops one fixed pattern. cxDataArray, containsIndex and existsLocation are
 * instance fields shared by these steps, so overlapping GetProperty calls on one instance would
 * share them.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Oppration whichi gets AlertValue.
    /// </summary>
    public class AlertValueOp : OperatorImpl
    {
        /// <summary>
        /// Array of OID keys.
        /// </summary>
        private string[] keyArray = null;
        /// <summary>
        /// Array of context data.
        /// </summary>
        private ContextData[] cxDataArray = null;
        /// <summary>
        /// Is contained Index.
        /// </summary>
        private bool containsIndex = false;
        /// <summary>
        /// hrDeviceIndex number.
        /// </summary>
        private int hrDeviceIndex = 1;
        /// <summary>
        /// IDX_ values are bucket positions in sortAlert, and CODE_ values are the alert codes
        /// compared there.
        /// </summary>
        private const int IDX_TONEREMPTY = (2);
        private const int IDX_COVEROPEN = (1);
        private const int IDX_JAM = (0);
        private const string PARAM_INDEX = "index";
        /// <summary>
        /// OIDNUM is the number of columns and the length of each row.
        /// </summary>
        private const int OIDNUM = (5);
        private const int CODE_JAM = (8);
        private const int CODE_COVEROPEN = (3);
        private const int CODE_TONEREMPTY = (1101);
        private const int CODE_READY = (503);
        /// <summary>
        /// INDEX_ values are positions shared by keyArray, cxDataArray and each row list, so all
        /// three must keep the same order.
        /// </summary>
        private const int INDEX_SEVERITYLEVEL = (0);
        private const int INDEX_CODE = (1);
        private const int INDEX_GROUP = (2);
        private const int INDEX_GROUPINDEX = (3);
        private const int INDEX_LOCATION = (4);

        /// <summary>
        /// Starts false in the constructor. GetProperty sets it true when the location column is
        /// fetched without error and never resets it.
        /// </summary>
        private bool existsLocation;
        /// <summary>
        /// The constructor.
        /// </summary>
        public AlertValueOp()
            : base()
        {
            propID = 5800;
            existsLocation = false;
            // The order of these keys must match the INDEX_ constants, because sendMessage looks a
            // key up by that index.
            keyArray = new string[]{ "prtAlertSeverityLevel",
                 "prtAlertCode",
                 "prtAlertGroup",
                "prtAlertGroupIndex",
                "prtAlertLocation"};
        }

        /// <summary>
        /// This function returns supported adaptor names.
        /// </summary>
        /// <returns></returns>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Execute to get AlertValue.
        /// </summary>
        /// <param name="idparam">idparam</param>
        /// <returns>Returns AlertValue array list.</returns>
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                // When IsValid fails, null is returned before any message is sent.
                return null;
            }

            cxDataArray = new ContextData[keyArray.Length];
            RequestResult result = null;

            // Only the presence of the "index" key counts, not its value; when it is present,
            // sendMessage adds hrDeviceIndex instead.
            containsIndex = false;
            if (idparam != null)
            {
                // The cast assumes idparam is a Hashtable; any other type throws
                // InvalidCastException.
                Hashtable paramHash = (Hashtable)idparam;
                if (paramHash.ContainsKey(PARAM_INDEX))
                {
                    containsIndex = true;
                }
            }

            // The first four columns are required, so any error returns its ErrorResult at once
            // and later columns are never fetched.
            result = sendMessage(INDEX_SEVERITYLEVEL, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }

            result = sendMessage(INDEX_CODE, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }
            
            result = sendMessage(INDEX_GROUP, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }

            result = sendMessage(INDEX_GROUPINDEX, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }

            // Location is optional: an error here does not abort the call, and getAlertList puts 0
            // in that column while existsLocation is false.
            result = sendMessage(INDEX_LOCATION, (Hashtable)idparam, target);
            if (result == null)
            {
                existsLocation = true;
            }
            return toRequestResult();
        }

        private RequestResult toRequestResult()
        {
           RequestResult result;
            ArrayList alert = getAlertList();
            if (alert != null)
            {
                result = new RequestResult(alert);
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return result;
        }

        private ArrayList getAlertList()
        {
            // The row count comes from the severity column, and every other column is read at the
            // same row index j.
            int ctxSize = cxDataArray[INDEX_SEVERITYLEVEL].Count;
            ArrayList resultList = ArrayList.Synchronized(new ArrayList(ctxSize));

            for (int j = 0; j < ctxSize; j++)
            {
                ArrayList subList = ArrayList.Synchronized(new ArrayList(5));

                for (int indexContorolCtx = 0; indexContorolCtx < OIDNUM; indexContorolCtx++)
                {
                    if ((!existsLocation) &&(indexContorolCtx == INDEX_LOCATION))
                    {
                        // The 0 keeps each row at five values, and lets a row match the
                        // [4,1,10,1,0] pattern in removeDummyAlerts.
                        subList.Add(0);
                    }
                    else
                    {
                        subList.Add(cxDataArray[indexContorolCtx].getIntegerAt(j));
                    }
                }

                resultList.Add(subList);
            }
            // Sorting comes before dummy removal, and both build new lists without changing their
            // input.
            resultList = sortAlert(resultList);
            resultList = removeDummyAlerts(resultList);

            return resultList;
        }


        /// <summary>
        /// This is a stable bucket sort. Rows with CODE_READY are dropped, and the rest go jam,
        /// cover open, toner empty, then others, each keeping its original order. For example,
        /// codes [503, 1101, 8, 42, 3] become [8, 3, 1101, 42].
        /// </summary>
        private ArrayList sortAlert(ArrayList alertList)
        {
            ArrayList item = null;
            ArrayList newList = ArrayList.Synchronized(new ArrayList(alertList.Count));

            ArrayList[] target = new ArrayList[4];
            for (int i = 0; i < 4; ++i)
            {
                target[i] = ArrayList.Synchronized(new ArrayList(0));
            }

            for (int i = 0; i < alertList.Count; ++i)
            {
                item = (ArrayList)alertList[i];
                int code = (int)item[AlertValueOp.INDEX_CODE];
                if (CODE_READY.Equals(code))
                {
                    continue;
                }

                if (CODE_JAM.Equals(code))
                {
                    target[AlertValueOp.IDX_JAM].Add(item);
                    continue;
                }

                if (CODE_COVEROPEN.Equals(code))
                {
                    target[AlertValueOp.IDX_COVEROPEN].Add(item);
                    continue;
                }

                if (CODE_TONEREMPTY.Equals(code))
                {
                    target[AlertValueOp.IDX_TONEREMPTY].Add(item);
                    continue;
                }

                target[3].Add(item);
            }


            /* JAM and CoverOpen and TonerEmpty and other */
            for (int i = 0; i < 4; i++)
            {
                newList.AddRange(target[i]);
            }

            return newList;
        }

        private ArrayList removeDummyAlerts(ArrayList alertList)
        {
            ArrayList newList = ArrayList.Synchronized(new ArrayList(alertList.Count));

            System.Collections.IEnumerator alertListIterator = alertList.GetEnumerator();
            while (alertListIterator.MoveNext())
            {
                ArrayList alertItem = (ArrayList)alertListIterator.Current;
                // Equals on a boxed int matches only int values, so a row is dropped only when it
                // is exactly [4,1,10,1,0] as integers.
                if ((alertItem.Count >= OIDNUM) && (4.Equals(alertItem[AlertValueOp.INDEX_SEVERITYLEVEL])) &&
                    (1.Equals(alertItem[AlertValueOp.INDEX_CODE])) && (10.Equals(alertItem[AlertValueOp.INDEX_GROUP])) &&
                    (1.Equals(alertItem[AlertValueOp.INDEX_GROUPINDEX])) && (0.Equals(alertItem[AlertValueOp.INDEX_LOCATION])))
                {
                    /* Alert of Value [4 ,1 ,10 ,1 ,0] is ignored */
                    ar.Debug("alert  [4 ,1 ,10 ,1 ,0] is ignored");
                    continue;
                }
                newList.Add(alertItem);
            }

            return newList;
        }

        /// <summary>
        /// Send Message to adaptor.
        /// </summary>
        /// <param name="index">Index of cxDataArray</param>
        /// <param name="idparam">idparam</param>
        /// <param name="dt">devicet target</param>
        /// <returns>Returns error result if doesn't have context data.</returns>
        private ErrorResult sendMessage(int index,
            Hashtable idparam,
            Target dt)
        {
            // Builds a GET for one column key, adds the device index when requested, and passes
            // idparam through.
            AdaptorMessage am = AdaptorMessage.create(adaptor);
            am.Key = keyArray[index];
            am.setType(AdaptorMessage.GET);
            if (containsIndex)
            {
                am.addIndex(hrDeviceIndex);
            }
            
            am.setParameter(idparam);

            // The returned context data is stored before the error check, so cxDataArray[index] is
            // filled even when the call then reports an error.
            cxDataArray[index] = context.sendMessage(adaptor, dt, am);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }

            return null;
        }
    }
}
