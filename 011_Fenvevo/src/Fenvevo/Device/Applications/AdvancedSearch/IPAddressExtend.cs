/*
 * Converts IP addresses between user input, a compact display form and a fixed-width form used for
 * sorting and filtering. ToFilterString pads IPv4 bytes to three digits and writes IPv6 as an
 * 'A'-prefixed list of eight four-digit hex groups. Parse accepts that output as well as ordinary
 * text, because it drops the 'A' and leading zeros before calling IPAddress.Parse. ToUserString
 * builds shortened IPv6 text by hand and collapses the first run of zero groups to "::".
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
    public class IPAddressExtend : IPAddress
    {
        public static new IPAddress Parse (string strIP)
        {
            char[] splitChars = new char[1] { ' ' };
            if(strIP == null) throw new ArgumentNullException();
            strIP = strIP.Trim();

            // Removes the 'A' that ToFilterString puts in front of IPv6 addresses, so filter
            // strings round-trip through Parse.
            if(strIP[0] == 'A') strIP = strIP.Substring(1);
            if(!strIP.Contains(":"))
            {
                splitChars[0] = '.';
                //判断是不是IPv4 
                string[] strNum = strIP.Split(splitChars);
                if(strNum.Length != 4) throw new ArgumentException();

                //去除前导0
                for(int index = 0;index < strNum.Length;index++)
                {
                    while((strNum[index].Length > 0) && (strNum[index][0] == '0')) strNum[index] = strNum[index].Substring(1);
                    //用于解决192.168.0.0这样的的地址
                    if(strNum[index].Length == 0) strNum[index] = "0";
                }
                strIP = "";
                for(int index = 0;index < strNum.Length;index++) strIP = strIP + strNum[index] + splitChars[0];
                strIP = strIP.Remove(strIP.Length - 1);
                //上边这段代码是必须的 否则下边这样的IPv4 会把前四位认为掩码长度
                //1.1.1.1
            }
            return IPAddress.Parse(strIP);
            
        }

        public IPAddressExtend (IPAddress ip): base (ip.GetAddressBytes())
        {
        }

        public string ToUserString()
        {
            byte [] addr;
            switch(this.AddressFamily)
            {
                case AddressFamily.InterNetwork:
                    return this.ToString();

                case AddressFamily.InterNetworkV6:
                    addr = this.GetAddressBytes();
                    
                    // A zero group adds only its separator, so a run of zero groups shows up as
                    // three or more colons. Nonzero groups lose their leading zeros; for example,
                    // bytes 0x00,0x1f give "1f".
                    string strAddr = "";
                    for(int index = 0;index < 16;index += 2)
                    {
                        //每两个字节为16进制形式的一组
                        if(addr[index] != 0 || addr[index + 1] != 0)
                            strAddr += (addr[index].ToString("x2") + addr[index + 1].ToString("x2")).TrimStart('0');
                        //格式化字符串 转换为16进制的形式
                        if(index < 14) strAddr += ":";//最后一组末尾字符后边没有冒号
                    }

                    //匹配三个冒号
                    int tripleColonIndex = strAddr.IndexOf(":::");

                    //处理多余的冒号
                    //使用下述LOOP只用于消除 :::
                    //如果如下述形式 ::4135:a384
                    //则 MATCH出的为最前边的一组::
                    //前边代码块已经加入的 :: 无需删除
                    //使用下述使最后剩余::
                    while(tripleColonIndex >= 0 && strAddr.Length > tripleColonIndex + 2 && strAddr[tripleColonIndex + 2] == ':') 
                        strAddr = strAddr.Remove(tripleColonIndex + 2,1);//删除最后一个:

                    // Only the first run is shortened to "::". Any later zero groups remain in the
                    // tail, where every "::" is rewritten as ":0:" until none is left.
                    int doubleColonIndex = strAddr.IndexOf("::");
                    if(doubleColonIndex >= 0)
                    {
                        string tail = strAddr.Substring(doubleColonIndex + 2);
                        while(tail.Contains("::")) tail = tail.Replace("::", ":0:");
                        strAddr = strAddr.Substring(0, doubleColonIndex + 2) + tail;
                    }
                    // A single leading or trailing colon means the first or last group is zero but
                    // was not the collapsed run, so a "0" is written there. Example: groups
                    // 0,1,0,0,0,0,0,2 give ":1::2", which becomes "0:1::2".
                    if(strAddr.StartsWith(":") && !strAddr.StartsWith("::")) strAddr = "0" + strAddr;
                    if(strAddr.EndsWith(":") && !strAddr.EndsWith("::")) strAddr += "0";

                    //完成
                    return strAddr;
            }
            // Address families other than IPv4 and IPv6 fall back to IPAddress.ToString.
            return base.ToString ();
        }

        public string ToFilterString()
        {
            byte [] addr;
            switch(this.AddressFamily)
            {
                case AddressFamily.InterNetwork:
                    addr = this.GetAddressBytes();
                    //IPv4型地址格式 XXX.XXX.XXX.XXX
                    return string.Format("{0}.{1}.{2}.{3}",addr[0].ToString("000"),
                                                        addr[1].ToString("000"),
                                                        addr[2].ToString("000"),
                                                        addr[3].ToString("000"));

                case AddressFamily.InterNetworkV6:
                    // The output always has eight groups of four lowercase hex digits and no
                    // compression. In an ordinal comparison digits sort before 'A', so IPv4 filter
                    // strings come before IPv6 ones.
                    addr = this.GetAddressBytes();

                    //按字符顺序排列时 以字母开头的与之字头的ASSIC码大小有关
                    //字母大小写忽略 X大于Z
                    //IPv6 FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF
                    return string.Format("A{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", addr[0].ToString("x2") + addr[1].ToString("x2"),
                                                                        addr[2].ToString("x2") + addr[3].ToString("x2"),
                                                                        addr[4].ToString("x2") + addr[5].ToString("x2"),
                                                                        addr[6].ToString("x2") + addr[7].ToString("x2"),
                                                                        addr[8].ToString("x2") + addr[9].ToString("x2"),
                                                                        addr[10].ToString("x2") + addr[11].ToString("x2"),
                                                                        addr[12].ToString("x2") + addr[13].ToString("x2"),
                                                                        addr[14].ToString("x2") + addr[15].ToString("x2"));
                    
            }
            return base.ToString ();
        }
    }
}
