#!/usr/bin/env python3
# Stand-in for the device's HyPAS application management: the hypas_application_management web
# service (SOAP, /ws/km-wsdl/extension/hypas_application_management on soap_responder.py's ports)
# that 022's SoapHyPASController calls. Installed applications and their licence state are kept in
# $FENVEVO_DEVICE_DIR/hypas.json, at most MAXIMUM of them. A package is read as the program's
# PkgHelper reads it (the "KMC" header, names, version, id, the activation-required flag); data that
# is no package is refused with INVALID_VALUE_ERROR. The first start has one application (HS0001). An install (or uninstall) is complete at once.
# A package that needs no activation key installs unlicensed and is activated without a key; one
# that needs a key installs in trial. The stand-in knows no key: an activation that brings one, or
# that a package needing a key asks for, is refused (INVALID_ACTIVATION_KEY_ERROR).
import base64, json, os, struct, threading
from xml.sax.saxutils import escape

DIR = os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device")
STATE = os.path.join(DIR, "hypas.json")
MAXIMUM = 5
lock = threading.Lock()


def load():
    if os.path.exists(STATE):
        with open(STATE) as f:
            return json.load(f)
    # the first start: one application installed and activated
    return {"apps": [{"id": "HS0001", "name": "Stand-in Scan", "version": "1.00", "key_required": False,
                      "license": "OFFICIAL"}], "next_job": 1}


def save(state):
    os.makedirs(DIR, exist_ok=True)
    with open(STATE, "w") as f:
        json.dump(state, f)


def text(params, name):
    el = params.get(name)
    return (el.text or "").strip() if el is not None else ""


def cstr(data):
    return data.split(b"\0", 1)[0].decode("utf-8", "replace")


def package(data):
    """(id, name, version, activation required) of a package, None for other data."""
    try:
        if data[:3] != b"KMC":
            return None
        names = struct.unpack(">i", data[32:36])[0]
        if not 0 < names <= 9:
            return None
        at = 36 + 256 * names + 128 * names
        name, version, ident = cstr(data[36:292]), cstr(data[at:at + 16]), cstr(data[at + 16:at + 22])
        required = struct.unpack(">i", data[at + 288:at + 292])[0] == 1
        return (ident, name, version, required) if ident and version else None
    except (struct.error, IndexError):
        return None


def entry(app):
    return ("<hypas_application><application_number>%s</application_number><application_name>%s</application_name>"
            "<version>%s</version><program_type>USER_INITIATED</program_type><license_type>%s</license_type>"
            "<activation_key_required>%s</activation_key_required><application_state>READY</application_state>"
            "</hypas_application>" % (escape(app["id"]), escape(app["name"]), escape(app["version"]), app["license"],
                                      "REQUIRED" if app["key_required"] else "NOT_REQUIRED"))


def handle(op, params, envelope, ns):
    result, inner = "SUCCESS", ""
    with lock:
        state = load()
        apps = state["apps"]
        found = [a for a in apps if a["id"] == text(params, "application_number")]
        if op == "install_hypas_application":
            pkg = package(base64.b64decode(text(params, "application_data") or ""))
            if pkg is None:
                result = "INVALID_VALUE_ERROR"
            else:
                ident, name, version, required = pkg
                same = [a for a in apps if a["id"] == ident]
                if not same and len(apps) >= MAXIMUM:
                    result = "MAXIMUM_INFORMATION_ERROR"
                else:
                    if same:
                        same[0].update(name=name, version=version)
                    else:
                        apps.append({"id": ident, "name": name, "version": version, "key_required": required,
                                     "license": "TRIAL" if required else "NOT_LICENSED"})
                    inner = "<id>%d</id>" % state["next_job"]
                    state["next_job"] += 1
        elif op == "check_hypas_application_install_status":
            inner = "<install_status>COMPLETED</install_status>"
        elif op == "get_hypas_application_count":
            inner = "<count>%d</count>" % len(apps)
        elif op == "get_hypas_application_maximum_number":
            inner = "<number>%d</number>" % MAXIMUM
        elif op == "create_hypas_application_enumeration":
            inner = "<enumeration>1</enumeration>"
        elif op == "get_hypas_application_list":
            inner, result = "".join(entry(a) for a in apps), "ALL_GET_COMPLETE"
        elif op in ("search_hypas_application_by_id", "activate_hypas_application", "deactivate_hypas_application",
                    "uninstall_hypas_application") and not found:
            result = "INVALID_VALUE_ERROR"
        elif op == "search_hypas_application_by_id":
            inner = entry(found[0])
        elif op == "activate_hypas_application":
            if found[0]["key_required"] or text(params, "activation_key"):
                result = "INVALID_ACTIVATION_KEY_ERROR"
            else:
                found[0]["license"] = "OFFICIAL"
        elif op == "deactivate_hypas_application":
            found[0]["license"] = "NOT_LICENSED"
        elif op == "uninstall_hypas_application":
            apps.remove(found[0])
            inner = "<id>%d</id>" % state["next_job"]
            state["next_job"] += 1
        save(state)
    return 200, envelope('<ns:%sResponse xmlns:ns="%s">%s<result>%s</result></ns:%sResponse>' % (op, ns, inner, result, op))
