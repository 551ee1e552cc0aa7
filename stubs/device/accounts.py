# Stand-in for the device's job accounting (web service setting/job_accounting): the accounts it
# keeps with their counters. The responder keeps the list as any other (add_account,
# delete_account by account_id, get_account_list); seed() gives a new state two accounts with
# counters. counted() gives an added account zero counters (the device counts from its creation).
import xml.etree.ElementTree as ET

PATH = "/ws/km-wsdl/setting/job_accounting"
FIELDS = ("account_id", "account_name", "print_total", "copy_total", "scan_total", "fax_transmission_pages")


def entry(values):
    el = ET.Element("account")
    for name, value in zip(FIELDS, values):
        ET.SubElement(el, name).text = str(value)
    return ET.tostring(el, encoding="unicode")


def seed(kept):
    kept.setdefault(PATH, {}).setdefault("account", [entry(("1001", "Sales", 1250, 340, 95, 12)),
                                                     entry(("1002", "Development", 830, 60, 210, 3))])


def counted(entry_xml):
    """A newly added account starts with zero counters, whatever it was sent with."""
    el = ET.fromstring(entry_xml)
    for name in FIELDS[2:]:
        for old in [c for c in el if c.tag.rsplit("}", 1)[-1] == name]:
            el.remove(old)
        ET.SubElement(el, name).text = "0"
    return ET.tostring(el, encoding="unicode")
