namespace MSTE.MultisetTemplateEditorUtilites.Resources {
    /// <summary>
    ///   その他の項目のうち、厳密に型指定された文字列などのローカライズ済み文字列を検索するための、リソース参照クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen または Visual Studio のようなツールを使用して
    // 自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に ResGen を実行し直すか、
    // または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MSTE.MultisetTemplateEditorUtilites.Resources.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての resource lookup ルックアップの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ローカライズされた admin のような文字列を検索します。
        /// </summary>
        internal static string acl_admin {
            get {
                return ResourceManager.GetString("acl_admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた user のような文字列を検索します。
        /// </summary>
        internal static string acl_user {
            get {
                return ResourceManager.GetString("acl_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた Cannot read data from the file. のような文字列を検索します。
        /// </summary>
        internal static string can_not_read_data_from_file {
            get {
                return ResourceManager.GetString("can_not_read_data_from_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 設定 のような文字列を検索します。
        /// </summary>
        internal static string config_page_title {
            get {
                return ResourceManager.GetString("config_page_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 差分確認 のような文字列を検索します。
        /// </summary>
        internal static string confirm_page_title {
            get {
                return ResourceManager.GetString("confirm_page_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた Fax のような文字列を検索します。
        /// </summary>
        internal static string fax_box {
            get {
                return ResourceManager.GetString("fax_box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた Fax ポーリング のような文字列を検索します。
        /// </summary>
        internal static string fax_polling_box {
            get {
                return ResourceManager.GetString("fax_polling_box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた Файл открыт. Завершите операции, выполняемые над файлом на другой задаче. のような文字列を検索します。
        /// </summary>
        internal static string fileIsOpen {
            get {
                return ResourceManager.GetString("fileIsOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 選択したファイルは同時に別のアプリケーションや OS で開かれているため、ファイルが出力されていない可能性があります。 ファイルの名前や保存先は全て入力されていますか? のような文字列を検索します。
        /// </summary>
        internal static string fileIsOpenForSave {
            get {
                return ResourceManager.GetString("fileIsOpenForSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた Cannot find the file. のような文字列を検索します。
        /// </summary>
        internal static string fileNotFoundError {
            get {
                return ResourceManager.GetString("fileNotFoundError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた このアプリケーションを終了してもよろしいですか？ のような文字列を検索します。
        /// </summary>
        internal static string isCloseWithoutSaving {
            get {
                return ResourceManager.GetString("isCloseWithoutSaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 読み込んだテンプレートを上書きして保存しますか？ のような文字列を検索します。
        /// </summary>
        internal static string isSaveCurrentTemplate {
            get {
                return ResourceManager.GetString("isSaveCurrentTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 外国語製品は、日本語横 40 文字×縦 6 行で表示できます。 40 文字以上の場合は、途中で切れて端数は次行で表示されます。 6 行以上の場合は切り捨てられます。 のような文字列を検索します。
        /// </summary>
        internal static string keisyou_0 {
            get {
                return ResourceManager.GetString("keisyou_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 外国語製品の場合は、大文字に変換して登録してください のような文字列を検索します。
        /// </summary>
        internal static string keisyou_1 {
            get {
                return ResourceManager.GetString("keisyou_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた ユーザー名から生成します のような文字列を検索します。
        /// </summary>
        internal static string keisyou_2 {
            get {
                return ResourceManager.GetString("keisyou_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた ユーザー名を入力します のような文字列を検索します。
        /// </summary>
        internal static string keisyou_3 {
            get {
                return ResourceManager.GetString("keisyou_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた local user のような文字列を検索します。
        /// </summary>
        internal static string local_user {
            get {
                return ResourceManager.GetString("local_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた MailAddress のような文字列を検索します。
        /// </summary>
        internal static string MailAddress {
            get {
                return ResourceManager.GetString("MailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた Outlookアドレス帳のフォルダ名を入力してください のような文字列を検索します。
        /// </summary>
        internal static string map_name_message {
            get {
                return ResourceManager.GetString("map_name_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた mapping column のような文字列を検索します。
        /// </summary>
        internal static string mapped_column_str {
            get {
                return ResourceManager.GetString("mapped_column_str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 出力用 CSV ファイル(*.csv)|*.csv のような文字列を検索します。
        /// </summary>
        internal static string MsCsvFileFilter {
            get {
                return ResourceManager.GetString("MsCsvFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた この設定は既に Multi-Set に含まれています のような文字列を検索します。
        /// </summary>
        internal static string msFeatureExists {
            get {
                return ResourceManager.GetString("msFeatureExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 他の Multi-Set Template Editor の間では互換性があるようですが、サポート外の Multi-Set です of same family のような文字列を検索します。
        /// </summary>
        internal static string msNotSupportedFeature {
            get {
                return ResourceManager.GetString("msNotSupportedFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた この設定を機器から削除しますか? のような文字列を検索します。
        /// </summary>
        internal static string mste_delete_feature {
            get {
                return ResourceManager.GetString("mste_delete_feature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた \doc\mste_help_USA.htm のような文字列を検索します。
        /// </summary>
        internal static string mste_help_path {
            get {
                return ResourceManager.GetString("mste_help_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた クローンファイル(*.xc)|*.xc のような文字列を検索します。
        /// </summary>
        internal static string MsXCFileFilter {
            get {
                return ResourceManager.GetString("MsXCFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた XML ファイル(*.xml)|*.xml のような文字列を検索します。
        /// </summary>
        internal static string MsXmlFileFilter {
            get {
                return ResourceManager.GetString("MsXmlFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた ZIP file(*.zip)|*.zip のような文字列を検索します。
        /// </summary>
        internal static string MsZipFileFilter {
            get {
                return ResourceManager.GetString("MsZipFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた network user のような文字列を検索します。
        /// </summary>
        internal static string network_user {
            get {
                return ResourceManager.GetString("network_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 外部アプリケーションから読み込んだデータには制約事項の違反が含まれていることがあるため、内容に十分注意してご使用ください。 のような文字列を検索します。
        /// </summary>
        internal static string newly_imported {
            get {
                return ResourceManager.GetString("newly_imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた このファイルは、アドレス帳ファイルではありません。 のような文字列を検索します。
        /// </summary>
        internal static string not_valid_address_book_file {
            get {
                return ResourceManager.GetString("not_valid_address_book_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた このファイルは、文書保存ファイルではありません。 のような文字列を検索します。
        /// </summary>
        internal static string not_valid_document_box_file {
            get {
                return ResourceManager.GetString("not_valid_document_box_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた このファイルは、ユーザーリストファイルではありません。 のような文字列を検索します。
        /// </summary>
        internal static string not_valid_user_list_file {
            get {
                return ResourceManager.GetString("not_valid_user_list_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 設定 のような文字列を検索します。
        /// </summary>
        internal static string settings_title {
            get {
                return ResourceManager.GetString("settings_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 内蔵ドキュメント管理/配布の設定ファイルは、拡張子が「.xc」でないといけません。 のような文字列を検索します。
        /// </summary>
        internal static string specify_csv_file {
            get {
                return ResourceManager.GetString("specify_csv_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた ユーザー のような文字列を検索します。
        /// </summary>
        internal static string user_box {
            get {
                return ResourceManager.GetString("user_box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた UserNameKana のような文字列を検索します。
        /// </summary>
        internal static string UserNameKana {
            get {
                return ResourceManager.GetString("UserNameKana", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた バージョン のような文字列を検索します。
        /// </summary>
        internal static string version {
            get {
                return ResourceManager.GetString("version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた The file you selected is not a valid Device Used Counters XML file. のような文字列を検索します。
        /// </summary>
        internal static string xmlFileIsInvalid {
            get {
                return ResourceManager.GetString("xmlFileIsInvalid", resourceCulture);
            }
        }
    }
}
