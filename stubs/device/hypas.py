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
# Run as a program (`python3 hypas.py`, started by start) it also takes the same operations over IPP
# on 127.0.0.1:631, as 022's DeviceHelper sends them: a Print-Job whose document is a package
# (install), "ACTIVATE serial id [key]" or "UNINSTALL id"; it answers successful-ok, or
# client-error-bad-request (0x0400) where the web service would answer an error.
import base64, json, os, struct, sys, threading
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
    result, inner = run(op, params)
    return 200, envelope('<ns:%sResponse xmlns:ns="%s">%s<result>%s</result></ns:%sResponse>' % (op, ns, inner, result, op))


def run(op, params):
    """(result, inner XML) of an operation on the kept applications."""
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
    return result, inner


class Param:
    def __init__(self, text):
        self.text = text


def ipp_job(document):
    """The operation an IPP job's document asks for, run; True when it succeeded."""
    if document[:3] == b"KMC":
        op, params = "install_hypas_application", {"application_data": Param(base64.b64encode(document).decode())}
    else:
        words = document.decode("utf-8", "replace").split()
        if len(words) in (3, 4) and words[0] == "ACTIVATE":
            op, params = "activate_hypas_application", {"application_number": Param(words[2]),
                                                        "activation_key": Param(words[3] if len(words) == 4 else "")}
        elif len(words) == 2 and words[0] == "UNINSTALL":
            op, params = "uninstall_hypas_application", {"application_number": Param(words[1])}
        else:
            return False
    return run(op, params)[0] == "SUCCESS"


def ipp_document(body):
    """The document of an IPP request: what follows its attributes' end tag."""
    at = 8
    while at < len(body) and body[at] != 3:
        if body[at] < 0x10:  # a group's tag
            at += 1
            continue
        name = struct.unpack(">H", body[at + 1:at + 3])[0]
        value = struct.unpack(">H", body[at + 3 + name:at + 5 + name])[0]
        at += 5 + name + value
    return body[at + 1:]


def serve_ipp(port=631):
    from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
            ok = len(body) > 8 and ipp_job(ipp_document(body))
            answer = bytes([1, 1]) + struct.pack(">H", 0 if ok else 0x0400) + body[4:8] + bytes([1, 3])
            self.send_response(200)
            self.send_header("Content-Type", "application/ipp")
            self.send_header("Content-Length", str(len(answer)))
            self.end_headers()
            self.wfile.write(answer)

        def log_message(self, *args):
            pass

    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    serve_ipp(int(sys.argv[1]) if len(sys.argv) > 1 else 631)
