/*
 * Reports toner supply levels over SNMP, with the logicType from init choosing the source. Types 1
 * and 2 send three GETs, for the capacity, level and type columns, into cxDataArray and turn each
 * row into a percentage or a status code. Type 4 reads two other keys and reshapes their lists.
 * Type 3 and any other type answer without contacting the device. Each send stores its reply at
 * the key's position in cxDataArray, which is recreated before the sends, and the first error
 * stops the sequence and is returned.
 */
using System;
using System.Collections;
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class TonerCurrentLevelOp : OperatorImpl
    {
        #region "Constructor"
        public static ILog logger = LogManager.GetLogger("fenvevo.log");
        private const string PARAM_INDEX = "index";

        /// <summary>
        /// These level codes are compared against reply values. -100 appears only on the type 4
        /// path, where it is rewritten to -3.
        /// </summary>
        private const int TONER_NEAR_EMPTY = -3;//toner near empty condition
        private const int TONER_NEAR_EMPTY2 = -100;//toner near empty condition
        private const int TONER_NOT_EMPTY = -2;//toner not empty condition
        private const int TONER_UNKNOWN = -1;//toner unknown condition
        private const int TONER_EMPTY = 0;

        private const int WASTE_AT_LEAST_ONE = -3;//Waste toner near collected condition
        private const int WASTE_FULL = 0;//Waste toner full condition

        /// <summary>
        /// These supply type values from the type column select toner or waste-toner handling.
        /// </summary>
        private const int TYPE_TONER = 3;
        private const int TYPE_WASTE_TONER = 4;
        
        /// <summary>
        /// These are positions in keyArray and cxDataArray; the last two are used only on the type
        /// 4 path.
        /// </summary>
        private const int INDEX_MAXCAPACITY = 0;
        private const int INDEX_LEVEL = 1;
        private const int INDEX_TYPE = 2;
        private const int TONER_LEVEL = 3;
        private const int TONER_INDEX = 4;

        public TonerCurrentLevelOp()
        {
            propID = 5550;
            keyArray = new string[]{"prtMarkerSuppliesMaxCapacity",
									"prtMarkerSuppliesLevel",
									"prtMarkerSuppliesType",
									"ralvirixEngTonerLevel",
									"ralvirixEngTonerType"};
        }
        #endregion

        #region "OperatorImpl"
        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;
        private int hrDeviceIndex = 1;
        private bool containsIndex = false;
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        private ArrayList TonerCurrentLevel
        {
            get
            {
                // Rows are counted from the capacity reply, and the level and type replies are
                // read at the same positions, so the three columns are assumed to line up row by
                // row.
                int? maxCapacity, currentLevel, type;
                int tonerCurrentLevel;
                int length = cxDataArray[INDEX_MAXCAPACITY].Count;
                ArrayList levelList = ArrayList.Synchronized(new ArrayList(length));

                for (int i = 0; i < length; i++)
                {
                    maxCapacity = cxDataArray[INDEX_MAXCAPACITY].getIntegerAt(i);
                    currentLevel = cxDataArray[INDEX_LEVEL].getIntegerAt(i);

                    type = cxDataArray[INDEX_TYPE].getIntegerAt(i);

                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug(string.Format("TonerCurrentLevelOp.TonerCurrentLevel. Get maxCapacity={0}", maxCapacity));
                        logger.Debug(string.Format("TonerCurrentLevelOp.TonerCurrentLevel. Get currentLevel={0}", currentLevel));
                        logger.Debug(string.Format("TonerCurrentLevelOp.TonerCurrentLevel. Get type={0}", type));
                    }

                    // Each row yields exactly one value, so the list always has as many entries as
                    // the capacity reply.
                    tonerCurrentLevel = returnTonerCurrentLevel(ref maxCapacity, ref currentLevel, ref type);

                    if (logger.IsDebugEnabled)
                        logger.Debug(string.Format("TonerCurrentLevelOp.TonerCurrentLevel.  The value which will be set {0} ", tonerCurrentLevel));

                    levelList.Add(tonerCurrentLevel);
                }
                return levelList;
            }
        }
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            RequestResult result = null;

            ArrayList index = ArrayList.Synchronized(new ArrayList(1));
            ArrayList tonerLevelList = ArrayList.Synchronized(new ArrayList(1));

            switch (logicType)
            {
                case 1:
                case 2:

                    if (logger.IsDebugEnabled)
                        logger.Debug(string.Format("TonerCurrentLevelOp.GetProperty(). For logic type {0}", logicType));
                    
                    // An "index" key in idparam makes every GET on this path carry device index 1;
                    // the key's value is not used.
                    if (idparam != null)
                    {
                        if (((Hashtable)idparam).ContainsKey(PARAM_INDEX))
                        {
                            containsIndex = true;
                        }
                    }
                    cxDataArray = new ContextData[keyArray.Length];
                    // The three GETs run in order, and each returns its ErrorResult at once,
                    // leaving the later replies unset.
                    result = sendMessage(INDEX_MAXCAPACITY, (Hashtable)idparam, target);
                    if (result != null) return result;

                    result = sendMessage(INDEX_LEVEL, (Hashtable)idparam, target);
                    if (result != null) return result;

                    result = sendMessage(INDEX_TYPE, (Hashtable)idparam, target);
                    if (result != null) return result;

                    return toRequestResult();

                case 3:

                    // Type 3 answers a single row, index 1, with the unknown code -1, without
                    // contacting the device.
                    index.Add(1);
                    tonerLevelList.Add(TONER_UNKNOWN);

                    result = new RequestResult(tonerLevelList);
                    result.Index = index;
                    return result;

                case 4:

                    // The device index is switched off, so both GETs go out without an index.
                    containsIndex = false;
                    cxDataArray = new ContextData[keyArray.Length];
                    result = sendMessage(TONER_LEVEL, (Hashtable)idparam, target);
                    if (result != null) return result;

                    result = sendMessage(TONER_INDEX, (Hashtable)idparam, target);
                    if (result != null) return result;

                    ArrayList levels = cxDataArray[TONER_LEVEL].IntegerList;
                    ArrayList indices = cxDataArray[TONER_INDEX].IntegerList;

                    // Both lists must have the same length because entry i of one pairs with entry
                    // i of the other; otherwise the result is OP_UNEXPECTED_RESPONSE.
                    if (!(levels.Count == indices.Count)) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    for(int i=0; i<levels.Count; i++)
                    {
                        // Indices are shifted down by nine, and -100 becomes -3; for example, an
                        // entry with index 10 and level -100 comes out as index 1, level -3. Both
                        // values are written back in place into levels and indices.
                        int index1 = ((int)indices[i]) - 9;
                        int level1 = (int)levels[i];
                        if (level1 == TONER_NEAR_EMPTY2 )
                        {
                            level1 = TONER_NEAR_EMPTY;
                        }
                        levels[i] = level1;
                        indices[i] = index1;
                    }
                    result = new RequestResult(levels);
                    result.Index = indices;
                    return result;
                default:
                {
                    // Any other logic type answers four rows, indices 1 to 4, each with the
                    // unknown code -1.
                    index.Add(1);
                    tonerLevelList.Add(TONER_UNKNOWN);

                    index.Add(2);
                    tonerLevelList.Add(TONER_UNKNOWN);

                    index.Add(3);
                    tonerLevelList.Add(TONER_UNKNOWN);

                    index.Add(4);
                    tonerLevelList.Add(TONER_UNKNOWN);

                    result = new RequestResult(tonerLevelList);
                    result.Index = index;
                    return result;
                }
            }
        }

        private RequestResult toRequestResult()
        {
            RequestResult result;

            // Row indices come from the capacity reply's SubList and pair position by position
            // with the computed levels.
            ArrayList index = cxDataArray[INDEX_MAXCAPACITY].SubList;
            ArrayList tonerLevelList = TonerCurrentLevel;

            if (tonerLevelList != null)
            {
                result = new RequestResult(tonerLevelList);
                result.Index = index;
            }
            else
            {
                result = new ErrorResult( Operator_Fields.OP_UNEXPECTED_RESPONSE );
            }
            return result;
        }

        /// <summary>
        /// Maps one row to a percentage or a status code, and any null input gives -1. For a toner
        /// row, a negative capacity gives -1, and a positive level gives level*100/capacity
        /// rounded. For example, 45 of 60 gives 75, and 1 of 40 gives 2 because Math.Round sends
        /// 2.5 to the even neighbour. A level of 0 gives 0, -1 gives -1, -3 gives 5, and any other
        /// value gives -1.
        /// </summary>
        private int returnTonerCurrentLevel(ref int? maxCapacity, ref int? currentLevel, ref int? type)
        {
            // can't read
            if(maxCapacity == null || currentLevel == null || type == null)
            {
                return TONER_UNKNOWN;
            }

            // Toner
            else if(TYPE_TONER.Equals(type))
            {
                // Toner Unknown
                if(TONER_EMPTY.CompareTo(maxCapacity)>0)
                {
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_UNKNOWN={0}", TONER_UNKNOWN));
                    return TONER_UNKNOWN;
                }
                else if(TONER_EMPTY.CompareTo(currentLevel) < 0)
                {

                    // Doubles keep the division fractional so rounding works on the true
                    // percentage; a level above capacity gives more than 100.
                    double currentLevel2 = (double)(currentLevel * 100);
                    double maxCapacity2 = (double)maxCapacity;
                    return (int)Math.Round((double)(currentLevel2 / maxCapacity2));
                }
                // Toner is empty
                else if(TONER_EMPTY.CompareTo(currentLevel) == 0)
                {
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_EMPTY={0}", TONER_EMPTY));
                    return TONER_EMPTY;
                }
                else if(TONER_UNKNOWN.CompareTo(currentLevel) == 0)
                {
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_UNKNOWN={0}", TONER_UNKNOWN));
                    return TONER_UNKNOWN;
                }
                // Toner is not empty
                else if(TONER_NOT_EMPTY.CompareTo(currentLevel) == 0)
                {
                    // A level of -2 stays -2, except under logic type 2, where it is reported as
                    // -1.
                    if(2 == logicType)
                    {
                        logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_UNKNOWN={0}", TONER_UNKNOWN));
                        return TONER_UNKNOWN;
                    }
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_NOT_EMPTY={0}", TONER_NOT_EMPTY));
                    return TONER_NOT_EMPTY;	
                }
                else if (TONER_NEAR_EMPTY.CompareTo(currentLevel) == 0)
                {
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_NEAR_EMPTY={0}", TONER_NEAR_EMPTY));
                    // On this path, near-empty is reported as the number 5 rather than its code
                    // -3.
                    return 5;
                }
                else
                {
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_UNKNOWN={0}", TONER_UNKNOWN));
                    return TONER_UNKNOWN;
                }
            }

            // Waste Toner
            else if(TYPE_WASTE_TONER.Equals(type))
            {
                // Waste Toner is full
                if(TONER_EMPTY.CompareTo(currentLevel) == 0)
                {
                    // For waste toner, a level of 0 gives 0 and -3 gives -3; any other level,
                    // including positive ones, gives -1. Supply types other than toner and waste
                    // toner also give -1.
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return WASTE_FULL={0}", WASTE_FULL));
                    return WASTE_FULL;
                }
                // Waste Toner is near collected
                else if(WASTE_AT_LEAST_ONE.CompareTo(currentLevel) == 0)
                {
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return WASTE_AT_LEAST_ONE={0}", WASTE_AT_LEAST_ONE));
                    return WASTE_AT_LEAST_ONE;
                }
                else
                {
                    logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_UNKNOWN={0}", TONER_UNKNOWN));
                    return TONER_UNKNOWN;
                }
            }
            else
            {
                logger.Debug(string.Format("TonerCurrentLevelOp.returnTonerCurrentLevel(). Return TONER_UNKNOWN={0}", TONER_UNKNOWN));
                return TONER_UNKNOWN;
            }
        }

        /// <summary>
        /// Sends GETs only. The reply is stored at cxDataArray[index] before the error check, and
        /// null is returned on success.
        /// </summary>
        private ErrorResult sendMessage(int index, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.GET);
            if (containsIndex)
            {
                message.addIndex(this.hrDeviceIndex);
            }
            message.setParameter(idparam);

            cxDataArray[index] = context.sendMessage(adaptor, dt, message);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }

        #endregion

        #region IOperatorToInitial Member
        #endregion
    }
}
