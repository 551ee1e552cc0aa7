using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>042's individual address-book copier on 043's IndvAddressBookService, on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class IndvAddressBookCopierTests : MarshalByRefObject
	{
		private static IDeviceIndvAddressBookController Books()
		{
			AdaptorParams adaptorParams = new AdaptorParams(DiscoveredDevice.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			adaptorParams.AdaptorSoapParams.SetRequestVersion(SoapParams.FeatureList.AO_KMWSDL, "1.0");
			IDeviceIndvAddressBookController books = DeviceAddressBookIndividualController.GetNecessaryController(adaptorParams.AdaptorSnmpParams, adaptorParams, DeviceListProgram.Model, new[] { "Admin", "Admin" });
			books.LoadIndividualDataViaCallBack(null);
			return books;
		}

		/// <summary>
		/// A book of the stand-in goes into a file (source the device, the file destination), is
		/// removed from the stand-in, and comes back into it from the file.
		/// </summary>
		[Fact]
		public void IndividualAddressBookGoesToAFileAndFromItIntoTheStandIn()
		{
			// the stand-in's books are only the one added (earlier runs' books would be copied too)
			IDeviceIndvAddressBookController books = Books();
			for (int i = 1; i <= books.GetModel().MaxIndivAddress; i++)
				if (books.GetIndvMainRecord(i) != null)
					books.RemoveIndividualRecord(i);
			books.Submit();
			books = Books();
			// the first free number from 1: the controller lists 0 as free too, and the copier reads books 1 to the model's maximum
			int id = books.GetUnusedIndvIndexes(true).First(i => i > 0);
			string name = "Copied " + DateTime.Now.Ticks % 100000;
			books.AddIndividualRecord(new IndvAddressValue(id) { DisplayName = name, Sharing = "Off" });
			books.Submit();
			string workspace = DiscoveredDevice.Workspace;
			string device = DiscoveredDevice.DeviceId;
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "books.xml");
			DeviceListProgram.OnWorkspace<IndvAddressBookCopierTests, bool>(workspace, (program, test) => {
				test.Export(device, file);
				Assert.Contains(name, File.ReadAllText(file));
				books = Books();
				books.RemoveIndividualRecord(id);
				books.Submit();
				test.Import(device, file);
				return true;
			});
			books = Books();
			IndvAddressValue copied = null;
			for (int i = 1; i <= books.GetModel().MaxIndivAddress && copied == null; i++)
				if (books.GetIndvMainRecord(i) != null && books.GetIndvMainRecord(i).DisplayName == name)
					copied = books.GetIndvMainRecord(i);
			Assert.NotNull(copied);
			books.RemoveIndividualRecord(copied.IndvID);
			books.Submit();
		}

		/// <summary>In the program's domain: source the device, destination the file, copy.</summary>
		public void Export(string id, string file)
		{
			IndvAddressBookCopier copier = DeviceListProgram.Copier<IndvAddressBookCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			VMBCopierTests.Closing(() => copier.SetSourceDevice(id));
			copier.SetDestinationFile(file);
			VMBCopierTests.Closing(copier.Copy);
		}

		/// <summary>In the program's domain: source the file, destination the device (its books kept), copy.</summary>
		public void Import(string id, string file)
		{
			IndvAddressBookCopier copier = DeviceListProgram.Copier<IndvAddressBookCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			VMBCopierTests.Closing(() => copier.SetSourceFile(file));
			VMBCopierTests.Closing(copier.Copy);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
