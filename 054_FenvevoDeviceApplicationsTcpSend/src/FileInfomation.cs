/*
 * Holds one shared set of conversion settings that callers fill in and read back through
 * getInstance: file name, header text, model and type numbers, parser type, temp and save paths,
 * and model code, type and color strings. setDefautVale clears them between uses. The model code
 * list is read by ICR_Handler, which checks it against ConvInfo_ModelCode to choose the last
 * argument of its serialize call.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.TcpSendData
{
    public class FileInfomation
    {
        /// <summary>
        /// Created once when the type is initialised. getInstance always returns this object, so a
        /// change made by one caller is seen by all. Instances made with the public constructor are
        /// separate and share nothing.
        /// </summary>
        private static FileInfomation fileInfo = new FileInfomation();

        private int modelInfo;
        private int typeInfo;
        private int parserType;
        private string fileName = "";
        private string headerInfo = "";
        private string xmlTempFilePath = "";
        private string saveFolderPath = "";
        private string convInfo_ModelCode = "";
        private string convInfo_ModelType = "";
        private string convInfo_ColorType = "";
        /// <summary>
        /// Entries are matched against ConvInfo_ModelCode by exact, case-sensitive List.Contains,
        /// so "0C12" matches and "0c12" does not.
        /// </summary>
        private List<string> modelsWithPassword = new List<string>
                {
                  "02Z7","0C0V","0C12","0C1D","0C1C",
                  "0C0D", "0C22", "02V9", "02ZW", "0C2G", "0C2L","0C2N","0C26","0C27"
                };
        public FileInfomation()
        {
        }

        /// <summary>
        /// Resets every scalar field to 0 or an empty string. It leaves ModelsWithPassword as it
        /// is, so a list put in through the setter survives the reset.
        /// </summary>
        public void setDefautVale()
        {
            FileName = "";
            ModelInfo = 0;
            HeaderInfo = "";
            TypeInfo = 0;
            XMLTempFilePath = "";
            SaveFolderPath = "";
            ParserType = 0;
            ConvInfo_ModelCode = "";
            ConvInfo_ModelType = "";
            ConvInfo_ColorType = "";
        }

        public static FileInfomation getInstance()
        {
            return fileInfo;
        }


        public string ConvInfo_ModelCode
        {
            get { return convInfo_ModelCode; }
            set { convInfo_ModelCode = value; }
        }
        public string ConvInfo_ModelType
        {
            get { return convInfo_ModelType; }
            set { convInfo_ModelType = value; }
        }
        public string ConvInfo_ColorType
        {
            get { return convInfo_ColorType; }
            set { convInfo_ColorType = value; }
        }
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public int ModelInfo
        {
            get { return modelInfo; }
            set { modelInfo = value; }
        }
        public string HeaderInfo
        {
            get { return headerInfo; }
            set { headerInfo = value; }
        }

        public int TypeInfo
        {
            get { return typeInfo; }
            set { typeInfo = value; }
        }

        public string XMLTempFilePath
        {
            get { return xmlTempFilePath; }
            set { xmlTempFilePath = value; }
        }

        public string SaveFolderPath
        {
            get { return saveFolderPath; }
            set { saveFolderPath = value; }
        }

        public int ParserType
        {
            get { return parserType; }
            set { parserType = value; }
        }
        public List<string> ModelsWithPassword
        {
            get { return modelsWithPassword; }
            // Replaces the whole list. After null is set here, the Contains call in
            // ICR_Handler.isValidICRFile throws a NullReferenceException.
            set { modelsWithPassword = value; }
        }
    }
}
