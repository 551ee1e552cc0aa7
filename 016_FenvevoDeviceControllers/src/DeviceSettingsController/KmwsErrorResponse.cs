/*
 * Creates a failed response in one step: Value is cleared, IsError is set and the given message
 * becomes ErrorString.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceSettingsController
{
    /// <summary>
    /// 返回错误的报文，报文的内部类型默认为null
    /// </summary>
    public class KmwsErrorResponse : KmwsResponse
    {
        public KmwsErrorResponse(String message)
        {
            Value = null;
            IsError = true;
            ErrorString = message;
        }
    }
}
