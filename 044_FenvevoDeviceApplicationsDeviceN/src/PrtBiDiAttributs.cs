namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The SMB server settings the SMB server section shows: the property ids of 048's
    /// SMBServerSectionEntBuilder, taken in the order the builder declares them (the server switch,
    /// its workgroup, printing and comment, then the authentication and its pipe settings).
    /// </summary>
    public enum PrtBiDiAttributs
    {
        e_dvATSyrelinSMBSrvPrtcl = 60559,
        e_dvATSyrelinWrkGrp = 60624,
        e_dvATSyrelinWINSPrntOn = 60623,
        e_dvATSyrelinWINSComment = 60625,
        e_dvATSyrelinSMBSvrAuth = 60560,
        e_dvATSyrelinSMBPipeSecuONv1 = 60562,
        e_dvATSyrelinSMBSrvLogOnOff = 60561,
        e_dvATSyrelinSMBPipeSignOn1 = 60563,
        e_dvATSyrelinSMBSv1OnOff = 60716,
    }
}
