#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.PanelSettings {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum FONT_SIZE_TYPE {
        SIZE_1,
        SIZE_2,
        SIZE_3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum FONT_STYLE_TYPE {
        NONE,
        BOLD,
        ITALIC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum FONT_TYPE {
        LETTER_GOTHIC,
        COURIER,
        MINCHO,
        GOTHIC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum FORM_OVERLAY_METHOD_TYPE {
        ORIGINAL_BACKGROUND,
        FORM_BACKGROUND,
        LUMINOSITY_COMPOSITION,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum FORM_OVERLAY_MODE_TYPE {
        NONE,
        CALL,
        LOAD,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum FTP_ENCRYPT_TYPE {
        AES_128,
        DES_56,
        _3DES_168,
        ALL,
        ARCFOUR,
        AES_GCM,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum FUNCTION_KEY_ASSIGN_ITEM_TYPE {
        COPY,
        SEND,
        FAX,
        USER_BOX,
        JOB_BOX,
        EASY_BOX,
        FAX_BOX,
        PROGRAM,
        APPLICATION,
        INTERNET,
        FIERY,
        PULL_PRINT,
        SCAN_TO_ME_EMAIL,
        SCAN_TO_ME_SMB,
        BOX_TO_ME_EMAIL,
        BOX_TO_ME_SMB,
        FAX_POLLING_BOX,
        WIZARD,
        SCENARIO,
        NONE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum HIGH_COMPRESS_PDF_QUALITY_TYPE {
        LOW_QUALITY,
        MIDDLE_QUALITY,
        HIGH_QUALITY,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum HOME_MENU_BACKGROUND_IMAGE_TYPE {
        TYPE_1,
        TYPE_2,
        TYPE_3,
        TYPE_4,
        TYPE_5,
        TYPE_6,
        TYPE_7,
        TYPE_8,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE {
        COPY,
        SEND,
        FAX,
        USER_BOX,
        JOB_BOX,
        EASY_BOX,
        FAX_BOX,
        PROGRAM,
        APPLICATION,
        INTERNET,
        FIERY,
        PULL_PRINT,
        SCAN_TO_ME_EMAIL,
        SCAN_TO_ME_SMB,
        BOX_TO_ME_EMAIL,
        BOX_TO_ME_SMB,
        FAX_POLLING_BOX,
        WIZARD,
        SCENARIO,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum HOME_MENU_UTILITY_ITEM_TYPE {
        STATUS,
        HELP,
        LANGUAGE,
        ACCESSIBILITY,
        PROGRAM,
        DIGITAL_NOTE,
        SYSTEM,
        REFERENCE,
        PAPER_CONFIRMATION,
        WIFI_DIRECT,
        FAX_RECEPTION_HISTORY,
        FAX_TRANSMISSION_HISTORY,
        NONE,
        COUNTER,
        NUMERIC_KEYPAD,
        USER_PROPERTY,
        CO2_EMI,
        NETWORK_SETTING,
        QUIET_MODE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum HUE_ADJUSTMENT_MODE_TYPE {
        NONE,
        WHOLE,
        YG_BM,
        GC_MR,
        CB_RY,
        INDIVIDUAL_C,
        INDIVIDUAL_M,
        INDIVIDUAL_Y,
        INDIVIDUAL_R,
        INDIVIDUAL_G,
        INDIVIDUAL_B,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum IFAX_IMAGE_FILE_FORMAT_TYPE {
        MH,
        MR,
        MMR,
        JBIG,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum IFAX_MODE_TYPE {
        FULL,
        SIMPLE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum IFAX_SENDING_SIZE_TYPE {
        A4_LETTER,
        B4,
        A3_LEDGER,
        A4_LETTER_OR_B4,
        A4_LETTER_OR_A3_LEDGER,
        A4_LETTER_OR_B4_OR_A3_LEDGER,
        B4_OR_A3_LEDGER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum IMAGE_REPEAT_MODE_TYPE {
        NONE,
        ZOOM,
        DOUBLE_COPY,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum IMAGE_RESOLUTION_TYPE {
        _200X100,
        _200X200,
        _200X400,
        _300X300,
        _400X400,
        _600X600,
        _1200X1200,
        _FIT_600,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum JOB_NAME_ADDITIONAL_INFORMATION_TYPE {
        NONE,
        JOB_NUMBER,
        DATE_TIME,
        JOB_NUMBER_AND_DATE_TIME,
        DATE_TIME_AND_JOB_NUMBER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum JOB_TYPE {
        COPY,
        SEND,
        FAX,
        EXT_SEND,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum JPEG_PRINT_MODE_TYPE {
        PAPER_SIZE,
        ORIGINAL_SIZE,
        OUTPUT_RESOLUTION,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum LAST_PAGE_MANUAL_MODE_TYPE {
        LAST_PAGE,
        MANUAL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum LOGIN_CHARACTER_INPUT_METHOD_TYPE {
        TEN_KEY,
        CHARACTER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum MEDIA_TYPE {
        ALL,
        NONE,
        PLAIN,
        TRANSPARENCY,
        PREPRINTED,
        LABELS,
        BOND,
        RECYCLE,
        VELLUM,
        ROUGH,
        LETTERHEAD,
        COLOR,
        PREPUNCHED,
        ENVELOPE,
        CARDSTOCK,
        COATED,
        _2ND_SIDE,
        THICK,
        HIGH_QUALITY,
        CUSTOM1,
        CUSTOM2,
        CUSTOM3,
        CUSTOM4,
        CUSTOM5,
        CUSTOM6,
        CUSTOM7,
        CUSTOM8,
        INDEX_TAB_DIVIDERS,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum MEMO_PAGE_LAYOUT_POSITION_2IN1_TYPE {
        LEFT_TOP,
        RIGHT_BOTTOM,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum MEMO_PAGE_LAYOUT_POSITION_4IN1_TYPE {
        TOP_AND_LEFT_RIGHT,
        TOP_AND_RIGHT_LEFT,
        LEFT_AND_TOP_BOTTOM,
        RIGHT_AND_BOTTOM_TOP,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum MP_TRAY_SIZE_INPUT_MODE_TYPE {
        AUTO,
        SELECT,
        INPUT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum NONE_AUTO_MANUAL_TYPE {
        NONE,
        AUTO,
        MANUAL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum NUMERIC_KEY_DISPLAY_LAYOUT_TYPE {
        LAYOUT_FLOATING,
        LAYOUT_HORIZONTAL,
        LAYOUT_RIGHT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum OFFSET_TYPE {
        OFF,
        ROTATE,
        FINISHER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum OHP_SLIP_SHEET_TYPE {
        NONE,
        COPY,
        BLANK,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ONE_TOUGH_QUALITY_ADJUSTMENT_TYPE {
        OFF,
        BRIGHT,
        SMOOTH,
        CHIC,
        PITCH,
        LIGHT,
        HEAVY,
        PORTRAIT,
        BLUE_SKY,
        GREEN_FOREST,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ONE_TOUGH_QUALITY_DETAIL_TYPE {
        LEVEL1,
        LEVEL2,
        LEVEL3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ON_OFF_TYPE {
        OFF,
        ON,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ORIGINAL_IMAGE_DETAIL_TYPE {
        NONE,
        COPY_PRINTOUT,
        CATALOG_MAGAZINE,
        PHOTO_PAPER,
        TEXT_PENCIL,
        CUSTOM1,
        CUSTOM2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ORIGINAL_IMAGE_TYPE {
        TEXT_AND_PHOTO,
        TEXT,
        PHOTO,
        FOR_OCR,
        PRINT_PHOTO,
        MAP,
        PRINT_DOCUMENT,
        CUSTOM,
        LIGHT_TEXT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ORIGINAL_ORIENTATION_TYPE {
        TOP_EDGE_TOP,
        TOP_EDGE_LEFT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ORIGINAL_SIZE_MIXED_MODE_TYPE {
        OFF,
        AUTO,
        UNION,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ORIGINAL_SIZE_MIXED_WIDTH_TYPE {
        SAME_WIDTH,
        DIFFERENT_WIDTH,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ORIGINAL_SIZE_MODE_TYPE {
        AUTO,
        SIZE_SELECT,
        SIZE_INPUT,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum ORIGINAL_SIZE_TYPE {
        AUTO,
        A3,
        A4,
        A4_R,
        A5,
        A5_R,
        A6,
        B4,
        B5,
        B5_R,
        B6,
        B6_R,
        LEDGER,
        LETTER,
        LETTER_R,
        LEGAL,
        STATEMENT,
        STATEMENT_R,
        _11_X_15,
        _8_5_X_13_5,
        OFICIO_II,
        FOLIO,
        _8K,
        _16K,
        _16K_R,
        HAGAKI,
        OUFUKU_HAGAKI,
        CUSTOM,
        ENVELOPE_MONARCH,
        ENVELOPE_10,
        ENVELOPE_9,
        ENVELOPE_6,
        ENVELOPE_DL,
        ENVELOPE_C5,
        EXECUTIVE,
        B5_ISO,
        YOUKEI_2,
        YOUKEI_4,
        _216_X_340,
        CUSTOM_1,
        CUSTOM_2,
        CUSTOM_3,
        CUSTOM_4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum OUTPUT_BIN_TYPE {
        TOP_TRAY,
        LEFT_TRAY,
        UPPER_LEFT,
        JOB_SEPARATOR,
        JOB_SEPARATOR_RIGHT,
        FINISHER_TRAY,
        FINISHER_TRAY_A,
        FINISHER_TRAY_B,
        FINISHER_TRAY_C,
        MAILBOX_TRAY_1,
        MAILBOX_TRAY_2,
        MAILBOX_TRAY_3,
        MAILBOX_TRAY_4,
        MAILBOX_TRAY_5,
        MAILBOX_TRAY_6,
        MAILBOX_TRAY_7,
        INNER_FINISHER,
        LOWER_LEFT_TRAY,
        FINISHER_TRAY_UPPER_LEFT,
        FINISHER_TRAY_LEFT,
        REAR_TRAY,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum OUTPUT_FACE_TYPE {
        FACE_UP,
        FACE_DOWN,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum OWNER_TYPE {
        LOCAL_USER,
        NETWORK_USER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public enum PAGE_NUMBER_POSITION_TYPE {
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,
    }
}

#pragma warning restore 1591
