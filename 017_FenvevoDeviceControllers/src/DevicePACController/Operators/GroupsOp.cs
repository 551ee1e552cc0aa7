using System;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

namespace Fenvevo.Device.Controllers.DevicePACController.Operators
{
    /// <summary>
    /// The device's group table over SNMP, by the MIB names 071's account-code operator reads
    /// (their OIDs in Conf\SnmpOid.xml): kmGroupEntryNumber holds the number of groups, rows 1 to
    /// that number hold each group's id (kmGroupAccountNumber, as text) and name
    /// (kmGroupAccountName); kmGroupSecurityLock locks the table; kmGroupAuthorization is 1 while the
    /// device authorizes by group, 0 while not.
    /// </summary>
    internal class GroupsOp : BaseOperator
    {
        private const string GROUP_COUNT = "kmGroupEntryNumber";
        private const string GROUP_ID = "kmGroupAccountNumber";
        private const string GROUP_NAME = "kmGroupAccountName";
        private const string GROUP_LOCK = "kmGroupSecurityLock";
        private const string GROUP_AUTHORIZATION = "kmGroupAuthorization";

        public GroupsOp(SNMPPACController parent) : base(parent)
        {
        }

        private static string Oid(string name)
        {
            return Fenvevo.Device.Controllers.DeviceController.Mib.Instance.GetOid(name);
        }

        /// <summary>The number of groups; -1 when the device does not answer it.</summary>
        public int GetCount()
        {
            return SendGetIntMessage(Oid(GROUP_COUNT));
        }

        public bool SetCount(int count)
        {
            return SendSetMessage(Oid(GROUP_COUNT), count);
        }

        /// <summary>The group of a row (1 to the count); its Index is the row.</summary>
        public GroupValue GetGroup(int row)
        {
            GroupValue group = new GroupValue();
            group.Index = row;
            group.Id = UInt32.Parse(SendGetMessage(Oid(GROUP_ID), row));
            group.Name = SendGetMessage(Oid(GROUP_NAME), row);
            return group;
        }

        /// <summary>Writes the group's name, then its id, into a row; false when the device refuses either.</summary>
        public bool SetGroup(int row, GroupValue group)
        {
            return SendSetMessage(Oid(GROUP_NAME), group.Name ?? string.Empty, row)
                && SendSetMessage(Oid(GROUP_ID), group.Id.ToString(), row);
        }

        /// <summary>1 on, 0 off; -1 when the device does not answer it.</summary>
        public int GetAuthorization()
        {
            return SendGetIntMessage(Oid(GROUP_AUTHORIZATION));
        }

        public bool SetAuthorization(bool on)
        {
            return SendSetMessage(Oid(GROUP_AUTHORIZATION), on ? 1 : 0);
        }

        public bool SetLock(bool locked)
        {
            return SendSetMessage(Oid(GROUP_LOCK), locked ? 1 : 0);
        }
    }
}
