# Stand-in for the device's user authentication settings (web service setting/authentication_authorization_setting,
# get_/set_authentication_authorization_configuration): seed() gives a new state the password policy and the
# account lockout that the system settings window reads through Conf/property-map.xml, the network user property
# (LDAP) and the function login's guest user that 033's advanced and function login dialogs edit; the responder's set
# keeps the settings a set leaves out, element by element (the program sends one setting at a time).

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
        + "</ns0:user_authentication_setting>"
        + "<ns0:network_user_property_setting><ns0:obtain_network_user_property>OFF</ns0:obtain_network_user_property>"
        + "<ns0:ldap_setting><ns0:server_name>ldap.example</ns0:server_name><ns0:port_number>389</ns0:port_number>"
        + "<ns0:search_timeout>60</ns0:search_timeout><ns0:encryption>OFF</ns0:encryption>"
        + "<ns0:authentication_mode>NORMAL</ns0:authentication_mode></ns0:ldap_setting>"
        + "<ns0:acquisition_of_user_information><ns0:name1>displayName</ns0:name1><ns0:name2>cn</ns0:name2>"
        + "<ns0:email>mail</ns0:email></ns0:acquisition_of_user_information></ns0:network_user_property_setting>"
        + "<ns0:each_function_login_setting><ns0:mode>OFF</ns0:mode><ns0:guest_user_setting><ns0:user_name>Guest User</ns0:user_name>"
        + "<ns0:account_code>100000000</ns0:account_code></ns0:guest_user_setting></ns0:each_function_login_setting>"
        + "</ns0:information>"])

