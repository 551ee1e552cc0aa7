using System;
using System.IO;

namespace Fenvevo.Device.Controllers.FirmwareController
{

    /// <summary>
    /// A source for obtainment the device firmware.
    /// </summary>
    internal abstract class FirmwareSource
    {

        /// <summary>
        /// Gets an instance of the firmware.
        /// </summary>
        /// <returns>
        /// An instance of the firmware.
        /// </returns>
        public abstract Firmware ObtainFirmware();


        /// <summary>
        /// Creates an instance of <see cref="FirmwareSource"/>.
        /// </summary>
        /// <param name="source">
        /// An <see cref="UpgradeSource"/> instance describes firmware source settings.
        /// </param>
        /// <returns>
        /// An instance of <see cref="FirmwareSource"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"> 
        /// <paramref name="source"/> is <see langword="null"/>. 
        /// </exception>
        public static FirmwareSource Create(UpgradeSource source)
        {
            if (source == null)
                throw new ArgumentNullException("source");


            // Only a lowercase "http:" or "https:" prefix selects HTTP; any other location,
            // including a null one that throws here, is treated as a local path.
            if (source.Location.StartsWith("http:") || source.Location.StartsWith("https:"))
                return new HttpFirmwareSource(source.Location, source.Username, source.Password);

            return new LocalFirmwareSource(source.Location);
        }
    }

    /// <summary>
    /// A local filesystem stored firmware source.
    /// </summary>
    internal class LocalFirmwareSource : FirmwareSource
    {

        /// <summary>
        /// A <see cref="FileInfo"/> instance holding firmware image file.
        /// </summary>
        private readonly FileInfo fileInfo;


        /// <summary>
        /// Initializes a new <see cref="FirmwareSource"/> instance.
        /// </summary>
        /// <param name="path">
        /// The path to firmware file.
        /// </param>
        /// <exception cref="ArgumentNullException"> 
        /// <paramref name="path"/> is <see langword="null"/>.
        /// </exception>
        internal LocalFirmwareSource(String path)
        {
            // The FileInfo is captured once; existence is checked again on every ObtainFirmware
            // call.
            this.fileInfo = new FileInfo(path);
        }

        /// <summary>
        /// Gets an instance of the firmware.
        /// </summary>
        /// <returns>
        /// An instance of the firmware.
        /// </returns>
        public override Firmware ObtainFirmware()
        {
            Firmware firmware = new Firmware();

            if(!fileInfo.Exists) 
            {
                firmware.Status = FirmwareStatus.FileDoesNotExist;
                
                return firmware;
            }

            firmware.FirmwareFileInfo = fileInfo;

            Byte[] buffer = null;
            // Reads in 32 KB chunks into memory; the whole image is held as one array.
            Byte[] fileContent = new Byte[32768];
            using(FileStream stream = fileInfo.OpenRead()) 
            {
                try 
                {
                    using(MemoryStream memoryStream = new MemoryStream()) 
                    {
                        while(true) 
                        {
                            Int32 len = stream.Read(fileContent, 0, fileContent.Length);
                            if(len <= 0) 
                            {
                                buffer = memoryStream.ToArray();
                                break;
                            }
                            memoryStream.Write(fileContent, 0, len);
                        }
                    }
                }
                catch (Exception) 
                {
                    // A read failure becomes an InputStreamError result instead of an exception.
                    // An open failure outside this try still throws.
                    buffer = null;
                }
            }

            if(buffer == null) 
            {
                // A fresh object is used so the error result carries no file info.
                firmware = new Firmware();
                firmware.Status = FirmwareStatus.InputStreamError;

                return firmware;
            }

            // Parse may return null, and that null is passed on to the caller unchanged.
            firmware = Firmware.Parse(buffer, fileInfo);
            if(firmware != null)
                firmware.FirmwareFileInfo = fileInfo;

            return firmware;
        }
    }

    /// <summary>
    /// An HTTP server remotely stored firmware source.
    /// </summary>
    internal class HttpFirmwareSource : FirmwareSource
    {

        /// <summary>
        /// The server URL.
        /// </summary>
        private readonly String url;

        /// <summary>
        /// The Username for authorizing to server resource.
        /// </summary>
        private readonly String userName;

        /// <summary>
        /// The password for authorizing to server resource.
        /// </summary>
        private readonly String password;


        /// <summary>
        /// Initializes a new <see cref="HttpFirmwareSource"/> instance.
        /// </summary>
        /// <param name="url">
        /// The server URL.
        /// </param>
        internal HttpFirmwareSource(String url) 
        {
            this.url = url;
        }

        /// <summary>
        /// Initializes a new <see cref="HttpFirmwareSource"/> instance.
        /// </summary>
        /// <param name="url">
        /// The server URL.
        /// </param>
        /// <param name="userName">
        /// The usrername for access server's resource.
        /// </param>
        /// <param name="password">
        /// Th password for access server's resource
        /// </param>
        internal HttpFirmwareSource(String url, String userName, String password)
            : this(url) 
        {
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Gets an instance of the firmware.
        /// </summary>
        /// <returns>
        /// An instance of the firmware.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Obtaining firmware over HTTP is not supported.
        /// </para>
        /// </remarks>
        /// <exception cref="NotSupportedException">Throws always.</exception>
        public override Firmware ObtainFirmware()
        {
            // Always throws; only the URL is put in the message, never the credentials.
            throw new NotSupportedException(this.url);
        }
    }
}
