/*
 * Reads and writes per-tray paper sizes over SNMP, turning raw device values into paper-size names
 * through the model handler's tables. The low four bits of the logic type select which keys are
 * fetched: dimensions with dial codes, dimensions only, or a size code with an optional select
 * mode. The remaining bits form a mask that decides which names carry a -R rotation suffix.
 * GetProperty and SetProperty fill cxDataArray through SendMessage, and ToRequestResult then
 * renders that array through InputPaperSize into the returned list. For logic types 3 and 7 the
 * caller must supply related property 2105152 through ISubjection.RelatedProps first, or the
 * lookup in InputPaperSize fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Devices;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class InputPaperSizeOpNew : OperatorImpl, ISubjection
    {
        private const string PARAM_INDEX = "index";

        /// <summary>
        /// Unit codes read from the prtInputDimUnit key. ByAreaSize uses them to choose the inch
        /// table (sizeList[0]) or the metric table (sizeList[1]).
        /// </summary>
        private const int INCH_SIZE = 3;
        private const int MILI_SIZE = 4;

        /// <summary>
        /// For logic type 1, a dial of 0 sends the lookup to the other-dial key and a dial of -1
        /// computes the size from dimensions.
        /// </summary>
        private const int DIAL_OTHER = 0;
        private const int DIAL_NOT_SUPPORT = -1;
        /// <summary>
        /// These act as dimension sentinels in ByAreaSize. SetPaperSize reuses them for Auto (Inch)
        /// (-1) and Auto (Metric) (-2); their absolute values 1 and 2 are the select modes that
        /// InputPaperSize shows back under those names.
        /// </summary>
        private const int OTHER_VALUE = -1;
        private const int UNKNOWN_VALUE = -2;

        /// <summary>
        /// SetProperty messages always address index components 1 and 1 through these two values.
        /// </summary>
        private static int hrDeviceIndex = 1;
        private static int kcprtInputIndex = 1;

        /// <summary>
        /// Size code the device reports for an unknown size; InputPaperSize shows it as Unknown.
        /// </summary>
        private const int SPSZ_UNKNOWN = 0xFE;

        /// <summary>
        /// IsRotablePaperSize searches this text as a substring, so a name counts when it appears
        /// anywhere in it, e.g. A4 or 16K.
        /// </summary>
        private static string ROTATIBLE_PAPERSIZE = "Letter,A4,B5,A5,Statement,16K";

        private const string UNKNOWN = "Unknown";
        private const string OTHER = "Other";

        /// <summary>
        /// Split of the logic type: the low four bits select the logic, and all higher bits form
        /// the rotate-name mask. Example: 35 (0x23) gives logic type 3 and mask 32.
        /// </summary>
        private const int MASK_LOGICTYPE = 15;
        private const int MASK_ROTATENAMEINDEX = -16;

        private const string ROTATESTRING = "-R";
        private const string REPLACESTRING = "";

        /// <summary>
        /// Positions in keyArray and cxDataArray; both arrays use the same index for the same key.
        /// </summary>
        private const int INDEX_UNIT = 0;
        private const int INDEX_FEED = 1;
        private const int INDEX_XFEED = 2;
        private const int INDEX_DIAL = 3;
        private const int INDEX_OTHERDIAL = 4;
        private const int INDEX_PAPERSIZE_SPSZ = 5;
        private const int INDEX_INPUT_SELECT_MODE = 6;

        private const int RELATED_PROP_ID = 2105152;

        /// <summary>
        /// Adaptor key names; SendMessage picks one by index constant.
        /// </summary>
        public string[] keyArray;
        /// <summary>
        /// Responses from SendMessage, one slot per key. The array is reallocated on each get and
        /// set, and slots for keys not fetched stay null.
        /// </summary>
        private ContextData[] cxDataArray;

        /// <summary>
        /// GetProperty sets this when the parameters contain the index key.
        /// </summary>
        private bool containsIndex;

        /// <summary>
        /// Mask from the high bits of the original logic type. HasRotateName ANDs it with the table
        /// data for a name.
        /// </summary>
        private int rotateNameIndex = -1;

        /// <summary>
        /// Refreshed from the model handler whenever InputPaperSize is evaluated. Item 0 is the
        /// inch area table and item 1 the metric one, as used by the CalcAreaby methods.
        /// </summary>
        private ArrayList sizeList;

        /// <summary>
        /// Values of the related properties handed in by the caller, read only for logic types 3
        /// and 7.
        /// </summary>
        private Dictionary<int, RequestResult> _relatedProperties;

        /// <summary>
        /// Captured on the first get or set and -1 until then. It keeps the high mask bits, because
        /// logicType itself is masked down to its low four bits in place.
        /// </summary>
        private int originalLogicType = -1;

        /// <summary>
        /// Supplies the tray names for SetProperty.
        /// </summary>
        private readonly InputTrayNameOp inputModelName = new InputTrayNameOp();

        /// <summary>
        /// Property 60629 is also the table ID that HasRotateName uses to look up rotation flags.
        /// </summary>
        public InputPaperSizeOpNew()
        {
            propID = 60629;

            keyArray = new string[]{
            	"prtInputDimUnit", 					//0
                "prtInputMediaDimFeedDirChosen", 	//1
                "prtInputMediaDimXFeedDirChosen", 	//2
                "kcprtInputDialPaperSize", 			//3
                "kcprtInputOtherPaperSize", 		//4
                "kcprnInputPaperSizeIndex", 		//5
                "kcprtInputMediaSelectMode" 		//6
            };
        }

        /// <summary>
        /// Declares 2105152 as the only property this operator needs supplied through RelatedProps.
        /// </summary>
        public List<int> RelatedPropIDs
        {
            get
            {
                return new List<int> { RELATED_PROP_ID };
            }
        }

        Dictionary<int, RequestResult> ISubjection.RelatedProps
        {
            set
            {
                _relatedProperties = value;
            }
        }

        /// <summary>
        /// Builds one display name per entry from the responses in cxDataArray, so the matching
        /// keys must already have been fetched. The entry count comes from the size-code response
        /// for logic types 3, 4, 6 and 7, and from the unit response otherwise.
        /// </summary>
        private ArrayList InputPaperSize
        {
            get
            {
                int count = 0;
                ModelHandler theModel = ModelHandler.getModelHandler();
                sizeList = theModel.PaperSizeMapList;

                if (logicType == 3 || logicType == 4 || logicType == 6 || logicType == 7)
                {
                    count = cxDataArray[INDEX_PAPERSIZE_SPSZ].Count;
                }
                else
                {
                    count = cxDataArray[INDEX_UNIT].Count;
                }

                ArrayList paperSizes = ArrayList.Synchronized(new ArrayList(count));
                for (int i = 0; i < count; i++)
                {
                    string paperSize;
                    int dial;
                    int sizeCode;
                    int selectMode;
                    string logicAttribute;
                    RequestResult related;

                    switch (logicType)
                    {
                        // A dial of -1 computes the size from dimensions. A dial of 0 looks up the
                        // other-dial code instead, and any other dial is itself a size code.
                        // Looked-up names have their rotation suffix toggled, and a failed lookup
                        // shows Unknown.
                        case 1:
                            dial = cxDataArray[INDEX_DIAL].getIntegerAt(i);
                            if (DIAL_NOT_SUPPORT.Equals(dial))
                            {
                                paperSize = ByAreaSize(i);
                            }
                            else if (DIAL_OTHER.Equals(dial))
                            {
                                int otherDial = cxDataArray[INDEX_OTHERDIAL].getIntegerAt(i);
                                paperSize = theModel.getPaperSize(otherDial);
                                paperSize = checkRotatebyString(paperSize);
                            }
                            else
                            {
                                paperSize = theModel.getPaperSize(dial);
                                paperSize = checkRotatebyString(paperSize);
                            }
                            if (paperSize == null)
                            {
                                paperSize = UNKNOWN;
                            }
                            paperSizes.Add(paperSize);
                            break;
                        case 2:
                            paperSize = ByAreaSize(i);
                            paperSizes.Add(paperSize);
                            break;
                        // The select mode is -1 when its key was not fetched. A mode of 0 or less,
                        // a read-only logic attribute, or any entry after the first shows the size
                        // code; otherwise the mode chooses an Auto name.
                        case 3:
                        case 7:
                            related = _relatedProperties[RELATED_PROP_ID];
                            selectMode = -1;
                            if (cxDataArray[INDEX_INPUT_SELECT_MODE] != null)
                            {
                                selectMode = cxDataArray[INDEX_INPUT_SELECT_MODE].getIntegerAt(i);
                            }
                            logicAttribute = theModel.getLogicAttribute(propID, modelName);
                            paperSize = string.Empty;
                            if (selectMode <= 0 || logicAttribute.Equals("ro") || i > 0)
                            {
                                sizeCode = cxDataArray[INDEX_PAPERSIZE_SPSZ].getIntegerAt(i);
                                if (sizeCode.Equals(SPSZ_UNKNOWN))
                                {
                                    paperSize = UNKNOWN;
                                }
                                else
                                {
                                    // A code missing from the model table shows Unknown. Otherwise
                                    // the suffix is toggled unless the related property's first
                                    // value equals the one literal compared here, ignoring case.
                                    if ((paperSize = theModel.getPaperSize(sizeCode)) == null)
                                    {
                                        paperSize = UNKNOWN;
                                    }
                                    else if (related.VectorValue != null && !related.VectorValue[0].ToString().ToLower().Equals("gdi2"))
                                    {
                                        paperSize = checkRotatebyString(paperSize);
                                    }
                                    // When the related value is that literal, code 68 is shown as
                                    // A5-R regardless of the table name.
                                    if (related.VectorValue != null && related.VectorValue[0].ToString().ToLower().Equals("gdi2") && sizeCode == 68)
                                    {
                                        paperSize = "A5-R";
                                    }
                                }
                            }
                            else if (selectMode == 1)
                            {
                                // Only the first entry of a writable setting can show an Auto
                                // name. A positive mode other than 1 or 2 leaves the empty string.
                                paperSize = "Auto (Inch)";
                            }
                            else if (selectMode == 2)
                            {
                                paperSize = "Auto (Metric)";
                            }
                            paperSizes.Add(paperSize);
                            break;
                        // Logic type 4 toggles the suffix without consulting the rotate mask. A
                        // name with -R loses it, and a name found in the rotatable list gains it.
                        // Example: A4 becomes A4-R and A5-R becomes A5.
                        case 4:
                            sizeCode = cxDataArray[INDEX_PAPERSIZE_SPSZ].getIntegerAt(i);
                            if (sizeCode.Equals(SPSZ_UNKNOWN))
                            {
                                paperSize = UNKNOWN;
                            }
                            else if ((paperSize = theModel.getPaperSize(sizeCode)) == null)
                            {
                                paperSize = UNKNOWN;
                            }
                            else if (HasRotateString(paperSize))
                            {
                                paperSize = DeleteRotateString(paperSize);
                            }
                            else if (IsRotablePaperSize(paperSize))
                            {
                                paperSize = AddRotateString(paperSize);
                            }
                            paperSizes.Add(paperSize);
                            break;
                        // Same lookup as logic type 3 but without the related-property special
                        // case.
                        case 6:
                            selectMode = -1;
                            if (cxDataArray[INDEX_INPUT_SELECT_MODE] != null)
                            {
                                selectMode = cxDataArray[INDEX_INPUT_SELECT_MODE].getIntegerAt(i);
                            }
                            logicAttribute = theModel.getLogicAttribute(propID, modelName);
                            paperSize = string.Empty;
                            if (selectMode <= 0 || logicAttribute.Equals("ro") || i > 0)
                            {
                                sizeCode = cxDataArray[INDEX_PAPERSIZE_SPSZ].getIntegerAt(i);
                                if (sizeCode.Equals(SPSZ_UNKNOWN))
                                {
                                    paperSize = UNKNOWN;
                                }
                                else if ((paperSize = theModel.getPaperSize(sizeCode)) == null)
                                {
                                    paperSize = UNKNOWN;
                                }
                                else
                                {
                                    paperSize = checkRotatebyString(paperSize);
                                }
                            }
                            // These checks are not chained to the size-code branch, so a select
                            // mode of 1 or 2 replaces the name even for read-only settings or
                            // later entries.
                            if (selectMode == 1)
                            {
                                paperSize = "Auto (Inch)";
                            }
                            else if (selectMode == 2)
                            {
                                paperSize = "Auto (Metric)";
                            }
                            paperSizes.Add(paperSize);
                            break;
                        default:
                            paperSizes.Add(UNKNOWN);
                            break;
                    }
                }
                return paperSizes;
            }
        }

        /// <summary>
        /// Substring test against ROTATIBLE_PAPERSIZE; see that constant.
        /// </summary>
        private bool IsRotablePaperSize(string paperSize)
        {
            return ROTATIBLE_PAPERSIZE.IndexOf(paperSize) != -1;
        }

        /// <summary>
        /// This operator works only through the Snmp adaptor.
        /// </summary>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Fetches the keys required by the current logic type and returns the rendered name list.
        /// The first error is returned as is, and an invalid operator returns null.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            // For property 5426 the full logic type, including mask bits, is taken from the
            // model's entry for 60629 rather than from this operator's own logic type.
            if (originalLogicType < 0) // No update yet
            {
                if (propID == 5426)
                {
                    originalLogicType = ModelHandler.getModelHandler().getLogicType(60629, modelName);
                }
                else
                {
                    originalLogicType = logicType;
                }
            }

            // Both values are recomputed on each call from originalLogicType, so masking logicType
            // more than once gives the same result.
            rotateNameIndex = originalLogicType & MASK_ROTATENAMEINDEX;
            logicType = logicType & MASK_LOGICTYPE;

            if (IsValid() == false)
            {
                return null;
            }

            // A fresh array keeps responses from an earlier call from being rendered. Keys that
            // are not fetched stay null, which InputPaperSize reads as a select mode of -1.
            cxDataArray = new ContextData[keyArray.Length];
            ErrorResult errorResult = null;
            if (idparam != null && ((Hashtable)idparam).ContainsKey(PARAM_INDEX))
            {
                containsIndex = true;
            }

            // idparam must be a Hashtable or null; any other type throws on this cast.
            Hashtable parameters = (Hashtable)idparam;
            switch (logicType)
            {
                // Fetches every key ByAreaSize and the dial lookup need, stopping at the first
                // error.
                case 1:
                    errorResult = SendMessage(INDEX_UNIT, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_FEED, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_XFEED, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_DIAL, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_OTHERDIAL, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 2:
                    errorResult = SendMessage(INDEX_UNIT, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_FEED, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_XFEED, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 3:
                	errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 4:
                    errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 6:
                	errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 7:
                	errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, null);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                // Logic types 5 and 0, or any value above 7 after masking, are rejected.
                default:
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return ToRequestResult();
        }

        /// <summary>
        /// Converts the first element of value to a size code and writes it using the keys of the
        /// current logic type. The write responses are then rendered like a read. Unlike
        /// GetProperty, the logic type always comes from this operator, even for property 5426.
        /// </summary>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (originalLogicType < 0) // No update yet
            {
                originalLogicType = logicType;
            }

            rotateNameIndex = originalLogicType & MASK_ROTATENAMEINDEX;
            logicType = logicType & MASK_LOGICTYPE;

            if (IsValid() == false)
            {
                return null;
            }

            ErrorResult errorResult = null;
            // Writes are refused with OP_READ_ONLY when the operator is not writable.
            if (isWritable == false)
            {
                errorResult = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return errorResult;
            }

            inputModelName.SetAdaptor(adaptor);
            inputModelName.SetTarget(target);
            // The tray names are read through this operator's adaptor and target before the
            // conversion.
            RequestResult modelNamesResult = inputModelName.GetProperty(idparam);

            int mediaSizeIndex = SetPaperSize(modelNamesResult.VectorValue, value);

            // SET responses are stored in the same slots that ToRequestResult renders afterwards.
            cxDataArray = new ContextData[keyArray.Length];
            Hashtable parameters = (Hashtable)idparam;
            switch (logicType)
            {
                // Each of the five keys is sent the same integer code.
                case 1:
                    errorResult = SendMessage(INDEX_UNIT, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_FEED, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_XFEED, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_DIAL, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_OTHERDIAL, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 2:
                    errorResult = SendMessage(INDEX_UNIT, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_FEED, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }

                    errorResult = SendMessage(INDEX_XFEED, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 3:
                    // For the Auto sentinels, the select mode receives 1 or 2. The size code and
                    // select mode are then read back so the response shows the Auto name.
                    if (mediaSizeIndex == UNKNOWN_VALUE || mediaSizeIndex == OTHER_VALUE)
                    {
                        decimal type =  System.Math.Abs(mediaSizeIndex);
                        
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, (int)type); // Auto or Other 
                        errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, null); // Unknown
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    }
                    else
                    {
                        // A concrete size code is written, then the select mode is read back so
                        // that InputPaperSize sees the device's current mode.
                        errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, mediaSizeIndex);
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    }
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 4:
                    // Logic type 4 writes the code from SetPaperSize.
                    errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, mediaSizeIndex);
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 6:
                    if (mediaSizeIndex == UNKNOWN_VALUE || mediaSizeIndex == OTHER_VALUE)
                    {
                        decimal type =  System.Math.Abs(mediaSizeIndex);
                        
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, (int)type); // Auto or Other 
                        errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, null); // Unknown
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    }
                    else
                    {
                        errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, mediaSizeIndex);
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    }
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                case 7:
                    if (mediaSizeIndex == UNKNOWN_VALUE || mediaSizeIndex == OTHER_VALUE)
                    {
                        decimal type =  System.Math.Abs(mediaSizeIndex);
                        
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, (int)type); // Auto or Other 
                        errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, null); // Unknown
                        errorResult = SendMessage(INDEX_INPUT_SELECT_MODE, parameters, target, null);
                    }
                    else
                    {
                        // Here the select mode is not read back, so its slot stays null and every
                        // entry shows its size code.
                        errorResult = SendMessage(INDEX_PAPERSIZE_SPSZ, parameters, target, mediaSizeIndex);
                    }
                    if (errorResult != null)
                    {
                        return errorResult;
                    }
                    break;
                default:
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return ToRequestResult();
        }

        /// <summary>
        /// Chooses the response whose SubList becomes the result's Index: the unit key for logic
        /// types 1 and 2, the size-code key otherwise. The rendered names become the value.
        /// </summary>
        private RequestResult ToRequestResult()
        {
            RequestResult retV;

            int index;

            switch (logicType)
            {
                case 1:
                    index = INDEX_UNIT;
                    break;
                case 2:
                    index = INDEX_UNIT;
                    break;
                case 3:
                    index = INDEX_PAPERSIZE_SPSZ;
                    break;
                case 4:
                    index = INDEX_PAPERSIZE_SPSZ;
                    break;
                case 6:
                    index = INDEX_PAPERSIZE_SPSZ;
                    break;
                case 7:
                    index = INDEX_PAPERSIZE_SPSZ;
                    break;
                default:
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            ArrayList subList = cxDataArray[index].SubList;
            ArrayList paperSize = InputPaperSize;

            if (paperSize != null)
            {
                retV = new RequestResult(paperSize);
                retV.Index = subList;
            }
            else
            {
                retV = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return retV;
        }

        /// <summary>
        /// Only the first element of value is used. The two Auto names map to their sentinels;
        /// every other name is converted to a size code by the model handler.
        /// </summary>
        private int SetPaperSize(ArrayList modelNames, object value)
        {
            int retV = 0;
            string paperName = "";

            IEnumerator ien = (value as IEnumerable).GetEnumerator();
            ien.MoveNext();
            paperName = ien.Current.ToString();

            if (paperName.Equals("Auto (Metric)"))
            {
                retV = UNKNOWN_VALUE;
            }
            else if (paperName.Equals("Auto (Inch)"))
            {
                retV = OTHER_VALUE;
            }
            else
            {
                // This one name is rewritten to the form looked up in the size-code table.
                if (paperName.Equals("216 x 340 mm"))
                {
                    paperName = paperName.Replace("216 x 340 mm", "8.5x13.5");
                }
                // checkRotatebyString reverses the toggle applied when the name was displayed.
                // Example: if A4 carries a rotate flag, the displayed A4-R is looked up as A4.
                retV = ModelHandler.getModelHandler().getPaperSizeCode(checkRotatebyString(paperName));
            }
            return retV;
        }

        /// <summary>
        /// Turns the unit, feed and cross-feed dimensions of one entry into a name. A -1 in either
        /// dimension gives Other and a -2 gives Unknown; those checks run before the unit is
        /// examined, and units other than 3 or 4 give Unknown.
        /// </summary>
        private string ByAreaSize(int index)
        {
            int inputType = 0;
            int dimFeedDirChosen = 0, dimXFeedDirChosen = 0;

            inputType = cxDataArray[INDEX_UNIT].getIntegerAt(index);
            dimFeedDirChosen = cxDataArray[INDEX_FEED].getIntegerAt(index);
            dimXFeedDirChosen = cxDataArray[INDEX_XFEED].getIntegerAt(index);

            if (OTHER_VALUE.Equals(dimFeedDirChosen) || OTHER_VALUE.Equals(dimXFeedDirChosen))
            {
                return OTHER;
            }
            else if (UNKNOWN_VALUE.Equals(dimFeedDirChosen) || UNKNOWN_VALUE.Equals(dimXFeedDirChosen))
            {
                return UNKNOWN;
            }

            if (INCH_SIZE.Equals(inputType))
            {
                return CalcAreabyInch(dimFeedDirChosen, dimXFeedDirChosen);
            }
            else if (MILI_SIZE.Equals(inputType))
            {
                return CalcAreabyMili(dimFeedDirChosen, dimXFeedDirChosen);
            }
            else
            {
                return UNKNOWN;
            }
        }

        /// <summary>
        /// Finds the area nearest to the entry's dimensions in the inch table, whose keys are
        /// sorted ascending. An area at or above the largest key gives Unknown.
        /// </summary>
        private string CalcAreabyInch(int dimFeedDirChosen, int dimXFeedDirChosen)
        {
            int curSize = 0, prevSize = 0, comparer = 0;
            string paperSizeName = null;
            SortedList sl = (SortedList)sizeList[0];
            // Integer division truncates each side first. Example: feed 300 and cross-feed 200
            // give 30 * 20 = 600.
            comparer = (dimFeedDirChosen / 10) * (dimXFeedDirChosen / 10);

            IEnumerator list = sl.Keys.GetEnumerator();
            while (list.MoveNext())
            {
                prevSize = curSize;
                curSize = (int)list.Current;

                // At the first key above the area, the nearer of that key and the previous one
                // wins, with ties going to the larger key. Example: area 600 between keys 500 and
                // 800 picks 500, since 200 > 100. Before the first key the previous key is 0, and
                // a null lookup there gives Unknown.
                if (curSize > comparer)
                {
                    if (curSize - comparer > comparer - prevSize)
                    {
                        paperSizeName = (string)sl[prevSize];
                        break;
                    }
                    else
                    {
                        paperSizeName = (string)sl[curSize];
                        break;
                    }
                }
            }
            if (paperSizeName == null)
            {
                return UNKNOWN;
            }
            return checkRotatebySides(paperSizeName, dimXFeedDirChosen, dimFeedDirChosen);
        }

        /// <summary>
        /// Same nearest-area search as CalcAreabyInch, over the metric table and dividing each side
        /// by 1000. Example: 297000 by 210000 gives 297 * 210 = 62370.
        /// </summary>
        private string CalcAreabyMili(int dimFeedDirChosen, int dimXFeedDirChosen)
        {
            int curSize = 0, prevSize = 0, comparer = 0;
            string paperSizeName = null;
            SortedList sl = (SortedList)sizeList[1];

            comparer = (dimFeedDirChosen / 1000) * (dimXFeedDirChosen / 1000);

            IEnumerator list = sl.Keys.GetEnumerator();
            while (list.MoveNext())
            {
                prevSize = curSize;
                curSize = (int)list.Current;

                if (curSize > comparer)
                {
                    if (curSize - comparer > comparer - prevSize)
                    {
                        paperSizeName = (string)sl[prevSize];
                        break;
                    }
                    else
                    {
                        paperSizeName = (string)sl[curSize];
                        break;
                    }
                }
            }
            if (paperSizeName == null)
            {
                return UNKNOWN;
            }
            return checkRotatebySides(paperSizeName, dimXFeedDirChosen, dimFeedDirChosen);
        }

        /// <summary>
        /// Called with x as the cross-feed and y as the feed dimension. A name with a rotate flag
        /// gains -R unless the cross-feed is strictly longer; equal sides also get -R.
        /// </summary>
        private string checkRotatebySides(string paperSizeName, int x, int y)
        {
            if (HasRotateName(paperSizeName))
            {
                if (IsLongSide(x, y))
                {
                    return paperSizeName;
                }
                else
                {
                    return AddRotateString(paperSizeName);
                }
            }
            return paperSizeName;
        }

        /// <summary>
        /// Toggles the suffix for names whose base form carries a rotate flag. Example: A4 becomes
        /// A4-R and A4-R becomes A4. Names without a flag pass through unchanged, and since both
        /// display and SetPaperSize use it, the two mappings stay inverse.
        /// </summary>
        private string checkRotatebyString(string paperSizeName)
        {
            if (HasRotateName(DeleteRotateString(paperSizeName)))
            {
                if (HasRotateString(paperSizeName))
                {
                    return DeleteRotateString(paperSizeName);
                }
                else
                {
                    return AddRotateString(paperSizeName);
                }
            }

            return paperSizeName;
        }

        /// <summary>
        /// A name is rotatable when its table entry under 60629 shares a bit with rotateNameIndex.
        /// A missing entry gives false, and a non-numeric entry makes int.Parse throw.
        /// </summary>
        private bool HasRotateName(string paperSizeName)
        {
            string rotateIdx = ModelHandler.getModelHandler().getTableData(60629, paperSizeName);
            string dependency = GetDependency();

            if (rotateIdx == null)
            {
                return false;
            }

            if ((int.Parse(rotateIdx) & rotateNameIndex) == 0)
            {
                return false;
            }

            // For one dependency value, Statement is excluded from rotation.
            if (dependency.Equals("PF-1100") && paperSizeName.Equals("Statement"))
            {
                return false;
            }

            return true;
        }

        private bool IsLongSide(int x, int y)
        {
            if (x.CompareTo(y) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when -R appears anywhere in the name, not only at its end.
        /// </summary>
        private bool HasRotateString(string paperSizeName)
        {
            if (paperSizeName.IndexOf(ROTATESTRING) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes every occurrence of -R.
        /// </summary>
        private string DeleteRotateString(string paperSizeName)
        {
            return paperSizeName.Replace(ROTATESTRING, REPLACESTRING);
        }

        private string AddRotateString(string paperSizeName)
        {
            return paperSizeName + ROTATESTRING;
        }

        /// <summary>
        /// A null value sends a GET with the parameters. Otherwise it sends a SET addressed with
        /// index components 1 and 1 and carrying the value.
        /// </summary>
        private ErrorResult SendMessage(int index, Hashtable idparam, Target dt, object value)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            if (value == null)
            {
                message.setType(AdaptorMessage.GET);
                message.setParameter(idparam);
            }
            else
            {
                message.setType(AdaptorMessage.SET);
                message.addIndex(hrDeviceIndex);
                message.addIndex(kcprtInputIndex);
                message.setParameter(idparam);
                message.Value = value;
            }

            // The response is stored even when the context reports an error, and the error is
            // returned as an ErrorResult.
            cxDataArray[index] = context.sendMessage(adaptor, dt, message);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }

        /// <summary>
        /// Reads the first value of property 2157736 through this model's controller. Any failure
        /// gives an empty string, so HasRotateName never receives null.
        /// </summary>
        private string GetDependency()
        {
            string dependency = "";
            try
            {
                dependency = ((RequestResult)DeviceController.GetController(modelName, null).GetProperty(2157736)).VectorValue[0].ToString();
            }
            catch
            {
                dependency = "";
            }
            return dependency;
        }
    }
}
