/*
 * A plain holder for one individual address entry, built from public fields grouped by destination
 * type: mail, SMB, FTP, fax and internet fax, plus an id, names and send-to names. Its int fields
 * have no initializers, so they start at 0. That includes both ports, whereas
 * IndvPersonalAddressValue starts them at 445 and 21. dump is the only method.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    class IndvPersonalAddress
    {
        //個別アドレス帳のid
        public int m_id;

        //オブジェクトの表示名称.
        //個人の場合は利用者名.共有設定の場合は[共有]と出力する.
        public string m_DispName = "";

        //オブジェクトの表示名称(ひらがな/かたかな)
        public string m_NameKana = "";

        //メールアドレス  
        public string m_MailAddress = "";

        //送信先関連　機能は未実装のまま.
        public string m_SendCorpName = "";
        public string m_SendPostName = "";
        public string m_SendAddrName = "";
        
        //SMB
        public string m_SMBHostName = "";
        public string m_SMBPath = "";
        public string m_SMBLoginName = "";
        public string m_SMBLoginPasswd = "";
        /// <summary>
        /// This field starts at 0, because nothing assigns it a default port.
        /// </summary>
        public int m_SMBPort;

        //FTP
        public string m_FTPPath = "";
        public string m_FTPHostName = "";
        public string m_FTPLoginName = "";
        public string m_FTPLoginPasswd = "";
        /// <summary>
        /// This field also starts at 0, with no default port.
        /// </summary>
        public int m_FTPPort;

        //FAX/IFAX
        public string m_FAXNumber = "";
        public string m_FAXSubaddress = "";
        public string m_FAXPassword = "";
        /// <summary>
        /// It is the only int field here with an explicit initializer. That initializer is 0, the
        /// same value the field would get without one.
        /// </summary>
        public int m_FAXCommSpeed = 0;	//BPS_33600
        public int m_FAXECM;

        public int m_FAXCodeKeyID;
        public int m_FAXEncryption;
        public int m_FAXEncryptBox;
        public string m_FAXEncryptBoxID = "";

        public string m_InetFAXAddr = "";
        public int m_InetFAXMode;
        public int m_InetFAXResolution;
        public int m_InetFAXFileType;
        public int m_InetFAXDataSize;
        
        //Debug用
        public void dump()
        {
            Console.WriteLine("Name[" + m_DispName + "]");
            Console.WriteLine("m_id [" + this.m_id + "]");
            Console.WriteLine("m_NameKana [" + m_NameKana + "]");
            Console.WriteLine("MailAddress [" + m_MailAddress + "]");
            Console.WriteLine("m_SendCorpName [" + m_SendCorpName + "]");
            Console.WriteLine("m_SendPostName [" + m_SendPostName + "]");
            Console.WriteLine("m_SendAddrName [" + m_SendAddrName + "]");
            Console.WriteLine("m_SMBHostName [" + m_SMBHostName + "]");
            Console.WriteLine("m_SMBPath [" + m_SMBPath + "]");
            Console.WriteLine("m_SMBLoginName [" + m_SMBLoginName + "]");
            Console.WriteLine("m_SMBLoginPasswd [" + m_SMBLoginPasswd + "]");
            Console.WriteLine("m_SMBPort [" + this.m_SMBPort + "]");
            Console.WriteLine("m_FTPHostName [" + m_FTPHostName + "]");
            Console.WriteLine("m_FTPPath [" + m_FTPPath + "]");
            Console.WriteLine("m_FTPLoginName [" + m_FTPLoginName + "]");
            Console.WriteLine("m_FTPLoginPasswd [" + m_FTPLoginPasswd + "]");
            Console.WriteLine("m_FTPPort [" + this.m_FTPPort + "]");
            Console.WriteLine("m_FAXNumber [" + m_FAXNumber + "]");
            Console.WriteLine("m_FAXSubaddress [" + m_FAXSubaddress + "]");
            Console.WriteLine("m_FAXPassword [" + m_FAXPassword + "]");
            Console.WriteLine("m_FAXCommSpeed [" + m_FAXCommSpeed + "]");
            Console.WriteLine("m_FAXECM [" + m_FAXECM + "]");
            Console.WriteLine("m_FAXCodeKeyID [" + m_FAXCodeKeyID + "]");
            Console.WriteLine("m_FAXEncryption [" + m_FAXEncryption + "]");
            Console.WriteLine("m_FAXEncryptBox [" + m_FAXEncryptBox + "]");
            Console.WriteLine("m_FAXEncryptBoxID [" + m_FAXEncryptBoxID + "]");
            Console.WriteLine("m_InetFAXAddr [" + m_InetFAXAddr + "]");
            Console.WriteLine("m_InetFAXMode [" + m_InetFAXMode + "]");
            Console.WriteLine("m_InetFAXResolution [" + m_InetFAXResolution + "]");
            Console.WriteLine("m_InetFAXFileType [" + m_InetFAXFileType + "]");
            Console.WriteLine("m_InetFAXDataSize [" + m_InetFAXDataSize + "]");
        }
    }
}
