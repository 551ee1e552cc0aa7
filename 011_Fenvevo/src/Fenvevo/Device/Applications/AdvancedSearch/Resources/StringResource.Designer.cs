namespace Fenvevo.Device.Applications.AdvancedSearch.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.AdvancedSearch.Resources.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string _none_
        {
            get
            {
                return ResourceManager.GetString("_none_", resourceCulture);
            }
        }

        internal static string Account_ID
        {
            get
            {
                return ResourceManager.GetString("Account_ID", resourceCulture);
            }
        }

        internal static string Account_Status_advanced_search
        {
            get
            {
                return ResourceManager.GetString("Account_Status_advanced_search", resourceCulture);
            }
        }

        internal static string Address_Book
        {
            get
            {
                return ResourceManager.GetString("Address_Book", resourceCulture);
            }
        }

        internal static string Any_Error
        {
            get
            {
                return ResourceManager.GetString("Any_Error", resourceCulture);
            }
        }

        internal static string Black___White
        {
            get
            {
                return ResourceManager.GetString("Black___White", resourceCulture);
            }
        }

        internal static string Brand_Name
        {
            get
            {
                return ResourceManager.GetString("Brand_Name", resourceCulture);
            }
        }

        internal static string Color_Black___White
        {
            get
            {
                return ResourceManager.GetString("Color_Black___White", resourceCulture);
            }
        }

        internal static string Color_Mode
        {
            get
            {
                return ResourceManager.GetString("Color_Mode", resourceCulture);
            }
        }

        internal static string Configuring
        {
            get
            {
                return ResourceManager.GetString("Configuring", resourceCulture);
            }
        }

        internal static string contains
        {
            get
            {
                return ResourceManager.GetString("contains", resourceCulture);
            }
        }

        internal static string Copy__Black___White_
        {
            get
            {
                return ResourceManager.GetString("Copy__Black___White_", resourceCulture);
            }
        }

        internal static string Copy__Full_Color_
        {
            get
            {
                return ResourceManager.GetString("Copy__Full_Color_", resourceCulture);
            }
        }

        internal static string Copy__Single_Color_
        {
            get
            {
                return ResourceManager.GetString("Copy__Single_Color_", resourceCulture);
            }
        }

        internal static string Copy__Total_
        {
            get
            {
                return ResourceManager.GetString("Copy__Total_", resourceCulture);
            }
        }

        internal static string Counter_Limit
        {
            get
            {
                return ResourceManager.GetString("Counter_Limit", resourceCulture);
            }
        }

        internal static string Counter_Limit_Warning
        {
            get
            {
                return ResourceManager.GetString("Counter_Limit_Warning", resourceCulture);
            }
        }

        internal static string Description
        {
            get
            {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string Display_Name
        {
            get
            {
                return ResourceManager.GetString("Display_Name", resourceCulture);
            }
        }

        internal static string Document_Box
        {
            get
            {
                return ResourceManager.GetString("Document_Box", resourceCulture);
            }
        }

        internal static string does_not_contain
        {
            get
            {
                return ResourceManager.GetString("does_not_contain", resourceCulture);
            }
        }

        internal static string does_not_equal
        {
            get
            {
                return ResourceManager.GetString("does_not_equal", resourceCulture);
            }
        }

        internal static string does_not_start_with
        {
            get
            {
                return ResourceManager.GetString("does_not_start_with", resourceCulture);
            }
        }

        internal static string Duplex
        {
            get
            {
                return ResourceManager.GetString("Duplex", resourceCulture);
            }
        }

        internal static string Engine_Firmware
        {
            get
            {
                return ResourceManager.GetString("Engine_Firmware", resourceCulture);
            }
        }

        internal static string equals
        {
            get
            {
                return ResourceManager.GetString("equals", resourceCulture);
            }
        }

        internal static string Exceeded
        {
            get
            {
                return ResourceManager.GetString("Exceeded", resourceCulture);
            }
        }

        internal static string Fax
        {
            get
            {
                return ResourceManager.GetString("Fax", resourceCulture);
            }
        }

        internal static string Fax_Firmware
        {
            get
            {
                return ResourceManager.GetString("Fax_Firmware", resourceCulture);
            }
        }

        internal static string Fax_Firmware__Port_1_
        {
            get
            {
                return ResourceManager.GetString("Fax_Firmware__Port_1_", resourceCulture);
            }
        }

        internal static string Fax_Firmware__Port_2_
        {
            get
            {
                return ResourceManager.GetString("Fax_Firmware__Port_2_", resourceCulture);
            }
        }

        internal static string Fax_Receive
        {
            get
            {
                return ResourceManager.GetString("Fax_Receive", resourceCulture);
            }
        }

        internal static string Fax_transmission_pages
        {
            get
            {
                return ResourceManager.GetString("Fax_transmission_pages", resourceCulture);
            }
        }

        internal static string Fax_transmission_time
        {
            get
            {
                return ResourceManager.GetString("Fax_transmission_time", resourceCulture);
            }
        }

        internal static string Hard_Disk
        {
            get
            {
                return ResourceManager.GetString("Hard_Disk", resourceCulture);
            }
        }

        internal static string in_range_IPv4
        {
            get
            {
                return ResourceManager.GetString("in_range_IPv4", resourceCulture);
            }
        }

        internal static string in_range_IPv6
        {
            get
            {
                return ResourceManager.GetString("in_range_IPv6", resourceCulture);
            }
        }

        internal static string incorrectFirmwareValue
        {
            get
            {
                return ResourceManager.GetString("incorrectFirmwareValue", resourceCulture);
            }
        }

        internal static string incorrectValue
        {
            get
            {
                return ResourceManager.GetString("incorrectValue", resourceCulture);
            }
        }

        internal static string IP_Address
        {
            get
            {
                return ResourceManager.GetString("IP_Address", resourceCulture);
            }
        }

        internal static string Job_Log
        {
            get
            {
                return ResourceManager.GetString("Job_Log", resourceCulture);
            }
        }

        internal static string less_than
        {
            get
            {
                return ResourceManager.GetString("less_than", resourceCulture);
            }
        }

        internal static string menu_advanced_search
        {
            get
            {
                return ResourceManager.GetString("menu_advanced_search", resourceCulture);
            }
        }

        internal static string Model_
        {
            get
            {
                return ResourceManager.GetString("Model_", resourceCulture);
            }
        }

        internal static string more_than
        {
            get
            {
                return ResourceManager.GetString("more_than", resourceCulture);
            }
        }

        internal static string NIC_Firmware
        {
            get
            {
                return ResourceManager.GetString("NIC_Firmware", resourceCulture);
            }
        }

        internal static string No
        {
            get
            {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }

        internal static string Normal
        {
            get
            {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }

        internal static string Offline
        {
            get
            {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }

        internal static string Panel_Firmware
        {
            get
            {
                return ResourceManager.GetString("Panel_Firmware", resourceCulture);
            }
        }

        internal static string Print__Black___White_
        {
            get
            {
                return ResourceManager.GetString("Print__Black___White_", resourceCulture);
            }
        }

        internal static string Print__Full_Color_
        {
            get
            {
                return ResourceManager.GetString("Print__Full_Color_", resourceCulture);
            }
        }

        internal static string Print__Single_Color_
        {
            get
            {
                return ResourceManager.GetString("Print__Single_Color_", resourceCulture);
            }
        }

        internal static string Print__Total_
        {
            get
            {
                return ResourceManager.GetString("Print__Total_", resourceCulture);
            }
        }

        internal static string Print_Speed
        {
            get
            {
                return ResourceManager.GetString("Print_Speed", resourceCulture);
            }
        }

        internal static string Printing
        {
            get
            {
                return ResourceManager.GetString("Printing", resourceCulture);
            }
        }

        internal static string Punch
        {
            get
            {
                return ResourceManager.GetString("Punch", resourceCulture);
            }
        }

        internal static string Ready
        {
            get
            {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }

        internal static string res_hours
        {
            get
            {
                return ResourceManager.GetString("res_hours", resourceCulture);
            }
        }

        internal static string res_minutes
        {
            get
            {
                return ResourceManager.GetString("res_minutes", resourceCulture);
            }
        }

        internal static string res_seconds
        {
            get
            {
                return ResourceManager.GetString("res_seconds", resourceCulture);
            }
        }

        internal static string Scan
        {
            get
            {
                return ResourceManager.GetString("Scan", resourceCulture);
            }
        }

        internal static string Scan__Copy_
        {
            get
            {
                return ResourceManager.GetString("Scan__Copy_", resourceCulture);
            }
        }

        internal static string Scan__Fax_
        {
            get
            {
                return ResourceManager.GetString("Scan__Fax_", resourceCulture);
            }
        }

        internal static string Scan__Other_
        {
            get
            {
                return ResourceManager.GetString("Scan__Other_", resourceCulture);
            }
        }

        internal static string Scan__Total_
        {
            get
            {
                return ResourceManager.GetString("Scan__Total_", resourceCulture);
            }
        }

        internal static string Scanner_Firmware
        {
            get
            {
                return ResourceManager.GetString("Scanner_Firmware", resourceCulture);
            }
        }

        internal static string select_property
        {
            get
            {
                return ResourceManager.GetString("select_property", resourceCulture);
            }
        }

        internal static string single_IP
        {
            get
            {
                return ResourceManager.GetString("single_IP", resourceCulture);
            }
        }

        internal static string Staple
        {
            get
            {
                return ResourceManager.GetString("Staple", resourceCulture);
            }
        }

        internal static string starts_with
        {
            get
            {
                return ResourceManager.GetString("starts_with", resourceCulture);
            }
        }

        internal static string Status_
        {
            get
            {
                return ResourceManager.GetString("Status_", resourceCulture);
            }
        }

        internal static string sysLocation
        {
            get
            {
                return ResourceManager.GetString("sysLocation", resourceCulture);
            }
        }

        internal static string System_Firmware
        {
            get
            {
                return ResourceManager.GetString("System_Firmware", resourceCulture);
            }
        }

        internal static string tool_advanced_search
        {
            get
            {
                return ResourceManager.GetString("tool_advanced_search", resourceCulture);
            }
        }

        internal static string Total_Memory__Mb_
        {
            get
            {
                return ResourceManager.GetString("Total_Memory__Mb_", resourceCulture);
            }
        }

        internal static string Total_Printed_Page
        {
            get
            {
                return ResourceManager.GetString("Total_Printed_Page", resourceCulture);
            }
        }

        internal static string Total_Scanned_Page
        {
            get
            {
                return ResourceManager.GetString("Total_Scanned_Page", resourceCulture);
            }
        }

        internal static string Upgrading
        {
            get
            {
                return ResourceManager.GetString("Upgrading", resourceCulture);
            }
        }

        internal static string User_List
        {
            get
            {
                return ResourceManager.GetString("User_List", resourceCulture);
            }
        }

        internal static string Warning
        {
            get
            {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        internal static string Yes
        {
            get
            {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
