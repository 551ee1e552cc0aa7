/*
 * Carries either a result value or an error flag with a message. The three fields are set
 * independently, so nothing forces Value to be null when IsError is true.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceSettingsController
{
    /**********************************
	*   响应有两种可能．如果是正常响应
	*   那么value中填写响应的值，如果响
	*   应出错，value的值为null，并且
	*   isError被置为true，errorString中
	*   填充错误信息如果isError标志被置
	*   为true,value的值无效．此时，可以
	*   通过ErrorString属性读取出错信息
	**********************************/
    public class KmwsResponse
    {
        private Object value;//返回值：默认为null
        private bool isError;//出错标记
        private String errorString;//错误信息

        public Object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Because it uses "as", a value that is not a string, such as a boxed int 5, reads back as
        /// null. Its setter writes the same field as Value and replaces it.
        /// </summary>
        public String ValueAsString
        {
            get { return value as String; }
            set { this.value = value; }
        }

        public bool IsError
        {
            get { return isError; }
            set { isError=value; }
        }

        public String ErrorString
        {
            get { return errorString; }
            set { errorString=value; }
        }

        public KmwsResponse()
        {
        }
    }
}
