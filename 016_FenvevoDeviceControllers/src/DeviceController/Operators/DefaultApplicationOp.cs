/*
 * Reads and writes a job template's default application, showing the installed application's name
 * while the device stores its ID. GetProperty first reads a mode from the device, using
 * defaultAgentKey when logicType is 1 and defaultAgentProgramKey otherwise. Only mode 9 or mode 3,
 * respectively, rebuilds the ID-to-name map through InitApplicationName and translates the stored
 * ID; other modes fall back to "None" when property 2104340 lists it. SetProperty resolves a name
 * to an ID through the same map before writing. Through ISubjection it receives the result of
 * property 5087 in RelatedProps, which must hold that entry before SetProperty runs.
 */
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.InspectionRunner;
using Fenvevo.Core.PersistenceService;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Default job template applications setting, dependent on Subscription.
    /// </summary>
    public class DefaultApplicationOp : TemplateStringOp, ISubjection
    {
        /// <summary>
        /// The name, ID and state keys return parallel lists that InitApplicationName matches by
        /// position.
        /// </summary>
        private readonly static string applicationNameKey = "kmInstalledApplicationName";
        private readonly static string applicationIDKey = "kmInstalledApplicationID";
        private readonly static string defaultAgentKey = "kcprtDefaultAgent";
        private readonly static string installedApplicationState = "kmInstalledApplicationState";
        private readonly static string defaultAgentProgramKey = "kmDefaultAgentProgramKey";
        private const string DEFAULT_VALUE = "None";
        private const int DEFAULT_OPERATION_INDEX = 0;
        /// <summary>
        /// Map from application ID to name, rebuilt on every InitApplicationName call; the empty ID
        /// maps to "None".
        /// </summary>
        private Dictionary<string, string> values;

        //dependent property id
        private readonly List<int> _dependentIds;
        /// <summary>
        /// Keeps the failing result from InitApplicationName so SetProperty can return it when that
        /// method answers "Error".
        /// </summary>
        private RequestResult error;
        // Subscription property
        private Dictionary<int, RequestResult> lh;
        private readonly UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
        public DefaultApplicationOp() : base(5121, "kmDefaultAgentApplication", 1)
        {
            _dependentIds = new List<int> { 5087 };
        }

        public override int init(string modelName, int propID)
        {
            // parametOp is initialised with the caller's propID and then switched to 2104340, so
            // its reads come from that property.
            parametOp.init(modelName, propID);
            parametOp.SetPropertyID(2104340);
            return base.init(modelName, propID);
        }

        private const string Application = "Application";
        private const string ApplicationExtend = "Application Extend";

        public override RequestResult GetProperty(object idparam)
        {
            ContextData cxData = null;
            RequestResult retval;

            // The local values list below hides the map field, which is reached as this.values;
            // when the supported list is missing, an empty list makes every Contains check fail.
            var logicSupport = DeviceController.GetController(modelName, null).GetProperty(2104340) as RequestResult;
            //UiSupportedValueOp
            var values = new ArrayList();
            if (logicSupport != null && logicSupport.VectorValue != null)
                values = logicSupport.VectorValue;

            int action;
            if (logicType == 1)
            {
                // sendMessage fills cxData and returns null on success; an error result skips to
                // the final return, which passes it on.
                retval = this.sendMessage(ref cxData, defaultAgentKey, 1, null, (Hashtable)idparam, target, null);

                if (retval == null || !retval.isError())
                {
                    action = cxData.getIntegerAt(0);
                    switch (action)
                    {
                        // Only this mode has a stored application ID to translate;
                        // InitApplicationName must run first so this.values is current.
                        case 9:
                            InitApplicationName(idparam, "");
                            retval = base.GetProperty(idparam);
                            if (!retval.isError())
                            {
                                var applicationId = retval.StringValue;
                                // The stored ID is looked up in the map of installed applications
                                // in state 1 or 2. An ID not in the map is reported like no ID.
                                // An empty ID maps to "None".
                                string name;
                                if (applicationId != null && this.values.TryGetValue(applicationId, out name))
                                    retval = new RequestResult(name);
                                else
                                {
                                    // Here values is the supported list: "None" is reported only
                                    // when the device lists it, otherwise the result is null.
                                    if (values != null && values.Contains(DEFAULT_VALUE))
                                        retval = new RequestResult(DEFAULT_VALUE);
                                    else
                                        retval = null;
                                }

                            }
                            break;
                        default:
                            if (values != null && values.Contains(DEFAULT_VALUE))
                                retval = new RequestResult(DEFAULT_VALUE);
                            else
                                retval = null;
                            break;
                    }
                    return retval;
                }
            }
            else
            {
                // Same flow as above with the program key, where mode 3 takes the place of mode 9.
                retval = this.sendMessage(ref cxData, defaultAgentProgramKey, 1, null, (Hashtable)idparam, target, null);
                if (retval == null || !retval.isError())
                {
                    action = cxData.getIntegerAt(0);
                    switch (action)
                    {
                        case 3:
                            InitApplicationName(idparam, "");
                            retval = base.GetProperty(idparam);
                            if (!retval.isError())
                            {
                                var applicationId = retval.StringValue;
                                string name;
                                if (applicationId != null && this.values.TryGetValue(applicationId, out name))
                                    retval = new RequestResult(name);
                                else
                                {
                                    if (values != null && values.Contains(DEFAULT_VALUE))
                                        retval = new RequestResult(DEFAULT_VALUE);
                                    else
                                        retval = null;
                                }

                            }
                            break;
                        default:
                            if (values != null && values.Contains(DEFAULT_VALUE))
                                retval = new RequestResult(DEFAULT_VALUE);
                            else
                                retval = null;
                            break;
                    }
                    return retval;
                }
            }
            // Reached only when the mode read returned an error, which is passed back unchanged.
            return retval;
        }

        /// <summary>
        /// Rebuilds the map from three parallel device lists and returns the ID whose name equals
        /// value, "" for "None", null when no application in state 1 or 2 matches, or "Error" after
        /// storing the failing result in error. With names [A, B], states [1, 3] and IDs [x, y],
        /// the map becomes {"" to None, x to A}; value "A" returns "x" and "B" returns null.
        /// </summary>
        private string InitApplicationName(object idparam, string value)
        {
            string val = null;
            values = new Dictionary<string, string> {{"", DEFAULT_VALUE}};
            ArrayList al1 = new ArrayList();
            ArrayList al2 = new ArrayList();

            ContextData cxData = null;
            RequestResult retval1 = this.sendMessage(ref cxData, DefaultApplicationOp.applicationNameKey, 1, null,
                                                     (Hashtable)idparam, target, null);
            if (retval1 == null)
            {
                al1 = cxData.StringList;
            }
            else if (retval1 == null || !retval1.isError() || retval1.getError() != Operator_Fields.OP_UNEXPECTED_RESPONSE)
            {
                this.error = retval1;
                return "Error";
            }

            RequestResult retval2 = this.sendMessage(ref cxData, DefaultApplicationOp.installedApplicationState, 1, null,
                                                     (Hashtable)idparam, target, null);
            if (retval2 == null)
            {
                al2 = cxData.IntegerList;
            }
            else if (retval2 == null || !retval2.isError() || retval2.getError() != Operator_Fields.OP_UNEXPECTED_RESPONSE)
            {
                this.error = retval2;
                return "Error";
            }

            RequestResult retval3 = this.sendMessage(ref cxData, DefaultApplicationOp.applicationIDKey, 1, null,
                                                     (Hashtable)idparam, target, null);
            if (retval3 == null)
            {
                ArrayList al3 = cxData.StringList;
                // The loop stops at the shortest of the three lists, so a short list never causes
                // an index outside its range.
                for (int i = 0; i < al3.Count && i < al1.Count && i < al2.Count; i++)
                {
                    // States are compared as text; entries in any other state stay out of the map.
                    if ((al2[i].ToString().Equals("1") || al2[i].ToString().Equals("2")))
                    {
                        this.values[al3[i].ToString()] = al1[i].ToString();
                        // The name match is exact and case-sensitive; if a name repeats, the last
                        // matching ID wins.
                        if (al1[i].Equals(value))
                            val = al3[i].ToString();
                    }
                }
            }
            else if (retval3 == null || !retval3.isError() || retval3.getError() != Operator_Fields.OP_UNEXPECTED_RESPONSE)
            {
                this.error = retval3;
                return "Error";
            }
            // "None" always yields the empty ID, overriding any match found in the loop.
            if (DEFAULT_VALUE.Equals(value))
                val = "";
            return val;
        }

        /// <summary>
        /// Check if the property could be set
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public bool IsAllowSet(object idparam)
        {
            bool allowSet = true;
            // The dictionary indexer throws when RelatedProps is unset or lacks 5087; an error
            // result for 5087 leaves writing allowed.
            RequestResult methodTypeResult = RelatedProps[_dependentIds[0]];
            if (!methodTypeResult.isError())
            {
                allowSet = string.CompareOrdinal(methodTypeResult.StringValue, Application) == 0 ||
                           string.CompareOrdinal(methodTypeResult.StringValue, ApplicationExtend) == 0;
            }

            return allowSet;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsAllowSet(idparam))
            {
                // When writing is not allowed, the currently stored value is returned instead of
                // an error.
                return base.GetProperty(idparam);
            }

            string appName;
            string orgValue = null;
            if (DEFAULT_VALUE.Equals(value))
            {
                appName = string.Empty;
                // Writing "None" is rejected when the supported list for 2104340 exists and does
                // not contain it.
                var setID = parametOp.GetProperty(idparam);
                if (setID != null)
                {
                    var ls = setID.getValue() as ArrayList;
                    if (ls != null && (!ls.Contains(DEFAULT_VALUE)))
                    {
                        return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    }
                }
            }
            else
            {
                // orgValue captures the name currently stored, so a failed write can decide below
                // whether to reset the agent mode.
                appName = InitApplicationName(idparam, value.ToString());
                var rt = base.GetProperty(idparam);
                if (!rt.isError())
                {
                    var applicationId = rt.StringValue;
                    if (applicationId != null)
                        this.values.TryGetValue(applicationId, out orgValue);
                }
            }

            RequestResult retval;
            // null means no installed application in state 1 or 2 carries that name.
            if (appName == null)
                retval = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            else if (appName.Equals("Error"))
                retval = error;
            else
                retval = base.SetProperty(idparam, appName);

            // After a failed write with logicType 1, when the previous name was empty, unknown or
            // "None", the agent mode is written back through ResetDefaultOperation.
            if (retval is ErrorResult && logicType == 1 && (string.IsNullOrEmpty(orgValue) || orgValue.Equals(DEFAULT_VALUE)))
                ResetDefaultOperation();
            return retval;
        }

        private void ResetDefaultOperation()
        {
            ContextData cxData = null;
            // Writes 8 to defaultAgentKey without idparam; its result is discarded.
            this.sendMessage(ref cxData, DefaultApplicationOp.defaultAgentKey, 1, null, null, target, 8);
        }

        #region ISubjection Members

        /// <summary>
        /// Get and Set related property.
        /// </summary>
        public Dictionary<int, RequestResult> RelatedProps
        {
            // Only this class reads the map; other code supplies it through the public setter.
            private get
            {
                return this.lh;
            }
            set
            {
                this.lh = value;
            }
        }

        public List<int> RelatedPropIDs
        {
            get { return _dependentIds; ; }
        }

        #endregion
    }
}
