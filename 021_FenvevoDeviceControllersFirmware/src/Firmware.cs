/*
 * Identifies a firmware image from its raw bytes and fills a Firmware record with model, type,
 * version, category and component logic looked up through the ModelHandler singleton. Parse first
 * tries fixed-offset binary layouts. If none matches and the data is at most 102400 bytes, it
 * reads the bytes as ASCII text with '#'-lines dropped and searches keyword-tagged version strings
 * for several codename families. Each matched key gives a FirmwareItem, whose fields FillFirmware
 * or inline code copy into the record. Files with several components join versions and categories
 * with ':', and some branches narrow the model list to the models every component shares.
 * TryParseAquarius instead walks a chain of 32-byte DataInformationHeader blocks.
 */
using System;
using System.IO;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections.Generic;
using log4net;

namespace Fenvevo.Device.Controllers.FirmwareController
{
	public partial class Firmware
	{
		public Firmware ()
		{
		}

		/// <summary>
		/// Of the type names declared here, only FIRMWARE_TYPE_AQUARIUS is compared in this file,
		/// against the Type copied from a FirmwareItem in Parse's keyword branch.
		/// </summary>
		public readonly static string FIRMWARE_TYPE_IB2X = "IB2X";

		public readonly static string FIRMWARE_TYPE_WISECORE_PRN = "WISECOREPRN";

		public readonly static string FIRMWARE_TYPE_WISECORE_FAX = "WISECOREFAX";

		public readonly static string FIRMWARE_TYPE_ONECPU = "ONECPU";

		public readonly static String FIRMWARE_TYPE_WISECORE2 = "WISECORE2";

		public readonly static String FIRMWARE_TYPE_WISECORE3 = "WISECORE3";

		public readonly static String FIRMWARE_TYPE_AQUARIUS = "AQUARIUS";

		/// <summary>
		/// Codenames passed to ModelHandler.IsFirmwareForCodename by the is...Firmware helpers;
		/// isFalcon3Firmware tests keywords directly instead of using CODENAME_FALCON3.
		/// </summary>
		public readonly static String CODENAME_CASSIOPEA = "Cassiopea";

		public readonly static String CODENAME_DOLPHIN_NET = "DolphinNet";

		public readonly static String CODENAME_SATURN = "Saturn";

		public readonly static String CODENAME_5TH_PLUS = "5th+";

		public readonly static String CODENAME_FALCON3 = "Falcon3";
					
		public readonly static String CODENAME_DISCOVERY2 = "Discovery2";				

		public readonly static String FIRMWARE_TYPE_WISECORE3_ALPHARD2 = "WISECORE3_ALPHARD2";

		public readonly static String FIRMWARE_TYPE_KIZUNA = "KIZUNA";

		private static readonly string[] otherFirmwaresArray = new string[]{ "Other" };
		public readonly static List<String> OTHER_FIRMWARES = new List<string> (otherFirmwaresArray);

		private static ILog log = LogManager.GetLogger( "fenvevo.log." + typeof( Firmware ) );

		/// <summary>
		/// Anchored, so the whole string must be 16 characters: 3 alphanumerics, '_', 4
		/// alphanumerics, any character, 3 alphanumerics, any character, 3 alphanumerics. The
		/// unescaped '.' matches any character, so both 'ABC_DEFG.123.456' and 'ABC_DEFG-123-456'
		/// pass.
		/// </summary>
		private static readonly Regex patternVersion = new Regex("^[A-Za-z0-9]{3,3}_[A-Za-z0-9]{4,4}.[A-Za-z0-9]{3,3}.[A-Za-z0-9]{3,3}$");

		/// <summary>
		/// Block header of the Aquarius container: uint magic at offset 0, uint payload size at 4,
		/// 16 bytes of UTF-8 version at 12, uint checksum at 29, read in BitConverter's host byte
		/// order.
		/// </summary>
		private class DataInformationHeader
		{
			public DataInformationHeader()
			{
			}

			/// <summary>
			/// The source must hold at least position + 33 bytes, or BitConverter throws.
			/// </summary>
			public DataInformationHeader(byte[] source, int position)
			{
				magicNumber = BitConverter.ToUInt32(source, position);
				size = BitConverter.ToUInt32(source, position + 4);
				version = System.Text.Encoding.UTF8.GetString(source, position + 4 + 4 + 4, 16);
				checkSum = BitConverter.ToUInt32(source, position + 4 + 4 + 4 + 17);
			}

			/// <summary>
			/// Magic values that TryParseAquarius maps to the categories System, Engine and
			/// Optional Language; any other value rejects the file.
			/// </summary>
			public const uint CONTROLLER_ID = 0x434F4646;

			public const uint ENGINE_ID     = 0x454F4646;

			public const uint OPT_LANG_ID   = 0x4F4F4646;


			private uint magicNumber = 0;
			public uint MagicNumber {
				get { return magicNumber; }
				set { magicNumber = value; }
			}

			private uint size = 0;
			public uint Size {
				get { return size; }
				set { size = value; }
			}

			private string version;
			public string Version {
				get { return version; }
				set { version = value; }
			}

			private uint checkSum = 0;
			public uint CheckSum {
				get { return checkSum; }
				set { checkSum = value; }
			}
		}

		/// <summary>
		/// Returns null for null data, for data over 102400 bytes that no binary layout matched,
		/// and when the keyword branch meets an unknown key. Otherwise it returns a record, which
		/// in the last fallback may still carry the default FileDoesNotExist status. firmwareSource
		/// is only used to locate companion files beside it.
		/// </summary>
		public static Firmware Parse(byte[] data, FileInfo firmwareSource)
		{
			if (data == null)
				return null;

			Firmware firmware = new Firmware();
			firmware.rawData = data;

			string key; FirmwareItem fwItem;
			ModelHandler mh = ModelHandler.Instance;

			/* Obsolete firmwares */
			if (data.Length >= 124)
			{
				// Oldest layout: four ASCII bytes at offset 120 must read 'IB-2', compared
				// case-insensitively.
				key = System.Text.Encoding.ASCII.GetString(data, 120, 4);

				if (key.Equals("IB-2", StringComparison.InvariantCultureIgnoreCase))
				{
					// Looks for the key terminator, a byte of value 5 or 11, from offset 123 up to
					// 1023; data must reach that byte or 1024 bytes for the scan to stay in range.
					int pos = 123;

					for (; pos < 1024; pos++)
					{
						if (data[pos] == (char)5 || data[pos] == (char)11)
							break;
					}

					// The key runs from 120 up to two bytes before the terminator; e.g. a
					// terminator at 130 gives a count of 130 - 120 - 1 = 9, bytes 120 to 128.
					key = System.Text.Encoding.ASCII.GetString(data, 120, pos - 120 - 1);

					// The version starts just after the terminator and ends at the next zero byte
					// or at 1024; subtracting pos turns that end index into a count, e.g. start
					// 131 and zero at 140 give 9.
					pos++;
					int length = pos;
					for (; length < 1024; length++)
					{
						if (data[length] == (char)0)
							break;
					}

					length -= pos;

					// No matching item falls through to the next layout instead of failing.
					fwItem = mh.GetFirmwareByKey(key, true);
					if (fwItem != null)
					{
						FillFirmware(firmware, fwItem);
						firmware.version = System.Text.Encoding.ASCII.GetString(data, pos, length).Trim();
						firmware.status = FirmwareStatus.Ok;
						return firmware;
					}
				}
			}

			if (data.Length >= 1024)
			{
				// Second layout: a 6-character key at offset 84, with the 16 bytes from the same
				// offset used as the version.
				key = System.Text.Encoding.ASCII.GetString(data, 84, 6);
				fwItem = mh.GetFirmwareByKey(key, false);
				if (fwItem != null)
				{
					FillFirmware(firmware, fwItem);
					firmware.version = System.Text.Encoding.ASCII.GetString(data, 84, 16).Trim();
					firmware.status = FirmwareStatus.Ok;
					return firmware;
				}
			}

			if (data.Length >= 1024)
			{
				// Third layout: a 16-byte version at offset 446; its 6-character prefix is looked
				// up first, then its 4-character prefix.
				string versionString = System.Text.Encoding.ASCII.GetString(data, 446, 16);

				key = versionString.Substring(0, 6);
				fwItem = mh.GetFirmwareByKey(key, true);

				if (fwItem == null)
				{
					key = versionString.Substring(0, 4);
					fwItem = mh.GetFirmwareByKey(key, true);
				}

				if (fwItem != null)
				{
					FillFirmware(firmware, fwItem);
					firmware.version = System.Text.Encoding.ASCII.GetString(data, 446, 16).Trim();
					firmware.status = FirmwareStatus.Ok;
					return firmware;
				}
			}

			// Larger inputs that matched no binary layout are rejected before the text scan.
			if (data.Length > 102400)
				return null;

			//Cassiopea
			else
			{
				// Lines are split on '\n' only and those starting with '#' are dropped, so
				// commented-out tags never match later searches; each kept line is re-ended with
				// '\n'.
				var tdata = new ASCIIEncoding().GetString(data, 0, data.Length);
                string[] lines = tdata.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                tdata = "";
                foreach (var line in lines)
                {
                    var ln = line;
                    if (!ln.StartsWith("#")) tdata += ln + "\n";
                }

				if (isCassiopeaFirmware(tdata) || is5thPlusFirmware(tdata) || isDolphinNetFirmware(tdata))
				{
					// A VER_ tag in the manifest text means versions are read from the manifest
					// itself; otherwise each component's version is read from a companion file
					// whose path replaces "_NWDL" in the source path with the component suffix.
					bool isNewVerFormat = false;
					if (tdata.Contains("VER_CTRL") || tdata.Contains("VER_ENGN") || tdata.Contains("VER_CLUT") || tdata.Contains("VER_OPT"))
						isNewVerFormat = true;

					string compLogic = "";
					firmware.version = "";
					firmware.category = "";
					string binaryName = "";
					string binaryContents = "";
					// Components are visited in fixed order, System, Engine, Color Table, Optional
					// Language, which is also the order of the joined version and category
					// strings.
					for (int i = 0; i < 4; i++)
					{
						string verKey = "";
						switch (i)
						{
							case 0:
								verKey = "KERVER";
								if (isNewVerFormat)
									verKey = "VER_CTRL";
								else
								{
									if (tdata.IndexOf("CTRL") >= 0 && tdata.IndexOf("#CTRL") == -1)
										binaryName = firmwareSource.FullName.Replace("_NWDL", "_CTRL");
								}
								compLogic = "System";
								break;
							case 1:
								verKey = "ENGNVER";
								if (isNewVerFormat)
									verKey = "VER_ENGN";
								else
								{
									if (tdata.IndexOf("ENGN") >= 0 && tdata.IndexOf("#ENGN") == -1)
										binaryName = firmwareSource.FullName.Replace("_NWDL", "_ENGN");
								}
								compLogic = "Engine";
								break;
							case 2:
								verKey = "CLUTVER";
								if (isNewVerFormat)
									verKey = "VER_CLUT";
								else
								{
									if (tdata.IndexOf("CLUT") >= 0 && tdata.IndexOf("#CLUT") == -1)
										binaryName = firmwareSource.FullName.Replace("_NWDL", "_CLUT");
								}
								compLogic = "Color Table";
								break;
							case 3:
								verKey = "MSGVER";
								if (isNewVerFormat)
									verKey = "VER_OPT";
								else
								{
									if (tdata.IndexOf("OPT") >= 0 && tdata.IndexOf("#OPT") == -1)
										binaryName = firmwareSource.FullName.Replace("_NWDL", "_OPT");
								}
								compLogic = "Optional Language";
								break;
						}

						string verString = "";

						string verEx = "";
						if (!isNewVerFormat)
						{
							/* read binary data */
							byte[] databin = new byte[1024];
							// Only the first 1024 bytes of the companion file are read; a missing
							// or unreadable file (including an empty path) becomes an empty
							// buffer, so the tag search fails and the component is skipped.
							try
							{
								using (FileStream file = new FileInfo(binaryName).OpenRead())
								{
									file.Read(databin, 0, 1024);
								}
							}
							catch (Exception)
							{
								databin = new byte[0];
							}

							var fileContents = new ASCIIEncoding().GetString(databin, 0, databin.Length);

							lines = fileContents.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
							binaryContents = "";
                            foreach (var line in lines)
                            {
                                var ln = line;
                                if (!ln.StartsWith("#")) binaryContents += ln + "\n";
                            }
							if (binaryContents.IndexOf(verKey) < 0)
							{
								continue;
							}
							// Skips 7 characters from the tag start and trims; the next 6
							// characters are the lookup key and the first 16 the version, so fewer
							// than 16 remaining characters make Substring throw.
							binaryContents = binaryContents.Substring(binaryContents.IndexOf(verKey) + 7);
							binaryContents = binaryContents.Trim();

							key = binaryContents.Substring(0, 6);
						}
						else
						{
							if (tdata.IndexOf(verKey) < 0)
							{
								continue;
							}
							verEx = tdata.Substring(tdata.IndexOf(verKey) + verKey.Length);
							verEx = verEx.Trim();
							key = verEx.Substring(0, 6);
						}

						// The record takes model, type and compLogic from the last component whose
						// key resolves.
						fwItem = mh.GetFirmwareByKey(key);
						if (fwItem != null)
						{
							Firmware pseudo = new Firmware();

							FillFirmware(pseudo, fwItem);
							firmware.model = pseudo.model;
							firmware.compLogic = pseudo.compLogic;
							firmware.type = pseudo.type;
							// Assigned while still null or when the item has a non-empty value, so
							// a later empty value never clears an earlier one.
							if (firmware.ResetVersion == null || !String.IsNullOrEmpty(fwItem.ResetVersion))
								firmware.ResetVersion = fwItem.ResetVersion;
						}

						// Once any component has resolved, model stays non-null, so later
						// components append their version and category even when their own key was
						// not found.
						if (firmware.model != null)
						{
							verString = isNewVerFormat ? verEx.Substring(0, 16) : binaryContents.Substring(0, 16);
							verString = verString.Trim();

							// E.g. System version 'A' then Engine version 'B' give version 'A:B'
							// and category 'System:Engine'.
							firmware.version += ((firmware.version.Length > 0 ? ":" : "") + verString);

							firmware.category += ((firmware.category.Length > 0 ? ":" : "") + compLogic);
							firmware.status = FirmwareStatus.Ok;
						}
					}
					return firmware;
				}

				else if (isFalcon3Firmware(tdata) || isSaturnFirmware(tdata) || isDiscovery2Firmware(tdata))
				{
					// Each keyword from mh.Keywords that occurs in the text adds a version; one
					// keyword whose key is unknown makes the whole parse return null.
					firmware.version = "";
					firmware.category = "";

					// The first resolved item seeds the list, and each later item's Models
					// intersects it; e.g. {A, B, C} then {B, C, D} leaves 'B, C'.
					List<String> curFirmwareModels = new List<string>();
					bool first = true;
					foreach (String kw in mh.Keywords)
					{
						int pos = tdata.IndexOf(kw);
						if (pos < 0)
							continue;

						String cur = tdata.Substring(pos + kw.Length).Trim();

						key = cur.Substring(0, 6);

						// When the text right after a VER_CLUT tag (before trimming) starts with
						// '2', the next VER_CLUT occurrence is used; with none, that keyword is
						// skipped.
						if (kw.Equals("VER_CLUT") && tdata.Substring(pos + kw.Length).StartsWith("2"))
						{
							pos = tdata.IndexOf(kw, pos + 1);
							if (pos < 0)
								continue;

							cur = tdata.Substring(pos + kw.Length).Trim();

							key = cur.Substring(0, 6);
						}


						// Needs at least 16 characters after the tag, or Substring throws.
						String version = cur.Substring(0, 16).Trim();

						fwItem = mh.GetFirmwareByKey(key);
						if (fwItem != null)
						{
							if (first)
							{
								curFirmwareModels.AddRange(fwItem.Models);
								first = false;
							}
							else
							{
								List<String> compModels = new List<string>(fwItem.Models);
								List<String> remove = new List<string>();

								foreach (String myFw in curFirmwareModels)
									if (!compModels.Contains(myFw))
										remove.Add(myFw);

								foreach (String r in remove)
									curFirmwareModels.Remove(r);
							}


							String modelString = "";

							foreach (String model in curFirmwareModels)
								modelString += (modelString.Length > 0 ? ", " : "") + model;

							firmware.model = modelString;
							firmware.type = fwItem.Type;
							firmware.compLogic = fwItem.CompLogic;

							if (firmware.ResetVersion == null || !String.IsNullOrEmpty(fwItem.ResetVersion))
								firmware.ResetVersion = fwItem.ResetVersion;

							// The category comes from the keyword mapping, not from the
							// FirmwareItem.
							String category = mh.GetCategoryByKeyword(kw);
							firmware.version += ((firmware.version.Length > 0 ? ":" : "") + version);
							firmware.category += ((firmware.category.Length > 0 ? ":" : "") + category);
						}
						else
						{
							return null;
						}
					}

					firmware.status = FirmwareStatus.Ok;

					// Aquarius packages name a companion binary in the same directory: DL_ALLD
					// when several categories were joined, else one chosen by the single category,
					// with the source file's extension. E.g. 'pkg.bin' with only System gives
					// DL_CTRL.bin. An unknown category or a missing file returns the record marked
					// InvalidFile instead of null.
					if (firmware.Type == FIRMWARE_TYPE_AQUARIUS)
					{
						var categories = firmware.Category.Split(':');
						string binary = "";
						if (categories.Length > 1)
							binary = "DL_ALLD";
						else if (firmware.Category.Contains("System"))
							binary = "DL_CTRL";
						else if (firmware.Category.Contains("Engine"))
							binary = "DL_ENGN";
						else if (firmware.Category.Contains("Optional Language"))
							binary = "DL_OPTN";
						else
						{
							firmware.Status = FirmwareStatus.InvalidFile;
							return firmware;
						}

						binary += firmwareSource.Extension;
						log.DebugFormat("Firmware upgrade: Firmware: AQUARIUS: Binary file: {0}", binary);
						if (!File.Exists(firmwareSource.Directory + @"\" + binary))
						{
							firmware.Status = FirmwareStatus.InvalidFile;
							return firmware;
						}

						firmware.FirmwareBinaryFileInfo = new FileInfo(firmwareSource.Directory + @"\" + binary);
					}

					return firmware;
				}
				else
				{
					// Since isFalcon3Firmware already accepts VER_CTRL without FILE_PART1, this
					// fallback is reached with VER_CTRL only when FILE_PART1 also appears.
					if (tdata.IndexOf("VER_CTRL") >= 0)
					{
						tdata = tdata.Substring(tdata.IndexOf("VER_CTRL") + "VER_CTRL".Length);
						tdata = tdata.Trim();
						key = tdata.Substring(0, 6);
						fwItem = mh.GetFirmwareByKey(key);
						if (fwItem != null)
						{
							FillFirmware(firmware, fwItem);
							firmware.version = tdata.Substring(0, 16).Trim();
							firmware.status = FirmwareStatus.Ok;
							return firmware;
						}
					}

					// If just one of the fax tags resolves, its version alone is used. If both
					// resolve, models are joined with ', ' and categories and versions with ':'.
					if (tdata.Contains("VER_FAX") || tdata.Contains("VER_NFAX"))
					{
						String key1 = null, key2 = null;
						String version1 = null, version2 = null;

						if (tdata.Contains("VER_FAX"))
						{
							version1 = tdata.Substring(tdata.IndexOf("VER_FAX") + "VER_FAX".Length);
							version1 = version1.Trim();
							key1 = version1.Substring(0, 6);
						}

						if (tdata.Contains("VER_NFAX"))
						{
							version2 = tdata.Substring(tdata.IndexOf("VER_NFAX") + "VER_NFAX".Length);
							version2 = version2.Trim();
							key2 = version2.Substring(0, 6);
						}

						FirmwareItem fwItem1 = mh.GetFirmwareByKey(key1);
						FirmwareItem fwItem2 = mh.GetFirmwareByKey(key2);

						if (fwItem1 != null || fwItem2 != null)
						{
							FillFirmware(firmware, fwItem1 ?? fwItem2);

							if (fwItem2 == null || fwItem1 == null)
							{
								String fax = fwItem2 == null ? version1 : version2;

								fax = fax ?? tdata.Substring(tdata.IndexOf("VER_NFAX") + "VER_NFAX".Length);

								firmware.version = fax.Substring(0, 16).Trim();

								firmware.status = FirmwareStatus.Ok;
								return firmware;
							}
							else
							{
								Firmware add = new Firmware();

								FillFirmware(add, fwItem2);
								if (version2 == null)
								{
									firmware.status = FirmwareStatus.InvalidFile;
									return firmware;
								}

								firmware.model = firmware.model + ", " + add.Model;
								firmware.category = firmware.category + ":" + add.category;
								firmware.version = version1.Substring(0, 16).Trim() + ":" + version2.Substring(0, 16).Trim();
								firmware.status = FirmwareStatus.Ok;
								return firmware;
							}
						}
					}

					// Nothing matched: the record comes back with its default status, not null.
					return firmware;
				}
			}
		}

		/// <summary>
		/// Fields below are written only by the static parsing code; the public getters are
		/// read-only except for the internal setters.
		/// </summary>
		private String model;

		public String Model
		{
			get { return model; }
		}

		private String version;

		public String Version
		{
			get { return version; }
		}

		private String type;

		public String Type
		{
			get { return type; }
		}

		private String category;
		public String Category
		{
			get { return category; }
		}

		private String compLogic;

		public String CompLogic
		{
			get { return compLogic; }
		}

		/// <summary>
		/// Stays FileDoesNotExist until a parse path sets Ok or InvalidFile; IsValid is true only
		/// for Ok.
		/// </summary>
		private FirmwareStatus status = FirmwareStatus.FileDoesNotExist;

		public bool IsValid
		{
			get { return status == FirmwareStatus.Ok; }
		}

		public FirmwareStatus Status
		{
			get { return status; }
			internal set { status = value; }
		}

		private FileInfo firmwareFileInfo;

		public FileInfo FirmwareFileInfo
		{
			get { return firmwareFileInfo; }
			internal set { firmwareFileInfo = value; }
		}

		private FileInfo firmwareBinaryFileInfo;

		public FileInfo FirmwareBinaryFileInfo
		{
			get { return firmwareBinaryFileInfo; }
			internal set { firmwareBinaryFileInfo = value; }
		}

		private byte[] rawData;

		public byte[] RawData
		{
			get { return rawData; }
		}

		/// <summary>
		/// Starts empty; the getter hands out this same instance for callers to fill.
		/// </summary>
		private readonly Dictionary<FirmwareResultKey, UpgradeResult> results = new Dictionary<FirmwareResultKey, UpgradeResult>();

		public Dictionary<FirmwareResultKey, UpgradeResult> Results
		{
			get { return results; }
		}
		
		/// <summary>
		/// Accepts a file of at least 1024 bytes whose name without extension matches the
		/// 16-character version pattern. Its data must be a chain of blocks, each led by a 32-byte
		/// header whose Size counts the payload after that header. Any failed check returns null
		/// after a debug log. On success, versions and categories are joined with ':' and models
		/// are intersected as in Parse.
		/// </summary>
		private static Firmware TryParseAquarius(byte[] data, FileInfo firmwareSource)
		{
			log.Debug("Firmware.TryParseAquarius started filename = "+firmwareSource.Name);

			if(firmwareSource.Length < 1024)
			{
				log.Debug("Firmware.TryParseAquarius ended NG. Reason: firmwareSource.Length < 1024");
				return null;
			}
					
			if(!ValidateVersionFormat(Path.GetFileNameWithoutExtension(firmwareSource.Name)))
			{
				log.Debug("Firmware.TryParseAquarius ended NG. Reason: filename does not correspond to firmware version format");
				return null;
			}
			
			ModelHandler mh = ModelHandler.Instance;

			Firmware firmware = new Firmware();
			firmware.rawData = data;
			firmware.version = "";
			firmware.category = "";

			string curFirmwareModel;
			string key ;
			FirmwareItem fwItem;

			List<String> curFirmwareModels = new List<string>();
			bool firstIter = true;

			uint position = 0;
			// A zero magic at offset 0 marks an outer 32-byte header whose Size must equal the
			// file length minus 32, e.g. 2048 for a 2080-byte file; parsing then starts at 32.
			DataInformationHeader header = new DataInformationHeader(data, (int)position);
			if(header.MagicNumber == 0)//new version of firmware file has 32 bytes of header in front to specify size of whole file afterwards
			{
				if(header.Size != firmwareSource.Length - 32)
				{
					log.Debug("Firmware.TryParseAquarius ended NG. Reason: (header.Size != firmwareSource.Length - 32) something is wrong with the whole file size?");
					return null;
				}
				position += 32;
			}

			// Each step moves past a header and its payload; e.g. a block at 32 with Size 1000
			// puts the next header at 32 + 32 + 1000 = 1064.
			while(position < data.Length)
			{
				header = new DataInformationHeader(data, (int)position);

				string category = null;
				if (header.MagicNumber == DataInformationHeader.CONTROLLER_ID)
					category = "System";
				else if (header.MagicNumber == DataInformationHeader.ENGINE_ID)
					category = "Engine";
				else if (header.MagicNumber == DataInformationHeader.OPT_LANG_ID)
					category = "Optional Language";
				else
				{	
					log.Debug("Firmware.TryParseAquarius ended NG. Reason: Unknown magic number = "+header.MagicNumber);
					return null;
				}

				if(!ValidateVersionFormat(header.Version))
				{							
					log.Debug("Firmware.TryParseAquarius ended NG. Reason: firmware version has incorrect format: "+header.Version);
					return null;
				}

				// The first 6 characters of an already validated version form the lookup key.
				key = header.Version.Substring(0, 6);
				fwItem = mh.GetFirmwareByKey(key);
				if (fwItem != null)
				{
					if (firstIter)
					{
						curFirmwareModels.AddRange(fwItem.Models);
						firstIter = false;
					}
					else
					{
						List<String> compModels = new List<string>(fwItem.Models);
						List<String> remove = new List<string>();

						foreach (String myFw in curFirmwareModels)
							if (!compModels.Contains(myFw))
								remove.Add(myFw);

						foreach (String r in remove)
							curFirmwareModels.Remove(r);
					}

					curFirmwareModel = "";

					foreach (String model in curFirmwareModels)
						curFirmwareModel += (curFirmwareModel.Length > 0 ? ", " : "") + model;

					firmware.model = curFirmwareModel;
					firmware.type = fwItem.Type;
					firmware.compLogic = fwItem.CompLogic;

					if (firmware.ResetVersion == null || !String.IsNullOrEmpty(fwItem.ResetVersion))
						firmware.ResetVersion = fwItem.ResetVersion;

					firmware.version += ((firmware.version.Length > 0 ? ":" : "") + header.Version);
					firmware.category += ((firmware.category.Length > 0 ? ":" : "") + category);

					log.Debug("Firmware.TryParseAquarius found new firmware: version = "+header.Version+" category = "+category);
				}
				else
				{
					log.Debug("Firmware.TryParseAquarius ended NG. Reason: Unknown firmware version = "+header.Version);
					return null;
				}

				position += (32 + header.Size);
			}
							

			// The last block must end exactly at data.Length; a Size that overshoots ends the loop
			// and fails here.
			if(position != data.Length)//size must match to whole data length
			{
				log.Debug("Firmware.TryParseAquarius ended NG. Reason: (position != data.Length) something wrong with the whole file size?");
				return null;	
			}

			firmware.status = FirmwareStatus.Ok;
			log.Debug("Firmware.TryParseAquarius ended OK");
			return firmware;
		}
		
		/// <summary>
		/// True only when the whole string matches patternVersion, because of its anchors.
		/// </summary>
		private static bool ValidateVersionFormat (string value)
		{
			Match m = patternVersion.Match(value);
			return m.Success;
		}

		/// <summary>
		/// The codename helpers only forward the manifest text and a codename to ModelHandler.
		/// </summary>
		private static bool isDolphinNetFirmware(String tdata)
		{
			return ModelHandler.Instance.IsFirmwareForCodename(tdata, CODENAME_DOLPHIN_NET);
		}

		private static bool is5thPlusFirmware(String tdata)
		{
			return ModelHandler.Instance.IsFirmwareForCodename(tdata, CODENAME_5TH_PLUS);
		}

		private static bool isCassiopeaFirmware(String tdata)
		{
			return ModelHandler.Instance.IsFirmwareForCodename(tdata, CODENAME_CASSIOPEA);
		}

		private static bool isSaturnFirmware(String tdata)
		{
			return ModelHandler.Instance.IsFirmwareForCodename(tdata, CODENAME_SATURN);
		}

		private static bool isDiscovery2Firmware(String tdata)
		{
			return ModelHandler.Instance.IsFirmwareForCodename(tdata, CODENAME_DISCOVERY2);
		}

		/// <summary>
		/// A null item leaves the record untouched. Unlike the inline copies in Parse, this also
		/// overwrites category with the item's own value and joins all of the item's models with ',
		/// '.
		/// </summary>
		private static void FillFirmware(Firmware firmware, FirmwareItem fwItem)
		{
			if (fwItem == null)
				return;

			firmware.model = string.Empty;

			foreach (String model in fwItem.Models)
				firmware.model += (firmware.model.Length > 0 ? ", " : "") + model;
			firmware.type = fwItem.Type;
			firmware.category = fwItem.Category;
			firmware.compLogic = fwItem.CompLogic;

			if (firmware.ResetVersion == null || !String.IsNullOrEmpty(fwItem.ResetVersion))
				firmware.ResetVersion = fwItem.ResetVersion;
		}

		/// <summary>
		/// Joins localized labels with each field, using the Undefined resource for null fields and
		/// '; ' between fields.
		/// </summary>
		public override string ToString()
		{
			String v = String.Empty;
			v += Resources.StringResources.Model + (model ?? Resources.StringResources.Undefined) + "; ";
			v += Resources.StringResources.Version + (version ?? Resources.StringResources.Undefined) + "; ";
			v += Resources.StringResources.Type + (type ?? Resources.StringResources.Undefined) + "; ";
			v += Resources.StringResources.Category + (category ?? Resources.StringResources.Undefined) + "; ";
			v += Resources.StringResources.CompLogic + (compLogic ?? Resources.StringResources.Undefined);
			return v;
		}

		/// <summary>
		/// True for VER_CTRL without FILE_PART1, VER_FAX without FAX_FILE, or any VER_PANL,
		/// VER_ENGN or VER_SCAN; Parse asks this only after the Cassiopea, 5th+ and DolphinNet
		/// checks failed.
		/// </summary>
		private static bool isFalcon3Firmware(String tdata)
		{
			return (tdata.Contains("VER_CTRL") && !tdata.Contains("FILE_PART1")) ||
				(tdata.Contains("VER_FAX") && !tdata.Contains("FAX_FILE")) ||
				tdata.Contains("VER_PANL") ||
				(tdata.Contains("VER_ENGN") || tdata.Contains("VER_SCAN"));
		}

		private string resetVersion;

		public string ResetVersion
		{
			get
			{
				return resetVersion;
			}
			set { resetVersion = value; }
		}
	}
}
