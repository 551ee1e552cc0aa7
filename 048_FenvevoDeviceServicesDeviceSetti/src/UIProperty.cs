/*
 * Declares one flat table of public integer constants and nothing else: no methods, no mutable
 * fields, no state, so there is no call order to respect. Names that share a stem form a group: a
 * bare base number, plus companions ending in _ACCESS or _ATTRIB and often _VALUES, _PARAM,
 * _RANGE, _LIMITS or _STEP. Most access companions sit exactly 1048576 (0x100000) above their
 * base, and many KMWS-named companions sit 2097152 (0x200000) above theirs. Negative numbers act
 * as markers and reuse the -1, -2 and -3 declared as the first four constants.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class UIProperty
    {
        #pragma warning disable 1591
        /// <summary>
        /// Marker for a base number that has no real value. It is -1, the same as ACCESS_UNDEFINED
        /// and every _STEP or _VALUES constant set to -1 below, so a bare -1 does not show which of
        /// these names it came from; a comparison has to start from the name it is checking.
        /// </summary>
        public const int PROPERTY_UNDEFINED = -1;
        /// <summary>
        /// Equal to PROPERTY_UNDEFINED. Companions that hold -1 instead of an offset number, such
        /// as SYS_TIMESERVER_ACCESS, OUTPUT_NAME_ACCESS and OUTPUT_DESCRIPTION_ACCESS, compare
        /// equal to this constant.
        /// </summary>
        public const int ACCESS_UNDEFINED = -1;
        /// <summary>
        /// The markers count down from -1, so read-only is -2. SCN_TOTAL_MEMORY_ACCESS and
        /// CS_ORIGINALINPUT_ACCESS hold the literal -2 instead of an offset number, so they compare
        /// equal to this constant even though they are not written in terms of it.
        /// </summary>
        public const int ACCESS_READONLY = -2;
        /// <summary>
        /// Read-write marker, -3. No companion in the table is set to -3, so this value appears
        /// only through this name. The smallest positive number in the class is 5009, so the
        /// markers never collide with a base or companion number.
        /// </summary>
        public const int ACCESS_READWRITE = -3;
        /// <summary>
        /// Stands alone: no _ACCESS or _VALUES companion shares its stem, unlike
        /// SYS_DEFAULT_APPLICATION just below it at 5121.
        /// </summary>
        public const int SYS_INTERNET_BROWSER = 5120;
        /// <summary>
        /// Worked example of the access offset: 5087 + 1048576 = 1053663, the value of
        /// SYS_DEFAULT_AGENT_ACCESS. When a base in this group is added or renumbered, its access
        /// companion has to move with it, or the two stop lining up.
        /// </summary>
        public const int SYS_DEFAULT_AGENT = 5087;
        public const int SYS_DEFAULT_AGENT_ACCESS = 1053663;
        /// <summary>
        /// The _VALUES numbers of the SYS_ groups do not follow their base: 2104262 − 2097152 =
        /// 7110, while the base is 5087. They come from a separate run above 2097152, so each one
        /// must be taken from its own named constant and cannot be computed from the base.
        /// </summary>
        public const int SYS_DEFAULT_AGENT_VALUES = 2104262;
        public const int SYS_DEFAULT_APPLICATION = 5121;
        public const int SYS_DEFAULT_APPLICATION_ACCESS = 1053697;
        /// <summary>
        /// The name entry has two numbers: base 5122 and the _XML companion 2104340, which again
        /// lies above 2097152 without tracking 5122. No _ACCESS constant exists for 5122;
        /// SYS_DEFAULT_APPLICATION_ACCESS (1053697) belongs to 5121.
        /// </summary>
        public const int SYS_DEFAULT_APPLICATION_NAME = 5122;
        public const int SYS_DEFAULT_APPLICATION_NAME_XML = 2104340;
        public const int SYS_DEFAULTSCREENFORFAVORITESAPPLICATION = 5151;
        public const int SYS_DEFAULTSCREENFORFAVORITESAPPLICATION_ACCESS = 1053727;
        public const int SYS_DEFAULTSCREENFORFAVORITESAPPLICATION_VALUES = 2104431;
        public const int SYS_DEFAULTSCREENFORBOX = 5162;
        public const int SYS_DEFAULTSCREENFORBOX_ACCESS = 1053738;
        public const int SYS_DEFAULTSCREENFORBOX_VALUES = 2104442;
        /// <summary>
        /// The access name drops _LANG (SYS_OPERATION_PANEL_ACCESS) but still pairs with this base,
        /// 5035 + 1048576 = 1053611. The _VALUES companion, 5700, lies in the low range used by
        /// base numbers, while the high-range number, 2104167, is held by a separate _VALUES_XML
        /// constant.
        /// </summary>
        public const int SYS_OPERATION_PANEL_LANG = 5035;
        public const int SYS_OPERATION_PANEL_ACCESS = 1053611;
        public const int SYS_OPERATION_PANEL_LANG_VALUES = 5700;
        public const int SYS_OPERATION_PANEL_LANG_VALUES_XML = 2104167;
        public const int SYS_OVERRIDE_A4LETTER = 5059;
        public const int SYS_OVERRIDE_A4LETTER_ACCESS = 1053635;
        public const int SYS_OVERRIDE_A4LETTER_VALUES = 2104238;
        public const int SYS_ASSET_NUMBER = 5013;
        public const int SYS_ASSET_NUMBER_ACCESS = 1053589;
        public const int SYS_MPTRAYEMPTY = 5128;
        public const int SYS_MPTRAYEMPTY_ACCESS = 1053704;
        public const int SYS_MPTRAYEMPTY_VALUES = 2104357;
        public const int SYS_COLORTONEREMPTYACTION = 5140;
        public const int SYS_COLORTONEREMPTYACTION_ACCESS = 1053716;
        public const int SYS_COLORTONEREMPTYACTION_VALUES = 2104391;
        public const int SYS_USBKEYBOARDTYPE = 5142;
        public const int SYS_USBKEYBOARDTYPE_ACCESS = 1053718;
        public const int SYS_USBKEYBOARDTYPE_VALUES = 2104400;
        /// <summary>
        /// The alert level uses a _VALUES companion while the toner level beside it uses _RANGE; in
        /// this table the suffix is the only thing that marks that difference, since both numbers
        /// lie in the same high run (2104427 and 2104428).
        /// </summary>
        public const int SYS_LOWTONERALERTLEVEL = 5149;
        public const int SYS_LOWTONERALERTLEVEL_ACCESS = 1053725;
        public const int SYS_LOWTONERALERTLEVEL_VALUES = 2104427;
        public const int SYS_TONERLEVEL = 5150;
        public const int SYS_TONERLEVEL_ACCESS = 1053726;
        public const int SYS_TONERLEVEL_RANGE = 2104428;
        public const int SYS_DISPLAYJOBSLOG = 5164;
        public const int SYS_DISPLAYJOBSLOG_ACCESS = 1053740;
        public const int SYS_DISPLAYJOBSLOG_VALUES = 2104445;
        public const int SYS_MESSAGEBANNERPRINT = 5172;
        public const int SYS_MESSAGEBANNERPRINT_ACCESS = 1053748;
        public const int SYS_MESSAGEBANNERPRINT_VALUES = 2104452;
        public const int SYS_PAPERSIZEFORSMALLORIGINAL = 5181;
        public const int SYS_PAPERSIZEFORSMALLORIGINAL_ACCESS = 1053757;
        public const int SYS_PAPERSIZEFORSMALLORIGINAL_VALUES = 2104457;
        // 機械本体表記の変更
        public const int SYS_PRESET_LIMIT = 31004;
        /// <summary>
        /// Same three numbers as KMWS_PRESET_LIMIT, KMWS_PRESET_LIMIT_ACCESS and
        /// KMWS_PRESET_LIMIT_RANGE further down: 31004, 1079580 and 2128156. Unlike most SYS_
        /// groups, the range companion here does follow the base, 31004 + 2097152 = 2128156.
        /// Because the values are equal, one switch statement cannot use both names as case labels;
        /// C# rejects duplicate case values.
        /// </summary>
        public const int SYS_PRESET_LIMIT_ACCESS = 1079580;
        /// <summary>
        /// Spelled SYS_PRESETLIMIT_RANGE, without the underscore that the base and access names
        /// carry, so a text search for SYS_PRESET_LIMIT_ finds only two of the three.
        /// </summary>
        public const int SYS_PRESETLIMIT_RANGE = 2128156;
        public const int SYS_ENTRYDESTINATIONBYNUMERICKEYS = 5143;
        public const int SYS_ENTRYDESTINATIONBYNUMERICKEYS_ACCESS = 1053719;
        public const int SYS_ENTRYDESTINATIONBYNUMERICKEYS_VALUES = 2104406;
        public const int SYS_SENDDEFAULTSCREEN = 5139;
        public const int SYS_SENDDEFAULTSCREEN_ACCESS = 1053715;
        public const int SYS_SENDDEFAULTSCREEN_VALUES = 2104390;
        public const int SYS_BUZZER = 5029;
        public const int SYS_BUZZER_ACCESS = 1053605;
        public const int SYS_BUZZER_VALUES = 2104157;
        public const int SYS_BUZZER_VOLUME = 5052;
        public const int SYS_BUZZER_VOLUME_ACCESS = 1053628;
        public const int SYS_BUZZER_VOLUME_LIMITS = 2104231;
        /// <summary>
        /// Volume-like settings come as a _LIMITS number plus a _STEP number. Here the step is -1,
        /// the undefined marker, while SYS_AUTOCLEAR_PANEL_STEP and others below hold high numbers;
        /// a step of -1 is therefore the marker and not a step size.
        /// </summary>
        public const int SYS_BUZZER_VOLUME_STEP = -1;
        public const int SYS_BUZZER_KEY_CONFIRM = 5053;
        public const int SYS_BUZZER_KEY_ACCESS = 1053629;
        public const int SYS_BUZZER_KEY_VALUES = 2104232;
        public const int SYS_BUZZER_JOB_FINISH = 5054;
        public const int SYS_BUZZER_JOB_FINISH_ACCESS = 1053630;
        public const int SYS_BUZZER_JOB_FINISH_VALUES = 2104233;
        public const int SYS_BUZZER_READY = 5055;
        public const int SYS_BUZZER_READY_ACCESS = 1053631;
        public const int SYS_BUZZER_READY_VALUES = 2104234;
        public const int SYS_BUZZER_WARNING = 5056;
        public const int SYS_BUZZER_WARNING_ACCESS = 1053632;
        public const int SYS_BUZZER_WARNING_VALUES = 2104235;
        public const int SYS_BUZZER_KEYBOARDCONFIRM = 5130;
        public const int SYS_BUZZER_KEYBOARDCONFIRM_ACCESS = 1053706;
        public const int SYS_BUZZER_KEYBOARDCONFIRM_VALUES = 2104366;
        /// <summary>
        /// The fax speaker and monitor volumes repeat the buzzer layout: base, access by the usual
        /// offset (5057 → 1053633, 5058 → 1053634), _LIMITS in the high run (2104236, 2104237) and
        /// a _STEP of -1.
        /// </summary>
        public const int SYS_FAX_SPEAKER_VOLUME = 5057;
        public const int SYS_FAX_SPEAKER_VOLUME_ACCESS = 1053633;
        public const int SYS_FAX_SPEAKER_VOLUME_LIMITS = 2104236;
        public const int SYS_FAX_SPEAKER_VOLUME_STEP = -1;
        public const int SYS_FAX_MONITOR_VOLUME = 5058;
        public const int SYS_FAX_MONITOR_VOLUME_ACCESS = 1053634;
        public const int SYS_FAX_MONITOR_VOLUME_LIMITS = 2104237;
        public const int SYS_FAX_MONITOR_VOLUME_STEP = -1;
        /// <summary>
        /// The switch and the time are separate bases, 5088 and 5089, each with its own access
        /// number. The time's access is named SYS_AUTOCLEAR_PANEL_TIMEOUT_ACCESS although its base
        /// is SYS_AUTOCLEAR_PANEL_TIME (5089 + 1048576 = 1053665). Its limits and step, 2104264 and
        /// 2104294, are both high numbers but not adjacent.
        /// </summary>
        public const int SYS_AUTOCLEAR_PANEL_SWITCH = 5088;
        public const int SYS_AUTOCLEAR_PANEL_SWITCH_ACCESS = 1053664;
        public const int SYS_AUTOCLEAR_PANEL_TIME = 5089;
        public const int SYS_AUTOCLEAR_PANEL_TIMEOUT_ACCESS = 1053665;
        public const int SYS_AUTOCLEAR_PANEL_LIMITS = 2104264;
        public const int SYS_AUTOCLEAR_PANEL_STEP = 2104294;
        /// <summary>
        /// Declared out of numeric order: the mode base is 5115 and the timeout base right after it
        /// is 5090. Each const takes its own literal, so reordering or regrouping these lines never
        /// changes a value.
        /// </summary>
        public const int SYS_FORM_FEED_TIMEOUT_MODE = 5115;
        public const int SYS_FORM_FEED_TIMEOUT_MODE_ACCESS = 1053691;
        public const int SYS_FORM_FEED_TIMEOUT = 5090;
        public const int SYS_FORM_FEED_TIMEOUT_ACCESS = 1053666;
        public const int SYS_FORM_FEED_TIMEOUT_LIMITS = 2104265;
        public const int SYS_FORM_FEED_TIMEOUT_STEP = 2104293;
        /// <summary>
        /// SYS_AUTO_SLEEP (5031) is declared before SYS_SLEEP_TIMER (5030), and its access name
        /// drops an underscore, SYS_AUTOSLEEP_ACCESS. DEV_AUTOSLEEP and XML_AUTOSLEEP_ATTRIB near
        /// the end of the class repeat 5031 and 1053607 under other names.
        /// </summary>
        public const int SYS_AUTO_SLEEP = 5031;
        public const int SYS_AUTOSLEEP_ACCESS = 1053607;
        public const int SYS_SLEEP_TIMER = 5030;
        /// <summary>
        /// The sleep-timer limits (2104165) and step (2104158) are declared before the access
        /// constant, and the step number is lower than the limits number; the two are unrelated
        /// high numbers, not a pair at a fixed distance.
        /// </summary>
        public const int SYS_SLEEP_TIMER_LIMITS = 2104165;
        public const int SYS_SLEEP_TIMER_STEP = 2104158;
        public const int SYS_SLEEP_TIMER_ACCESS = 1053606;
        /// <summary>
        /// Error-job skip and its timer are adjacent bases, 5147 and 5148, with adjacent access
        /// numbers 1053723 and 1053724. The switch has a _VALUES list (2104424) and the timer has
        /// _LIMITS and _STEP (2104425, 2104426), so four high numbers run consecutively across the
        /// two groups.
        /// </summary>
        public const int SYS_ERRORJOBSKIP = 5147;
        public const int SYS_ERRORJOBSKIP_ACCESS = 1053723;
        public const int SYS_ERRORJOBSKIP_VALUES = 2104424;
        public const int SYS_SKIPTIMER = 5148;
        public const int SYS_SKIPTIMER_LIMITS = 2104425;
        public const int SYS_SKIPTIMER_STEP = 2104426;
        public const int SYS_SKIPTIMER_ACCESS = 1053724;
        /// <summary>
        /// The sleep-level family covers bases 5131 to 5138 plus 5165 and 5174. Only
        /// SYS_SLEEPLEVEL, SYS_SLEEPLEVELFAXDEPENDENCY and SYS_SLEEPLEVELAPPLICATION carry _VALUES;
        /// the per-device entries from network to fax have access numbers only.
        /// </summary>
        public const int SYS_SLEEPLEVEL = 5131;
        public const int SYS_SLEEPLEVEL_ACCESS = 1053707;
        public const int SYS_SLEEPLEVEL_VALUES = 2104370;
        public const int SYS_SLEEPLEVELFAXDEPENDENCY = 5137;
        public const int SYS_SLEEPLEVELFAXDEPENDENCY_ACCESS = 1053713;
        public const int SYS_SLEEPLEVELFAXDEPENDENCY_VALUES = 2104372;
        public const int SYS_SLEEPLEVELNETWORK = 5132;
        public const int SYS_SLEEPLEVELNETWORK_ACCESS = 1053708;
        public const int SYS_SLEEPLEVELUSBCABLE = 5133;
        public const int SYS_SLEEPLEVELUSBCABLE_ACCESS = 1053709;
        public const int SYS_SLEEPLEVELCARDREADER = 5134;
        public const int SYS_SLEEPLEVELCARDREADER_ACCESS = 1053710;
        public const int SYS_SLEEPLEVELRAMDISK = 5135;
        public const int SYS_SLEEPLEVELRAMDISK_ACCESS = 1053711;
        public const int SYS_SLEEPLEVELNIC = 5136;
        public const int SYS_SLEEPLEVELNIC_ACCESS = 1053712;
        public const int SYS_SLEEPLEVELFAX = 5138;
        public const int SYS_SLEEPLEVELFAX_ACCESS = 1053714;
        public const int SYS_SLEEPLEVELPARALLELINTERFACE = 5165; // パラレルオプションスリープレベル
        public const int SYS_SLEEPLEVELPARALLELINTERFACE_ACCESS = 1053741;

        /// <summary>
        /// 5165 and 5174 lie well past the 5131-5138 block yet pair with access numbers 1053741 and
        /// 1053750 by the same offset; gaps inside a family do not break the pairing.
        /// </summary>
        public const int SYS_SLEEPLEVELAPPLICATION = 5174; //機械本体表記の変更
        public const int SYS_SLEEPLEVELAPPLICATION_ACCESS = 1053750;
        public const int SYS_SLEEPLEVELAPPLICATION_VALUES = 2104454;
        /// <summary>
        /// Low-power mode names its high-run companion _PARAMS (2104266), a third suffix for that
        /// kind of number besides _VALUES and _PARAM; collecting every companion of a stem means
        /// searching for all three.
        /// </summary>
        public const int SYS_LOW_POWER_MODE = 5091;
        public const int SYS_LOW_POWER_MODE_ACCESS = 1053667;
        public const int SYS_LOW_POWER_MODE_PARAMS = 2104266;
        public const int SYS_LOW_POWER_TIMER = 5092;
        public const int SYS_LOW_POWER_TIMER_ACCESS = 1053668;
        public const int SYS_LOW_POWER_TIMER_LIMITS = 2104267;
        public const int SYS_LOW_POWER_TIMER_STEP = 2104330;
        /// <summary>
        /// Auto error clear follows the auto-clear-panel layout: a switch base 5093 and a timeout
        /// base 5094 with access numbers 1053669 and 1053670, plus _LIMITS and _STEP companions
        /// whose stem matches neither base name exactly.
        /// </summary>
        public const int SYS_AUTO_ERROR_CLEAR_SWITCH = 5093;
        public const int SYS_AUTO_ERROR_CLEAR_SWITCH_ACCESS = 1053669;
        public const int SYS_AUTO_ERROR_CLEAR_TIMEOUT = 5094;
        public const int SYS_AUTO_ERROR_CLEAR_TIMEOUT_ACCESS = 1053670;
        public const int SYS_AUTO_ERROR_CLEAR_LIMITS = 2104269;
        public const int SYS_AUTO_ERROR_CLEAR_STEP = 2104292;
        // 管理者コード読み出し
        public const int SYS_UNLOCK_CODE = 5119;
        /// <summary>
        /// 5119 + 1048576 = 1053695, the access for the unlock-code base declared just above; this
        /// group has no _VALUES companion.
        /// </summary>
        public const int SYS_UNLOCK_CODE_ACCESS = 1053695;
        // 割込み割り当て設定 FAX(H/G-4G/G-7E) ジョブ受付設定 OS(0.20以降)
        public const int SYS_INTERRUPT_TIMER = 5060;
        /// <summary>
        /// The interrupt timer (5060) and the three job-reception bases (5061 to 5063) run
        /// consecutively, as do their access numbers 1053636 to 1053639 and their high companions
        /// 2104239 to 2104242. The interrupt step, 2104291, sits instead beside the other steps
        /// 2104292 to 2104294.
        /// </summary>
        public const int SYS_INTERRUPT_TIMER_ACCESS = 1053636;
        public const int SYS_INTERRUPT_TIMER_LIMITS = 2104239;
        public const int SYS_INTERRUPT_TIMER_STEP = 2104291;
        public const int SYS_JOB_RECEPTION_TIMER = 5061;
        public const int SYS_JOB_RECEPTION_TIMER_ACCESS = 1053637;
        public const int SYS_JOB_RECEPTION_TIMER_VALUES = 2104240;
        public const int SYS_JOB_RECEPTION_START = 5062;
        public const int SYS_JOB_RECEPTION_START_ACCESS = 1053638;
        public const int SYS_JOB_RECEPTION_START_VALUES = 2104241;
        public const int SYS_JOB_RECEPTION_END = 5063;
        public const int SYS_JOB_RECEPTION_END_ACCESS = 1053639;
        public const int SYS_JOB_RECEPTION_END_VALUES = 2104242;
        /// <summary>
        /// Power-off rules from network to remote diagnostics are bases 5152 to 5158 with access
        /// 1053728 to 1053734, none with a _VALUES list; the application and parallel-interface
        /// rules further down do carry one.
        /// </summary>
        public const int SYS_POWEROFFRULE_NETWORK = 5152;
        public const int SYS_POWEROFFRULE_NETWORK_ACCESS = 1053728;
        public const int SYS_POWEROFFRULE_USBCABLE = 5153;
        public const int SYS_POWEROFFRULE_USBCABLE_ACCESS = 1053729;
        public const int SYS_POWEROFFRULE_USBMEMORY = 5154;
        public const int SYS_POWEROFFRULE_USBMEMORY_ACCESS = 1053730;
        public const int SYS_POWEROFFRULE_RAMDISK = 5155;
        public const int SYS_POWEROFFRULE_RAMDISK_ACCESS = 1053731;
        public const int SYS_POWEROFFRULE_NIC = 5156;
        public const int SYS_POWEROFFRULE_NIC_ACCESS = 1053732;
        public const int SYS_POWEROFFRULE_FAX = 5157;
        public const int SYS_POWEROFFRULE_FAX_ACCESS = 1053733;
        public const int SYS_POWEROFFRULE_REMOTEDIAG = 5158;
        public const int SYS_POWEROFFRULE_REMOTEDIAG_ACCESS = 1053734;

        public const int SYS_POWEROFFRULE_APPLICATION = 5173; //機械本体表記の変更
        /// <summary>
        /// Spelled _ACCES with one S, unlike the other access names. The value still equals 5173 +
        /// 1048576 = 1053749, so only the name departs from the pattern.
        /// </summary>
        public const int SYS_POWEROFFRULE_APPLICATION_ACCES = 1053749;
        public const int SYS_POWEROFFRULE_APPLICATION_VALUES = 2104453;
        public const int SYS_POWEROFFTIMER = 5159;
        public const int SYS_POWEROFFTIMER_ACCESS = 1053735;
        public const int SYS_POWEROFFTIMER_VALUES = 2104439;
        /// <summary>
        /// 5184 + 1048576 = 1053760; no _VALUES constant goes with this base.
        /// </summary>
        public const int SYS_ERPMODE = 5184;
        public const int SYS_ERPMODE_ACCESS = 1053760;
        public const int SYS_POWEROFFRULE_PARALLELINTERFACE = 5163; // パラレルオプションオートパワーオフ
        public const int SYS_POWEROFFRULE_PARALLELINTERFACE_ACCESS = 1053739;
        public const int SYS_POWEROFFRULE_PARALLELINTERFACE_VALUES = 2104443;
        /// <summary>
        /// One of the few SYS_ groups whose companions both track the base: 30901 + 1048576 =
        /// 1079477 and 30901 + 2097152 = 2128053, the same layout as the KMWS groups in the 30000s.
        /// </summary>
        public const int SYS_SLEEP_LEVEL_CAPABILITY = 30901;
        public const int SYS_SLEEP_LEVEL_CAPABILITY_ACCESS = 1079477;
        public const int SYS_SLEEP_LEVEL_CAPABILITY_VALUES = 2128053;
        public const int SYS_TIMEZONE = 5064;
        public const int SYS_TIMEZONE_ACCESS = 1053640;
        public const int SYS_TIMEZONE_VALUES = 2104243;
        public const int SYS_SUMMERTIME = 5065;
        public const int SYS_SUMMERTIME_ACCESS = 1053641;
        public const int SYS_SUMMERTIME_VALUES = 2104244;
        /// <summary>
        /// Time server and the sync-now access hold -1 in all three places, so they equal
        /// PROPERTY_UNDEFINED and ACCESS_UNDEFINED; nothing in the table gives them a real number.
        /// </summary>
        public const int SYS_TIMESERVER = -1;
        public const int SYS_TIMESERVER_ACCESS = -1;
        public const int SYS_SYNCNOW_ACCESS = -1;
 
        /// <summary>
        /// Panel lock is one of the earliest bases, 5032, directly after the sleep pair 5030 and
        /// 5031, and it pairs as usual with 1053608.
        /// </summary>
        public const int SYS_PANEL_LOCK = 5032;
        public const int SYS_PANEL_LOCK_ACCESS = 1053608;
        public const int SYS_PANEL_LOCK_VALUES = 2104160;
        /// <summary>
        /// Interface-block bases are split across three ranges: 5066 to 5069, then 5160 and 5161,
        /// then 5193 to 5195 for the option NICs and fax. Each pairs with an access number by the
        /// usual offset, and none has a _VALUES list.
        /// </summary>
        public const int SYS_IFBLOCK_USBHOST = 5066;
        public const int SYS_IFBLOCK_USBHOST_ACCESS = 1053642;
        public const int SYS_IFBLOCK_USBDEVICE = 5067;
        public const int SYS_IFBLOCK_USBDEVICE_ACCESS = 1053643;
        public const int SYS_IFBLOCK_USBSTORAGE = 5160;
        public const int SYS_IFBLOCK_USBSTORAGE_ACCESS = 1053736;
        public const int SYS_IFBLOCK_PARALLELINTERFACE = 5161; // パラレルオプションインターフェースブロック
        public const int SYS_IFBLOCK_PARALLELINTERFACE_ACCESS = 1053737;
        public const int SYS_IFBLOCK_INTER1 = 5068;
        public const int SYS_IFBLOCK_INTER1_ACCESS = 1053644;
        public const int SYS_IFBLOCK_INTER2 = 5069;
        public const int SYS_IFBLOCK_INTER2_ACCESS = 1053645;

        public const int SYS_IFBLOCKOPTIONINTERFACEWIREDNIC = 5193;
        public const int SYS_IFBLOCKOPTIONINTERFACEWIREDNIC_ACCESS = 1053769;
        public const int SYS_IFBLOCKOPTIONINTERFACEWIRELESSNIC = 5194;
        public const int SYS_IFBLOCKOPTIONINTERFACEWIRELESSNIC_ACCESS = 1053770;
        public const int SYS_IFBLOCKOPTIONINTERFACEFAX = 5195;
        public const int SYS_IFBLOCKOPTIONINTERFACEFAX_ACCESS = 1053771;

        //転送トレイ設定拡張 (FAC-31)
        public const int SYS_STORINGSENTDOC_ENABLED = 6750;
        /// <summary>
        /// 6750 + 1048576 = 1055326. The storing group's bases run 6750 to 6765 with access numbers
        /// 1055326 to 1055341 in step; its high companions take 2104393 to 2104397 and 2104407,
        /// which are not offsets of the bases.
        /// </summary>
        public const int SYS_STORINGSENTDOC_ENABLED_ACCESS = 1055326;
        public const int SYS_STORINGSENTDOC_ENABLED_VALUES = 2104393;
        public const int SYS_TARGETJOBTYPE = 6751;
        public const int SYS_TARGETJOBTYPE_ACCESS = 1055327;
        public const int SYS_TARGETJOBTYPE_VALUES = 2104394;
        public const int SYS_STORINGDESTINATION = 6752;
        public const int SYS_STORINGDESTINATION_ACCESS = 1055328;
        public const int SYS_STORINGDESTINATION_VALUES = 2104395;
        public const int SYS_STORINGEMAILADDRESS = 6753;
        public const int SYS_STORINGEMAILADDRESS_ACCESS = 1055329;
        /// <summary>
        /// The e-mail subject base, 6765, is declared between 6753 and 6754, so this group is not
        /// in numeric order; 6765 is also the highest base in the group.
        /// </summary>
        public const int SYS_STORINGEMAILSUBJECT = 6765;
        public const int SYS_STORINGEMAILSUBJECT_ACCESS = 1055341;
        public const int SYS_STORINGSMBHOSTNAME = 6754;
        public const int SYS_STORINGSMBHOSTNAME_ACCESS = 1055330;
        /// <summary>
        /// The SMB and FTP port numbers use _RANGE companions (2104396, 2104397) and are the only
        /// storing entries that do; the host, path, user and password entries have access numbers
        /// only.
        /// </summary>
        public const int SYS_STORINGSMBPORTNUMBER = 6755;
        public const int SYS_STORINGSMBPORTNUMBER_ACCESS = 1055331;
        public const int SYS_STORINGSMBPORTNUMBER_RANGE = 2104396;
        public const int SYS_STORINGSMBPATH = 6756;
        public const int SYS_STORINGSMBPATH_ACCESS = 1055332;
        public const int SYS_STORINGSMBLOGINUSERNAME = 6757;
        public const int SYS_STORINGSMBLOGINUSERNAME_ACCESS = 1055333;
        public const int SYS_STORINGSMBLOGINPASSWORD = 6758;
        public const int SYS_STORINGSMBLOGINPASSWORD_ACCESS = 1055334;
        public const int SYS_STORINGFTPHOSTNAME = 6759;
        public const int SYS_STORINGFTPHOSTNAME_ACCESS = 1055335;
        public const int SYS_STORINGFTPPORTNUMBER = 6760;
        public const int SYS_STORINGFTPPORTNUMBER_ACCESS = 1055336;
        public const int SYS_STORINGFTPPORTNUMBER_RANGE = 2104397;
        public const int SYS_STORINGFTPPATH = 6761;
        public const int SYS_STORINGFTPPATH_ACCESS = 1055337;
        public const int SYS_STORINGFTPLOGINUSERNAME = 6762;
        public const int SYS_STORINGFTPLOGINUSERNAME_ACCESS = 1055338;
        public const int SYS_STORINGFTPLOGINPASSWORD = 6763;
        public const int SYS_STORINGFTPLOGINPASSWORD_ACCESS = 1055339;
        public const int SYS_STORINGFTPENCRYPTEDTX = 6764;
        public const int SYS_STORINGFTPENCRYPTEDTX_ACCESS = 1055340;
        public const int SYS_STORINGFTPENCRYPTEDTX_VALUES = 2104407;

        //転送先情報詳細設定機能 (FAC-50)
        public const int SYS_FORWARDEDIMAGESCANRESOLUTION = 6766;
        /// <summary>
        /// 6766 + 1048576 = 1055342. This group's bases run 6766 to 6781 and its access numbers
        /// track them (6781 → 1055357). The high companions run 2104408 to 2104421 plus 2104429,
        /// skipping 2104418, which SCN_XPSSUPPORTWITHBLACKANDWHITE holds.
        /// </summary>
        public const int SYS_FORWARDEDIMAGESCANRESOLUTION_ACCESS = 1055342;
        public const int SYS_FORWARDEDIMAGESCANRESOLUTION_VALUES = 2104408;
        public const int SYS_FORWARDEDIMAGECOLORSELECTION = 6767;
        public const int SYS_FORWARDEDIMAGECOLORSELECTION_ACCESS = 1055343;
        public const int SYS_FORWARDEDIMAGECOLORSELECTION_VALUES = 2104409;
        public const int SYS_FILESETTINGSFILEFORMAT = 6768;
        public const int SYS_FILESETTINGSFILEFORMAT_ACCESS = 1055344;
        public const int SYS_FILESETTINGSFILEFORMAT_VALUES = 2104410;
        /// <summary>
        /// The PDF/A setting is declared fourth but has the highest base, 6781, and its values
        /// number 2104429 lies outside the 2104408-2104421 run used by its neighbours.
        /// </summary>
        public const int SYS_FILESETTINGSPDFASETTING = 6781;
        public const int SYS_FILESETTINGSPDFASETTING_ACCESS = 1055357;
        public const int SYS_FILESETTINGSPDFASETTING_VALUES = 2104429;
        /// <summary>
        /// JPEG quality is the only entry in this group with a _RANGE companion (2104411); the
        /// others use _VALUES or have access only.
        /// </summary>
        public const int SYS_FILESETTINGSJPEGQUALITY = 6769;
        public const int SYS_FILESETTINGSJPEGQUALITY_ACCESS = 1055345;
        public const int SYS_FILESETTINGSJPEGQUALITY_RANGE = 2104411;
        public const int SYS_FILESETTINGSHIGHCOMPPDFIMAGE = 6770;
        public const int SYS_FILESETTINGSHIGHCOMPPDFIMAGE_ACCESS = 1055346;
        public const int SYS_FILESETTINGSHIGHCOMPPDFIMAGE_VALUES = 2104412;
        public const int SYS_FILESETTINGSPDFENCRYPTION = 6771;
        public const int SYS_FILESETTINGSPDFENCRYPTION_ACCESS = 1055347;
        public const int SYS_FILESETTINGSPDFENCRYPTION_VALUES = 2104413;
        public const int SYS_FILESETTINGSCOMPATIBILITY = 6772;
        public const int SYS_FILESETTINGSCOMPATIBILITY_ACCESS = 1055348;
        public const int SYS_FILESETTINGSCOMPATIBILITY_VALUES = 2104414;
        public const int SYS_FILESETTINGSPASSWORDTOOPENDOCUMENTENABLE = 6773;
        public const int SYS_FILESETTINGSPASSWORDTOOPENDOCUMENTENABLE_ACCESS = 1055349;
        public const int SYS_FILESETTINGSPASSWORDTOOPENDOCUMENTENABLE_VALUES = 2104415;
        /// <summary>
        /// The two password bases, 6774 and 6776, have access numbers but no _VALUES; each follows
        /// an ..._ENABLE base that does carry a list (2104415 and 2104416).
        /// </summary>
        public const int SYS_FILESETTINGSPASSWORDTOOPENDOCUMENT = 6774;
        public const int SYS_FILESETTINGSPASSWORDTOOPENDOCUMENT_ACCESS = 1055350;
        public const int SYS_FILESETTINGSPASSWORDTOEDITPRINTDOCUMENTENABLE = 6775;
        public const int SYS_FILESETTINGSPASSWORDTOEDITPRINTDOCUMENTENABLE_ACCESS = 1055351;
        public const int SYS_FILESETTINGSPASSWORDTOEDITPRINTDOCUMENTENABLE_VALUES = 2104416;
        public const int SYS_FILESETTINGSPASSWORDTOEDITPRINTDOCUMENT = 6776;
        public const int SYS_FILESETTINGSPASSWORDTOEDITPRINTDOCUMENT_ACCESS = 1055352;
        public const int SYS_FILESETTINGSPRINTINGALLOWED = 6778;
        public const int SYS_FILESETTINGSPRINTINGALLOWED_ACCESS = 1055354;
        public const int SYS_FILESETTINGSPRINTINGALLOWED_VALUES = 2104419;
        public const int SYS_FILESETTINGSCHANGESALLOWED = 6779;
        public const int SYS_FILESETTINGSCHANGESALLOWED_ACCESS = 1055355;
        public const int SYS_FILESETTINGSCHANGESALLOWED_VALUES = 2104420;
        public const int SYS_FILESETTINGSCONTENTCOPYINGFORACCESSIBILITY = 6780;
        public const int SYS_FILESETTINGSCONTENTCOPYINGFORACCESSIBILITY_ACCESS = 1055356;
        public const int SYS_FILESETTINGSCONTENTCOPYINGFORACCESSIBILITY_VALUES = 2104421;
        /// <summary>
        /// File separation, base 6777, is declared last although 6778 to 6780 come before it, and
        /// its values number 2104417 likewise sits below theirs (2104419 to 2104421).
        /// </summary>
        public const int SYS_FILESETTINGSFILESEPARATION = 6777;
        public const int SYS_FILESETTINGSFILESEPARATION_ACCESS = 1055353;
        public const int SYS_FILESETTINGSFILESEPARATION_VALUES = 2104417;

        /// <summary>
        /// Printer bases are scattered between 5009 and 6051. Most pair with an access number by
        /// the 1048576 offset (5022 → 1053598 here); the exceptions are marked below. Their high
        /// companions do not track the base.
        /// </summary>
        public const int PRN_ECO_PRINT = 5022;
        public const int PRN_ECO_PRINT_ACCESS = 1053598;
        public const int PRN_ECO_PRINT_VALUES = 2104152;
        public const int PRN_RESOLUTION = 5080;
        public const int PRN_RESOLUTION_ACCESS = 1053656;
        public const int PRN_RESOLUTION_VALUES = 2104258;
        public const int PRN_TONE = 5023;
        public const int PRN_TONE_ACCESS = 1053599;
        public const int PRN_TONE_VALUES = 2104153;
        public const int PRN_KIR = 5024;
        public const int PRN_KIR_ACCESS = 1053600;
        public const int PRN_KIR_VALUES = 2104154;
        public const int PRN_GLOSS_MODE = 5081;
        public const int PRN_GLOSS_MODE_ACCESS = 1053657;
        public const int PRN_GLOSS_MODE_VALUES = 2104259;
        public const int PRN_COLOR_MODE = 5116;
        public const int PRN_COLOR_MODE_ACCESS = 1053692;
        public const int PRN_COLOR_MODE_VALUES = 2104329;
        public const int PRN_ECO_PRINT_LEVEL = 5141;
        public const int PRN_ECO_PRINT_LEVEL_ACCESS = 1053717;
        public const int PRN_ECO_PRINT_LEVEL_RANGE = 2104398;
        public const int PRN_DUPLEX = 5028;
        /// <summary>
        /// PRN_HAS_DUPLEX, 5009, has no companions and is the smallest positive number in the
        /// class, away from PRN_DUPLEX at 5028.
        /// </summary>
        public const int PRN_HAS_DUPLEX = 5009;
        public const int PRN_DUPLEX_ACCESS = 1053604;
        public const int PRN_DUPLEX_VALUES = 2104156;
        public const int PRN_COPIES = 5025;
        public const int PRN_COPIES_ACCESS = 1053601;
        /// <summary>
        /// Copies use _RANGE with 2104456, a high number far from PRN_ORIENTATION_VALUES (2104155)
        /// declared next to it.
        /// </summary>
        public const int PRN_COPIES_RANGE = 2104456;
        public const int PRN_ORIENTATION = 5027;
        public const int PRN_ORIENTATION_ACCESS = 1053603;
        public const int PRN_ORIENTATION_VALUES = 2104155;
        /// <summary>
        /// PRN_REDUCTION_PRINT has a _VALUES companion but no _ACCESS constant; 5051 + 1048576 =
        /// 1053627, and no name here holds that number.
        /// </summary>
        public const int PRN_REDUCTION_PRINT = 5051;
        public const int PRN_REDUCTION_PRINT_VALUES = 2104230;
        /// <summary>
        /// Emulation pairs as usual, 5651 + 1048576 = 1054227. Like the panel language, it has a
        /// low _VALUES number (5600) and a high _VALUES_XML number (2104655) held by two separate
        /// constants.
        /// </summary>
        public const int PRN_EMULATION = 5651;
        public const int PRN_EMULATION_ACCESS = 1054227;
        public const int PRN_EMULATION_VALUES = 5600;
        public const int PRN_EMULATION_VALUES_XML = 2104655;
        public const int PRN_HARDDISK = 5011;
        /// <summary>
        /// This access does not follow the offset from PRN_HARDDISK: 5011 + 1048576 = 1053587,
        /// while this constant is 1053658, which equals 5082 + 1048576. The number has to be taken
        /// from this name, not computed from the base.
        /// </summary>
        public const int PRN_HARDDISK_ACCESS = 1053658;
        /// <summary>
        /// 5010 is also the value of SCN_TOTAL_MEMORY, so the two names compare equal and cannot
        /// both be case labels in one switch. This base has no access companion.
        /// </summary>
        public const int PRN_MEMORY_CARD = 5010;
        public const int PRN_OPTIONROM = 5084;
        public const int PRN_OPTIONROM_ACCESS = 1053660;
        public const int PRN_RAMDISK_SWITCH = 5085;
        public const int PRN_RAMDISK_SWITCH_ACCESS = 1053661;
        public const int PRN_RAMDISK_SIZE = 5086;
        public const int PRN_RAMDISK_SIZE_ACCESS = 1053662;
        public const int PRN_RAMDISK_SIZE_LIMITS = 2104261;
        /// <summary>
        /// RAM disk size follows the volume layout: base 5086, access 1053662, _LIMITS 2104261 and
        /// a _STEP of -1, the marker, instead of a high number.
        /// </summary>
        public const int PRN_RAMDISK_SIZE_STEP = -1;
        public const int PRN_MEDIATYPE = 6050;
        public const int PRN_MEDIATYPE_ACCESS = 1054626;
        public const int PRN_MEDIATYPE_VALUES = 2104168;
        public const int PRN_MEDIATYPECOLOR = 6051;
        public const int PRN_MEDIATYPECOLOR_ACCESS = 1054627;
        /// <summary>
        /// PRN_MEDIATYPE_VALUES and PRN_MEDIATYPECOLOR_VALUES both hold 2104168, and so do
        /// INPUT_MEDIATYPE_VALUES and MT_NAME_VALUES further down; four names share one high number
        /// while their bases (6050, 6051, 5402) differ.
        /// </summary>
        public const int PRN_MEDIATYPECOLOR_VALUES = 2104168;

        public const int SCN_TOTAL_MEMORY = 5010; //機械本体表記の変更
        /// <summary>
        /// Access here is the literal -2, equal to ACCESS_READONLY, instead of an offset number;
        /// the base above reuses 5010, the value of PRN_MEMORY_CARD.
        /// </summary>
        public const int SCN_TOTAL_MEMORY_ACCESS = -2;
        /// <summary>
        /// 6127 falls inside the 6100-6138 scan range but has no companions.
        /// </summary>
        public const int SCN_HCPDF_SUPPORT = 6127; //機械本体表記の変更

        /// <summary>
        /// Scan bases 6100 to 6138 pair with access numbers 1054676 to 1054714 by the usual offset,
        /// e.g. 6138 + 1048576 = 1054714 for SCN_PDFASETTING. SCN_SIZE itself has only an access
        /// number; the high companions start with SCN_ZOOM at 2104171 and do not follow the base.
        /// </summary>
        public const int SCN_SIZE = 6100;
        public const int SCN_SIZE_ACCESS = 1054676;
        public const int SCN_ZOOM = 6101;
        public const int SCN_ZOOM_ACCESS = 1054677;
        public const int SCN_ZOOM_VALUES = 2104171;
        public const int SCN_EXPOSURE = 6102;
        public const int SCN_EXPOSURE_ACCESS = 1054678;
        public const int SCN_EXPOSURE_VALUES = 2104172;
        public const int SCN_COLOR = 6103;
        public const int SCN_COLOR_ACCESS = 1054679;
        public const int SCN_COLOR_VALUES = 2104173;
        /// <summary>
        /// Colour for send-and-store (6114) is declared before colour for copy (6113), and their
        /// values follow the bases, 2104184 and 2104183, not the declaration order.
        /// </summary>
        public const int SCN_COLORSENDSTORE = 6114;
        public const int SCN_COLORSENDSTORE_ACCESS = 1054690;
        public const int SCN_COLORSENDSTORE_VALUES = 2104184;
        public const int SCN_COLORCOPY = 6113;
        public const int SCN_COLORCOPY_ACCESS = 1054689;
        public const int SCN_COLORCOPY_VALUES = 2104183;
        public const int SCN_QUALITY = 6104;
        public const int SCN_QUALITY_ACCESS = 1054680;
        public const int SCN_QUALITY_VALUES = 2104174;
        public const int SCN_RESOLUTION = 6105;
        public const int SCN_RESOLUTION_ACCESS = 1054681;
        public const int SCN_RESOLUTION_VALUES = 2104175;
        public const int SCN_FAXRESOLUTION = 6115;
        public const int SCN_FAXRESOLUTION_ACCESS = 1054691;
        public const int SCN_FAXRESOLUTION_VALUES = 2104185;
        public const int SCN_FORMAT = 6106;
        public const int SCN_FORMAT_ACCESS = 1054682;
        public const int SCN_FORMAT_VALUES = 2104176;
        public const int SCN_PDFASETTING = 6138;
        public const int SCN_PDFASETTING_ACCESS = 1054714;
        public const int SCN_PDFASETTING_VALUES = 2104430;
        public const int SCN_IMAGEQUALITY = 6116;
        public const int SCN_IMAGEQUALITY_ACCESS = 1054692;
        /// <summary>
        /// Image quality has the only _RANGE companion among the scan constants (2104186); the
        /// others use _VALUES, or _LIMITS with _STEP.
        /// </summary>
        public const int SCN_IMAGEQUALITY_RANGE = 2104186;
        public const int SCN_HIGHCOMPPDFIMAGE = 6117;
        public const int SCN_HIGHCOMPPDFIMAGE_ACCESS = 1054693;
        public const int SCN_HIGHCOMPPDFIMAGE_VALUES = 2104187;
        public const int SCN_FILESEPARATION = 6128;
        public const int SCN_FILESEPARATION_ACCESS = 1054704;
        public const int SCN_FILESEPARATION_VALUES = 2104365;
        public const int SCN_FILENAME = 6118;
        public const int SCN_FILENAME_ACCESS = 1054694;
        /// <summary>
        /// The file-name _VALUES is -1, the undefined marker, so this group has a base and an
        /// access number but no real values number.
        /// </summary>
        public const int SCN_FILENAME_VALUES = -1;
        public const int SCN_ADDITIONALINFO = 6119;
        public const int SCN_ADDITIONALINFO_ACCESS = 1054695;
        public const int SCN_ADDITIONALINFO_VALUES = 2104305;
        /// <summary>
        /// The five exposure entries each have _LIMITS and a _STEP of -1. Text (6110) and
        /// text-plus-photo (6109) are declared in reverse of their base order, and their limits
        /// follow the bases (2104180, 2104179), not the declaration order.
        /// </summary>
        public const int SCN_EXPAUTO = 6107;
        public const int SCN_EXPAUTO_ACCESS = 1054683;
        public const int SCN_EXPAUTO_LIMITS = 2104177;
        public const int SCN_EXPAUTO_STEP = -1;
        public const int SCN_EXPMANUAL = 6108;
        public const int SCN_EXPMANUAL_ACCESS = 1054684;
        public const int SCN_EXPMANUAL_LIMITS = 2104178;
        public const int SCN_EXPMANUAL_STEP = -1;
        public const int SCN_EXPTEXT = 6110;
        public const int SCN_EXPTEXT_ACCESS = 1054686;
        public const int SCN_EXPTEXT_LIMITS = 2104180;
        public const int SCN_EXPTEXT_STEP = -1;
        public const int SCN_EXPTEXTPHOTO = 6109;
        public const int SCN_EXPTEXTPHOTO_ACCESS = 1054685;
        public const int SCN_EXPTEXTPHOTO_LIMITS = 2104179;
        public const int SCN_EXPTEXTPHOTO_STEP = -1;
        public const int SCN_EXPPHOTO = 6111;
        public const int SCN_EXPPHOTO_ACCESS = 1054687;
        public const int SCN_EXPPHOTO_LIMITS = 2104181;
        public const int SCN_EXPPHOTO_STEP = -1;
        public const int SCN_ORIGINALPLACEMENT = 6112;
        public const int SCN_ORIGINALPLACEMENT_ACCESS = 1054688;
        public const int SCN_ORIGINALPLACEMENT_VALUES = 2104182;
        /// <summary>
        /// A lone high number, 2104359, with no base or access constant under its stem.
        /// </summary>
        public const int SCN_FAX_RESOLUTION_CONSTRAINT = 2104359;
        public const int SCN_PREVENTBLEEDTHROUGH = 6129;
        public const int SCN_PREVENTBLEEDTHROUGH_ACCESS = 1054705;
        public const int SCN_PREVENTBLEEDTHROUGH_VALUES = 2104389;
        /// <summary>
        /// The bleed-through group has a general entry (6129) plus copy (6135) and send-and-store
        /// (6136) entries, each paired by the usual offset. The third stem is spelled
        /// COPESENDSTORE, so a search for COPYSENDSTORE does not find it.
        /// </summary>
        public const int SCN_PREVENTBLEEDTHROUGHCOPY = 6135;
        public const int SCN_PREVENTBLEEDTHROUGHCOPY_ACCESS = 1054711;
        public const int SCN_PREVENTBLEEDTHROUGHCOPY_VALUES = 2104422;
        public const int SCN_PREVENTBLEEDTHROUGHCOPESENDSTORE = 6136;
        public const int SCN_PREVENTBLEEDTHROUGHCOPESENDSTORE_ACCESS = 1054712;
        public const int SCN_PREVENTBLEEDTHROUGHCOPESENDSTORE_VALUES = 2104423;
        /// <summary>
        /// Background density mirrors bleed-through: general 6130, copy 6133, send-and-store 6134,
        /// with access 1054706, 1054709 and 1054710 and values 2104399, 2104403 and 2104404.
        /// </summary>
        public const int SCN_BACKGROUNDDENSITYADJUSTMENT = 6130;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENT_ACCESS = 1054706;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENT_VALUES = 2104399;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENTCOPY = 6133;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENTCOPY_ACCESS = 1054709;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENTCOPY_VALUES = 2104403;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENTSENDSTORE = 6134;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENTSENDSTORE_ACCESS = 1054710;
        public const int SCN_BACKGROUNDDENSITYADJUSTMENTSENDSTORE_VALUES = 2104404;

        /// <summary>
        /// The KMWS constants follow both offsets from their base: 20100 + 1048576 = 1068676 and
        /// 20100 + 2097152 = 2117252. Across this block the three numbers move together, so 20111
        /// gives 1068687 and 2117263; a new entry can be checked by subtracting the base from each
        /// companion.
        /// </summary>
        public const int KMWS_HIGH_COMPRESSION_PDF_MODE = 20100;
        public const int KMWS_HIGH_COMPRESSION_PDF_MODE_ACCESS = 1068676;
        public const int KMWS_HIGH_COMPRESSION_PDF_MODE_VALUES = 2117252;
        public const int KMWS_CAPABILITY_SEARCHABLE_PDF_ON_OFF = 20109;
        public const int KMWS_CAPABILITY_SEARCHABLE_PDF_ON_OFF_ACCESS = 1068685;
        public const int KMWS_CAPABILITY_SEARCHABLE_PDF_ON_OFF_VALUES = 2117261;
        public const int KMWS_CAPABILITY_AUTO_ADJUST_ROTATION_ON_OFF = 20110;
        public const int KMWS_CAPABILITY_AUTO_ADJUST_ROTATION_ON_OFF_ACCESS = 1068686;
        public const int KMWS_CAPABILITY_AUTO_ADJUST_ROTATION_ON_OFF_VALUES = 2117262;
        public const int KMWS_CAPABILITY_OCR_LANGUAGE_DISPLAY_LANGUAGES = 20111;
        public const int KMWS_CAPABILITY_OCR_LANGUAGE_DISPLAY_LANGUAGES_ACCESS = 1068687;
        public const int KMWS_CAPABILITY_OCR_LANGUAGE_DISPLAY_LANGUAGES_VALUES = 2117263;
        public const int KMWS_OCR_TEXT_RECOGNITION = 20101;
        public const int KMWS_OCR_TEXT_RECOGNITION_ACCESS = 1068677;
        public const int KMWS_OCR_TEXT_RECOGNITION_VALUES = 2117253;
        public const int KMWS_OCR_LANGUAGE = 20102;
        public const int KMWS_OCR_LANGUAGE_ACCESS = 1068678;
        public const int KMWS_OCR_LANGUAGE_VALUES = 2117254;
        public const int KMWS_OCR_TEXT_RECOGNITION_MODE = 20103;
        public const int KMWS_OCR_TEXT_RECOGNITION_MODE_ACCESS = 1068679;
        public const int KMWS_OCR_TEXT_RECOGNITION_MODE_VALUES = 2117255;

        public const int KMWS_AUTO_IMAGE_ROTATION_OCR = 20104;
        public const int KMWS_AUTO_IMAGE_ROTATION_OCR_ACCESS = 1068680;
        public const int KMWS_AUTO_IMAGE_ROTATION_OCR_VALUES = 2117256;
        public const int KMWS_AUTO_IMAGE_ROTATION_COPY = 20105;
        public const int KMWS_AUTO_IMAGE_ROTATION_COPY_ACCESS = 1068681;
        public const int KMWS_AUTO_IMAGE_ROTATION_COPY_VALUES = 2117257;

        public const int KMWS_CONTINUOUS_SCAN_COPY_SEND_STORE = 20106;
        public const int KMWS_CONTINUOUS_SCAN_COPY_SEND_STORE_ACCESS = 1068682;
        public const int KMWS_CONTINUOUS_SCAN_COPY_SEND_STORE_VALUES = 2117258;
        public const int KMWS_CONTINUOUS_SCAN_FAX = 20107;
        public const int KMWS_CONTINUOUS_SCAN_FAX_ACCESS = 1068683;
        public const int KMWS_CONTINUOUS_SCAN_FAX_VALUES = 2117259;
        public const int KMWS_SKIP_BLANK_ORIGINAL = 20108;
        public const int KMWS_SKIP_BLANK_ORIGINAL_ACCESS = 1068684;
        public const int KMWS_SKIP_BLANK_ORIGINAL_VALUES = 2117260;
        /// <summary>
        /// This stem already ends in ACCESS_PRIVILEGE, so its access name reads
        /// ..._PRIVILEGE_ACCESS; the numbers 20001, 1068577 and 2117153 keep both offsets.
        /// Destination information below is the lowest KMWS base, 20000.
        /// </summary>
        public const int KMWS_FAXACTIVITY_LOG_ACCESS_PRIVILEGE = 20001;
        public const int KMWS_FAXACTIVITY_LOG_ACCESS_PRIVILEGE_ACCESS = 1068577;
        public const int KMWS_FAXACTIVITY_LOG_ACCESS_PRIVILEGE_VALUES = 2117153;
        public const int KMWS_DESTINATION_INFORMATION = 20000;
        public const int KMWS_DESTINATION_INFORMATION_ACCESS = 1068576;
        public const int KMWS_DESTINATION_INFORMATION_VALUES = 2117152;

        public const int SCN_ORIGINALIMAGECOPY = 6131;
        public const int SCN_ORIGINALIMAGECOPY_ACCESS = 1054707;
        public const int SCN_ORIGINALIMAGECOPY_VALUES = 2104401;
        /// <summary>
        /// ALL_FIRMWARES (5399) sits among the scan constants without companions; its number is one
        /// below INPUT_MODELNAME (5400).
        /// </summary>
        public const int ALL_FIRMWARES = 5399;
        public const int SCN_ORIGINALIMAGESCUSTOMNAMECOPY = 6137;
        public const int SCN_ORIGINALIMAGESCUSTOMNAMECOPY_ACCESS = 1054713;
        public const int SCN_ORIGINALIMAGESENDSTORE = 6132;
        public const int SCN_ORIGINALIMAGESENDSTORE_ACCESS = 1054708;
        public const int SCN_ORIGINALIMAGESENDSTORE_VALUES = 2104402;
        /// <summary>
        /// A high number (2104418) with neither a suffix nor a base; it fills the gap left in the
        /// file-settings values run above.
        /// </summary>
        public const int SCN_XPSSUPPORTWITHBLACKANDWHITE = 2104418;

        /// <summary>
        /// Input bases start at 5400 and most pair by the usual offset, e.g. 5400 → 1053976 here
        /// and 5424 + 1048576 = 1054000 for INPUT_MPTRAYMODE.
        /// </summary>
        public const int INPUT_MODELNAME = 5400;
        public const int INPUT_MODELNAME_ACCESS = 1053976;
        public const int INPUT_DEFAULT = 5046;
        /// <summary>
        /// 1053609 equals 5033 + 1048576, the offset of INPUT_DEFAULT_INDEX, not of INPUT_DEFAULT
        /// (5046 + 1048576 = 1053622). INPUT_DEFAULT_ACCESS and INPUT_DEFAULT_INDEX_ACCESS
        /// therefore hold the same value.
        /// </summary>
        public const int INPUT_DEFAULT_ACCESS = 1053609;
        public const int INPUT_DEFAULT_VALUES = 2104166;
        /// <summary>
        /// A low number, 5422, in the base range, between OFFSET_PRINT (5421) and
        /// INPUT_TRAYMEDIAMATRIX (5423); no high _XML twin goes with it.
        /// </summary>
        public const int INPUT_DEV_DEFAULT_VALUES = 5422;
        public const int INPUT_DEFAULT_INDEX = 5033;
        public const int INPUT_DEFAULT_INDEX_ACCESS = 1053609;
        public const int INPUT_MPTRAYMODE = 5424;
        public const int INPUT_MPTRAYMODE_ACCESS = 1054000;
        public const int INPUT_MPTRAYMODE_VALUES = 2104455;
        public const int INPUT_PAPERSIZE = 5401;
        public const int INPUT_PAPERSIZE_ACCESS = 1053977;
        /// <summary>
        /// Paper-size values, 6500, is a low number like the panel-language and emulation lists,
        /// but unlike them it has no _XML twin.
        /// </summary>
        public const int INPUT_PAPERSIZE_VALUES = 6500;
        public const int INPUT_MEDIATYPE = 5402;
        public const int INPUT_MEDIATYPE_ACCESS = 1053978;
        public const int INPUT_MEDIATYPE_VALUES = 2104168;
        /// <summary>
        /// The tray media matrix base (5423) has no access. The three media-type lists after it are
        /// high numbers 2104337, 2104338 and 2104336, with no bases of their own; CASETTE is the
        /// spelling the name uses.
        /// </summary>
        public const int INPUT_TRAYMEDIAMATRIX = 5423;
        public const int INPUT_MEDIATYPE_CASETTE_VALUES = 2104337;
        public const int INPUT_MEDIATYPE_BULKFEEDER_VALUES = 2104338;
        public const int INPUT_MEDIATYPE_ENVFEEDER_VALUES = 2104336;
        public const int INPUT_LEVEL = 5403;
        public const int INPUT_LEVEL_ACCESS = 1053979;
        public const int INPUT_CAPACITY = 5404;
        public const int INPUT_CAPACITY_ACCESS = 1053980;
        public const int INPUT_TRAYGROUP = 5409;
        public const int INPUT_TRAYGROUP_ACCESS = 1053985;
        public const int INPUT_PAPERSIZEMODE = 5410;
        public const int INPUT_PAPERSIZEMODE_ACCESS = 1053986;
        // 入力オートエラー回避
        public const int INPUT_GROUPMEMBER = 5420;
        /// <summary>
        /// 5420 + 1048576 = 1053996, pairing this access with the group-member base.
        /// </summary>
        public const int INPUT_GROUPMEMBER_ACCESS = 1053996;
        /// <summary>
        /// Although prefixed INPUT_, auto cassette change uses the KMWS layout: 20203 + 1048576 =
        /// 1068779 and 20203 + 2097152 = 2117355.
        /// </summary>
        public const int INPUT_AUTO_CASSETTE_CHANGE = 20203;
        public const int INPUT_AUTO_CASSETTE_CHANGE_ACCESS = 1068779;
        public const int INPUT_AUTO_CASSETTE_CHANGE_VALUES = 2117355;

        public const int OUTPUT_DEFAULT = 5034;
        public const int OUTPUT_DEFAULT_ACCESS = 1053610;
        /// <summary>
        /// 5457 is also the value of OUTPUT_DESCRIPTION below, so these two names compare equal;
        /// the high twin, OUTPUT_DEFAULT_VALUES_XML, is 2104656.
        /// </summary>
        public const int OUTPUT_DEFAULT_VALUES = 5457;
        public const int OUTPUT_DEFAULT_VALUES_XML = 2104656;
        public const int OUTPUT_NAME = 5450;
        /// <summary>
        /// Output name and description hold -1 for both companions, the undefined marker, while
        /// their bases 5450 and 5457 are real numbers.
        /// </summary>
        public const int OUTPUT_NAME_ACCESS = -1;
        public const int OUTPUT_NAME_VALUES = -1;
        public const int OUTPUT_DESCRIPTION = 5457;
        public const int OUTPUT_DESCRIPTION_ACCESS = -1;
        public const int OUTPUT_DESCRIPTION_VALUES = -1;
        public const int OUTPUT_ORIENTATION = 5451;
        public const int OUTPUT_ORIENTATION_ACCESS = 1054027;
        public const int OUTPUT_ORIENTATION_VALUES = 2104276;
        public const int OUTPUT_STAPLESTATUS = 5452;
        public const int OUTPUT_STAPLESTATUS_ACCESS = 1054028;
        public const int OUTPUT_STAPLESTATUS_VALUES = 2104277;
        public const int OUTPUT_STAPLEPIN = 5453;
        public const int OUTPUT_STAPLEPIN_ACCESS = 1054029;
        public const int OUTPUT_STAPLEPIN_VALUES = 2104278;
        public const int OUTPUT_COLLATE = 5454;
        public const int OUTPUT_COLLATE_ACCESS = 1054030;
        public const int OUTPUT_COLLATE_VALUES = 2104279;
        public const int OUTPUT_OFFSET = 5455;
        public const int OUTPUT_OFFSET_ACCESS = 1054031;
        public const int OUTPUT_OFFSET_VALUES = 2104306;
        public const int OUTPUT_OFFSETONPAGEDOCUMENTS = 5459;
        public const int OUTPUT_OFFSETONPAGEDOCUMENTS_ACCESS = 1054035;
        public const int OUTPUT_OFFSETONPAGEDOCUMENTS_VALUES = 2104444;

        /// <summary>
        /// A lone param with no base of its own: 2127467 − 2097152 = 30315, one past
        /// KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_FAX (30314), and no name here holds 30315.
        /// </summary>
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_NAME_IS_FIERY_SUPPORT_PARAM = 2127467;

        /// <summary>
        /// Offset per job follows the KMWS layout, 20300 → 1068876 → 2117452, and the finisher
        /// entry after it follows the same, 20301 → 1068877 → 2117453.
        /// </summary>
        public const int KMWS_OFFSET_DOCUMENTS_PER_JOB = 20300;
        public const int KMWS_OFFSET_DOCUMENTS_PER_JOB_ACCESS = 1068876;
        public const int KMWS_OFFSET_DOCUMENTS_PER_JOB_VALUES = 2117452;
        public const int KMWS_IS_FINISHER_ATTACHED = 20301;
        /// <summary>
        /// The finisher companions add an XML_ prefix yet end in _ACCESS and _VALUES, where the
        /// other XML_ groups write _ATTRIB and _PARAM.
        /// </summary>
        public const int XML_KMWS_IS_FINISHER_ATTACHED_ACCESS = 1068877;
        public const int XML_KMWS_IS_FINISHER_ATTACHED_VALUES = 2117453;

        /// <summary>
        /// Shares 2104168 with the printer and input media-type lists, and no MT_NAME base exists.
        /// </summary>
        public const int MT_NAME_VALUES = 2104168;
        public const int MT_MANAGELEVEL = 5505;
        public const int MT_MANAGELEVEL_ACCESS = 1054081;
        public const int MT_WEIGHT = 5501;
        public const int MT_WEIGHT_ACCESS = 1054077;
        public const int MT_WEIGHT_VALUES = 2104161;
        public const int MT_TEMPERATURE = 5502;
        public const int MT_TEMPERATURE_ACCESS = 1054078;
        public const int MT_DENSITY = 5504;
        public const int MT_DENSITY_ACCESS = 1054080;
        public const int MT_DUPLEX = 5503;
        public const int MT_DUPLEX_ACCESS = 1054079;
        /// <summary>
        /// A low number, 5500, one below MT_WEIGHT (5501); the media-type bases above run 5501 to
        /// 5505 and pair by the usual offset.
        /// </summary>
        public const int MT_ACTUAL_NAME_VALUES = 5500;

        /// <summary>
        /// Custom paper and custom original sizes take bases 5405 to 5408, each with an access by
        /// the usual offset and a _RANGE at 2104270 to 2104273 in the same order.
        /// </summary>
        public const int CS_CUSTOMPAPERWIDTH = 5405;
        public const int CS_CUSTOMPAPERWIDTH_ACCESS = 1053981;
        public const int CS_CUSTOMPAPERWIDTH_RANGE = 2104270;
        public const int CS_CUSTOMPAPERLENGTH = 5406;
        public const int CS_CUSTOMPAPERLENGTH_ACCESS = 1053982;
        public const int CS_CUSTOMPAPERLENGTH_RANGE = 2104271;
        public const int CS_ORIGINALINPUT = 6125;
        /// <summary>
        /// Access is the literal -2, equal to ACCESS_READONLY, and the companion of base 6125 is a
        /// high _XML number (2104658), not a _VALUES one.
        /// </summary>
        public const int CS_ORIGINALINPUT_ACCESS = -2;
        public const int CS_ORIGINALINPUT_XML = 2104658;
        public const int CS_ORIGINALCUSTOMPAPERWIDTH = 5407;
        public const int CS_ORIGINALCUSTOMPAPERWIDTH_ACCESS = 1053983;
        public const int CS_ORIGINALCUSTOMPAPERWIDTH_RANGE = 2104272;
        public const int CS_ORIGINALCUSTOMPAPERLENGTH = 5408;
        public const int CS_ORIGINALCUSTOMPAPERLENGTH_ACCESS = 1053984;
        public const int CS_ORIGINALCUSTOMPAPERLENGTH_RANGE = 2104273;

        public const int OFFSET_PRINT = 5421;
        public const int OFFSET_SCAN = 6126;
        /// <summary>
        /// 1053997 = 5421 + 1048576, so this access pairs with OFFSET_PRINT; the offset of
        /// OFFSET_SCAN (6126) would be 1054702, which no name here holds.
        /// </summary>
        public const int OFFSET_ACCESS = 1053997;

        public const int FAX_FIRMWARE = 5020; //機械本体表記の変更 自機情報詳細(FAC-33)
        public const int FAX_FIRMWARE_ACCESS = 1053596;
        public const int FAX_LOCALNAME = 6154; //機械本体表記の変更
        /// <summary>
        /// The local fax identity bases run 6151 to 6154 plus 6219, each paired by the usual offset
        /// (6219 → 1054795). The two _CHARSET constants, 2104458 and 2104459, are high numbers
        /// declared between the name and number entries.
        /// </summary>
        public const int FAX_LOCALNAME_CHARSET = 2104458;
        public const int FAX_LOCALNAME_ACCESS = 1054730;
        public const int FAX_LOCALSUBNAME = 6219; //機械本体表記の変更
        public const int FAX_LOCALSUBNAME_ACCESS = 1054795;
        public const int FAX_LOCALNUMBER = 6153; //機械本体表記の変更
        public const int FAX_LOCALNUMBER_ACCESS = 1054729;
        public const int FAX_LOCALSUBNAME_CHARSET = 2104459;
        public const int FAX_LOCALID = 6152; //機械本体表記の変更
        public const int FAX_LOCALID_ACCESS = 1054728;
        public const int FAX_LINE = 6151; //機械本体表記の変更 回線(FAC-33)
        public const int FAX_LINE_ACCESS = 1054727;
        public const int FAX_LINE_VALUES = 2104188;
        /// <summary>
        /// A low number, 6221, like FAX_RECEIVELIST_VALUES (6222) below, while FAX_LINE_VALUES
        /// above is high (2104188).
        /// </summary>
        public const int FAX_LINE_DEVICE_VALUES = 6221; //回線(FAC-33)

        /// <summary>
        /// FAX_FAXMEDIATYPE further down holds the same three numbers, 6170, 1054746 and 2104203;
        /// either name reaches the same value, and a switch can use only one of them as a case
        /// label.
        /// </summary>
        public const int FAX_MEDIATYPE = 6170;
        public const int FAX_MEDIATYPE_ACCESS = 1054746;
        public const int FAX_MEDIATYPE_VALUES = 2104203;
        public const int FAX_USERACCOUNTNAME = 6232; //機械本体表記の変更
        public const int FAX_USERACCOUNTNAME_ACCESS = 1054808;
        public const int FAX_USERACCOUNTNAME_VALUES = 2104405;
        public const int FAX_NUMBERDISPLAY = 6234;
        public const int FAX_NUMBERDISPLAY_ACCESS = 1054810;
        public const int FAX_NUMBERDISPLAY_VALUES = 2104447;
        public const int FAX_TXSTARTSPEED = 6235;
        public const int FAX_TXSTARTSPEED_ACCESS = 1054811;
        public const int FAX_TXSTARTSPEED_VALUES = 2104448;
        public const int FAX_RXSTARTSPEED = 6236;
        public const int FAX_RXSTARTSPEED_ACCESS = 1054812;
        public const int FAX_RXSTARTSPEED_VALUES = 2104449;
        public const int FAX_ECMTX = 6237;
        public const int FAX_ECMTX_ACCESS = 1054813;
        public const int FAX_ECMTX_VALUES = 2104450;
        public const int FAX_ECMRX = 6238;
        public const int FAX_ECMRX_ACCESS = 1054814;
        public const int FAX_ECMRX_VALUES = 2104451;
        public const int FAX_TTIFAX = 6155;
        public const int FAX_TTIFAX_ACCESS = 1054731;
        public const int FAX_TTIFAX_VALUES = 2104189;
        public const int FAX_TTIPOSITIONFAX = 6157;
        public const int FAX_TTIPOSITIONFAX_ACCESS = 1054733;
        public const int FAX_TTIPOSITIONFAX_VALUES = 2104191;
        public const int FAX_TTIIFAX = 6156;
        public const int FAX_TTIIFAX_ACCESS = 1054732;
        public const int FAX_TTIIFAX_VALUES = 2104190;
        public const int FAX_TTIPOSITIONIFAX = 6158;
        public const int FAX_TTIPOSITIONIFAX_ACCESS = 1054734;
        public const int FAX_TTIPOSITIONIFAX_VALUES = 2104192;
        public const int FAX_REDIALTIMES = 6159; //機械本体表記の変更
        public const int FAX_REDIALTIMES_ACCESS = 1054735;
        public const int FAX_REDIALTIMES_RANGE = 2104193;
        public const int FAX_TRANSMISSIONADDRESSCONFIRMATIONSCREEN = 6217; //宛先確認操作を拡張(FAC-52)
        public const int FAX_TRANSMISSIONADDRESSCONFIRMATIONSCREEN_ACCESS = 1054793;
        public const int FAX_TRANSMISSIONADDRESSCONFIRMATIONSCREEN_VALUES = 2104249;
        public const int FAX_TRANSMISSIONADDRESSTWODEGREEINPUT = 6218; //宛先確認操作を拡張(FAC-52)
        public const int FAX_TRANSMISSIONADDRESSTWODEGREEINPUT_ACCESS = 1054794;
        public const int FAX_TRANSMISSIONADDRESSTWODEGREEINPUT_VALUES = 2104250;
        public const int FAX_RECEIVE = 6160; //機械本体表記の変更(FAC-40)
        public const int FAX_RECEIVE_ACCESS = 1054736;
        public const int FAX_RECEIVE_VALUES = 2104194;
        public const int FAX_RECEIVELIST_VALUES = 6222; //機械本体表記の変更(FAC-40)
        public const int FAX_DDRPATTERN = 6161;
        public const int FAX_DDRPATTERN_ACCESS = 1054737;
        public const int FAX_DDRPATTERN_VALUES = 2104195;
        public const int FAX_REMOTESWITCHINGDIALNUMBER = 6164;
        public const int FAX_REMOTESWITCHINGDIALNUMBER_ACCESS = 1054740;
        public const int FAX_RECEIVEDATETIME = 6162;
        public const int FAX_RECEIVEDATETIME_ACCESS = 1054738;
        public const int FAX_RECEIVEDATETIME_VALUES = 2104196;
        public const int FAX_2IN1PRINT = 6163; //機械本体表記の変更
        public const int FAX_2IN1PRINT_ACCESS = 1054739;
        public const int FAX_2IN1PRINT_VALUES = 2104197;
        /// <summary>
        /// The three ring counts are bases 6165 to 6167 with _RANGE companions 2104199 to 2104201;
        /// no name here holds 2104198.
        /// </summary>
        public const int FAX_NUMBEROFRINGSAUTONORMAL = 6165; //機械本体表記の変更 自動着信時のコール回数の変更(FAC-38)
        public const int FAX_NUMBEROFRINGSAUTONORMAL_ACCESS = 1054741;
        public const int FAX_NUMBEROFRINGSAUTONORMAL_RANGE = 2104199;
        public const int FAX_NUMBEROFRINGSAUTOTAD = 6166; //機械本体表記の変更 自動着信時のコール回数の変更(FAC-38)
        public const int FAX_NUMBEROFRINGSAUTOTAD_ACCESS = 1054742;
        public const int FAX_NUMBEROFRINGSAUTOTAD_RANGE = 2104200;
        public const int FAX_NUMBEROFRINGSAUTOFAXTEL = 6167; //機械本体表記の変更 自動着信時のコール回数の変更(FAC-38)
        public const int FAX_NUMBEROFRINGSAUTOFAXTEL_ACCESS = 1054743;
        public const int FAX_NUMBEROFRINGSAUTOFAXTEL_RANGE = 2104201;
        public const int FAX_RECEIVEENCRYPTION = 6168; //機械本体表記の変更(FAC-40)
        public const int FAX_RECEIVEENCRYPTION_ACCESS = 1054744;
        public const int FAX_RECEIVEENCRYPTION_VALUES = 2104202;
        public const int FAX_RECEIVEENCRYPTIONKEY = 6169; //機械本体表記の変更
        public const int FAX_RECEIVEENCRYPTIONKEY_ACCESS = 1054745;
        public const int FAX_RECEIVEBULKPRINT = 6230; //機械本体表記の変更
        public const int FAX_RECEIVEBULKPRINT_ACCESS = 1054806;
        public const int FAX_RECEIVEBULKPRINT_VALUES = 2104348;
        public const int FAX_FAXMEDIATYPE = 6170; //FAC-39
        public const int FAX_FAXMEDIATYPE_ACCESS = 1054746;
        public const int FAX_FAXMEDIATYPE_VALUES = 2104203;
        public const int FAX_USEMPTRAY = 6171;
        public const int FAX_USEMPTRAY_ACCESS = 1054747;
        public const int FAX_USEMPTRAY_VALUES = 2104204;
        public const int FAX_FAXOUTPUTSTACK = 6172; //FAC-52
        public const int FAX_FAXOUTPUTSTACK_ACCESS = 1054748;
        public const int FAX_OUTPUT_DEFAULT_VALUES_XML = 2104660;
        /// <summary>
        /// A low number, 5458, one above OUTPUT_DESCRIPTION (5457); its high twin is
        /// FAX_OUTPUT_DEFAULT_VALUES_XML (2104660), declared just above under a different stem.
        /// </summary>
        public const int FAX_FAXOUTPUTSTACK_VALUES = 5458; //FAC-52
        public const int FAX_DUPLEXPRINTING = 6173; //FAC-52
        public const int FAX_DUPLEXPRINTING_ACCESS = 1054749;
        public const int FAX_DUPLEXPRINTING_VALUES = 2104206;
        public const int FAX_REDUCTION = 6174;
        public const int FAX_REDUCTION_ACCESS = 1054750;
        public const int FAX_REDUCTION_VALUES = 2104207;
        public const int FAX_RECEPTIONPORT = 6175;
        public const int FAX_RECEPTIONPORT_ACCESS = 1054751;
        public const int FAX_RECEPTIONPORT_VALUES = 2104208;
        public const int FAX_FNETSILENTRECEPTION = 6176;
        public const int FAX_FNETSILENTRECEPTION_ACCESS = 1054752;
        public const int FAX_FNETSILENTRECEPTION_VALUES = 2104209;
        public const int FAX_DIALINNUMBERMODE = 6177;
        public const int FAX_DIALINNUMBERMODE_ACCESS = 1054753;
        public const int FAX_DIALINNUMBERMODE_VALUES = 2104210;
        public const int FAX_DIALINNUMBER = 6178;
        public const int FAX_DIALINNUMBER_ACCESS = 1054754;
        public const int FAX_DIALINFAXNUMBER = 6233; //宛先登録データ 詳細設定
        public const int FAX_DIALINFAXNUMBER_ACCESS = 1054809;
        public const int FAX_ENCRYPTIONKEY = 6179;
        public const int FAX_ENCRYPTIONKEY_ACCESS = 1054755;
        public const int FAX_FORWARD_ENABLE = 6180;
        public const int FAX_FORWARD_ENABLE_ACCESS = 1054756;
        public const int FAX_FORWARD_ENABLE_VALUES = 2104211;
        public const int FAX_FORWARD_FILE_FORMAT = 6181;
        public const int FAX_FORWARD_FILE_FORMAT_ACCESS = 1054757;
        public const int FAX_FORWARD_FILE_FORMAT_VALUES = 2104212;
        /// <summary>
        /// Forward time has a _VALUES list (2104213), while its start and end bases, 6183 and 6184,
        /// carry access numbers only.
        /// </summary>
        public const int FAX_FORWARD_TIME = 6182;
        public const int FAX_FORWARD_TIME_ACCESS = 1054758;
        public const int FAX_FORWARD_TIME_VALUES = 2104213;
        public const int FAX_FORWARD_TIME_START = 6183;
        public const int FAX_FORWARD_TIME_START_ACCESS = 1054759;
        public const int FAX_FORWARD_TIME_END = 6184;
        public const int FAX_FORWARD_TIME_END_ACCESS = 1054760;
        public const int FAX_FORWARD_AND_PRINT = 6185; //機械本体表記の変更
        public const int FAX_FORWARD_AND_PRINT_ACCESS = 1054761;
        public const int FAX_FORWARD_AND_PRINT_VALUES = 2104216;
        public const int FAX_FORWARD_DESTINATION = 6186;
        public const int FAX_FORWARD_DESTINATION_ACCESS = 1054762;
        public const int FAX_FORWARD_DESTINATION_VALUES = 2104217;
        public const int FAX_FORWARD_FAX_NUMBER = 6187;
        public const int FAX_FORWARD_FAX_NUMBER_ACCESS = 1054763;
        public const int FAX_FORWARD_FAX_SUBADDRESS = 6188;
        public const int FAX_FORWARD_FAX_SUBADDRESS_ACCESS = 1054764;
        public const int FAX_FORWARD_FAX_PASSWORD = 6189;
        public const int FAX_FORWARD_FAX_PASSWORD_ACCESS = 1054765;
        /// <summary>
        /// Base 6190 is skipped between the forward password (6189) and the encryption number
        /// (6191), and so is access 1054766.
        /// </summary>
        public const int FAX_FORWARD_FAX_ENCRYPTION_NUMBER = 6191;
        public const int FAX_FORWARD_FAX_ENCRYPTION_NUMBER_ACCESS = 1054767;
        public const int FAX_FORWARD_FAX_ENCRYPTION_BOX = 6192;
        public const int FAX_FORWARD_FAX_ENCRYPTION_BOX_ACCESS = 1054768;
        public const int FAX_FORWARD_FAX_ENCRYPTION_BOX_VALUES = 2104219;
        public const int FAX_FORWARD_FAX_FORWARDENCRYPTIONBOXNUMBER = 6193;
        public const int FAX_FORWARD_FAX_FORWARDENCRYPTIONBOXNUMBER_ACCESS = 1054769;
        public const int FAX_FORWARD_FAX_SPEED = 6194;
        public const int FAX_FORWARD_FAX_SPEED_ACCESS = 1054770;
        public const int FAX_FORWARD_FAX_SPEED_VALUES = 2104220;
        public const int FAX_FORWARD_FAX_ECM = 6195;
        public const int FAX_FORWARD_FAX_ECM_ACCESS = 1054771;
        public const int FAX_FORWARD_FAX_ECM_VALUES = 2104221;
        /// <summary>
        /// FTP entries are 6200 to 6203 and SMB entries 6196 to 6199; both are declared in host,
        /// path, user, password order although their bases run user, host, password, path.
        /// </summary>
        public const int FAX_FORWARD_FTP_HOST = 6201;
        public const int FAX_FORWARD_FTP_HOST_ACCESS = 1054777;
        public const int FAX_FORWARD_FTP_PATH = 6203;
        public const int FAX_FORWARD_FTP_PATH_ACCESS = 1054779;
        public const int FAX_FORWARD_FTP_USER = 6200;
        public const int FAX_FORWARD_FTP_USER_ACCESS = 1054776;
        public const int FAX_FORWARD_FTP_PSW = 6202;
        public const int FAX_FORWARD_FTP_PSW_ACCESS = 1054778;
        public const int FAX_FORWARD_SMB_HOST = 6197;
        public const int FAX_FORWARD_SMB_HOST_ACCESS = 1054773;
        public const int FAX_FORWARD_SMB_PATH = 6199;
        public const int FAX_FORWARD_SMB_PATH_ACCESS = 1054775;
        public const int FAX_FORWARD_SMB_USER = 6196;
        public const int FAX_FORWARD_SMB_USER_ACCESS = 1054772;
        public const int FAX_FORWARD_SMB_PSW = 6198;
        public const int FAX_FORWARD_SMB_PSW_ACCESS = 1054774;
        public const int FAX_FORWARD_MAIL = 6204;
        public const int FAX_FORWARD_MAIL_ACCESS = 1054780;
        public const int FAX_TRANSMITRESTRICTION = 6205;
        public const int FAX_TRANSMITRESTRICTION_ACCESS = 1054781;
        public const int FAX_TRANSMITRESTRICTION_VALUES = 2104222;
        public const int FAX_RECEIVERESTRICTION = 6206;
        public const int FAX_RECEIVERESTRICTION_ACCESS = 1054782;
        public const int FAX_RECEIVERESTRICTION_VALUES = 2104223;
        public const int FAX_UNKNOWNNUMBERRECEPTION = 6231; //機械本体表記の変更
        public const int FAX_UNKNOWNNUMBERRECEPTION_ACCESS = 1054807;
        public const int FAX_UNKNOWNNUMBERRECEPTION_VALUES = 2104354;
        public const int FAX_PERMITNUMBER = 6207;
        public const int FAX_PERMITNUMBER_ACCESS = 1054783;
        public const int FAX_PERMITID = 6208;
        public const int FAX_PERMITID_ACCESS = 1054784;
        /// <summary>
        /// FAX_MAXPERMIT and FAX_MAXREJECT are lone high numbers, 2104341 and 2104342, with no base
        /// or access under their own stem.
        /// </summary>
        public const int FAX_MAXPERMIT = 2104341;
        public const int FAX_REJECTNUMBER = 6209;
        public const int FAX_REJECTNUMBER_ACCESS = 1054785;
        public const int FAX_MAXREJECT = 2104342;
        public const int FAX_OUTGOINGREPORT = 6210;
        public const int FAX_OUTGOINGREPORT_ACCESS = 1054786;
        public const int FAX_OUTGOINGREPORT_VALUES = 2104224;
        public const int FAX_INCOMINGREPORT = 6211;
        public const int FAX_INCOMINGREPORT_ACCESS = 1054787;
        public const int FAX_INCOMINGREPORT_VALUES = 2104225;
        public const int FAX_SENDRESULTREPORT = 6212; //機械本体表記の変更
        public const int FAX_SENDRESULTREPORT_ACCESS = 1054788;
        public const int FAX_SENDRESULTREPORT_VALUES = 2104226;
        public const int FAX_ATTACHSENDIMAGE = 6213;
        public const int FAX_ATTACHSENDIMAGE_ACCESS = 1054789;
        public const int FAX_ATTACHSENDIMAGE_VALUES = 2104227;
        public const int FAX_RECEPTIONRESULTREPORT = 6214;
        public const int FAX_RECEPTIONRESULTREPORT_ACCESS = 1054790;
        public const int FAX_RECEPTIONRESULTREPORT_VALUES = 2104228;
        public const int FAX_RECEPTIONRESULTREPORTTYPE = 6215;
        public const int FAX_RECEPTIONRESULTREPORTTYPE_ACCESS = 1054791;
        public const int FAX_RECEPTIONRESULTREPORTTYPE_VALUES = 2104229;
        public const int FAX_REPORTDESTINATION = 6216; //宛先登録データ 詳細設定
        public const int FAX_REPORTDESTINATION_ACCESS = 1054792;
        public const int FAX_REPORTDESTINATIONID = 6223; //宛先登録データ 詳細設定
        public const int FAX_REPORTDESTINATIONID_ACCESS = 1054799;
  
        /// <summary>
        /// Device network bases 5070 to 5079 pair with 1053646 to 1053655 by the usual offset; none
        /// has a _VALUES, _RANGE or _LIMITS companion.
        /// </summary>
        public const int DEV_IPADDRESS = 5070;
        public const int DEV_IPADDRESS_ACCESS = 1053646;
        public const int DEV_SUBNETMASK = 5071;
        public const int DEV_SUBNETMASK_ACCESS = 1053647;
        public const int DEV_DEFAULTGATEWAY = 5072;
        public const int DEV_DEFAULTGATEWAY_ACCESS = 1053648;
        public const int LOGICAL_PRINTERS_TCP_IP_PORT_NUMBER = 10062;
        /// <summary>
        /// Uses _ATTRIB where most groups write _ACCESS; the numbers keep the KMWS offsets, 10062 →
        /// 1058638 → 2107214.
        /// </summary>
        public const int LOGICAL_PRINTERS_TCP_IP_PORT_NUMBER_ATTRIB = 1058638;
        public const int LOGICAL_PRINTERS_TCP_IP_PORT_NUMBER_RANGE = 2107214;
        /// <summary>
        /// Declared without bases, but 2107244 and 2107246 are 2097152 above KMWS_IPP_PORT_NUMBER
        /// (10092) and KMWS_IPPS_PORT_NUMBER (10094), declared further down.
        /// </summary>
        public const int IPP_PORT_NUMBER_RANGE = 2107244;
        public const int IPPS_PORT_NUMBER_RANGE = 2107246;
        public const int DEV_NETWORKFTP = 5073;
        public const int DEV_NETWORKFTP_ACCESS = 1053649;
        public const int DEV_NETWORKSMB = 5074;
        public const int DEV_NETWORKSMB_ACCESS = 1053650;
        public const int DEV_NETWORKNETWARE = 5075;
        public const int DEV_NETWORKNETWARE_ACCESS = 1053651;
        public const int DEV_NETWORKIPP = 5076;
        public const int DEV_NETWORKIPP_ACCESS = 1053652;
        public const int DEV_NETWORKAPPLETALK = 5077;
        public const int DEV_NETWORKAPPLETALK_ACCESS = 1053653;
        public const int DEV_NETWORKSMTP = 5078;
        public const int DEV_NETWORKSMTP_ACCESS = 1053654;
        public const int DEV_NETWORKNETBEUI = 5079;
        public const int DEV_NETWORKNETBEUI_ACCESS = 1053655;

        /// <summary>
        /// Protocol mode uses _PARAM: 10001 + 2097152 = 2107153, the same high offset as the
        /// _VALUES companions around it.
        /// </summary>
        public const int KMWS_TCPIP_PROTOCOL_MODE = 10001;
        public const int KMWS_TCPIP_PROTOCOL_MODE_ACCESS = 1058577;
        public const int KMWS_TCPIP_PROTOCOL_MODE_PARAM = 2107153;
        public const int KMWS_TCPIP_ETHERNET_MODE = 10002;
        public const int KMWS_TCPIP_ETHERNET_MODE_ACCESS = 1058578;
        public const int KMWS_TCPIP_ETHERNET_MODE_VALUES = 2107154;
        public const int KMWS_TCPIP_HOSTNAME = 10003;
        public const int KMWS_TCPIP_HOSTNAME_ACCESS = 1058579;
        /// <summary>
        /// Auto switch keeps its companions under XML_ names ending in _PARAM and _ATTRIB, param
        /// declared first; 20200, 1068776 and 2117352 still follow both offsets.
        /// </summary>
        public const int KMWS_AUTO_SWITCH = 20200;
        public const int XML_KMWS_AUTO_SWITCH_PARAM = 2117352;
        public const int XML_KMWS_AUTO_SWITCH_ATTRIB = 1068776;
        public const int KMWS_PAPER_SELECTION = 20201;
        public const int KMWS_PAPER_SELECTION_ACCESS = 1068777;
        public const int KMWS_PAPER_SELECTION_VALUES = 2117353;
        /// <summary>
        /// These three constants hold exactly the numbers of SYS_PRESET_LIMIT and its two
        /// companions.
        /// </summary>
        public const int KMWS_PRESET_LIMIT = 31004;
        public const int KMWS_PRESET_LIMIT_ACCESS = 1079580;
        public const int KMWS_PRESET_LIMIT_RANGE = 2128156;
        public const int KMWS_TRAY_GROUP_MODE = 20202;
        public const int KMWS_TRAY_GROUP_MODE_ACCESS = 1068778;
        /// <summary>
        /// The IPv4 block numbers 10004 to 10017 and the IPv6 block 10021 to 10035. Only the DNS
        /// and WINS server modes (10011, 10014) carry _VALUES, and auto IP adds XML_ _ATTRIB and
        /// _PARAM names.
        /// </summary>
        public const int KMWS_IPV4_DHCP_BOOTP = 10004;
        public const int KMWS_IPV4_DHCP_BOOTP_ACCESS = 1058580;
        public const int KMWS_IPV4_BONJOUR = 10005;
        public const int KMWS_IPV4_BONJOUR_ACCESS = 1058581;
        public const int KMWS_IPV4_BONJOUR_NAME = 10006;
        public const int KMWS_IPV4_BONJOUR_NAME_ACCESS = 1058582;
        public const int KMWS_IPV4_ADDRESS = 10007;
        public const int KMWS_IPV4_ADDRESS_ACCESS = 1058583;
        public const int KMWS_IPV4_SUBNET_MASK = 10008;
        public const int KMWS_IPV4_SUBNET_MASK_ACCESS = 1058584;
        public const int KMWS_IPV4_DEFAULT_GATEWAY = 10009;
        public const int KMWS_IPV4_DEFAULT_GATEWAY_ACCESS = 1058585;
        public const int KMWS_IPV4_DOMAIN_NAME = 10010;
        public const int KMWS_IPV4_DOMAIN_NAME_ACCESS = 1058586;
        public const int KMWS_IPV4_DNS_SERVER_MODE = 10011;
        public const int KMWS_IPV4_DNS_SERVER_MODE_ACCESS = 1058587;
        public const int KMWS_IPV4_DNS_SERVER_MODE_VALUES = 2107163;
        public const int KMWS_IPV4_DNS_SERVER_PRIMARY = 10012;
        public const int KMWS_IPV4_DNS_SERVER_PRIMARY_ACCESS = 1058588;
        public const int KMWS_IPV4_DNS_SERVER_SECONDARY = 10013;
        public const int KMWS_IPV4_DNS_SERVER_SECONDARY_ACCESS = 1058589;
        public const int KMWS_IPV4_WINS_SERVER_MODE = 10014;
        public const int KMWS_IPV4_WINS_SERVER_MODE_ACCESS = 1058590;
        public const int KMWS_IPV4_WINS_SERVER_MODE_VALUES = 2107166;
        public const int KMWS_IPV4_WINS_SERVER_PRIMARY = 10015;
        public const int KMWS_IPV4_WINS_SERVER_PRIMARY_ACCESS = 1058591;
        public const int KMWS_IPV4_WINS_SERVER_SECONDARY = 10016;
        public const int KMWS_IPV4_WINS_SERVER_SECONDARY_ACCESS = 1058592;
        public const int KMWS_IPV4_AUTO_IP = 10017;
        public const int XML_KMWS_IPV4_AUTO_IP_ATTRIB = 1058593;
        public const int XML_KMWS_IPV4_AUTO_IP_PARAM = 2107169;
        public const int KMWS_IPV6_ENABLED = 10021;
        public const int KMWS_IPV6_ENABLED_ACCESS = 1058597;
        public const int KMWS_IPV6_RA = 10022;
        public const int KMWS_IPV6_RA_ACCESS = 1058598;
        public const int KMWS_IPV6_DHCP = 10023;
        public const int KMWS_IPV6_DHCP_ACCESS = 1058599;
        public const int KMWS_IPV6_DOMAIN_NAME = 10024;
        public const int KMWS_IPV6_DOMAIN_NAME_ACCESS = 1058600;
        public const int KMWS_IPV6_DNS_SERVER_MODE = 10025;
        public const int KMWS_IPV6_DNS_SERVER_MODE_ACCESS = 1058601;
        public const int KMWS_IPV6_DNS_SERVER_PRIMARY = 10026;
        public const int KMWS_IPV6_DNS_SERVER_PRIMARY_ACCESS = 1058602;
        public const int KMWS_IPV6_DNS_SERVER_SECONDARY = 10027;
        public const int KMWS_IPV6_DNS_SERVER_SECONDARY_ACCESS = 1058603;
        public const int KMWS_IPV6_ADDRESS_LINK_LOCAL = 10028;
        public const int KMWS_IPV6_ADDRESS_LINK_LOCAL_ACCESS = 1058604;
        public const int KMWS_IPV6_ADDRESS = 10029;
        public const int KMWS_IPV6_ADDRESS_ACCESS = 1058605;
        public const int KMWS_IPV6_PREFIX_LENGTH = 10030;
        public const int KMWS_IPV6_PREFIX_LENGTH_ACCESS = 1058606;
        public const int KMWS_IPV6_ADDRESSES_STATELESS = 10031;
        public const int KMWS_IPV6_ADDRESSES_STATELESS_ACCESS = 1058607;
        public const int KMWS_IPV6_ADDRESS_DHCP = 10032;
        public const int KMWS_IPV6_ADDRESS_DHCP_ACCESS = 1058608;
        public const int KMWS_IPV6_PREFIX_LENGTH_DHCP = 10033;
        public const int KMWS_IPV6_PREFIX_LENGTH_DHCP_ACCESS = 1058609;
        public const int KMWS_IPV6_DEFAULT_GATEWAY = 10034;
        public const int KMWS_IPV6_DEFAULT_GATEWAY_ACCESS = 1058610;
        public const int KMWS_IPV6_ADDRESSES_STATELESS_PREFIXES = 10035;
        public const int KMWS_IPV6_ADDRESSES_STATELESS_PREFIXES_ACCESS = 1058611;
        /// <summary>
        /// Filters sit at 10041 and 10051, ten apart; their _VALUES numbers (2107193, 2107203) keep
        /// the 2097152 offset.
        /// </summary>
        public const int KMWS_IPV4_FILTERS = 10041;
        public const int KMWS_IPV4_FILTERS_ACCESS = 1058617;
        public const int KMWS_IPV4_FILTERS_VALUES = 2107193;
        public const int KMWS_IPV6_FILTERS = 10051;
        public const int KMWS_IPV6_FILTERS_ACCESS = 1058627;
        public const int KMWS_IPV6_FILTERS_VALUES = 2107203;
        public const int KMWS_LOGICAL_PRINTERS = 10061;
        public const int KMWS_LOGICAL_PRINTERS_ACCESS = 1058637;
        /// <summary>
        /// The KMWS_NETWARE_ bases run 10072 to 10087 and skip 10077 to 10080; only the frame type
        /// (10073) has a _VALUES companion.
        /// </summary>
        public const int KMWS_NETWARE_BINDERY_MODE = 10072;
        public const int KMWS_NETWARE_BINDERY_MODE_ACCESS = 1058648;
        public const int KMWS_NETWARE_FRAME_TYPE = 10073;
        public const int KMWS_NETWARE_FRAME_TYPE_ACCESS = 1058649;
        public const int KMWS_NETWARE_FRAME_TYPE_VALUES = 2107225;
        public const int KMWS_NETWARE_PRIMARY_FILE_SERVER = 10074;
        public const int KMWS_NETWARE_PRIMARY_FILE_SERVER_ACCESS = 1058650;
        public const int KMWS_NETWARE_NDS_TREE = 10075;
        public const int KMWS_NETWARE_NDS_TREE_ACCESS = 1058651;
        public const int KMWS_NETWARE_NDS_CONTEXT = 10076;
        public const int KMWS_NETWARE_NDS_CONTEXT_ACCESS = 1058652;
        public const int KMWS_NETWARE_PRINT_SERVER_MODE = 10081;
        public const int KMWS_NETWARE_PRINT_SERVER_MODE_ACCESS = 1058657;
        public const int KMWS_NETWARE_PRINT_SERVER_NAME = 10082;
        public const int KMWS_NETWARE_PRINT_SERVER_NAME_ACCESS = 1058658;
        public const int KMWS_NETWARE_PRINT_SERVER_INTERVAL = 10083;
        public const int KMWS_NETWARE_PRINT_SERVER_INTERVAL_ACCESS = 1058659;
        public const int KMWS_NETWARE_PRINT_SERVER_PASSWORD = 10084;
        public const int KMWS_NETWARE_PRINT_SERVER_PASSWORD_ACCESS = 1058660;
        public const int KMWS_NETWARE_REMOTE_PRINTER_ENABLED = 10085;
        public const int KMWS_NETWARE_REMOTE_PRINTER_ENABLED_ACCESS = 1058661;
        public const int KMWS_NETWARE_REMOTE_PRINTER_NAME = 10086;
        public const int KMWS_NETWARE_REMOTE_PRINTER_NAME_ACCESS = 1058662;
        public const int KMWS_NETWARE_REMOTE_PRINTER_JOB_TIMEOUT = 10087;
        public const int KMWS_NETWARE_REMOTE_PRINTER_JOB_TIMEOUT_ACCESS = 1058663;
        public const int KMWS_IPP_PORT_NUMBER = 10092;
        public const int KMWS_IPP_PORT_NUMBER_ACCESS = 1058668;
        public const int KMWS_IPPS_ENABLED = 10093;
        public const int KMWS_IPPS_ENABLED_ACCESS = 1058669;
        public const int KMWS_IPPS_PORT_NUMBER = 10094;
        public const int KMWS_IPPS_PORT_NUMBER_ACCESS = 1058670;
        /// <summary>
        /// Authentication and default user name use _ATTRIB for access, and 10095 → 1058671 and
        /// 10096 → 1058672 still follow the 1048576 offset.
        /// </summary>
        public const int KMWS_IPP_AUTHENTICATION = 10095;
        public const int KMWS_IPP_AUTHENTICATION_ATTRIB = 1058671;
        public const int KMWS_IPP_AUTHENTICATION_PARAM = 2107247;
        public const int KMWS_IPP_DEFAULT_USER_NAME = 10096;
        public const int KMWS_IPP_DEFAULT_USER_NAME_ATTRIB = 1058672;
        public const int KMWS_APPLETALK_PRINTER_NAME = 10102;
        public const int KMWS_APPLETALK_PRINTER_NAME_ACCESS = 1058678;
        public const int KMWS_APPLETALK_ZONE_NAME = 10103;
        public const int KMWS_APPLETALK_ZONE_NAME_ACCESS = 1058679;
        public const int KMWS_NETBEUI_BROWSE_MASTER = 10106;
        public const int KMWS_NETBEUI_BROWSE_MASTER_ACCESS = 1058682;
        public const int KMWS_NETBEUI_PRINTER_NAME = 10107;
        public const int KMWS_NETBEUI_PRINTER_NAME_ACCESS = 1058683;
        public const int KMWS_NETBEUI_WORKGROUP = 10108;
        public const int KMWS_NETBEUI_WORKGROUP_ACCESS = 1058684;
        public const int KMWS_NETBEUI_COMMENT = 10109;
        public const int KMWS_NETBEUI_COMMENT_ACCESS = 1058685;
        public const int KMWS_SMTP_PORT = 10111;
        public const int KMWS_SMTP_PORT_ACCESS = 1058687;
        public const int KMWS_SMTP_SERVER_NAME = 10112;
        public const int KMWS_SMTP_SERVER_NAME_ACCESS = 1058688;
        public const int KMWS_SMTP_SERVER_TIMEOUT = 10113;
        public const int KMWS_SMTP_SERVER_TIMEOUT_ACCESS = 1058689;
        public const int KMWS_SMTP_AUTH_PROTOCOL = 10114;
        public const int KMWS_SMTP_AUTH_PROTOCOL_ACCESS = 1058690;
        public const int KMWS_SMTP_AUTH_PROTOCOL_VALUES = 2107266;
        public const int KMWS_SMTP_AUTHENTICATE_AS = 10115;
        public const int KMWS_SMTP_AUTHENTICATE_AS_ACCESS = 1058691;
        public const int KMWS_SMTP_AUTHENTICATE_AS_VALUES = 2107267;
        public const int KMWS_SMTP_LOGIN = 10116;
        public const int KMWS_SMTP_LOGIN_ACCESS = 1058692;
        public const int KMWS_SMTP_PASSWORD = 10117;
        public const int KMWS_SMTP_PASSWORD_ACCESS = 1058693;
        public const int KMWS_SMTP_POP_BEFORE = 10118;
        public const int KMWS_SMTP_POP_BEFORE_ACCESS = 1058694;
        /// <summary>
        /// SMTP over SSL is base 10124, declared between 10118 and 10119, so the SMTP group is not
        /// in numeric order; its values number still equals 10124 + 2097152 = 2107276.
        /// </summary>
        public const int KMWS_SMTP_OVER_SSL = 10124;
        public const int KMWS_SMTP_OVER_SSL_ACCESS = 1058700;
        public const int KMWS_SMTP_OVER_SSL_VALUES = 2107276;
        public const int KMWS_SMTP_SIZE_LIMIT = 10119;
        public const int KMWS_SMTP_SIZE_LIMIT_ACCESS = 1058695;
        public const int KMWS_SMTP_SENDER_ADDRESS = 10120;
        public const int KMWS_SMTP_SENDER_ADDRESS_ACCESS = 1058696;
        public const int KMWS_SMTP_SIGNATURE = 10121;
        public const int KMWS_SMTP_SIGNATURE_ACCESS = 1058697;
        public const int KMWS_SMTP_DOMAIN_RESTRICTION = 10122;
        public const int KMWS_SMTP_DOMAIN_RESTRICTION_ACCESS = 1058698;
        public const int KMWS_SMTP_DOMAIN_RESTRICTION_VALUES = 2107275;
        public const int KMWS_SMTP_DOMAIN_NAMES = 10123;
        public const int KMWS_SMTP_DOMAIN_NAMES_ACCESS = 1058699;
        public const int KMWS_SMTP_DEFAULT_E_MAIL_BODY_TEMPLATE = 10125;
        public const int KMWS_SMTP_DEFAULT_E_MAIL_BODY_TEMPLATE_ACCESS = 1058701;
        public const int KMWS_SMTP_DEFAULT_E_MAIL_BODY_TEMPLATE_VALUES = 2107277;
        public const int KMWS_SMTP_E_MAIL_BODY = 10127;
        public const int KMWS_SMTP_E_MAIL_BODY_ACCESS = 1058703;
        /// <summary>
        /// The template number (10126) is declared after the body (10127); both keep the offsets,
        /// e.g. 10126 → 1058702 → 2107278.
        /// </summary>
        public const int KMWS_SMTP_E_MAIL_BODY_TEMPLATE_NUMBER = 10126;
        public const int KMWS_SMTP_E_MAIL_BODY_TEMPLATE_NUMBER_ACCESS = 1058702;
        public const int KMWS_SMTP_E_MAIL_BODY_TEMPLATE_NUMBER_VALUES = 2107278;
        public const int KMWS_POP3_ENABLED = 10130;
        public const int KMWS_POP3_ENABLED_ACCESS = 1058706;
        public const int KMWS_POP3_CHECK_INTERVAL = 10131;
        public const int KMWS_POP3_CHECK_INTERVAL_ACCESS = 1058707;
        public const int KMWS_POP3_DOMAIN_RESTRICTION = 10132;
        public const int KMWS_POP3_DOMAIN_RESTRICTION_ACCESS = 1058708;
        public const int KMWS_POP3_DOMAIN_NAMES = 10133;
        public const int KMWS_POP3_DOMAIN_NAMES_ACCESS = 1058709;
        public const int KMWS_POP3_USERS = 10134;
        public const int KMWS_POP3_USERS_ACCESS = 1058710;
        /// <summary>
        /// Base 10310 lies far from the other POP3 bases, 10130 to 10134, yet its companions track
        /// it: 1058886 and 2107462.
        /// </summary>
        public const int KMWS_POP3_USER_POP_OVER_SSL = 10310;
        public const int KMWS_POP3_USER_POP_OVER_SSL_ACCESS = 1058886;
        public const int KMWS_POP3_USER_POP_OVER_SSL_VALUES = 2107462;
        public const int KMWS_SNMP_ENABLED = 10140;
        public const int KMWS_SNMP_ENABLED_ACCESS = 1058716;
        public const int KMWS_SNMP_READ_COMMUNITY = 10141;
        public const int KMWS_SNMP_READ_COMMUNITY_ACCESS = 1058717;
        public const int KMWS_SNMP_WRITE_COMMUNITY = 10142;
        public const int KMWS_SNMP_WRITE_COMMUNITY_ACCESS = 1058718;
        public const int KMWS_SNMP_SYS_CONTACT = 10143;
        public const int KMWS_SNMP_SYS_CONTACT_ACCESS = 1058719;
        public const int KMWS_SNMP_SYS_NAME = 10144;
        public const int KMWS_SNMP_SYS_NAME_ACCESS = 1058720;
        public const int KMWS_SNMP_SYS_LOCATION = 10145;
        public const int KMWS_SNMP_SYS_LOCATION_ACCESS = 1058721;
        public const int KMWS_SNMP_HP_COMPATIBILITY = 10146;
        public const int KMWS_SNMP_HP_COMPATIBILITY_ACCESS = 1058722;
        public const int KMWS_SNMP_AUTH_TRAPS = 10147;
        public const int KMWS_SNMP_AUTH_TRAPS_ACCESS = 1058723;
        public const int KMWS_SNMPV3_ENABLED = 10150;
        public const int KMWS_SNMPV3_ENABLED_ACCESS = 1058726;
        public const int KMWS_SNMPV3_ENCRYPTION = 10151;
        public const int KMWS_SNMPV3_ENCRYPTION_ACCESS = 1058727;
        public const int KMWS_SNMPV3_ENCRYPTION_VALUES = 2107303;
        public const int KMWS_SNMPV3_HASH = 10152;
        public const int KMWS_SNMPV3_HASH_ACCESS = 1058728;
        public const int KMWS_SNMPV3_HASH_VALUES = 2107304;
        public const int KMWS_SNMPV3_AUTHENTICATION = 10153;
        public const int KMWS_SNMPV3_AUTHENTICATION_ACCESS = 1058729;
        public const int KMWS_SNMPV3_PRIVACY = 10154;
        public const int KMWS_SNMPV3_PRIVACY_ACCESS = 1058730;
        public const int KMWS_SNMPV3_RO_USERNAME = 10155;
        public const int KMWS_SNMPV3_RO_USERNAME_ACCESS = 1058731;
        public const int KMWS_SNMPV3_RO_PASSWORD = 10156;
        public const int KMWS_SNMPV3_RO_PASSWORD_ACCESS = 1058732;
        public const int KMWS_SNMPV3_RW_USERNAME = 10157;
        public const int KMWS_SNMPV3_RW_USERNAME_ACCESS = 1058733;
        public const int KMWS_SNMPV3_RW_PASSWORD = 10158;
        public const int KMWS_SNMPV3_RW_PASSWORD_ACCESS = 1058734;
        /// <summary>
        /// Trap recipients are declared after the SNMPv3 block although the base, 10148, falls
        /// between SNMP auth traps (10147) and SNMPv3 enabled (10150).
        /// </summary>
        public const int KMWS_TRAP_RECIPIENTS = 10148;
        public const int KMWS_TRAP_RECIPIENTS_ACCESS = 1058724;
        public const int KMWS_LDAP_ENABLED = 10160;
        public const int KMWS_LDAP_ENABLED_ACCESS = 1058736;
        public const int KMWS_LDAP_SERVER_NAME = 10161;
        public const int KMWS_LDAP_SERVER_NAME_ACCESS = 1058737;
        public const int KMWS_LDAP_PORT = 10162;
        public const int KMWS_LDAP_PORT_ACCESS = 1058738;
        public const int KMWS_LDAP_TIMEOUT = 10163;
        public const int KMWS_LDAP_TIMEOUT_ACCESS = 1058739;
        /// <summary>
        /// Base 10300 sits inside the 10160-10169 LDAP run by declaration, and its companions
        /// 1058876 and 2107452 follow 10300.
        /// </summary>
        public const int KMWS_LDAP_AUTHENTICATION_TYPE = 10300;
        public const int KMWS_LDAP_AUTHENTICATION_TYPE_ACCESS = 1058876;
        public const int KMWS_LDAP_AUTHENTICATION_TYPE_VALUES = 2107452;
        public const int KMWS_LDAP_LOGIN = 10164;
        public const int KMWS_LDAP_LOGIN_ACCESS = 1058740;
        public const int KMWS_LDAP_PASSWORD = 10165;
        public const int KMWS_LDAP_PASSWORD_ACCESS = 1058741;
        public const int KMWS_LDAP_MAX_SEARCH_RESULT = 10166;
        public const int KMWS_LDAP_MAX_SEARCH_RESULT_ACCESS = 1058742;
        public const int KMWS_LDAP_SEARCH_BASE = 10167;
        public const int KMWS_LDAP_SEARCH_BASE_ACCESS = 1058743;
        public const int KMWS_LDAP_DISPLAY_MODE = 10168;
        public const int KMWS_LDAP_DISPLAY_MODE_ACCESS = 1058744;
        public const int KMWS_LDAP_DISPLAY_MODE_VALUES = 2107320;
        public const int KMWS_LDAP_ENCRYPTION_SETTINGS = 10169;
        public const int KMWS_LDAP_ENCRYPTION_SETTINGS_ACCESS = 1058745;
        public const int KMWS_LDAP_ENCRYPTION_SETTINGS_VALUES = 2107321;
        public const int KMWS_FTP_SERVER_ENABLED = 10235;
        public const int KMWS_FTP_SERVER_ENABLED_ACCESS = 1058811;
        public const int KMWS_FTP_SERVER_ENABLED_VALUES = 2107387;
        /// <summary>
        /// No base for this access exists in the table: 1058746 − 1048576 = 10170, a number no name
        /// here holds, one below KMWS_FTP_PORT (10171).
        /// </summary>
        public const int KMWS_FTP_ENABLED_ACCESS = 1058746;
        public const int KMWS_FTP_PORT = 10171;
        public const int KMWS_FTP_PORT_ACCESS = 1058747;
        public const int KMWS_FTP_ENCRYPTED_TX = 10172;
        public const int KMWS_FTP_ENCRYPTED_TX_ACCESS = 1058748;
        public const int KMWS_SMB_PORT = 10176;
        public const int KMWS_SMB_PORT_ACCESS = 1058752;
        public const int KMWS_WSD_PRINT_ENABLED = 10180;
        public const int KMWS_WSD_PRINT_ENABLED_ACCESS = 1058756;
        public const int KMWS_WSD_SCAN_ENABLED = 10181;
        public const int KMWS_WSD_SCAN_ENABLED_ACCESS = 1058757;
        public const int KMWS_WSD_SCAN_TIMER = 10182;
        public const int KMWS_WSD_SCAN_TIMER_ACCESS = 1058758;
        public const int KMWS_IEEE_ENABLED = 10190;
        public const int KMWS_IEEE_ENABLED_ACCESS = 1058766;
        public const int KMWS_IEEE_AUTH_TYPE = 10191;
        public const int KMWS_IEEE_AUTH_TYPE_ACCESS = 1058767;
        public const int KMWS_IEEE_AUTH_TYPE_VALUES = 2107343;
        public const int KMWS_IEEE_USERNAME = 10192;
        public const int KMWS_IEEE_USERNAME_ACCESS = 1058768;
        public const int KMWS_IEEE_PASSWORD = 10193;
        public const int KMWS_IEEE_PASSWORD_ACCESS = 1058769;
        public const int KMWS_IEEE_COMMON_NAME = 10194;
        public const int KMWS_IEEE_COMMON_NAME_ACCESS = 1058770;
        public const int KMWS_IEEE_MATCH_RULE = 10195;
        public const int KMWS_IEEE_MATCH_RULE_ACCESS = 1058771;
        public const int KMWS_IEEE_MATCH_RULE_VALUES = 2107347;
        public const int KMWS_IEEE_CERTIFICATE_VALIDATION = 10196;
        public const int KMWS_IEEE_CERTIFICATE_VALIDATION_ACCESS = 1058772;
        public const int KMWS_IEEE_CERTIFICATE_VALIDATION_VALUES = 2107348;
        /// <summary>
        /// SSL bases run 10200 to 10209. The TLS version and hash entries, 10206 to 10209, are
        /// declared before the encryption and security entries, 10201 to 10204. Certificate
        /// validation (10205) has an access number but no _VALUES, unlike the IEEE certificate
        /// validation (10196).
        /// </summary>
        public const int KMWS_SSL_ENABLED = 10200;
        public const int KMWS_SSL_ENABLED_ACCESS = 1058776;
        public const int KMWS_SSL_TLS_VERSION = 10206;
        public const int KMWS_SSL_TLS_VERSION_ACCESS = 1058782;
        public const int KMWS_SSL_TLS_VERSION_VALUES = 2107358;
        public const int KMWS_SSL_HASH = 10207;
        public const int KMWS_SSL_HASH_ACCESS = 1058783;
        public const int KMWS_SSL_HASH_VALUES = 2107359;
        public const int KMWS_SSL_CLIENT_TLS_VERSION = 10208;
        public const int KMWS_SSL_CLIENT_TLS_VERSION_ACCESS = 1058784;
        public const int KMWS_SSL_CLIENT_TLS_VERSION_VALUES = 2107360;
        public const int KMWS_SSL_CLIENT_HASH = 10209;
        public const int KMWS_SSL_CLIENT_HASH_ACCESS = 1058785;
        public const int KMWS_SSL_CLIENT_HASH_VALUES = 2107361;
        /// <summary>
        /// Declared among the SSL entries, but its base, 10197, belongs to the 10190 IEEE run, and
        /// 2107349 follows it.
        /// </summary>
        public const int KMWS_IEEE_INNER_PROTOCOL = 10197;
        public const int KMWS_IEEE_INNER_PROTOCOL_ACCESS = 1058773;
        public const int KMWS_IEEE_INNER_PROTOCOL_VALUES = 2107349;
        public const int KMWS_SSL_SERVER_ENCRYPTION = 10201;
        public const int KMWS_SSL_SERVER_ENCRYPTION_ACCESS = 1058777;
        public const int KMWS_SSL_SERVER_ENCRYPTION_VALUES = 2107353;
        public const int KMWS_SSL_IPPS_SECURITY = 10202;
        public const int KMWS_SSL_IPPS_SECURITY_ACCESS = 1058778;
        public const int KMWS_SSL_IPPS_SECURITY_VALUES = 2107354;
        public const int KMWS_SSL_HTTPS_SECURITY = 10203;
        public const int KMWS_SSL_HTTPS_SECURITY_ACCESS = 1058779;
        public const int KMWS_SSL_HTTPS_SECURITY_VALUES = 2107355;
        public const int KMWS_SSL_CLIENT_ENCRYPTION = 10204;
        public const int KMWS_SSL_CLIENT_ENCRYPTION_ACCESS = 1058780;
        public const int KMWS_SSL_CLIENT_ENCRYPTION_VALUES = 2107356;
        public const int KMWS_SSL_CERTIFICATE_VALIDATION = 10205;
        public const int KMWS_SSL_CERTIFICATE_VALIDATION_ACCESS = 1058781;
        public const int KMWS_RAW_ENABLED = 10210;
        public const int KMWS_RAW_ENABLED_ACCESS = 1058786;
        public const int KMWS_LDP_ENABLED = 10215;
        public const int KMWS_LDP_ENABLED_ACCESS = 1058791;
        public const int KMWS_IPSEC_ENABLED = 10220;
        public const int KMWS_IPSEC_ENABLED_ACCESS = 1058796;
        public const int KMWS_IPSEC_RESRICTION = 10221;
        public const int KMWS_IPSEC_RESRICTION_ACCESS = 1058797;
        public const int KMWS_IPSEC_AUTH_TYPE = 10222;
        public const int KMWS_IPSEC_AUTH_TYPE_ACCESS = 1058798;
        public const int KMWS_IPSEC_AUTH_TYPE_VALUES = 2107374;
        public const int KMWS_IPSEC_PRESHARED_KEY = 10223;
        public const int KMWS_IPSEC_PRESHARED_KEY_ACCESS = 1058799;
        public const int KMWS_IPSEC_RULES = 10224;
        public const int KMWS_IPSEC_RULES_ACCESS = 1058800;
        /// <summary>
        /// The four IPsec lists have no bases of their own: subtracting 2097152 gives 10225, 10226,
        /// 10333 and 10336, none of which any name here holds.
        /// </summary>
        public const int KMWS_IPSEC_RULES_DIFFIE_HELLMAN_VALUES = 2107377;
        public const int KMWS_IPSEC_RULES_LIFETIME_MEASUREMENT_VALUES = 2107378;
        public const int KMWS_IPSEC_KEY_MANAGEMENT_VALUES = 2107485;
        public const int KMWS_IPSEC_REMOTE_ID_TYPE_VALUES = 2107488;
        /// <summary>
        /// KMWS_VERSION (10998) and IS_KMWS_MODE (10999) have no companion on their own stem;
        /// XML_IS_KMWS_MODE further down, 1059575, equals 10999 + 1048576.
        /// </summary>
        public const int KMWS_VERSION = 10998;
        public const int IS_KMWS_MODE = 10999;
        public const int KMWS_THINPRINT = 10230;
        public const int KMWS_THINPRINT_ACCESS = 1058806;
        public const int KMWS_THINPRINT_OVER_SSL = 10232;
        public const int KMWS_THINPRINT_OVER_SSL_ACCESS = 1058808;
        public const int KMWS_THINPRINT_PORT_NUMBER = 10231;
        public const int KMWS_THINPRINT_PORT_NUMBER_ACCESS = 1058807;
        public const int KMWS_THINPRINT_PORT_NUMBER_VALUES = 2107383;
        public const int KMWS_HTTP_ENABLED = 10236;
        public const int KMWS_HTTP_ENABLED_ACCESS = 1058812;
        public const int KMWS_HTTP_ENABLED_VALUES = 2107388;
        public const int KMWS_HTTPS_ENABLED = 10237;
        public const int KMWS_HTTPS_ENABLED_ACCESS = 1058813;
        public const int KMWS_HTTPS_ENABLED_VALUES = 2107389;
        public const int KMWS_ENHANCED_WSD = 10233;
        public const int KMWS_ENHANCED_WSD_ACCESS = 1058809;
        public const int KMWS_ENHANCED_WSD_OVER_SSL = 10234;
        public const int KMWS_ENHANCED_WSD_OVER_SSL_ACCESS = 1058810;
        public const int KMWS_ENHANCED_WSD_OVER_SSL_VALUES = 2107386;
        /// <summary>
        /// DSM entries run 10313 to 10319 and dynamic DNS continues at 10320; each listed companion
        /// keeps both offsets, e.g. 10319 → 1058895 → 2107471.
        /// </summary>
        public const int KMWS_DSM = 10313;
        public const int KMWS_DSM_ACCESS = 1058889;
        public const int KMWS_DSM_VALUES = 2107465;
        public const int KMWS_DSM_CLIENT_CERTIFICATE_TYPE = 10314;
        public const int KMWS_DSM_CLIENT_CERTIFICATE_TYPE_ACCESS = 1058890;
        public const int KMWS_DSM_CLIENT_CERTIFICATE_TYPE_VALUES = 2107466;
        public const int KMWS_DSM_LDAP_SERVER_NAME = 10315;
        public const int KMWS_DSM_LDAP_SERVER_NAME_ACCESS = 1058891;
        public const int KMWS_DSM_LDAP_PORT_NUMBER = 10316;
        public const int KMWS_DSM_LDAP_PORT_NUMBER_ACCESS = 1058892;
        public const int KMWS_DSM_SEARCH_TIMEOUT = 10317;
        public const int KMWS_DSM_SEARCH_TIMEOUT_ACCESS = 1058893;
        public const int KMWS_DSM_AUTHENTICATION_TYPE = 10318;
        public const int KMWS_DSM_AUTHENTICATION_TYPE_ACCESS = 1058894;
        public const int KMWS_DSM_AUTHENTICATION_TYPE_VALUES = 2107470;
        public const int KMWS_DSM_LDAP_SECURITY = 10319;
        public const int KMWS_DSM_LDAP_SECURITY_ACCESS = 1058895;
        public const int KMWS_DSM_LDAP_SECURITY_VALUES = 2107471;
        public const int KMWS_DYNAMIC_DNS = 10320;
        public const int KMWS_DYNAMIC_DNS_ACCESS = 1058896;
        public const int KMWS_DYNAMIC_DNS_VALUES = 2107472;
        public const int XML_IS_KMWS_MODE = 1059575;
        /// <summary>
        /// The external address book runs 10321 to 10332 with access numbers in step; _VALUES
        /// companions exist only for 10321, 10324, 10325, 10326, 10329, 10331 and 10332.
        /// </summary>
        public const int KMWS_EXTERNAL_ADDRESS_BOOK = 10321;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_ACCESS = 1058897;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_VALUES = 2107473;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_NAME = 10322;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_NAME_ACCESS = 1058898;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDAP_SERVER_NAME = 10323;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDAP_SERVER_NAME_ACCESS = 1058899;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDAP_PORT_NUMBER = 10324;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDAP_PORT_NUMBER_ACCESS = 1058900;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDAP_PORT_NUMBER_VALUES = 2107476;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_SEARCH_TIMEOUT = 10325;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_SEARCH_TIMEOUT_ACCESS = 1058901;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_SEARCH_TIMEOUT_VALUES = 2107477;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_AUTHENTICATION_TYPE = 10326;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_AUTHENTICATION_TYPE_ACCESS = 1058902;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_AUTHENTICATION_TYPE_VALUES = 2107478;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LOGIN_USER_NAME = 10327;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LOGIN_USER_NAME_ACCESS = 1058903;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LOGIN_PASSWORD = 10328;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LOGIN_PASSWORD_ACCESS = 1058904;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_MAX_SEARCH_RESULTS = 10329;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_MAX_SEARCH_RESULTS_ACCESS = 1058905;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_MAX_SEARCH_RESULTS_VALUES = 2107481;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_SEARCH_BASE = 10330;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_SEARCH_BASE_ACCESS = 1058906;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_DISPLAY_MODE = 10331;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_DISPLAY_MODE_ACCESS = 1058907;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_DISPLAY_MODE_VALUES = 2107483;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDA_SECURITY = 10332;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDA_SECURITY_ACCESS = 1058908;
        public const int KMWS_EXTERNAL_ADDRESS_BOOK_LDA_SECURITY_VALUES = 2107484;
        /// <summary>
        /// From here the 30000-series groups name companions XML_..._ATTRIB and XML_..._PARAM or
        /// _RANGE, with unchanged offsets: 30200 → 1078776 → 2127352, and 30201's range is 2127353.
        /// </summary>
        public const int KMWS_ACCESS_LOCK = 30200;
        public const int XML_KMWS_ACCESS_LOCK_ATTRIB = 1078776;
        public const int XML_KMWS_ACCESS_LOCK_PARAM = 2127352;
        public const int KMWS_ACCESS_LOCK_TIMES = 30201;
        public const int XML_KMWS_ACCESS_LOCK_TIMES_ATTRIB = 1078777;
        public const int XML_KMWS_ACCESS_LOCK_TIMES_RANGE = 2127353;
        public const int KMWS_ACCESS_LOCK_LOCKTIME = 30202;
        public const int XML_KMWS_ACCESS_LOCK_LOCKTIME_ATTRIB = 1078778;
        public const int XML_KMWS_ACCESS_LOCK_LOCKTIME_RANGE = 2127354;
        public const int KMWS_ACCESS_LOCK_LOCK_TARGET = 30203;
        public const int XML_KMWS_ACCESS_LOCK_LOCK_TARGET_ATTRIB = 1078779;
        public const int XML_KMWS_ACCESS_LOCK_LOCK_TARGET_PARAM = 2127355;
        public const int KMWS_JOB_DISPLAY_JOB_NAME = 30400;
        public const int XML_KMWS_JOB_DISPLAY_JOB_NAME_ATTRIB = 1078976;
        public const int XML_KMWS_JOB_DISPLAY_JOB_NAME_PARAM = 2127552;
        public const int KMWS_JOB_DISPLAY_USER_NAME = 30401;
        public const int XML_KMWS_JOB_DISPLAY_USER_NAME_ATTRIB = 1078977;
        public const int XML_KMWS_JOB_DISPLAY_USER_NAME_PARAM = 2127553;
        public const int KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1 = 30402;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1_ATTRIB = 1078978;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1_PARAM = 2127554;
        public const int KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2 = 30403;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2_ATTRIB = 1078979;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2_PARAM = 2127555;
        public const int KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1 = 30404;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1_ATTRIB = 1078980;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1_PARAM = 2127556;
        public const int KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2 = 30405;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2_ATTRIB = 1078981;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2_PARAM = 2127557;
        public const int KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1 = 30406;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1_ATTRIB = 1078982;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1_PARAM = 2127558;
        public const int KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2 = 30407;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2_ATTRIB = 1078983;
        public const int XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2_PARAM = 2127559;
        public const int KMWS_JOB_DISPLAY_JOB_DETAILED_STATUS_ACCESS_LEVEL = 30408;
        public const int XML_KMWS_JOB_DISPLAY_JOB_DETAILED_STATUS_ACCESS_LEVEL_ATTRIB = 1078984;
        public const int XML_KMWS_JOB_DISPLAY_JOB_DETAILED_STATUS_ACCESS_LEVEL_PARAM = 2127560;

        /// <summary>
        /// Repeats SYS_DISPLAYJOBSLOG: 5164, 1053740 and 2104445. Its param is therefore not
        /// 2097152 above its base, unlike the KMWS neighbours around it.
        /// </summary>
        public const int KMWS_JOB_DISPLAY_DISPLAY_JOBS_LOG = 5164; //機械本体表記の変更
        public const int XML_KMWS_JOB_DISPLAY_DISPLAY_JOBS_LOG_ATTRIB = 1053740;
        public const int XML_KMWS_JOB_DISPLAY_DISPLAY_JOBS_LOG_PARAM = 2104445;
        /// <summary>
        /// Password policy takes bases 30100 to 30107; validity period and length use _RANGE
        /// companions, and the on/off and complexity entries use _PARAM.
        /// </summary>
        public const int KMWS_PASSWORD_POLICY = 30100;
        public const int XML_KMWS_PASSWORD_POLICY_ATTRIB = 1078676;
        public const int XML_KMWS_PASSWORD_POLICY_PARAM = 2127252;
        public const int KMWS_PASSWORD_POLICY_VALIDITY_PERIOD = 30101;
        public const int XML_KMWS_PASSWORD_POLICY_VALIDITY_PERIOD_ATTRIB = 1078677;
        public const int XML_KMWS_PASSWORD_POLICY_VALIDITY_PERIOD_RANGE = 2127253;
        public const int KMWS_PASSWORD_POLICY_PASSWORD_LENGTH = 30102;
        public const int XML_KMWS_PASSWORD_POLICY_PASSWORD_LENGTH_ATTRIB = 1078678;
        public const int XML_KMWS_PASSWORD_POLICY_PASSWORD_LENGTH_RANGE = 2127254;
        public const int KMWS_PASSWORD_POLICY_COMPLEXITY_REJECT_CONTINUOUS_STRING_OF_3_CHARACTERS_OR_MORE = 30103;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_REJECT_CONTINUOUS_STRING_OF_3_CHARACTERS_OR_MORE_ATTRIB = 1078679;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_REJECT_CONTINUOUS_STRING_OF_3_CHARACTERS_OR_MORE_PARAM = 2127255;
        public const int KMWS_PASSWORD_POLICY_COMPLEXITY_USE_UPPER_CASE = 30104;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_UPPER_CASE_ATTRIB = 1078680;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_UPPER_CASE_PARAM = 2127256;
        public const int KMWS_PASSWORD_POLICY_COMPLEXITY_USE_LOWER_CASE = 30105;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_LOWER_CASE_ATTRIB = 1078681;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_LOWER_CASE_PARAM = 2127257;
        public const int KMWS_PASSWORD_POLICY_COMPLEXITY_USE_NUMERIC = 30106;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_NUMERIC_ATTRIB = 1078682;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_NUMERIC_PARAM = 2127258;
        public const int KMWS_PASSWORD_POLICY_COMPLEXITY_USE_SYMBORIC = 30107;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_SYMBORIC_ATTRIB = 1078683;
        public const int XML_KMWS_PASSWORD_POLICY_COMPLEXITY_USE_SYMBORIC_PARAM = 2127259;
        public const int KMWS_DEFAULT_OPERATION_DEFAULT_ADDRESS_BOOK_TYPE = 30800;
        public const int XML_KMWS_DEFAULT_OPERATION_DEFAULT_ADDRESS_BOOK_TYPE_ATTRIB = 1079376;
        public const int XML_KMWS_DEFAULT_OPERATION_DEFAULT_ADDRESS_BOOK_TYPE_PARAM = 2127952;
        public const int KMWS_COMMON_AUTO_SCALE_PRIORITY = 31000;
        public const int XML_KMWS_COMMON_AUTO_SCALE_PRIORITY_ATTRIB = 1079576;
        public const int XML_KMWS_COMMON_AUTO_SCALE_PRIORITY_PARAM = 2128152;
        public const int KMWS_COMMON_RESERVE_NEXT_PRIORITY = 31001;
        public const int XML_KMWS_COMMON_RESERVE_NEXT_PRIORITY_ATTRIB = 1079577;
        public const int XML_KMWS_COMMON_RESERVE_NEXT_PRIORITY_PARAM = 2128153;
        public const int KMWS_COMMON_DP_ERROR_MODE = 31002;
        public const int XML_KMWS_COMMON_DP_ERROR_MODE_ATTRIB = 1079578;
        public const int XML_KMWS_COMMON_DP_ERROR_MODE_PARAM = 2128154;
        public const int KMWS_SEND_DIRECT_DESTINATION_ENTRY = 30700;
        public const int XML_KMWS_SEND_DIRECT_DESTINATION_ENTRY_ATTRIB = 1079276;
        public const int XML_KMWS_SEND_DIRECT_DESTINATION_ENTRY_PARAM = 2127852;
        public const int KMWS_SEND_DESTINATION_RECALL = 30701;
        public const int XML_KMWS_SEND_DESTINATION_RECALL_ATTRIB = 1079277;
        public const int XML_KMWS_SEND_DESTINATION_RECALL_PARAM = 2127853;
        /// <summary>
        /// The same numbers as SYS_AUTO_SLEEP and SYS_AUTOSLEEP_ACCESS, 5031 and 1053607, under
        /// DEV_ and XML_ names.
        /// </summary>
        public const int DEV_AUTOSLEEP = 5031;
        public const int XML_AUTOSLEEP_ATTRIB = 1053607;
        /// <summary>
        /// Access pairs by the offset (5192 → 1053768), but the param 2104461 lies in the SYS_ high
        /// run, not 2097152 above 5192.
        /// </summary>
        public const int DEV_SLEEPLEVELJOBSEPARATOR = 5192;
        public const int XML_SLEEPLEVELJOBSEPARATOR_ATTRIB = 1053768;
        public const int XML_SLEEPLEVELJOBSEPARATOR_PARAM = 2104461;
        public const int KMWS_SLEEP_LEVEL_RECOVERY_MODE = 30900;
        public const int XML_KMWS_SLEEP_LEVEL_RECOVERY_MODE_ATTRIB = 1079476;
        public const int XML_KMWS_SLEEP_LEVEL_RECOVERY_MODE_PARAM = 2128052;
        public const int KMWS_DIGITAL_NOTE = 30600;
        public const int XML_KMWS_DIGITAL_NOTE_ATTRIB = 1079176;
        public const int XML_KMWS_DIGITAL_NOTE_PARAM = 2127752;
        public const int KMWS_DIGITAL_NOTE_TITLE = 30601;
        public const int XML_KMWS_DIGITAL_NOTE_TITLE_ATTRIB = 1079177;
        public const int KMWS_DIGITAL_NOTE_DISPLAY_ORDER = 30602;
        public const int XML_KMWS_DIGITAL_NOTE_DISPLAY_ORDER_ATTRIB = 1079178;
        public const int XML_KMWS_DIGITAL_NOTE_DISPLAY_ORDER_RANGE = 2127754;
        public const int KMWS_DIGITAL_NOTE_DISPLAY_SETTING = 30603;
        public const int XML_KMWS_DIGITAL_NOTE_DISPLAY_SETTING_ATTRIB = 1079179;
        public const int XML_KMWS_DIGITAL_NOTE_DISPLAY_SETTING_PARAM = 2127755;
        public const int KMWS_DIGITAL_NOTE_TARGET_SCREEN = 30604;
        public const int XML_KMWS_DIGITAL_NOTE_TARGET_SCREEN_ATTRIB = 1079180;
        public const int XML_KMWS_DIGITAL_NOTE_TARGET_SCREEN_PARAM = 2127756;
        public const int KMWS_DIGITAL_NOTE_TYPE = 30605;
        public const int XML_KMWS_DIGITAL_NOTE_TYPE_ATTRIB = 1079181;
        public const int XML_KMWS_DIGITAL_NOTE_TYPE_PARAM = 2127757;
        public const int KMWS_DIGITAL_NOTE_DISPLAY_ON_INFORMATION_BORAD = 30606;
        public const int XML_KMWS_DIGITAL_NOTE_DISPLAY_ON_INFORMATION_BORAD_ATTRIB = 1079182;
        public const int XML_KMWS_DIGITAL_NOTE_DISPLAY_ON_INFORMATION_BORAD_PARAM = 2127758;
        public const int KMWS_DIGITAL_NOTE_BODY = 30607;
        public const int XML_KMWS_DIGITAL_NOTE_BODY_ATTRIB = 1079183;
        /// <summary>
        /// The weekly timer's base, 30008, is declared before the day-of-week and timer bases 30000
        /// to 30007, which precede it numerically.
        /// </summary>
        public const int KMWS_WEEKLYTIMER = 30008;
        public const int XML_KMWS_WEEKLYTIMER_ATTRIB = 1078584;
        public const int XML_KMWS_WEEKLYTIMER_PARAM = 2127160;
        /// <summary>
        /// 2127161 equals 30009 + 2097152, a base no name here holds; it is the only step companion
        /// in the weekly-timer group.
        /// </summary>
        public const int XML_KMWS_WEEKLYTIMER_RETRY_INTERVAL_STEP_UNIT = 2127161;
        public const int KMWS_WEEKLYTIMER_DAY_OF_THE_WEEK = 30000;
        public const int XML_KMWS_WEEKLYTIMER_DAY_OF_THE_WEEK_ATTRIB = 1078576;
        public const int XML_KMWS_WEEKLYTIMER_DAY_OF_THE_WEEK_PARAM = 2127152;
        public const int KMWS_WEEKLYTIMER_ON_TIMER = 30001;
        public const int XML_KMWS_WEEKLYTIMER_ON_TIMER_ATTRIB = 1078577;
        public const int XML_KMWS_WEEKLYTIMER_ON_TIMER_PARAM = 2127153;
        public const int KMWS_WEEKLYTIMER_ON_TIMER_TIME = 30002;
        public const int XML_KMWS_WEEKLYTIMER_ON_TIMER_TIME_ATTRIB = 1078578;
        public const int KMWS_WEEKLYTIMER_OFF_TIMER = 30003;
        public const int XML_KMWS_WEEKLYTIMER_OFF_TIMER_ATTRIB = 1078579;
        public const int XML_KMWS_WEEKLYTIMER_OFF_TIMER_PARAM = 2127155;
        public const int KMWS_WEEKLYTIMER_OFF_TIMER_TIME = 30004;
        public const int XML_KMWS_WEEKLYTIMER_OFF_TIMER_TIME_ATTRIB = 1078580;
        public const int KMWS_WEEKLYTIMER_CONTINUE_TO_RETRY = 30005;
        public const int XML_KMWS_WEEKLYTIMER_CONTINUE_TO_RETRY_ATTRIB = 1078581;
        public const int XML_KMWS_WEEKLYTIMER_CONTINUE_TO_RETRY_PARAM = 2127157;
        public const int KMWS_WEEKLYTIMER_RETRY_TIMES = 30006;
        public const int XML_KMWS_WEEKLYTIMER_RETRY_TIMES_ATTRIB = 1078582;
        public const int XML_KMWS_WEEKLYTIMER_RETRY_TIMES_RANGE = 2127158;
        public const int KMWS_WEEKLYTIMER_RETRY_INTERVAL = 30007;
        public const int XML_KMWS_WEEKLYTIMER_RETRY_INTERVAL_ATTRIB = 1078583;
        public const int XML_KMWS_WEEKLYTIMER_RETRY_INTERVAL_RANGE = 2127159;
        /// <summary>
        /// Panel customisation bases run 30300 to 30314, each with matching _ATTRIB and _PARAM
        /// numbers by both offsets, apart from the order entry's range below.
        /// </summary>
        public const int KMWS_PANEL_CUSTOMIZE_FUNCTION_NAME = 30300;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_NAME_ATTRIB = 1078876;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_NAME_PARAM = 2127452;
        public const int KMWS_PANEL_CUSTOMIZE_DISPLAY_SETTING = 30301;
        public const int XML_KMWS_PANEL_CUSTOMIZE_DISPLAY_SETTING_ATTRIB = 1078877;
        public const int XML_KMWS_PANEL_CUSTOMIZE_DISPLAY_SETTING_PARAM = 2127453;
        public const int KMWS_PANEL_CUSTOMIZE_ORDER = 30302;
        public const int XML_KMWS_PANEL_CUSTOMIZE_ORDER_ATTRIB = 1078878;
        /// <summary>
        /// Spelled _RANG, not _RANGE; the value still equals 30302 + 2097152 = 2127454.
        /// </summary>
        public const int XML_KMWS_PANEL_CUSTOMIZE_ORDER_RANG = 2127454;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_STATUS = 30303;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_STATUS_ATTRIB = 1078879;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_STATUS_PARAM = 2127455;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_HELP = 30304;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_HELP_ATTRIB = 1078880;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_HELP_PARAM = 2127456;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_LANGUAGE = 30305;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_LANGUAGE_ATTRIB = 1078881;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_LANGUAGE_PARAM = 2127457;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_UNIVERSAL_MODE = 30306;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_UNIVERSAL_MODE_ATTRIB = 1078882;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_UNIVERSAL_MODE_PARAM = 2127458;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_PROGRAM = 30307;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_PROGRAM_ATTRIB = 1078883;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_PROGRAM_PARAM = 2127459;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DIGITAL_NOTE = 30308;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DIGITAL_NOTE_ATTRIB = 1078884;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DIGITAL_NOTE_PARAM = 2127460;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_SYSTEM_MENU = 30309;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_SYSTEM_MENU_ATTRIB = 1078885;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_SYSTEM_MENU_PARAM = 2127461;
        public const int KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DEVICE_INFORMATION = 30310;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DEVICE_INFORMATION_ATTRIB = 1078886;
        public const int XML_KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DEVICE_INFORMATION_PARAM = 2127462;
        public const int KMWS_PANEL_CUSTOMIZE_BACKGROUND = 30311;
        public const int XML_KMWS_PANEL_CUSTOMIZE_BACKGROUND_ATTRIB = 1078887;
        public const int XML_KMWS_PANEL_CUSTOMIZE_BACKGROUND_PARAM = 2127463;
        public const int KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_COPY = 30312;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_COPY_ATTRIB = 1078888;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_COPY_PARAM = 2127464;
        public const int KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_SEND = 30313;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_SEND_ATTRIB = 1078889;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_SEND_PARAM = 2127465;
        public const int KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_FAX = 30314;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_FAX_ATTRIB = 1078890;
        public const int XML_KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_FAX_PARAM = 2127466;
        public const int KMWS_COMMON_REMOTE_PRINTING = 31003;
        public const int XML_KMWS_COMMON_REMOTE_PRINTING_ATTRIB = 1079579;
        public const int XML_KMWS_COMMON_REMOTE_PRINTING_PARAM = 2128155;
        /// <summary>
        /// Audit log entries take bases 30500 to 30519 in four blocks of five for job log history,
        /// access log, device operation log and security communication log. Recipient and subject
        /// entries have _ATTRIB only, auto sending has a _PARAM, and each log count uses _RANGE.
        /// </summary>
        public const int KMWS_AUDIT_LOG_JOB_LOG_HISTORY_RECIPIENT_E_MAIL_ADDRESS = 30500;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_RECIPIENT_E_MAIL_ADDRESS_ATTRIB = 1079076;
        public const int KMWS_AUDIT_LOG_JOB_LOG_HISTORY_SUBJECT = 30501;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_SUBJECT_ATTRIB = 1079077;
        public const int KMWS_AUDIT_LOG_JOB_LOG_HISTORY_AUTO_SENDING = 30502;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_AUTO_SENDING_ATTRIB = 1079078;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_AUTO_SENDING_PARAM = 2127654;
        public const int KMWS_AUDIT_LOG_JOB_LOG_HISTORY_JOBS = 30503;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_JOBS_ATTRIB = 1079079;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_JOBS_RANGE = 2127655;
        public const int KMWS_AUDIT_LOG_JOB_LOG_HISTORY_CONTENTS = 30504;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_CONTENTS_ATTRIB = 1079080;
        public const int XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_CONTENTS_PARAM = 2127656;
        public const int KMWS_AUDIT_LOG_ACCESS_LOG = 30505;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_ATTRIB = 1079081;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_PARAM = 2127657;
        public const int KMWS_AUDIT_LOG_ACCESS_LOG_RECIPIENT_E_MAIL_ADDRESS = 30506;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_RECIPIENT_E_MAIL_ADDRESS_ATTRIB = 1079082;
        public const int KMWS_AUDIT_LOG_ACCESS_LOG_SUBJECT = 30507;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_SUBJECT_ATTRIB = 1079083;
        public const int KMWS_AUDIT_LOG_ACCESS_LOG_AUTO_SENDING = 30508;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_AUTO_SENDING_ATTRIB = 1079084;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_AUTO_SENDING_PARAM = 2127660;
        public const int KMWS_AUDIT_LOG_ACCESS_LOG_LOGS = 30509;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_LOGS_ATTRIB = 1079085;
        public const int XML_KMWS_AUDIT_LOG_ACCESS_LOG_LOGS_RANGE = 2127661;
        public const int KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG = 30510;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_ATTRIB = 1079086;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_PARAM = 2127662;
        public const int KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_RECIPIENT_E_MAIL_ADDRESS = 30511;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_RECIPIENT_E_MAIL_ADDRESS_ATTRIB = 1079087;
        public const int KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_SUBJECT = 30512;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_SUBJECT_ATTRIB = 1079088;
        public const int KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_AUTO_SENDING = 30513;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_AUTO_SENDING_ATTRIB = 1079089;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_AUTO_SENDING_PARAM = 2127665;
        public const int KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_LOGS = 30514;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_LOGS_ATTRIB = 1079090;
        public const int XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_LOGS_RANGE = 2127666;
        public const int KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG = 30515;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_ATTRIB = 1079091;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_PARAM = 2127667;
        public const int KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_RECIPIENT_E_MAIL_ADDRESS = 30516;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_RECIPIENT_E_MAIL_ADDRESS_ATTRIB = 1079092;
        public const int KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_SUBJECT = 30517;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_SUBJECT_ATTRIB = 1079093;
        public const int KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_AUTO_SENDING = 30518;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_AUTO_SENDING_ATTRIB = 1079094;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_AUTO_SENDING_PARAM = 2127670;
        public const int KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_LOGS = 30519;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_LOGS_ATTRIB = 1079095;
        public const int XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_LOGS_RANGE = 2127671;
        public const int KMWS_DEFAULT_OPERATION_IS_FIERY_AVAILABLE = 30801;
        public const int XML_KMWS_DEFAULT_OPERATION_IS_FIERY_AVAILABLE_ATTRIB = 1079377;
        public const int XML_KMWS_DEFAULT_OPERATION_IS_FIERY_AVAILABLE_PARAM = 2127953;
        /// <summary>
        /// Base 40003 is the only base in the 40000s, and its companions still follow both offsets,
        /// 2137155 and 1088579; here _VALUES is declared before _ACCESS.
        /// </summary>
        public const int KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE = 40003;
        public const int KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE_VALUES = 2137155;
        public const int KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE_ACCESS = 1088579;
        /// <summary>
        /// Access pairs by the offset (6700 → 1055276), but the values number 2104361 lies in the
        /// SYS_ high run, as with the other low-numbered bases.
        /// </summary>
        public const int DEV_AUTHENTICATIONMODE = 6700;
        public const int DEV_AUTHENTICATIONMODE_VALUES = 2104361;
        public const int DEV_AUTHENTICATIONMODE_ACCESS = 1055276;
        /// <summary>
        /// The AirPrint entries 10350 to 10354 follow both offsets; enable and geolocation use
        /// _VALUES, while latitude, longitude and altitude use _RANGE.
        /// </summary>
        public const int KMWS_AIRPRINT_ENABLE = 10350;
        public const int KMWS_AIRPRINT_ENABLE_ACCESS = 1058926;
        public const int KMWS_AIRPRINT_ENABLE_VALUES = 2107502;
        public const int KMWS_AIRPRINT_GEOLOCATION = 10351;
        public const int KMWS_AIRPRINT_GEOLOCATION_ACCESS = 1058927;
        public const int KMWS_AIRPRINT_GEOLOCATION_VALUES = 2107503;
        public const int KMWS_AIRPRINT_LATITUDE = 10352;
        public const int KMWS_AIRPRINT_LATITUDE_ACCESS = 1058928;
        public const int KMWS_AIRPRINT_LATITUDE_RANGE = 2107504;
        public const int KMWS_AIRPRINT_LONGITUDE = 10353;
        public const int KMWS_AIRPRINT_LONGITUDE_ACCESS = 1058929;
        public const int KMWS_AIRPRINT_LONGITUDE_RANGE = 2107505;
        public const int KMWS_AIRPRINT_ALTITUDE = 10354;
        public const int KMWS_AIRPRINT_ALTITUDE_ACCESS = 1058930;
        public const int KMWS_AIRPRINT_ALTITUDE_RANGE = 2107506;

        public const int TEST_PURPOSE = 5113;   //機械本体表記の変更(自機情報詳細 シリアル番号)
        #pragma warning restore 1591
    }
}
