#region Usings


#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    #region RebootOptionEnum enum

    //values must be the same as in enum RebootOption
    public enum RebootOptionEnum
    {
        /// <summary>
        /// Numeric values must stay in step with RebootOption, since the two are converted by
        /// value; add or reorder members only in both.
        /// </summary>
        NO = 0,
        NETWORK_YES,
        DEVICE_YES,
        NETWORK_AUTO,
        DEVICE_AUTO
    }

    #endregion
}
