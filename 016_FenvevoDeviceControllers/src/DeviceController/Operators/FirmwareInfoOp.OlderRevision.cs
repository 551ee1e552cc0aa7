/*
 * Reads a firmware version string from the device's firmware SOAP service. The binding ID given to
 * the constructor is mapped to a service location index. The entry at that index supplies
 * dump_version for the file-format converter and user_rom_version for every other binding.
 * GetProperty wraps this call and turns every exception into ErrorResult 612. Only WebException
 * and TimeoutException are logged.
 */
using System;
using System.Net;
using log4net;

using Fenvevo.Device.Controllers.SOAP.Firmware;
using Fenvevo.Device.Controllers.SOAP.Information;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
    //containing utility class with Getting firmware information
	public class FirmwareInfoOp : OperatorImpl {
        /// <summary>
        /// These IDs are compared with bindingId in GetFirmwareVersion. They select the location
        /// index that is queried.
        /// </summary>
        public static int PRODUCT_MAIN_BINDING_ID = 4;
        public static int PRODUCT_SUB_BINDING_ID = 5;
        public static int ENGINE_MAIN_BINDING_ID = 3;
        public static int ENGINE_SUB_BINDING_ID = 10;
        public static int ADF_BINDING_ID = 22;
        public static int WI_BINDING_ID = 15;
        public static int SCSI_BINDING_ID = 13;
        public static int ENCRYPT_BINDING_ID = 24;
        public static int TMPL31_BINDING_ID = 30;
        public static int FONT_URW_MOJIX_BINDING_ID = 26;
        public static int FONT_URW_EXTRA_BINDING_ID = 27;
        public static int FONT_DYNA_BINDING_ID = 28;
        public static int FONT_FREEHAND_BINDING_ID = 29;
        public static int HDD_BINDING_ID = 14;
        public static int PANEL_BINDING_ID = 12;
        public static int FAX_FIRMWARE_BINDING_ID = 11;    
        public static int FILE_FORMAT_CONVERTER_BINDING_ID = 25;   
   
		// Binding Names
		protected readonly int bindingId;

        private log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The binding ID is fixed at construction. It is the only input that decides which
        /// firmware entry is read.
        /// </summary>
        public FirmwareInfoOp(int bindingId)
        {
            this.bindingId = bindingId;
        }

        /// <summary>
        /// Errors are reported through ErrorResult(612) rather than thrown, so callers must check
        /// isError on the result.
        /// </summary>
        public override RequestResult GetProperty(System.Object idparam)
        {
            try
            {
                return new RequestResult(GetFirmwareVersion());
            }
            catch (WebException ex)
            {
                log.Error(ex.ToString());
                return new ErrorResult(612);
            }
            catch (TimeoutException ex)
            {
                log.Error(ex.ToString());
                return new ErrorResult(612);
            }
            catch (Exception)
            {
                return new ErrorResult(612);
            }
        }

        /// <summary>
        /// The chain of checks ends at the first match. An unmatched binding keeps location 0, and
        /// PRODUCT_MAIN_BINDING_ID (4) also falls through to 0. For example, ENGINE_SUB_BINDING_ID
        /// (10) maps to 3, and FAX_FIRMWARE_BINDING_ID (11) maps to 3 as well, so both read the
        /// same entry. No branch yields location 15 or 17. The literal IDs 6, 21, 23, 33, 34 and 32
        /// are mapped without named constants.
        /// </summary>
        public String GetFirmwareVersion()
        {
            FirmwareService service = new FirmwareService();
            int location = 0; // Product FAX(different from bindingIndex)
            if (bindingId == PRODUCT_SUB_BINDING_ID)
                location = 1; // Product SubFW
            else if (bindingId == ENGINE_MAIN_BINDING_ID)
                location = 2;
            else if (bindingId == ENGINE_SUB_BINDING_ID)
                location = 3;
            else if (bindingId == ADF_BINDING_ID)  // ADF
                location = 4;
            else if (bindingId == WI_BINDING_ID)
                location = 5;
            else if (bindingId == SCSI_BINDING_ID)
                location = 6;
            else if (bindingId == ENCRYPT_BINDING_ID)
                location = 7;
            else if (bindingId == TMPL31_BINDING_ID)
                location = 8;
            else if (bindingId == FONT_URW_MOJIX_BINDING_ID)
                location = 9;
            else if (bindingId == FONT_URW_EXTRA_BINDING_ID)
                location = 10;
            else if (bindingId == FONT_DYNA_BINDING_ID)
                location = 11;
            else if (bindingId == FONT_FREEHAND_BINDING_ID)
                location = 12;
            else if (bindingId == HDD_BINDING_ID)
                location = 13;
            else if (bindingId == PANEL_BINDING_ID)
                location = 14;
            else if (bindingId == FAX_FIRMWARE_BINDING_ID)
                location = 3; // Although index 17 is for FAX/Scan, we don't use 17 in getting firmware information.
            else if (bindingId == FILE_FORMAT_CONVERTER_BINDING_ID)     
                location = 16;       
            else if (bindingId == 6) // motor firmware => index 18
                location = 18;
            else if (bindingId == 21)// colortable firmware 1st => 19
                location = 19;
            else if (bindingId == 23)// KSF
                location = 20;
            else if (bindingId == 33)// copy colortable 1st => 21
                location = 21;
            else if (bindingId == 34)// copy colortable 2nd => 22
                location = 22;
            else if (bindingId == 32)// scanner colortable 1st => 23
                location = 23;
                        
            // If the service returns null, the member access below throws NullReferenceException.
            // GetProperty catches it and returns error 612.
            GET_FIRMWARE_INFORMATION_ENTRY fwEntity = service.get_firmware_version_by_location(location);
            if(bindingId == FILE_FORMAT_CONVERTER_BINDING_ID){
                return fwEntity.dump_version;
            }else
                return fwEntity.user_rom_version;
        }

    }
}
