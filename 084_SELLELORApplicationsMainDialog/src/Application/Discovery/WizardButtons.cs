using System;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    /// <summary>
    /// buttons that can be shown on the top of the discovery wizard
    /// </summary>    
    [Flags]
    public enum WizardButtons
    {
        /// <summary>
        /// no buttons
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// back button
        /// </summary>
        Back = 0x0001,

        /// <summary>
        /// next button
        /// </summary>
        Next = 0x0002,

        /// <summary>
        /// finish button
        /// </summary>
        Finish = 0x0004
    }
}
