#!/usr/bin/env python3
# Stand-in for the device's firmware download over its raw port (9100), as 021's WiseCore3 upgrader
# drives it: the PRESCRIBE command  !R! KCFG "UPDT","network","mix","HOST:PORT","PATH","FILE";EXIT;
# makes the device fetch http://HOST:PORT/PATH/FILE from the program's HTTP server (HOST on loopback only). A file whose
# version (16 bytes at offset 84) has the key (first 6 characters) of the device's system firmware
# becomes its system firmware (kcprtFirmwareVersion.1.1, kept in the SNMP state file); the device
# then restarts (its SNMP agent goes down for a few seconds) and tells the next connection on 9100
# the result, <CODE>2000</CODE> (taken) or <CODE>4000</CODE> (refused). Noted in firmware.log.
import os, re, subprocess, threading, time, urllib.request

HERE = os.path.dirname(os.path.abspath(__file__))
STATE_DIR = os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device")
MIB_STATE = os.path.join(STATE_DIR, "device-mib.state")
VERSION_OID = ".1.3.6.1.4.1.1347.99.6.1.1"
COMMAND = re.compile(rb'KCFG\s*"UPDT"\s*,\s*"network"\s*,\s*"mix"\s*,\s*"([^"]*)"\s*,\s*"([^"]*)"\s*,\s*"([^"]*)"')
result = []


def log(text):
    with open(os.path.join(STATE_DIR, "firmware.log"), "a") as f:
        f.write(time.strftime("%H:%M:%S ") + text + "\n")


def version():
    # the system firmware: the state file's value, else device.mib's (controllers/device.mib)
    for path in (MIB_STATE, os.path.join(HERE, "controllers", "device.mib"), os.path.join(HERE, "device.mib")):
        if os.path.exists(path):
            for line in open(path):
                if line.startswith(VERSION_OID + " "):
                    return line.rstrip("\n").split(" ", 2)[2]
    return ""


def set_version(value):
    lines = [l for l in open(MIB_STATE)] if os.path.exists(MIB_STATE) else []
    lines = [l for l in lines if not l.startswith(VERSION_OID + " ")] + ["%s string %s\n" % (VERSION_OID, value)]
    with open(MIB_STATE + ".tmp", "w") as f:
        f.writelines(lines)
    os.replace(MIB_STATE + ".tmp", MIB_STATE)


def restart():
    # the device reboots: its SNMP agent is down a few seconds, then started again by start
    try:
        pid = int(open(os.path.join(STATE_DIR, "snmpd.pid")).read().strip())
        os.kill(pid, 15)
    except (OSError, ValueError):
        pass
    time.sleep(8)
    subprocess.call(["bash", os.path.join(HERE, "start")], stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)


def upgrade(server, path, name):
    url = "http://%s/%s" % (server, "/".join(p for p in (path.strip("/"), name) if p))
    try:
        if not server.startswith("127."):
            raise ValueError("not a loopback address: nothing is fetched")
        data = urllib.request.urlopen(url, timeout=30).read()
        new = data[84:100].decode("ascii", "replace").strip() if len(data) >= 1024 else ""
        current = version()
        if new and current and new[:6] == current[:6]:
            set_version(new)
            log("%s: %d bytes, system firmware %s -> %s" % (url, len(data), current, new))
            code = "2000"
        else:
            log("%s: %d bytes, version [%s] is not for this device (%s): refused" % (url, len(data), new, current))
            code = "4000"
    except Exception as e:
        log("%s: download failed: %s" % (url, e))
        code = "4000"
    restart()
    result.append(code)


def received(data):
    """Called by tcp_sink with what a connection sent: starts an upgrade the data asks for."""
    m = COMMAND.search(data)
    if m:
        # a result an earlier upgrade left untold is not this upgrade's
        del result[:]
        threading.Thread(target=upgrade, args=tuple(g.decode() for g in m.groups()), daemon=True).start()


def connected(sock):
    """Called by tcp_sink on a new connection: tells the result of the last upgrade, once."""
    if result:
        sock.sendall(b"<RESULT><CODE>" + result.pop().encode() + b"</CODE></RESULT>")
