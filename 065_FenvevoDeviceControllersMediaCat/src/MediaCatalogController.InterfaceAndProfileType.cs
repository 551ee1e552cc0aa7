/*
 * Declares what a media catalog controller offers. Callers can reinitialize or cancel it and fetch
 * the catalog model. For media profiles and size profiles alike, they can import lists, read lists
 * from files and write them as XML or CSV. The contract also covers per-device checks for login,
 * import/export and ICC support, plus ICC import and export. ProfileType names the two kinds of
 * profile with fixed integer values.
 */
using System;
using System.Collections.Generic;
using log4net;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.MediaCatalogController.ModelHandling;
using Fenvevo.Device.Controllers.MediaCatalogController.Exceptions;
using Fenvevo.Device.Services.MultiSetService;
using System.Xml.Schema;

namespace Fenvevo.Device.Controllers.MediaCatalogController
{
    public interface IMediaCatalogController
    {
        void Reinitialize();
        void Cancel();

        MediaCatalogModel GetMediaCatalog();

        //Media profiles features 
        List<MediaGroupObj> GetDeserializedMediaProfileList();
        List<MediaGroupObj> GetMediaGroupList();
        void ImportMediaProfile(List<MediaGroupObj> mediaGroupListObj);
        bool DeserializeMediaProfiles(string path);
        /// <summary>
        /// The XML and CSV store methods are overloaded on the list's element type, so the argument
        /// alone selects the media or size version.
        /// </summary>
        bool StoreToXMLFile(String fileName, List<MediaGroupObj> mediaGroupListObj);
        bool StoreToCSVFile(String fileName, List<MediaGroupObj> mediaGroupListObj);


        //Size profiles features 
        void ImportSizeProfile(List<SizeProfileObj> sizeProfileListObj);
        List<SizeProfileObj> GetSizeProfileList();
        List<SizeProfileObj> GetDeserializedSizeProfileList();
        bool DeserializeSizeProfiles(string path);
        bool StoreToXMLFile(String fileName, List<SizeProfileObj> sizeProfileListObj);
        bool StoreToCSVFile(String fileName, List<SizeProfileObj> sizeProfileListObj);

        bool CheckLoginAuth(string deviceId);
        bool CheckImportExportSupport(string deviceId);

        // Color Management
        bool CheckICCSupport(string deviceId);
        bool importICCprofileData();
        List<string> exportICCprofileData();

    }

    public enum ProfileType
    {
        SizeProfile = 0,
        MediaProfile = 1,
    }
}
