# Stand-in for the device's one-touch keys of its shared address book (web service setting/panel_setting:
# get_one_touch_key_count, create_/destroy_one_touch_key_enumeration, get_one_touch_key_list,
# add_/update_/delete_one_touch_key). seed() gives a new state three keys: a number, a name and the address
# the key sends to (the address book's entry number and its type; a group's key names no type). The
# program sends a key's elements (id, name, address) one after another in the call, key after key:
# entries() puts each key's elements into an information entry of its own, a new one at each id, which the
# responder keeps, replaces by id and lists as it does its other lists.
import xml.etree.ElementTree as ET

PATH = "/ws/km-wsdl/setting/panel_setting"
OPS = ("add_one_touch_key", "update_one_touch_key")
SEED = [(1, "Sales", 1, "EMAIL"), (2, "Support", 2, "EMAIL"), (3, "Scans", 3, "NETWORK_FOLDER")]


def seed(kept):
    kept.setdefault(PATH, {}).setdefault("one_touch_key", [
        "<information><id>%d</id><name>%s</name><address><address_id>%d</address_id><address_type>%s</address_type>"
        "</address></information>" % key for key in SEED])


def entries(op_el):
    keys = []
    for element in op_el:
        if element.tag.rsplit("}", 1)[-1] == "id" or not keys:
            keys.append(ET.Element("information"))
        keys[-1].append(element)
    return [ET.tostring(k, encoding="unicode") for k in keys]
