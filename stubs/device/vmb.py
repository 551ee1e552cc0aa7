#!/usr/bin/env python3
# Stand-in for the device's virtual mailboxes as 019's VmbTcpOperator changes them: the PRESCRIBE
# commands it sends to port 9100 (tcp_sink.py hands them here) are applied to the mailbox table
# that 019's VmbSnmpOperator reads over SNMP (device_mib.py's state): VMAL id,"name"[,password]
# names (adds) a mailbox, VMPW id,old,new sets its password (lock on when it is not 0; refused
# when old does not match), JOBD 9,id[,password] deletes one, JOBD 15,0,0 deletes all. Each change
# counts up kcprtMailBoxStateCounter, which the operator waits for. Passwords are kept in vmb.json.
# Likewise 018's StoredJobsTcpOperator: JOBD 1,"id" (2,"id") deletes the temporary (permanent) stored
# job of that id from the table that 018's StoredJobsSnmpOperator reads.
import json, os, re
import device_mib

STATE_DIR = os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device")
PASSWORDS = os.path.join(STATE_DIR, "vmb.json")
COUNTER, USED = ".1.3.6.1.4.1.1347.43.22.1.1.3.1", ".1.3.6.1.4.1.1347.43.22.1.1.4.1"
# mailbox columns: used flag, label, lock, documents, pages, occupied size, shared size
COLUMNS = {2: "integer", 3: "string", 4: "integer", 5: "integer", 6: "integer", 7: "integer", 8: "integer"}
# stored jobs columns: id, name, owner, time, pages, size, storage (1 temporary, 2 permanent)
SJOB = ".1.3.6.1.4.1.1347.43.20.11.1.%d.1.%d"
COMMAND = re.compile(r'(VMAL|VMPW|JOBD)\s*([^;]*);')


def column(col, box):
    return device_mib.key(".1.3.6.1.4.1.1347.43.22.2.1.%d.1.1.%d" % (col, box))


def job(col, n):
    return device_mib.key(SJOB % (col, n))


def args(text):
    return [a.strip().strip('"') for a in re.findall(r'"[^"]*"|[^,]+', text)]


def received(data):
    """Called by tcp_sink with what a connection sent: applies its mailbox and stored-job commands."""
    commands = COMMAND.findall(data.decode("latin-1"))
    if not commands:
        return
    values = device_mib.load()
    passwords = json.load(open(PASSWORDS)) if os.path.exists(PASSWORDS) else {}

    def used(box):
        return values.get(column(2, box), ("integer", "0"))[1] == "1"

    def remove(box):
        for col in COLUMNS:
            values.pop(column(col, box), None)
        passwords.pop(str(box), None)

    for name, text in commands:
        a = args(text)
        if name == "VMAL" and len(a) >= 2:
            box = int(a[0])
            if used(box) and passwords.get(str(box), "0") not in ("0", a[2] if len(a) > 2 else "0"):
                continue
            if not used(box):
                for col, typ in COLUMNS.items():
                    values[column(col, box)] = (typ, "1" if col == 2 else "0")
            values[column(3, box)] = ("string", a[1])
        elif name == "VMPW" and len(a) == 3 and used(int(a[0])):
            box = int(a[0])
            if passwords.get(str(box), "0") in ("0", a[1]):
                passwords[str(box)] = a[2]
                values[column(4, box)] = ("integer", "0" if a[2] == "0" else "1")
        elif name == "JOBD" and a and a[0] == "9" and len(a) >= 2 and used(int(a[1])):
            if passwords.get(a[1], "0") in ("0", a[2] if len(a) > 2 else "0"):
                remove(int(a[1]))
        elif name == "JOBD" and len(a) == 2 and a[0] in ("1", "2"):
            for k in [k for k in values if k[:-1] == job(2, 0)[:-1] and values[k][1] == a[1]
                      and values.get(job(8, k[-1]), ("", ""))[1] == a[0]]:
                for col in range(2, 9):
                    values.pop(job(col, k[-1]), None)
        elif name == "JOBD" and a and a[0] == "15":
            for k in [k for k in values if k[:-1] == column(2, 0)[:-1]]:
                remove(k[-1])
    count = sum(1 for k in values if k[:-1] == column(2, 0)[:-1] and values[k][1] == "1")
    values[device_mib.key(USED)] = ("integer", str(count))
    values[device_mib.key(COUNTER)] = ("integer", str(int(values.get(device_mib.key(COUNTER), ("integer", "0"))[1]) + 1))
    device_mib.save(values)
    with open(PASSWORDS, "w") as f:
        json.dump(passwords, f)
