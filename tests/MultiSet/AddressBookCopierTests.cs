using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.MultiSet
{
	/// <summary>042's AddressBook copier on 043's AddressBookService, on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class AddressBookCopierTests : MarshalByRefObject
	{
		/// <summary>
		/// A CSV file of two contacts (no numbers in it) replaces the stand-in's shared address book:
		/// the stand-in holds both, each under a number of its own.
		/// </summary>
		[Fact]
		public void CsvFileOfTwoContactsIsCopiedToTheStandIn()
		{
			string workspace = DiscoveredDevice.Workspace;
			string id = DiscoveredDevice.DeviceId;
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "two.csv");
			File.WriteAllText(file, "Name,E-Mail,FTPHost Name,SMBHost Name,FAX No.\r\n'Ann Copy,'ann@example.com,',','\r\n'Ben Copy,'ben@example.com,',','\r\n");
			DeviceListProgram.OnWorkspace<AddressBookCopierTests, bool>(workspace, (program, test) => { test.Import(id, file); return true; });
			AdaptorParams adaptorParams = new AdaptorParams(DiscoveredDevice.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			IDeviceAddressBookController book = DeviceAddressBookController.GetNecessaryController(adaptorParams.AdaptorSnmpParams, adaptorParams, DeviceListProgram.Model, new[] { "Admin", "Admin" });
			var contacts = Enumerable.Range(1, book.GetPersonalRecordsCount()).Select(book.GetPersonalTOCRecord).ToList();
			Assert.Equal(new[] { "Ann Copy|ann@example.com", "Ben Copy|ben@example.com" }, contacts.Select(c => c.DisplayName + "|" + c.MailAddress).OrderBy(s => s));
			Assert.Equal(2, contacts.Select(c => c.Id).Distinct().Count());
			contacts.ForEach(c => book.RemovePersonalRecord(c.Id));
			book.Submit();
		}

		/// <summary>A CSV file in the old layout by column (no subname column outside Japanese, Chinese and
		/// Korean locales) gives its second column as the contact's recipient on the stand-in.</summary>
		[Fact]
		public void OldLayoutCsvFileGivesTheRecipient()
		{
			string file = Path.Combine(Database.WorkspaceProgram.NewWorkspaceFolder(), "old.csv");
			File.WriteAllText(file, string.Join(",", Enumerable.Range(0, 17).Select(i => "C" + i)) + "\r\n'Old Copy,'Old Recipient,',','old@example.com" + string.Concat(Enumerable.Repeat(",'", 12)) + "\r\n");
			DeviceListProgram.OnWorkspace<AddressBookCopierTests, bool>(DiscoveredDevice.Workspace, (program, test) => { test.Import(DiscoveredDevice.DeviceId, file); return true; });
			AdaptorParams adaptorParams = new AdaptorParams(DiscoveredDevice.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			IDeviceAddressBookController book = DeviceAddressBookController.GetNecessaryController(adaptorParams.AdaptorSnmpParams, adaptorParams, DeviceListProgram.Model, new[] { "Admin", "Admin" });
			var contacts = Enumerable.Range(1, book.GetPersonalRecordsCount()).Select(i => book.GetPersonalRecord(book.GetPersonalTOCRecord(i).Id)).ToList();
			contacts.ForEach(c => book.RemovePersonalRecord(c.Id));
			book.Submit();
			Assert.Equal("Old Recipient", contacts.Single(c => c.DisplayName == "Old Copy").SendAddrName);
		}

		/// <summary>In the program's domain: destination the device (its book replaced), source the file (picked by the source file step's Browse), copy.</summary>
		public void Import(string id, string file)
		{
			AddressBookCopier copier = DeviceListProgram.Copier<AddressBookCopier>();
			copier.SetDestinationType(DeviceListProgram.Model);
			copier.SetDestinationDevices(new List<string> { id });
			copier.DeletePreviousSettings = true;
			VMBCopierTests.PickedByBrowse(copier, file);
			VMBCopierTests.Closing(copier.Copy);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
