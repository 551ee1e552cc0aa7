/*
 * Event data holding one settable flag, which the wizard step controls raise to report file
 * presence or confirmation.
 */
using System;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    internal class BoolEventArgs : EventArgs
    {
        private bool _trigger;

        public BoolEventArgs(bool trigger)
        {
            _trigger = trigger;
        }

        public bool Trigger
        {
            get { return _trigger; }
            set { _trigger = value; }
        }
    }
}
