/*
 * Serves property reads and writes for one device: a numeric property ID is mapped to an operator
 * type name through ModelHandler, the operator is taken from a per-controller cache or created,
 * given an SNMP target built from the stored init parameters merged with any per-call ones, and
 * run. Operator errors come back rewritten to codes 8001 to 8004 or the device's code, except
 * severity-1 errors, which are thrown as timeout or system exceptions. SetProperties loops
 * SetProperty over a batch with cancellation and per-item result events, and WakeUp probes two
 * properties once to build a cached wake-up operator.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Adaptors;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// SnmpDeviceController Class
    /// </summary>
    public class SnmpDeviceController : IDeviceController
    {
        /// <summary>
        /// Only WakeUp writes to this logger, at debug level, before rethrowing.
        /// </summary>
        private ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Code returned by a failing operator init; getOperator sets it just before returning
        /// null, and GetProperty and SetProperty read it only in that case, so a stale value is
        /// never reported.
        /// </summary>
        protected int lastError;

        /// <summary>
        /// Operator cache keyed by operator type name; one instance serves every property ID mapped
        /// to that name and is re-pointed with SetPropertyID on each call.
        /// </summary>
        protected Hashtable opList = null;

        /// <summary>
        /// Model name passed to operator init and compared with "GENERIC"; the probe controller in
        /// GetController uses an empty string.
        /// </summary>
        protected string moname = null;

        /// <summary>
        /// Expected to be a Hashtable: initOperator and GetIPAddress cast it, and GetIPAddress
        /// reads its "address" entry.
        /// </summary>
        protected object initparam = null;

        /// <summary>
        /// Null when built by the two-argument constructor; read for related-property lookups and,
        /// through AllParams, by WakeUp.
        /// </summary>
        protected AdaptorParams adaptorParams = null;

        /// <summary>
        /// Built on the first successful WakeUp and reused afterwards, so the two support probes
        /// run once per controller.
        /// </summary>
        private WakeupOperator wakeupOperator = null;

        internal SnmpDeviceController(string moname, object initparam)
        {
            this.moname = moname;
            this.initparam = initparam;
            opList = new Hashtable();
        }

        /// <summary>
        /// The init table is whatever adaptParams.ToHashtable returns when given additionalParam;
        /// initparam stays null when adaptParams is null.
        /// </summary>
        internal SnmpDeviceController(string moname, AdaptorParams adaptParams, object additionalParam)
            : this(moname, adaptParams == null ? null : adaptParams.ToHashtable((Hashtable)additionalParam))
        {
            adaptorParams = adaptParams;
        }

        /// <summary>
        /// Returns a controller for modelName, or, when it is null or empty, discovers the model by
        /// reading property 5003 through a throwaway controller with an empty model name and builds
        /// a second controller named by that value's ToString. Returns null when the probe gives an
        /// error result; exceptions from the probe propagate.
        /// </summary>
        internal static SnmpDeviceController GetController(string modelName, AdaptorParams adaptorsParams)
        {
            SnmpDeviceController controller = null;
            Hashtable additionalParam = new Hashtable();
            if (string.IsNullOrEmpty(modelName))
            {
                Hashtable initParam = adaptorsParams == null ? additionalParam : adaptorsParams.ToHashtable(additionalParam);
                controller = new SnmpDeviceController(string.Empty, initParam);
                object modelResult = controller.GetProperty(5003, null);
                // ErrorResult is tested first because an ErrorResult is also a RequestResult, as
                // createErrorResult returns one under that type.
                if (modelResult is ErrorResult)
                {
                    controller = null;
                }
                else if (modelResult is RequestResult)
                {
                    controller = new SnmpDeviceController(((RequestResult)modelResult).getValue().ToString(), adaptorsParams, additionalParam);
                }
            }
            else
            {
                controller = new SnmpDeviceController(modelName, adaptorsParams, additionalParam);
            }
            return controller;
        }

        public object GetProperty(int propID, Hashtable additionalParams)
        {
            // A missing ModelHandler is thrown as a system error rather than returned, unlike an
            // unknown property ID below.
            ModelHandler modelHandler = ModelHandler.getModelHandler();
            if (modelHandler == null)
            {
                DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                ex.IpAddress = GetIPAddress();
                ex.Cause = "Cannot get ModelHandler.";
                throw ex;
            }

            string opName = null;
            // Maps the property ID to an operator type name through the model tables; null means
            // the ID has no operator.
            opName = modelHandler.getOperatorName(propID);
            if (opName == null)
            {
                return createErrorResult(Operator_Fields.OP_INVALID_PARAMETER, "Cannot get operator name.");
            }

            Operator op = null;
            try
            {
                // Any exception while creating the operator by reflection or running its init is
                // rethrown as a system error naming the operator.
                op = getOperator(opName, propID);
            }
            catch (Exception)
            {
                DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                ex.IpAddress = GetIPAddress();
                ex.OperatorName = opName;
                ex.Cause = "Cannot create operator.";
                throw ex;
            }

            // Null here means the operator's init returned a nonzero code, now held in lastError.
            if (op == null)
            {
                if (lastError == Operator_Fields.OP_NOT_SUPPORTED)
                    return createErrorResult(lastError, string.Empty);
                // A model the tables do not know reads through the GENERIC table; a property
                // that table lacks means this is no controller of the device's model.
                else if (lastError == Operator_Fields.OP_INVALID_PARAMETER && moname != "GENERIC"
                    && modelHandler.getModel(moname).Name == "GENERIC")
                    return new ErrorResult(Error.INVALID_MODELSPECIFIC_CONTROLLER);
                else
                    return createErrorResult(lastError, string.Format("Cannot create operator {0}.", opName));
            }

            // initOperator returns false only when AdaptorFactory.Instance is null.
            if (!initOperator(op, additionalParams))
            {
                DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                ex.IpAddress = GetIPAddress();
                ex.OperatorName = opName;
                ex.Cause = "Cannot initialize operator.";
                throw ex;
            }

            // Operators implementing ISubjection get every property in RelatedPropIDs read first,
            // each through a controller from DeviceController.GetController for this model. A
            // failed read or failed cast is stored as an unexpected-response error instead of
            // aborting the call.
            if (op is ISubjection)
            {
                Dictionary<int, RequestResult> relatedProps = new Dictionary<int, RequestResult>();
                foreach (int id in (op as ISubjection).RelatedPropIDs)
                {
                    try
                    {
                        relatedProps.Add(id, (RequestResult)DeviceController.GetController(ModelName, adaptorParams).GetProperty(id));
                    }
                    catch
                    {
                        relatedProps.Add(id, createErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE));
                    }
                }
                (op as ISubjection).RelatedProps = relatedProps;
            }

            // The read operator receives the per-call parameters directly; its target was already
            // built from the merged table.
            RequestResult result = op.GetProperty(additionalParams);

            // A null response is reported as not supported.
            if (result == null)
            {
                return createErrorResult(Operator_Fields.OP_NOT_SUPPORTED, "Response is null.");
            }

            if (result.isError())
            {
                ErrorObject err = (ErrorObject)result.ErrorObject;
                // Severity 1 turns into an exception: error type 1 is a timeout, any other type a
                // system error; other severities come back as a rewritten error result.
                if (err.Severity == 1)
                {
                    if (err.getType() == 1)
                    {
                        throw new DeviceControllerTimeoutException()
                        {
                            IpAddress = GetIPAddress(),
                            OperatorName = opName,
                            Cause = "Cannot get response from device. Timeout expired.",
                        };
                    }
                    DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                    ex.IpAddress = GetIPAddress();
                    ex.OperatorName = opName;
                    ex.Cause = "Unknown error.";
                    throw ex;
                }
                // Rewrites the operator's own result object in place and returns it.
                return createErrorResult(result, err);
            }
            return result;
        }

        /// <summary>
        /// Same as GetProperty with no per-call parameters, so the operator's target uses initparam
        /// alone.
        /// </summary>
        public object GetProperty(int propID)
        {
            return this.GetProperty(propID, null);
        }

        /// <summary>
        /// Follows the same steps as GetProperty, except that a null operator always yields a plain
        /// creation error, with no not-supported or GENERIC check, and the operator is handed a
        /// snapshot of initparam instead of the per-call parameters.
        /// </summary>
        public object SetProperty(int propID, object val, Hashtable additionalParams)
        {
            ModelHandler modelHandler = ModelHandler.getModelHandler();
            if (modelHandler == null)
            {
                DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                ex.IpAddress = GetIPAddress();
                ex.Cause = "Cannot get ModelHandler.";
                throw ex;
            }

            string opName = null;
            opName = modelHandler.getOperatorName(propID);
            if (opName == null)
            {
                return createErrorResult(Operator_Fields.OP_INVALID_PARAMETER, "Cannot get operator name.");
            }

            Operator op = null;
            try
            {
                op = getOperator(opName, propID);
            }
            catch (Exception)
            {
                DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                ex.IpAddress = GetIPAddress();
                ex.OperatorName = opName;
                ex.Cause = "Cannot create operator.";
                throw ex;
            }

            if (op == null)
                return createErrorResult(lastError, string.Format("Cannot create operator {0}.", opName));

            // additionalParams are merged over initparam for this call's target; on a key clash the
            // per-call value wins.
            if (!initOperator(op, additionalParams))
            {
                DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                ex.IpAddress = GetIPAddress();
                ex.OperatorName = opName;
                ex.Cause = "Cannot initialize operator.";
                throw ex;
            }

            // local copy of the initparam object
            // to avoid concurrency problems with callers which
            // change some parameters before/while performing
            // the operation

            object local_initparam = initparam;
            // Only a Hashtable is copied, and the copy is shallow: the key set is isolated but the
            // values are shared.
            Hashtable tempWrapper = local_initparam as Hashtable;
            if (tempWrapper != null)
                local_initparam = new Hashtable(tempWrapper);

            if (op is ISubjection)
            {
                Dictionary<int, RequestResult> relatedProps = new Dictionary<int, RequestResult>();
                foreach (int id in (op as ISubjection).RelatedPropIDs)
                {
                    try
                    {
                        relatedProps.Add(id, (RequestResult)DeviceController.GetController(ModelName, adaptorParams).GetProperty(id));
                    }
                    catch
                    {
                        relatedProps.Add(id, createErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE));
                    }
                }
                (op as ISubjection).RelatedProps = relatedProps;
            }

            RequestResult result = op.SetProperty(local_initparam, val);

            if (result == null)
                return createErrorResult(Operator_Fields.OP_NOT_SUPPORTED, "Response is null.");

            if (result.isError())
            {
                ErrorObject err = (ErrorObject)result.ErrorObject;
                if (err.Severity == 1)
                {
                    if (err.getType() == 1)
                    {
                        throw new DeviceControllerTimeoutException()
                        {
                            IpAddress = GetIPAddress(),
                            OperatorName = opName,
                            Cause = "Cannot get response from device. Timeout expired.",
                        };
                    }
                    DeviceControllerSystemErrorException ex = new DeviceControllerSystemErrorException();
                    ex.IpAddress = GetIPAddress();
                    ex.OperatorName = opName;
                    ex.Cause = "Unknown error.";
                    throw ex;
                }
                return createErrorResult(result, err);
            }
            return result;
        }

        /// <summary>
        /// Write with no per-call parameters.
        /// </summary>
        public object SetProperty(int propID, object val)
        {
            return this.SetProperty(propID, val, null);
        }

        public List<object> SetProperties(Dictionary<int, object> props)
        {
            return SetProperties(props, null);
        }

        /// <summary>
        /// Writes each entry of props in dictionary enumeration order, looking up optional per-item
        /// parameters by property ID, and returns one ResultEventArgs per reported item. A cancel
        /// event for this DeviceID stops the loop before the next item, and a timeout stops it
        /// after reporting the timed-out item; other exceptions are recorded and the loop goes on.
        /// </summary>
        public List<object> SetProperties(Dictionary<int, object> props, Dictionary<int, Hashtable> additionalParams)
        {
            List<object> list_result = new List<object>();
            bool isCancled = false;

            IEventManager eManager = EventManagerFactory.GetEventManager();
            // The closure sets isCancled, which is read both before each item and again in
            // finally, so a cancel that arrives during an item drops that item's result.
            GlobalEventHandler deviceEventCancle = delegate(object sender, GlobalEventArgs gea)
            {
                if (gea["device_id"].Equals(deviceID))
                    isCancled = true;
            };

            // Registered for this batch only and removed before returning.
            eManager.AddHandler("DEVICE_CONTROLLER_CANCLE_EVENT", deviceEventCancle);

            foreach (KeyValuePair<int, object> item in props)
            {
                if (isCancled)
                    break;
                ResultEventArgs resEvent = new ResultEventArgs();
                resEvent.DeviceID = deviceID;
                resEvent.ProperyID = item.Key;
                try
                {
                    Hashtable itemParams = null;
                    if (additionalParams != null)
                        additionalParams.TryGetValue(item.Key, out itemParams);
                    // Exceptions from SetProperty land in the catch below and become the item's
                    // Reason.
                    object result = this.SetProperty(item.Key, item.Value, itemParams);
                    RequestResult res = (RequestResult)result;
                    resEvent.IsExtendedResult = res.IsExtendedResult;
                    // For a plain result, Reason comes from DeviceController.GetErrorString;
                    // Result becomes true in finally only if that leaves Reason null.
                    if (res.IsExtendedResult == false)
                        resEvent.Reason = DeviceController.GetErrorString(result);
                    else
                    {
                        // For an extended result Reason is never set, so Result ends true and the
                        // per-entry outcomes live only in ExtendedResult: failed entries as
                        // rewritten error results, others as GetErrorString values.
                        ArrayList reasonList = new ArrayList();
                        foreach (object item2 in res.ExtendedErrorObject)
                        {

                            if ((item2 as RequestResult).isError())
                                reasonList.Add(createErrorResult((item2 as RequestResult).getError()));
                            else
                                reasonList.Add(DeviceController.GetErrorString(item2));
                        }
                        resEvent.ExtendedResult = reasonList;
                    }
                }
                catch (Exception ex)
                {
                    resEvent.Result = false;
                    // Exact type match, so a subclass of DeviceControllerTimeoutException is
                    // treated as an ordinary error.
                    if (ex.GetType() == typeof(DeviceControllerTimeoutException))
                    {
                        resEvent.IsTimeout = true;
                        resEvent.Reason = "timeoutError";
                        // A break inside catch still runs finally, so the timed-out item is listed
                        // and fired before the remaining items are skipped.
                        break;
                    }
                    else
                    {
                        resEvent.Reason = DeviceController.GetErrorString(ex);
                    }
                }
                finally
                {
                    // A cancel seen here drops the current item entirely: it is neither returned
                    // nor fired.
                    if (!isCancled)
                    {
                        if (resEvent.Reason == null)
                            resEvent.Result = true;
                        list_result.Add(resEvent);

                        // fire result event
                        GlobalEventArgs gEvent = new GlobalEventArgs("DEVICE_CONTROLLER_RESULT");
                        gEvent.GetProperties().Add("DEVICE_CONTROLLER_RESULT", resEvent);
                        // The same ResultEventArgs instance goes into the returned list and into
                        // this event.
                        EventManagerFactory.GetEventManager().FireEvent("DEVICE_CONTROLLER_RESULT", this, gEvent);
                    }
                }
            }

            eManager.RemoveHandler("DEVICE_CONTROLLER_CANCLE_EVENT", deviceEventCancle);

            return list_result;
        }

        public void ClearCache()
        {
        }

        /// <summary>
        /// Builds the wake-up operator on first use: property 2105153 must return a first vector
        /// element equal to the string "Yes" for SNMP agent wake-up, and property 2104370 only
        /// needs a non-empty vector for LAN driver monitoring. An error result carries a nonzero
        /// code, so it leaves its flag false.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                if (wakeupOperator == null)
                {
                    RequestResult result = (RequestResult)this.GetProperty(2105153);
                    bool isSnmpAgentWakeupSupported = (result != null) && (result.getError() == 0) && (result.VectorValue != null) && (result.VectorValue.Count > 0) && (result.VectorValue[0] is string) && (string)(result.VectorValue[0]) == "Yes";

                    result = (RequestResult)this.GetProperty(2104370);
                    bool isLanDriverMonitoringSupported = (result != null) && (result.getError() == 0) && (result.VectorValue != null) && (result.VectorValue.Count > 0);

                    WakeupOperator newOperator = new WakeupOperator(isSnmpAgentWakeupSupported, isLanDriverMonitoringSupported);
                    newOperator.TcpParams = AllParams.AdaptorTcpParams;
                    Hashtable snmpParams = AllParams.AdaptorSnmpParams.ToHashtable();
                    AdaptorFactory factory = AdaptorFactory.Instance;
                    string adaptorType = AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString();
                    newOperator.Target = factory.GetTarget(adaptorType, snmpParams);
                    // Stored only after the whole build succeeds, so a failed probe or factory
                    // call is retried on the next WakeUp.
                    this.wakeupOperator = newOperator;
                }
                this.wakeupOperator.Wakeup();
            } 
            catch (Exception ex)
            {
                log.Debug("SnmpDeviceController->WakeUp() Exception catch", ex);
                // DeviceControllerException and its subclasses pass through unchanged; anything
                // else becomes a generic one with err_UnknownError.
                if (ex is DeviceControllerException)
                {
                    throw;
                }
                throw new DeviceControllerException("err_UnknownError");
            }
        }

        #region handle operator

        /// <summary>
        /// Returns the cached operator for opName or creates one by reflection, so Type.GetType
        /// must be able to resolve opName. init runs once per type name per controller, with the
        /// first property ID that needed it; later IDs only change SetPropertyID. A failed init
        /// returns null and the instance is not cached, so the next call tries again.
        /// </summary>
        protected virtual Operator getOperator(string opName, int propID)
        {
            Operator op = (Operator)opList[opName];
            if (op == null)
            {
                Type opType = Type.GetType(opName);
                op = (Operator)Activator.CreateInstance(opType);
                lastError = op.init(moname, propID);
                if (lastError != 0)
                {
                    return null;
                }
                opList[opName] = op;
            }
            op.SetPropertyID(propID);
            return op;
        }

        /// <summary>
        /// Gives op an SNMP target and adaptor built from initparam, merged with temporary when
        /// given; operators that report no adaptor types need neither and succeed at once.
        /// </summary>
        protected virtual bool initOperator(Operator op, object temporary)
        {
            // check if op need target
            string[] adaptorTypes = op.GetAdaptorType();
            if (adaptorTypes.Length == 0)
            {
                return true;
            }
            Hashtable initParamHashtable = (Hashtable)initparam;
            Hashtable temporaryHashtable = null;
            Hashtable maybeClone = null;

            // Without per-call parameters the stored table itself is used, not a copy.
            if (temporary == null)
                maybeClone = initParamHashtable;
            else
            {
                // merge parameters

                temporaryHashtable = (Hashtable)temporary;
                // Example: initparam {address=A, k=1} and temporary {k=2} merge to {k=2,
                // address=A}. initparam keys must be strings, since each is cast while copying.
                maybeClone = (Hashtable.Synchronized(new Hashtable(temporaryHashtable)));

                if (initParamHashtable != null)
                {
                    IEnumerator enumerator = initParamHashtable.Keys.GetEnumerator();
                    string key;
                    while (enumerator.MoveNext())
                    {
                        key = (string)enumerator.Current;
                        if (maybeClone.ContainsKey(key))
                        {
                            continue;
                        }
                        else
                        {
                            maybeClone[key] = initParamHashtable[key];
                        }
                    }
                }

            }

            // create adaptors
            AdaptorFactory factory = AdaptorFactory.Instance;
            if (factory == null)
            {
                return false;
            }
            string adaptorType = null;
            Target target = null;
            Adaptor adaptor = null;
            // Only entries exactly equal to "Snmp", case-sensitive, get a target and adaptor; if
            // none match, op is left without them and true is still returned.
            for (int i = 0; i < adaptorTypes.Length; i++)
            {
                adaptorType = adaptorTypes[i];
                if (adaptorType == null || !"Snmp".Equals(adaptorType))
                {
                    continue;
                }
                target = factory.GetTarget(adaptorType, maybeClone);
                op.SetTarget(target);
                adaptor = factory.GetAdaptor(adaptorType);
                op.SetAdaptor(adaptor);
            }
            return true;
        }
        #endregion

        #region Create Error Result

        protected virtual RequestResult createErrorResult(int errorCode)
        {
            ErrorResult res = new ErrorResult();
            ErrorObject errObj = new ErrorObject(errorCode);
            return createErrorResult(res, errObj, string.Empty);
        }

        protected virtual RequestResult createErrorResult(int errorCode, string message)
        {
            ErrorResult res = new ErrorResult();
            ErrorObject errObj = new ErrorObject(errorCode);
            return createErrorResult(res, errObj, message);
        }

        protected virtual RequestResult createErrorResult(RequestResult res, ErrorObject errObj)
        {
            return createErrorResult(res, errObj, string.Empty);
        }

        /// <summary>
        /// Rewrites res in place by errObj's type: 2 becomes 8002 "Not supported", 4 becomes 8003
        /// "Invalid parameter", 8 becomes 8004 "Authentication failed". Any other type keeps res's
        /// existing code when positive and stores errObj as the value, else sets 8001
        /// "UNEXPECTED_RESPONSE". A non-empty message then replaces ErrorString, so type 4 with
        /// message "m" ends as code 8003 and ErrorString "m".
        /// </summary>
        protected virtual RequestResult createErrorResult(RequestResult res, ErrorObject errObj, string message)
        {
            int subError = 0;
            subError = res.getError();
            int type = errObj.getType();
            switch (type)
            {
                case 2:
                    res.setError(8002);
                    res.ErrorString = "Not supported";
                    break;
                case 4:
                    res.setError(8003);
                    res.ErrorString = "Invalid parameter";
                    break;
                case 8:
                    res.setError(8004);
                    res.ErrorString = "Authentication failed";
                    break;
                default:
                    if (subError > 0)
                    {
                        res.setError(subError);
                        res.setValue(errObj);
                    }
                    else
                    {
                        res.setError(8001);
                        res.ErrorString = "UNEXPECTED_RESPONSE";
                    }
                    break;
            }

            if (!string.Empty.Equals(message))
            {
                res.ErrorString = message;
            }

            return res;
        }
        #endregion

        #region helper function
        /// <summary>
        /// Gets the property id by name.
        /// </summary>
        /// <param name="propName">Name of the prop.</param>
        private static int getPropertyByName(string propName)
        {
            PropertyInfo pi = typeof(DeviceValue).GetProperty(propName, BindingFlags.Public | BindingFlags.Instance);
            object[] attrs = pi.GetCustomAttributes(typeof(OperatorID), false);
            if (attrs != null)
            {
                foreach (object attr in attrs)
                {
                    if (attr is OperatorID)
                        return ((OperatorID)attr).ID;
                }
            }

            return -1;
        }

        /// <summary>
        /// Usable as a MemberFilter: true when any OperatorID attribute on m has an ID equal to
        /// filterCriteria, which must be boxed as the same type as ID for Equals to match.
        /// </summary>
        protected static bool OperatorsMemberFilter(System.Reflection.MemberInfo m, object filterCriteria)
        {
            object[] attrs = m.GetCustomAttributes(typeof(OperatorID), false);
            if (attrs != null && attrs.Length > 0)
            {
                foreach (object attr in attrs)
                {
                    if (attr is OperatorID && ((OperatorID)attr).ID.Equals(filterCriteria))
                        return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Used only to label exceptions; expects initparam to be a Hashtable holding an "address"
        /// entry.
        /// </summary>
        private String GetIPAddress()
        {
            Hashtable initParamHashtable = (Hashtable)initparam;
            
            String ipAddress = initParamHashtable["address"].ToString();
                                
            return ipAddress;
        }

        /// <summary>
        /// Matched against the device_id of cancel events and stamped on every ResultEventArgs in
        /// SetProperties.
        /// </summary>
        public String DeviceID
        {
            set { deviceID = value; }
            get { return deviceID; }
        }
        private string deviceID;

        /// <summary>
        /// Reads and writes the same field as adaptorParams, so setting it also changes the
        /// parameters used for related-property lookups.
        /// </summary>
        public AdaptorParams AllParams
        {
            get { return this.adaptorParams; }
            set { this.adaptorParams = value; }
        }

        /// <summary>
        /// Used to open controllers for the related properties of ISubjection operators.
        /// </summary>
        internal String ModelName
        {
            get { return moname; }
        }
        #endregion
    }
}
