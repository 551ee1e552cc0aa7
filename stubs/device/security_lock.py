# Stand-in for the device's SNMP security lock (024's LoginController logs in over SNMP by setting
# kmSecurityLock, 1.3.6.1.4.1.1347.42.1.2.1.1.1.2.1, to the login message: a length byte and the user,
# a length byte and the password, a trailing 1 for local authentication; it reads "F" while unlocked,
# and sets it again to lock). The device's administrator is DEVICE_USER/DEVICE_PASSWORD (Admin/Admin),
# as soap_responder.py has it; a set of another login, or the lock, leaves it locked ("L").
import os

LOCK = (1, 3, 6, 1, 4, 1, 1347, 42, 1, 2, 1, 1, 1, 2, 1)
USER = os.environ.get("DEVICE_USER", "Admin")
PASSWORD = os.environ.get("DEVICE_PASSWORD", "Admin")


def message(typ, value):
    """The bytes of a set's value: snmpd passes an octet string as quoted hex bytes, or as text."""
    parts = value.strip('"').split()
    if typ.lower() == "octet" or parts and all(len(p) == 2 and all(c in "0123456789abcdefABCDEF" for c in p) for p in parts):
        return bytes(int(p, 16) for p in parts)
    return value.encode("latin-1", "replace")


def on_set(k, typ, value):
    """The value to keep for a set of the lock, or None for another OID."""
    if k != LOCK:
        return None
    data = message(typ, value)
    user_len = data[0] if data else 0
    user = data[1:1 + user_len]
    password_len = data[1 + user_len] if len(data) > 1 + user_len else 0
    password = data[2 + user_len:2 + user_len + password_len]
    unlocked = user == USER.encode() and password == PASSWORD.encode()
    return "string", "F" if unlocked else "L"
