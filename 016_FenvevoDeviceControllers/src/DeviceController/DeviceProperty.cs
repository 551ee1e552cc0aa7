using System;
using System.Collections.Generic;
using System.Reflection;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The device property ids that the applications pass to IDeviceController.GetProperty and
    /// SetProperty, and their names. A property's name is the name of its first constant here
    /// (the DEV_* names are the property names of DeviceInfoDBConstant, which the device records
    /// are keyed by); a later constant of the same value is another spelling of that property.
    /// Ids that an operator or caller names are theirs (ModelNameOp 5003, BasedModelNameOp
    /// 0x138C, HostNameOp 5021, NIC version 5019, the USB controller's brand 5041 and serial 5012,
    /// the device list's status 5001, ...); the others are numbered here from 7000 on.
    /// </summary>
    public class DeviceProperty
    {
        // general
        public const int DEV_BRANDNAME = 5041;
        public const int DEV_SYSLOCATION = 5002;
        public const int DEV_MODELNAME = 5003;
        public const int DEV_BASEDMODELNAME = 0x138C;
        public const int DEV_SERIALNUMBER = 5012;
        public const int DEV_ASSETNUMBER = 5013;
        public const int DEV_MACADDRESS = 5016;
        public const int DEV_HOSTNAME = 5021;
        public const int DEV_DESCRIPTION = 5042;
        public const int DEV_IPADDRESS = 5070;
        public const int KM_MASK_ADDRESS = 5071;
        public const int KM_DEFAULT_GATEWAY_ADDRESS = 5072;
        public const int DEV_STATUS = 5001;
        public const int DEV_NICVERSION = 5019;
        public const int DEV_SYSTEMFIRMWARE = 7002;
        public const int VALID_NIC_MODE = 7003;
        public const int KM_DEVICE_GENERATION = 7004;
        public const int DEV_INPUTMODELNAME = 5400;
        public const int DEV_PANELMESSAGE = 5750;
        public const int DEV_ALERTTABLEOLD = 5800;
        public const int DEV_ALERTTABLENEW = 5803;
        public const int DEV_TONERCURRENTLEVEL = 5550;
        public const int DEV_TONERCONTAINERNAME = 7005;
        public const int DEV_PAPERSIZENAME = 7006;
        public const int Duplexer = 7007;
        public const int AvailableAppInstalled = 7008;

        // memory
        public const int DEV_RAMDISKMODE = 5086;
        public const int DEV_TOTALMEMORY = 7010;
        public const int DEV_OPTIONROM = 7011;
        public const int DEV_RAMDISKSIZE = 7012;
        public const int DEV_MEMORYCARDCAPACITY = 7013;
        public const int DEV_AVAILABLEMEMORYCARD = 7014;
        public const int DEV_HARDDISKCAPACITY = 7015;
        public const int DEV_AVAILABLEHARDDISK = 7016;
        public const int DEV_SDCARDCAPACITY = 7017;
        public const int DEV_SDCARDFREESPACE = 7018;

        // counters
        public const int DEV_PAGECOUNT = 7020;
        public const int DEV_MONOCHROMEPAGECOUNT = 5037;
        public const int DEV_PRINTEDPAGECOPIERCOUNT = 7021;
        public const int DEV_PRINTEDPAGEPRINTERCOUNT = 7022;
        public const int DEV_PRINTEDPAGEFAXCOUNT = 5103;
        public const int DEV_FULLCOLORPAGECOUNT = 5039;
        public const int DEV_SCANNEDPAGEFAXCOUNT = 7023;
        public const int DEV_PRINTEDPAGECOUNTFULLCOLORHIGH = 7024;
        public const int DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE = 7025;
        public const int DEV_PRINTEDPAGECOUNTFULLCOLORLOW = 7026;
        public const int DEV_DUPLEXCOUNTTOTAL = 7027;
        public const int DEV_DUPLEXCOUNT1SIDED = 7028;
        public const int DEV_DUPLEXCOUNT2SIDED = 7029;
        public const int DEV_COMBINECOUNTTOTAL = 7030;
        public const int DEV_COMBINECOUNTNONE = 7031;
        public const int DEV_COMBINECOUNT2IN1 = 7032;
        public const int DEV_COMBINECOUNT4IN1 = 7033;
        public const int DEV_FUNCTIONBASEPRINTEDPAGEBLACKANDWHITECOUNT = 7034;
        public const int DEV_FUNCTIONBASEPRINTEDPAGESINGLECOLORCOUNT = 7035;
        public const int DEV_FUNCTIONBASEPRINTEDPAGEFULLCOLORCOUNT = 7036;
        public const int DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT = 7037;
        public const int DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT = 7038;
        public const int DEV_FUNCTIONBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT = 7039;
        public const int DEV_PAPERSIZEBASEPRINTEDPAGECOUNT = 7040;
        public const int DEV_PAPERSIZEBASEPRINTEDPAGEBLACKANDWHITECOUNT = 7041;
        public const int DEV_PAPERSIZEBASEPRINTEDPAGESINGLECOLORCOUNT = 7042;
        public const int DEV_PAPERSIZEBASEPRINTEDPAGEFULLCOLORCOUNT = 7043;
        public const int DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEHIGHCOUNT = 7044;
        public const int DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGEMIDIUMCOUNT = 7045;
        public const int DEV_PAPERSIZEBASEPRINTEDPAGECOLORCOVERAGELOWCOUNT = 7046;

        // the device record's other columns (DeviceInfoDBConstant's names), with their operators' own ids
        public const int DEV_PRINTSPEED = 5005;
        public const int DEV_COLORMONO = 5006;
        public const int DEV_STAPLER = 5007;
        public const int DEV_PUNCH = 5008;
        public const int DEV_DUPLEXER = 5009;
        public const int DEV_FAXBOARD = 5095;
        public const int DEV_SCANNER = 5096;
        public const int DEV_HARDDISK = 5011;
        public const int DEV_ENGINEFIRMWARE = 5015;
        public const int DEV_FAXSYSTEMFIRMWARE = 5020;
        public const int DEV_SCANNERFIRMWARE = 5048;
        public const int DEV_PANELFIRMWARE = 5049;
        public const int DEV_FAXPORT2FIRMWARE = 7009;
        public const int DEV_PANELWEBBROWSERFIRMWARE = 5317;
        public const int DEV_DEVICEFUNCTIONTYPE = 5114;
        // stored jobs and virtual mailboxes are kept on the hard disk: read by HardDiskOp
        public const int DEV_STOREDJOBS = 7050;
        public const int DEV_VMB = 7051;
        public const int KMWS_VERSION = 10998;
        // the model's supported functions (def\prs tables), the six ids UiSupportedParameterOp answers with one value
        public const int XML_ADDRESSBOOK_PARAM = 2104323;
        public const int XML_DOCUMENTBOX_PARAM = 2104324;
        public const int XML_USERLIST_PARAM = 2104325;
        public const int XML_JOBLOG_PARAM = 2104326;
        public const int XML_PAC_PARAM = 2104349;
        public const int XML_AUTHENTICATION_PARAM = 2104350;

        // the device web service's settings
        public const int KMWS_SSL_ENABLED = 7060;
        public const int KMWS_THINPRINT = 7061;
        public const int KMWS_THINPRINT_PORT_NUMBER = 7062;
        public const int KMWS_THINPRINT_OVER_SSL = 7063;
        public const int KMWS_IPSEC_AUTH_TYPE = 7064;
        public const int KMWS_IPSEC_PRESHARED_KEY = 7065;

        // other spellings of the properties above
        public const int BRAND_NAME = DEV_BRANDNAME;
        public const int SYS_LOCATION = DEV_SYSLOCATION;
        public const int MODEL_NAME = DEV_MODELNAME;
        public const int NIC_MODE = DEV_BASEDMODELNAME;
        public const int SERIAL_NO = DEV_SERIALNUMBER;
        public const int MAC_ADDRESS = DEV_MACADDRESS;
        public const int HOST_NAME = DEV_HOSTNAME;
        public const int DEV_IP_ADDRESS = DEV_IPADDRESS;
        public const int DEVICE_IP_ADDRESS = DEV_IPADDRESS;
        public const int DEVICE_STATUS = DEV_STATUS;
        public const int NIC_FIRMWARE = DEV_NICVERSION;
        public const int NicFirmwareVersion = DEV_NICVERSION;

        /// <summary>The name of a property id; an id with no constant here gives the id itself.</summary>
        public static string GetPropertyName(int propId)
        {
            string name;
            return Names.TryGetValue(propId, out name) ? name : propId.ToString();
        }

        // id -> name of its first constant, read once (the pollers ask for names of every property they read)
        private static readonly Dictionary<int, string> Names = ReadNames();

        private static Dictionary<int, string> ReadNames()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();
            foreach (FieldInfo field in typeof(DeviceProperty).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.IsLiteral && !names.ContainsKey((int)field.GetRawConstantValue()))
                {
                    names.Add((int)field.GetRawConstantValue(), field.Name);
                }
            }
            return names;
        }

        /// <summary>The id of a property name (any of its spellings).</summary>
        /// <exception cref="ArgumentException">No constant has that name.</exception>
        public static int GetPropertyId(string propName)
        {
            FieldInfo field = propName == null ? null : typeof(DeviceProperty).GetField(propName, BindingFlags.Public | BindingFlags.Static);
            if (field == null || !field.IsLiteral)
            {
                throw new ArgumentException("Unknown device property: " + propName, "propName");
            }
            return (int)field.GetRawConstantValue();
        }

        // what the web-service settings' validators read (BaseDevicePropertyGetter)
        public const int DEFAULT_TRAY_INTEGER_IDS = 7200;
        public const int TRAY_STRING_LIST = 7201;
        public const int TRAY_CAPACITY_INTEGER_ID_LIST = 7202;
        public const int IS_FAX_INSTALLED = 7203;
        public const int FINISHER_INSTALLED = 7204;
        public const int FAX_VERSION = 7205;
        public const int HARD_DISK_PRESENT = 7206;
        public const int LIMIT_JOB_LOG_ENTRIES = 7207;
    }

    /// <summary>The property ids under the names the operators use.</summary>
    public enum PropertyID
    {
        BRANDNAME = DeviceProperty.DEV_BRANDNAME,
        MODELNAME = DeviceProperty.DEV_MODELNAME
    }

    /// <summary>
    /// The properties AdaptorParamsHelper reads of a discovered device: its serial number and NIC
    /// version under their DeviceProperty ids; the maker's remote services (system id, NRSS, the
    /// services each remote tool supports) numbered from 7210, which no operator table routes, so
    /// a controller answers them with an error and the helper keeps its defaults.
    /// </summary>
    public enum PROPERTY_ID
    {
        PROPERTY_ENGINE_SERIAL_NUMBER = DeviceProperty.DEV_SERIALNUMBER,
        PROPERTY_NIC_FIRMWARE_VERSION = DeviceProperty.DEV_NICVERSION,
        PROPERTY_MACHINE_SYSTEM_ID_STRING = 7210,
        PROPERTY_NRSS_VERSION = 7211,
        PROPERTY_LOCAL_ACCESS_SERVICE_SUPPORTED_SERVICES = 7212,
        PROPERTY_NRSS_COMMANDS = 7213,
        PROPERTY_BROADCAST_SERVICE_SUPPORTED_SERVICES = 7214,
        PROPERTY_EParts_COMMANDS = 7215,
        PROPERTY_ADVANCED_ACCOUNTING_MANAGER_SUPPORTED_SERVICES = 7216,
        PROPERTY_ADVANCED_ACCOUNTING_MANAGER_SPS_SUPPORTED_SERVICES_VERSION = 7217,
        PROPERTY_REMOTE_ADMINISTRATION_SCRIPTING_COMMAND_SERVICE_SUPPORTED_SERVICES = 7218,
        PROPERTY_ADVANCED_DEVICE_MANAGER_SUPPORTED_SERVICES = 7219,
    }
}
