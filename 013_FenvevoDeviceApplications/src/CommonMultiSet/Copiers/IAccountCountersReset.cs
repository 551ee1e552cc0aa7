/*
 * Declares one read-write flag that implementers expose for resetting account counters.
 */
namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    public interface IAccountCountersReset
    {
        bool ResetAccountCounters { get; set; }
    }
}
