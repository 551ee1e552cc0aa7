/*
 * Holds one paper input setting as plain strings: cassette type, media size and type, the paper
 * dimensions, and a minimum and maximum for each dimension. Every property only stores and returns
 * its value. Nothing here parses the sizes or checks that SizeX lies between SizeXMin and
 * SizeXMax. Init lists the names the base type saves.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class InputPaperSetting : BaseDeviceControllerType
    {
        public InputPaperSetting()
        {
        }

        /// <summary>
        /// The dimension fields keep whatever text the caller gives, including null when unset,
        /// because nothing here converts them to numbers.
        /// </summary>
        private string cassetteType;
        private string mediaSize;
        private string mediaType;
        private string sizeX;
        private string sizeY;
        /// <summary>
        /// The minimum and maximum for each axis are stored independently of the current SizeX and
        /// SizeY values.
        /// </summary>
        private string sizeXMin;
        private string sizeXMax;
        private string sizeYMin;
        private string sizeYMax;

        public string CassetteType
        {
            get
            {
                return cassetteType;
            }
            set
            {
                cassetteType = value;
            }
        }

        public string MediaSize
        {
            get
            {
                return mediaSize;
            }
            set
            {
                mediaSize = value;
            }
        }
        public string MediaType
        {
            get
            {
                return mediaType;
            }
            set
            {
                mediaType = value;
            }
        }
        public string SizeX
        {
            get
            {
                return sizeX;
            }
            set
            {
                sizeX = value;
            }
        }

        public string SizeY
        {
            get
            {
                return sizeY;
            }
            set
            {
                sizeY = value;
            }
        }
        public string SizeXMin
        {
            get
            {
                return sizeXMin;
            }
            set
            {
                sizeXMin = value;
            }
        }

        public string SizeXMax
        {
            get
            {
                return sizeXMax;
            }
            set
            {
                sizeXMax = value;
            }
        }

        public string SizeYMin
        {
            get
            {
                return sizeYMin;
            }
            set
            {
                sizeYMin = value;
            }
        }
        public string SizeYMax
        {
            get
            {
                return sizeYMax;
            }
            set
            {
                sizeYMax = value;
            }
        }

        /// <summary>
        /// Registers the saved property names, with SerialType and SerialNumber listed ahead of the
        /// paper fields. These entries are plain strings the compiler cannot check, so a property
        /// renamed in this class must be renamed in this list too.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("SerialType");
            savePropertiesNames.Add("SerialNumber");
            savePropertiesNames.Add("CassetteType");
            savePropertiesNames.Add("MediaSize");
            savePropertiesNames.Add("MediaType");
            savePropertiesNames.Add("SizeX");
            savePropertiesNames.Add("SizeY");
            savePropertiesNames.Add("SizeXMin");
            savePropertiesNames.Add("SizeXMax");
            savePropertiesNames.Add("SizeYMin");
            savePropertiesNames.Add("SizeYMax");
        }
    }
}
