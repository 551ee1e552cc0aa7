/*
 * Reads a binary personal address book export and turns it into contact and group value objects.
 * TryParse is the entry point: Parse reads a fixed 100-byte text header that selects one of four
 * record layouts (100 to 103), then a 4-byte record count, then that many fixed-size records
 * marshalled into the matching struct type. TryParse then passes the filled list to the
 * TryParse_v1xx method for that layout, which sorts records into contacts and groups and runs
 * stored passwords through the native decode routine. The layout choice travels from Parse to
 * TryParse through the static version field, so Parse must finish before version is read. Every
 * failure ends as false with both outputs null.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;

// 独自定義
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services {
	/// <summary>
	/// Holds no per-call object; the two static fields below carry the record layout and size
	/// between Parse and the methods that consume its output.
	/// </summary>
	static class IndvAbfFileReader {
		/// <summary>
		/// Set again on every record iteration from the marshalled size of the selected struct, so
		/// the initial 0 is never used to size a read.
		/// </summary>
		static int RECORD_SIZE = 0;
		/// <summary>
		/// Written by Parse on each successful header match and read by TryParse right after Parse
		/// returns, so it reflects the most recent Parse call; the initial 101 only matters before
		/// any header has matched.
		/// </summary>
		static int version = 101;

		/// <summary>
		/// Byte length of the text header at the start of the file; the record count starts at this
		/// offset.
		/// </summary>
		private const int HEADER_SIZE = 100;    // ヘッダサイズ

		// @Name uncryptogram
		// @brief 簡易暗号化されたパスワードを復号化する。
		// @param in char*: 暗号化された文字列の先頭アドレス(復号化された文字列で上書きされる)
		// @param out none
		// @return none
		// @note 復号化された文字列の文字数はバッファオーバーフロー防止の為、暗号化された文字列の文字数を越えてはならない。
		[DllImport("cryptolib.dll", EntryPoint = "?uncryptogram@@YGXPAD@Z", ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
		private static extern void uncryptogram(
			[Out] IntPtr buffer
		);

		// パスワードを復号化する実メソッド
		static private string decode(string source) {
			// A terminator is appended so that both the native routine and PtrToStringAnsi find an
			// end inside the buffer, e.g. "abc" becomes "abc\0", four bytes in a single-byte
			// encoding.
			if (!source.EndsWith("\0")) {
				source += "\0";
			}
			// The buffer holds exactly the encoded bytes of the terminated string and nothing
			// more, which is why the native note requires the decoded text to be no longer than
			// the encoded text.
			IntPtr unmanagedStr = Marshal.AllocHGlobal(Encoding.Default.GetByteCount(source));
			byte[] b = Encoding.Default.GetBytes(source);
			try {
				// Copies every byte, including the trailing NUL, into unmanaged memory so the
				// native routine can rewrite it in place.
				for (int i = 0; i < b.Length; ++i) {
					Marshal.WriteByte(unmanagedStr, i, b[i]);
				}
				// The native routine overwrites the buffer contents; nothing is returned from it.
				uncryptogram(unmanagedStr);
				// Reads single-byte characters up to the first NUL in the rewritten buffer, so the
				// result ends wherever the decoder left its terminator.
				source = Marshal.PtrToStringAnsi(unmanagedStr);
			}
			finally {
				// Runs even if the native call or the string read throws, so the unmanaged buffer
				// is released on every path.
				Marshal.FreeHGlobal(unmanagedStr);
			}
			return source;
		}

		/// <summary>
		/// 機器操作部からエクスポートされた個人アドレス帳データファイル(.abf)を読み込む
		/// </summary>
		/// <param name="stream">個人アドレス帳データファイルストリーム</param>
		public static void Parse(Stream stream, out List<INDV_ADDRESSDATA103> list_v103, out List<INDV_ADDRESSDATA102> list_v102, out List<INDV_ADDRESSDATA101> list_v101, out List<INDV_ADDRESSDATA100> list_v100)
		{
			// Exactly one of these four outputs is given a list below, the one matching the
			// header; the other three stay null.
			list_v100 = null;
			list_v101 = null;
			list_v102 = null;
			list_v103 = null;

			// The reader is not disposed here, so the caller's stream stays open; reading starts
			// at the stream's current position.
			BinaryReader br = new BinaryReader(stream);

			byte[] data = new byte[HEADER_SIZE];

			// ヘッダー部分を取得する
			if (br.Read(data, 0, HEADER_SIZE) != HEADER_SIZE) {
				// Raised when fewer than 100 bytes could be read, such as an empty or very short
				// stream.
				throw new Exception("Invalid file format or file is damaged!");
			}

			// ヘッダー部分を文字列に戻す
			string result = Encoding.Default.GetString(data).TrimEnd('\0');
			// Trailing NUL padding is already gone, so this cuts anything after an embedded NUL,
			// e.g. "Address Book Version 102\0xyz\0\0" becomes "Address Book Version 102".
			if (result.Contains("\0")) {
				result = result.Substring(0, result.IndexOf("\0"));
			}
			// Only the prefix is compared, so any text after the version digits is ignored; the
			// first matching branch wins.
			if (result.StartsWith("Address Book Version 100")) {
				list_v100 = new List<INDV_ADDRESSDATA100>();
				// HEADER_SIZE is 100, so version becomes 100 here, the same value the record
				// switch and TryParse test for.
				version = HEADER_SIZE;
			}
			else if (result.StartsWith("Address Book Version 101")) {
				list_v101 = new List<INDV_ADDRESSDATA101>();
				version = 101;
			}
			else if (result.StartsWith("Address Book Version 102")) {
				list_v102 = new List<INDV_ADDRESSDATA102>();
				version = 102;
			}
			else if (result.StartsWith("Address Book Version 103")) {
				list_v103 = new List<INDV_ADDRESSDATA103>();
				version = 103;
			}
			else {
				// Any other header text rejects the file before the count is read.
				throw new Exception("Invalid file format or file is damaged!");
			}

			// The record count is the four bytes directly after the header, at byte offset 100.
			data = new byte[4];

			// データ数を取得する
			if (br.Read(data, 0, data.Length) != data.Length) {
				throw new Exception("Invalid file format or file is damaged!");
			}
			// BitConverter uses the machine's byte order; on a little-endian machine bytes 03 00
			// 00 00 give 3. A count of zero or below runs the loop no times and leaves an empty
			// list.
			int dataLength = BitConverter.ToInt32(data, 0);
			// Records follow one another with no gap, so a file with count n needs at least 104 +
			// n × RECORD_SIZE bytes; e.g. 2 records of size S end at byte 104 + 2S.
			for (int n = 0; n < dataLength; n++) {
				// The version does not change within one call, so each iteration picks the same
				// struct size.
				switch (version) {
					case 100:
						RECORD_SIZE = Marshal.SizeOf(typeof(INDV_ADDRESSDATA100));
						break;
					case 101:
						RECORD_SIZE = Marshal.SizeOf(typeof(INDV_ADDRESSDATA101));
						break;
					case 102:
						RECORD_SIZE = Marshal.SizeOf(typeof(INDV_ADDRESSDATA102));
						break;
					case 103:
						RECORD_SIZE = Marshal.SizeOf(typeof(INDV_ADDRESSDATA103));
						break;
					default:
						throw new Exception("Invalid file format or file is damaged!");
				}

				// A fresh buffer per record, sized to exactly one marshalled struct.
				data = new byte[RECORD_SIZE];

				// 各データを取得する
				if (br.Read(data, 0, data.Length) != data.Length) {
					// A truncated last record throws here; the exception leaves Parse and the
					// records already collected are lost to the caller.
					throw new Exception("Invalid file format or file is damaged!");
				}
				// The raw bytes are moved into unmanaged memory because PtrToStructure builds the
				// struct from a native pointer using the struct's marshalling layout.
				IntPtr ptr = Marshal.AllocHGlobal(RECORD_SIZE);
				Marshal.Copy(data, 0, ptr, RECORD_SIZE);
				// Only the list created for the header's version is non-null, so the branch taken
				// here must agree with the one chosen at the header.
				if (version == 103) {
					INDV_ADDRESSDATA103 addressData = (INDV_ADDRESSDATA103)Marshal.PtrToStructure(ptr, typeof(INDV_ADDRESSDATA103));
					list_v103.Add(addressData);
				}
				else if ((version == 102)) {
					INDV_ADDRESSDATA102 addressData = (INDV_ADDRESSDATA102)Marshal.PtrToStructure(ptr, typeof(INDV_ADDRESSDATA102));
					list_v102.Add(addressData);
				}
				else if ((version == 101)) {
					INDV_ADDRESSDATA101 addressData = (INDV_ADDRESSDATA101)Marshal.PtrToStructure(ptr, typeof(INDV_ADDRESSDATA101));
					list_v101.Add(addressData);
				}
				else {
					INDV_ADDRESSDATA100 addressData = (INDV_ADDRESSDATA100)Marshal.PtrToStructure(ptr, typeof(INDV_ADDRESSDATA100));
					list_v100.Add(addressData);
				}
				// Freed after each record, so only one record buffer is allocated at a time.
				Marshal.FreeHGlobal(ptr);
			}
		}
		/// <summary>
		/// Runs Parse, then passes the one filled list to the converter for its version. Returns
		/// true only when both steps succeed; otherwise both outputs are null.
		/// </summary>
		public static bool TryParse(Stream stream, out List<IndvPersonalAddressValue> contacts, out List<IndvGroupAddressValue> groups) {
			try {
				// These lists are replaced by the converter's outputs below; they only give the
				// out parameters a value before any call can throw.
				contacts = new List<IndvPersonalAddressValue>();
				groups = new List<IndvGroupAddressValue>();

				List<INDV_ADDRESSDATA100> list_v100;
				List<INDV_ADDRESSDATA101> list_v101;
				List<INDV_ADDRESSDATA102> list_v102;
				List<INDV_ADDRESSDATA103> list_v103;
				// The out arguments run from version 103 down to 100, the reverse of numeric
				// order; swapping two would hand a converter a list of the wrong struct type at
				// compile time.
				Parse(stream, out list_v103, out list_v102, out list_v101, out list_v100);

				// Reads the static version that Parse wrote on the line above, so this dispatch
				// must stay after the Parse call.
				if (version == 100) {
					// When a converter returns false it has already set both outputs to null, so
					// none of its partial results reach the caller.
					if (!TryParse_v100(list_v100, out contacts, out groups)) return false;
				}
				else if (version == 101) {
					if (!TryParse_v101(list_v101, out contacts, out groups)) return false;
				}
				else if (version == 102) {
					if (!TryParse_v102(list_v102, out contacts, out groups)) return false;
				}
				else if (version == 103) {
					if (!TryParse_v103(list_v103, out contacts, out groups)) return false;
				}
				else {
					return false;
				}	
			}
			catch (Exception) {
				// Covers header, count and record read errors thrown by Parse, as well as anything
				// thrown while dispatching.
				contacts = null;
				groups = null;
				return false;
			}
			return true;
		}
		/// <summary>
		/// Converts layout-103 records. Contact fields are decoded strings, raw numbers and enum
		/// values; the Internet FAX file format and mode are mapped through explicit switches with
		/// defaults. Any exception discards all results and returns false with null outputs.
		/// </summary>
		public static bool TryParse_v103(List<INDV_ADDRESSDATA103> addressData, out List<IndvPersonalAddressValue> contacts, out List<IndvGroupAddressValue> groups) {
			try {
				contacts = new List<IndvPersonalAddressValue>();
				groups = new List<IndvGroupAddressValue>();

				// データを一旦受け取り、連絡先と宛先グループのデータに分別する
				foreach (INDV_ADDRESSDATA103 data in addressData) {
					if (data.type == IndvAddressType.User) {
						// 連絡先データの場合
						IndvPersonalAddressValue u = new IndvPersonalAddressValue(data.nIDNo);

						// 各連絡情報を設定する
						u.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						// Each text field is a fixed byte array decoded with the default encoding;
						// TrimEnd removes only trailing NUL padding, e.g. "Taro\0\0\0" becomes
						// "Taro".
						u.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');
						u.MailAddress = Encoding.Default.GetString(data.csEMailAdd).TrimEnd('\0');
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxCommSpeed = data.TXSpeed;
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxECM = (IndvPersonalAddressValue.FaxOnOff)(data.ECM + 3);
						// 0 -> 3, 1 -> 4
						u.FaxEncryptBoxEnabled = (IndvPersonalAddressValue.FaxOnOff)(data.keyBox + 3);
						// The box ID is kept whether or not the box setting is on.
						u.FaxEncryptBoxID = Encoding.Default.GetString(data.csBoxNumber).TrimEnd('\0');
						// 0 -> 3, 1 -> 4
						u.FaxEncryption = (IndvPersonalAddressValue.FaxOnOff)(data.encryption + 3);
						// The stored key number is used only when encryption is On and the box is
						// Off; every other combination stores 1.
						if ((u.FaxEncryption == IndvPersonalAddressValue.FaxOnOff.On)
							&& (u.FaxEncryptBoxEnabled == IndvPersonalAddressValue.FaxOnOff.Off)) {
							u.FaxEncryptKeyNumber = data.nKeyNumber;
						}
						else {
							// 暗号化通信, 暗号ボックス登録のどちらも「OFF」のとき
							// アドレス帳エクスポート前ASCIIコード0x00から書き換わる
							u.FaxEncryptKeyNumber = 1;
						}
						u.FaxNumber = Encoding.Default.GetString(data.csFaxNo).TrimEnd('\0');
						// Each of the three stored passwords (fax, FTP and SMB) goes through the
						// native decode; an empty field is passed in as a lone terminator.
						u.FaxPassword = decode(Encoding.Default.GetString(data.csPassword).TrimEnd('\0'));
						u.FaxSubaddress = Encoding.Default.GetString(data.csSubAddress).TrimEnd('\0');
						u.FtpHostName = Encoding.Default.GetString(data.csFtpName).TrimEnd('\0');
						u.FtpLoginName = Encoding.Default.GetString(data.strFTPLogin).TrimEnd('\0');
						u.FtpLoginPasswd = decode(Encoding.Default.GetString(data.strFTPPass).TrimEnd('\0'));
						u.FtpPath = Encoding.Default.GetString(data.csFtpPath).TrimEnd('\0');
						u.FtpPort = data.nFtpPort;
						u.InetFAXAddr = Encoding.Default.GetString(data.strNetFAXAdrs).TrimEnd('\0');
						// Raw 3 maps to Off, and values outside 0 to 3 fall back to Tiff, so an
						// unexpected byte never ends up as an unnamed enum value.
						switch (data.iNetFAXFileFormat) {
							case 0:
								u.InetFAXFileType = IndvPersonalAddressValue.IFaxFileFormat.Tiff;
								break;
							case 1:
								u.InetFAXFileType = IndvPersonalAddressValue.IFaxFileFormat.Pdf;
								break;
							case 2:
								u.InetFAXFileType = IndvPersonalAddressValue.IFaxFileFormat.Xps;
								break;
							case 3:
								u.InetFAXFileType = IndvPersonalAddressValue.IFaxFileFormat.Off;
								break;
							default:
								u.InetFAXFileType = IndvPersonalAddressValue.IFaxFileFormat.Tiff;
								break;
						}
						// Only raw 1 selects SimpleMdn; 0 and any other value give Simple.
						switch (data.iNetFAXMode) {
							case 0:
								u.InetFAXMode = IndvPersonalAddressValue.IFaxMode.Simple;
								break;
							case 1:
								u.InetFAXMode = IndvPersonalAddressValue.IFaxMode.SimpleMdn;
								break;
							default:
								u.InetFAXMode = IndvPersonalAddressValue.IFaxMode.Simple;
								break;
						}
						// Raw 3 has no case, so it and any unknown value fall to _8x3ldpi, while 4
						// and 5 give _8x4ldpi and _16x4ldpi.
						switch (data.iNetFAXSendResolution) {
							case 0:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._200dpi;
								break;
							case 1:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._300dpi;
								break;
							case 2:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._400dpi;
								break;
							case 4:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x4ldpi;
								break;
							case 5:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._16x4ldpi;
								break;
							default:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x3ldpi;
								break;
						}
						// 0 is A4, 1 is B4, 2 is A3, and anything else also becomes A4.
						switch (data.iNetFAXSendSize) {
							case 0:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
							case 1:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.B4;
								break;
							case 2:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A3;
								break;
							default:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
						}
						u.SendAddrName = Encoding.Default.GetString(data.strCoverName).TrimEnd('\0');
						u.SendCorpName = Encoding.Default.GetString(data.strCoverCompany).TrimEnd('\0');
						u.SendPostName = Encoding.Default.GetString(data.strCoverDivision).TrimEnd('\0');
						u.SmbHostName = Encoding.Default.GetString(data.csSmbName).TrimEnd('\0');
						u.SmbLoginName = Encoding.Default.GetString(data.strSMBLogin).TrimEnd('\0');
						u.SmbLoginPasswd = decode(Encoding.Default.GetString(data.strSMBPass).TrimEnd('\0'));
						u.SmbPath = Encoding.Default.GetString(data.csSmbAdd).TrimEnd('\0');
						// Ports are copied as raw numbers with no range check.
						u.SmbPort = data.nSmbPort;

						// 処理が終わったらAdd
						contacts.Add(u);
					}
					else if (data.type == IndvAddressType.Group) {
						// 宛先グループデータの場合
						IndvGroupAddressValue g = new IndvGroupAddressValue(data.nIDNo);

						// Groups carry only an ID, names and member lists; the contact fields are
						// not read for them.
						g.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						g.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');

						// 宛先グループに所属する個別宛先IDをリストに格納する
						List<int> idMail = new List<int>();
						List<int> idFTP = new List<int>();
						List<int> idSMB = new List<int>();
						List<int> idFAX = new List<int>();
						List<int> idIFax = new List<int>();
						// nMemCnt sets how many entries of gmData are read; a count larger than
						// the array throws, which the catch below turns into false with null
						// outputs.
						for (int j = 0; j < data.nMemCnt; j++) {
							int tempId = data.gmData[j].nIDNo;
							// A member whose type matches none of the five cases is dropped.
							// Within each list the IDs keep their gmData order, and duplicates are
							// kept.
							switch (data.gmData[j].nType) {
								case IndvGroupSubType.Email:
									idMail.Add(tempId);
									break;
								case IndvGroupSubType.FTP:
									idFTP.Add(tempId);
									break;
								case IndvGroupSubType.SMB:
									idSMB.Add(tempId);
									break;
								case IndvGroupSubType.FAX:
									idFAX.Add(tempId);
									break;
								case IndvGroupSubType.iFAX:
									idIFax.Add(tempId);
									break;
							}
						}
						// IDリストを配列として登録する
						g.IdMail = idMail.ToArray();
						g.IdFTP = idFTP.ToArray();
						g.IdSMB = idSMB.ToArray();
						g.IdFAX = idFAX.ToArray();
						g.IdIFax = idIFax.ToArray();
						// 処理が終わったらAdd
						groups.Add(g);
					}
				}
				// Reached only after every record converted; contacts and groups each keep file
				// order.
				return true;
			}
			catch (Exception) {
				// Contacts and groups built before the failure are discarded rather than returned.
				contacts = null;
				groups = null;
				return false;
			}
		}
		/// <summary>
		/// Converts layout-102 records the same way as layout 103, except that the Internet FAX
		/// file format and mode are derived by adding 1 to the raw value instead of through
		/// switches.
		/// </summary>
		public static bool TryParse_v102(List<INDV_ADDRESSDATA102> addressData, out List<IndvPersonalAddressValue> contacts, out List<IndvGroupAddressValue> groups) {
			try {
				contacts = new List<IndvPersonalAddressValue>();
				groups = new List<IndvGroupAddressValue>();

				// データを一旦受け取り、連絡先と宛先グループのデータに分別する
				foreach (INDV_ADDRESSDATA102 data in addressData) {
					// Same User/Group split as layout 103; other record types are skipped.
					if (data.type == IndvAddressType.User) {
						// 連絡先データの場合
						IndvPersonalAddressValue u = new IndvPersonalAddressValue(data.nIDNo);

						// 各連絡情報を設定する
						u.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						u.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');
						u.MailAddress = Encoding.Default.GetString(data.csEMailAdd).TrimEnd('\0');
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxCommSpeed = data.TXSpeed;
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxECM = (IndvPersonalAddressValue.FaxOnOff)(data.ECM + 3);
						// 0 -> 3, 1 -> 4
						u.FaxEncryptBoxEnabled = (IndvPersonalAddressValue.FaxOnOff)(data.keyBox + 3);
						u.FaxEncryptBoxID = Encoding.Default.GetString(data.csBoxNumber).TrimEnd('\0');
						// 0 -> 3, 1 -> 4
						u.FaxEncryption = (IndvPersonalAddressValue.FaxOnOff)(data.encryption + 3);
						// Same rule as layout 103: the key number is kept only when encryption is
						// On and the box is Off, otherwise 1.
						if ((u.FaxEncryption == IndvPersonalAddressValue.FaxOnOff.On)
							&& (u.FaxEncryptBoxEnabled == IndvPersonalAddressValue.FaxOnOff.Off)) {
							u.FaxEncryptKeyNumber = data.nKeyNumber;
						}
						else {
							// 暗号化通信, 暗号ボックス登録のどちらも「OFF」のとき
							// アドレス帳エクスポート前ASCIIコード0x00から書き換わる
							u.FaxEncryptKeyNumber = 1;
						}
						u.FaxNumber = Encoding.Default.GetString(data.csFaxNo).TrimEnd('\0');
						// Fax, FTP and SMB passwords are decoded natively here as well.
						u.FaxPassword = decode(Encoding.Default.GetString(data.csPassword).TrimEnd('\0'));
						u.FaxSubaddress = Encoding.Default.GetString(data.csSubAddress).TrimEnd('\0');
						u.FtpHostName = Encoding.Default.GetString(data.csFtpName).TrimEnd('\0');
						u.FtpLoginName = Encoding.Default.GetString(data.strFTPLogin).TrimEnd('\0');
						u.FtpLoginPasswd = decode(Encoding.Default.GetString(data.strFTPPass).TrimEnd('\0'));
						u.FtpPath = Encoding.Default.GetString(data.csFtpPath).TrimEnd('\0');
						u.FtpPort = data.nFtpPort;
						// The next two casts add 1 with no range check, and an enum cast does not
						// throw, so raw file format 7 becomes value 8 and raw mode 5 becomes value
						// 6, neither tied to a named member.
						u.InetFAXAddr = Encoding.Default.GetString(data.strNetFAXAdrs).TrimEnd('\0');
						// 0 -> 1, 1 -> 2, 2 -> 3, 3 -> 4
						u.InetFAXFileType = (IndvPersonalAddressValue.IFaxFileFormat)(data.iNetFAXFileFormat + 1);
						// 0 -> 1, 1 -> 2
						u.InetFAXMode = (IndvPersonalAddressValue.IFaxMode)(data.iNetFAXMode + 1);
						// The resolution and paper-size mappings match layout 103, including
						// _8x3ldpi for raw 3.
						switch (data.iNetFAXSendResolution) {
							case 0:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._200dpi;
								break;
							case 1:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._300dpi;
								break;
							case 2:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._400dpi;
								break;
							case 4:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x4ldpi;
								break;
							case 5:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._16x4ldpi;
								break;
							default:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x3ldpi;
								break;
						}
						switch (data.iNetFAXSendSize) {
							case 0:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
							case 1:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.B4;
								break;
							case 2:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A3;
								break;
							default:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
						}
						u.SendAddrName = Encoding.Default.GetString(data.strCoverName).TrimEnd('\0');
						u.SendCorpName = Encoding.Default.GetString(data.strCoverCompany).TrimEnd('\0');
						u.SendPostName = Encoding.Default.GetString(data.strCoverDivision).TrimEnd('\0');
						u.SmbHostName = Encoding.Default.GetString(data.csSmbName).TrimEnd('\0');
						u.SmbLoginName = Encoding.Default.GetString(data.strSMBLogin).TrimEnd('\0');
						u.SmbLoginPasswd = decode(Encoding.Default.GetString(data.strSMBPass).TrimEnd('\0'));
						u.SmbPath = Encoding.Default.GetString(data.csSmbAdd).TrimEnd('\0');
						u.SmbPort = data.nSmbPort;

						// 処理が終わったらAdd
						contacts.Add(u);
					}
					else if (data.type == IndvAddressType.Group) {
						// 宛先グループデータの場合
						IndvGroupAddressValue g = new IndvGroupAddressValue(data.nIDNo);

						g.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						g.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');

						// 宛先グループに所属する個別宛先IDをリストに格納する
						List<int> idMail = new List<int>();
						List<int> idFTP = new List<int>();
						List<int> idSMB = new List<int>();
						List<int> idFAX = new List<int>();
						List<int> idIFax = new List<int>();
						// A member count larger than gmData's length throws and fails the whole
						// conversion.
						for (int j = 0; j < data.nMemCnt; j++) {
							int tempId = data.gmData[j].nIDNo;
							switch (data.gmData[j].nType) {
								case IndvGroupSubType.Email:
									idMail.Add(tempId);
									break;
								case IndvGroupSubType.FTP:
									idFTP.Add(tempId);
									break;
								case IndvGroupSubType.SMB:
									idSMB.Add(tempId);
									break;
								case IndvGroupSubType.FAX:
									idFAX.Add(tempId);
									break;
								case IndvGroupSubType.iFAX:
									idIFax.Add(tempId);
									break;
							}
						}
						// IDリストを配列として登録する
						g.IdMail = idMail.ToArray();
						g.IdFTP = idFTP.ToArray();
						g.IdSMB = idSMB.ToArray();
						g.IdFAX = idFAX.ToArray();
						g.IdIFax = idIFax.ToArray();
						// 処理が終わったらAdd
						groups.Add(g);
					}
				}
				// Success returns the two lists built above, with groups holding member IDs split
				// by destination type.
				return true;
			}
			catch (Exception) {
				contacts = null;
				groups = null;
				return false;
			}
		}
		/// <summary>
		/// Converts layout-101 records with the same field mapping as layout 102, including the
		/// plus-one casts for the Internet FAX file format and mode.
		/// </summary>
		public static bool TryParse_v101(List<INDV_ADDRESSDATA101> addressData, out List<IndvPersonalAddressValue> contacts, out List<IndvGroupAddressValue> groups) {
			try {
				contacts = new List<IndvPersonalAddressValue>();
				groups = new List<IndvGroupAddressValue>();

				// データを一旦受け取り、連絡先と宛先グループのデータに分別する
				foreach (INDV_ADDRESSDATA101 data in addressData) {
					// Only User and Group records produce output.
					if (data.type == IndvAddressType.User) {
						// 連絡先データの場合
						IndvPersonalAddressValue u = new IndvPersonalAddressValue(data.nIDNo);

						// 各連絡情報を設定する
						u.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						u.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');
						u.MailAddress = Encoding.Default.GetString(data.csEMailAdd).TrimEnd('\0');
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxCommSpeed = data.TXSpeed;
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxECM = (IndvPersonalAddressValue.FaxOnOff)(data.ECM + 3);
						// 0 -> 3, 1 -> 4
						u.FaxEncryptBoxEnabled = (IndvPersonalAddressValue.FaxOnOff)(data.keyBox + 3);
						u.FaxEncryptBoxID = Encoding.Default.GetString(data.csBoxNumber).TrimEnd('\0');
						// 0 -> 3, 1 -> 4
						u.FaxEncryption = (IndvPersonalAddressValue.FaxOnOff)(data.encryption + 3);
						// Key number rule as above: taken from the record only when encryption is
						// On and the box is Off.
						if ((u.FaxEncryption == IndvPersonalAddressValue.FaxOnOff.On)
							&& (u.FaxEncryptBoxEnabled == IndvPersonalAddressValue.FaxOnOff.Off)) {
							u.FaxEncryptKeyNumber = data.nKeyNumber;
						}
						else {
							// 暗号化通信, 暗号ボックス登録のどちらも「OFF」のとき
							// アドレス帳エクスポート前ASCIIコード0x00から書き換わる
							u.FaxEncryptKeyNumber = 1;
						}
						u.FaxNumber = Encoding.Default.GetString(data.csFaxNo).TrimEnd('\0');
						// Password decoding writes into unmanaged memory for each field; any
						// exception it raises lands in the catch below.
						u.FaxPassword = decode(Encoding.Default.GetString(data.csPassword).TrimEnd('\0'));
						u.FaxSubaddress = Encoding.Default.GetString(data.csSubAddress).TrimEnd('\0');
						u.FtpHostName = Encoding.Default.GetString(data.csFtpName).TrimEnd('\0');
						u.FtpLoginName = Encoding.Default.GetString(data.strFTPLogin).TrimEnd('\0');
						u.FtpLoginPasswd = decode(Encoding.Default.GetString(data.strFTPPass).TrimEnd('\0'));
						u.FtpPath = Encoding.Default.GetString(data.csFtpPath).TrimEnd('\0');
						u.FtpPort = data.nFtpPort;
						u.InetFAXAddr = Encoding.Default.GetString(data.strNetFAXAdrs).TrimEnd('\0');
						// 0 -> 1, 1 -> 2, 2 -> 3, 3 -> 4
						u.InetFAXFileType = (IndvPersonalAddressValue.IFaxFileFormat)(data.iNetFAXFileFormat + 1);
						// 0 -> 1, 1 -> 2
						u.InetFAXMode = (IndvPersonalAddressValue.IFaxMode)(data.iNetFAXMode + 1);
						switch (data.iNetFAXSendResolution) {
							case 0:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._200dpi;
								break;
							case 1:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._300dpi;
								break;
							case 2:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._400dpi;
								break;
							case 4:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x4ldpi;
								break;
							case 5:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._16x4ldpi;
								break;
							default:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x3ldpi;
								break;
						}
						switch (data.iNetFAXSendSize) {
							case 0:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
							case 1:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.B4;
								break;
							case 2:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A3;
								break;
							default:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
						}
						u.SendAddrName = Encoding.Default.GetString(data.strCoverName).TrimEnd('\0');
						u.SendCorpName = Encoding.Default.GetString(data.strCoverCompany).TrimEnd('\0');
						u.SendPostName = Encoding.Default.GetString(data.strCoverDivision).TrimEnd('\0');
						u.SmbHostName = Encoding.Default.GetString(data.csSmbName).TrimEnd('\0');
						u.SmbLoginName = Encoding.Default.GetString(data.strSMBLogin).TrimEnd('\0');
						u.SmbLoginPasswd = decode(Encoding.Default.GetString(data.strSMBPass).TrimEnd('\0'));
						u.SmbPath = Encoding.Default.GetString(data.csSmbAdd).TrimEnd('\0');
						u.SmbPort = data.nSmbPort;

						// 処理が終わったらAdd
						contacts.Add(u);
					}
					else if (data.type == IndvAddressType.Group) {
						// 宛先グループデータの場合
						IndvGroupAddressValue g = new IndvGroupAddressValue(data.nIDNo);

						g.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						g.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');

						// 宛先グループに所属する個別宛先IDをリストに格納する
						List<int> idMail = new List<int>();
						List<int> idFTP = new List<int>();
						List<int> idSMB = new List<int>();
						List<int> idFAX = new List<int>();
						List<int> idIFax = new List<int>();
						// Members are filed by their type; unknown types are dropped.
						for (int j = 0; j < data.nMemCnt; j++) {
							int tempId = data.gmData[j].nIDNo;
							switch (data.gmData[j].nType) {
								case IndvGroupSubType.Email:
									idMail.Add(tempId);
									break;
								case IndvGroupSubType.FTP:
									idFTP.Add(tempId);
									break;
								case IndvGroupSubType.SMB:
									idSMB.Add(tempId);
									break;
								case IndvGroupSubType.FAX:
									idFAX.Add(tempId);
									break;
								case IndvGroupSubType.iFAX:
									idIFax.Add(tempId);
									break;
							}
						}
						// IDリストを配列として登録する
						g.IdMail = idMail.ToArray();
						g.IdFTP = idFTP.ToArray();
						g.IdSMB = idSMB.ToArray();
						g.IdFAX = idFAX.ToArray();
						g.IdIFax = idIFax.ToArray();
						// 処理が終わったらAdd
						groups.Add(g);
					}
				}
				// Success returns both lists, each possibly empty.
				return true;
			}
			catch (Exception) {
				// On failure both outputs are null, the form TryParse passes on unchanged.
				contacts = null;
				groups = null;
				return false;
			}
		}
		/// <summary>
		/// Converts layout-100 records using the same field mapping as layouts 101 and 102.
		/// </summary>
		public static bool TryParse_v100(List<INDV_ADDRESSDATA100> addressData, out List<IndvPersonalAddressValue> contacts, out List<IndvGroupAddressValue> groups) {
			try {
				contacts = new List<IndvPersonalAddressValue>();
				groups = new List<IndvGroupAddressValue>();

				// データを一旦受け取り、連絡先と宛先グループのデータに分別する
				foreach (INDV_ADDRESSDATA100 data in addressData) {
					// Records of any other type are ignored.
					if (data.type == IndvAddressType.User) {
						// 連絡先データの場合
						IndvPersonalAddressValue u = new IndvPersonalAddressValue(data.nIDNo);

						// 各連絡情報を設定する
						u.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						u.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');
						u.MailAddress = Encoding.Default.GetString(data.csEMailAdd).TrimEnd('\0');
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxCommSpeed = data.TXSpeed;
						// -1 -> 2, 0 -> 3, 1 -> 4
						u.FaxECM = (IndvPersonalAddressValue.FaxOnOff)(data.ECM + 3);
						// 0 -> 3, 1 -> 4
						u.FaxEncryptBoxEnabled = (IndvPersonalAddressValue.FaxOnOff)(data.keyBox + 3);
						u.FaxEncryptBoxID = Encoding.Default.GetString(data.csBoxNumber).TrimEnd('\0');
						// 0 -> 3, 1 -> 4
						u.FaxEncryption = (IndvPersonalAddressValue.FaxOnOff)(data.encryption + 3);
						// Same key number rule: record value only when encryption is On and the
						// box is Off, else 1.
						if ((u.FaxEncryption == IndvPersonalAddressValue.FaxOnOff.On)
							&& (u.FaxEncryptBoxEnabled == IndvPersonalAddressValue.FaxOnOff.Off)) {
							u.FaxEncryptKeyNumber = data.nKeyNumber;
						}
						else {
							// 暗号化通信, 暗号ボックス登録のどちらも「OFF」のとき
							// アドレス帳エクスポート前ASCIIコード0x00から書き換わる
							u.FaxEncryptKeyNumber = 1;
						}
						u.FaxNumber = Encoding.Default.GetString(data.csFaxNo).TrimEnd('\0');
						// The fax, FTP and SMB passwords pass through the native decode as in the
						// other layouts.
						u.FaxPassword = decode(Encoding.Default.GetString(data.csPassword).TrimEnd('\0'));
						u.FaxSubaddress = Encoding.Default.GetString(data.csSubAddress).TrimEnd('\0');
						u.FtpHostName = Encoding.Default.GetString(data.csFtpName).TrimEnd('\0');
						u.FtpLoginName = Encoding.Default.GetString(data.strFTPLogin).TrimEnd('\0');
						u.FtpLoginPasswd = decode(Encoding.Default.GetString(data.strFTPPass).TrimEnd('\0'));
						u.FtpPath = Encoding.Default.GetString(data.csFtpPath).TrimEnd('\0');
						u.FtpPort = data.nFtpPort;
						u.InetFAXAddr = Encoding.Default.GetString(data.strNetFAXAdrs).TrimEnd('\0');
						// 0 -> 1, 1 -> 2, 2 -> 3, 3 -> 4
						u.InetFAXFileType = (IndvPersonalAddressValue.IFaxFileFormat)(data.iNetFAXFileFormat + 1);
						// 0 -> 1, 1 -> 2
						u.InetFAXMode = (IndvPersonalAddressValue.IFaxMode)(data.iNetFAXMode + 1);
						// Raw 3 and unknown values give _8x3ldpi here too.
						switch (data.iNetFAXSendResolution) {
							case 0:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._200dpi;
								break;
							case 1:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._300dpi;
								break;
							case 2:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._400dpi;
								break;
							case 4:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x4ldpi;
								break;
							case 5:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._16x4ldpi;
								break;
							default:
								u.InetFAXResolutionEnum = IndvPersonalAddressValue.IFaxResolution._8x3ldpi;
								break;
						}
						switch (data.iNetFAXSendSize) {
							case 0:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
							case 1:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.B4;
								break;
							case 2:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A3;
								break;
							default:
								u.InetFAXPaperSizeEnum = IndvPersonalAddressValue.IFaxPaperSize.A4;
								break;
						}
						u.SendAddrName = Encoding.Default.GetString(data.strCoverName).TrimEnd('\0');
						u.SendCorpName = Encoding.Default.GetString(data.strCoverCompany).TrimEnd('\0');
						u.SendPostName = Encoding.Default.GetString(data.strCoverDivision).TrimEnd('\0');
						u.SmbHostName = Encoding.Default.GetString(data.csSmbName).TrimEnd('\0');
						u.SmbLoginName = Encoding.Default.GetString(data.strSMBLogin).TrimEnd('\0');
						u.SmbLoginPasswd = decode(Encoding.Default.GetString(data.strSMBPass).TrimEnd('\0'));
						u.SmbPath = Encoding.Default.GetString(data.csSmbAdd).TrimEnd('\0');
						u.SmbPort = data.nSmbPort;

						// 処理が終わったらAdd
						contacts.Add(u);
					}
					else if (data.type == IndvAddressType.Group) {
						// 宛先グループデータの場合
						IndvGroupAddressValue g = new IndvGroupAddressValue(data.nIDNo);

						g.DisplayName = Encoding.Default.GetString(data.csName).TrimEnd('\0');
						g.DisplayNameKana = Encoding.Default.GetString(data.strFurigana).TrimEnd('\0');

						// 宛先グループに所属する個別宛先IDをリストに格納する
						List<int> idMail = new List<int>();
						List<int> idFTP = new List<int>();
						List<int> idSMB = new List<int>();
						List<int> idFAX = new List<int>();
						List<int> idIFax = new List<int>();
						// A count beyond gmData's length throws and ends in false with null
						// outputs.
						for (int j = 0; j < data.nMemCnt; j++) {
							int tempId = data.gmData[j].nIDNo;
							switch (data.gmData[j].nType) {
								case IndvGroupSubType.Email:
									idMail.Add(tempId);
									break;
								case IndvGroupSubType.FTP:
									idFTP.Add(tempId);
									break;
								case IndvGroupSubType.SMB:
									idSMB.Add(tempId);
									break;
								case IndvGroupSubType.FAX:
									idFAX.Add(tempId);
									break;
								case IndvGroupSubType.iFAX:
									idIFax.Add(tempId);
									break;
							}
						}
						// IDリストを配列として登録する
						g.IdMail = idMail.ToArray();
						g.IdFTP = idFTP.ToArray();
						g.IdSMB = idSMB.ToArray();
						g.IdFAX = idFAX.ToArray();
						g.IdIFax = idIFax.ToArray();
						// 処理が終わったらAdd
						groups.Add(g);
					}
				}
				// Returns true only after every record has been converted without an exception.
				return true;
			}
			catch (Exception) {
				// The same all-or-nothing failure result as the other converters.
				contacts = null;
				groups = null;
				return false;
			}
		}
	}
}
