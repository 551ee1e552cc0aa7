/*
 * Holds one address-book group: display name, kana name, id and four int arrays of indexes into
 * the FTP, SMB, FAX and Mail address lists. dump prints every field to the console, and
 * dumpIntArray renders each array.
 */
using System;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController
{
    internal class AddressGroup
    {
        public int m_id = 0;
        public void dump(){
            Console.WriteLine("Name[" + m_DispName+"]");
            Console.WriteLine("kana ["+ m_NameKana + "]");
            Console.WriteLine("id [" + m_id.ToString() + "]");
            Console.WriteLine("m_idFTP:");
            dumpIntArray(this.m_idFTP);
            Console.WriteLine("m_idSMB:");
            dumpIntArray(this.m_idSMB);
            Console.WriteLine("m_idFAX:");
            dumpIntArray(this.m_idFAX);
            Console.WriteLine("m_idMail:");
            dumpIntArray(this.m_idMail);
        }

        /// <summary>
        /// Prints a null array as nothing at all. Otherwise it prints the length and then each
        /// element followed by a comma, so {3,7} prints "Array[2]={3,7,}" and an empty array prints
        /// "Array[0]={}".
        /// </summary>
        public static void dumpIntArray(int[] a){
            if (a != null) {
                int iA = a.Length;
                string sB = "Array[" + iA.ToString() + "]={";
                for (int i = 0; i < iA; i++) {
                    sB = sB + a[i].ToString() + ",";
                }
                sB += "}";
                Console.WriteLine(sB);
            }
        }

        public string m_DispName = "";   //表示名
        public string m_NameKana = "";   //表示名かな
        /// <summary>
        /// The four index arrays start empty rather than null, so dump and dumpIntArray print
        /// "Array[0]={}" for a fresh group.
        /// </summary>
        public int[] m_idFTP    = new int[0];   //FTP/Trayに属するメールアドレスの添字
        public int[] m_idSMB    = new int[0];   //SMBに属するメールアドレスの添字
        public int[] m_idFAX    = new int[0];   //FAXに属するアドレス帳の添字
        public int[] m_idMail   = new int[0];   //Mailに属するアドレス帳の添字
        /*フィールドここまで*/
    }
}
