# Stand-in for the device's maintenance web service (/ws/km-wsdl/information/maintenance, soap_responder.py's ports):
# register_to_maintenance_manager keeps the registration (manager URL, device description, credential) and refuses one
# without an access code or user name for its mode (INVALID_PARAMETER); it contacts no maintenance manager.
# get_remote_services_setting answers the kept remote services settings (setting entries: name and value),
# set_remote_services_setting keeps the entries it is given (all kept entries of a name it sends give way to the sent
# ones, so a list such as Hash is replaced whole). Kept in $FENVEVO_DEVICE_DIR/maintenance.json; the first start holds
# remote services off, connection mode Manage, expiration 24 hours, remote operation off. seed() gives the
# device_setting service the HTTP proxy setting the registration reads first (no proxy in use). A registration sets the
# SNMP registration status (controllers/device.mib's 1347.99.243.1, in the SNMP tree's state file) to 1, device agent.
import json, os
from xml.sax.saxutils import escape

STATE = os.path.join(os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device"), "maintenance.json")
OPS = ("register_to_maintenance_manager", "get_remote_services_setting", "set_remote_services_setting")


def seed(kept):
    kept.setdefault("/ws/km-wsdl/setting/device_setting", {}).setdefault("network_setting", [
        "<information><http_proxy><proxy_mode>NOT_USE</proxy_mode></http_proxy></information>"])


def load():
    if os.path.exists(STATE):
        with open(STATE) as f:
            return json.load(f)
    return {"registration": None,
            "settings": [["RemoteServicesEnable", "False"], ["ConnectionMode", "Manage"], ["ExpirationTimeSetting", "True"],
                         ["ExpirationTime", "24"], ["RemoteOperation", "False"], ["RemoteOperationApprover", "All_users"]]}


def registered():
    mib = os.path.join(os.path.dirname(STATE), "device-mib.state")
    if os.path.exists(mib):
        with open(mib) as f:
            lines = [l for l in f if not l.startswith(".1.3.6.1.4.1.1347.99.243.1 ")]
        with open(mib, "w") as f:
            f.writelines(lines + [".1.3.6.1.4.1.1347.99.243.1 integer 1\n"])


def text(el, name):
    for c in el.iter():
        if c.tag.rsplit("}", 1)[-1] == name:
            return c.text or ""
    return None


def handle(op, op_el, ns, envelope):
    """The answer (an envelope) to one maintenance call."""
    state, inner, result = load(), "", "SUCCESS"
    if op == "register_to_maintenance_manager":
        reg = {k: text(op_el, k) for k in ("url", "device_description", "user_name", "password", "access_code")}
        if not reg["url"] or not (reg["access_code"] or reg["user_name"]):
            result = "INVALID_PARAMETER"
        else:
            state["registration"] = reg
            registered()
    elif op == "get_remote_services_setting":
        inner = "".join("<setting><name>%s</name><value>%s</value></setting>" % (escape(n), escape(v)) for n, v in state["settings"])
    else:
        sent = [[text(s, "name"), text(s, "value")] for s in op_el if s.tag.rsplit("}", 1)[-1] == "setting"]
        names = {n for n, _ in sent}
        state["settings"] = [e for e in state["settings"] if e[0] not in names] + sent
    if result == "SUCCESS" and op != "get_remote_services_setting":
        os.makedirs(os.path.dirname(STATE), exist_ok=True)
        with open(STATE, "w") as f:
            json.dump(state, f)
    return envelope('<ns:%sResponse xmlns:ns="%s">%s<result>%s</result></ns:%sResponse>' % (op, ns, inner, result, op))
