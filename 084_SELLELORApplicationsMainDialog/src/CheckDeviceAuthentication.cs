/*
 * Decides whether a device answers SNMP and accepts the configured user account. SNMP parameters
 * come from the device's own settings when DeviceInfoData.UseLocalSettings is set, and otherwise
 * from the workspace-wide WorkspaceSettingsLoader singleton; two parallel helpers build them.
 * IsAuthenticated takes an SNMP adaptor from the factory and reads the device status. If the
 * device answers, it runs a login check that leaves the device's lock state as it found it, then
 * returns the adaptor to the factory.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Interfaces;

using SELLELOR.Applications.MainDialog.Controller;

namespace SELLELOR.Applications.MainDialog
{
    public class CheckDeviceAuthentication
    {
        public enum EStatus
        {
            SUCCESS,
            NOT_CONNECTED,
            AUTHENTICATION_FAILED
        }

        /// <summary>
        /// Workspace settings used for any device that does not use local settings.
        /// </summary>
        WorkspaceSettingsLoader wsl = WorkspaceSettingsLoader.Instance;

        public CheckDeviceAuthentication()
        {
        }

        /// <summary>
        /// Returns the same parameters IsAuthenticated uses, chosen by UseLocalSettings.
        /// </summary>
        public SnmpParams GetSnmpParameters(Application.model.DeviceInfoData did)
        {
            SnmpParams snmpParams = null;

            if (did.UseLocalSettings)
            {
                snmpParams = GetLocalSNMPParams(did);
            }
            else
            {
                snmpParams = GetGlobalSNMPParams(did.IPAddress);
            }
            return snmpParams;
        }

        /// <summary>
        /// 入力されたSNMPV1/ V3, パスワードを基に、本体状態取得の受信チェックを行い、
        /// 受信した場合認証成功で、本体にパスワードが設定されている場合はユーザー認証チェックを行う。
        /// 受信しなかった場合は認証失敗の判定とする。
        /// </summary>
        public EStatus IsAuthenticated(Application.model.DeviceInfoData did)
        {
            AdaptorFactory objAdaptorFactory = AdaptorFactory.Instance;
            SnmpAdaptor snmpAdaptor = (SnmpAdaptor)objAdaptorFactory.GetAdaptor("Snmp");

            // Starts as SUCCESS; the branches below can only lower it to AUTHENTICATION_FAILED.
            EStatus status = EStatus.SUCCESS;
            bool bSnmpV1 = true;
            string sUserName = "";
            string sPasswd = "";
            SnmpParams snmpParams;

            //********
            // Global/ Local 設定取得
            //***
            if (did.UseLocalSettings)
            {
                snmpParams = GetLocalSNMPParams(did);
                // The protocol choice, user name and password come from the same source as the
                // SNMP parameters, so one device never mixes local and global settings.
                bSnmpV1 = !did.UseSnmpV3;
                sUserName = did.UserAccountUsername;
                sPasswd = did.UserAccountPassword;

            }
            else
            {
                snmpParams = GetGlobalSNMPParams(did.IPAddress);
                bSnmpV1 = !wsl.UseSnmpV3;
                sUserName = wsl.UserAccountUsername;
                sPasswd = wsl.UserAccountPassword;
            }

            // In the SNMPv3 path a null status gives AUTHENTICATION_FAILED, so a v3 device that
            // does not answer is reported the same as one that rejects the login.
            if (!bSnmpV1)
            {
                DeviceController pc = new DeviceController(snmpAdaptor, snmpParams);

                string sStatus = pc.SnmpGetStatus();

                if (sStatus == null)
                {
                    status = EStatus.AUTHENTICATION_FAILED;
                }
                else
                {
                    CheckDeviceLogin cdl = new CheckDeviceLogin(snmpAdaptor);
                    SnmpTarget target = new SnmpTarget(snmpParams.ToHashtable());

                    // The lock state is sampled before and after the login. If the login is what
                    // unlocked the device, it is locked again; the result depends only on the
                    // state after login. Example: locked before and unlocked after gives a relock
                    // and SUCCESS. Unlocked both before and after gives SUCCESS and leaves the
                    // device unlocked.
                    bool bUnlockBeforeLogin = cdl.IsSecurityUnlocked(target);
                    cdl.UnLockSecurity(target, sUserName, sPasswd);
                    bool bUnlockAfterLogin = cdl.IsSecurityUnlocked(target);

                    if (bUnlockBeforeLogin == false)
                    {
                        if (bUnlockAfterLogin == true)
                        {
                            cdl.LockSecurity(target);
                        }
                    }

                    if (bUnlockAfterLogin == false)
                    {
                        status = EStatus.AUTHENTICATION_FAILED;
                    }
                }
            }

            // The non-v3 path also treats the status text "Offline" as not connected, and both
            // null and Offline give AUTHENTICATION_FAILED. Its controller is built without the
            // factory adaptor.
            if (bSnmpV1)
            {
                bool bConnected = true;
                SnmpTarget target = new SnmpTarget(snmpParams.ToHashtable());

                DeviceController pc1 = new DeviceController(snmpParams);
                string sStatus = pc1.SnmpGetStatus();

                if (sStatus == null || sStatus.Equals("Offline"))
                {
                    bConnected = false;
                }

                if (bConnected)
                {
                    CheckDeviceLogin cdl = new CheckDeviceLogin(snmpAdaptor);
                    bool bUnlockBeforeLogin = cdl.IsSecurityUnlocked(target);
                    cdl.UnLockSecurity(target, sUserName, sPasswd);
                    bool bUnlockAfterLogin = cdl.IsSecurityUnlocked(target);

                    if (bUnlockBeforeLogin == false)
                    {
                        if (bUnlockAfterLogin == true)
                        {
                            cdl.LockSecurity(target);
                        }
                    }

                    if (bUnlockAfterLogin == false)
                    {
                        status = EStatus.AUTHENTICATION_FAILED;
                    }
                }
                else
                {
                    status = EStatus.AUTHENTICATION_FAILED;
                }
            }

            // The adaptor goes back to the factory after either path.
            objAdaptorFactory.FreeAdaptor(snmpAdaptor);
            return status;
        }

        //**************************************************
        //             自機 - 他機
        //**************************************************
        private SnmpParams GetLocalSNMPParams(Application.model.DeviceInfoData data)
        {
            // In v3 mode the level stays noAuthNoPriv unless authentication is on: authentication
            // alone gives authNoPriv, and authentication with privacy gives authPriv. Privacy
            // without authentication stays noAuthNoPriv. Encryption and hash are set only for the
            // exact strings DES, AES, MD5 and SHA-1; any other string leaves the SnmpParams value
            // unchanged. Outside v3 only the community strings are set.
            SnmpParams snmpParams = new SnmpParams(data.IPAddress);

            bool bSnmpV3 = false;
            if (data.UseSnmpV3)
            {
                bSnmpV3 = true;
            }

            if (bSnmpV3)
            {
                snmpParams.Protocol = SnmpParams.ProtocolVersion.SNMPV3;
                snmpParams.Level = SnmpParams.SecLevel.noAuthNoPriv;
                if (data.V3Authentication && !data.V3Privacy) snmpParams.Level = SnmpParams.SecLevel.authNoPriv;
                if (data.V3Authentication && data.V3Privacy) snmpParams.Level = SnmpParams.SecLevel.authPriv;
                if (data.V3Encryption == "DES") snmpParams.Encryption = SnmpParams.PrivProtocol.DES;
                if (data.V3Encryption == "AES") snmpParams.Encryption = SnmpParams.PrivProtocol.AES;
                if (data.V3Hash == "MD5") snmpParams.Hash = SnmpParams.AuthProtocol.MD5;
                if (data.V3Hash == "SHA-1") snmpParams.Hash = SnmpParams.AuthProtocol.SHA;
                snmpParams.User = data.V3Username;
                snmpParams.Password = data.V3Password;
            }
            else
            {
                snmpParams.ReadCommunity = data.ReadCommunity;
                snmpParams.WriteCommunity = data.WriteCommunity;
            }

            // The port is fixed at 161 regardless of the settings. The timeout setting is
            // multiplied by 1000, so 5 becomes 5000.
            snmpParams.Port = 161;
            snmpParams.Retry = data.SnmpRetries;
            snmpParams.Timeout = data.SnmpTimeout * 1000;
            snmpParams.ReceiveBufferSize = 65535;

            return snmpParams;
        }

        private SnmpParams GetGlobalSNMPParams(string sIpAddress)
        {
            // Same mapping as GetLocalSNMPParams, except that every value comes from the workspace
            // settings and only the address comes from the caller.
            SnmpParams snmpParams = new SnmpParams(sIpAddress);

            bool bSnmpV3 = false;
            if (wsl.UseSnmpV3)
            {
                bSnmpV3 = true;
            }

            if (bSnmpV3)
            {
                snmpParams.Protocol = SnmpParams.ProtocolVersion.SNMPV3;
                snmpParams.Level = SnmpParams.SecLevel.noAuthNoPriv;
                if (wsl.V3Authentication && !wsl.V3Privacy) snmpParams.Level = SnmpParams.SecLevel.authNoPriv;
                if (wsl.V3Authentication && wsl.V3Privacy) snmpParams.Level = SnmpParams.SecLevel.authPriv;
                if (wsl.V3Encryption == "DES") snmpParams.Encryption = SnmpParams.PrivProtocol.DES;
                if (wsl.V3Encryption == "AES") snmpParams.Encryption = SnmpParams.PrivProtocol.AES;
                if (wsl.V3Hash == "MD5") snmpParams.Hash = SnmpParams.AuthProtocol.MD5;
                if (wsl.V3Hash == "SHA-1") snmpParams.Hash = SnmpParams.AuthProtocol.SHA;
                snmpParams.User = wsl.V3Username;
                snmpParams.Password = wsl.V3Password;
            }
            else
            {
                snmpParams.ReadCommunity = wsl.ReadCommunity;
                snmpParams.WriteCommunity = wsl.WriteCommunity;
            }

            snmpParams.Port = 161;
            snmpParams.Retry = wsl.SnmpRetries;
            snmpParams.Timeout = wsl.SnmpTimeout * 1000;
            snmpParams.ReceiveBufferSize = 65535;

            return snmpParams;
        }

    }
}
