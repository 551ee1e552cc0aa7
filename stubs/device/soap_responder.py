#!/usr/bin/env python3
# Stand-in for the device web services (SOAP over HTTP 9090 and HTTPS 9091, /ws/km-wsdl/...).
# Elements are matched by local name. login_system checks userid/password (DEVICE_USER,
# DEVICE_PASSWORD; admin/admin) and hands out a token; logout_system drops it. A call that brings
# a token it never handed out gets a fault. set_X keeps what it was given; get_X answers with the
# elements set_X kept; every other call answers result SUCCESS.
import json, os, ssl, sys, threading, uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

STATE_DIR = os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device")
STATE = os.path.join(STATE_DIR, "soap.json")
USER = os.environ.get("DEVICE_USER", "admin")
PASSWORD = os.environ.get("DEVICE_PASSWORD", "admin")
ENV = "http://schemas.xmlsoap.org/soap/envelope/"
lock = threading.Lock()
tokens = set()
kept = json.load(open(STATE)) if os.path.exists(STATE) else {}


def local(tag):
    return tag.rsplit("}", 1)[-1]


def child(el, name):
    return next((c for c in el if local(c.tag) == name), None) if el is not None else None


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
    result = "SUCCESS"
    inner = ""
    with lock:
        if op == "login_system":
            uid = params.get("userid")
            pw = params.get("password")
            if uid is None or uid.text != USER or (pw.text if pw is not None else "") != PASSWORD:
                result = "INVALID_PASSWORD_OR_USERID_ERROR"
            else:
                t = uuid.uuid4().hex
                tokens.add(t)
                inner = "<usertoken><token>%s</token></usertoken>" % t
        elif token is not None and token.text not in tokens:
            return 500, fault("invalid token")
        elif op == "logout_system":
            tokens.discard(token.text if token is not None else None)
        elif op.startswith("set_"):
            kept.setdefault(path, {})[op[4:]] = [ET.tostring(c, encoding="unicode") for c in op_el]
            os.makedirs(STATE_DIR, exist_ok=True)
            json.dump(kept, open(STATE, "w"))
        elif op.startswith("get_"):
            inner = "".join(kept.get(path, {}).get(op[4:], []))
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
    serve(9090)
