namespace mm50app.Properties {


    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("mm50app.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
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
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _1382_cogs {
            get {
                object obj = ResourceManager.GetObject("1382_cogs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap _1532_Flag_system_yellow {
            get {
                object obj = ResourceManager.GetObject("1532_Flag_system_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap base_calendar_32 {
            get {
                object obj = ResourceManager.GetObject("base_calendar_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap book_Thesaurus_32 {
            get {
                object obj = ResourceManager.GetObject("book_Thesaurus_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ButtonImageImport {
            get {
                object obj = ResourceManager.GetObject("ButtonImageImport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Calculator {
            get {
                object obj = ResourceManager.GetObject("Calculator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Find_5650 {
            get {
                object obj = ResourceManager.GetObject("Find_5650", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FindResults_16x {
            get {
                object obj = ResourceManager.GetObject("FindResults_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap hokenshidow_32 {
            get {
                object obj = ResourceManager.GetObject("hokenshidow-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (アイコン) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon MM4_0アイコン_四葉A {
            get {
                object obj = ResourceManager.GetObject("MM4_0アイコン_四葉A", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mm50Log {
            get {
                object obj = ResourceManager.GetObject("mm50Log", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mm60Logo {
            get {
                object obj = ResourceManager.GetObject("mm60Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mm70Logo {
            get {
                object obj = ResourceManager.GetObject("mm70Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Network_Map {
            get {
                object obj = ResourceManager.GetObject("Network_Map", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap otheroptions {
            get {
                object obj = ResourceManager.GetObject("otheroptions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Repeat {
            get {
                object obj = ResourceManager.GetObject("Repeat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap RepeatHS {
            get {
                object obj = ResourceManager.GetObject("RepeatHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject("search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Search_48x {
            get {
                object obj = ResourceManager.GetObject("Search_48x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SearchMember {
            get {
                object obj = ResourceManager.GetObject("SearchMember", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Settings_24x {
            get {
                object obj = ResourceManager.GetObject("Settings_24x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Settings_48x {
            get {
                object obj = ResourceManager.GetObject("Settings_48x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StatusHelp_cyan_48x {
            get {
                object obj = ResourceManager.GetObject("StatusHelp_cyan_48x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StatusInformation_48x {
            get {
                object obj = ResourceManager.GetObject("StatusInformation_48x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TableGroup_48x {
            get {
                object obj = ResourceManager.GetObject("TableGroup_48x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Users {
            get {
                object obj = ResourceManager.GetObject("Users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WPFResourceDictionary_48x {
            get {
                object obj = ResourceManager.GetObject("WPFResourceDictionary_48x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (ビットマップ) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 玉ねぎアイコン48 {
            get {
                object obj = ResourceManager.GetObject("玉ねぎアイコン48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   (アイコン) というローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon 白背景 {
            get {
                object obj = ResourceManager.GetObject("白背景", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
