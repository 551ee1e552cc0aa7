/*
 * Decodes one device record of a .kv3 file from a shared stream, keeping the model name, serial
 * number, IP address, SNMP communities, MAC and host name. load reads the record header, then
 * three counted groups of sub-records: connection parameters, which fill the address fields, and
 * two tray groups that are read only to move past them. Every field is consumed in file order,
 * including discarded ones, because the next record starts where this one ends. The stream must
 * already be positioned at the record, and the version string changes only the connection block.
 */
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace Fenvevo.Device.Applications.Kv3Import
{
	/// <summary>
	/// Got the offsets with the help of the loading routine.
	/// Summary description for NV4_DeviceData.
	/// </summary>
	public class NV4_DeviceData
	{
		/// <summary>
		/// The model name of the device.
		/// </summary>
		public string m_ModelName = null;

		/// <summary>
		/// IP address of the device.
		/// </summary>
		public IPAddress m_IPAddress = null;

		/// <summary>
		/// MAC address of the device.
		/// </summary>
		public byte[] m_MACAddress = null;

		/// <summary>
		/// Serial number of the device.
		/// </summary>
		public string m_SerialNumber = null;

		/// <summary>
		/// SNMP Read Community for the device.
		/// </summary>
		public string m_ReadCommunity = null;

		/// <summary>
		/// SNMP Write Community for the device
		/// </summary>
		public string m_WriteCommunity = null;
		
		/// <summary>
		/// Host name.
		/// </summary>
		public string m_HostName = null;

		/// <summary>
		/// Function, load Connect Parameters from the .KV3 file.
		/// </summary>
		private bool loadConnectPara(FileStream fs, string strVersion)
		{
			/////////// What do the fields in LI_PA mean? (Values are typical)
			MFCDocDecoder.readDWord(fs);	// 0x06	-> 5B 42 00 00 [6]
			MFCDocDecoder.readString(fs);	// 0x09	-> 06 00 "LI_PA" [13]
			MFCDocDecoder.readDWord(fs);	// 0x1d	-> 00 00 00 00 [29]
			// The IPv4 address is four raw bytes taken in stored order, so bytes 192, 168, 0 and
			// 10 give 192.168.0.10.
			byte[] ip = new byte[4];
			fs.Read(ip, 0, 4);
			m_IPAddress = new IPAddress(ip);
			/////////////////////////////////////////////////////////////
			MFCDocDecoder.readString(fs);	// 0x21	-> 00 00 [33]
			m_ReadCommunity = MFCDocDecoder.readString(fs);		// 0x23	-> 06 00 "public"
			m_WriteCommunity = MFCDocDecoder.readString(fs);		// 0x2b	-> 06 00 "private"
			/////////////////////////////////////////////////////////////
			MFCDocDecoder.readWord(fs);						// 0x35	-> 00 00 [53]
			// Six raw bytes, which Kv3Import renders as 12 hex digits.
			m_MACAddress = new byte[6];
			fs.Read(m_MACAddress,0,6);		// 0x39;  6 bytes are the MAC-Address
			/////////////////////////////////////////////////////////////
			MFCDocDecoder.readWord(fs);		// 0x45	-> 00 00
			MFCDocDecoder.readString(fs);		//	-> 00 00
			MFCDocDecoder.readString(fs);		// "\n"
			////////////////////////////////////////////////////////////
			m_HostName = MFCDocDecoder.readString(fs);
			// Version 5.1 has one more string after the host name than 5.0, and skipping it keeps
			// the stream aligned with the next block.
			if (strVersion == "5.1")
				MFCDocDecoder.readString(fs);		// "\n"
			////////////////////////////////////////////////////////////
			/////
			return true;
		}

		/// <summary>
		/// Function, load the Function of the device obtained from Opt_in Tray.
		/// </summary>
		/// <returns>True, if read successfully from .KV3.</returns>
		private bool loadOptInTray(FileStream fs, string strVersion)
		{
			////////////////// Skip DPT_51
			MFCDocDecoder.readString(fs);
			///////////////// Skip DPT_41		= LI_DI_PT_41 or this		= LI_DI_PT_41
			MFCDocDecoder.readString(fs);
			//////////////// Skip null "un4_5"
			MFCDocDecoder.readDWord(fs);
			//////////////// Skip null "un3"
			MFCDocDecoder.readDWord(fs);

			/////
			return true;
		}

		/// <summary>
		/// Function, load the Function of the device obtained from Out_of Tray.
		/// </summary>
		/// <returns>True, if read successfully from .KV3.</returns>
		private bool loadOptOutTray(FileStream fs, string strVersion)
		{
			///////// "LI_D0_15" // 0x06
			MFCDocDecoder.readString(fs);
			
			/////// "un0_15"
			MFCDocDecoder.readDWord(fs);
			
			//////// "un1_3"
			MFCDocDecoder.readDWord(fs);
			
			////
			return true;
		}

		/// <summary>
		/// Helper Function, to find the 0 valued individual in the byte array.
		/// </summary>
		/// <param name="b">The byte array to parse.</param>
		/// <param name="val">The value to check.</param>
		/// <returns>A index to the location of the value in the array.</returns>
		private int findByteArray(byte[] b, byte val)
		{
			// Returns the first index of val, or -1 when it is absent; bytes 41 42 00 give 2 for
			// val 0.
			for(int i = 0; i < b.Length; i++)
			{
				if ( b[i] == val)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Function, to load a device information from the device structure block of .KV3 file.
		/// </summary>
		/// <returns>True, if read successfully from .KV3.</returns>
		public bool load(FileStream fs, string strVersion)
		{			
			m_ModelName = MFCDocDecoder.readString(fs);  //   -> 06 00 "Model Name""
			
			//Skip 17 bytes - contains the LI_KV=3
			MFCDocDecoder.readString(fs);			
			MFCDocDecoder.readString(fs);
			MFCDocDecoder.readString(fs);
			// The serial number sits in a fixed 18-byte field that ends at the first zero byte.
			// ABC123 followed by zeros gives idx 6 and ABC123, and a field with no zero byte is
			// used whole.
			byte[] b = new byte[18];
			fs.Read(b,0,18);
			//Find the len of the Serial Number.
			int idx = findByteArray(b,0);
			m_SerialNumber = Encoding.GetEncoding(0).GetString(b, 0, idx >= 0? idx : 18);

			MFCDocDecoder.readString(fs);			// length 255 Model Name
			MFCDocDecoder.readString(fs);			// length 255 -> ASCII code in binary
			fs.ReadByte();				// Skip null
			fs.ReadByte();				// Skip null
			MFCDocDecoder.readDWord(fs);		// Contains "LI_KV" and version in ASCII
			
			// Skip 4 bytes ( = DPT_9W = LI_KV9W in latest, but 00 in version 4.0 //
			MFCDocDecoder.readString(fs);

			MFCDocDecoder.readDWord(fs);				// could be DPT_99 or just the Add. type, 00/02 for IP, 03/04 for MAC

			//// Read the Connect parameters.
			int nConnectsCount = MFCDocDecoder.readInt(fs);
			// Each block overwrites the address fields, so with several blocks the last one wins,
			// and a count of zero leaves IP, MAC and host name null.
			for(int i = 0; i < nConnectsCount; i++)
			{
				if ( !loadConnectPara(fs, strVersion) )
					return false;
			}
			
			//// Get the Opt. In Tray
			nConnectsCount = MFCDocDecoder.readInt(fs);
			// Tray sub-records are read only to advance the stream, and none of their values are
			// kept.
			for(int i = 0; i < nConnectsCount; i++)
			{
				if (!loadOptInTray(fs, strVersion) )
					return false;
			}

			//// Get the Opt. Out Tray
			nConnectsCount = MFCDocDecoder.readInt(fs);
			for(int i = 0; i < nConnectsCount; i++)
			{
				if ( !loadOptOutTray(fs, strVersion) )
					return false;
			}
			
			// The following is always empty //
			MFCDocDecoder.readStringArray(fs);	// LI_DV_9W_4s, empty
			MFCDocDecoder.readIntArray(fs);		// LI_DV_9W_4d, empty
			MFCDocDecoder.readIntArray(fs);		// LI_DV_9W_5d, empty
		    
			// The stream now stands at the next device record or at the folder count.
			return true;
		}
	};
	
}
