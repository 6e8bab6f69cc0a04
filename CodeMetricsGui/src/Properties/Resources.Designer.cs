namespace CodeMetricsGui.Properties {
    /// <summary>
    ///  ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen、または Visual Studio のようなツールを使用して
    // 自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///  このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CodeMetricsGui.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し、
        ///  現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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

        internal static string Gui_01 {
            get {
                return ResourceManager.GetString("Gui_01", resourceCulture);
            }
        }

        internal static string Gui_02 {
            get {
                return ResourceManager.GetString("Gui_02", resourceCulture);
            }
        }

        internal static string Gui_03 {
            get {
                return ResourceManager.GetString("Gui_03", resourceCulture);
            }
        }

        internal static string Gui_04 {
            get {
                return ResourceManager.GetString("Gui_04", resourceCulture);
            }
        }

        internal static string Gui_05 {
            get {
                return ResourceManager.GetString("Gui_05", resourceCulture);
            }
        }

        internal static string Gui_06 {
            get {
                return ResourceManager.GetString("Gui_06", resourceCulture);
            }
        }

        internal static string Gui_07 {
            get {
                return ResourceManager.GetString("Gui_07", resourceCulture);
            }
        }

        internal static string Gui_08 {
            get {
                return ResourceManager.GetString("Gui_08", resourceCulture);
            }
        }

        internal static string Gui_09 {
            get {
                return ResourceManager.GetString("Gui_09", resourceCulture);
            }
        }

        internal static string Gui_10 {
            get {
                return ResourceManager.GetString("Gui_10", resourceCulture);
            }
        }

        internal static string Gui_11 {
            get {
                return ResourceManager.GetString("Gui_11", resourceCulture);
            }
        }

        internal static string Gui_12 {
            get {
                return ResourceManager.GetString("Gui_12", resourceCulture);
            }
        }

        internal static string Gui_13 {
            get {
                return ResourceManager.GetString("Gui_13", resourceCulture);
            }
        }

        internal static string Gui_14 {
            get {
                return ResourceManager.GetString("Gui_14", resourceCulture);
            }
        }

        internal static string Gui_15 {
            get {
                return ResourceManager.GetString("Gui_15", resourceCulture);
            }
        }

        internal static string Gui_16 {
            get {
                return ResourceManager.GetString("Gui_16", resourceCulture);
            }
        }

        internal static string Gui_17 {
            get {
                return ResourceManager.GetString("Gui_17", resourceCulture);
            }
        }

        internal static string Gui_18 {
            get {
                return ResourceManager.GetString("Gui_18", resourceCulture);
            }
        }

        internal static string Gui_19 {
            get {
                return ResourceManager.GetString("Gui_19", resourceCulture);
            }
        }

        internal static string Gui_20 {
            get {
                return ResourceManager.GetString("Gui_20", resourceCulture);
            }
        }

        internal static string Gui_21 {
            get {
                return ResourceManager.GetString("Gui_21", resourceCulture);
            }
        }

        internal static string Gui_22 {
            get {
                return ResourceManager.GetString("Gui_22", resourceCulture);
            }
        }

        internal static string Gui_23 {
            get {
                return ResourceManager.GetString("Gui_23", resourceCulture);
            }
        }

        internal static string Gui_24 {
            get {
                return ResourceManager.GetString("Gui_24", resourceCulture);
            }
        }

        internal static string Gui_25 {
            get {
                return ResourceManager.GetString("Gui_25", resourceCulture);
            }
        }

        internal static string Gui_26 {
            get {
                return ResourceManager.GetString("Gui_26", resourceCulture);
            }
        }

        internal static string Gui_27 {
            get {
                return ResourceManager.GetString("Gui_27", resourceCulture);
            }
        }

        internal static string GuiCount_01 {
            get {
                return ResourceManager.GetString("GuiCount_01", resourceCulture);
            }
        }

        internal static string GuiCount_02 {
            get {
                return ResourceManager.GetString("GuiCount_02", resourceCulture);
            }
        }

        internal static string GuiCount_03 {
            get {
                return ResourceManager.GetString("GuiCount_03", resourceCulture);
            }
        }

        internal static string GuiCount_04 {
            get {
                return ResourceManager.GetString("GuiCount_04", resourceCulture);
            }
        }

        internal static string GuiCount_05 {
            get {
                return ResourceManager.GetString("GuiCount_05", resourceCulture);
            }
        }

        internal static string GuiCount_06 {
            get {
                return ResourceManager.GetString("GuiCount_06", resourceCulture);
            }
        }

        internal static string GuiCount_07 {
            get {
                return ResourceManager.GetString("GuiCount_07", resourceCulture);
            }
        }

        internal static string GuiCount_08 {
            get {
                return ResourceManager.GetString("GuiCount_08", resourceCulture);
            }
        }

        internal static string GuiCount_09 {
            get {
                return ResourceManager.GetString("GuiCount_09", resourceCulture);
            }
        }

        internal static string GuiCount_10 {
            get {
                return ResourceManager.GetString("GuiCount_10", resourceCulture);
            }
        }

        internal static string GuiCount_11 {
            get {
                return ResourceManager.GetString("GuiCount_11", resourceCulture);
            }
        }

        internal static string GuiCount_12 {
            get {
                return ResourceManager.GetString("GuiCount_12", resourceCulture);
            }
        }

        internal static string GuiCount_13 {
            get {
                return ResourceManager.GetString("GuiCount_13", resourceCulture);
            }
        }

        internal static string GuiCount_14 {
            get {
                return ResourceManager.GetString("GuiCount_14", resourceCulture);
            }
        }

        internal static string GuiCount_15 {
            get {
                return ResourceManager.GetString("GuiCount_15", resourceCulture);
            }
        }

        internal static string GuiDialog_01 {
            get {
                return ResourceManager.GetString("GuiDialog_01", resourceCulture);
            }
        }

        internal static string GuiDialog_02 {
            get {
                return ResourceManager.GetString("GuiDialog_02", resourceCulture);
            }
        }

        internal static string GuiDialog_03 {
            get {
                return ResourceManager.GetString("GuiDialog_03", resourceCulture);
            }
        }

        internal static string GuiDialog_04 {
            get {
                return ResourceManager.GetString("GuiDialog_04", resourceCulture);
            }
        }

        internal static string GuiDialog_05 {
            get {
                return ResourceManager.GetString("GuiDialog_05", resourceCulture);
            }
        }

        internal static string GuiDialog_06 {
            get {
                return ResourceManager.GetString("GuiDialog_06", resourceCulture);
            }
        }

        internal static string GuiSetting_01 {
            get {
                return ResourceManager.GetString("GuiSetting_01", resourceCulture);
            }
        }

        /// <summary>
        ///  System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap move_arrow {
            get {
                object obj = ResourceManager.GetObject("move_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Program_01 {
            get {
                return ResourceManager.GetString("Program_01", resourceCulture);
            }
        }

        internal static string Program_02 {
            get {
                return ResourceManager.GetString("Program_02", resourceCulture);
            }
        }
    }
}
