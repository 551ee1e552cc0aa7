/*
 * Imports a .kv3 file into the workbench. NV4_KV3Data parses the file. Every device that has a
 * serial number or a non-zero MAC is then announced with a NEW_DEVICE_DEVENT event, and every
 * folder becomes quick-view folder or view entries that are handed to the workbench form. Import
 * must run first, because it creates kv3 and the two index arrays that AddDeviceToDatabase and
 * AddFoldersToQuickViews fill and read. Devices are handled before folders, since a view lists its
 * devices through the IDs stored in deviceIDArray at each device's position in the file.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.ComponentModel;
using System.Collections;

using log4net;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;

using Fenvevo.Core.Workspace;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Applications.Kv3Import
{
	public class Kv3Import:IFileImport
	{
		static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Parsed content of the file being imported, set by Import and read by the device and
        /// folder methods; IsImportFileValid parses into its own instance instead.
        /// </summary>
        NV4_KV3Data kv3;

		/// <summary>
		/// Device ID for each device index in the file, null where no ID was made; folders refer to
		/// devices by these same indexes.
		/// </summary>
		private string [] deviceIDArray = null;
		/// <summary>
		/// QVF key for each folder index, filled only for folders written as quick-view folders;
		/// views read it to find their parent's key.
		/// </summary>
		private string [] folderIDArray = null;

		public Kv3Import()
		{
		}


		public string FileType
		{
			get {
				return "kv3";
			}
		}

		/// <summary>
		/// Returns the result of a full parse, which is false for a version other than 5.0 or 5.1
		/// or an impossible device or folder count; the parsed data is not kept, and File.OpenRead
		/// throws if the file cannot be opened.
		/// </summary>
		public bool IsImportFileValid(string sFullPath)
		{
			NV4_KV3Data kv = new NV4_KV3Data();
			if( kv == null)
				return false;
			if ( kv.load(sFullPath) )
			{
				return true;			
			}
			return false;
		}

		/// <summary>
		/// Create the MOID from model, serial number and MAC
		/// </summary>
		/// <param name="prefix">prefix of device</param>
		/// <param name="vendorCode">vendor code</param>
		/// <param name="sno">serial number</param>
		/// <param name="mac">MAC address</param>
		/// <returns>MOID or null</returns>
		public string MakeMOID(string prefix, string vendorCode, string sno, string mac)
		{
			// The ID is the first two characters of prefix (or MO), an underscore, then either the
			// first two characters of vendorCode (or SN) plus the whole serial number, or else the
			// MAC; the serial number wins when both are given, so prefix PD, vendor KYO and serial
			// ABC123 give PD_KYABC123, and with neither the result is null.
			string model = null;
			string serial = null;

			if ( prefix != null &&  prefix.Length >= 2)
				model = prefix.Substring(0,2);
			else 
				model = "MO";

			if ( sno != null && sno.Length > 0 )
			{
				string s = null;
				if ( vendorCode != null && vendorCode.Length >= 2) 
					s = vendorCode.Substring(0,2);
				else
					s = "SN";
				
				serial = s + sno;
			}
				// do not use sno
			else if ( mac != null && mac.Length > 0 )
			{
				// MAC-Address mustn't have a 00-00-00 AND the combination 
				// with the vendor-matching-identityCode would span the 
				// nams to a range of 6 Bytes
				if ( mac.Length < 12)
				{
					// A short MAC is zero-filled on the left to 12 characters and a longer one cut
					// to its first 12, so 1FF3 becomes 000000001FF3 and the ID PD_000000001FF3.
					mac = PadStringLeft(mac, 12-mac.Length, '0');
				}
				serial = mac.Substring(0,12);
			}
			else
				return null;

			return model + "_" + serial;
		}

		/// <summary>
		/// Makes a string of length n by padding the string s with character c repeatedly.
		/// </summary>
		/// <param name="s">String which is to be padded</param>
		/// <param name="n">Number of characters in new string</param>
		/// <param name="c">Padding character</param>
		/// <returns>New string if padding was needed, s otherwise</returns>
		private string PadStringLeft(string s, int n, char c)
		{
			// Adds n copies of c in front of s, so the result is s.Length + n characters long and
			// n of zero or less returns s unchanged; for example "1F", 3 and '0' give "0001F".
			StringBuilder sb = new StringBuilder(s);
			if (n > 0)
			{
				for( int i = 0 ; i < n ; i++)
					sb.Insert(0, c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Notifies a new device discovery to the main polling. The QUIckView are then recieve a event to create the 
		/// new device in the quick view list.
		/// </summary>
		public void FireEventToPolling(IPAddress ipAddr, string deviceID, string modelName, string macAddr,
			string readCommunity, string hostName, String serialNum)
		{
			Hashtable ht;

			// Target settings start from the address and the read community, which is stored under
			// both the read and the write community keys.
			ht = new Hashtable();
			ht.Add("address", ipAddr.ToString());
			ht.Add("snmp-readcomm", readCommunity);
			ht.Add("snmp-writecomm", readCommunity);
			// the SNMP settings the file does not hold: SnmpParams' defaults, numbered as the Add Device wizard stores them
			ht = new SnmpParams(ht).ToHashtable();
			// Receivers get the device's identity as separate event properties and its connection
			// settings as the Hashtable under target-info.
			GlobalEventArgs e = new GlobalEventArgs("NEW_DEVICE_DEVENT");

			// set the argument used by event receivers
			e.GetProperties().Add("device-id", deviceID);
			e.GetProperties().Add("model-name", modelName);
			e.GetProperties().Add("mac-address", macAddr);
			e.GetProperties().Add("host-name", hostName);
			e.GetProperties().Add("target-info", ht);
			e.GetProperties().Add("serial-number", serialNum);

			logger.Info(String.Format("KV3Import: DEVICEID: {0}; Model Name: {1}; MAC Address: {2}; IP Address: {3}; Host Name: {4}; Serial Num: {5}", 
				deviceID, modelName, macAddr, ht["address"], hostName, serialNum));

			// fire the event
			EventManagerFactory.GetEventManager().FireEvent("NEW_DEVICE_DEVENT", this, e);
		}

		public void Import(string filename, string folderName, BackgroundWorker bgwImport, int nStart, int nEnd)
		{
			logger.Debug("Kv3Import.Import()");
			kv3 = new NV4_KV3Data();
			if( kv3 == null)
				return;			
			kv3.load(filename);

			if(kv3.m_Devices == null )
				return;
			deviceIDArray = new string[kv3.m_Devices.GetLength(0)];

			if(kv3.m_Folders != null )
				folderIDArray = new string[kv3.m_Folders.GetLength(0)];
			
			AddDeviceToDatabase();
			AddFoldersToQuickViews();
		}

		public void AddDeviceToDatabase()
		{

			IPHostEntry hostEntry = null;
			bool bErr = false;

			if(kv3.m_Devices == null )
				return;
			// Index i stays in step with deviceIDArray and with the folders' device indexes, so
			// entries for skipped devices stay null.
			for ( int i = 0; i < kv3.m_Devices.GetLength(0); i++)
			{
				//Convert MAC to string
				string ms = BitConverter.ToString(kv3.m_Devices[i].m_MACAddress);
				// BitConverter gives dash-separated hex pairs such as 00-1F-F3-00-00-05; removing
				// the dashes leaves 12 hex digits, and the all-zero address counts as no MAC.
				ms = ms.Replace("-","");	// Replace "-" with ""
				string macAddr = null;
				if ( !"000000000000".Equals(ms) )
					macAddr = ms;

				// Condition
				if ( ( kv3.m_Devices[i].m_SerialNumber == null ||  kv3.m_Devices[i].m_SerialNumber.Length <= 0 )
					&& macAddr == null)
				{
					continue;		// atleast one identifier is needed for a Device.
				}

				// The serial number takes priority, and the MAC is used only when the serial
				// number is empty.
				string deviceID = MakeMOID("PD", "KYO", kv3.m_Devices[i].m_SerialNumber, macAddr);
			
				if( deviceID != null && deviceID.Length > 0 )
				{
					deviceIDArray[i] = deviceID;
					String addrStr = kv3.m_Devices[i].m_IPAddress.ToString();

					// An unset address is resolved from the host name by taking the first address
					// DNS returns, and a failed lookup sets bErr so that this device gets no
					// event; with no host name the device is announced with 0.0.0.0.
					if ( kv3.m_Devices[i].m_IPAddress.ToString() == "0.0.0.0" )
					{
						if ( kv3.m_Devices[i].m_HostName != null )
						{
							try
							{
								hostEntry = Dns.GetHostEntry(kv3.m_Devices[i].m_HostName);								
								kv3.m_Devices[i].m_IPAddress = hostEntry.AddressList[0];
							}		
							catch ( System.SystemException)
							{
								bErr = true;
								logger.Info(String.Format("KV3Import: Hostname: {0}; is not valid, hence device not added.",
									kv3.m_Devices[i].m_HostName));
							}
						}
					}

					if (bErr)
					{
						// Reset here so that the next device is not skipped as well.
						bErr = false;
						continue;
					}

					// The MAC passed on is ms, the hex string taken before the all-zero check, so
					// an all-zero MAC is sent as twelve zeros.
					FireEventToPolling(kv3.m_Devices[i].m_IPAddress, 
						deviceID, kv3.m_Devices[i].m_ModelName, ms,
						kv3.m_Devices[i].m_ReadCommunity, kv3.m_Devices[i].m_HostName,
						kv3.m_Devices[i].m_SerialNumber);
				}
				else
					deviceIDArray[i] = null;
			}
		}

		public void WriteToFolderProperty(int j, Properties qvProps)
		{
			// Folder index j becomes key QVF<j>, and a parent index maps to a key the same way, so
			// parent 2 gives QVF2; a parent of -1 marks a top-level folder with an empty
			// ParentFolder.
			string folderKey = "QVF" + Convert.ToString(j);
			string parentKey;

			Properties folderProps = new Properties();
		
			// Recorded so that views whose parent is folder j can look up its key.
			folderIDArray[j] = folderKey;

			folderProps.Set( "Id", folderKey );
			folderProps.Set( "Name", kv3.m_Folders[j].m_FolderName );
			
			folderProps.Set( "Type", "0" );					// type can be 0:folder 1:rule 2:view
			folderProps.Set( "ManagerView", "" );
			folderProps.Set( "Expanded", "False");

			// Set the Parent Folder
			if ( kv3.m_Folders[j].m_idxParentFolder != -1 )
				parentKey =  "QVF"+Convert.ToString(kv3.m_Folders[j].m_idxParentFolder);
			else
				parentKey = "";

			folderProps.Set("ParentFolder", parentKey);
			qvProps.Set<Properties>( folderKey, folderProps);
		}

		/**
		 * Write all device-related properties into qvProps instance.
		 * */
		public void WriteToViewProperty(int j, Properties qvProps, bool folderView)
		{
			// Views are keyed QV<j> by folder index, so a folder written both ways appears as
			// QVF<j> and QV<j>.
			string viewKey = "QV" + Convert.ToString(j);
			string parentKey;

			Properties viewProps = new Properties();
			viewProps.Set( "Id", viewKey );
		
			viewProps.Set( "Criteria", "" );					// don't care
			viewProps.Set( "Style", "0" );					// 0 : List of details
			
			viewProps.Set( "ColumnWidth", "" );
			viewProps.Set( "SortColumn", "DISPLAY_NAME");		// bydefault, sorted with name
			viewProps.Set( "Ascending", "True");
			
			viewProps.Set( "Name", kv3.m_Folders[j].m_FolderName + " Devices" );
			viewProps.Set( "Type", "2" );					// type can be 0:folder 1:rule 2:view
			viewProps.Set( "ManagerView", "DeviceInfo_MV_General" );
			viewProps.Set( "Expanded", "False");

			int deviceID;
            
			string arrayStr = null;
            // Devices holds device IDs, each followed by a semicolon: indexes 0 and 2 with IDs
            // PD_A and PD_B give PD_A;PD_B;. Out-of-range indexes are skipped, a device without an
            // ID adds a bare semicolon, and with no valid index the value stays null.
            foreach (int id in kv3.m_Folders[j].m_idxDevices)
			{
				deviceID = id;
				if (deviceID < 0 || deviceID >= deviceIDArray.Length)
					continue;
				arrayStr = arrayStr + deviceIDArray[deviceID] + ";";
			}
		
			viewProps.Set( "Devices", arrayStr );	// QV5:PD_011869_001FF3;PD_011849_000005
	
			// When folder j also has child folders, the view sits inside the folder written for j
			// itself. Otherwise it goes under the key stored for its parent, which is set only
			// once that parent has been processed, or at top level when the parent index is out of
			// range.
			if ( folderView )
			{
				parentKey =  "QVF"+Convert.ToString(j);
			}
			else
			{
				if ( kv3.m_Folders[j].m_idxParentFolder >= 0 && kv3.m_Folders[j].m_idxParentFolder < folderIDArray.Length )
					parentKey =  folderIDArray[kv3.m_Folders[j].m_idxParentFolder];
				else
					parentKey = "";
			}

			viewProps.Set("ParentFolder", parentKey);
			qvProps.Set<Properties>( viewKey, viewProps);		
		}

		/// <summary>
		/// Check whether the folder with idxParentFolder = id exists.
		/// </summary>
		/// <param name="id">Folder ID to check.</param>
		/// <returns>true, if exists otherwise false</returns>
		public bool ChildExists(int id)
		{
			// Linear scan for a folder whose parent index is id; AddFoldersToQuickViews calls it
			// once per folder, so the total work grows with the square of the folder count.
			int len = kv3.m_Folders.GetLength(0);
			for (int i = 0; i < len; i++)
			{
				if ( kv3.m_Folders[i].m_idxParentFolder == id )
				{
					return true;
				}				
			}
			return false;
		}

		public void AddFoldersToQuickViews()
		{
			int qvfCount = 0;
			int	qvCount = 0;
		
			if ( kv3.m_Folders == null )
				return;
			int len = kv3.m_Folders.GetLength(0);
			
			Properties qvProps = new Properties();
			
			// A folder with devices becomes a view (Type 2), and also a folder (Type 0) when
			// another folder names it as parent; a folder without devices becomes only a folder.
			// For example, folder 0 with devices and a child, plus child 1 without devices, yields
			// QVF0, QV0 and QVF1, with QVFCount 2 and QVCount 1.
			for ( int j = 0; j < len; j++)
			{
                bool folderView = false;
                if (kv3.m_Folders[j].m_idxDevices.GetLength(0) > 0)
                {
                    if (ChildExists(j))
                    {
                        WriteToFolderProperty(j, qvProps);
                        qvfCount++;
                        folderView = true;
                    }
                    WriteToViewProperty(j, qvProps, folderView);
                    qvCount++;
                }
                else
                {
                    qvfCount++;
                    WriteToFolderProperty(j, qvProps);
                }
                	
			}

			// Keys follow folder indexes, so the stored counts tell how many entries exist, while
			// the key numbers may have gaps.
			qvProps.Set<int>("QVFCount", qvfCount);
			qvProps.Set<int>("QVCount", qvCount);
			// Both loaders receive the same qvProps through the form's Invoke, folder entries
			// first and views second.
			WorkbenchForm.Instance.Invoke(new WorkbenchForm.UpdateUIByPropertiesDelegate(WorkbenchForm.Instance.LoadQuickViewFolders), qvProps);
			WorkbenchForm.Instance.Invoke(new WorkbenchForm.UpdateUIByPropertiesDelegate(WorkbenchForm.Instance.LoadQuickViews), qvProps);
		}
	}
	
}
