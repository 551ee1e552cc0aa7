using System;
using System.Web.Services;
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Operator abstract
    /// </summary>
    public class OperatorImpl : Operator
    {
        /// <summary>
        /// tooBig index error.
        /// </summary>
        public const int SNMP_TOO_BIG = 0x2030001;
        /// <summary>
        /// noSuchName index error.
        /// </summary>
        public const int SNMP_NO_SUCH_NAME = 0x2030002;
        /// <summary>
        /// badValue index error.
        /// </summary>
        public const int SNMP_BAD_VALUE = 0x2030003;
        /// <summary>
        /// readOnly index error.
        /// </summary>
        public const int SNMP_READ_ONLY = 0x2030004;
        /// <summary>
        /// genErr index error.
        /// </summary>
        public const int SNMP_GEN_ERR = 0x2030005;
        /// <summary>
        /// Writable attribute
        /// </summary>
        private const string WRITABLE = "rw";
        /// <summary>
        /// Invalid value
        /// </summary>
        public const string INVALID_VALUE = "Invalid value";

        /// <summary>What init returns when the operator serves the property.</summary>
        public const int SUCCESS = Operator_Fields.OP_NO_ERROR;
        /// <summary>
        /// Model name.
        /// </summary>
        protected string modelName = null;
        /// <summary>
        /// Going to use by this Operator.
        /// </summary>
        protected int logicType = -1;
        /// <summary>
        /// Going to use on this Operator.
        /// </summary>
        protected Adaptor adaptor = null;
        /// <summary>
        /// Your target.
        /// </summary>
        protected Target target = null;
        /// <summary>
        /// Adaptor Context.
        /// </summary>
        protected AdaptorContext context = null;
        /// <summary>
        /// Flag valid state.
        /// </summary>
        protected bool is_Valid = true;
        /// <summary>
        /// Writable flag.
        /// </summary>
        protected bool isWritable = false;
        //fialds
        protected ILog ar =LogManager.GetLogger("fenvevo.log");

        /// <summary>The operators' log (the same as ar), for static and outside use.</summary>
        public static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Operate ID reported by GetPropertyID; each concrete operator assigns it in its
        /// constructor, and init does not overwrite it.
        /// </summary>
        protected int propID;

        /// <summary>
        /// Initialize Operator.
        /// </summary>
        /// <param name="modelName">Target model name</param>
        /// <param name="propID">Operate ID</param>
        /// <returns>OP_OK</returns>
        /// <returns>OP_NOT_SUPPORTED</returns>
        /// <returns>OP_INVALID_PARAMETER</returns>
        public virtual int init(string modelName, int propID)
        {
            //** initialize operator
            Clear();
            // Clear runs first so a reused operator keeps no model, adaptor, target or context
            // from an earlier init; SetAdaptor and SetTarget must be called again afterwards.
            this.modelName = modelName;
            ModelHandler handler = ModelHandler.getModelHandler();
            // Logic type -1 means the property ID or model is unknown, 0 means the model does not
            // support it, and any other value selects a device-specific branch in the subclass.
            logicType = handler.getLogicType(propID, modelName);

            string att = handler.getLogicAttribute(propID, modelName);
            // The operator counts as writable only when the attribute is exactly "rw"; a null or
            // any other attribute leaves it read-only.
            if (att != null && att.Equals(WRITABLE))
            {
                isWritable = true;
            }

            if (logicType == -1)
            {
                // is_Valid is never set back to true, not even by Clear or a later successful
                // init, so one failed init disables this instance for good.
                is_Valid = false;
                return Operator_Fields.OP_INVALID_PARAMETER;
            }
            else if (logicType == 0)
            {
                is_Valid = false;
                return Operator_Fields.OP_NOT_SUPPORTED;
            }
            return 0;
        }

        /// <summary>
        /// Get property.
        /// </summary>
        /// <param name="idparam">parameter</param>
        /// <returns>RequestResult</returns>
        public virtual RequestResult GetProperty(object idparam)
        {
            //** get property
            return null;
        }

        /// <summary>
        /// Set property.
        /// </summary>
        /// <param name="idparam">parameter</param>
        /// <param name="value">setting value</param>
        /// <returns>RequestResult</returns>
        public virtual RequestResult SetProperty(object idparam, object value)
        {
            //** set property
            return null;
        }

        /// <summary>
        /// Set target.
        /// </summary>
        /// <param name="target">target</param>
        public virtual void SetTarget(Target target)
        {
            //** set target
            if (target == null)
            {
                // A null target marks the operator invalid and keeps the previous target instead
                // of clearing it.
                is_Valid = false;
                return;
            }

            this.target = target;
        }

        /// <summary>
        /// Return communication method to be used by this Operator.
        /// </summary>
        /// <returns>communication method to be used</returns>
        public virtual Target GetTarget()
        {
            //** get target
            return this.target;
        }

        /// <summary>
        /// Return communication method that this Operator can support.
        /// Communication method to be used depends on Adaptor. As a general rule, return by type class name.
        /// </summary>
        /// <returns>Supported communication method</returns>
        public virtual string[] GetAdaptorType()
        {
            // // dummy type.
            string[] dummyType = new string[] { };
            // The base supports no communication method, so an operator that does not override
            // this can never be given an adaptor by type.
            return dummyType;
        }

        /// <summary>
        /// Set Adaptor.
        /// </summary>
        /// <param name="adaptor">Adaptor</param>
        public virtual void SetAdaptor(Adaptor adaptor)
        {
            //** set adaptor
            this.adaptor = adaptor;
            // The context is created from the adaptor and used for every send; if creation fails
            // the operator is marked invalid rather than failing later.
            this.context = AdaptorContext.create(adaptor);
            if (context == null)
            {
                is_Valid = false;
            }
        }

        /// <summary>
        /// Clear data.
        /// </summary>
        protected virtual void Clear()
        {
            //** clear all data
            this.modelName = null;
            // Clear sets logicType to 0, which stands for "not supported", not the -1 used as the
            // field's initial value.
            this.logicType = 0;
            this.adaptor = null;
            this.target = null;
            this.context = null;
            this.isWritable = false;
        }

        /// <summary>
        /// flag check. If false when method of other was used, message return. 
        /// </summary>
        /// <returns>true:valid</returns>
        protected virtual bool IsValid()
        {
            //** return Opration class is selected
            return this.is_Valid;
        }

        #region "Operator"

        /// <summary>
        /// Left empty, so the ID cannot be changed from outside; it stays the value set by the
        /// constructor.
        /// </summary>
        public virtual void SetPropertyID(int propID)
        {
        }

        public virtual int GetPropertyID()
        {
            return this.propID;
        }
        #endregion

        /// <summary>
        /// Return if value is match to Enum[enumType]
        /// </summary>
        /// <param name="enumType">type of Enum</param>
        /// <param name="value">checking value</param>
        /// <returns></returns>
        protected static bool CheckEnumValue(Type enumType, object value)
        {
            // Enum.IsDefined throws when value is neither a string nor of the enum's underlying
            // type, so callers pass only a string or an int.
            return Enum.IsDefined(enumType, value);
        }

        /// <summary>
        /// Return corresponding String value of numValue in Enum[enumType]
        /// </summary>
        /// <param name="enumType">type of Enum</param>
        /// <param name="numValue">corrsponding Number Value</param>
        /// <returns>String Name of numValue. Return null if numValue is not found</returns>
        protected static string GetEnumString(Type enumType, int numValue)
        {
            string enumString = null;
            try
            {
                // Enum.GetName raise exception if numValue parameter is not match to corresponding name
                enumString = Enum.GetName(enumType, numValue);
            }
            catch (ArgumentException)
            {
            }
            return enumString;
        }

        /// <summary>
        /// Return corresponding int value of String value in Enum[enumType] or int value in Enum[enumType]
        /// </summary>
        /// <param name="enumType">type of Enum</param>
        /// <param name="value">String name of Enum[enumType] or int value of Enum[enumType]</param>
        /// <returns>int Value of value. Return -1 if value is not found</returns>
        protected static int ParseEnumValue(Type enumType, object value)
        {
            // -1 is the "not found" result, so an enum whose members include -1 cannot be told
            // apart from a failed parse.
            int enumValue = -1;

            if (value is string)
            {
                try
                {
                    // Enum.Parse raise exception if value parameter is not match to corresponding name
                    enumValue = (int)Enum.Parse(enumType, value.ToString());
                }
                catch (ArgumentException)
                {
                }
            }
            else if (value is int)
            {
                if (CheckEnumValue(enumType, value))
                {
                    // Non-string, non-int values such as long or short fall through and return -1.
                    enumValue = System.Convert.ToInt32(value);
                }
            }
            return enumValue;
        }
    }
}
