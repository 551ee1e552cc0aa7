/*
 * Carries the result of a file send between processes. ClassFileInfo derives from
 * MarshalByRefObject, so a caller in another process holds a proxy and DataTrance runs in the
 * process that hosts the object. There, DataTrance packs its three arguments into a
 * ClassFileInfoEventArg and raises OnTrance for the subscribers in that process.
 */
using System;
using System.Collections.Generic;

namespace RemoteTranceObject
{
    public class ClassFileInfo : MarshalByRefObject
    {

        /// <summary>
        /// Holds the source path, the destination path and the file list of one send; the list is
        /// stored by reference, not copied.
        /// </summary>
        public class ClassFileInfoEventArg : EventArgs
        {
            //***********************
            // Field
            //***********************
            private string m_sSourceFilePath = "";
            private string m_sDestFilePath = "";
            private  List<string> m_fileList;
            //***********************
            // Property
            //***********************

            public string SourceFilePath
            {
                set
                {
                    m_sSourceFilePath = value;
                }
                get
                {
                    return m_sSourceFilePath;
                }
            }

            public string DestFilePath
            {
                set
                {
                    m_sDestFilePath = value;
                }
                get
                {
                    return m_sDestFilePath;
                }
            }

            public  List<string> FileList
            {
                set
                {
                    m_fileList = value;
                }
                get
                {
                    return m_fileList;
                }
            }
            //***********************
            // Constructor
            //***********************
            public ClassFileInfoEventArg(string sourceFilePath,string destFilePath, List<string> fileList)
            {
                m_sSourceFilePath = sourceFilePath;
                m_sDestFilePath = destFilePath;
                m_fileList = fileList;
            }
        }  // event argument class

        public delegate void CallEventHandler(ClassFileInfoEventArg e);
        public event CallEventHandler OnTrance;

        public void DataTrance(string sourceFilePath,string destFilePath, List<string> fileList)
        {
            // With no subscriber the call does nothing; subscribers run synchronously on the
            // calling thread before DataTrance returns.
            if (OnTrance != null)
                OnTrance(new ClassFileInfoEventArg(sourceFilePath, destFilePath,fileList));
        }
    }
}
