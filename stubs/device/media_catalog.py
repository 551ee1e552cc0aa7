# Stand-in for the device's media catalog, the media and size profiles that 065's MediaCatalogController reads and
# adds through the device_control web service (soap_responder.py's ports): create_*_profile_enumeration,
# get_*_profile_information (all profiles at once, result ERROR_OBJECT_COMPLETED), destroy_*_enumeration and
# add_*_profile_information (a profile of a kept id replaces it, a new id is added). The device takes sizes of 50 to
# 1300 mm a side (in MILLI, INCH or POINT): an add with a size outside that range is refused whole (E_INVALID_ARGUMENT).
# Profiles are kept in $FENVEVO_DEVICE_DIR/media_catalog.json; the first start holds two media profiles (Plain,
# Thick) and the standard sizes A4 and Letter (ids below 8000; custom sizes have ids from 8000).
import json, os
import xml.etree.ElementTree as ET

STATE = os.path.join(os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device"), "media_catalog.json")
OPS = ("create_media_profile_enumeration", "get_media_profile_information", "destroy_media_profile_enumeration",
       "add_media_profile_information", "create_size_profile_enumeration", "get_size_profile_information",
       "add_size_profile_information")
MM = {"MILLI": 1.0, "INCH": 25.4, "POINT": 25.4 / 72}


def media(pid, name, weight):
    return ("<profile_information><id>%s</id><state>Default</state><group_information><id>%s</id><attribute>"
            "<name>%s</name><weight>%d</weight><color_name>WHITE</color_name><paper_type>PAPER</paper_type>"
            "</attribute></group_information><size_attribute><size_name>A4</size_name><dimension_x>210</dimension_x>"
            "<dimension_y>297</dimension_y><dimension_unit>MILLI</dimension_unit></size_attribute><media_attribute>"
            "<name>%s</name></media_attribute><engine_attribute/></profile_information>" % (pid, pid, name, weight, name))


def size(pid, name, x, y):
    return ("<profile_information><id>%s</id><state>Default</state><size_attribute><size_name>%s</size_name>"
            "<dimension_x>%s</dimension_x><dimension_y>%s</dimension_y><dimension_unit>MILLI</dimension_unit>"
            "</size_attribute></profile_information>" % (pid, name, x, y))


def load():
    if os.path.exists(STATE):
        with open(STATE) as f:
            return json.load(f)
    return {"media": [media("1", "Plain", 80), media("2", "Thick", 160)],
            "size": [size("1", "A4", 210, 297), size("2", "Letter", 215.9, 279.4)]}


def text(el, path):
    found = el.find(path)
    return found.text if found is not None else None


def local(el):
    for e in el.iter():
        e.tag = e.tag.rsplit("}", 1)[-1]
    return el


def in_range(entry):
    unit = MM.get(text(entry, "size_attribute/dimension_unit") or "MILLI", 1.0)
    for side in ("dimension_x", "dimension_y"):
        value = text(entry, "size_attribute/" + side)
        if value is not None and not 50 <= float(value) * unit <= 1300:
            return False
    return True


def handle(op, op_el, ns, envelope):
    """The answer (an envelope) to one media catalog call."""
    state = load()
    kind = "media" if "media_profile" in op else "size"
    inner, result = "", "NO_ERROR"
    if op.startswith("create_"):
        inner = "<enumeration>1</enumeration>"
    elif op.startswith("get_"):
        inner, result = "".join(state[kind]), "ERROR_OBJECT_COMPLETED"
    elif op.startswith("add_"):
        entries = [local(e) for e in op_el]
        if not all(in_range(e) for e in entries):
            result = "E_INVALID_ARGUMENT"
        else:
            for e in entries:
                kept = [k for k in state[kind] if text(ET.fromstring(k), "id") != text(e, "id")]
                state[kind] = kept + [ET.tostring(e, encoding="unicode")]
            os.makedirs(os.path.dirname(STATE), exist_ok=True)
            with open(STATE, "w") as f:
                json.dump(state, f)
    return envelope('<ns:%sResponse xmlns:ns="%s">%s<result>%s</result></ns:%sResponse>' % (op, ns, inner, result, op))
