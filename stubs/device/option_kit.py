# Stand-in for the device's option kits (optional functions) in its web services:
# device_information's get_device_functionality_information lists two kits (IFAX_KIT, installed
# with an official licence; IC_CARD_AUTHENTICATION_KIT, not installed, in trial with 3 trials left
# until 2027-01-31), get_device_constitution_information lists no SSD or hard disk, and
# device_control's get_option_kit_information answers a listed kit's state (others NOT_SUPPORTED).
# activate_option_kit refuses every activation, as a licence server would: INVALID_PARAMETER,
# nothing changes. Each activation request is noted, with its kit, mode and key, in
# $FENVEVO_DEVICE_DIR/option_kit.log.
import os, time

OPS = ("get_device_functionality_information", "get_device_constitution_information",
       "get_option_kit_information", "activate_option_kit")
KITS = {
    "TYPE_INTERNET_FAX_KIT": ("IFAX_KIT", "<status>TYPE_INSTALLED</status><activate_mode>TYPE_OFFICIAL_MODE</activate_mode>"
                              "<remaining_trial_counters>0</remaining_trial_counters>"),
    "TYPE_IC_CARD_AUTHENTICATION_KIT": ("IC_CARD_AUTHENTICATION_KIT",
                                        "<status>TYPE_NOT_INSTALLED</status><activate_mode>TYPE_TRIAL_MODE</activate_mode>"
                                        "<remaining_trial_counters>3</remaining_trial_counters><expiration_date_of_trial>"
                                        "<second>0</second><minute>0</minute><hour>0</hour><day>31</day><month>0</month>"
                                        "<year>127</year></expiration_date_of_trial>"),
}


def text(params, name):
    el = params.get(name)
    return el.text if el is not None else None


def handle(op, params, envelope, ns):
    inner, result = "", "OK"
    if op == "get_device_functionality_information":
        inner = "<information>%s</information>" % "".join(
            "<option_kit_information><type>%s</type></option_kit_information>" % name for name, _ in KITS.values())
    elif op == "get_device_constitution_information":
        inner = "<information></information>"
    elif op == "get_option_kit_information":
        kit = KITS.get(text(params, "type"))
        if kit is None:
            result = "NOT_SUPPORTED"
        else:
            inner = "<information>%s</information>" % kit[1]
    else:
        info = params.get("activate_information")
        mode = code = None
        if info is not None:
            for c in info:
                name = c.tag.rsplit("}", 1)[-1]
                if name == "activate_mode":
                    mode = c.text
                elif name == "activate_code":
                    code = c.text
        with open(os.path.join(os.environ.get("FENVEVO_DEVICE_DIR", "/tmp/fenvevo-device"), "option_kit.log"), "a") as log:
            log.write("%s activate_option_kit %s %s %s refused\n" % (time.strftime("%Y-%m-%d %H:%M:%S"), text(params, "type"), mode, code))
        result = "INVALID_PARAMETER"
    return 200, envelope('<ns:%sResponse xmlns:ns="%s">%s<result>%s</result></ns:%sResponse>' % (op, ns, inner, result, op))
