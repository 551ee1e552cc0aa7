/*
 * Reads and writes the media weight of each tray, translating between a device-independent code
 * set and the encoding of the current device. init picks that encoding from logicType, and
 * logicType 3 also switches to the detailed key. GetProperty reads through the base operator,
 * remaps codes for logicType 1 and 3, and puts logicType at the front of the result so callers
 * know which code range applies. SetProperty takes [trayName, code] lists and clears the weight of
 * any tray without "Custom" in its name. Custom tray codes go from code to name to device code.
 * matrixOp receives the same init, adaptor and target as the base operator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Utils;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
	/// 媒体の重さOperator
	/// </summary>
    public class MediaWeightOp : TemplateMediaOp
    {
        /// <summary>
        /// Kept in step with the base operator through init, SetAdaptor and SetTarget.
        /// </summary>
        private readonly InputTrayMediaMatrixOp matrixOp = new InputTrayMediaMatrixOp();
        private static readonly string keyDetailed = "kcprtMediaWeightDetail";
        //Fenvevo<TypeA> prt4 ~ prt7
        private static readonly Dictionary<int, string> dictFenvevoToStr = new Dictionary<int, string>();
        //Fenvevo<TypeC> old
        private static readonly Dictionary<int, int> dictDeviceToFenvevoC = new Dictionary<int, int>();

        //TypeA
        private static readonly Dictionary<string, int> dictStrToDeviceA = new Dictionary<string, int>();
        //TypeB
        private static readonly Dictionary<string, int> dictStrToDeviceB = new Dictionary<string, int>();
        //TypeC
        private static readonly Dictionary<string, int> dictStrToDeviceC = new Dictionary<string, int>();
        //TypeFx
        private static readonly Dictionary<string, int> dictStrToDeviceD = new Dictionary<string, int>();

        /// <summary>
        /// Defaults to TypeB, which also stays in force for any logicType other than 1 to 4.
        /// </summary>
        private Dictionary<string, int> dictStrToDeviceCurrent = dictStrToDeviceB;

        static MediaWeightOp()
        {
            #region CookDictDeviceToFenvevoC
            // Read path for logicType 3: the device code becomes a Fenvevo code in the 20-29
            // range, e.g. device 41 becomes 24 ("Heavy1"). The keys are exactly the values of
            // dictStrToDeviceC, so a name written out reads back as the same name.
            dictDeviceToFenvevoC.Add(1, 20);
            dictDeviceToFenvevoC.Add(21, 21);
            dictDeviceToFenvevoC.Add(22, 22);
            dictDeviceToFenvevoC.Add(23, 23);
            dictDeviceToFenvevoC.Add(41, 24);
            dictDeviceToFenvevoC.Add(42, 25);
            dictDeviceToFenvevoC.Add(43, 26);
            dictDeviceToFenvevoC.Add(44, 27);
            dictDeviceToFenvevoC.Add(45, 28);
            dictDeviceToFenvevoC.Add(101, 29);
            #endregion

            #region CookDictFenvevoToStr
            // Fenvevo codes come in three ranges: 0-3, 10-17 and 20-29. One name appears in
            // several ranges, so a write goes code to name to the current device code. For
            // example, 24 becomes "Heavy1", which becomes 14 under TypeB.
            dictFenvevoToStr.Add(0, "Light");
            dictFenvevoToStr.Add(1, "Normal1");
            dictFenvevoToStr.Add(2, "Heavy1");
            dictFenvevoToStr.Add(3, "Extra Heavy");

            dictFenvevoToStr.Add(10, "Light");
            dictFenvevoToStr.Add(11, "Normal1");
            dictFenvevoToStr.Add(12, "Normal2");
            dictFenvevoToStr.Add(13, "Normal3");
            dictFenvevoToStr.Add(14, "Heavy1");
            dictFenvevoToStr.Add(15, "Heavy2");
            dictFenvevoToStr.Add(16, "Heavy3");
            dictFenvevoToStr.Add(17, "Extra Heavy");

            dictFenvevoToStr.Add(20, "Light");
            dictFenvevoToStr.Add(21, "Normal1");
            dictFenvevoToStr.Add(22, "Normal2");
            dictFenvevoToStr.Add(23, "Normal3");
            dictFenvevoToStr.Add(24, "Heavy1");
            dictFenvevoToStr.Add(25, "Heavy2");
            dictFenvevoToStr.Add(26, "Heavy3");
            dictFenvevoToStr.Add(27, "Heavy4");
            dictFenvevoToStr.Add(28, "Heavy5");
            dictFenvevoToStr.Add(29, "Extra Heavy");
            #endregion

            #region CookDictStrToDeviceT
            // TypeA orders its codes differently from 0-3 here: Normal1=0, Heavy1=1, Light=2.
            // GetProperty's logicType 1 branch turns them back into Fenvevo codes.
            dictStrToDeviceA.Add("Normal1", 0);
            dictStrToDeviceA.Add("Heavy1", 1);
            dictStrToDeviceA.Add("Light", 2);
            dictStrToDeviceA.Add("Extra Heavy", 3);

            dictStrToDeviceB.Add("Light", 10);
            dictStrToDeviceB.Add("Normal1", 11);
            dictStrToDeviceB.Add("Normal2", 12);
            dictStrToDeviceB.Add("Normal3", 13);
            dictStrToDeviceB.Add("Heavy1", 14);
            dictStrToDeviceB.Add("Heavy2", 15);
            dictStrToDeviceB.Add("Heavy3", 16);
            dictStrToDeviceB.Add("Extra Heavy", 17);

            dictStrToDeviceC.Add("Light", 1);
            dictStrToDeviceC.Add("Normal1", 21);
            dictStrToDeviceC.Add("Normal2", 22);
            dictStrToDeviceC.Add("Normal3", 23);
            dictStrToDeviceC.Add("Heavy1", 41);
            dictStrToDeviceC.Add("Heavy2", 42);
            dictStrToDeviceC.Add("Heavy3", 43);
            dictStrToDeviceC.Add("Heavy4", 44);
            dictStrToDeviceC.Add("Heavy5", 45);
            dictStrToDeviceC.Add("Extra Heavy", 101);

            // TypeD has no Extra Heavy, Heavy4 or Heavy5, so writing codes 3, 17, 27, 28 or 29
            // under logicType 4 fails with invalid parameter. TypeA likewise accepts only its four
            // names.
            dictStrToDeviceD.Add("Light", 10);
            dictStrToDeviceD.Add("Normal1", 11);
            dictStrToDeviceD.Add("Normal2", 12);
            dictStrToDeviceD.Add("Normal3", 13);
            dictStrToDeviceD.Add("Heavy1", 14);
            dictStrToDeviceD.Add("Heavy2", 15);
            dictStrToDeviceD.Add("Heavy3", 16);
            #endregion
        }


        public MediaWeightOp()
            : base(5501, "kcprtMediaWeight", 1)
        {
        }


        public override int init(String modelName, int propID)
        {
            matrixOp.init(modelName, propID);
            int result = base.init(modelName, propID);

            // logicType is read only after base.init has run.
            if (logicType == 1)
            {
                dictStrToDeviceCurrent = dictStrToDeviceA;
            }
            else if (logicType == 2)
            {
                dictStrToDeviceCurrent = dictStrToDeviceB;
            }
            else if (logicType == 3)
            {
                // The detailed key is what returns the device codes 1, 21-23, 41-45 and 101 that
                // dictDeviceToFenvevoC maps.
                SetKey(keyDetailed);

                dictStrToDeviceCurrent = dictStrToDeviceC;
            }
            else if (logicType == 4)
            {
                dictStrToDeviceCurrent = dictStrToDeviceD;
            }

            return result;
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            matrixOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }

        public override void SetTarget(Target target)
        {
            matrixOp.SetTarget(target);
            base.SetTarget(target);
        }

        public override RequestResult GetProperty(object idparam)
        {
            // Each element of the result vector is a per-tray list whose entry 1 holds the weight
            // code.
            RequestResult typeOpResult = base.GetProperty(idparam);

            if (!typeOpResult.isError())
            {
                // Device 0 (Normal1) becomes 1, 1 (Heavy1) becomes 2, and 2 (Light) becomes 0.
                // Device 3 (Extra Heavy) already equals its Fenvevo code and is left unchanged.
                if (logicType == 1)
                {
                    for (int i = 0; i < typeOpResult.VectorValue.Count; ++i)
                    {
                        ArrayList subArray = (ArrayList)typeOpResult.VectorValue[i];
                        // A code other than 0, 1 or 2, including 3, falls through the switch and
                        // is kept as read.
                        int valueIndex1 = (int)subArray[1];
                        switch (valueIndex1)
                        {
                            case 0:
                                subArray[1] = 1;
                                break;
                            case 1:
                                subArray[1] = 2;
                                break;
                            case 2:
                                subArray[1] = 0;
                                break;
                        }
                    }
                }
                else if (logicType == 3)
                {
                    for (int i = 0; i < typeOpResult.VectorValue.Count; ++i)
                    {
                        ArrayList subArray = (ArrayList)typeOpResult.VectorValue[i];
                        int oldValue = (int)subArray[1];

                        // Example: device 43 becomes 26. A single unknown code fails the whole
                        // read instead of skipping that tray.
                        if (dictDeviceToFenvevoC.ContainsKey(oldValue))
                            subArray[1] = dictDeviceToFenvevoC[oldValue];
                        else
                            return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    }
                }

                // Tray entries therefore start at position 1. Under logicType 2 and 4 the codes
                // pass through unremapped.
                typeOpResult.VectorValue.Insert(0, logicType);
            }

            return typeOpResult;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            // Only an ArrayList value gets code conversion. The IList pass below repeats the
            // clearing step and also covers other list types, which are sent unconverted.
            ArrayList dicValues = value as ArrayList;
            if (dicValues != null)
            {

                for (int i = 0; i < dicValues.Count; i++)
                {
                    ArrayList trayValues = dicValues[i] as ArrayList;
                    if (trayValues != null && trayValues.Count > 1)
                    {
                        string tray = trayValues[0] as string;

                        //トレイ表示名の「Custom」が含まれるかどうか
                        if (!tray.Contains("Custom"))
                        {
                            // Weights for non-Custom trays are cleared to null before the value is
                            // sent.
                            trayValues[1] = null;
                        }
                        else
                        {
                            // A missing or non-int code is treated as -1 and left untouched.
                            // Example: 24 maps to "Heavy1", which becomes 41 under TypeC, 14 under
                            // TypeB and 1 under TypeA.
                            int type = (trayValues[1] as int?) ?? -1;
                            if (type != -1)
                            {
                                if (dictFenvevoToStr.ContainsKey(type))
                                {
                                    string deviceType = dictFenvevoToStr[type];
                                    if (dictStrToDeviceCurrent.ContainsKey(deviceType))
                                        trayValues[1] = dictStrToDeviceCurrent[deviceType];
                                    else
                                        return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                                }
                                else
                                    return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                            }
                        }
                    }
                }
            }

            IList values = value as IList;
            if (values != null)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    IList trayValues = values[i] as IList;
                    if (trayValues != null && trayValues.Count > 1)
                    {
                        string tray = trayValues[0] as string;
                        if (!tray.Contains("Custom"))
                            trayValues[1] = null;
                    }
                }
            }

            RequestResult result2 = base.SetProperty(idparam, value);
            // Only an error whose ErrorObject value is 2 is turned into invalid parameter; any
            // other error is returned unchanged.
            if (result2.isError() && result2 is ErrorResult)
            {
                // 無効パラメータ
                ErrorResult err2 = (ErrorResult)result2;
                if (false == (err2.ErrorObject == null)
                    && ((ErrorObject)err2.ErrorObject).Value == 2)
                {
                    return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                }
            }

            return result2;
        }
    }
}
