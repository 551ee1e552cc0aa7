using System;
using System.Net;
using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
	/// <summary>
	/// Summary description for IPAddressComparer.
	/// </summary>
	public class IPAddressComparer: IComparer<IPAddress>  
	{ 
        /// <summary>
        /// 比较两个IP地址
        /// </summary>
        /// <param name="x">IP地址1</param>
        /// <param name="y">IP地址2</param>
        /// <returns> 小于0 表示 x 小于 y, 大于0 表示 x 大于 y,等于0 表示 两个地址相等 </returns>
        public int Compare(IPAddress x, IPAddress y)
        {
            // Null is rejected rather than ordered, so lists must hold no null addresses.
            if(x == null || y == null) throw new ArgumentNullException();

            byte[] x_bytes = x.GetAddressBytes();
            byte[] y_bytes = y.GetAddressBytes();

            int x_length = x_bytes.Length;
            // IPv4 (4 bytes) and IPv6 (16 bytes) are never compared with each other; mixing them
            // throws.
            if(y_bytes.Length != x_length) throw new ArgumentException();

            for(int index = 0;index < x_length;index++)
            {
                if(x_bytes[index] < y_bytes[index]) return -1;
                if(x_bytes[index] > y_bytes[index]) return 1;
            }
            return 0;
        }
	}
}
