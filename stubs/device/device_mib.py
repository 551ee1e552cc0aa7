#!/usr/bin/env python3
# Stand-in for the device's SNMP agent data: snmpd's pass_persist handler for the printer MIB
# (1.3.6.1.2.1.43), the host-resources printer table (1.3.6.1.2.1.25.3.5.1) and the enterprise tree
# (1.3.6.1.4.1.1347). Values start from device.mib; a set is kept (in $STATE/device-mib.state).
import os, sys
import job_tables, groups, security_lock

HERE = os.path.dirname(os.path.abspath(__file__))
STATE = os.path.join(os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device"), "device-mib.state")
ROOTS = [".1.3.6.1.2.1.43", ".1.3.6.1.2.1.25.3.5.1", ".1.3.6.1.4.1.1347"]


def key(oid):
    return tuple(int(x) for x in oid.strip(".").split("."))


def load():
    # device.mib, then what was set since (the state file)
    values = {}
    for path in (os.path.join(HERE, "device.mib"), STATE):
        if os.path.exists(path):
            with open(path) as f:
                for line in f:
                    line = line.rstrip("\n")
                    if line and not line.startswith("#"):
                        oid, typ, value = (line.split(" ", 2) + [""])[:3]
                        values[key(oid)] = (typ, value)
    return values


def save(values):
    os.makedirs(os.path.dirname(STATE), exist_ok=True)
    with open(STATE + ".tmp", "w") as f:
        for k in sorted(values):
            f.write(".%s %s %s\n" % (".".join(map(str, k)), values[k][0], values[k][1]))
    os.replace(STATE + ".tmp", STATE)


def served(k):
    return any(k[:len(key(r))] == key(r) for r in ROOTS)


def answer(k, values):
    typ, value = values[k]
    return ".%s\n%s\n%s\n" % (".".join(map(str, k)), typ, value)


def stamp():
    return os.path.getmtime(STATE) if os.path.exists(STATE) else 0


def main():
    # snmpd runs one handler per tree; each reloads the values when another one has set some.
    values, seen = load(), stamp()
    out = sys.stdout
    while True:
        cmd = sys.stdin.readline()
        if not cmd:
            return
        cmd = cmd.strip().lower()
        if stamp() != seen:
            values, seen = load(), stamp()
        if cmd == "ping":
            out.write("PONG\n")
        elif cmd in ("get", "getnext"):
            k = key(sys.stdin.readline())
            if cmd == "get":
                out.write(answer(k, values) if k in values else "NONE\n")
            else:
                later = [x for x in sorted(values) if x > k]
                out.write(answer(later[0], values) if later else "NONE\n")
        elif cmd == "set":
            k = key(sys.stdin.readline())
            typ, _, value = sys.stdin.readline().rstrip("\n").partition(" ")
            if typ == "string" and len(value) >= 2 and value[0] == value[-1] == '"':
                value = value[1:-1]
            if not served(k):
                out.write("not-writable\n")
            elif groups.refuse(k, typ, value):
                out.write(groups.refuse(k, typ, value) + "\n")
            else:
                values[k] = security_lock.on_set(k, typ, value) or job_tables.on_set(k, typ, value, values)
                save(values)
                seen = stamp()
                out.write("DONE\n")
        out.flush()


if __name__ == "__main__":
    main()
