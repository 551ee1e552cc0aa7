/*
 * Implements IActivator as a holder for an owner object; Initialize, Start and Stop ignore their
 * argument dictionaries and do nothing, so the order of calls does not matter.
 */
using Fenvevo.Core.Extension;
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    public class Activator : IActivator
    {
        public Activator()
        {

        }

        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        #region IActivator
        /// <summary>
        /// Backing field shared by the one-argument constructor and the Owner property; it stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private object pOwner;
        public event EventHandler OwnerChanged;

        public object Owner
        {
            get
            {
                return this.pOwner;
            }
            set
            {
                this.pOwner = value;
            }
        }

        public void Initialize(Dictionary<string, string[]> args)
        {

        }

        public void Stop(Dictionary<string, string[]> args)
        {

        }

        public void Start(Dictionary<string, string[]> args)
        {
            
        }

        #endregion IActivator
    }
}
