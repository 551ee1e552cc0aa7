/*
 * Holds the values CreateInformationFile writes and reads back: an address, a file count, the
 * first and last file names, and user input. User input is a nested InputData struct with user,
 * sender and device names and a list of UserData entries; each entry is either text (sData) or a
 * timestamp (dateTime).
 */
using System;
using System.Collections.Generic;

namespace SELLELOR.Data.CreateInformationFile.ValueObject
{
    public class MetaDataValue
    {
        //IPアドレス
        private string sIPAddress;
        //ファイル枚数
        private int iFileNumber;
        //最初のファイル名
        private string sFirstFileName;
        //最後のファイル名
        private string sLastFileName;
        //ユーザ入力情報
        private InputData inputData;
        //送信元MFP名
        private string sSourceMFP;

        /// <summary>
        /// Constructor
        /// </summary>
        public MetaDataValue()
        {
        }


        public string IPAddress
        {
            get
            {
                return sIPAddress;
            }
            set
            {
                sIPAddress = value;
            }
        }


        public int FileNumber
        {
            get
            {
                return iFileNumber;
            }
            set
            {
                iFileNumber = value;
            }
        }


        public string FirstFileName
        {
            get
            {
                return sFirstFileName;
            }
            set
            {
                sFirstFileName = value;
            }
        }


        public string LastFileName
        {
            get
            {
                return sLastFileName;
            }
            set
            {
                sLastFileName = value;
            }
        }


        /// <summary>
        /// InputData is a struct, so `InputValue.sUserName = x` does not compile because the getter
        /// returns a copy; build an InputData and assign it whole.
        /// </summary>
        public MetaDataValue.InputData InputValue
        {
            get
            {
                return inputData;
            }
            set
            {
                inputData = value;
            }
        }


        public string SourceMFP
        {
            get
            {
                return sSourceMFP;
            }
            set
            {
                sSourceMFP = value;
            }
        }

        /// <summary>
        /// Copied on assignment, but copies share the same userInputData list; an entry with
        /// non-empty sData is treated as text, otherwise as a dateTime.
        /// </summary>
        public struct InputData
        {
            //ユーザ名
            public string sUserName;
            //送信者ユーザ名
            public string sSendingUserName;
            //デバイス名
            public string sDeviceName;
            //ユーザ入力情報
            public List<UserData> userInputData;
        }

        /// <summary>
        /// ユーザ入力情報
        /// </summary>
        public struct UserData
        {
            /// <summary>ユーザ入力データ</summary>
            public string sData;
            /// <summary>日付</summary>
            public DateTime dateTime;
        }
    }
}
