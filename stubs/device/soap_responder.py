#!/usr/bin/env python3
# Stand-in for the device web services (SOAP over HTTP 9090 and HTTPS 9091, /ws/km-wsdl/...).
# Elements are matched by local name. login_system checks userid/password (DEVICE_USER,
# DEVICE_PASSWORD; Admin/Admin, the login the program fills in by default; the password plain or as the PasswordEncrypt stand-in encodes it
# under the user name) and hands out a token; logout_system drops it. A call that brings
# a token it never handed out gets a fault. set_X keeps what it was given (an element of a name it
# kept replaces the kept one, element by element, so a set of one section keeps the others, and so on down
# its elements); get_X
# answers with the elements set_X kept. Lists: add_X keeps its entries, update_X replaces and delete_X drops the
# entries whose first element (the id) matches, delete_all_X empties the list, get_X_count counts
# it; create_X_enumeration hands out an enumeration and get_X_list answers all entries at once
# with the list's or the service's last-page result. job_management's cancel_job drops the job of that
# job_number from the *_job_status lists (NOT_EXIST_ERROR where none holds it). Every other call answers the service's success result
# (SUCCESS; RESULT_OK for panel_setting).
import base64, hashlib, json, os, ssl, sys, threading, uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
import device_control
import option_kit
import document_box
import accounts
import device_setting
import authentication_setting
import hypas
import certificates
import media_catalog
import maintenance
import one_touch_keys

STATE_DIR = os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device")
STATE = os.path.join(STATE_DIR, "soap.json")
USER = os.environ.get("DEVICE_USER", "Admin")
PASSWORD = os.environ.get("DEVICE_PASSWORD", "Admin")
ENV = "http://schemas.xmlsoap.org/soap/envelope/"
# the service's (success, last page) results, where they are not (SUCCESS, E_NO_MORE_OBJECT)
RESULTS = {"panel_setting": ("RESULT_OK", "RESULT_OK_LAST"), "job_management": ("SUCCESS", "ALL_GET_COMPLETE")}
# lists whose last page has a result of its own
LAST_PAGE = {"power_log_information": "SUCCESS_END_OF_LIST", "print_job_log": "ALL_GET_COMPLETE",
             "send_job_log": "ALL_GET_COMPLETE", "store_job_log": "ALL_GET_COMPLETE",
             "individual_personal_address": "PARAMETER_ERROR", "individual_group_address": "PARAMETER_ERROR"}
lock = threading.Lock()
tokens = set()
kept = json.load(open(STATE)) if os.path.exists(STATE) else {}
accounts.seed(kept)
authentication_setting.seed(kept)
maintenance.seed(kept)
device_setting.seed(kept)
one_touch_keys.seed(kept)


def local(tag):
    return tag.rsplit("}", 1)[-1]


def child(el, name):
    return next((c for c in el if local(c.tag) == name), None) if el is not None else None


def password_ok(user, text):
    """text is the password, plain or encoded by stubs/PasswordEncrypt under the user name."""
    if text == PASSWORD:
        return True
    try:
        data = bytearray(base64.b64decode(text or "", validate=True))
    except ValueError:
        return False
    for block in range(0, len(data), 32):
        stream = hashlib.sha256(user.encode() + (block // 32).to_bytes(4, "big")).digest()
        for i in range(min(32, len(data) - block)):
            data[block + i] ^= stream[i]
    return data == PASSWORD.encode()


def ident(entry):
    """The text of a kept entry's first element (its id), or of that element's own first element
    where it holds more (an address book's name_information, whose first element is its id)."""
    first = next(iter(ET.fromstring(entry)), None)
    while first is not None and len(first):
        first = first[0]
    return first.text if first is not None else None


def merged(kept_entries, entries):
    """A set of one section keeps the others: each given element replaces the kept element of its
    name, and where both hold elements, the given ones replace the kept ones of their names; a given
    element without elements keeps a kept one that has them."""
    old = {local(ET.fromstring(e).tag): ET.fromstring(e) for e in kept_entries}
    if len(old) < len(kept_entries) or len({local(ET.fromstring(e).tag) for e in entries}) < len(entries):
        return entries  # a list of entries is replaced whole
    for e in entries:
        new = ET.fromstring(e)
        was = old.get(local(new.tag))
        if was is not None and len(was) and not len(new):
            continue  # a section sent empty (081's registration proxy when no proxy is used) changes nothing
        if was is not None and len(was) and len(new):
            keep(was, new)
        old[local(new.tag)] = new
    return [ET.tostring(e, encoding="unicode") for e in old.values()]


def keep(was, new):
    """new keeps was's elements of the names it lacks; elements of a name that both hold as often, with
    elements of their own, are kept the same way, pair by pair (a set of the custom sizes' widths keeps
    their heights)."""
    names = {local(c.tag) for c in new}
    for name in names:
        pairs = list(zip([c for c in was if local(c.tag) == name], [c for c in new if local(c.tag) == name]))
        if len(pairs) == len([c for c in was if local(c.tag) == name]) == len([c for c in new if local(c.tag) == name]):
            for w, n in pairs:
                if len(w) and len(n):
                    keep(w, n)
    new[:0] = [c for c in was if local(c.tag) not in names]


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><SOAP-ENV:Envelope xmlns:SOAP-ENV="%s">'
            '<SOAP-ENV:Body>%s</SOAP-ENV:Body></SOAP-ENV:Envelope>' % (ENV, body)).encode()


def fault(text):
    return envelope("<SOAP-ENV:Fault><faultcode>SOAP-ENV:Client</faultcode><faultstring>%s</faultstring></SOAP-ENV:Fault>" % text)


def handle(path, data):
    root = ET.fromstring(data)
    op_el = next(iter(child(root, "Body")))
    op, ns = local(op_el.tag), op_el.tag[1:].split("}")[0] if op_el.tag.startswith("{") else ""
    token = child(child(child(root, "Header"), "usertoken"), "token")
    params = {local(c.tag): c for c in op_el}
    if path.rstrip("/").endswith("/document_box"):
        return document_box.handle(op, params, lambda u, p: u == USER and password_ok(USER, p), envelope)
    if path.rstrip("/").endswith("/hypas_application_management"):
        if token is not None and token.text not in tokens:
            return 500, fault("invalid token")
        return hypas.handle(op, params, envelope, ns)
    result, last = RESULTS.get(path.rstrip("/").rsplit("/", 1)[-1], ("SUCCESS", "E_NO_MORE_OBJECT"))
    inner = ""
    store = kept.setdefault(path, {})
    with lock:
        if op == "login_system":
            uid = params.get("userid")
            pw = params.get("password")
            if uid is None or uid.text != USER or not password_ok(USER, pw.text if pw is not None else ""):
                result = "INVALID_PASSWORD_OR_USERID_ERROR"
            else:
                t = uuid.uuid4().hex
                tokens.add(t)
                inner = "<usertoken><token>%s</token></usertoken>" % t
        elif token is not None and token.text not in tokens:
            return 500, fault("invalid token")
        elif path.rstrip("/").endswith("/certificate_management"):
            inner, result = certificates.handle(op, op_el)
        elif certificates.is_scep(op, params):
            inner = certificates.scep(op, op_el)
        elif op in option_kit.OPS:
            return option_kit.handle(op, params, envelope, ns)
        elif op in media_catalog.OPS:
            return 200, media_catalog.handle(op, op_el, ns, envelope)
        elif op in maintenance.OPS:
            return 200, maintenance.handle(op, op_el, ns, envelope)
        elif op in device_control.OPS:
            device_control.note(op, USER if token is not None else None)
        elif op == "logout_system":
            tokens.discard(token.text if token is not None else None)
        elif op.startswith("create_") and op.endswith("_enumeration"):
            inner = "<enumeration>1</enumeration>"
        elif op.startswith("get_") and op.endswith("_list"):
            inner, result = "".join(store.get(op[4:-5], [])), LAST_PAGE.get(op[4:-5], last)
        elif op.startswith("get_") and op.endswith("_count"):
            inner = "<count>%d</count>" % len(store.get(op[4:-6], []))
        elif op.startswith("get_"):
            inner = "".join(store.get(op[4:], []))
        else:
            entries = one_touch_keys.entries(op_el) if op in one_touch_keys.OPS else [ET.tostring(c, encoding="unicode") for c in op_el]
            if op.startswith("set_"):
                if path == device_setting.PATH and op == "set_system_setting":
                    entries = device_setting.completed(store.get("system_setting", []), entries)
                store[op[4:]] = merged(store.get(op[4:], []), entries)
            elif op.startswith("add_"):
                store.setdefault(op[4:], []).extend(accounts.counted(e) if op == "add_account" else e for e in entries)
            elif op.startswith("delete_all_"):
                store[op[11:]] = []
            elif op == "cancel_job":
                # job_management: the job of that number leaves the job status lists
                job = params["job_id"].text
                lists = [n for n in store if n.endswith("_job_status")]
                held = sum(len(store[n]) for n in lists)
                for n in lists:
                    store[n] = [e for e in store[n] if next((c.text for c in ET.fromstring(e).iter() if local(c.tag) == "job_number"), None) != job]
                result = result if held > sum(len(store[n]) for n in lists) else "NOT_EXIST_ERROR"
            elif op.startswith(("update_", "delete_")):
                name = op.split("_", 1)[1]
                ids = [ident(e) for e in entries] if op.startswith("update_") else [c.text for c in op_el]
                store[name] = [e for e in store.get(name, []) if ident(e) not in ids]
                if op.startswith("update_"):
                    store[name].extend(entries)
            os.makedirs(STATE_DIR, exist_ok=True)
            json.dump(kept, open(STATE, "w"))
    return 200, envelope('<ns:%sResponse xmlns:ns="%s">%s<result>%s</result></ns:%sResponse>' % (op, ns, inner, result, op))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            status, body = handle(self.path, data)
        except Exception as e:
            status, body = 500, fault("bad request: %s" % e)
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


def serve(port, cert=None):
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    if cert:
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(cert)
        server.socket = ctx.wrap_socket(server.socket, server_side=True)
    server.serve_forever()


if __name__ == "__main__":
    cert = sys.argv[1] if len(sys.argv) > 1 else None
    if cert and os.path.exists(cert):
        threading.Thread(target=serve, args=(9091, cert), daemon=True).start()
    # SOAP_PORT: another HTTP port, for a test that needs this checkout's responder beside a running one
    serve(int(os.environ.get("SOAP_PORT", "9090")))
