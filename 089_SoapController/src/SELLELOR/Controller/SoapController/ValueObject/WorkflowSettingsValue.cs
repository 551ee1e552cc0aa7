/*
 * WorkflowSettingsValue holds the settings of one workflow as plain get/set properties: number,
 * name, owner, publicity, destination share (address, folder, login), index items, scan mode and
 * per-mode output settings. The nested enums mostly reserve 0 for NotSet, so a fresh object or
 * zeroed struct reads as "not set"; ExposureLevel and ACCESS_PERMISSION are the exceptions. Many
 * enums also define alias names that share a value with a main member, so two differently spelled
 * names can compare equal.
 */
using System;
using System.Collections.Generic;

namespace SELLELOR.Controller.SoapController.ValueObject
{
	/// <summary>
	/// Fields start at their language defaults: strings and WorkFlowList are null, enums are 0, the
	/// three settings structs have all members zeroed, and both Specified flags are false.
	/// </summary>
	public class WorkflowSettingsValue
	{
		#region Type Definitions

		/// <summary>The publicity combo's positions as the dialog's older revision names them.</summary>
		public enum ACCESS_PERMISSION
		{
			/// <summary>
			/// The numbering differs from AccessPermission. FREE is 0 here but Free is 1 there, so
			/// casting FREE to AccessPermission by its integer gives NotSet.
			/// </summary>
			FREE = 0,
			PUBLIC = 1,
		}

		/// <summary>アクセス許可設定</summary>
		public enum AccessPermission
		{
			/// <summary>
			/// The aliases add no new values. Allow == Free (1) and Privateallow == Password (2)
			/// both hold.
			/// </summary>
			NotSet = 0,
			/// <summary>設定なし</summary>
			Free = 1,
			/// <summary>パスワードあり</summary>
			Password = 2,
			// the spellings of the dialog's older revision
			Allow = Free, Privateallow = Password,
		}

		/// <summary>色違い原稿</summary>
		public struct BlackAndWhite
		{
			/// <summary>ファイル形式</summary>
			public FileType fileType;
			/// <summary>原稿種類</summary>
			public OriginalImage originalImage;
		}

		/// <summary>
		/// These are the output settings for color or grayscale scans. Unlike BlackAndWhite, they
		/// also carry a JPEG quality.
		/// </summary>
		public struct ColorGrayscale
		{
			public FileType fileType;
			/// <summary>jpeg画質</summary>
			public JpegImage jpegImage;
			/// <summary>原稿種類</summary>
			public OriginalImage originalImage;
		}

		/// <summary>共通の設定</summary>
		public struct CommonSettings
		{
			/// <summary>解像度</summary>
			public Resolution resolution;
			/// <summary>1ページごとに出力</summary>
			public OnOff bOutputPerPage;
			/// <summary>ファイル名</summary>
			public string sFileName;
			/// <summary>読み取り継続</summary>
			public OnOff bContinueScan;
			/// <summary>原稿サイズ</summary>
			public OriginalSize originalSize;
			/// <summary>原稿方向</summary>
			public OriginalOrientation originalOrientation;
			/// <summary>原稿綴じ方向</summary>
			public DuplexMode duplexMode;
			/// <summary>原稿濃度調整</summary>
			public ExposureLevel exposureLevel;
			/// <summary>送信サイズ</summary>
			public SendingSize sendingSize;
		}

		/// <summary>綴じ方向</summary>
		public enum DuplexMode
		{
			NotSet = 0,
			/// <summary>片面</summary>
			Simplex = 1,
			/// <summary>両面(予備綴じ)</summary>
			Duplex = 2,
			/// <summary>製本(予備のど)</summary>
			Book = 3,
		}

		/// <summary>濃度調整詳細</summary>
		public enum ExposureLevel
		{
			/// <summary>
			/// The values are implicit and count up from 0. AUTO is 0, NEGATIVE_7 is 1, NEUTRAL_0
			/// is 15 and POSITIVE_7 is 29. A zeroed CommonSettings therefore reads as AUTO, since
			/// there is no NotSet member.
			/// </summary>
			AUTO,
			NEGATIVE_7,
			NEGATIVE_6_5,
			NEGATIVE_6,
			NEGATIVE_5_5,
			NEGATIVE_5,
			NEGATIVE_4_5,
			NEGATIVE_4,
			NEGATIVE_3_5,
			NEGATIVE_3,
			NEGATIVE_2_5,
			NEGATIVE_2,
			NEGATIVE_1_5,
			NEGATIVE_1,
			NEGATIVE_0_5,
			NEUTRAL_0,
			POSITIVE_0_5,
			POSITIVE_1,
			POSITIVE_1_5,
			POSITIVE_2,
			POSITIVE_2_5,
			POSITIVE_3,
			POSITIVE_3_5,
			POSITIVE_4,
			POSITIVE_4_5,
			POSITIVE_5,
			POSITIVE_5_5,
			POSITIVE_6,
			POSITIVE_6_5,
			POSITIVE_7,
		};

		/// <summary>ファイル形式</summary>
		public enum FileType
		{
			/// <summary>
			/// PDF_Multipage equals HIGHCOMPRESSEDPDF (4), not PDF (2). MULTITIFF is simply TIFF
			/// (1).
			/// </summary>
			NotSet = 0,
			TIFF = 1,
			PDF = 2,
			JPEG = 3,
			HIGHCOMPRESSEDPDF = 4,
			// the spellings of the dialog's older revision
			NONDATA = NotSet, MULTITIFF = TIFF, PDF_Multipage = HIGHCOMPRESSEDPDF,
		}

		/// <summary>読み取りモード</summary>
		public enum ImageMode
		{
			/// <summary>
			/// The aliases are not all what they seem. COLOR equals FullColor (1) but Color equals
			/// Auto (4). FullColor_Photo equals AutoBlackAndWhite (5) and Decide_by_software_Apps
			/// equals AutoGrayScale (6).
			/// </summary>
			NotSet = 0,
			/// <summary>フルカラー</summary>
			FullColor = 1,
			/// <summary>グレースケール</summary>
			GrayScale = 2,
			/// <summary>白黒</summary>
			BlackAndWhite = 3,
			/// <summary>自動判別</summary>
			Auto = 4,
			/// <summary>白黒 自動判別</summary>
			AutoBlackAndWhite = 5,
			/// <summary>グレースケール 自動判別</summary>
			AutoGrayScale = 6,
			// the spellings of the dialog's older revision
			BWBinary = BlackAndWhite, BLACKANDWHITE1 = BlackAndWhite, Grayscale = GrayScale, GRAYSCALE = GrayScale, COLOR = FullColor, AUTO = Auto, Color = Auto, FullColor_Photo = AutoBlackAndWhite, Decide_by_software_Apps = AutoGrayScale,
		}

		/// <summary>カテゴリ</summary>
		public enum IndexCategory
		{
			/// <summary>
			/// The ITEM_CATEGORY_* aliases reuse values 1 to 4 in order. For example,
			/// ITEM_CATEGORY_TEXT equals SettingDataAndTime (4), so after storing it a comparison
			/// with the DATE alias is true.
			/// </summary>
			NotSet = 0,
			ItemSelection = 1,
			EnterComment = 2,
			EnterNumber = 3,
			SettingDataAndTime = 4,
			// the spellings of the dialog's older revision
			NONDATA = NotSet, ITEM = ItemSelection, ALPHABET = EnterComment, NUMBER = EnterNumber, DATE = SettingDataAndTime, ITEM_CATEGORY_PATIENTNAME = ItemSelection, ITMEM_CATEGORY_PATIENTID1 = EnterComment, ITEM_CATEGORY_ACCESSIONNO = EnterNumber, ITEM_CATEGORY_TEXT = SettingDataAndTime,
		}

		/// <summary>jpeg画質</summary>
		public enum JpegImage
		{
			/// <summary>
			/// The word aliases map in order onto 1 to 5: LOW is POSITIVE_1 and HIGH is POSITIVE_5.
			/// </summary>
			NotSet = 0,
			POSITIVE_1 = 1,
			POSITIVE_2 = 2,
			POSITIVE_3 = 3,
			POSITIVE_4 = 4,
			POSITIVE_5 = 5,
			// the spellings of the dialog's older revision
			NONDATA = NotSet, LOW = POSITIVE_1, MIDDLE_LOW = POSITIVE_2, MIDDLE = POSITIVE_3, MIDDLE_HIGH = POSITIVE_4, HIGH = POSITIVE_5,
		}

		/// <summary>ON/OFF</summary>
		public enum OnOff
		{
			/// <summary>
			/// Off is 2, not 0. A zeroed field reads as NotSet, so a test of "!= On" does not tell
			/// Off apart from NotSet.
			/// </summary>
			NotSet = 0,
			On = 1,
			Off = 2,
			// the spellings of the dialog's older revision
			NONDATA = NotSet, ON = On, OFF = Off,
		}

		/// <summary>原稿種類</summary>
		public enum OriginalImage
		{
			/// <summary>
			/// AUTO is an alias of NotSet (0), so a zeroed originalImage compares equal to AUTO.
			/// LINRART equals FOR_OCR (4).
			/// </summary>
			NotSet = 0,
			TEXT = 1,
			TEXT_AND_PHOTO = 2,
			PHOTO = 3,
			FOR_OCR = 4,
			// the spellings of the dialog's older revision
			AUTO = NotSet, TEXTPHOTO = TEXT_AND_PHOTO, PICTURE = PHOTO, LINRART = FOR_OCR,
		}

		/// <summary>原稿方向</summary>
		public enum OriginalOrientation
		{
			NotSet = 0,
			/// <summary>原稿の上を上</summary>
			TopEdgeTop = 1,
			/// <summary>原稿の左を上</summary>
			TopEdgeLeft = 2,
		}

		/// <summary>原稿サイズ</summary>
		public enum OriginalSize
		{
			/// <summary>
			/// The numbering matches SendingSize only up to A4 (3). A5 is 5 here but 4 in
			/// SendingSize, and the _R and CUSTOM sizes exist only here, so converting between the
			/// two enums must go by name, not by integer.
			/// </summary>
			NotSet = 0,
			Auto = 1,
			A3 = 2,
			A4 = 3,
			A4_R = 4,
			A5 = 5,
			A5_R = 6,
			A6 = 7,
			B4 = 8,
			B5 = 9,
			B5_R = 10,
			B6 = 11,
			B6_R = 12,
			LEDGER = 13,
			LETTER = 14,
			LETTER_R = 15,
			LEGAL = 16,
			STATEMENT = 17,
			STATEMENT_R = 18,
			_11_X_15 = 19,
			_8_5_X_13_5 = 20,
			OFICIO_II = 21,
			FOLIO = 22,
			_8K = 23,
			_16K = 24,
			_16K_R = 25,
			HAGAKI = 26,
			OUFUKU_HAGAKI = 27,
			CUSTOM = 28,
			ENVELOPE_MONARCH = 29,
			ENVELOPE_10 = 30,
			ENVELOPE_9 = 31,
			ENVELOPE_6 = 32,
			ENVELOPE_DL = 33,
			ENVELOPE_C5 = 34,
			EXECUTIVE = 35,
			B5_ISO = 36,
			YOUKEI_2 = 37,
			YOUKEI_4 = 38,
		}

		/// <summary>ワークフローの所有者設定</summary>
		public enum OwnerType
		{
			NotSet = 0,
			/// <summary>本機</summary>
			Local = 1,
			/// <summary>ネットワーク上の他の機器</summary>
			Network = 2,
		}
	
		/// <summary>公開設定</summary>
		public enum Publicity
		{
			/// <summary>
			/// PUBLIC and GROUP both equal Published (2), and ADMIN equals None (1). Once stored,
			/// PUBLIC and GROUP cannot be told apart.
			/// </summary>
			NotSet = 0,
			/// <summary>非公開</summary>
			None = 1,
			/// <summary>公開</summary>
			Published = 2,
			// the spellings of the dialog's older revision
			No = None, Yes = Published, ADMIN = None, PUBLIC = Published, GROUP = Published,
		}

		/// <summary>解像度</summary>
		public enum Resolution
		{
			/// <summary>
			/// DPI200 and EDPI_200 both equal Resolution200X200 (2). EDPI_100 maps to
			/// Resolution200X100 (1), and no DPI alias exists for it.
			/// </summary>
			NotSet = 0,
			Resolution200X100 = 1,
			Resolution200X200 = 2,
			Resolution200X400 = 3,
			Resolution300X300 = 4,
			Resolution400X400 = 5,
			Resolution600X600 = 6,
			// the spellings of the dialog's older revision
			DPI200 = Resolution200X200, DPI300 = Resolution300X300, DPI400 = Resolution400X400, DPI600 = Resolution600X600, EDPI_100 = Resolution200X100, EDPI_200 = Resolution200X200, EDPI_300 = Resolution300X300, EDPI_400 = Resolution400X400, EDPI_600 = Resolution600X600,
		}

		/// <summary>送信サイズ</summary>
		public enum SendingSize
		{
			/// <summary>
			/// SAME_AS_ORIGINAL takes value 1, the slot that Auto holds in OriginalSize.
			/// </summary>
			NotSet = 0,
			SAME_AS_ORIGINAL = 1,
			A3 = 2,
			A4 = 3,
			A5 = 4,
			A6 = 5,
			B4 = 6,
			B5 = 7,
			B6 = 8,
			LEDGER = 9,
			LETTER = 10,
			LEGAL = 11,
			STATEMENT = 12,
			_11_X_15 = 13,
			_8_5_X_13_5 = 14,
			OFICIO_II = 15,
			FOLIO = 16,
			_8K = 17,
			_16K = 18,
			HAGAKI = 19,
			OUFUKU_HAGAKI = 20,
			ENVELOPE_MONARCH = 21,
			ENVELOPE_10 = 22,
			ENVELOPE_9 = 23,
			ENVELOPE_6 = 24,
			ENVELOPE_DL = 25,
			ENVELOPE_C5 = 26,
			EXECUTIVE = 27,
			B5_ISO = 28,
			YOUKEI_2 = 29,
			YOUKEI_4 = 30,
		}

		/// <summary>インデックス情報</summary>
		public struct WorkflowData
		{
			/// <summary>インデックスカテゴリ</summary>
			public IndexCategory indexCategory;
			/// <summary>アイテム名</summary>
			public string sItemName;
			/// <summary>入力メッセージ</summary>
			public string sInstructionMessage;
			/// <summary>複数選択設定</summary>
			public OnOff bMultipleSelected;
			/// <summary>必ず選択</summary>
			public OnOff bMustSelect;
			/// <summary>新規を設定</summary>
			public OnOff bNewItem;
			/// <summary>この項目を使うときの入力内容</summary>
			public List< string > itemDataList;
		}
		#endregion

		/// <summary>
		/// The number is 0 until assigned; the class itself does no numbering.
		/// </summary>
		private int iWorkflowNumber;
		/// <summary>ワークフロー番号</summary>
		public int WorkflowNumber
		{
			get { return iWorkflowNumber; }
			set { iWorkflowNumber = value; }
		}

		private string sWorkflowName;
		/// <summary>ワークフロー名</summary>
		public string WorkflowName
		{
			get { return sWorkflowName; }
			set { sWorkflowName = value; }
		}

		private string sOwnerName;
		/// <summary>所有者</summary>
		public string OwnerName
		{
			get { return sOwnerName; }
			set { sOwnerName = value; }
		}

		private Publicity publicity;
		/// <summary>公開設定</summary>
		public Publicity PublicityData
		{
			get { return publicity; }
			set { publicity = value; }
		}

		private string sSharePassword;
		/// <summary>Shareパスワード</summary>
		public string SharePassword
		{
			get { return sSharePassword; }
			set { sSharePassword = value; }
		}
		
		private string sAddress;
		/// <summary>IPアドレス</summary>
		public string IPAddress
		{
			get { return sAddress; }
			set { sAddress = value; }
		}
		
		private string sShareFolder;
		/// <summary>共有先フォルダ</summary>
		public string ShareFolder
		{
			get { return sShareFolder; }
			set { sShareFolder = value; }
		}

		private string sLoginUserName;
		/// <summary>ログイン先ユーザー名</summary>
		public string LoginUserName
		{
			get { return sLoginUserName; }
			set { sLoginUserName = value; }
		}

		private string sLoginPassword;
		/// <summary>ログイン先ユーザーパスワード</summary>
		public string LoginPassword
		{
			get { return sLoginPassword; }
			set { sLoginPassword = value; }
		}

		/// <summary>
		/// No list is created here, so WorkFlowList is null until assigned. Code adding index items
		/// must assign a list first.
		/// </summary>
		private List< WorkflowData > workflowData;
		/// <summary>インデックス情報</summary>
		public List< WorkflowData > WorkFlowList
		{
			get { return workflowData; }
			set { workflowData = value; }
		}

		private ImageMode imageMode;
		/// <summary>読み取りモード</summary>
		public ImageMode ImageModeData
		{
			get { return imageMode; }
			set { imageMode = value; }
		}

		/// <summary>
		/// CommonSettings is a struct, so this getter returns a copy. A line such as
		/// CommonSettingsData.resolution = x does not compile. Read the value, change the copy,
		/// then assign it back.
		/// </summary>
		private CommonSettings commonSettings;
		/// <summary>共通の設定</summary>
		public CommonSettings CommonSettingsData
		{
			get { return commonSettings; }
			set { commonSettings = value; }
		}

		/// <summary>
		/// This is a struct too. Change a copy and assign it back through the setter, as with
		/// CommonSettingsData.
		/// </summary>
		private BlackAndWhite blackAndWhite;
		/// <summary>色違い原稿</summary>
		public BlackAndWhite BlackAndWhiteData
		{
			get { return blackAndWhite; }
			set { blackAndWhite = value; }
		}

		/// <summary>
		/// This is a struct as well. Edits must go through a copy that is then reassigned.
		/// </summary>
		private ColorGrayscale colorGrayscale;
		/// <summary>フルカラー・グレースケール</summary>
		public ColorGrayscale ColorGrayscaleData
		{
			get { return colorGrayscale; }
			set { colorGrayscale = value; }
		}

		private AccessPermission accessPermission;
		/// <summary>アクセス許可設定</summary>
		public AccessPermission AccessPermissionData
		{
			get { return accessPermission; }
			set { accessPermission = value; }
		}

		private OwnerType ownerType;
		/// <summary>ワークフローの所有者設定</summary>
		public OwnerType OwnerTypeData
		{
			get { return ownerType; }
			set { ownerType = value; }
		}

		/// <summary>
		/// The flag is false by default and is set only through the property. No other member here
		/// reads or sets it.
		/// </summary>
		private bool bWorkflowPasswordSpecified = false;
		/// <summary>WorkflowPasswordが有効かどうか</summary>
		public bool WorkflowPasswordSpecified
		{
			get { return bWorkflowPasswordSpecified; }
			set { bWorkflowPasswordSpecified = value; }
		}

		private bool bLoginUserPasswordSpecified = false;
		/// <summary>LoginUserPasswordが有効かどうか</summary>
		public bool LoginUserPasswordSpecified
		{
			get { return bLoginUserPasswordSpecified; }
			set { bLoginUserPasswordSpecified = value; }
		}
	}
}
