/*
 * Integer operator for the "kcprtMarkerColorMode" key that converts replies through a table
 * mapping 1, 4 and 3 to "Monochrome", "Mode Color" and "Quick", and wraps the base get and set
 * with debug logging. SetProperty rewrites the name "Color" to "Mode Color" so that the base
 * class's table lookup turns it into 4.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class ColorModeOp : TemplateIntOp
	{
        //ログ出力
        private static void operator_log (String format, params Object[] args)
        { if (_s_logger != null) { try { _s_logger.DebugFormat("ColorModeOp :" + format, args); } catch { } } }
        
        //ロガー
        private static ILog _s_logger;
        /// <summary>
        /// If the logger can't be obtained it stays null and operator_log then does nothing;
        /// exceptions thrown while logging are also swallowed.
        /// </summary>
        static ColorModeOp() { try { _s_logger = LogManager.GetLogger("fenvevo.log"); } catch { _s_logger = null; } }

        //MIB変数用の構造体
        public enum ColorModeSwitch
        { 
            Monochrome = 1,
            Color = 4,
            Quick = 3
        };

        /// <summary>
        /// Property id 5116, device index 1, and no enum type, so conversion goes through the
        /// values table rather than ColorModeSwitch.
        /// </summary>
        public ColorModeOp() : base(5116, "kcprtMarkerColorMode", 1)
        {
            // On a get, the base reads the reply integer at this position.
            setSnmpIndex(1);

            //列挙型
            Dictionary<Int32, String> valuesTable = new Dictionary<Int32, String>();

            valuesTable[1] = "Monochrome";
            // Value 4 is named "Mode Color", not "Color" as in the enum, which is why SetProperty
            // rewrites the incoming name.
            valuesTable[4] = "Mode Color";
            valuesTable[3] = "Quick";


            setValuesTable(valuesTable);
        }

        /// <summary>
        /// PCLoader UIでは現在のColorモードでmonoが帰ってくるため、“Mode Color”が設定できない
        /// Mono,Color,Quickに加え、MX-4140/5140 ModlsでMode Colorを取得する
        /// </summary>
        /// <param name="idparam">検索クエリ</param>
        /// <returns>結果</returns>
        public override RequestResult GetProperty(object idparam)
        {
            operator_log("GetProperty({0})", idparam);

            RequestResult reqRes = base.GetProperty(idparam);
	        if (reqRes == null)
	            operator_log("GetProperty() reqRes=NULL");
	        else
	            operator_log("GetProperty() reqRes.ErrorString='{0}' reqRes.IntegerValue='{1}' reqRes.StringValue='{2}'", reqRes.ErrorString, reqRes.IntegerValue, reqRes.StringValue);
	
	        return reqRes;
        }


        /// <summary>
        /// PCLoader UIでは“Mode Color”が選択できないため、設定可能なように実装する。
        /// </summary>
        /// <param name="idparam">検索クエリ</param>
        /// <param name="value">設定値</param>
        /// <returns>設定結果</returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            // Only the exact string "Color" is rewritten; integers and other names go to the base
            // unchanged.
            if (value.ToString() == "Color")
                value = "Mode Color";

            operator_log("SetProperty({0}, {1})", idparam, value);

            RequestResult reqRes = base.SetProperty(idparam, value);
	
	        if (reqRes == null)
	            operator_log("SetProperty() reqRes=NULL");
	        else
	            operator_log("SetProperty() reqRes.ErrorString='{0}' reqRes.IntegerValue='{1}' reqRes.StringValue='{2}'", reqRes.ErrorString, reqRes.IntegerValue, reqRes.StringValue);
        
	
	        return reqRes;
        }
    }
}
