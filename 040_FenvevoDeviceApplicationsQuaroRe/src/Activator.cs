/*
 * Implements the IActivator lifecycle for this application: it keeps an owner object, set through
 * the constructor or the Owner property, and on Stop hands off to QuaroRen.CleanUp, while
 * Initialize and Start do nothing.
 */
using System;
using Fenvevo.Core.Extension;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.QuaroRen
{
    public class Activator : IActivator
    {
        private object pOwner;

        #region Public Properties

        /// <summary>
        /// Event will be occured when Owner changes.
        /// </summary>
        public event EventHandler OwnerChanged;
        #endregion

        #region Constructor

        public Activator() { }
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }
        #endregion

        #region IActivator Member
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
            // Teardown happens here; the args dictionary is ignored, so the same cleanup runs
            // whatever arguments are passed.
            QuaroRen.CleanUp();
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }
        #endregion

    }
}
