using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Tests.DeviceJobs;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>The individual address-book window (082 on 061's controllers), from the program's start against the stand-in device.</summary>
    [Collection("controllers")]
    public class IndividualAddressBookAppTests
    {
        /// <summary>`-o IndividualAddressBook -a 127.0.0.1` lists the stand-in's books (one added through the controller first).</summary>
        [Fact]
        public void LauncherListsTheStandInsBooks()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(dir, "stubs/device/users/start")))
                dir = System.IO.Path.GetDirectoryName(dir);
            using (var start = System.Diagnostics.Process.Start("bash", "\"" + System.IO.Path.Combine(dir, "stubs/device/users/start") + "\""))
                start.WaitForExit(60000);
            AdaptorParams adaptorParams = new AdaptorParams("127.0.0.1");
            adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
            adaptorParams.AdaptorSoapParams.SetRequestVersion(SoapParams.FeatureList.AO_KMWSDL, "1.0");
            IDeviceIndvAddressBookController controller = DeviceAddressBookIndividualController.GetNecessaryController(
                adaptorParams.AdaptorSnmpParams, adaptorParams, DeviceJobsProgram.Model, new[] { "Admin", "Admin" });
            controller.LoadIndividualDataViaCallBack(null);
            // the stand-in keeps its books between runs: when all numbers are taken, the last book goes
            var free = controller.GetUnusedIndvIndexes(true);
            if (free.Count < 2) {
                controller.RemoveIndividualRecord(controller.GetModel().MaxIndivAddress);
                controller.Submit();
                controller.LoadIndividualDataViaCallBack(null);
                free = controller.GetUnusedIndvIndexes(true);
            }
            int id = free[free.Count - 1];
            string name = "App " + DateTime.Now.Ticks % 100000;
            controller.AddIndividualRecord(new IndvAddressValue(id) { DisplayName = name, Sharing = "Off" });
            controller.Submit();

            // the stand-in as the add-device wizard's discovery and polling put it into a workspace
            string workspace = DiscoveredDevice.Workspace;
            try {
                var rows = DeviceJobsProgram.Run(new[] { "-o", "IndividualAddressBook", "-a", "127.0.0.1", "-w", workspace }, "AddressBookIndividualForm");
                // the window lists the device's books, a row each: number and name, the one added among them
                Assert.Contains(rows, r => r.StartsWith(id + "|" + name));
            } finally {
                // the stand-in put back: the book added goes
                controller.LoadIndividualDataViaCallBack(null);
                controller.RemoveIndividualRecord(id);
                controller.Submit();
            }
        }

        /// <summary>Device > Individual Address Book…, Add Address Book: the book dialog (its sharing
        /// list and the device's users read) sends the book typed to the device; the book clicked in the
        /// list, Edit renames it on the device (under Mono the click was not counted: Edit did nothing).</summary>
        [Fact]
        public void BookAddedInTheWindowIsOnTheDevice()
        {
            string name = "Menu " + DateTime.Now.Ticks % 100000;
            // the program ends once the stand-in keeps the book renamed (its web services' state file holds it)
            var grids = Fenvevo.Tests.DeviceControl.DeviceMenuProgram.Run("IndividualAddressBook", new[] { "Add Address Book", "=" + name, "OK", "!" + name, "Edit", "=" + name + " 2", "OK" }, "AddressBookIndividualForm", "soap.json", name + " 2");
            AdaptorParams adaptorParams = new AdaptorParams("127.0.0.1");
            adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
            adaptorParams.AdaptorSoapParams.SetRequestVersion(SoapParams.FeatureList.AO_KMWSDL, "1.0");
            IDeviceIndvAddressBookController controller = DeviceAddressBookIndividualController.GetNecessaryController(
                adaptorParams.AdaptorSnmpParams, adaptorParams, DeviceJobsProgram.Model, new[] { "Admin", "Admin" });
            controller.LoadIndividualDataViaCallBack(null);
            // the stand-in put back: the book added goes
            var added = new System.Collections.Generic.List<IndvAddressValue>();
            var unused = controller.GetUnusedIndvIndexes(true);
            for (int id = 1; id <= controller.GetModel().MaxIndivAddress; id++) {
                IndvAddressValue book = unused.Contains(id) ? null : controller.GetIndvMainRecord(id);
                if (book != null && (book.DisplayName == name || book.DisplayName == name + " 2"))
                    added.Add(book);
            }
            foreach (IndvAddressValue book in added)
                controller.RemoveIndividualRecord(book.IndvID);
            controller.Submit();
            Assert.Equal("pressed: 7", grids[grids.Count - 1]);
            Assert.Equal(name + " 2", Assert.Single(added).DisplayName);
        }
    }
}
