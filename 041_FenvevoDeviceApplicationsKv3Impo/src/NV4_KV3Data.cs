/*
 * Parses a whole .kv3 file from one stream: a version string, then a counted list of device
 * records, then a counted list of folder records, read in that order. The public arrays hold the
 * results for Kv3Import and stay null when loading stops before they are reached.
 */
using System.IO;

namespace Fenvevo.Device.Applications.Kv3Import
{
	/// <summary>
	/// Decodes the .kv3 file.
	/// </summary>
	public class NV4_KV3Data 
	{
		/// <summary>
		/// Reads a file stream for decoding.
		/// </summary>
		/// <param name="fs">The file stream to read from.</param>
		/// <returns>A boolean, whether all the fields were read successfully or not.</returns>
		public bool load(FileStream fs)
		{			
			m_sVersion = MFCDocDecoder.readString(fs);


			//check for the version of the file.
			if ( m_sVersion != "5.0" && m_sVersion != "5.1")
				return false;

            
			// Get the number of devices in the file.
			int nDevices = MFCDocDecoder.readInt(fs);			
			// Every device record takes at least one byte, so a count above the bytes left is
			// rejected before the array is allocated.
			if (nDevices < 0 || nDevices > fs.Length - fs.Position)
				return false;
			m_Devices = new NV4_DeviceData[nDevices];

			// Get individual device information and add to the array.
			for(int i =0; i < nDevices; i++)
			{
				m_Devices[i] = new NV4_DeviceData();
				m_Devices[i].load(fs, m_sVersion);
			}
			// Get the number of folders in the file.
			int nFolders = MFCDocDecoder.readInt(fs);
			// A false return here leaves m_Devices filled but m_Folders null.
			if (nFolders < 0 || nFolders > fs.Length - fs.Position)
				return false;
			m_Folders = new NV4_FolderData[nFolders];
			
			// Get individual folder information and add to the array.
			for(int i = 0; i < nFolders; i++)
			{
				m_Folders[i] = new NV4_FolderData();
				m_Folders[i].load(fs, m_sVersion);
			}
			return true;
		}

		/// <summary>
		/// Load a Kv3 from a File.
		/// </summary>
		/// <param name="filename">Name of the file to load.</param>
		/// <returns>A boolean, file process successfully or not.</returns>
		public bool load(string filename)
		{
			// File.OpenRead throws when the file cannot be opened, so the caller sees an exception
			// rather than false; the using block closes the stream once parsing ends.
			using (FileStream fs = File.OpenRead(filename))
			{
				if ( fs != null)
					return load(fs);
				else
					return false;
			}
		}

		/// <summary>
		/// A member to keep the devices list.
		/// </summary>
		public NV4_DeviceData[] m_Devices = null;

		/// <summary>
		/// A member to keep the folders list.
		/// </summary>
		public NV4_FolderData[] m_Folders = null;

		/// <summary>
		/// A member to keep the .kv3 file version.
		/// </summary>
		public string m_sVersion = null;
	}
}
