/*
 * Decodes one folder record of a .kv3 file: its name, the index of its parent folder and the
 * indexes of the devices it holds. All other fields are skipped in their stored order, so that the
 * stream ends at the next record. Device indexes point into NV4_KV3Data.m_Devices and the parent
 * index into the folder array, where Kv3Import takes -1 as a top-level folder.
 */
using System;
using System.IO;
namespace Fenvevo.Device.Applications.Kv3Import
{
	/// <summary>
	/// Summary description for NV4_FolderData.
	/// </summary>
	public class NV4_FolderData
	{
		/// <summary>
		/// Name of the folder.
		/// </summary>
		public string m_FolderName = null;

		/// <summary>
		/// Index to the Parent folder. Used for building the tree.
		/// </summary>
		public int m_idxParentFolder = 0;

		/// <summary>
		/// Integer Array of the devices in the folder.
		/// </summary>
		public int[] m_idxDevices = null;

		/// <summary>
		/// Decodes a device from the folder information.
		/// </summary>
		/// <param name="fs">File to read from.</param>
		/// <param name="strVersion">Version of the structure just read.</param>
		/// <returns>Just a integer index to the device.</returns>
		public int loadLi_DiPt(FileStream fs, string strVersion)
		{
			///// Skip SPC Version Number and ASCII not used 
			MFCDocDecoder.readInt(fs);
			MFCDocDecoder.readInt(fs);
			// Each entry is three 4-byte ints, 12 bytes in all, of which only the third, the
			// device index, is kept.
			return MFCDocDecoder.readInt(fs);
		}

		/// <summary>
		/// Loads the folder information from the file.
		/// </summary>
		/// <param name="fs">File to read from.</param>
		/// <param name="strVersion">Version of the structure just read.</param>
		/// <returns>True, the folder read successfully or false.</returns>
		public bool load(FileStream fs, string strVersion)
		{
			m_FolderName = MFCDocDecoder.readString(fs);	// "Folder Name"
			
			///// Skip SPC Version Number and ASCII "LI_DI" not used 
			MFCDocDecoder.readString(fs);
			fs.ReadByte();							// "0"

			// Read arrays which are not used
			string [] strArr1 = MFCDocDecoder.readStringArray(fs);
			string [] strArr2 = MFCDocDecoder.readStringArray(fs);

			////// Skip SPC Version Number and ASCII "LI_GET" not used 
			fs.Seek(11L,SeekOrigin.Current);

			////// Skip SPC Version Number, ASCII "LI_SET" not used
			MFCDocDecoder.readDWord(fs);
			MFCDocDecoder.readString(fs);
			MFCDocDecoder.readString(fs);

			///// Skip SPC Version Number and ASCII "LI_POL" not used 
			fs.Seek(11L, SeekOrigin.Current);

			/////// Set count more Variable
			MFCDocDecoder.readDWord(fs);
			MFCDocDecoder.readDWord(fs);
			
			///// Folder position in folder tree.
			m_idxParentFolder = MFCDocDecoder.readInt(fs);

			///// Count of devices in folder.
			int nDevices = MFCDocDecoder.readInt(fs);
			// Each index needs 12 bytes, so a count above the remaining bytes divided by 12 cannot
			// be read; with 120 bytes left, at most 10 are accepted. A bad count leaves an empty
			// device list and returns false without reading the rest of the record.
			if (nDevices < 0 || nDevices > (fs.Length - fs.Position) / 12)
			{
				m_idxDevices = new int[0];
				return false;
			}
			
			///// Array of Indexes for the devices.
			m_idxDevices = new int[nDevices];
			for(int i = 0; i < nDevices; i++)
			{
				m_idxDevices[i] = loadLi_DiPt(fs, strVersion);
			}

			// Read arrays which are not used
			MFCDocDecoder.readIntArray(fs);
			MFCDocDecoder.readIntArray(fs);

			return true;
		}
		
	}
}
