/*
 * Extension lifecycle object for the document box. Initialize registers this assembly's string
 * resources with ResourceService and runs the controller's model check. Start does nothing. Stop
 * empties the DocBox folder under the TEMP environment folder. Owner is a plain field, set either
 * by the constructor or by the property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using ICSharpCode.Core;

using Fenvevo.Core.Extension;
using Fenvevo.Device.Controllers.DocumentBoxController;

namespace Fenvevo.Device.Applications.DocumentBox {
    public class Activator : IActivator {
        private object pOwner;
        public Activator() {
        }

        public Activator(object pOwner) {
            this.pOwner = pOwner;
        }

        #region Context

        /// <summary>
        /// Listen for EventHander OnwerChanged
        /// </summary>
        public event EventHandler OwnerChanged;

        /// <summary>
        /// Owner of this extension
        /// </summary>
        public object Owner {
            get {
                return pOwner;
            }
            set {
                pOwner = value;
            }
        }

        #endregion

        #region Activator Members

        /// <summary>
        /// Start this extension
        /// </summary>
        public void Start(Dictionary<string, string[]> args) {

        }

        public void Initialize(Dictionary<string, string[]> args) {
            ResourceManager resourceManager = new ResourceManager(typeof(Resources.StringResource));
            // Registering these strings here lets later ResourceService.GetString lookups resolve
            // this assembly's keys, such as the connection error text shown by DocumentBoxCommand.
            ResourceService.RegisterNeutralStrings(resourceManager);
            DocumentBoxController.CheckSupportedModel("");
        }

        /// <summary>
        /// Stop this extension
        /// </summary>
        public void Stop(Dictionary<string, string[]> args) {
            // Only files directly in the folder are deleted, and subfolders are left alone. A file
            // that cannot be deleted, for example one still open, is written to debug output, and
            // the loop moves on to the next file.
            if (Directory.Exists(Environment.GetEnvironmentVariable("TEMP") + "\\cydalio\\knv\\DocBox")) {
                if (Directory.GetFiles(Environment.GetEnvironmentVariable("TEMP") + "\\cydalio\\knv\\DocBox").Length > 0) {
                    String[] myFiles = Directory.GetFiles(Environment.GetEnvironmentVariable("TEMP") + "\\cydalio\\knv\\DocBox");
                    foreach (String file in myFiles) {
                        try { System.IO.File.Delete(file); }
                        catch (System.Exception ex) { System.Diagnostics.Debug.WriteLine(ex.Message); }
                    }
                }
            }
        }

        #endregion

    }
}
