namespace SELLELOR.Applications.MainDialog
{
    using System;
    using System.IO;
    using System.Collections;
    using log4net;
    using Fenvevo.Core.Security.Protection;
    
	/// <summary>
	/// Base for setting files. A derived class must set fileName and bProtected before calling
	/// LoadDataFile or SaveDataFile.
	/// </summary>
	public abstract class BaseSettingLoader
	{
        protected string fileName;
        protected byte[] data;
        protected bool bProtected; // 2007.04.25

		protected Hashtable table = new Hashtable();

		/// <summary>
		/// To allow only the inherited instances to construct this class.
		/// </summary>
        public BaseSettingLoader()
		{
		}

		/// <summary>
		/// To prevent the object from being destroyed from the outside.
		/// </summary>
        public Hashtable Table 
		{
			// Shallow copy: callers cannot add or remove entries in the loader's table, but the
			// values themselves are shared.
			get { return (Hashtable)table.Clone(); }
		}

		/// <summary>
		/// Loads a data file. The Base Setting loader implements this method so that each derived
		/// child can simply call this method instead of redundantly implementing the same behaviour.
		/// </summary>
		/// <returns>The loaded data</returns>
        protected byte[] LoadDataFile()
        {
            // Get the respective file information.
            FileInfo info = new FileInfo(fileName);

            // Check if the file actually exists...
            if (info.Exists)
            {
                // When bProtected is set, the whole file is read in one piece and unprotected.
                // This matches SaveDataFile, which writes the protected bytes with no length
                // prefix.
                FileStream stream = new FileStream(fileName, FileMode.Open);

                // Read the file...
                BinaryReader reader = new BinaryReader(stream);

                // 2007.04.25 Unprotect the data from the SecretStore
                // if the flag is true.
                if (bProtected)
                    data = ProtectionService.Instance.DataProtector.Unprotect(reader.ReadBytes((int)stream.Length));
                else
                    data = reader.ReadBytes((int)stream.Length);

                // Closing the reader also closes the underlying stream.
                reader.Close();
            }
            else
            {
                // OK, there was no configuration file there, which imples
                // that it is the first time the app was run, so let's return a null
                // reference.
                data = null;
            }
            // And return;
            return data;

        }

		/// <summary>
		/// Savaes a data to file.  The Base Setting loader implements this method so that each derived
		/// child can simply call this method instead of redundantly implementing the same behaviour.
		/// </summary>
        protected void SaveDataFile(byte[] data)
        {
            // Get the respective file information.
            FileInfo info = new FileInfo(fileName);

            // If file exists, delete it
            if (info.Exists)
                info.Delete();

            // 2007.04.25 Protect the data to the SecretStore
            // if the flag is true.
            if (bProtected)
                data = ProtectionService.Instance.DataProtector.Protect(data);

            // 2009.02.02 Make Folder
            String appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// The folder is created under the user's application data; fileName is expected to
			// point inside it.
			String canPath = appPath + "\\RDT tool";
			DirectoryInfo canPathInfo = new DirectoryInfo(canPath);
			if (!canPathInfo.Exists)
				Directory.CreateDirectory(canPath);

            // FileMode.Create truncates any file left over, and Write(byte[]) writes the raw bytes
            // only.
            BinaryWriter writer = new BinaryWriter(new FileStream(fileName, FileMode.Create));
            writer.Write(data);
            writer.Flush();
			writer.Close();
        }
    }
}
