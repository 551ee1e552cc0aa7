#!/usr/bin/env python3
# Stand-in for the device's Command Center web login (HTTP on 127.0.0.1:80, /start/login.cgi), which
# the LoginController (024) posts to before a device window opens: a login whose password
# (arg02_Password) is the Command Center password (COMMAND_CENTER_PASSWORD, empty by default) gets
# the ETag of the start page, any other the ETag of the access-denied page. GET: the document box
# downloads (document_box.py).
import os, sys, urllib.parse
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), ".."))
import document_box
import certificates
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PASSWORD = os.environ.get("COMMAND_CENTER_PASSWORD", "")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path.startswith("/basic/CtfView.htm"):
            return self.answer(certificates.web_view(urllib.parse.parse_qs(urllib.parse.urlsplit(self.path).query).get("arg1", ["5"])[0]))
        document_box.get(self)

    def answer(self, body, etag=None):
        self.send_response(200)
        if etag:
            self.send_header("ETag", etag)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.path.startswith("/basic/set.cgi"):
            ok = certificates.web_set(*certificates.parse_form(self.headers.get("Content-Type", ""), data))
            return self.answer(b"", '"/basic/BasicApply.htm"' if ok else '"/basic/password_err.htm"')
        body = data.decode("utf-8", "replace")
        form = urllib.parse.parse_qs(body, keep_blank_values=True)
        ok = self.path.startswith("/start/login.cgi") and form.get("arg02_Password", [""])[0] == PASSWORD
        self.send_response(200)
        self.send_header("ETag", '"//eng//index.htm"' if ok else '"//start//StartAccessDenied.htm"')
        self.send_header("Content-Length", "0")
        self.end_headers()

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 80), Handler).serve_forever()
