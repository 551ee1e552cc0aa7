# Stand-in for the device's certificates: the certificate_management web service (SOAP, hooked into
# soap_responder.py) and the /basic/ certificate pages of the Command Center (HTTP, hooked into
# users/command_center.py). Five device certificate areas (device_1 holds the device's own self-issued
# certificate, made on first use) and five root certificate areas, kept in $FENVEVO_DEVICE_DIR/certificates.
# An imported file must be a certificate (PEM or DER, or PKCS#12 with its password), else it is refused.
# A signing request (create_csr, or enroll_certificate with its subject) gets a key and a request made
# by openssl; enroll_certificate has it signed by the stand-in CA (ca.pem, made by openssl on first use)
# and installs the signed certificate in the area.
import base64, datetime, json, os, re, subprocess, tempfile

DIR = os.path.join(os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device"), "certificates")
DEVICE = ["device_%d" % i for i in range(1, 6)]
ROOT = ["root_%d" % i for i in range(1, 6)]
SUBJECT = [("country_code", "C"), ("state_province", "ST"), ("locality_name", "L"), ("organization_name", "O"),
           ("organization_unit_name", "OU"), ("common_name", "CN"), ("email_address", "emailAddress")]


def path(name):
    return os.path.join(DIR, name)


def openssl(*args, data=None):
    return subprocess.run(["openssl"] + list(args), input=data, capture_output=True)


def meta():
    return json.load(open(path("areas.json"))) if os.path.exists(path("areas.json")) else {}


def save(areas):
    json.dump(areas, open(path("areas.json"), "w"))


def setup():
    """The stand-in CA and the device's own certificate in device_1, made once."""
    os.makedirs(DIR, exist_ok=True)
    if not os.path.exists(path("ca.pem")):
        openssl("req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650", "-subj", "/CN=Stand-in CA",
                "-keyout", path("ca.key"), "-out", path("ca.pem"))
    if not os.path.exists(path("areas.json")):
        openssl("req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650", "-subj", "/CN=127.0.0.1",
                "-keyout", path("device_1.key"), "-out", path("device_1.pem"))
        save({"device_1": {"category": "DEVICE_ISSUED", "protocols": ["HTTPS", "IPPS"]}})


def as_pem(data, password):
    """The certificate in data as PEM text, or None where data holds no certificate."""
    for form in ("PEM", "DER"):
        r = openssl("x509", "-inform", form, data=data)
        if r.returncode == 0:
            return r.stdout
    r = openssl("pkcs12", "-nokeys", "-clcerts", "-passin", "pass:" + (password or ""), data=data)
    if r.returncode == 0 and b"BEGIN CERTIFICATE" in r.stdout:
        return openssl("x509", data=r.stdout).stdout
    return None


def expiration(pem_file):
    out = openssl("x509", "-enddate", "-noout", "-in", pem_file).stdout.decode()
    when = datetime.datetime.strptime(out.strip().split("=", 1)[1], "%b %d %H:%M:%S %Y GMT")
    return when.strftime("%Y-%m-%dT%H:%M:%S")


def status_entries(names, areas):
    out = []
    for name in names:
        m = areas.get(name)
        if m is not None and os.path.exists(path(name + ".pem")):
            out.append("<information><installation_area>%s</installation_area><status>ACTIVE</status>"
                       "<category>%s</category><expiration>%s</expiration>%s<scep_enrollment_status>%s"
                       "</scep_enrollment_status></information>" % (
                           name, m.get("category", "CA_ISSUED"), expiration(path(name + ".pem")),
                           "".join("<assignment_protocol>%s</assignment_protocol>" % p for p in m.get("protocols", [])),
                           m.get("scep", "none")))
        else:
            out.append("<information><installation_area>%s</installation_area><status>NOT_EXISTED</status>"
                       "<scep_enrollment_status>%s</scep_enrollment_status></information>"
                       % (name, (m or {}).get("scep", "none")))
    return "".join(out)


def data_of(name):
    if not os.path.exists(path(name)):
        return None
    return "<data>%s</data>" % base64.b64encode(open(path(name), "rb").read()).decode()


def drop(name, areas, *suffixes):
    gone = False
    for s in suffixes:
        if os.path.exists(path(name + s)):
            os.remove(path(name + s))
            gone = True
    areas.pop(name, None)
    return gone


def make_request(name, info):
    """A key and a signing request for the area, the subject from the request's information."""
    text = lambda n: info.find(n).text if info is not None and info.find(n) is not None else None
    subject = "".join("/%s=%s" % (k, text(n).replace("/", "\\/")) for n, k in SUBJECT if text(n))
    bits = re.sub(r"\D", "", text("key_length") or "2048") or "2048"
    r = openssl("req", "-new", "-newkey", "rsa:" + bits, "-nodes", "-subj", subject or "/CN=127.0.0.1",
                "-keyout", path(name + ".key"), "-out", path(name + ".csr"))
    return r.returncode == 0


def child(el, name):
    return next((c for c in el if c.tag.rsplit("}", 1)[-1] == name), None) if el is not None else None


def plain(el):
    """The element with its children's namespaces dropped, so find() takes local names."""
    if el is not None:
        for e in el.iter():
            e.tag = e.tag.rsplit("}", 1)[-1]
    return el


def handle(op, op_el):
    """(inner XML, result) of a certificate_management call (op_el: the operation's element)."""
    params = {c.tag.rsplit("}", 1)[-1]: c for c in op_el}
    setup()
    areas = meta()
    area = params.get("installation_area")
    name = area.text if area is not None else None
    inner, result = "", "SUCCESS"
    if op == "get_device_certificate_status":
        inner = status_entries(DEVICE, areas)
    elif op == "get_root_certificate_status":
        inner = status_entries(ROOT, areas)
    elif op in ("import_ca_issued_certificate", "import_root_certificate"):
        data = params.get("data")
        password = params.get("password")
        pem = as_pem(base64.b64decode((data.text or "") if data is not None else ""),
                     password.text if password is not None else None)
        if pem is None:
            result = "INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE"
        elif name in areas and os.path.exists(path(name + ".pem")):
            result = "ALREADY_EXISTED"
        else:
            open(path(name + ".pem"), "wb").write(pem)
            areas[name] = {"category": "CA_ISSUED"} if op == "import_ca_issued_certificate" else {}
    elif op in ("get_ca_issued_certificate_view_data", "get_root_certificate_view_data", "export_self_certificate"):
        inner = data_of(name + ".pem") or ""
        result = "SUCCESS" if inner else "NOT_EXISTED"
    elif op == "export_csr":
        inner = data_of(name + ".csr") or ""
        result = "SUCCESS" if inner else "NOT_EXISTED"
    elif op in ("delete_ca_issued_certificate", "delete_self_certificate", "delete_root_certificate"):
        result = "SUCCESS" if drop(name, areas, ".pem", ".key") else "NOT_EXISTED"
    elif op == "delete_csr":
        result = "SUCCESS" if drop(name, areas, ".csr") else "NOT_EXISTED"
    elif op == "create_csr":
        result = "SUCCESS" if make_request(name, plain(params.get("information"))) else "INVALID_VALUE"
    elif op == "enroll_certificate":
        if name in areas and os.path.exists(path(name + ".pem")):
            result = "ALREADY_EXISTED"
        elif not make_request(name, plain(params.get("information"))):
            result = "INVALID_VALUE"
        else:
            r = openssl("x509", "-req", "-in", path(name + ".csr"), "-CA", path("ca.pem"), "-CAkey", path("ca.key"),
                        "-CAcreateserial", "-days", "365", "-out", path(name + ".pem"))
            if r.returncode != 0:
                result = "FAILURE"
            else:
                areas[name] = {"category": "CA_ISSUED", "scep": "completed"}
    elif op == "assign_device_certificate_to_protocol":
        for entry in op_el:
            entry = plain(entry)
            cert = entry.find("certificate")
            if cert is not None and cert.text in areas:
                areas[cert.text]["protocols"] = [p.text for p in entry.findall("protocol") if p.text not in ("NONE", "None")]
    elif op == "check_revocation":
        inner = "<status>OK</status>"
    elif op == "get_default_certificate_parameter":
        inner = "<data><country_code>JP</country_code><key_length>BIT_2048</key_length></data>"
    elif op in ("cancel_enrollment", "renewal_certificate"):
        result = "SUCCESS" if name in areas else "NOT_EXISTED"
    save(areas)
    return inner, result


# The SCEP server settings of device areas 2-5 (device_setting's network_setting of type SCEP), kept per area:
# a set of one area's certificate_N keeps the others'.
SCEP_DEFAULT = ("<server_address></server_address><password></password><server_certificate_verification>OFF"
                "</server_certificate_verification><device_certificate_verification>OFF</device_certificate_verification>"
                "<timeout>60</timeout><auto_renewal_mode>OFF</auto_renewal_mode><auto_renewal_period>30</auto_renewal_period>"
                "<certificate_verification_level>NONE</certificate_verification_level><revocation_check_period>1"
                "</revocation_check_period><revocation_check_mode>ocsp</revocation_check_mode>")


def is_scep(op, params):
    kind = params.get("type")
    return op in ("get_network_setting", "set_network_setting") and kind is not None and kind.text == "SCEP"


def scep(op, op_el):
    """The inner XML of a get or set of the SCEP settings."""
    import xml.etree.ElementTree as ET
    setup()
    areas = meta()
    kept = areas.setdefault("scep", {})
    if op == "set_network_setting":
        info = plain(child(op_el, "information"))
        for entry in (info.find("scep") if info is not None and info.find("scep") is not None else []):
            kept[entry.tag] = "".join(ET.tostring(c, encoding="unicode") for c in entry)
        save(areas)
        return ""
    return "<information><scep>%s</scep></information>" % "".join(
        "<certificate_%d>%s</certificate_%d>" % (i, kept.get("certificate_%d" % i, SCEP_DEFAULT), i) for i in range(2, 6))


# The Command Center's /basic/ certificate pages (CertificateController): CtfView.htm?arg1=N shows certificate N
# (5: the device certificate device_1), set.cgi imports (func setDeviceCAIssuedImport, arg02_CertType N, file arg04_inputFile)
# or deletes (func deleteCert, arg01_certtype N) one; the answer's ETag names the page the device shows.
def web_view(number):
    setup()
    name = "device_1" if number == "5" else "root_%s" % number
    pem = path(name + ".pem")
    return open(pem, "rb").read() if os.path.exists(pem) else b"<html>No certificate</html>"


def parse_form(content_type, body):
    """The fields of a multipart/form-data or urlencoded body: (text fields as lists, file contents)."""
    import email, urllib.parse
    if not content_type.startswith("multipart/"):
        return urllib.parse.parse_qs(body.decode("utf-8", "replace"), keep_blank_values=True), {}
    msg = email.message_from_bytes(b"Content-Type: " + content_type.encode() + b"\r\n\r\n" + body)
    form, files = {}, {}
    for part in msg.get_payload():
        field = part.get_param("name", header="content-disposition")
        value = part.get_payload(decode=True) or b""
        if part.get_filename() is not None:
            files[field] = value
        else:
            form.setdefault(field, []).append(value.decode("utf-8", "replace"))
    return form, files


def web_set(form, files):
    setup()
    areas = meta()
    func = form.get("func", [""])[0]
    number = (form.get("arg02_CertType") or form.get("arg01_certtype") or ["5"])[0]
    name = "device_1" if number == "5" else "root_%s" % number
    ok = True
    if "Import" in func:
        pem = as_pem(files.get("arg04_inputFile", b""), form.get("arg03_password", [""])[0])
        ok = pem is not None
        if ok:
            open(path(name + ".pem"), "wb").write(pem)
            areas[name] = {"category": "CA_ISSUED"}
    elif "delete" in func.lower():
        ok = drop(name, areas, ".pem", ".key")
    save(areas)
    return ok
