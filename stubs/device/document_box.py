#!/usr/bin/env python3
# Stand-in for the device's document boxes: the BoxService (document_box) web service that 020's
# DocumentBoxControllerWC2 calls (SOAP, /ws/km-wsdl/job/document_box on soap_responder.py's ports)
# and the device web server's download of a prepared document (HTTP GET /docbox/<job> on
# users/command_center.py's port 80). Each call brings the device user's name and password
# (soap_responder's login), or none: the boxes without user login. Boxes and their documents are kept in $FENVEVO_DEVICE_DIR
# (document_box.json, the document files under document_box/); the first start makes the user
# boxes 0001 "Scans" (public, one scanned document) and 0002 "Private" (password 1234) and the fax
# box 0001 "Fax". A call with the logged-in user (the stand-in's one user, its administrator) reaches
# every box without the box's password (its box list says NotApplicable), as 038 does for that user
# (PublicUserMode); a call without user login gives the box's password. Refusals are SOAP faults with the device's error number in the detail: 8 wrong
# user or password, 2 wrong box password or no such box or document, 17 box number taken,
# 51 document name taken. A download is ready at once (Status complete) until finishDownload.
import base64, json, os, struct, threading, time, zlib
from xml.sax.saxutils import escape

DIR = os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device")
STATE = os.path.join(DIR, "document_box.json")
FILES = os.path.join(DIR, "document_box")
lock = threading.Lock()
# whether the call being answered is the logged-in administrator's (set under lock)
administrator = False


class Refused(Exception):
    def __init__(self, code, text):
        Exception.__init__(self, text)
        self.code = code


def text(params, name, default=""):
    el = params.get(name)
    return (el.text or "") if el is not None else default


def doc_file(box, name):
    return os.path.join(FILES, "%s_%s" % (box["kind"], box["number"]), name)


def write_doc(box, name, data, pages=1):
    os.makedirs(os.path.dirname(doc_file(box, name)), exist_ok=True)
    with open(doc_file(box, name), "wb") as f:
        f.write(data)
    box["docs"].append({"name": name, "date": time.strftime("%Y/%m/%d/%H/%M/%S"), "pages": pages,
                        "paper": "A4", "color": "color", "resolution": "Item300x300", "size": len(data)})


def load():
    if os.path.exists(STATE):
        with open(STATE) as f:
            return json.load(f)
    state = {"boxes": [], "jobs": {}, "next_job": 1, "polling_auto_delete": "false"}
    for kind, number, name, password in (("user_box", "0001", "Scans", ""), ("user_box", "0002", "Private", "1234"),
                                         ("fax_box", "0001", "Fax", "")):
        state["boxes"].append({"kind": kind, "number": number, "name": name, "kana": name, "owner": "1",
                               "security": "Public" if not password else "Private", "password": password,
                               "auto_delete": 0, "quota": 0, "docs": []})
    # a scanned page: the header of a TIFF file and its data, made the same way at every first start
    write_doc(state["boxes"][0], "doc20261213120000", b"II*\x00" + bytes((i * 7 + 3) % 256 for i in range(4096)))
    save(state)
    return state


def save(state):
    os.makedirs(DIR, exist_ok=True)
    with open(STATE + ".tmp", "w") as f:
        json.dump(state, f)
    os.replace(STATE + ".tmp", STATE)


def number(value):
    return "%04d" % int(value) if value.strip().isdigit() else value


def find_box(state, kind, num, password=None):
    for box in state["boxes"]:
        if box["kind"] == kind and box["number"] == number(num):
            if password is not None and not administrator and box["password"] and box["password"] != password:
                raise Refused(2, "wrong box password")
            return box
    raise Refused(2, "no box %s %s" % (kind, num))


def find_doc(box, name):
    for doc in box["docs"]:
        if doc["name"] == name:
            return doc
    raise Refused(2, "no document " + name)


def base_info(box):
    return "<BoxBaseInfo><BoxKind>%s</BoxKind><BoxNumber>%s</BoxNumber></BoxBaseInfo>" % (box["kind"], box["number"])


def box_info(box):
    usage = sum(d["size"] for d in box["docs"]) // (1024 * 1024)
    return (base_info(box) + "<BoxDetails><BoxName>%s</BoxName><BoxNameKana>%s</BoxNameKana><BoxOwnerID>%s</BoxOwnerID>"
            "<SecurityOption>%s</SecurityOption><BoxPassword>%s</BoxPassword><AutoDelete>%d</AutoDelete>"
            "<DiskQuota>%d</DiskQuota><BoxUsage>%d</BoxUsage></BoxDetails>" % (
                escape(box["name"]), escape(box["kana"]), escape(box["owner"]), box["security"],
                escape(box["password"]), box["auto_delete"], box["quota"], usage))


def doc_info(box, doc):
    tag = "UserDocInfo" if box["kind"] == "user_box" else "FaxDocInfo"
    extra = ("<DocumentSize>%s</DocumentSize><Color>%s</Color>" % (doc["paper"], doc["color"])) if tag == "UserDocInfo" else ""
    return "<%s><DocumentName>%s</DocumentName><SaveDate>%s</SaveDate><PageCount>%d</PageCount>%s<Resolution>%s</Resolution><DataSize>%d</DataSize></%s>" % (
        tag, escape(doc["name"]), doc["date"], doc["pages"], extra, doc["resolution"], doc["size"], tag)


def thumbnail_png():
    """An 8x8 grey PNG."""
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xFFFFFFFF)
    raw = b"".join(b"\x00" + b"\x80" * 8 for _ in range(8))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", 8, 8, 8, 0, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


def call(state, op, p):
    kind = text(p, "BoxKind") or text(p, "SrcBoxKind")
    if op == "getUserList":
        return "<UserCount>1</UserCount><UserInfo><UserID>1</UserID><UserLoginName>%s</UserLoginName><UserName>%s</UserName><UserNameKana></UserNameKana></UserInfo>" % (
            escape(text(p, "UserName")), escape(text(p, "UserName")))
    if op == "getBoxList":
        boxes = [b for b in state["boxes"] if kind in ("All", "", b["kind"])]
        count = lambda k: sum(1 for b in boxes if b["kind"] == k)
        return "<UserBoxCount>%d</UserBoxCount><FaxSendBoxCount>0</FaxSendBoxCount><FaxRecvBoxCount>%d</FaxRecvBoxCount>%s" % (
            count("user_box"), count("fax_box"), "".join(
                "<BoxListInfo>%s<BoxDetails><BoxName>%s</BoxName><BoxOwnerID>%s</BoxOwnerID><SecurityOption>%s</SecurityOption>"
                "<PasswordRequired>%s</PasswordRequired></BoxDetails></BoxListInfo>" % (
                    base_info(b), escape(b["name"]), escape(b["owner"]), b["security"],
                    "Required" if b["password"] and not administrator else "NotApplicable") for b in boxes))
    if op == "getBoxAttribute" and kind == "fax_polling_box":
        flag = state["polling_auto_delete"]
        return ("<BoxBaseInfo><BoxKind>fax_polling_box</BoxKind><BoxNumber>0001</BoxNumber></BoxBaseInfo><BoxDetails><SendAutoDelete>%s</SendAutoDelete></BoxDetails>"
                "<FaxSendBoxDetails><SendAutoDelete>%s</SendAutoDelete></FaxSendBoxDetails>" % (flag, flag))
    if op == "modifyFaxSendBox":
        state["polling_auto_delete"] = text(p, "SendAutoDelete")
        return "<BoxBaseInfo><BoxKind>fax_polling_box</BoxKind><BoxNumber>0001</BoxNumber></BoxBaseInfo>"
    if op == "getBoxAttribute":
        return box_info(find_box(state, kind, text(p, "BoxNumber"), text(p, "BoxPassword")))
    if op == "getBoxMinNo":
        used = {int(b["number"]) for b in state["boxes"] if b["kind"] == kind}
        return "<BoxNumber>%04d</BoxNumber>" % next(n for n in range(1, 10000) if n not in used)
    if op == "createBox":
        num = number(text(p, "BoxNumber") or "0")
        if int(num) == 0:
            num = "%04d" % next(n for n in range(1, 10000) if n not in {int(b["number"]) for b in state["boxes"] if b["kind"] == kind})
        if any(b["kind"] == kind and b["number"] == num for b in state["boxes"]):
            raise Refused(17, "box number %s taken" % num)
        box = {"kind": kind, "number": num, "name": text(p, "BoxName"), "kana": text(p, "BoxNameKana"),
               "owner": text(p, "BoxOwnerID"), "security": text(p, "SecurityOption") or "Private",
               "password": text(p, "BoxPassword"), "auto_delete": int(text(p, "AutoDelete") or 0),
               "quota": int(text(p, "DiskQuota") or 0), "docs": []}
        state["boxes"].append(box)
        return box_info(box)
    if op == "modifyBox":
        box = find_box(state, kind, text(p, "OldBoxNumber"), text(p, "OldBoxPassword"))
        num = number(text(p, "BoxNumber") or box["number"])
        if num != box["number"] and any(b["kind"] == kind and b["number"] == num for b in state["boxes"]):
            raise Refused(17, "box number %s taken" % num)
        if num != box["number"] and os.path.isdir(doc_file(box, "")):
            os.rename(doc_file(box, ""), os.path.join(FILES, "%s_%s" % (kind, num)))
        box.update(number=num, name=text(p, "BoxName"), kana=text(p, "BoxNameKana"), owner=text(p, "BoxOwnerID"),
                   security=text(p, "SecurityOption") or box["security"], auto_delete=int(text(p, "AutoDelete") or 0),
                   quota=int(text(p, "DiskQuota") or 0))
        if text(p, "ChangePassword") == "true":
            box["password"] = text(p, "BoxPassword")
        return box_info(box)
    if op == "removeBox":
        answers = []
        for item in p["RemoveBoxList"]:
            fields = {c.tag.rsplit("}", 1)[-1]: (c.text or "") for c in item}
            try:
                box = find_box(state, fields.get("BoxKind", ""), fields.get("BoxNumber", ""), fields.get("BoxPassword", ""))
                for doc in box["docs"]:
                    os.remove(doc_file(box, doc["name"]))
                state["boxes"].remove(box)
                result = "0"
            except Refused:
                result = "2"
            answers.append("<RemoveInfo><BoxBaseInfo><BoxKind>%s</BoxKind><BoxNumber>%s</BoxNumber></BoxBaseInfo><RemoveResult>%s</RemoveResult></RemoveInfo>" % (
                fields.get("BoxKind", ""), fields.get("BoxNumber", ""), result))
        return "".join(answers)
    box = find_box(state, kind, text(p, "BoxNumber") or text(p, "SrcBoxNumber"), text(p, "BoxPassword") or text(p, "SrcBoxPassword"))
    if op == "getDocList":
        return "%s<DocumentCount>%d</DocumentCount>%s" % (base_info(box), len(box["docs"]), "".join(doc_info(box, d) for d in box["docs"]))
    if op == "getDocAttribute":
        return base_info(box) + doc_info(box, find_doc(box, text(p, "DocumentName")))
    if op == "modifyDocAttribute":
        doc, new = find_doc(box, text(p, "OldDocumentName")), text(p, "DocumentName")
        if any(d["name"] == new for d in box["docs"]):
            raise Refused(51, "document %s exists" % new)
        os.rename(doc_file(box, doc["name"]), doc_file(box, new))
        doc["name"] = new
        return base_info(box) + doc_info(box, doc)
    if op in ("copyDoc", "moveDoc"):
        doc = find_doc(box, text(p, "SrcDocumentName"))
        dst = find_box(state, kind, text(p, "DstBoxNumber"), text(p, "DstBoxPassword"))
        name = text(p, "DstDocumentName") or doc["name"]
        if any(d["name"] == name for d in dst["docs"]):
            if text(p, "OverWriteFlg") != "true":
                raise Refused(51, "document %s exists" % name)
            dst["docs"] = [d for d in dst["docs"] if d["name"] != name]
        with open(doc_file(box, doc["name"]), "rb") as f:
            data = f.read()
        write_doc(dst, name, data, doc["pages"])
        if op == "moveDoc":
            os.remove(doc_file(box, doc["name"]))
            box["docs"].remove(doc)
        return ""
    if op in ("removeDoc", "removeDocAll"):
        names = [c.text for c in p["RemoveDocList"]] if op == "removeDoc" else [d["name"] for d in box["docs"]]
        docs = [find_doc(box, n) for n in names]
        for doc in docs:
            os.remove(doc_file(box, doc["name"]))
            box["docs"].remove(doc)
        return "<RemoveDocCount>%d</RemoveDocCount>" % len(docs)
    if op == "getThumbnail":
        find_doc(box, text(p, "DocumentName"))
        return "<Image><ImageData>%s</ImageData></Image>" % base64.b64encode(thumbnail_png()).decode()
    if op == "download":
        doc = find_doc(box, text(p, "DocumentName"))
        job = state["next_job"]
        state["next_job"] = job + 1
        state["jobs"][str(job)] = doc_file(box, doc["name"])
        return "<JobID>%d</JobID><Status>complete</Status><FilePath>/docbox/%d</FilePath>" % (job, job)
    raise Refused(2, "unknown call " + op)


def handle(op, params, user_ok, envelope):
    """One BoxService call: (HTTP status, SOAP answer)."""
    try:
        if text(params, "UserName") and not user_ok(text(params, "UserName"), text(params, "UserPassword")):
            raise Refused(8, "wrong user name or password")
        global administrator
        with lock:
            administrator = bool(text(params, "UserName"))
            state = load()
            if op == "getDownloadStatus":
                job = text(params, "JobID")
                inner = "<JobID>%s</JobID><Status>%s</Status><FilePath>/docbox/%s</FilePath>" % (job, "complete" if job in state["jobs"] else "error", job)
            elif op == "finishDownload":
                state["jobs"].pop(text(params, "JobID"), None)
                inner = ""
            else:
                inner = call(state, op, params)
            save(state)
        return 200, envelope("<%sResponse>%s</%sResponse>" % (op, inner, op))
    except Refused as e:
        return 500, envelope("<SOAP-ENV:Fault><faultcode>SOAP-ENV:Client</faultcode><faultstring>%s</faultstring>"
                             "<detail><ErrorCode>%d</ErrorCode></detail></SOAP-ENV:Fault>" % (escape(str(e)), e.code))


def get(request):
    """HTTP GET /docbox/<job>: the prepared document, headers and data in one write."""
    with lock:
        path = load()["jobs"].get(request.path.rsplit("/", 1)[-1]) if request.path.startswith("/docbox/") else None
    if path is None or not os.path.exists(path):
        request.wfile.write(b"HTTP/1.0 404 Not Found\r\nContent-Length: 0\r\n\r\n")
        return
    with open(path, "rb") as f:
        data = f.read()
    request.wfile.write(b"HTTP/1.0 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: %d\r\n\r\n" % len(data) + data)
