using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvevo.Device.Applications.DeviceMediaCatalog;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Tests.DeviceControl;
using Xunit;

namespace Fenvevo.Tests.MediaCatalog
{
	/// <summary>
	/// 075's media catalog on 065's MediaCatalogController, on the device the add-device wizard found:
	/// Device > Media Profiles lists the stand-in's profiles; a profile file imported through the
	/// windows' UIController adds and changes media profiles and custom sizes on the stand-in; a size
	/// outside the stand-in's range is refused; the Manage Media Profiles wizard copies them through a
	/// ZIP file. Each test starts from and leaves the stand-in's first profiles
	/// (stubs/device/media_catalog.py: Plain 80, Thick 160; A4, Letter).
	/// </summary>
	[Collection("controllers")]
	public class MediaCatalogTests : IDisposable
	{
		private const string SizeHeader = "\"Size_list\",\"Dimension_x\",\"Dimension_y\",\"Dimension_unit\",\"SizeProfileId\"\n";

		public MediaCatalogTests()
		{
			File.Delete(Path.Combine(DeviceMenuProgram.StandInDir, "media_catalog.json"));
		}

		public void Dispose()
		{
			File.Delete(Path.Combine(DeviceMenuProgram.StandInDir, "media_catalog.json"));
		}

		private static string File_(string name)
		{
			return Path.Combine(Path.GetTempPath(), "fenvevo-tests-mediacatalog-" + name);
		}

		/// <summary>Media profiles as "name weight" and sizes as "name x y", ';'-joined, read by a new UIController.</summary>
		private static string Profiles(UIController ui)
		{
			ui.LoadMediaValues();
			ui.LoadValues();
			return string.Join(";", ui.MediaGroupListObject.Select(m => m.GroupInformation.Name + " " + m.GroupInformation.Weight)
				.Concat(ui.SizeProfileListObject.Select(s => s.SizeProfileAttribute.Size_list + " " + s.SizeProfileAttribute.Dimension_x + " " + s.SizeProfileAttribute.Dimension_y)));
		}

		[Fact]
		public void MediaProfileWindowListsTheDevicesProfiles()
		{
			var grids = DeviceMenuProgram.Run("DeviceMediaProfile", new string[0], "MediaProfileForm", null, "Plain|80;Thick|160");
			Assert.Contains("Plain|80;Thick|160", grids);
		}

		/// <summary>The device's profiles exported to CSV, Plain changed to 90 and Glossy added, imported.</summary>
		[Fact]
		public void ImportedMediaProfilesAreAddedAndChangedOnTheDevice()
		{
			string result = DiscoveredDevice.Connection(c => {
				var ui = new UIController(c.DeviceId);
				ui.LoadMediaValues();
				string file = File_("media.csv");
				Assert.True(ui.StoreToCSVFile(file, ui.MediaGroupListObject.Where(m => m.GroupInformation.Name == "Plain").ToList()));
				string[] lines = File.ReadAllLines(file);
				string glossy = lines[1].Replace("\"1\"", "\"3\"").Replace("\"Plain\"", "\"Glossy\"").Replace("\"80\"", "\"120\"");
				File.WriteAllLines(file, new[] { lines[0], lines[1].Replace("\"80\"", "\"90\""), glossy });
				Assert.True(ui.DeserializeMediaProfiles(file));
				ui.ImportMediaProfiles();
				return Profiles(new UIController(c.DeviceId));
			});
			Assert.StartsWith("Thick 160;Plain 90;Glossy 120;", result);
		}

		/// <summary>A description with a comma, which the CSV writer quotes, reads back in its one column.</summary>
		[Fact]
		public void ACommaInAMediaProfilesDescriptionReadsBackFromCsv()
		{
			var group = new MediaGroupObj { MediaGroupId = "1", SizeProfileAttribute = new SizeProfileAttribute(), MediaAttribute = new MediaAttribute(),
				GroupInformation = new GroupInformation { Id = "1", Name = "Plain", Description = "white, 80 g", Weight = 80, WeightSupported = true },
				EngineAttribute = new EngineAttribute() };
			List<MediaGroupObj> read;
			Assert.True(CsvReaderWriter.MediaProfileStoreToFile(File_("comma.csv"), new List<MediaGroupObj> { group }));
			Assert.True(CsvReaderWriter.DeserializeMediaGroupFile(File_("comma.csv"), out read));
			Assert.Equal("white, 80 g 80", read[0].GroupInformation.Description + " " + read[0].GroupInformation.Weight);
		}

		/// <summary>A size of 215.9 x 279.4 saved to CSV and read back in a culture whose decimal separator is a comma.</summary>
		[Fact]
		public void AFractionalSizeReadsBackFromCsvInACommaCulture()
		{
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try {
				var size = new SizeProfileObj { SizeProfileId = "2", SizeProfileAttribute = new SizeProfileAttribute { Size_list = "Letter", Dimension_x = 215.9, Dimension_y = 279.4 } };
				List<SizeProfileObj> read;
				Assert.True(CsvReaderWriter.SizeProfileStoreToFile(File_("fraction.csv"), new List<SizeProfileObj> { size }));
				Assert.True(CsvReaderWriter.DeserializeSizeProfileFile(File_("fraction.csv"), out read));
				Assert.Equal(new[] { 215.9, 279.4 }, new[] { read[0].SizeProfileAttribute.Dimension_x, read[0].SizeProfileAttribute.Dimension_y });
			} finally {
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		/// <summary>Settings changed on a media group's copy leave the group as it was.</summary>
		[Fact]
		public void AMediaGroupsCopyIsChangedApartFromTheGroup()
		{
			var group = new MediaGroupObj { MediaGroupId = "1" };
			group.GroupInformation.Weight = 80;
			var copy = (MediaGroupObj)group.Clone();
			copy.GroupInformation.Weight = 90;
			copy.SizeProfileAttribute.Dimension_x = 300;
			copy.MediaAttribute.Name = "Glossy";
			copy.EngineAttribute.Deck_adjust = 2;
			Assert.Equal("80 0  0", group.GroupInformation.Weight + " " + group.SizeProfileAttribute.Dimension_x + " " + group.MediaAttribute.Name + " " + group.EngineAttribute.Deck_adjust);
		}

		/// <summary>A size of 2000 mm is refused by the device: the import throws the code's message and nothing changes.</summary>
		[Fact]
		public void ASizeOutsideTheDevicesRangeIsRefused()
		{
			File.WriteAllText(File_("size3.csv"), SizeHeader + "\"Huge\",\"2000\",\"300\",\"MILLI\",\"8002\"\n");
			string result = DiscoveredDevice.Connection(c => {
				var ui = new UIController(c.DeviceId);
				Assert.True(ui.DeserializeSizeProfiles(File_("size3.csv")));
				var refused = Assert.ThrowsAny<Exception>(() => ui.ImportSizeProfiles());
				Assert.Equal(ICSharpCode.Core.ResourceService.GetString("UNEXPECTED_RESPONSE"), refused.Message);
				return Profiles(new UIController(c.DeviceId));
			});
			Assert.Equal("Plain 80;Thick 160;A4 210 297;Letter 215.9 279.4", result);
		}

		/// <summary>With the stand-in's model listed for size profiles only, Device > Manage Media Profiles opens its wizard (Cancel pressed).</summary>
		[Fact]
		public void TheProfilesWizardOpensForAModelWithSizeProfilesOnly()
		{
			string conf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conf", "MediaCatalogModelGroup.xml");
			string was = File.ReadAllText(conf);
			File.WriteAllText(conf, System.Text.RegularExpressions.Regex.Replace(was, @"<media-profile>[\s\S]*?</media-profile>", ""));
			try {
				Assert.Equal("pressed: 1", DeviceMenuProgram.Run("DeviceManageProfiles", new[] { "Cancel" }, "ManageProfilesWizardDlg", null, null).Last());
			} finally {
				File.WriteAllText(conf, was);
			}
		}

		/// <summary>
		/// A custom size imported, then changed with a second one added. Then Device > Manage Media Profiles
		/// on the device selected in the list: both kinds from the device, saved to a ZIP file with the
		/// confirm step's Save to file; with the device's profiles cleared, the wizard again, the ZIP chosen
		/// as its source file, and Finish copies them back to the device (the standard sizes are not copied).
		/// </summary>
		[Fact]
		public void ImportedCustomSizesAreAddedAndChangedAndTheWizardCopiesTheProfilesThroughAZip()
		{
			string zip = File_("profiles.zip");
			File.Delete(zip);
			File.WriteAllText(File_("size1.csv"), SizeHeader + "\"Banner\",\"210\",\"900\",\"MILLI\",\"8000\"\n");
			File.WriteAllText(File_("size2.csv"), SizeHeader + "\"Banner\",\"297\",\"1200\",\"MILLI\",\"8000\"\n\"Postcard\",\"100\",\"148\",\"MILLI\",\"8001\"\n");
			string result = DiscoveredDevice.Connection(c => {
				var ui = new UIController(c.DeviceId);
				foreach (string name in new[] { "size1.csv", "size2.csv" }) {
					Assert.True(ui.DeserializeSizeProfiles(File_(name)));
					ui.ImportSizeProfiles();
				}
				return Profiles(new UIController(c.DeviceId));
			});
			Assert.EndsWith(";A4 210 297;Letter 215.9 279.4;Banner 297 1200;Postcard 100 148", result);
			// the export is through once the ZIP's end record (signature "PK" 5 6) is written; "pressed: N" tells a step that stuck
			var export = DeviceMenuProgram.Run("DeviceManageProfiles", new[] { "+Media Profiles", "+Size Profiles", "Next", "+From a device", "Next", "Next", "#0", "Next", "Save to file", "@" + zip },
				"ManageProfilesWizardDlg", zip, "PK\u0005\u0006");
			Assert.Equal("pressed: 10", export.Last());
			Assert.True(File.Exists(zip));
			File.WriteAllText(Path.Combine(DeviceMenuProgram.StandInDir, "media_catalog.json"), "{\"media\": [], \"size\": []}");
			var import = DeviceMenuProgram.Run("DeviceManageProfiles", new[] { "+Media Profiles", "+Size Profiles", "Next", "Next", "Browse", "@" + zip, "Next", "Finish" },
				"*", "media_catalog.json", "Postcard");
			Assert.Equal("pressed: 8", import.Last());
			Assert.Equal("Plain 80;Thick 160;Banner 297 1200;Postcard 100 148", DiscoveredDevice.Connection(c => Profiles(new UIController(c.DeviceId))));
		}
	}
}
