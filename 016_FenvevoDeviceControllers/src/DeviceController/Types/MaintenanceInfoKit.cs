/*
 * Holds the figures for one maintenance kit as plain values: a name, a type code, a utilization
 * figure, a preset counter and a current counter. Init lists the properties that the base type
 * saves.
 */
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class MaintenanceInfoKit : BaseDeviceControllerType
    {
        private int mkKitInfoUtilization; 

        private string mkKitInfoName;

        /// <summary>
        /// The type is an integer code, and its meaning is not defined in this class.
        /// </summary>
        private int mkKitInfoType;

        private int mkKitInfoPresetCounter;

        private int mkKitInfoCurrentCounter;

        /// <summary>
        /// The property is spelled MkKitInfoUtlization, and Init registers that same spelling, so
        /// renaming it means changing both together.
        /// </summary>
        public int MkKitInfoUtlization
        {
            get
            {
                return mkKitInfoUtilization;
            }
            set
            {
                mkKitInfoUtilization = value;
            }
        }

        public string MkKitInfoName
        {
            get
            {
                return mkKitInfoName;
            }
            set
            {
                mkKitInfoName = value;
            }
        }

        public int MkKitInfoType
        {
            get
            {
                return mkKitInfoType;
            }
            set
            {
                mkKitInfoType = value;
            }
        }

        public int MkKitInfoPresetCounter
        {
            get
            {
                return mkKitInfoPresetCounter;
            }
            set
            {
                mkKitInfoPresetCounter = value;
            }
        }

        public int MkKitInfoCurrentCounter
        {
            get
            {
                return mkKitInfoCurrentCounter;
            }
            set
            {
                mkKitInfoCurrentCounter = value;
            }
        }

        /// <summary>
        /// Leaves the three counters and the type at 0 and the name null until they are set.
        /// </summary>
        public MaintenanceInfoKit()
        {

        }

        /// <summary>
        /// Assigns the five fields directly in the order given; the plain setters would store the
        /// same values.
        /// </summary>
        public MaintenanceInfoKit(int mkKitInfoUtilization, string mkKitInfoName, int mkKitInfoType, int mkKitInfoPresetCounter, int mkKitInfoCurrentCounter)
        {
            this.mkKitInfoUtilization = mkKitInfoUtilization;
            this.mkKitInfoName = mkKitInfoName;
            this.mkKitInfoType = mkKitInfoType;
            this.mkKitInfoPresetCounter = mkKitInfoPresetCounter;
            this.mkKitInfoCurrentCounter = mkKitInfoCurrentCounter;
        }

        /// <summary>
        /// Each string must match a property name exactly, and the compiler does not check these
        /// entries.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("MkKitInfoUtlization");
            savePropertiesNames.Add("MkKitInfoName");
            savePropertiesNames.Add("MkKitInfoType");
            savePropertiesNames.Add("MkKitInfoPresetCounter");
            savePropertiesNames.Add("MkKitInfoCurrentCounter");
        }       
    }
}
