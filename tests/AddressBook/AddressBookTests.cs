using System;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using IndvAddressValue = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvAddressValue;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using OneTouchAddressType = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType;
using Xunit;

namespace Fenvevo.Tests.AddressBook
{
	/// <summary>
	/// 010's address-book window on the shared address book of the stand-in device (its address_book
	/// web service), from the program's start, on the shared discovered-device workspace.
	/// </summary>
	[Collection("controllers")]
	public class AddressBookTests
	{
		/// <summary>The stand-in's shared address book, read through the controller as the window reads it.</summary>
		private static IDeviceAddressBookController Book()
		{
			AdaptorParams adaptorParams = new AdaptorParams("127.0.0.1");
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			return DeviceAddressBookController.GetNecessaryController(adaptorParams.AdaptorSnmpParams, adaptorParams, "Stand-in MFP", new[] { "Admin", "Admin" });
		}

		/// <summary>A contact and a group put into the stand-in (replacing what earlier runs left there).</summary>
		private static string Seed()
		{
			IDeviceAddressBookController book = Book();
			for (int i = 1; i <= book.GetPersonalRecordsCount(); i++) book.RemovePersonalRecord(book.GetPersonalTOCRecord(i).Id);
			for (int i = 1; i <= book.GetGroupRecordsCount(); i++) book.RemoveGroupRecord(book.GetGroupTOCRecord(i).Id);
			string name = "Dave " + DateTime.Now.Ticks % 100000;
			book.AddPersonalRecord(new PersonalAddressValue { DisplayName = name, MailAddress = "dave@example.com" });
			book.AddGroupRecord(new GroupAddressValue { DisplayName = "Group of " + name });
			book.Submit();
			return name;
		}

		/// <summary>`-o AddressBook -a 127.0.0.1 -w` the discovered workspace lists the stand-in's contacts and groups.</summary>
		[Fact]
		public void LauncherListsTheStandInsContactsAndGroups()
		{
			string workspace = DiscoveredDevice.Workspace;
			string name = Seed();
			var seen = AddressBookProgram.Run(new[] { "-o", "AddressBook", "-a", "127.0.0.1", "-w", workspace }, "launcher");
			Assert.Contains(seen, s => s.StartsWith("rows: ") && s.Contains("|" + name + "|dave@example.com|") && s.Contains("|Group of " + name + "|"));
		}

		/// <summary>Device > Address Book on the discovered device (enabled: its record says it has an address book) opens the same list.</summary>
		[Fact]
		public void DeviceMenuOpensTheAddressBook()
		{
			string workspace = DiscoveredDevice.Workspace;
			string name = Seed();
			var seen = AddressBookProgram.Run(new[] { "-w", workspace }, "menu");
			Assert.Contains("enabled: True", seen);
			Assert.Contains(seen, s => s.StartsWith("rows: ") && s.Contains("|" + name + "|") && s.Contains("|Group of " + name + "|"));
		}

		/// <summary>
		/// In the window a contact (the number 5 picked) and a group (with the contact as member) are
		/// added, renamed and deleted; the stand-in holds each change (the contact listed as read back: No. 5).
		/// </summary>
		[Fact]
		public void ContactsAndGroupsChangedInTheWindowReachTheStandIn()
		{
			string workspace = DiscoveredDevice.Workspace;
			Seed();
			var seen = AddressBookProgram.Run(new[] { "-o", "AddressBook", "-a", "127.0.0.1", "-w", workspace }, "edit");
			var rows = seen.Where(s => s.StartsWith("rows: ")).ToList();
			Assert.True(rows.Count == 4, string.Join("\n", seen));
			Assert.Contains("5|Carol|carol@example.com|", rows[0]);
			Assert.Contains("|Crew|", rows[1]);
			Assert.Contains("|Caroline|", rows[2]);
			Assert.Contains("|Crew 2|", rows[2]);
			Assert.Equal("rows: ", rows[3]);
			IDeviceAddressBookController book = Book();
			Assert.Equal(0, book.GetPersonalRecordsCount());
			Assert.Equal(0, book.GetGroupRecordsCount());
		}

		/// <summary>
		/// Device > Address Book's one-touch keys list the stand-in's keys (panel_setting); a key added
		/// in the key dialog for the contact it offers (the one no key sends to) is held by the stand-in;
		/// a key clicked is edited from the Edit button, renamed, and listed and held under its new name.
		/// </summary>
		[Fact]
		public void OneTouchKeyAddedInTheWindowReachesTheStandIn()
		{
			string workspace = DiscoveredDevice.Workspace;
			IDeviceAddressBookController book = Book();
			string name = Seed();
			book.LoadAll();
			for (int i = 1; i <= book.GetGroupRecordsCount(); i++) book.RemoveGroupRecord(book.GetGroupTOCRecord(i).Id);
			book.AddPersonalRecord(new PersonalAddressValue { DisplayName = "Erin", MailAddress = "erin@example.com" });
			book.Submit();
			int dave = Enumerable.Range(1, book.GetPersonalRecordsCount()).Select(book.GetPersonalTOCRecord).First(p => p.DisplayName == name).Id;
			int erin = Enumerable.Range(1, book.GetPersonalRecordsCount()).Select(book.GetPersonalTOCRecord).First(p => p.DisplayName == "Erin").Id;
			book.ReInitializeOneTouchKey();
			for (int i = 1; i <= book.GetOneTouchKeysCount(); i++) book.RemoveOneTouchKeyRecord(book.GetOneTouchKeyRecordByIndex(i).Id);
			book.AddOneTouchKeyRecord(new OneTouchKeyValue { Id = -1, DisplayName = "Front desk", AddressId = dave, AddressType = OneTouchAddressType.EMAIL });
			book.SubmitOneTouchKeys();

			var seen = AddressBookProgram.Run(new[] { "-o", "AddressBook", "-a", "127.0.0.1", "-w", workspace }, "keys");
			var rows = seen.Where(s => s.StartsWith("rows: ")).ToList();
			Assert.True(rows.Count == 4 && seen.Contains("edit enabled: True"), string.Join("\n", seen));
			Assert.Contains("|Front desk|" + dave + "|Email|dave@example.com|", rows[0]);
			Assert.Contains("|Erin|erin@example.com|", rows[1]);
			book.ReInitializeOneTouchKey();
			var keys = Enumerable.Range(1, book.GetOneTouchKeysCount()).Select(book.GetOneTouchKeyRecordByIndex).ToList();
			Assert.Contains(keys, k => k.AddressId == erin && k.AddressType == OneTouchAddressType.EMAIL && k.DisplayName == "Erin");
			Assert.Contains("|Erin|" + erin + "|Email|erin@example.com|", rows[2]);
			Assert.Contains("|Front office|" + dave + "|Email|dave@example.com|", rows[3]);
			Assert.Contains("|Erin|" + erin + "|", rows[3]);
			book.ReInitializeOneTouchKey();
			Assert.Contains(Enumerable.Range(1, book.GetOneTouchKeysCount()).Select(book.GetOneTouchKeyRecordByIndex), k => k.AddressId == dave && k.DisplayName == "Front office");
		}

		/// <summary>
		/// Device > Individual Address Book, a book opened, Add Group: the group dialog closed while its
		/// load still waits for the device; the load ends and frees the book window's loader.
		/// </summary>
		[Fact]
		public void IndividualGroupDialogClosedDuringItsLoadFreesTheLoader()
		{
			AdaptorParams adaptorParams = new AdaptorParams("127.0.0.1");
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			adaptorParams.AdaptorSoapParams.SetRequestVersion(SoapParams.FeatureList.AO_KMWSDL, "1.0");
			IDeviceIndvAddressBookController books = DeviceAddressBookIndividualController.GetNecessaryController(adaptorParams.AdaptorSnmpParams, adaptorParams, "Stand-in MFP 1000", new[] { "Admin", "Admin" });
			books.LoadIndividualDataViaCallBack(null);
			int id = books.GetUnusedIndvIndexes(true).Last();
			books.AddIndividualRecord(new IndvAddressValue(id) { DisplayName = "Crew book", Sharing = "Off" });
			books.Submit();
			try {
				var seen = AddressBookProgram.Run(new[] { "-o", "IndividualAddressBook", "-a", "127.0.0.1", "-w", DiscoveredDevice.Workspace }, "closeload");
				Assert.True(seen.Contains("loader free: True"), string.Join("\n", seen));
			} finally {
				books.LoadIndividualDataViaCallBack(null);
				books.RemoveIndividualRecord(id);
				books.Submit();
			}
		}

		/// <summary>Individual address books, Add Address Book: sharing On (by specified users) enables the local user list.</summary>
		[Fact]
		public void SpecifiedUsersSharingEnablesTheUserList()
		{
			var seen = AddressBookProgram.Run(new[] { "-o", "IndividualAddressBook", "-a", "127.0.0.1", "-w", DiscoveredDevice.Workspace }, "sharing");
			Assert.True(seen.Contains("user list enabled: True"), string.Join("\n", seen));
		}

		/// <summary>
		/// Device > Individual Address Book, Add Address Book, OK while the account database does not answer:
		/// the failure of the account read is shown and the dialog stays open.
		/// </summary>
		[Fact]
		public void FailedAccountReadOnOkIsShownAndKeepsTheDialogOpen()
		{
			string port = Environment.GetEnvironmentVariable("Firebird_Port");
			try {
				var seen = AddressBookProgram.Run(new[] { "-w", DiscoveredDevice.Workspace }, "accountsread");
				string shown = seen.FirstOrDefault(s => s.StartsWith("message: "));
				Assert.True(shown != null && shown.Contains("Unable to complete network request") && seen.Contains("dialog open: True"), string.Join("\n", seen));
			} finally {
				Environment.SetEnvironmentVariable("Firebird_Port", port);
			}
		}

		/// <summary>In the key dialog the groups-only filter entry leaves only the groups offered.</summary>
		[Fact]
		public void KeyDialogGroupsFilterOffersOnlyGroups()
		{
			IDeviceAddressBookController book = Book();
			string name = Seed();
			book.LoadAll();
			book.ReInitializeOneTouchKey();
			for (int i = 1; i <= book.GetOneTouchKeysCount(); i++) book.RemoveOneTouchKeyRecord(book.GetOneTouchKeyRecordByIndex(i).Id);
			book.AddOneTouchKeyRecord(new OneTouchKeyValue { Id = -1, DisplayName = "Dave fax", AddressId = book.GetPersonalTOCRecord(1).Id, AddressType = OneTouchAddressType.FAX });
			book.SubmitOneTouchKeys();
			var seen = AddressBookProgram.Run(new[] { "-o", "AddressBook", "-a", "127.0.0.1", "-w", DiscoveredDevice.Workspace }, "filter");
			string rows = seen.FirstOrDefault(s => s.StartsWith("rows: "));
			Assert.True(rows != null && rows.Contains("|Group of " + name + "|") && !rows.Contains("dave@example.com"), string.Join("\n", seen));
		}

		/// <summary>A group with no name is refused with the code's message, and nothing reaches the stand-in.</summary>
		[Fact]
		public void GroupWithoutNameIsRefused()
		{
			string workspace = DiscoveredDevice.Workspace;
			Seed();
			var seen = AddressBookProgram.Run(new[] { "-o", "AddressBook", "-a", "127.0.0.1", "-w", workspace }, "emptyname");
			string shown = seen.FirstOrDefault(s => s.StartsWith("message: "));
			Assert.True(shown != null, string.Join("\n", seen));
			Assert.Equal(seen.First(s => s.StartsWith("code's message: ")).Substring("code's message: ".Length), shown.Substring("message: ".Length));
			Assert.Equal(1, Book().GetGroupRecordsCount());
		}
	}
}
