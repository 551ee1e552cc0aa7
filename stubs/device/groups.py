# Stand-in for the device's group table (the PAC groups 017's SNMPPACController reads and writes
# over SNMP; MIB names and OIDs in 016's Conf/SnmpOid.xml, kmGroup*): the count kmGroupEntryNumber,
# rows of id kmGroupAccountNumber and name kmGroupAccountName, the lock kmGroupSecurityLock, the
# group authorization on/off kmGroupAuthorization (1/0). The
# values are kept as device_mib.py keeps every set; a group name set empty is refused, as the device
# keeps no group without a name. The first values: controllers/groups.mib.
GROUP_NAME = (1, 3, 6, 1, 4, 1, 1347, 99, 192)


def refuse(k, typ, value):
    """snmpd's pass_persist answer to a set the table refuses, or None."""
    if k[:len(GROUP_NAME)] == GROUP_NAME and value.strip() == "":
        return "wrong-value"
    return None
