/*
 * Checks that opening an individual address-book controller with the wrong Admin password fails.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>The individual address books of the stand-in device, through its address_book web service.</summary>
    [Collection("controllers")]
    public class IndvAddressBookTests
    {
        private static IDeviceIndvAddressBookController Controller(string password)
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = password;
            adaptorParams.AdaptorSoapParams.SetRequestVersion(SoapParams.FeatureList.AO_KMWSDL, "1.0");
            // The controller is chosen from the SNMP parameters, the model and the credentials.
            // The same pair is also set on the SOAP parameters, along with the AO_KMWSDL version.
            return DeviceAddressBookIndividualController.GetNecessaryController(adaptorParams.AdaptorSnmpParams, adaptorParams, ControllersStandIn.Model, new[] { "Admin", password });
        }

        [Fact]
        public void AWrongPasswordGivesTheLoginError()
        {
            // The factory itself throws, so a failed login shows up before any address-book call
            // is made.
            Assert.Throws<IndvAddressBookAuthenticationException>(() => Controller("wrong"));
        }
    }
}
