/*
 * Reads the metadata header of a binary package file once, from the constructor, and exposes the
 * results through read-only properties: the three-byte signature, two header versions, one
 * application name per language, a version string, an ID and an activation flag. Multi-byte
 * integers are stored big-endian and are reversed on little-endian hosts before conversion.
 * Opening the file happens outside the try block, so a missing file throws from the constructor,
 * while a failure during parsing is only logged, leaving fields already read in place and the rest
 * at their defaults.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using SYRELIN.Core.KxLib;

namespace Fenvevo.Device.Controllers.HyPASController
{
	/// <summary>
	/// Summary description for PkgHelper.
	/// </summary>
	public class PkgHelper
	{
		#region variable

		/// <summary>
		/// Set only when the first three bytes are exactly K, M, C.
		/// </summary>
		private bool  _bKMC  = false;

		short         _nHeader1MajorVersion    = 0;
		short         _nHeader1MinorVersion    = 0;
		short         _nHeader2MajorVersion    = 0; 
		short         _nHeader2MinorVersion    = 0;
		string        _sAppName                = "";
		string        _sAppVersion             = "";
		string        _sID                     = "";

		string        _File                    = null;

		/// <summary>
		/// Position i in the name block maps to _lang[i], so at most nine names fit; a tenth would
		/// index past the array and end parsing through the catch.
		/// </summary>
		string[]      _lang                    = new string[]{"en-us","ja","de","fr","es","it","nl","pt-br","ru"};

		/// <summary>
		/// Language code to localized name; filled by Parse and returned by reference from
		/// LocalizedNames.
		/// </summary>
		Hashtable     _hashLocalizedName       = new Hashtable();

		bool		  _IsActivationRequired			= false;

		#endregion

		#region properties

		public bool					IsKMC
		{
			get {  return _bKMC; }
		}

		public string				FileName
		{
			get { return _File; }
		}

		public int					Header1MajorVersion
		{
			get  { return _nHeader1MajorVersion; }
		}

		public int					Header1MinorVersion
		{
			get { return _nHeader1MinorVersion; }
		}

		public int					Header2MajorVersion
		{
			get  { return _nHeader2MajorVersion; }
		}

		public int					Header2MinorVersion
		{
			get { return _nHeader2MinorVersion; }
		}

		public string				ApplicationName
		{
			get { return _sAppName; }
		}

		public string				ApplicationVersion
		{
			get { return _sAppVersion; }
		}

		public string				ApplicationID
		{
			get { return _sID; }
		}


		public bool					IsActivationRequired
		{
			get { return _IsActivationRequired; }
		}

		public Hashtable			LocalizedNames
		{
			get  { return _hashLocalizedName; }
		}

		#endregion

		#region constructor

		public PkgHelper(string sPkgFile)
		{
			_File           = sPkgFile;

			Parse();
		}

		#endregion

		#region private

        /// <summary>
        /// Parses .pkg file
        /// </summary>
		private void Parse()
		{
			using(BinaryReader br = new BinaryReader(File.OpenRead(_File)))
			{
				bool      nIsVersion2     = false;
				int       nFilesize       = (int)br.BaseStream.Length;

				try {
					byte[]    a           = new byte[3];
					int       nChecksum   = 0;
					short     nMajor      = 0;
					short     nMinor      = 0;
					int       nOffset     = 0;
					int       nFilesize2  = 0;
					int       nCRC32      = 0;

					// Each signature byte is taken as a char of its own value, not decoded as
					// UTF-8.
					br.Read(a,0,3);
					StringBuilder row = new StringBuilder();
					row.Append((char)a[0]);
					row.Append((char)a[1]);
					row.Append((char)a[2]);

					if (  row.ToString().Equals(@"KMC") )  _bKMC = true;

                    // Consumes the one-byte type field so the following fields line up.
                    int type = br.ReadByte();
					
            
                    //checksum
                    byte[] checksumBytes = new byte[4];
                    checksumBytes = br.ReadBytes(4);

                    // Big-endian on disk: bytes 00 00 01 00 become 256 once reversed on a
                    // little-endian host.
                    if(BitConverter.IsLittleEndian)
                        Array.Reverse(checksumBytes);
                    nChecksum = BitConverter.ToInt32(checksumBytes, 0);

                    //majorversion
                    byte[] majorBytes = new byte[2];
                    byte[] minorBytes = new byte[2];
                    majorBytes = br.ReadBytes(2);
                    minorBytes = br.ReadBytes(2);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(majorBytes);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(minorBytes);
                    nMajor = BitConverter.ToInt16(majorBytes, 0);
                    nMinor = BitConverter.ToInt16(minorBytes, 0);

					_nHeader1MajorVersion = nMajor;
					_nHeader1MinorVersion = nMinor;

                    //offset
                    byte[] offsetBytes = new byte[4];
                    offsetBytes = br.ReadBytes(4);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(offsetBytes);
                    nOffset = BitConverter.ToInt32(offsetBytes, 0);

                    //filesize
                    byte[] filesizeBytes = new byte[4];
                    filesizeBytes = br.ReadBytes(4);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(filesizeBytes);
                    nFilesize2 = BitConverter.ToInt32(filesizeBytes, 0);

                    //crc
                    byte[] crcBytes = new byte[4];
                    crcBytes = br.ReadBytes(4);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(crcBytes);
                    nCRC32 = BitConverter.ToInt32(crcBytes, 0);

                    //head2majorversion
                    byte[] major2Bytes = new byte[2];
                    byte[] minor2Bytes = new byte[2];
                    major2Bytes = br.ReadBytes(2);
                    minor2Bytes = br.ReadBytes(2);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(major2Bytes);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(minor2Bytes);
                    short nMajor2 = BitConverter.ToInt16(major2Bytes, 0);
                    short nMinor2 = BitConverter.ToInt16(minor2Bytes, 0);
                    
                    _nHeader2MajorVersion = nMajor2;
                    _nHeader2MinorVersion = nMinor2;

                    if (nMajor2 == 2)
                        nIsVersion2 = true;

                    //entrynum
                    byte[] entryNumBytes = new byte[4];
                    entryNumBytes = br.ReadBytes(4);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(entryNumBytes);
                    int nEntryNum = BitConverter.ToInt32(entryNumBytes, 0);


                    //appnamelenth
                    byte[] appNameLenBytes = new byte[4];
                    appNameLenBytes = br.ReadBytes(4);
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(appNameLenBytes);
                    int nAppNameLenth = BitConverter.ToInt32(appNameLenBytes, 0);


					

					// The fixed header read so far is 36 bytes: 3 signature, 1 type, 4 checksum,
					// 2+2 version, 4 offset, 4 size, 4 CRC, 2+2 second version, 4 entry count and
					// 4 name count.
					for (int i = 0; i < nAppNameLenth; i++)
					{
						// Each name is a 256-byte UTF-8 field padded with zeros; the scan below
						// trims trailing zeros, and an all-zero field gives z = -1 and an empty
						// string.
						byte [] aName = new byte[256];
						br.Read(aName,0,256);

						int z = 255;
						while (z >= 0 && aName[z] == 0) z--;
						
						string sName = System.Text.Encoding.UTF8.GetString(aName,0,z+1);
						// The first name becomes ApplicationName and any later empty name falls
						// back to it; a zero count leaves both ApplicationName and the table
						// empty.
						if (i == 0) _sAppName = sName;

                        if (sName == "") sName = _sAppName;

						_hashLocalizedName.Add(_lang[i],sName);
					}
					
					// After the names comes a 128-byte block per name that is skipped unread.
					br.ReadBytes(128*nAppNameLenth);

					// Version and ID are read as single-byte characters up to the first NUL or the
					// field's end, 16 and 6 bytes respectively.
					byte[] aAppVer = new byte[16];
					br.Read(aAppVer,0,16);

					StringBuilder bdr = new StringBuilder();

					for (int i = 0; i<16; i++)
					{
						if (aAppVer[i] == 0)
						{
							break;
						}

						bdr.Append((char)aAppVer[i]);
					}
					_sAppVersion = bdr.ToString();

					byte[] aID = new byte[6];
					br.Read(aID,0,6);

					bdr.Length = 0;

					for (int i = 0; i<6; i++)
					{
						if (aID[i] == 0)
						{
							break;
						}

						bdr.Append((char)aID[i]);
					}
					_sID = bdr.ToString();


					// A two-byte field, then a 256-byte options field scanned up to its first NUL,
					// then two four-byte fields; none of these set a property.
					byte[] a300 = new byte[2];
					br.Read(a300,0,2);


					byte[] aOptions = new byte[256];
					br.Read(aOptions,0,256);

					bdr.Length = 0;

					for (int i = 0; i<256; i++)
					{
						if (aOptions[i] == 0)
						{
							break;
						}

						bdr.Append((char)aOptions[i]);
					}

					byte[] aFoo = new byte[4];
					br.Read(aFoo,0,4);

					
					byte[] aBar = new byte[4];
					br.Read(aBar,0,4);

					
					byte[] a383 = new byte[4];
					br.Read(a383,0,4);
					
                    //activationrequired
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(a383);
					// Big-endian like the header integers; only the value 1 sets
					// IsActivationRequired, any other value leaves it false.
					int nActivationRequired = BitConverter.ToInt32(a383,0);

					if (nActivationRequired == 1)
					{
						_IsActivationRequired = true;
					}

				}
				catch(Exception e)
				{
					// Errors such as a truncated header end parsing here without rethrowing;
					// properties keep what was read before the failure.
					DebugOut.DbgOut(e.ToString());
				}
			}
		}

        #endregion

		#region public

		/// <summary>
		/// Lowercases the code before lookup, so "JA" finds the "ja" entry; with no entries or no
		/// match it returns ApplicationName.
		/// </summary>
		public string GetLocalizedApplicationName(string sLangCode)
		{
			string sName = this.ApplicationName;
			if (_hashLocalizedName.Keys.Count != 0)
			{
				if (_hashLocalizedName[sLangCode.ToLower()] != null)
					sName = (string)_hashLocalizedName[sLangCode.ToLower()]; 
			}
			return sName;
		}

		#endregion
	}
}
