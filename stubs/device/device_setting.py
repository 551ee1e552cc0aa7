# Stand-in for the device's system settings (web service setting/device_setting, get_/set_system_setting):
# seed() gives a new state the values the settings windows read through Conf/property-map.xml (the job
# log's maximum records, the job status display's columns, the priority feeder's automatic change, the
# offset of each job, the custom original and paper sizes with their ranges, the length unit, the maintenance
# report's mail, the weekly timer's days) and the network settings 044's wireless IPv6 and IPv4 sections read (get_network_setting: a
# wireless LAN card, its IPv6 manual address and its IPv4 address); the responder keeps and merges what set_X sends, a set_system_setting after completed(): a job
# status display list is kept by position (the program sends a column as its position in the list, earlier
# positions empty), and a list of the job display section not sent is kept.
import copy
import xml.etree.ElementTree as ET

PATH = "/ws/km-wsdl/setting/device_setting"
NS = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting"
REPORT_NS = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting"


def seed(kept):
    items = lambda name, values: "".join("<ns0:%s>%s</ns0:%s>" % (name, v, name) for v in values)
    kept.setdefault(PATH, {}).setdefault("system_setting", [
        '<ns0:information xmlns:ns0="%s">' % NS
        + "<ns0:job_log_setting><ns0:maximum_number_of_job_log>1000</ns0:maximum_number_of_job_log></ns0:job_log_setting>"
        + "<ns0:job_display_setting>" + items("print_job_status_display_item", ("JOB_NAME", "USER_NAME"))
        + items("send_job_status_display_item", ("DESTINATION", "JOB_NAME"))
        + items("store_job_status_display_item", ("JOB_NAME", "USER_NAME")) + "</ns0:job_display_setting>"
        + "<ns0:adjustment_setting><ns0:priority_feeder_automatic_change>OFF</ns0:priority_feeder_automatic_change></ns0:adjustment_setting>"
        + "<ns0:after_treatment_notification_setting><ns0:offset_each_job>ON</ns0:offset_each_job></ns0:after_treatment_notification_setting>"
        + "<ns0:scan_original_setting><ns0:scan_original_custom_size>"
        + "<ns0:custom_media_size><ns0:width>100</ns0:width><ns0:height>150</ns0:height></ns0:custom_media_size>" * 4
        + "</ns0:scan_original_custom_size>" + items("scan_original_custom_size_enable", ("ON", "OFF", "OFF", "OFF"))
        + "</ns0:scan_original_setting>"
        # the custom paper sizes in mm and their switches (60330/60331, 60328), the length unit (60184)
        + "<ns0:paper_handling_setting><ns0:all_custom_media_information>"
        + ("<ns0:custom_media_information><ns0:custom_media_size><ns0:width>210</ns0:width><ns0:height>297</ns0:height>"
           "</ns0:custom_media_size></ns0:custom_media_information>") * 4
        + "</ns0:all_custom_media_information>" + items("custom_media_size_enable", ("ON", "OFF", "OFF", "OFF"))
        + "</ns0:paper_handling_setting>"
        + "<ns0:centi_inch_switch_setting><ns0:input_inch_centimeter_switch_setting>CENTIMETER"
        + "</ns0:input_inch_centimeter_switch_setting></ns0:centi_inch_switch_setting>"
        + "</ns0:information>"])
    # the maintenance report's mail (053's 31550-31553): the contract types its children in their own namespace
    system = kept[PATH]["system_setting"]
    if not any("report_setting" in e for e in system):
        end = system[0].rindex("</")
        system[0] = (system[0][:end] + '<ns0:report_setting><maintenance_mail_setting xmlns="%s">' % REPORT_NS
                     + "<product_id>STANDIN-0001</product_id><destination>service@example.com</destination>"
                     + "<title>Maintenance report</title><mail_sending_interval><interval_type>WEEK</interval_type>"
                     + "<interval_for_week><mail_sending_date>MONDAY</mail_sending_date><mail_sending_time>9"
                     + "</mail_sending_time></interval_for_week></mail_sending_interval></maintenance_mail_setting>"
                     + "</ns0:report_setting>" + system[0][end:])
    # the weekly timer's seven days (053's 30000, EnergySavingTimerConvertor): power on (sleep out) and off (sleep in), all off
    if not any("energy_saving_timer" in e for e in system):
        end = system[0].rindex("</")
        system[0] = (system[0][:end] + "".join(
            "<ns0:energy_saving_timer><ns0:day_of_the_week>%s</ns0:day_of_the_week><ns0:sleep_out_timer_enable>OFF"
            "</ns0:sleep_out_timer_enable><ns0:sleep_out_timer>2000-01-01T08:00:00</ns0:sleep_out_timer><ns0:sleep_in_timer_enable>"
            "OFF</ns0:sleep_in_timer_enable><ns0:sleep_in_timer>2000-01-01T20:00:00</ns0:sleep_in_timer></ns0:energy_saving_timer>" % day
            for day in ("SUNDAY", "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY")) + system[0][end:])
    # the wireless LAN card and its IPv6 address join the network settings kept (maintenance.py's proxy)
    net = kept[PATH].setdefault("network_setting", ["<information></information>"])
    if not any("wireless_lan" in e for e in net):
        i = next(k for k, e in enumerate(net) if "information" in e.split(">", 1)[0])
        end = net[i].rindex("</")
        net[i] = (net[i][:end] + "<wireless_lan><wireless_lan_mode>ON</wireless_lan_mode></wireless_lan>"
                  + "<ipv6_for_wireless><manual_ip_address>2001:db8::17</manual_ip_address></ipv6_for_wireless>" + net[i][end:])
    # the wireless IPv4 address (044's wireless IPv4 section, 10511)
    if not any("ipv4_for_wireless" in e for e in net):
        i = next(k for k, e in enumerate(net) if "information" in e.split(">", 1)[0])
        end = net[i].rindex("</")
        net[i] = net[i][:end] + "<ipv4_for_wireless><ip_address>198.51.100.17</ip_address></ipv4_for_wireless>" + net[i][end:]
    # the custom original sizes' ranges in mm (get_system_setting_capability, CustomSizeConvertor's 60338-60341)
    kept[PATH].setdefault("system_setting_capability", [
        '<ns0:information xmlns:ns0="%s">' % NS
        + "<ns0:scan_original_setting><ns0:scan_original_custom_size><ns0:custom_media_size>"
        + "<ns0:width><ns0:min_value>50</ns0:min_value><ns0:max_value>432</ns0:max_value></ns0:width>"
        + "<ns0:height><ns0:min_value>50</ns0:min_value><ns0:max_value>297</ns0:max_value></ns0:height>"
        + "</ns0:custom_media_size></ns0:scan_original_custom_size></ns0:scan_original_setting>"
        # the custom paper sizes' ranges in mm (60334-60337)
        + "<ns0:paper_handling_setting><ns0:all_custom_media_information><ns0:custom_media_information><ns0:custom_media_size>"
        + "<ns0:width><ns0:min_value>70</ns0:min_value><ns0:max_value>216</ns0:max_value></ns0:width>"
        + "<ns0:height><ns0:min_value>148</ns0:min_value><ns0:max_value>356</ns0:max_value></ns0:height>"
        + "</ns0:custom_media_size></ns0:custom_media_information></ns0:all_custom_media_information></ns0:paper_handling_setting>"
        + "</ns0:information>"])


def completed(kept_entries, entries):
    """set_system_setting's entries with the kept job status display columns filled in: a position
    sent empty or not sent keeps its kept item, a list not sent is kept."""
    kept = next((ET.fromstring(e) for e in kept_entries if ET.fromstring(e).tag.endswith("information")), None)
    out = []
    for entry in entries:
        new = ET.fromstring(entry)
        was = None if kept is None or not new.tag.endswith("information") else \
            next((c for c in kept if c.tag.endswith("}job_display_setting")), None)
        section = next((c for c in new if c.tag.endswith("}job_display_setting")), None)
        if was is not None and section is not None:
            names = list(dict.fromkeys([c.tag for c in was] + [c.tag for c in section]))
            items = []
            for name in names:
                given, old = [c for c in section if c.tag == name], [c for c in was if c.tag == name]
                for i, item in enumerate(given + [copy.copy(o) for o in old[len(given):]]):
                    if not (item.text or "").strip() and i < len(old):
                        item.text = old[i].text
                    items.append(item)
            section[:] = items
            entry = ET.tostring(new, encoding="unicode")
        out.append(entry)
    return out
