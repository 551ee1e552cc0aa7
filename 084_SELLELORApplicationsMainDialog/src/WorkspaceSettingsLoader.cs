/*
 * Keeps the workspace's discovery settings in one shared instance: target addresses, IP ranges,
 * SNMP and SNMPv3 settings and a user account, each starting at fixed defaults. Load takes bytes
 * from the base class's LoadDataFile, parses them as XML and overwrites only the sections present.
 * Save writes every field back as indented XML into memory and hands the bytes to SaveDataFile.
 * Both use the same element and attribute names, so a saved file loads back to the same values.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;

namespace SELLELOR.Applications.MainDialog
{
    public class WorkspaceSettingsLoader : BaseSettingLoader
    {
        /// <summary>
        /// These defaults stay when no file loads or a section is missing; the SNMP ones match
        /// DeviceInfoData's constructor defaults.
        /// </summary>
        private bool bSNMPv3_UseSnmpV3 = false;
        private string sSNMPv3_UserName = "";
        private string sSNMPv3_Password = "";
        private string sSNMPv3_Hash = "";
        private string sSNMPv3_Encryption = "";
        private bool bSNMPv3_Authentication = false;
        private bool bSNMPv3_Privacy = false;

		private int snmpRetries = 0;
        private int snmpTimeout = 3;
        private string readCommunity = "public";
        private string writeCommunity = "public";

        private string sUserAccount_UserName = "";
        private string sUserAccount_Password = "";

		/// <summary>
		/// alTargets holds address strings and alRanges holds IPRange objects. Save casts to those
		/// types, so any other element makes it throw InvalidCastException.
		/// </summary>
		private ArrayList alTargets;
		private ArrayList alRanges;

        private static WorkspaceSettingsLoader instance;

	    /// <summary>
	    /// Returns the live list, not a copy; entries that callers add are written by the next
	    /// Save.
	    /// </summary>
	    public ArrayList Targets
	    {
	        get 
	        { 
	            return alTargets;
	        }
	    }

	    public ArrayList Ranges
	    {
	        get 
	        { 
	            return alRanges;
	        }
	    }

	    public bool UseSnmpV3
	    {
	        get { return bSNMPv3_UseSnmpV3; }
	        set { bSNMPv3_UseSnmpV3 = value; }
	    }

	    public string V3Username
        {
            get { return sSNMPv3_UserName; }
            set { sSNMPv3_UserName = value; }
        }

	    public string V3Password
	    {
	        get { return sSNMPv3_Password; }
	        set { sSNMPv3_Password = value; }
	    }

	    public string V3Hash
	    {
	        get { return sSNMPv3_Hash; }
	        set { sSNMPv3_Hash = value; }
	    }

	    public string V3Encryption
	    {
	        get { return sSNMPv3_Encryption; }
	        set { sSNMPv3_Encryption = value; }
	    }

	    public bool V3Authentication
	    {
	        get { return bSNMPv3_Authentication; }
	        set { bSNMPv3_Authentication = value; }
	    }

	    public bool V3Privacy
	    {
	        get { return bSNMPv3_Privacy; }
	        set { bSNMPv3_Privacy = value; }
	    }

        public int SnmpTimeout
        {
            get { return snmpTimeout; }
            set { snmpTimeout = value; }
        }

		public int SnmpRetries
		{
			get { return snmpRetries; }
			set { snmpRetries = value; }
		}

        public string ReadCommunity
        {
            get { return readCommunity; }
            set { readCommunity = value; }
        }

        public string WriteCommunity
        {
            get { return writeCommunity; }
            set { writeCommunity = value; }
        }

	    public string UserAccountUsername
	    {
	        get { return sUserAccount_UserName; }
	        set { sUserAccount_UserName = value; }
	    }

	    public string UserAccountPassword
	    {
	        get { return sUserAccount_Password; }
	        set { sUserAccount_Password = value; }
	    }

	    private WorkspaceSettingsLoader()
        {
			// fileName and bProtected belong to BaseSettingLoader; the file sits under the roaming
			// application-data folder.
			fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RDT tool\\ws.data";

            bProtected = true;

			alTargets = new ArrayList();
			alRanges = new ArrayList();
        }

        /// <summary>
        /// Created on first access with no lock taken; later calls return the same object.
        /// </summary>
        static public WorkspaceSettingsLoader Instance
        {
            get
            {
                if ( instance != null )
                {
                    return instance;
                }

                instance = new WorkspaceSettingsLoader();

                return instance;
            }
        }

		/// <summary>
		/// Returns false and leaves every field unchanged when LoadDataFile returns null. Neither
		/// list is cleared first, so a second Load appends: targets skip strings already present,
		/// but ranges are added again.
		/// </summary>
		public bool Load()
		{
			bool ret = false;

			byte[] arr = LoadDataFile();
			if(arr != null) // if loaded
			{
				ret = true;

				MemoryStream ms = new MemoryStream( arr );

				XmlDocument xd = new XmlDocument();
				// Malformed XML makes Load throw XmlException instead of returning false.
				xd.Load( ms );

				//////////////////////////////////////////////////

				XmlNode xnSNMP = xd.SelectSingleNode( "root/SNMP" );
				if ( xnSNMP != null )
				{
					// Once a section exists, each named attribute must be present. A missing one
					// gives a null node and .Value throws, and a non-numeric count makes
					// Convert.ToInt32 throw FormatException.
					this.snmpRetries = Convert.ToInt32(xnSNMP.Attributes.GetNamedItem("SnmpRetries").Value);
					this.snmpTimeout = Convert.ToInt32(xnSNMP.Attributes.GetNamedItem("SnmpTimeout").Value);
					this.readCommunity = xnSNMP.Attributes.GetNamedItem("ReadCommunity").Value;
					this.writeCommunity = xnSNMP.Attributes.GetNamedItem("WriteCommunity").Value;
				}

				//////////////////////////////////////////////////

				XmlNode xnSNMPv3 = xd.SelectSingleNode( "root/SNMPv3" );
				if ( xnSNMPv3 != null )
				{
					// Convert.ToBoolean reads the "True"/"False" text that Save writes, ignoring
					// case.
					bSNMPv3_UseSnmpV3 = Convert.ToBoolean( xnSNMPv3.Attributes.GetNamedItem("use").Value );
					sSNMPv3_UserName = xnSNMPv3.Attributes.GetNamedItem("username").Value;
					sSNMPv3_Password = xnSNMPv3.Attributes.GetNamedItem("password").Value;

					bSNMPv3_Authentication = Convert.ToBoolean( xnSNMPv3.Attributes.GetNamedItem("authentication").Value );
					sSNMPv3_Hash = xnSNMPv3.Attributes.GetNamedItem("hash").Value;

					bSNMPv3_Privacy = Convert.ToBoolean( xnSNMPv3.Attributes.GetNamedItem("privacy").Value );
					sSNMPv3_Encryption = xnSNMPv3.Attributes.GetNamedItem("encryption").Value;
				}

				//////////////////////////////////////////////////

				XmlNode xnUserAccountTelnet = xd.SelectSingleNode( "root/UserAccount" );
				if ( xnUserAccountTelnet != null )
				{
					sUserAccount_UserName = xnUserAccountTelnet.Attributes.GetNamedItem("username").Value;
					sUserAccount_Password = xnUserAccountTelnet.Attributes.GetNamedItem("password").Value;
				}

				//////////////////////////////////////////////////

				XmlNode xnTargets = xd.SelectSingleNode( "root/targets" );
				if(xnTargets != null)
				{
					int j;
					for(j = 0; j < xnTargets.ChildNodes.Count; j++)
					{
						XmlNode xnTarget = xnTargets.ChildNodes.Item(j);
						// Children named neither target nor range are skipped.
						if(xnTarget.Name == "target")
						{
							// Uses the first child node's value, so an empty target element throws
							// because FirstChild is null.
							string targetAddress = xnTarget.FirstChild.Value;
							if(!alTargets.Contains(targetAddress))
							{
								alTargets.Add(targetAddress);
							}
						}

						if(xnTarget.Name == "range")
						{
							string rangeText = xnTarget.InnerText;
							string[] strArr = rangeText.Split( '-' );
							if(strArr.Length > 1)
							{
								SELLELOR.Applications.MainDialog.Application.Discovery.IPRange range = new SELLELOR.Applications.MainDialog.Application.Discovery.IPRange();
								range.FirstIP = strArr[0];
								range.LastIP = strArr[1];
								alRanges.Add(range);
							}
						}
					}
				}
			}

			return ret;
		}

	    /// <summary>
	    /// Writes all targets before all ranges, so the file's original interleaving is not kept.
	    /// Load finds sections by path, so section order does not matter.
	    /// </summary>
	    public void Save()
	    {
	        MemoryStream aMemStream = new MemoryStream();

	        XmlWriterSettings aSettings = new XmlWriterSettings();
	        aSettings.Indent = true;

	        XmlWriter aWriter = XmlWriter.Create( aMemStream, aSettings );
	        aWriter.WriteStartDocument();

				aWriter.WriteStartElement("root");

					aWriter.WriteStartElement("targets");
					int j;
					for(j = 0; j < alTargets.Count; j++)
					{
						aWriter.WriteStartElement("target");
						aWriter.WriteValue((String) alTargets[j]);
						aWriter.WriteEndElement();
					}

					for(j = 0; j < alRanges.Count; j++)
					{
						aWriter.WriteStartElement("range");
						SELLELOR.Applications.MainDialog.Application.Discovery.IPRange range = (SELLELOR.Applications.MainDialog.Application.Discovery.IPRange) alRanges[j];
						// Written as first-last, the form Load splits back on the dash.
						aWriter.WriteValue(range.FirstIP + "-" + range.LastIP);
						aWriter.WriteEndElement();
					}

					aWriter.WriteEndElement();

					aWriter.WriteStartElement("SNMP");
	                aWriter.WriteAttributeString("SnmpRetries", snmpRetries.ToString());
	                aWriter.WriteAttributeString("SnmpTimeout", snmpTimeout.ToString());
	                aWriter.WriteAttributeString("ReadCommunity", readCommunity);
	                aWriter.WriteAttributeString("WriteCommunity", writeCommunity);
					aWriter.WriteEndElement();

					aWriter.WriteStartElement("SNMPv3");

	                // Convert.ToString on a bool gives "True" or "False".
	                aWriter.WriteAttributeString( "use", Convert.ToString(bSNMPv3_UseSnmpV3) );
					aWriter.WriteAttributeString( "username", sSNMPv3_UserName );
					aWriter.WriteAttributeString( "password", sSNMPv3_Password );

					aWriter.WriteAttributeString( "authentication", Convert.ToString(bSNMPv3_Authentication) );
					aWriter.WriteAttributeString( "hash", sSNMPv3_Hash );

					aWriter.WriteAttributeString( "privacy", Convert.ToString(bSNMPv3_Privacy) );
					aWriter.WriteAttributeString( "encryption", sSNMPv3_Encryption );

					aWriter.WriteEndElement();

					aWriter.WriteStartElement("UserAccount");

					aWriter.WriteAttributeString("username", sUserAccount_UserName);
					aWriter.WriteAttributeString("password", sUserAccount_Password);

					aWriter.WriteEndElement();

				aWriter.WriteEndElement();

	        // Flush and Close come before ToArray so all buffered output is in the memory stream.
	        aWriter.Flush();
	        aWriter.Close();

			byte[] content = aMemStream.ToArray();
			// Writing the bytes out is left to BaseSettingLoader.
			SaveDataFile( content );
	    }
	}
}
