/*
 * Defines the contract for discovery collectors. Callers pass settings with SetParam, call Start,
 * and may call Kill. Subclasses raise CandidateFound for each device found and Finished when
 * collection ends.
 */
using System;
using System.Collections;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /**
     * SNMP packet collector abstract class 
     */
    abstract class DiscoveryCollector
    {
        /**
         * Initial SNMP request OID
         */
        protected static readonly string INITIAL_OID = Fenvevo.Device.Controllers.DeviceController.Mib.Instance.GetOid("prtGeneralReset", 1);
        internal abstract void SetParam(Hashtable param);
        /**
         * Performs actual DiscoveryCollection
         */
        internal abstract void DoCollection();
        
        /**
         * Kill the collector
         */
        internal abstract void Kill();
        internal abstract void Start();

        //  CandidateFound
        public event EventHandler<CandidateFoundEventArgs> CandidateFound;
        //  Finished
        public event EventHandler<EventArgs> Finished;

        /**
         * Fires candidateFound event
         */
        protected void fireCandidateFound(CandidateFoundEventArgs args)
        {
            // The null check stops raising the event from throwing when nobody has subscribed.
            if (CandidateFound != null)
                CandidateFound(this, args);
        }
        /**
         * Fires finish event
         */
        protected void fireFinished()
        {
            if (Finished != null)
                Finished(this, null);
        }
    }
}
