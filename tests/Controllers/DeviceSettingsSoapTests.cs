using System;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>A device_setting operation of 016's DeviceSettingService proxy against the stand-in device.</summary>
    [Collection("controllers")]
    public class DeviceSettingsSoapTests
    {
        [Fact]
        public void APrinterSettingIsSetAndReadBack()
        {
            DeviceSettingService service = new DeviceSettingService();
            service.Url = service.Url.Replace("http://127.0.0.1:9090", "http://" + ControllersStandIn.Address + ":9090");
            int copies = 2 + (int)(DateTime.Now.Ticks % 97);

            PRINTER_SETTING_ENTRY information = new PRINTER_SETTING_ENTRY();
            information.page_set = new PAGE_SET_ENTRY();
            information.page_set.copies = copies;
            information.page_set.copiesSpecified = true;
            set_printer_settingRequest set = new set_printer_settingRequest();
            set.type = PRINTER_SETTING_ENTRY_TYPE.ALL;
            set.information = information;
            Assert.Equal(RESULT_CODE_TYPE.SUCCESS, service.set_printer_setting(set).result);

            get_printer_settingRequest get = new get_printer_settingRequest();
            get.type = PRINTER_SETTING_ENTRY_TYPE.ALL;
            get_printer_settingResponse read = service.get_printer_setting(get);
            Assert.Equal(RESULT_CODE_TYPE.SUCCESS, read.result);
            Assert.Equal(copies, read.information.page_set.copies);
        }
    }
}
