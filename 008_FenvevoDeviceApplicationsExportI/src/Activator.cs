using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.ExportImportUsers
{
    ///<summary>
    ///Defines the <see cref="Activator" />
    ///</summary>
    sealed class Activator : IActivator
    {
        /// <summary>
        /// The owner
        /// </summary>
        object owner;

        /// <summary>
        /// The Owner
        /// </summary>
        public object Owner
        {
            // The activator keeps only its owner; the lifecycle methods take their arguments but
            // do nothing with them.
            get
            {
                return owner;
            }
            set
            {
                // Changing the owner here never raises OwnerChanged; no code shown raises that
                // event.
                owner = value;
            }
        }

        /// <summary>
        /// The Initialize
        /// </summary>
        /// <param name="args">The args<see cref="Dictionary{string, string[]}"/></param>
        public void Initialize(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// The Start
        /// </summary>
        /// <param name="args">The args<see cref="Dictionary{string, string[]}"/></param>
        public void Start(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// The Stop
        /// </summary>
        /// <param name="args">The args<see cref="Dictionary{string, string[]}"/></param>
        public void Stop(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// The OwnerChanged
        /// </summary>
        public event EventHandler OwnerChanged;
    }
}
