/*
 * Declares one method that returns an integer account count for a given device ID string.
 */
#region Usings


#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    public interface IAccountCopier
    {
        int GetAccountsCount(string deviceID);
    }
}
