#!/usr/bin/env python3
"""Stand-in for the device's sellelor_settings web service (SOAP 1.2 on port 8080, path
/ws/sellelor_settings): service information, login with the PasswordEncrypt stand-in's encoding,
and the front panel workflows (count, list, detail, add, update, delete, delete all, search).
Workflows are kept in memory, in order, for as long as the responder runs.

    python3 stubs/device/sellelor/responder.py [--port 8080] [--user Admin] [--password Admin]
"""
import argparse, base64, hashlib, itertools, secrets, threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

NS = "http://www.cydalio.com/ws/sellelor_settings"
SOAP = "http://www.w3.org/2003/05/soap-envelope"
WSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"
WSA = "http://www.w3.org/2005/08/addressing"


def decode_password(encoded, *key_parts):
    """Reverses the PasswordEncrypt stand-in: Base64, then XOR with SHA-256(key text, block)."""
    data = bytearray(base64.b64decode(encoded or ""))
    key = "\n".join(key_parts).encode("utf-8")
    for block in range((len(data) + 31) // 32):
        stream = hashlib.sha256(key + block.to_bytes(4, "big")).digest()
        for i in range(min(32, len(data) - block * 32)):
            data[block * 32 + i] ^= stream[i]
    return data.decode("utf-8")


def local(tag):
    return tag.rsplit("}", 1)[-1]


def to_value(elem):
    """An element as a dict of lists (children) or its text."""
    if len(elem) == 0:
        return elem.text or ""
    out = {}
    for child in elem:
        out.setdefault(local(child.tag), []).append(to_value(child))
    return out


def first(d, name, default=None):
    v = d.get(name) if isinstance(d, dict) else None
    return v[0] if v else default


def build(parent, name, value):
    if value is None:
        return
    if isinstance(value, list):
        for v in value:
            build(parent, name, v)
        return
    e = ET.SubElement(parent, "{%s}%s" % (NS, name))
    if isinstance(value, dict):
        for k, v in value.items():
            build(e, k, v)
    else:
        e.text = str(value)


class Device:
    def __init__(self, user, password):
        self.user, self.password = user, password
        self.challenge = secrets.token_hex(8)
        self.tokens = set()
        self.workflows = []          # stored SENDING_WORKFLOW_INFORMATION_ENTRY values, in order
        self.ids = itertools.count(1)
        self.enumerations = {}
        self.lock = threading.Lock()

    # --- helpers ---
    def find(self, wid):
        for w in self.workflows:
            if first(first(w, "common", {}), "id") == str(wid):
                return w
        return None

    def password_ok(self, w, encoded):
        stored = first(w, "password", "")
        if not stored:
            return True
        return decode_password(stored) == decode_password(encoded or "")

    COMMON = ("id", "workflow_name", "owner_name", "owner_type", "published_setting")

    def common(self, w, wid=None):
        """A workflow's common entry, its fields in the order of the type (the client's
        serializer skips a field out of order)."""
        c = dict(first(w, "common", {}))
        if wid is not None:
            c["id"] = [str(wid)]
        c.setdefault("owner_type", ["LOCAL"])
        return {k: c[k] for k in self.COMMON if k in c}

    # --- operations: each returns (result, fields) ---
    def get_service_information(self, req, token):
        return "OK", {"version": "1.0", "release_date": "2026-01-01", "model_name": "Stand-in device",
                      "information": self.challenge}

    def get_authentication_status(self, req, token):
        return "OK", {"authentication_method": "LOCAL_AUTHENTICATION"}

    def login_system(self, req, token):
        try:
            given = decode_password(first(req, "password", ""), first(req, "userid", ""), self.challenge)
        except Exception:
            given = None
        if first(req, "userid") != self.user or given != self.password:
            return "AUTHENTICATION_ERROR", {}
        t = secrets.token_hex(16)
        self.tokens.add(t)
        return "OK", {"usertoken": {"token": t, "encode": "TEXT"}}

    def logout_system(self, req, token):
        self.tokens.discard(first(first(req, "usertoken", {}), "token"))
        return "OK", {}

    def get_user_information(self, req, token):
        if first(first(req, "usertoken", {}), "token") not in self.tokens:
            return "AUTHENTICATION_ERROR", {}
        return "OK", {"user_information": {"access_level": "ADMINISTRATOR", "user_name": self.user,
                                           "email_address": ""}}

    def get_sending_workflow_information_count(self, req, token):
        return "OK", {"count": len(self.workflows)}

    def create_sending_workflow_information_enumeration(self, req, token):
        e = secrets.token_hex(4)
        self.enumerations[e] = False
        return "OK", {"enumeration": e}

    def get_sending_workflow_information_list(self, req, token):
        e = first(req, "enumeration")
        if e not in self.enumerations:
            return "INVALID_PARAMETER", {}
        if self.enumerations[e]:
            return "ALL_GET_COMPLETE", {}
        self.enumerations[e] = True
        refs = [{"common": self.common(w),
                 "access_permission": "PASSWORD" if first(w, "password", "") else "FREE"}
                for w in self.workflows]
        return "OK", {"sending_workflow_information": refs}

    def destroy_sending_workflow_information_enumeration(self, req, token):
        self.enumerations.pop(first(req, "enumeration"), None)
        return "OK", {}

    def get_detail_sending_worklow_information(self, req, token):
        out, failed = [], False
        for ident in req.get("entry", []):
            w = self.find(first(ident, "id"))
            if w is None or not self.password_ok(w, first(ident, "password", "")):
                failed = True
                continue
            d = dict(w)
            d["common"] = [self.common(w)]
            out.append(d)
        return ("INDIVIDUAL_ERROR" if failed else "OK"), {"detail_information": out}

    def add_sending_workflow_information(self, req, token):
        w = dict(first(req, "sending_workflow_information", {}))
        if not first(first(w, "common", {}), "workflow_name"):
            return "INVALID_PARAMETER", {}
        wid = next(self.ids)
        w["common"] = [self.common(w, wid)]
        self.workflows.append(w)
        return "OK", {"id": wid}

    def update_sending_workflow_information(self, req, token):
        failed = False
        for entry in req.get("entry", []):
            ident = first(entry, "identification", {})
            w = self.find(first(ident, "id"))
            if w is None or not self.password_ok(w, first(ident, "password", "")):
                failed = True
                continue
            new = dict(first(entry, "information", {}))
            new["common"] = [self.common(new, first(first(w, "common"), "id"))]
            if "password" not in new:        # not specified: the old one stays
                new["password"] = w.get("password", [""])
            dest = first(new, "destination_settings")
            if isinstance(dest, dict) and "login_password" not in dest:
                dest["login_password"] = first(w, "destination_settings", {}).get("login_password", [""])
            self.workflows[self.workflows.index(w)] = new
        return ("INDIVIDUAL_ERROR" if failed else "OK"), {}

    def delete_sending_workflow_information(self, req, token):
        failed = False
        for ident in req.get("entry", []):
            w = self.find(first(ident, "id"))
            if w is None or not self.password_ok(w, first(ident, "password", "")):
                failed = True
                continue
            self.workflows.remove(w)
        return ("INDIVIDUAL_ERROR" if failed else "OK"), {}

    def delete_all_sending_workflow_information(self, req, token):
        self.workflows = []
        return "OK", {}

    def search_sending_workflow_information_by_name(self, req, token):
        name = first(req, "workflow_name")
        return "OK", {"sending_workflow_information":
                      [self.common(w) for w in self.workflows if first(first(w, "common"), "workflow_name") == name]}

    def search_sending_workflow_information_by_id(self, req, token):
        w = self.find(first(req, "workflow_id"))
        if w is None:
            return "NOT_FOUND", {}
        return "OK", {"sending_workflow_information": self.common(w)}

    def get_metadata(self, req, token):
        return "OK", {"metadata": ""}

    # operations on the workflows need the user token that login_system gave
    NEEDS_TOKEN = {"get_sending_workflow_information_count", "create_sending_workflow_information_enumeration",
                   "get_detail_sending_worklow_information", "add_sending_workflow_information",
                   "update_sending_workflow_information", "delete_sending_workflow_information",
                   "delete_all_sending_workflow_information"}

    def handle(self, op, req, token):
        if op in self.NEEDS_TOKEN and token not in self.tokens:
            return "AUTHENTICATION_ERROR", {}
        return getattr(self, op)(req, token)


class Handler(BaseHTTPRequestHandler):
    # HTTP/1.1 for the "100 Continue" the WCF client waits for; one request a connection
    protocol_version = "HTTP/1.1"
    device = None

    def do_POST(self):
        if self.path.split("?")[0] != "/ws/sellelor_settings":
            self.send_error(404)
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        env = ET.fromstring(body)
        header = env.find("{%s}Header" % SOAP)
        token, msgid = None, None
        if header is not None:
            t = header.find(".//{%s}BinarySecurityToken" % WSSE)
            token = t.text if t is not None else None
            m = header.find("{%s}MessageID" % WSA)
            msgid = m.text if m is not None else None
        op_elem = env.find("{%s}Body" % SOAP)[0]
        op = local(op_elem.tag)
        if not hasattr(Device, op) or op.startswith("_"):
            self.send_error(400)
            return
        with self.device.lock:
            result, fields = self.device.handle(op, to_value(op_elem) or {}, token)
        ET.register_namespace("s", SOAP)
        ET.register_namespace("a", WSA)
        out = ET.Element("{%s}Envelope" % SOAP)
        h = ET.SubElement(out, "{%s}Header" % SOAP)
        ET.SubElement(h, "{%s}Action" % WSA).text = "http://www.cydalio.com/ws/sellelor_settings/%sResponse" % op
        if msgid:
            ET.SubElement(h, "{%s}RelatesTo" % WSA).text = msgid
        b = ET.SubElement(out, "{%s}Body" % SOAP)
        # the response's outer element takes the namespace the client gave its request's (Mono's
        # WCF leaves it unqualified, .NET's puts it in NS); the fields are always in NS
        root_ns = op_elem.tag[1:].split("}")[0] if op_elem.tag.startswith("{") else ""
        resp = ET.SubElement(b, ("{%s}%sResponse" % (root_ns, op)) if root_ns else op + "Response")
        build(resp, "result", result)
        for k, v in fields.items():
            build(resp, k, v)
        data = ET.tostring(out, encoding="utf-8", xml_declaration=True)
        self.send_response(200)
        self.send_header("Content-Type", "application/soap+xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        self.close_connection = True
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        pass


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=8080)
    ap.add_argument("--user", default="Admin")
    ap.add_argument("--password", default="Admin")
    a = ap.parse_args()
    Handler.device = Device(a.user, a.password)
    ThreadingHTTPServer((a.host, a.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
