/*
 * Ties the part into the host's activator cycle: Initialize, Start and Stop each take an argument
 * dictionary that none of them reads, and only Initialize has a body.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.DeviceStoredJobs.Resources;

namespace Fenvevo.Device.Applications.DeviceStoredJobs
{
    /// <summary>
    /// Registers the part's strings (its windows read them through ResourceService).
    /// </summary>
    class Activator : IActivator
    {
        #region IActivator Members

        private object pOwner;
        public event EventHandler OwnerChanged;
        /// <summary>
        /// Owner only stores and returns the value kept in pOwner.
        /// </summary>
        public object Owner
        {
            get { return pOwner; }

            set { pOwner = value; }
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            // The ResourceManager is built over the StringResource type, so ResourceService can
            // resolve this part's string keys only after this call has run.
            ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResource)));
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

        #endregion
    }
}
