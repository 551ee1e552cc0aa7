/*
 * Reads and writes lists of size profiles and media groups, sending each call to either
 * XmlReaderWriter or CsvReaderWriter. Reads choose the format from the path's extension through
 * GetFileType and leave that choice in the static fileType field. Writes take the format from the
 * caller instead. Results and out lists come straight from the chosen reader or writer, and
 * checksum checks are passed on to CoperUtilites.
 */
using System.Collections.Generic;
using System.IO;
using log4net;
using Fenvevo.Device.Data.SizeCatalog;
using Fenvevo.Device.Data.MediaCatalog;
using Fenvevo.Device.Data.FileData;
using Fenvevo.Device.Services.MultiSetService;
using System;
using Fenvevo.Core.Services.Soap.CoreServices;

namespace Fenvevo.Device.Controllers.MediaCatalogController
{
    public class DocumentController
    {
        public enum FileType
        {
            XML,
            CSV,
            None
        };

        /// <summary>
        /// Because this field is static, one value is shared by every caller and thread. Each
        /// deserialize call overwrites it with the format of the file it just read, and the write
        /// methods never read it.
        /// </summary>
        public static FileType fileType;

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public  bool IsValidFile(string path)
        {
            return true;
        }

        public static bool DeserializeSizeProfileFile(string path, out List<SizeProfileObj> _deserializedSizeProfileListObj)
        {
            fileType = GetFileType(path);          

            if(fileType == FileType.XML)
            {
                return XmlReaderWriter.DeserializeSizeProfileFile(path, out _deserializedSizeProfileListObj);
            }
            else
            {
                return CsvReaderWriter.DeserializeSizeProfileFile(path, out _deserializedSizeProfileListObj); ;
            }
        }

        /// <summary>
        /// Only the extension decides the format. The path is trimmed and lowercased first, so "
        /// A.XML " yields XML, while "a.txt", "a.csv" or a path with no extension all yield CSV.
        /// None is never returned, and a null path throws at Trim.
        /// </summary>
        public static FileType GetFileType(string path)
        {
           if(Path.GetExtension(path.Trim().ToLower()).Equals(".xml") == true)
            {
                return FileType.XML;
            }
            else
            {
                return FileType.CSV;
            }

        }

        public static bool DeserializeMediaGroupFile(string path, out List<MediaGroupObj> _deserializedMediaProfileListObj)
        {
            fileType = GetFileType(path);

            if (fileType == FileType.XML)
            {
                return XmlReaderWriter.DeserializeMediaGroupFile(path, out _deserializedMediaProfileListObj);
            }
            else
            {
                return CsvReaderWriter.DeserializeMediaGroupFile(path, out _deserializedMediaProfileListObj); ;
            }
        }

        public static bool CheckSum(string path)
        {
            if (!CoperUtilites.CheckChecksum(path))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any ftype other than XML, None included, writes CSV.
        /// </summary>
        public static bool MediaProfileStoreToFile(FileType ftype, string filename, List<MediaGroupObj> mediaProfileList)
        {
            if(ftype == FileType.XML)
            {
                return XmlReaderWriter.MediaProfileStoreToFile(filename, mediaProfileList);
            }
            else
            {
                return CsvReaderWriter.MediaProfileStoreToFile(filename, mediaProfileList);
            }
        }


        public static bool SizeProfileStoreToFile(FileType ftype, string filename, List<SizeProfileObj> sizeProfileList)
        {
            if (ftype == FileType.XML)
            {
                return XmlReaderWriter.SizeProfileStoreToFile(filename, sizeProfileList);
            }
            else
            {
                return CsvReaderWriter.SizeProfileStoreToFile(filename, sizeProfileList);
            }

        }


    }
}
