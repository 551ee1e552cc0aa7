# Stand-in for the device's user authentication settings (web service setting/authentication_authorization_setting,
# get_/set_authentication_authorization_configuration): seed() gives a new state the password policy and the
# account lockout that the system settings window reads through Conf/property-map.xml; completed() merges
# what a set sends into the kept settings element by element (the program sends one setting at a time).
import xml.etree.ElementTree as ET

PATH = "/ws/km-wsdl/setting/authentication_authorization_setting"
NS = "http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting"


def seed(kept):
    kept.setdefault(PATH, {}).setdefault("authentication_authorization_configuration", [
        '<ns0:information xmlns:ns0="%s"><ns0:user_authentication_setting>' % NS
        + "<ns0:password_policy_setting><ns0:enable>ON</ns0:enable><ns0:password_length>8</ns0:password_length>"
        + "<ns0:password_randomness><ns0:policy_1>ON</ns0:policy_1><ns0:policy_2>ONE_LETTER_OR_HIGHER</ns0:policy_2>"
        + "<ns0:policy_3>ONE_LETTER_OR_HIGHER</ns0:policy_3><ns0:policy_4>ONE_LETTER_OR_HIGHER</ns0:policy_4>"
        + "<ns0:policy_5>NO_LIMITATION</ns0:policy_5></ns0:password_randomness>"
        + "<ns0:password_validity>90</ns0:password_validity></ns0:password_policy_setting>"
        + "<ns0:account_lock_setting><ns0:enable>ON</ns0:enable><ns0:login_max_failure>3</ns0:login_max_failure>"
        + "<ns0:lockout_duration>10</ns0:lockout_duration><ns0:user_type>ALL_USERS</ns0:user_type></ns0:account_lock_setting>"
        + "</ns0:user_authentication_setting></ns0:information>"])


def local(tag):
    return tag.split("}")[-1]


def merge(kept, given):
    """given's elements replace kept's of their names; one that holds elements, where kept holds one of its name, is merged into it."""
    for element in list(given):
        old = [c for c in kept if local(c.tag) == local(element.tag)]
        if len(old) == 1 and len(old[0]) and len(element):
            merge(old[0], element)
        else:
            at = list(kept).index(old[0]) if old else len(kept)
            for c in old:
                kept.remove(c)
            kept.insert(at, element)


def completed(kept_entries, entries):
    """A set's information merged into the kept information."""
    kept = next((ET.fromstring(e) for e in kept_entries if local(ET.fromstring(e).tag) == "information"), None)
    out = []
    for entry in entries:
        new = ET.fromstring(entry)
        if kept is not None and local(new.tag) == "information":
            merge(kept, new)
            entry = ET.tostring(kept, encoding="unicode")
        out.append(entry)
    return out
