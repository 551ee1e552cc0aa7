/*
 * Holds one controller reply: device ID, success flag, reason, property ID, timeout flag and an
 * optional list of extended results. Every member is a plain get/set with no checks, so callers
 * fill in whatever applies. The two string constants are shared keys, not per-instance state.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /**
   * 返回对象
   **/
    public class ResultEventArgs
    {
        //标识控制器app的名称(如果是需要控制器层主动反馈消息给客户端的时候用到此属性值)，
        //通过此关键字的匹配，在GetIrResultEvent将app相关的应用信息反馈给客户端
        //这样做的目的是避免当多个kmcc client订阅了控制器的基础事件时(udp端口都相同)，彼此之间会收到混淆(会把自己相关的事件响应转发给别人)
        public const string DEVICE_CONTROLLER_RESULT = "DEVICE_CONTROLLER_RESULT";
        //取消的事件
        public const string DEVICE_CONTROLLER_CANCLE_EVENT = "DEVICE_CONTROLLER_CANCLE_EVENT";

        private String deviceID;
        private bool result;
        private String reason;
        private int properyID;
        private bool isTimeout;
        //存储扩展的结果
        //基于对拓展性的考虑，使用ArrayList来保存自定义扩展的结果
        //不同模块都可以自定义非常多的扩展用的数据结构。
        //要求实现扩展ArrayList保存Result,
        //保存的第一个值是Controll层自定义的扩展结果。
        //然后控制器中的相关类会把结果添加到扩展结果的最后.
        //约定：获取第n个扩展结果...   第0个扩展结果是CMD中定义(从以太网控制器返回的扩展结果);
        private ArrayList ev;

        public String DeviceID
        {
            get { return deviceID;}
            set { deviceID = value;}
        }

        public bool Result
        {
            get { return result;}
            set { result = value;}
        }

        public String Reason
        {
            get { return reason;}
            set { reason = value;}
        }

        public int ProperyID
        {
            get { return properyID;}
            set { properyID = value;}
        }

        public bool IsTimeout
        {
            get { return isTimeout;}
            set { isTimeout = value;}
        }


        /// <summary>
        /// The getter returns the stored list reference itself, so items a caller adds appear in
        /// this object. It stays null until some caller assigns a list.
        /// </summary>
        public ArrayList ExtendedResult
        {
            get { return ev; }
            set { ev = value; }
        }
        //是否是扩展结果？
        //一些个特殊控制器返回的报文，该值才是true,用在此时,而该值是false，则无问题
        private bool isExtendedResult = false;
        /// <summary>
        /// Defaults to false. It marks whether ExtendedResult is meant to be read, and is kept
        /// separately from the list.
        /// </summary>
        public bool IsExtendedResult
        {
            get { return isExtendedResult; }
            set { isExtendedResult = value; }
        }
        /// <summary>
        /// Sets nothing, so the strings and ev start null, both flags start false and properyID
        /// starts at 0.
        /// </summary>
        public ResultEventArgs()
        {
        }
    }
}
