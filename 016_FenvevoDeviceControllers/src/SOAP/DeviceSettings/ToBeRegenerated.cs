namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    
    
    #pragma warning disable 1591
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public enum RESULT_CODE_TYPE {
        
        SUCCESS,
        
        INTERNAL_ERROR,
        
        BUSY_ERROR,
        
        INVALID_DATA_TYPE_ERROR,
        
        DATA_TYPE_MISMATCH_ERROR,
        
        NOT_INSTALLED_ERROR,
        
        NOT_SUPPORTED_ERROR,
        
        INDIVIDUAL_ERROR,
        
        CAPABILITY_ERROR,
        
        DEEP_SLEEP_NOW_ERROR,
        
        READ_ONLY_ERROR,
        
        ALL_GET_COMPLETE,
        
        INFORMATION_NOT_FOUND_ERROR,
        
        INVALID_VALUE_ERROR,
        
        MAXIMUM_INFORMATION_ERROR,
        
        OVERLAPED_CODE_ERROR,
        
        PREPARING_NOW,
        
        SYSTEM_BUSY_ERROR,
        
        OVERLAPED_USER_INFO_ERROR,
        
        ACCESS_ERROR,
        
        OVERLAPED_ID_ERROR,
        
        INVALID_PASSWORD_ERROR,
        
        MACHINE_CODE_ERROR,
        
        NOT_ACCEPTED_ERROR,
        
        PASSWORD_POLICY_ERROR,
        
        INVALID_ACTIVATION_KEY_ERROR,
        
        OVERLAPPED_APPLICATION_CATEGORY_ERROR,
        
        OUT_OF_LOGIN_SESSION_ERROR,
        
        INVALID_PASSWORD_OR_USERID_ERROR,
        
        INVALID_USERID_ERROR,
        
        INVALID_AUTHENTICATION_TYPE_ERROR,
        
        INVALID_TOKEN_ERROR,
        
        DOMAIN_NAME_ERROR,
        
        KERBEROS_SKEW_ERROR,
        
        ACCOUNT_LOCKOUT_ERROR,
        
        PASSWORD_EXPIRED_ERROR,
        
        CERTIFICATE_NOT_EXIST_ERROR,
        
        CERTIFICATE_EXIST_ERROR,
        
        INVALID_CERTIFICATE_ERROR,
        
        DEVICE_ERROR,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum REDUCE_RX_SIZE_TYPE {
        
        SAME,
        
        REDUCTION,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum REPORT_METHOD_TYPE {
        
        OUTPUT,
        
        SEND,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SCAN_RESOLUTION_TYPE {
        
        RESOLUTION_200X100,
        
        RESOLUTION_200X200,
        
        RESOLUTION_200X400,
        
        RESOLUTION_300X300,
        
        RESOLUTION_400X400,
        
        RESOLUTION_600X600,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SEARCHABLE_PDF_MODE_TYPE {
        
        QUALITY_PRIORITY,
        
        SPEED_PRIORITY,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SECURE_PROTOCOLS_HASH_TYPE {
        
        SHA1,
        
        SHA2,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SECURE_PROTOCOLS_TLS_VERSION_TYPE {
        
        SSL3_0_TLS1_0,
        
        TLS1_1,
        
        TLS1_2,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SECURITY_POLICY_TYPE {
        
        SECURE,
        
        [System.Xml.Serialization.XmlEnumAttribute("NON-SECURE")]
        NONSECURE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SENDING_REPORT_TYPE {
        
        ON,
        
        OFF,
        
        ERROR_ONLY,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum SEND_DESTINATION_TYPE {
        
        EMAIL,
        
        FTP,
        
        SMB,
        
        FAX,
        
        IFAX,
        
        DIRECT_SMTP,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SEND_ENCRYPTION_TYPE {
        
        DES,
        
        _3DES,
        
        AES,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SEND_JOB_STATUS_DISPLAY_ITEM_TYPE {
        
        DESTINATION,
        
        USER_NAME,
        
        JOB_NAME,
        
        ORIGINAL_PAGES,
        
        ORIGINAL_INFORMATION,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum SERVICE_TYPE {
        
        REMOTE_MAINTENANCE,
        
        GOOGLE_CLOUD_PRINT,
        
        // the proxy accounts of the SCEP servers of device certificates 2-5 (073 sets them)
        SCEP_4,
        SCEP_5,
        SCEP_6,
        SCEP_7,
        ALL, // a proxy account for all services (081's registration proxy)
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public enum SHARPNESS_TYPE {
        
        NEGATIVE_3,
        
        NEGATIVE_2,
        
        NEGATIVE_1,
        
        NEUTRAL_0,
        
        POSITIVE_1,
        
        POSITIVE_2,
        
        POSITIVE_3,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SMTP_AUTHENTICATE_AS_TYPE {
        
        POP3_ACCOUNT_1,
        
        POP3_ACCOUNT_2,
        
        POP3_ACCOUNT_3,
        
        POP3_ACCOUNT_IFAX,
        
        OTHER,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SMTP_AUTHENTICATION_PROTOCOL_TYPE {
        
        ON,
        
        POP_BEFORE_SMTP,
        
        OFF,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SMTP_POP3_RESTRICTION_TYPE {
        
        NONE,
        
        PERMIT,
        
        REJECT,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SNMP_V3_ENCRYPTION_TYPE {
        
        DES,
        
        AES,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SNMP_V3_HASH_TYPE {
        
        MD5,
        
        SHA1,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SPECIAL_MEDIA_TYPE {
        
        ADJUST_PRINT_DIRECTION,
        
        SPEED_PRIORITY,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SSL_ENCRYPTION_TYPE {
        
        OFF,
        
        OVER_SSL,
        
        TLS,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum STORED_DATA_AUTO_DELETION_TYPE {
        
        OFF,
        
        [System.Xml.Serialization.XmlEnumAttribute("1HOUR")]
        _1HOUR,
        
        [System.Xml.Serialization.XmlEnumAttribute("4HOUR")]
        _4HOUR,
        
        [System.Xml.Serialization.XmlEnumAttribute("1DAY")]
        _1DAY,
        
        [System.Xml.Serialization.XmlEnumAttribute("1WEEK")]
        _1WEEK,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum STORE_JOB_STATUS_DISPLAY_ITEM_TYPE {
        
        JOB_NAME,
        
        USER_NAME,
        
        ORIGINAL_PAGES,
        
        ORIGINAL_INFORMATION,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum SYSTEM_SETTING_ENTRY_TYPE {
        
        ALL,
        
        ADJUSTMENT,
        
        ACS,
        
        COLOR_POSITION_OFFSET,
        
        AFTER_TREATMENT_NOTIFICATION,
        
        PRESET_LIMIT,
        
        INTERFACE_BLOCK,
        
        DATE_TIME,
        
        TIMER,
        
        SECURITY_KIT,
        
        CENTI_INCH_SWITCH,
        
        FULL_KEY_BOARD,
        
        SOUND,
        
        SCAN_ORIGINAL,
        
        AUTO_SCALE_PRIORITY,
        
        PAPER_HANDLING,
        
        SEND,
        
        REPORT,
        
        FAX_REMOTE_DIAGNOSTICS,
        
        CALIBRATION,
        
        FILE,
        
        JOB_LOG,
        
        ASSET_NUMBER,
        
        EXCLUSIVE_BLACK_AND_WHITE,
        
        CONFIDENTIAL_DOCUMENT_GUARD,
        
        ORIGINAL_ORIENTATION_CONFIRMATION,
        
        IC_CARD,
        
        JOB_SEPARATE_MODE,
        
        SSFC_JOB_LOG,
        
        STORE_SENDING_ORIGINAL_IMAGE,
        
        BATES_STAMP,
        
        FINISHER,
        
        EXTERNAL_ADDRESS_BOOK,
        
        JOB_DISPLAY,
        
        LOGICAL_INTERFACE_BLOCK,
        
        JOB_ACCOUNTING,
        
        INSPECTION_LOG,
        
        GEOLOCATION,
        
        RAM_DISK,
        
        REMOTE_MAINTENANCE,
        
        BLUETOOTH,
        
        FAX_SERVER,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum TABLE_COPY_MODE_TYPE {
        
        QUALITY_PRIORITY,
        
        SPEED_PRIORITY,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum TIME_DISPLAY_TYPE {
        
        MONTH_DAY_YEAR,
        
        DAY_MONTH_YEAR,
        
        YEAR_MONTH_DAY,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum TIME_ZONE_TYPE {
        
        DATELINE,
        
        TIJUANA,
        
        CHIHUAHUA,
        
        MANAUS,
        
        LA_PAZ,
        
        MONTEVIDEO,
        
        AMMAN,
        
        WINDHOEK,
        
        MINSK,
        
        TBILISI,
        
        CAUCASUS,
        
        BEIRUT,
        
        YEREVAN,
        
        HAWAII,
        
        ALASKA,
        
        PFIC_TIME,
        
        ARIZONA,
        
        MTAIN_TIM,
        
        SASKATCHE,
        
        MEXICO_CI,
        
        CTL_AMERI,
        
        CTL_TIME,
        
        INDIANA,
        
        BOGOT,
        
        ESTN_TIME,
        
        CARACAS,
        
        SANTIAGO,
        
        ATLN_TIME,
        
        NEWFOUND,
        
        GREENLAND,
        
        BUENOS_AI,
        
        BRASILIA,
        
        MID_ATLAN,
        
        AZORES,
        
        CAPE_VERD,
        
        CASABLANC,
        
        GMT,
        
        GREENWICH,
        
        AMSTERDAM,
        
        SARAJEVO,
        
        BRUSSELS,
        
        BELGRADE,
        
        WST_C_AFR,
        
        ATHENS,
        
        JERUSALEM,
        
        CAIRO,
        
        HARARE,
        
        HELSINKI,
        
        KUWAIT,
        
        NAIROBI,
        
        BAGHDAD,
        
        MOSCOW,
        
        TEHRAN,
        
        ABU_DHABI,
        
        BAKU,
        
        KABUL,
        
        ISLAMABAD,
        
        EKATERINB,
        
        CALCUTTA,
        
        KATHMANDU,
        
        ASTANA,
        
        ALMATY,
        
        SRI_JAYAW,
        
        RANGOON,
        
        KRASNOYAR,
        
        BANGKOK,
        
        IRKUTSK,
        
        KUALA_LUM,
        
        PERTH,
        
        TAIPEI,
        
        BEIJING,
        
        SEOUL,
        
        YAKUTSK,
        
        TOKYO,
        
        ADELAIDE,
        
        DARWIN,
        
        VLADIVOST,
        
        CANBERRA,
        
        GUAM,
        
        BRISBANE,
        
        HOBART,
        
        MAGADAN,
        
        AUCKLAND,
        
        FIJI,
        
        NUKUALOF,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum TONE_TYPE {
        
        NORMAL,
        
        FINE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum TTI_POSITION_TYPE {
        
        INSIDE,
        
        OUTSIDE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum WEEK_TYPE {
        
        SUNDAY,
        
        MONDAY,
        
        TUESDAY,
        
        WEDNESDAY,
        
        THURSDAY,
        
        FRIDAY,
        
        SATURDAY,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIFI_DIRECT_ENCRYPTION_ALGORITHM_TYPE {
        
        AES,
        
        TKIP_AES,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIFI_DIRECT_SECURITY_TYPE {
        
        OPEN,
        
        WPA_WPA2_PERSONAL,
        
        WPA2_PERSONAL,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_AUTHENTICATION_TYPE {
        
        OPEN,
        
        WPA_WPA2_PERSONAL,
        
        WPA2_PERSONAL,
        
        WPA_WPA2_ENTERPRISE,
        
        WPA2_ENTERPRISE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_CONNECTION_TYPE {
        
        INFRASTRUCTURE_MODE,
        
        AD_HOC_MODE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_ENCRYPTION_ALGORITHM_TYPE {
        
        AES,
        
        AUTO,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_ENCRYPTION_TYPE {
        
        DISABLE,
        
        WEP,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_IEEE_802_1X_AUTHENTICATION_TYPE {
        
        EAP_NONE,
        
        EAP_TLS,
        
        EAP_PEAP,
        
        EAP_TTLS,
        
        EAP_FAST,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_IEEE_802_1X_COMMON_NAME_CHECK_TYPE {
        
        EXACTLY_MATCH,
        
        PARTIAL_MATCH,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_IEEE_802_1X_INNER_PROTOCOL_TYPE {
        
        NONE,
        
        MSCHAPV2,
        
        MSCHAP,
        
        CHAP,
        
        PAP,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_WEP_KEY_INDEX_TYPE {
        
        INDEX_0,
        
        INDEX_1,
        
        INDEX_2,
        
        INDEX_3,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum ZOOM_OUT_TYPE {
        
        _100_PERCENT,
        
        _70_PERCENT,
        
        _81_PERCENT,
        
        _86_PERCENT,
        
        _94_PERCENT,
        
        _98_PERCENT,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum _2_IN_1_LAYOUT_TYPE {
        
        LEFT_RIGHT,
        
        RIGHT_LEFT,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum SCANNER_COVER_TYPE {
        
        DOCUMENT_PROCESSOR_COVER,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum STAPLE_FUNCTIONALITY_STATUS_TYPE {
        
        NORMAL,
        
        NO_STAPLE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum TONER_EXIST_TYPE {
        
        NON_EXISTENCE,
        
        EXISTENE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum TONER_TYPE {
        
        TONER_CONTAINER_CYAN,
        
        TONER_CONTAINER_MAGENTA,
        
        TONER_CONTAINER_YELLOW,
        
        TOERN_CONTAINER_BLACK,
        
        WASTE_TONER_BOX,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum UNIT_DISABLE_STATUS_TYPE {
        
        ENABLE,
        
        DISABLE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum USB_DEVICE_TYPE {
        
        IC_CARD_READER,
        
        KEYBOARD,
        
        USB_MEMORY,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum VERSION_INFORMATION_TYPE {
        
        MAIN,
        
        ENGINE,
        
        PANEL,
        
        SCANNER,
        
        HIGH_VOLT_CPU,
        
        MOTER_CPU,
        
        SLEEP_CPU,
        
        FINISHER_1000,
        
        FINISHER_3000_MAIN,
        
        FINISHER_3000_INNER_TRAY,
        
        FINISHER_3000_BOOKLET,
        
        MAIL_BOX,
        
        FEEDER_500_X_2,
        
        FEEDER_3000,
        
        DOCUMENT_PROCESSOR_SIMPLE,
        
        DOCUMENT_PROCESSOR_DUPLEX,
        
        FAX_FIRMWARE_PORT_1,
        
        FAX_FIRMWARE_PORT_2,
        
        OPTION_LANGUAGE,
        
        DICTIONARY_DATA,
        
        BROWSER_DATA,
        
        COLOR_TABLE_1,
        
        COLOR_TABLE_2,
        
        ENGINE_IO,
        
        ENGINE_LSU,
        
        ENGINE_FUSER,
        
        BRIDGE_UNIT,
        
        HANGER_FINISHER,
        
        COPY_COLOR_TABLE_1,
        
        COPY_COLOR_TABLE_2,
        
        FEEDER_500_X_2_OUT_SIDE,
        
        FEEDER_3000_OUT_SIDE,
        
        FEEDER_A3_SIDE_MULTI_TRAY,
        
        FINISHER_4000_MAIN,
        
        FINISHER_4000_BOOKLET,
        
        FINISHER_4000_PUNCH_UNIT,
        
        FEEDER_A4_SIDE_DECK,
        
        PDF_RESOURCE,
        
        A4_OPTION_CASSETTE_2,
        
        A4_OPTION_CASSETTE_3,
        
        A4_OPTION_CASSETTE_4,
        
        A4_OPTION_CASSETTE_5,
        
        A4_OPTION_CASSETTE_6,
        
        A4_BULK_FEEDER,
        
        VIDEO_CPU,
        
        MAIN_PANEL,
        
        OCR_DICTIONARY_DATA,
        
        INNER_FINISHER,
        
        ECM,
        
        OPTION_LANGUAGE_2,
        
        OPTION_LANGUAGE_3,
        
        OPTION_LANGUAGE_4,
        
        OPTION_LANGUAGE_5,
        
        INNER_FINISHER_PUNCH_UNIT,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public enum WASTE_TONER_STATUS_TYPE {
        
        NORMAL,
        
        NEAR_FULL,
        
        FULL,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_CONNECTION_STATUS_TYPE {
        
        NOT_CONNECTED,
        
        CONNECTED,
        
        CONNECTING,
        
        DISCONNECTING,
        
        WPS_CONNECTING,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum WIRELESS_LAN_SECURITY_TYPE {
        
        OPEN,
        
        WEP,
        
        MIX_MODE_TKIP_AES,
        
        MIX_MODE_AES,
        
        WPA2_AES,
        
        MIX_MODE_ENTERPRISE,
        
        WPA2_ENTERPRISE,
        
        MIX_MODE_ENTERPRISE_TKIP_AES,
    }
    #pragma warning restore 1591
}
