/*
 * Extracts certificate files from a zip archive into the temp folder for the setup items that name
 * them. Each matched item's CertificateFileName is rewritten to the extracted path.
 * ExtractAndValidate reports true only if at least one file was extracted. Its certificates output
 * is always a new empty list.
 */
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;


namespace Fenvevo.Device.Applications.CertificateSetup.Helpers
{
    internal class ZipPackHelper
    {
        private const string Pfx = ".PFX";

        readonly private string filePath = string.Empty;

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        internal ZipPackHelper(string filePath) 
        {
            this.filePath = filePath;
        }

        internal bool ExtractAndValidate(out List<X509CertificateWrapper> certificates, List<SetUpItem> setUpItems) {
          
            certificates = new List<X509CertificateWrapper>();

            // With no setup items nothing can match, so the archive is never opened.
            if (setUpItems == null || setUpItems.Count == 0) 
            {
                return false;
            }
            
          
            var extractedFiles = new List<string>();

            // A path without a .zip extension extracts nothing and so returns false.
            if (IsZipFile(filePath))
            {
                log.Debug("ExtractAndValidate(): unzip file");

                try
                {
                    using (var archive = ZipFile.OpenRead(filePath))
                    {
                        foreach (var entry in archive.Entries)
                        {

                            // entry.Name drops any folder part, so same-named entries from
                            // different folders map to one temp path.
                            string filename = Path.Combine(Path.GetTempPath(), entry.Name);
                            var extension = Path.GetExtension(filename);

                            // Any entry with an extension other than .pfx (in any letter case)
                            // ends the whole call with false, even after earlier extractions.
                            // Entries without an extension pass.
                            if (!string.IsNullOrEmpty(extension) && extension.ToUpper() != Pfx) {
                                return false;
                            }

                            if (File.Exists(filename))
                            {
                                File.Delete(filename);
                            }

                            log.Debug(filename);


                            // Items match on exact, case-sensitive file name. Several items naming
                            // the same file all get the same path, and the file is re-extracted
                            // with overwrite.
                            foreach (var item in setUpItems.Where(s => Path.GetFileName(s.CertificateFileName).Equals(entry.Name)))
                            {
                                item.CertificateFileName = filename;
                                extractedFiles.Add(filename);
                                entry.ExtractToFile(filename, true);
                            
                            }
                            
                        }
                    }
                    

                }
                catch (Exception exc)
                {
                    // Errors are only logged, so the result reflects files extracted before the
                    // failure.
                    log.Error("ZipPackHelper.ExtractAndValidate exception is caught", exc);
                }
            }

            return extractedFiles.Count > 0;
        }

        static private bool IsZipFile(string fileName) {


            var fileExtension = Path.GetExtension(fileName);

            // The ".zip" check ignores letter case.
            return fileExtension != null && fileExtension.ToLower() == ".zip"; 

        }
        
    }
}
