/*
 * A modal dialog for editing a CDMtrGuiSetInfo object: it copies the object's values into its
 * controls, lets the user change them, and writes the edited values back into the same object that
 * was passed to the constructor. The caller constructs the form, calls CDMtrSettingLoad to fill
 * the controls, then shows it. SettingOKButton_Click runs CDMtrSettingSave and closes the form,
 * while Cancel closes it without writing anything. Four lookup helpers translate compiler versions
 * between the short codes kept in the settings and the display names shown in the combos. Add,
 * delete, clear, picker and drag-and-drop handlers maintain the macro, include-path and
 * support-class lists in between.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace CodeMetricsGui
{
    /// <summary>
    /// Every edit stays in the controls until CDMtrSettingSave copies it into pLocalSetInfo, and
    /// only the OK handler calls that method, so closing the form any other way leaves the settings
    /// object as it was.
    /// </summary>
    public class CDMtrGuiSetting : System.Windows.Forms.Form
    {
        // 整形モード
        private const int RESTYLE_NONE = 0;
        /// <summary>
        /// These values are stored in iRestyleCheck. CDMtrSettingSave always writes exactly one of
        /// 0, 1 or 2, and CDMtrSettingLoad shows any other stored value as no restyling.
        /// </summary>
        private const int RESTYLE_ONLY = 1;
        private const int RESTYLE_BOTH = 2;

        // 言語別のコンパイラバージョンの配列　（C)
        private string[,] strCompVerArray = { {"VC80", "VisualC++ 8.0"},
                                              {"VC71", "VisualC++ 7.1"},
                                              {"VC70", "VisualC++ 7.0"},
                                              {"VC60", "VisualC++ 6.0"},
                                              {"VC50", "VisualC++ 5.0"},
                                              {"VC42", "VisualC++ 4.2"},
                                              {"VC41", "VisualC++ 4.1"},
                                              {"VC40", "VisualC++ 4.0"}
                                            };
        // 言語別のコンパイラバージョンの配列　（Java）
        private string[,] strJavaCompVerArray = { { "JDK_1_5", "JDK1.5" },
                                                  { "JDK_1_4", "JDK1.4" }
                                                };

        /// <summary>
        /// This is the object the caller passed to the constructor. CDMtrSettingSave overwrites its
        /// fields in place, so after OK the caller sees the new values through its own reference.
        /// </summary>
        private CDMtrGuiSetInfo pLocalSetInfo = null;

        /// <summary>
        /// InitializeComponent never assigns this field, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageBehaviorSet;
        private System.Windows.Forms.TabPage tabPageCompOpt;
        private System.Windows.Forms.Button SettingOKButton;
        private System.Windows.Forms.Button SettingCancelButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button IncDelButton;
        private System.Windows.Forms.Button IncAddButton;
        private System.Windows.Forms.ListBox IncListBox;
        private System.Windows.Forms.TextBox IncTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button DefDelButton;
        private System.Windows.Forms.Button DefAddButton;
        private System.Windows.Forms.ListBox DefListBox;
        private System.Windows.Forms.TextBox DefTextBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button SysIncFileDialogButton;
        private System.Windows.Forms.Button SysIncDelButton;
        private System.Windows.Forms.Button SysIncAddButton;
        private System.Windows.Forms.ListBox SysIncListBox;
        private System.Windows.Forms.TextBox SysIncTextBox;
        private System.Windows.Forms.Button IncFileDialogButton;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// The drop-down-list style limits the user to the items loaded from resources, and
        /// CDMtrSettingSave reads SelectedItem rather than Text. The Java combo below works the
        /// same way.
        /// </summary>
        private System.Windows.Forms.ComboBox CompVerCombo;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox DebugCheck;
        private System.Windows.Forms.CheckBox DetailCheck;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton RestyleNoneRadio;
        private System.Windows.Forms.RadioButton RestyleRadio;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button PropFileDialogButton;
        private System.Windows.Forms.Button PropFileEditButton;
        private System.Windows.Forms.TextBox PropTextBox;
        private System.Windows.Forms.Button SysIncClearButton;
        private System.Windows.Forms.Button IncClearButton;
        private System.Windows.Forms.Button DefClearButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox FormatCheckBox;
        private System.Windows.Forms.Button FormatFileDialogButton;
        private System.Windows.Forms.TextBox FormatTextBox;
        private System.Windows.Forms.RadioButton RestyleBothRadio;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton OutPutXMLRadio;
        private System.Windows.Forms.RadioButton OutPutCSVRadio;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button OptionClearButton;
        private System.Windows.Forms.Button OptionDirDialog;
        private System.Windows.Forms.Button OptionDelButton;
        private System.Windows.Forms.Button OptionAddButton;
        private System.Windows.Forms.ListBox OptionListBox;
        private System.Windows.Forms.TextBox OptionTextBox;
        private System.Windows.Forms.Button OptionFileDialog;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox JavaCompVerCombo;
        private System.Windows.Forms.Label lblDescriptionSCR;
        private System.Windows.Forms.Label lblDescriptionDISP;
        private System.Windows.Forms.Label lblDescriptionOUTF;
        private System.Windows.Forms.Label lblDescriptionSCF;
        private System.Windows.Forms.PictureBox picBoxSystemInclide;
        private System.Windows.Forms.PictureBox picBoxInclide;
        private System.Windows.Forms.PictureBox picBoxDefinition;
        private System.Windows.Forms.PictureBox picBoxSupportClass;

        /// <summary>
        /// The constructor only builds the controls and keeps the settings reference. Until
        /// CDMtrSettingLoad runs, the controls show designer defaults: detail measuring checked, no
        /// restyling, no output format chosen and empty lists.
        /// </summary>
        public CDMtrGuiSetting(CDMtrGuiSetInfo setInfo)
        {
            InitializeComponent();
            pLocalSetInfo = setInfo;
        }

        #region 特性設定、および記述形式設定時使用しているメソッド

        /*----------------------------------------------------------*
         * 関数名   ： cdmtrGetCompVerFromName
         * 処理内容 ： コンパイラバージョンの名称から略称を取得する
         * 引数     ： strCompName コンパイラバージョン名称
         * 戻り値   ： 略称
         *           
         *----------------------------------------------------------*/
        private string cdmtrGetCompVerFromName(string strCompName)
        {
            // A linear scan of the C++ table matches column 1 (the display name) and returns
            // column 0 (the code), so "VisualC++ 7.1" gives "VC71". The loop never breaks, so a
            // later duplicate name would win, and no match returns the empty string that
            // CDMtrSettingSave treats as unset.
            string strRet = "";

            for (int i = 0; i < strCompVerArray.GetLength(0); i++)
            {
                if (strCompVerArray[i, 1].CompareTo( strCompName) == 0)
                    strRet = strCompVerArray[i, 0];
            }
            return strRet;
        }

        /*----------------------------------------------------------*
         * 関数名   ： cdmtrGetJavaCompVerFromName
         * 処理内容 ： コンパイラバージョンの名称から略称を取得する
         * 引数     ： strCompName コンパイラバージョン名称
         * 戻り値   ： 略称
         *           
         *----------------------------------------------------------*/
        private string cdmtrGetJavaCompVerFromName(string strCompName)
        {
            // This is the same scan over the two-row Java table: "JDK1.4" gives "JDK_1_4", and any
            // other name gives the empty string.
            string strRet = "";

            for (int i = 0; i < strJavaCompVerArray.GetLength(0); i++)
            {
                if (strJavaCompVerArray[i, 1].CompareTo(strCompName) == 0)
                    strRet = strJavaCompVerArray[i, 0];
            }
            return strRet;
        }

        /*----------------------------------------------------------*
         * 関数名   ： cdmtrGetCompNameFromVer
         * 処理内容 ： コンパイラバージョンの略称から名称を取得する
         * 引数     ： strCompVer コンパイラバージョン略称
         * 戻り値   ： 名称
         *           
         *----------------------------------------------------------*/
        private string cdmtrGetCompNameFromVer(string strCompVer)
        {
            // This reverse lookup goes from the code in column 0 to the name in column 1; for
            // example, "VC60" gives "VisualC++ 6.0". A code not in the C++ table, such as a Java
            // code, returns the empty string, which CDMtrSettingLoad uses as its cue to try the
            // Java table.
            string strRet = "";

            for (int i = 0; i < strCompVerArray.GetLength(0); i++)
            {
                if (strCompVerArray[i, 0].CompareTo(strCompVer) == 0)
                    strRet = strCompVerArray[i, 1];
            }
            return strRet;
        }

        /*----------------------------------------------------------*
         * 関数名   ： cdmtrGetJavaCompNameFromVer
         * 処理内容 ： コンパイラバージョンの略称から名称を取得する
         * 引数     ： strCompVer コンパイラバージョン略称
         * 戻り値   ： 名称
         *           
         *----------------------------------------------------------*/
        private string cdmtrGetJavaCompNameFromVer(string strCompVer)
        {
            // The Java reverse lookup turns "JDK_1_5" into "JDK1.5", and any unknown code gives
            // the empty string.
            string strRet = "";

            for (int i = 0; i < strJavaCompVerArray.GetLength(0); i++)
            {
                if (strJavaCompVerArray[i, 0].CompareTo(strCompVer) == 0)
                    strRet = strJavaCompVerArray[i, 1];
            }
            return strRet;
        }

        /*----------------------------------------------------------*
         * 関数名   ： CDMtrSettingLoad
         * 処理内容 ：  現在の設定の読み込み
         * 引数     ： setInfo 設定情報
         * 戻り値   ： ---- 
         *           
         *----------------------------------------------------------*/
        public void CDMtrSettingLoad(CDMtrGuiSetInfo setInfo)
        {
            // Every value from setInfo is copied into the controls. The list boxes are appended to
            // without being cleared first, so a second call on the same form duplicates every
            // entry. Each count field (iDefNum, iIncNum, iSysIncNum, iOptionClassNum) must not
            // exceed the length of its array, or the indexer throws.
            string[] strCompNameWork;

            // ncmeter.propertiesファイルのセット
            PropTextBox.Text = setInfo.strPropFile;

            // 整形モードの設定
            switch (setInfo.iRestyleCheck)
            {
                // RESTYLE_BOTH (2) checks only the both radio and RESTYLE_ONLY (1) checks only the
                // restyle radio. All three radios are assigned in every branch, so exactly one
                // ends up checked.
                case RESTYLE_BOTH:
                    RestyleRadio.Checked = false;
                    RestyleNoneRadio.Checked = false;
                    RestyleBothRadio.Checked = true;
                    break;
                case RESTYLE_ONLY:
                    RestyleRadio.Checked = true;
                    RestyleNoneRadio.Checked = false;
                    RestyleBothRadio.Checked = false;
                    break;
                // This branch catches RESTYLE_NONE and any out-of-range value, such as 3 or -1.
                // Such a value displays as no restyling and is saved back as 0 if the user presses
                // OK.
                default:
                    RestyleRadio.Checked = false;
                    RestyleNoneRadio.Checked = true;
                    RestyleBothRadio.Checked = false;
                    break;
            }

            // 詳細計測モードの設定
            DetailCheck.Checked = setInfo.bDetailCheck;

            // 詳細情報出力モードの設定
            DebugCheck.Checked = setInfo.bDebugCheck;


            // 登録マクロの初期化
            for (int i = 0; i < setInfo.iDefNum; i++)
                DefListBox.Items.Add(setInfo.strDefArray[i]);

            // インクルードパスの初期化
            for (int i = 0; i < setInfo.iIncNum; i++)
                IncListBox.Items.Add(setInfo.strIncArray[i]);

            // システムインクルードパスの初期化
            for (int i = 0; i < setInfo.iSysIncNum; i++)
                SysIncListBox.Items.Add(setInfo.strSysIncArray[i]);


            // サポートクラスの初期化
            for (int i = 0; i < setInfo.iOptionClassNum; i++)
                OptionListBox.Items.Add(setInfo.strOptionClassArray[i]);

            // コンパイラバージョンのセット
            strCompNameWork = setInfo.strCompVer.Split(';');
            // The stored value holds up to two codes joined by ';', C++ first and then Java, as
            // CDMtrSettingSave writes it. For example, "VC80;JDK_1_5" splits into two parts, and
            // each part is looked up in its own table.
            if (strCompNameWork.GetLength(0) == 2)
            {
                CompVerCombo.Text = cdmtrGetCompNameFromVer(strCompNameWork[0]);
                JavaCompVerCombo.Text = cdmtrGetJavaCompNameFromVer(strCompNameWork[1]);

            }
            else if (strCompNameWork.GetLength(0) == 1)
            {
                // A single code may belong to either language, for example "VC71" or "JDK_1_4".
                // The C++ table is tried first; the combo text is checked after assignment, and if
                // it is empty the same code goes to the Java table. An empty stored string splits
                // into one empty part, so neither table matches.
                CompVerCombo.Text = cdmtrGetCompNameFromVer(strCompNameWork[0]);
                if ( CompVerCombo.Text == "")
                    JavaCompVerCombo.Text = cdmtrGetJavaCompNameFromVer(strCompNameWork[0]);
            }
            else
            {
                // This branch is reached only with three or more parts, such as "VC80;JDK_1_5;x",
                // because Split always returns at least one element; both combos are blanked.
                CompVerCombo.Text = "";
                JavaCompVerCombo.Text = "";

            }

            // 整形ツール指定
            FormatCheckBox.Checked = setInfo.bFormatCheck;
            FormatTextBox.Text = setInfo.strFormatTool;

            // 出力ファイル形式の初期化
            if (setInfo.strOutPutFormat.CompareTo("xml") == 0)
            {
                // Only the exact lowercase string "xml" selects XML output; "XML", "csv", an empty
                // string or anything else selects CSV.
                OutPutCSVRadio.Checked =false;
                OutPutXMLRadio.Checked = true;

            }
            else
            {
                OutPutXMLRadio.Checked =false;
                OutPutCSVRadio.Checked = true;
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： CDMtrSettingSave
         * 処理内容 ：  現在の設定の保存
         * 引数     ： なし 
         * 戻り値   ： ---- 
         *           
         *----------------------------------------------------------*/
        private void CDMtrSettingSave()
        {
            // Each of these stays empty unless its combo has a selection whose text appears in the
            // matching table. An empty string marks that language as unset when the two codes are
            // combined below.
            string strCompVerName = "";
            string strJavaCompVerName = "";

            // ncmeter.propertiesファイルの設定
            pLocalSetInfo.strPropFile = PropTextBox.Text;

            // サポートクラスファイルの設定
            pLocalSetInfo.strOptionFile = OptionTextBox.Text;

            // 整形モードの設定
            if ( RestyleBothRadio.Checked == true ) 
                pLocalSetInfo.iRestyleCheck = RESTYLE_BOTH;
            else if (RestyleRadio.Checked == true)
                pLocalSetInfo.iRestyleCheck = RESTYLE_ONLY;
            else
                pLocalSetInfo.iRestyleCheck = RESTYLE_NONE;


            // 詳細計測モードの設定
            pLocalSetInfo.bDetailCheck = DetailCheck.Checked;

            // 詳細情報出力モードの設定
            pLocalSetInfo.bDebugCheck = DebugCheck.Checked;


            // 登録マクロの保存
            pLocalSetInfo.iDefNum = DefListBox.Items.Count;
            // Each list is saved as a fresh array together with a count equal to the array's
            // length, so the count and array pairs that CDMtrSettingLoad reads always agree. An
            // empty list gives a zero-length array and a count of 0.
            pLocalSetInfo.strDefArray = new string[DefListBox.Items.Count];
            for (int i = 0; i < DefListBox.Items.Count; i++)
                pLocalSetInfo.strDefArray[i] = DefListBox.Items[i].ToString();


            // インクルードパスの保存
            pLocalSetInfo.iIncNum = IncListBox.Items.Count;
            // The entries are stored as displayed, in list order. Items dropped or added keep
            // whatever text they had when added.
            pLocalSetInfo.strIncArray = new string[IncListBox.Items.Count];
            for (int i = 0; i < IncListBox.Items.Count; i++)
                pLocalSetInfo.strIncArray[i] = IncListBox.Items[i].ToString();

            // システムインクルードパスの保存
            pLocalSetInfo.iSysIncNum = SysIncListBox.Items.Count;
            pLocalSetInfo.strSysIncArray = new string[SysIncListBox.Items.Count];
            for (int i = 0; i < SysIncListBox.Items.Count; i++)
                pLocalSetInfo.strSysIncArray[i] = SysIncListBox.Items[i].ToString();



            // サポートクラスの保存
            pLocalSetInfo.iOptionClassNum = OptionListBox.Items.Count;
            // These entries come from OptionListBox even though CDMtrGuiSetting_Load removes its
            // tab. The page is only detached, so its controls and their contents still exist and
            // are saved here.
            pLocalSetInfo.strOptionClassArray = new string[OptionListBox.Items.Count];
            for (int i = 0; i < OptionListBox.Items.Count; i++)
                pLocalSetInfo.strOptionClassArray[i] = OptionListBox.Items[i].ToString();

            // コンパイラバージョンの保存
            if (CompVerCombo.SelectedItem != null)            
                strCompVerName = cdmtrGetCompVerFromName(CompVerCombo.SelectedItem.ToString());
            // SelectedItem is null when nothing is chosen in the combo, which leaves the Java code
            // empty.
            if ( JavaCompVerCombo.SelectedItem != null )
                strJavaCompVerName = cdmtrGetJavaCompVerFromName(JavaCompVerCombo.SelectedItem.ToString());
            // This builds the format that CDMtrSettingLoad parses. With both codes set the result
            // is "VC80;JDK_1_5", with one set it is just that code (for example "JDK_1_4"), and
            // with neither it is the empty string.
            if ((strCompVerName != "") && (strJavaCompVerName != ""))
            {
                pLocalSetInfo.strCompVer = strCompVerName + ";" + strJavaCompVerName;
            }
            else if ((strCompVerName != "") && (strJavaCompVerName == ""))
            {
                pLocalSetInfo.strCompVer = strCompVerName;
            }
            else if ((strCompVerName == "") && (strJavaCompVerName != ""))
            {
                pLocalSetInfo.strCompVer = strJavaCompVerName;
            }
            else
            {
                pLocalSetInfo.strCompVer = "";
            }
           
            // 整形ツール指定

            pLocalSetInfo.bFormatCheck = FormatCheckBox.Checked;
            // The tool path is saved even when FormatCheckBox is unchecked, so turning the check
            // back on later restores the same tool.
            pLocalSetInfo.strFormatTool = FormatTextBox.Text;

            // 出力ファイル形式の保存
            if (OutPutCSVRadio.Checked == true)
                pLocalSetInfo.strOutPutFormat = "csv";
            else if (OutPutXMLRadio.Checked == true)
                pLocalSetInfo.strOutPutFormat = "xml";
            else
                pLocalSetInfo.strOutPutFormat = "csv";

        }

        #endregion



        #region 共通処理
        /*----------------------------------------------------------*
         * 関数名   ： PropFileDialogButton_Click
         * 処理内容 ： ncmeter.propertiesファイル選択ダイアログのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void PropFileDialogButton_Click(object sender, System.EventArgs e)
        {
            string selectFile;

            // The dialog's starting folder comes from the current text box value through
            // CDMtrPathGetSelectDialog.
            string directoryPath = CDMtrGuiPath.CDMtrPathGetSelectDialog(this.PropTextBox.Text);

            selectFile = CDMtrGuiDialog.CDMtrDialogOpenFile(directoryPath, CDMtrGui.FILENAME_PROP);
            // A null return from the file dialog is treated as no selection and leaves the text
            // box unchanged; otherwise the chosen path replaces it.
            if (selectFile != null)
            {
                this.PropTextBox.Text = selectFile;
            }

        }

        /*----------------------------------------------------------*
         * 関数名   ： PropFileEditButton_Click
         * 処理内容 ： ncmeter.propertiesファイルの処理
         * 引数     ： 
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void PropFileEditButton_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when the path is empty; otherwise the path is passed to notepad as
            // its argument.
            if (PropTextBox.Text != "")
            {
                try
                {
                    System.Diagnostics.Process.Start("notepad", PropTextBox.Text);
                }
                catch (Exception ex)
                {
                    // Any failure to start the process, such as notepad not being found, shows the
                    // resource message followed by the path and writes the full exception text to
                    // the debug log. The dialog stays open.
                    CDMtrGuiDialog.CDMtrDialogErr(CodeMetricsGui.Properties.Resources.GuiSetting_01 + PropTextBox.Text);
                    CDMtrGuiDebug.write(ex.ToString());
                }
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： FormatFileDialogButton_Click
         * 処理内容 ： 整形ツール選択ダイアログのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void FormatFileDialogButton_Click(object sender, System.EventArgs e)
        {
            string selectFile;

            // This follows the same pattern as the properties picker, but is seeded from
            // FormatTextBox and passes CDMtrGui.FILENAME_FORMATTOOL.
            string directoryPath = CDMtrGuiPath.CDMtrPathGetSelectDialog(this.FormatTextBox.Text);

            selectFile = CDMtrGuiDialog.CDMtrDialogOpenFile(directoryPath, CDMtrGui.FILENAME_FORMATTOOL);
            if (selectFile != null)
            {
                this.FormatTextBox.Text = selectFile;
            }
        }
#endregion

        #region 計測オプションタブのイベント
        /*----------------------------------------------------------*
         * 関数名   ： DefAddButton_Click
         * 処理内容 ： 登録マクロ（追加ボタン）のイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void DefAddButton_Click(object sender, System.EventArgs e)
        {
            // Empty text adds nothing. Entries are added untrimmed and duplicates are accepted,
            // and the text box is cleared so the next entry starts blank.
            if (DefTextBox.Text != "")
            {
                DefListBox.Items.Add(DefTextBox.Text);
                this.DefTextBox.Clear();
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： DefDelButton_Click
         * 処理内容 ： 登録マクロ（削除ボタン）のイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void DefDelButton_Click(object sender, System.EventArgs e)
        {
            // SelectedItem is checked first because SelectedIndex is -1 when nothing is selected,
            // and RemoveAt(-1) would throw.
            if (DefListBox.SelectedItem != null)
                DefListBox.Items.RemoveAt(DefListBox.SelectedIndex);
        }

        /*----------------------------------------------------------*
         * 関数名   ： IncAddButton_Click
         * 処理内容 ： インクルードパス（追加ボタン）のイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void IncAddButton_Click(object sender, System.EventArgs e)
        {
            // This follows the same rules as DefAddButton_Click, but for the include-path list.
            if (IncTextBox.Text != "")
            {
                IncListBox.Items.Add(IncTextBox.Text);
                this.IncTextBox.Clear();
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： IncDelButton_Click
         * 処理内容 ： インクルードパス（削除ボタン）のイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void IncDelButton_Click(object sender, System.EventArgs e)
        {
            // The null guard does the same job as in DefDelButton_Click, preventing RemoveAt(-1).
            if (IncListBox.SelectedItem != null)
                IncListBox.Items.RemoveAt(IncListBox.SelectedIndex);
        }

        /*----------------------------------------------------------*
         * 関数名   ： SysIncAddButton_Click
         * 処理内容 ： システムインクルードパス（追加ボタン）のイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void SysIncAddButton_Click(object sender, System.EventArgs e)
        {
            // This follows the same rules as DefAddButton_Click, but for the system include-path
            // list.
            if (SysIncTextBox.Text != "")
            {
                SysIncListBox.Items.Add(SysIncTextBox.Text);
                this.SysIncTextBox.Clear();
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： SysIncDelButton_Click
         * 処理内容 ： システムインクルードパス（削除ボタン）のイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void SysIncDelButton_Click(object sender, System.EventArgs e)
        {
            // The null guard does the same job as in DefDelButton_Click, preventing RemoveAt(-1).
            if (SysIncListBox.SelectedItem != null)
                SysIncListBox.Items.RemoveAt(SysIncListBox.SelectedIndex);
        }

        /*----------------------------------------------------------*
         * 関数名   ： IncFileDialogButton_Click
         * 処理内容 ： インクルードパスのファイル選択ボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void IncFileDialogButton_Click(object sender, System.EventArgs e)
        {
            // The starting folder is chosen in order of precedence: the directory of the path in
            // the text box, then the directory of the last list entry, then the current directory.
            string initial;
            string selectFile;

            // 初期パスの指定
            if (this.IncTextBox.Text != "")
            {
                initial = CDMtrGuiPath.CDMtrPathGetDirName(this.IncTextBox.Text);
            }
            else if (this.IncListBox.Items.Count > 0 ) 
            {
                initial = CDMtrGuiPath.CDMtrPathGetDirName(this.IncListBox.Items[this.IncListBox.Items.Count - 1].ToString());
            }
            else
            {
                initial = CDMtrGuiPath.CDMtrPathGetCurrentDirectory();
            }

            // The chosen folder goes into the text box, not the list, so the user still presses
            // Add to store it. A null result leaves the text unchanged.
            selectFile = CDMtrGuiDialog.CDMtrDialogOpenDir(initial);
            if ( selectFile != null )
            {
                this.IncTextBox.Text = selectFile;
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： SysIncFileDialogButton_Click
         * 処理内容 ： システムインクルードパスのファイル選択ボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void SysIncFileDialogButton_Click(object sender, System.EventArgs e)
        {
            // This uses the same starting-folder precedence as IncFileDialogButton_Click, applied
            // to the system include controls.
            string initial;
            string selectFile;

            // 初期パスの指定
            if (this.SysIncTextBox.Text != "")
            {
                initial = CDMtrGuiPath.CDMtrPathGetDirName(this.SysIncTextBox.Text);
            }
            else if (this.SysIncListBox.Items.Count > 0 )
            {
                initial = CDMtrGuiPath.CDMtrPathGetDirName(this.SysIncListBox.Items[this.SysIncListBox.Items.Count - 1].ToString());
            }
            else
            {
                initial = CDMtrGuiPath.CDMtrPathGetCurrentDirectory();
            }

            selectFile = CDMtrGuiDialog.CDMtrDialogOpenDir(initial);
            if (selectFile != null)
            {
                this.SysIncTextBox.Text = selectFile;
            }

        }
        #endregion

        #region OKキャンセルボタン
        /*----------------------------------------------------------*
         * 関数名   ： SettingOKButton_Click
         * 処理内容 ： 設定変更のOKボタンのイベント処理
         * 引数     ： なし
         * 戻り値   ： なし
         *           
         *----------------------------------------------------------*/
        private void SettingOKButton_Click(object sender, System.EventArgs e)
        {
            // Save runs before Close, so the control values are copied into the shared settings
            // object. The DialogResult of OK set on this button becomes the form's result for the
            // caller.
            CDMtrSettingSave();

            Close();
        }

        /*----------------------------------------------------------*
         * 関数名   ： SettingCancelButton_Click
         * 処理内容 ： 設定変更のキャンセルボタンのイベント処理
         * 引数     ： なし
         * 戻り値   ： なし
         *           
         *----------------------------------------------------------*/
        private void SettingCancelButton_Click(object sender, System.EventArgs e)
        {
            // This closes without calling CDMtrSettingSave, so every edit made in the dialog,
            // including cleared lists, is dropped.
            Close();
        }

        #endregion

        #region Clearボタン
        /*----------------------------------------------------------*
         * 関数名   ： DefClearButton_Click
         * 処理内容 ： 登録マクロのClearボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void DefClearButton_Click(object sender, System.EventArgs e)
        {
            // The whole list is emptied at once without confirmation; the change is kept only if
            // OK is pressed afterwards.
            DefListBox.Items.Clear();
        }

        /*----------------------------------------------------------*
         * 関数名   ： IncClearButton_Click
         * 処理内容 ： インクルードパスのClearボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void IncClearButton_Click(object sender, System.EventArgs e)
        {
            // This clears the include list, which becomes a zero-length array if saved.
            IncListBox.Items.Clear();
        }

        /*----------------------------------------------------------*
         * 関数名   ： SysIncClearButton_Click
         * 処理内容 ： システムインクルードパスのClearボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void SysIncClearButton_Click(object sender, System.EventArgs e)
        {
            // This clears the system include list, which becomes a zero-length array if saved.
            SysIncListBox.Items.Clear();
        }
        #endregion


        #region ListBox上のキー入力、ボタンイベント
        /*----------------------------------------------------------*
         * 関数名   ： DefListBox_SelectedIndexChanged
         * 処理内容 ： 登録マクロリスト上の選択状態の変化
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void DefListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected macro is copied into the text box for editing. Add then appends it as a
            // new entry rather than replacing the selected one.
            if (DefListBox.SelectedItem != null)
                DefTextBox.Text = DefListBox.SelectedItem.ToString();
        }
        /*----------------------------------------------------------*
         * 関数名   ： IncListBox_SelectedIndexChanged
         * 処理内容 ： インクルードパスリスト上の選択状態の変化
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void IncListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This mirrors DefListBox_SelectedIndexChanged for include paths.
            if (IncListBox.SelectedItem != null)
                IncTextBox.Text = IncListBox.SelectedItem.ToString();
        }

        /*----------------------------------------------------------*
         * 関数名   ： SysIncListBox_SelectedIndexChanged
         * 処理内容 ： システムインクルードパスリスト上の選択状態の変化
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void SysIncListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This mirrors DefListBox_SelectedIndexChanged for system include paths.
            if (SysIncListBox.SelectedItem != null)
                SysIncTextBox.Text = SysIncListBox.SelectedItem.ToString();
        }


        /*----------------------------------------------------------*
         * 関数名   ： DefListBox_KeyDown
         * 処理内容 ： 登録マクロリスト上でのキー入力
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void DefListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier keys, so only an unmodified Delete removes the item;
            // Shift+Delete or Ctrl+Delete does nothing here.
            if (e.KeyData == Keys.Delete )
            {
                if ( DefListBox.SelectedItem != null )
                    DefListBox.Items.RemoveAt(DefListBox.SelectedIndex);
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： IncListBox_KeyDown
         * 処理内容 ： インクルードパスリスト上でのキー入力
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void IncListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // This uses the same exact Delete match and null guard as DefListBox_KeyDown.
            if (e.KeyData == Keys.Delete)
            {
                if (IncListBox.SelectedItem != null)
                IncListBox.Items.RemoveAt(IncListBox.SelectedIndex);
            }
        }

        /*----------------------------------------------------------*
         * 関数名   ： SysIncListBox_KeyDown
         * 処理内容 ： システムインクルードパスリスト上でのキー入力
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void SysIncListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // This uses the same exact Delete match and null guard as DefListBox_KeyDown.
            if (e.KeyData == Keys.Delete)
            {
                if (SysIncListBox.SelectedItem != null)
                    SysIncListBox.Items.RemoveAt(SysIncListBox.SelectedIndex);
            }
        }


        /*----------------------------------------------------------*
         * 関数名   ： OptionDirDialog_Click
         * 処理内容 ： オプションファイル格納ディレクトリ選択の
         *           ダイアログボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void OptionDirDialog_Click(object sender, System.EventArgs e)
        {
            // The starting folder comes from the overload of CDMtrPathGetSelectDialog that takes
            // both the text box value and OptionListBox.
            string initial;
            string selectDir;

            // 選択パスの指定
            initial =  CDMtrGuiPath.CDMtrPathGetSelectDialog(OptionTextBox.Text, OptionListBox); 

            selectDir = CDMtrGuiDialog.CDMtrDialogOpenDir(initial);
            if (selectDir != null)
                OptionTextBox.Text = selectDir;
        }

        /*----------------------------------------------------------*
         * 関数名   ： OptionFileDialog_Click
         * 処理内容 ： オプションファイル選択のファイル選択
         *           ダイアログボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void OptionFileDialog_Click(object sender, System.EventArgs e)
        {
            string initial;
            string selectFile;

            // 選択パスの指定
            initial =  CDMtrGuiPath.CDMtrPathGetSelectDialog(OptionTextBox.Text, OptionListBox); 

            // Null is passed as the second argument here, whereas the properties and format
            // pickers pass a file name constant.
            selectFile = CDMtrGuiDialog.CDMtrDialogOpenFile(initial,null);
            if (selectFile != null)
                OptionTextBox.Text = selectFile;
        }


        /*----------------------------------------------------------*
         * 関数名   ： OptionAddButton_Click
         * 処理内容 ： オプションファイル追加ボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void OptionAddButton_Click(object sender, System.EventArgs e)
        {
            if (OptionTextBox.Text != "")
            {
                // Unlike the other three lists, support-class entries are trimmed before being
                // stored. The emptiness check runs on the untrimmed text.
                OptionListBox.Items.Add(OptionTextBox.Text.Trim());
                this.OptionTextBox.Clear();
            }
           
        }

        /*----------------------------------------------------------*
         * 関数名   ： OptionDelButton_Click
         * 処理内容 ： オプションファイル削除ボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void OptionDelButton_Click(object sender, System.EventArgs e)
        {
            // The null guard prevents RemoveAt(-1) when nothing is selected.
            if (OptionListBox.SelectedItem != null)
                OptionListBox.Items.RemoveAt(OptionListBox.SelectedIndex);
        }
        /*----------------------------------------------------------*
         * 関数名   ： OptionClearButton_Click
         * 処理内容 ： オプションファイルClearボタンのイベント処理
         * 引数     ：  
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void OptionClearButton_Click(object sender, System.EventArgs e)
        {
            // This clears the support-class list, which becomes a zero-length array if saved.
            OptionListBox.Items.Clear();
        }
        #endregion

        #region ドラッグアンドドロップ
        /*----------------------------------------------------------*
         * 関数名   ： CmnBoxDragEnter
         * 処理内容 ： ボックスへドラッグされているデータが
         *             カーソルがボックス内に入った時に発生するイベント
         * 引数     ： sender イベント発生ボタン
         *           e   入力データフォーマット・操作の有効化の有無
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
         private void CmnBoxDragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Text or other data formats get the no-drop effect and
            // never reach CmnBoxDragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }
        /*----------------------------------------------------------*
         * 関数名   ： CmnBoxDragDrop
         * 処理内容 ： ドラッグ中のデータがドロップされた時に発生する
         *           ユーザーの入力状況、データフォーマットを
         *           受け取るための引数
         * 引数     ： sender イベント発生ボタン
         *           e   入力データフォーマット・操作の有効化の有無
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
         private void CmnBoxDragDrop(object sender, DragEventArgs e)
        {
            // This handler is shared by the format, properties, include, system include and
            // support-class text boxes and by OptionListBox; the macro text box has no drop
            // handling.
            string[] strS = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // The check compares exact types, so a subclass of TextBox or ListBox would be
            // ignored. A text box takes only the first dropped path, trimmed, while a list box
            // appends every path, trimmed, in drop order, so dropping three files adds three
            // entries.
            if (sender.GetType().Equals(typeof(TextBox)))
            {
                if ( strS.Length > 0 )
                    ((TextBox)sender).Text = strS[0].Trim();
            }
            else if (sender.GetType().Equals(typeof(ListBox)))
            {
                for (int i = 0; i < strS.Length; i++)
                {
                    ((ListBox)sender).Items.Add(strS[i].Trim());
                }
            }

        }

        /*----------------------------------------------------------*
         * 関数名   ： CDMtrGuiSetting_Load
         * 処理内容 ：画面ロード時（サポートクラス・計測オプションタブを非表示にする）
         * 引数     ： sender イベント発生元
         *           e   イベントデータ
         * 戻り値   ： 
         *           
         *----------------------------------------------------------*/
        private void CDMtrGuiSetting_Load(object sender, EventArgs e)
        {
            // This detaches the support-class tab and the measuring-options tab before the form is
            // first shown. The pages and their controls stay alive, so CDMtrSettingLoad still
            // fills them and CDMtrSettingSave still reads them.
            this.tabControl1.TabPages.Remove(this.tabPage2);
            this.tabControl1.TabPages.Remove(this.tabPageCompOpt);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when disposing from code; base.Dispose then
            // releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds all controls and the four tab pages, applies localized text and layout from
        /// the form's resources, and loads the compiler combo items from resource strings. It also
        /// wires every click, selection, key and drag handler above. The form is a fixed dialog
        /// with OK as AcceptButton and Cancel as CancelButton, so Enter and Esc trigger those
        /// buttons' handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDMtrGuiSetting));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.FormatCheckBox = new System.Windows.Forms.CheckBox();
            this.FormatFileDialogButton = new System.Windows.Forms.Button();
            this.FormatTextBox = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.PropFileDialogButton = new System.Windows.Forms.Button();
            this.PropFileEditButton = new System.Windows.Forms.Button();
            this.PropTextBox = new System.Windows.Forms.TextBox();
            this.tabPageBehaviorSet = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblDescriptionOUTF = new System.Windows.Forms.Label();
            this.OutPutXMLRadio = new System.Windows.Forms.RadioButton();
            this.OutPutCSVRadio = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lblDescriptionDISP = new System.Windows.Forms.Label();
            this.DebugCheck = new System.Windows.Forms.CheckBox();
            this.DetailCheck = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblDescriptionSCR = new System.Windows.Forms.Label();
            this.RestyleBothRadio = new System.Windows.Forms.RadioButton();
            this.RestyleNoneRadio = new System.Windows.Forms.RadioButton();
            this.RestyleRadio = new System.Windows.Forms.RadioButton();
            this.tabPageCompOpt = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.JavaCompVerCombo = new System.Windows.Forms.ComboBox();
            this.CompVerCombo = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.picBoxSystemInclide = new System.Windows.Forms.PictureBox();
            this.SysIncClearButton = new System.Windows.Forms.Button();
            this.SysIncFileDialogButton = new System.Windows.Forms.Button();
            this.SysIncDelButton = new System.Windows.Forms.Button();
            this.SysIncAddButton = new System.Windows.Forms.Button();
            this.SysIncListBox = new System.Windows.Forms.ListBox();
            this.SysIncTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.picBoxInclide = new System.Windows.Forms.PictureBox();
            this.IncClearButton = new System.Windows.Forms.Button();
            this.IncFileDialogButton = new System.Windows.Forms.Button();
            this.IncDelButton = new System.Windows.Forms.Button();
            this.IncAddButton = new System.Windows.Forms.Button();
            this.IncListBox = new System.Windows.Forms.ListBox();
            this.IncTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picBoxDefinition = new System.Windows.Forms.PictureBox();
            this.DefClearButton = new System.Windows.Forms.Button();
            this.DefDelButton = new System.Windows.Forms.Button();
            this.DefAddButton = new System.Windows.Forms.Button();
            this.DefListBox = new System.Windows.Forms.ListBox();
            this.DefTextBox = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picBoxSupportClass = new System.Windows.Forms.PictureBox();
            this.lblDescriptionSCF = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.OptionClearButton = new System.Windows.Forms.Button();
            this.OptionDirDialog = new System.Windows.Forms.Button();
            this.OptionDelButton = new System.Windows.Forms.Button();
            this.OptionAddButton = new System.Windows.Forms.Button();
            this.OptionListBox = new System.Windows.Forms.ListBox();
            this.OptionTextBox = new System.Windows.Forms.TextBox();
            this.OptionFileDialog = new System.Windows.Forms.Button();
            this.SettingOKButton = new System.Windows.Forms.Button();
            this.SettingCancelButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageBehaviorSet.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPageCompOpt.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSystemInclide)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInclide)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDefinition)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSupportClass)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPageBehaviorSet);
            this.tabControl1.Controls.Add(this.tabPageCompOpt);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.FormatCheckBox);
            this.groupBox4.Controls.Add(this.FormatFileDialogButton);
            this.groupBox4.Controls.Add(this.FormatTextBox);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // FormatCheckBox
            // 
            resources.ApplyResources(this.FormatCheckBox, "FormatCheckBox");
            this.FormatCheckBox.Name = "FormatCheckBox";
            this.FormatCheckBox.UseVisualStyleBackColor = true;
            // 
            // FormatFileDialogButton
            // 
            resources.ApplyResources(this.FormatFileDialogButton, "FormatFileDialogButton");
            this.FormatFileDialogButton.Name = "FormatFileDialogButton";
            this.FormatFileDialogButton.UseVisualStyleBackColor = true;
            this.FormatFileDialogButton.Click += new System.EventHandler(this.FormatFileDialogButton_Click);
            // 
            // FormatTextBox
            // 
            this.FormatTextBox.AllowDrop = true;
            resources.ApplyResources(this.FormatTextBox, "FormatTextBox");
            this.FormatTextBox.Name = "FormatTextBox";
            this.FormatTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragDrop);
            this.FormatTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragEnter);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.PropFileDialogButton);
            this.groupBox5.Controls.Add(this.PropFileEditButton);
            this.groupBox5.Controls.Add(this.PropTextBox);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // PropFileDialogButton
            // 
            resources.ApplyResources(this.PropFileDialogButton, "PropFileDialogButton");
            this.PropFileDialogButton.Name = "PropFileDialogButton";
            this.PropFileDialogButton.UseVisualStyleBackColor = true;
            this.PropFileDialogButton.Click += new System.EventHandler(this.PropFileDialogButton_Click);
            // 
            // PropFileEditButton
            // 
            resources.ApplyResources(this.PropFileEditButton, "PropFileEditButton");
            this.PropFileEditButton.Name = "PropFileEditButton";
            this.PropFileEditButton.UseVisualStyleBackColor = true;
            this.PropFileEditButton.Click += new System.EventHandler(this.PropFileEditButton_Click);
            // 
            // PropTextBox
            // 
            this.PropTextBox.AllowDrop = true;
            resources.ApplyResources(this.PropTextBox, "PropTextBox");
            this.PropTextBox.Name = "PropTextBox";
            this.PropTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragDrop);
            this.PropTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragEnter);
            // 
            // tabPageBehaviorSet
            // 
            this.tabPageBehaviorSet.Controls.Add(this.groupBox10);
            this.tabPageBehaviorSet.Controls.Add(this.groupBox9);
            this.tabPageBehaviorSet.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabPageBehaviorSet, "tabPageBehaviorSet");
            this.tabPageBehaviorSet.Name = "tabPageBehaviorSet";
            this.tabPageBehaviorSet.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lblDescriptionOUTF);
            this.groupBox10.Controls.Add(this.OutPutXMLRadio);
            this.groupBox10.Controls.Add(this.OutPutCSVRadio);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // lblDescriptionOUTF
            // 
            this.lblDescriptionOUTF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblDescriptionOUTF, "lblDescriptionOUTF");
            this.lblDescriptionOUTF.Name = "lblDescriptionOUTF";
            // 
            // OutPutXMLRadio
            // 
            resources.ApplyResources(this.OutPutXMLRadio, "OutPutXMLRadio");
            this.OutPutXMLRadio.Name = "OutPutXMLRadio";
            this.OutPutXMLRadio.TabStop = true;
            this.OutPutXMLRadio.UseVisualStyleBackColor = true;
            // 
            // OutPutCSVRadio
            // 
            resources.ApplyResources(this.OutPutCSVRadio, "OutPutCSVRadio");
            this.OutPutCSVRadio.Name = "OutPutCSVRadio";
            this.OutPutCSVRadio.TabStop = true;
            this.OutPutCSVRadio.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lblDescriptionDISP);
            this.groupBox9.Controls.Add(this.DebugCheck);
            this.groupBox9.Controls.Add(this.DetailCheck);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // lblDescriptionDISP
            // 
            this.lblDescriptionDISP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblDescriptionDISP, "lblDescriptionDISP");
            this.lblDescriptionDISP.Name = "lblDescriptionDISP";
            // 
            // DebugCheck
            // 
            resources.ApplyResources(this.DebugCheck, "DebugCheck");
            this.DebugCheck.Name = "DebugCheck";
            this.DebugCheck.UseVisualStyleBackColor = true;
            // 
            // DetailCheck
            // 
            resources.ApplyResources(this.DetailCheck, "DetailCheck");
            this.DetailCheck.Checked = true;
            this.DetailCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DetailCheck.Name = "DetailCheck";
            this.DetailCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblDescriptionSCR);
            this.groupBox7.Controls.Add(this.RestyleBothRadio);
            this.groupBox7.Controls.Add(this.RestyleNoneRadio);
            this.groupBox7.Controls.Add(this.RestyleRadio);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // lblDescriptionSCR
            // 
            this.lblDescriptionSCR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblDescriptionSCR, "lblDescriptionSCR");
            this.lblDescriptionSCR.Name = "lblDescriptionSCR";
            // 
            // RestyleBothRadio
            // 
            resources.ApplyResources(this.RestyleBothRadio, "RestyleBothRadio");
            this.RestyleBothRadio.Name = "RestyleBothRadio";
            this.RestyleBothRadio.UseVisualStyleBackColor = true;
            // 
            // RestyleNoneRadio
            // 
            resources.ApplyResources(this.RestyleNoneRadio, "RestyleNoneRadio");
            this.RestyleNoneRadio.Checked = true;
            this.RestyleNoneRadio.Name = "RestyleNoneRadio";
            this.RestyleNoneRadio.TabStop = true;
            this.RestyleNoneRadio.UseVisualStyleBackColor = true;
            // 
            // RestyleRadio
            // 
            resources.ApplyResources(this.RestyleRadio, "RestyleRadio");
            this.RestyleRadio.Name = "RestyleRadio";
            this.RestyleRadio.UseVisualStyleBackColor = true;
            // 
            // tabPageCompOpt
            // 
            this.tabPageCompOpt.Controls.Add(this.groupBox8);
            this.tabPageCompOpt.Controls.Add(this.groupBox3);
            this.tabPageCompOpt.Controls.Add(this.groupBox2);
            this.tabPageCompOpt.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageCompOpt, "tabPageCompOpt");
            this.tabPageCompOpt.Name = "tabPageCompOpt";
            this.tabPageCompOpt.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.JavaCompVerCombo);
            this.groupBox8.Controls.Add(this.CompVerCombo);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Name = "label6";
            // 
            // JavaCompVerCombo
            // 
            this.JavaCompVerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JavaCompVerCombo.FormattingEnabled = true;
            this.JavaCompVerCombo.Items.AddRange(new object[] {
            resources.GetString("JavaCompVerCombo.Items"),
            resources.GetString("JavaCompVerCombo.Items1"),
            resources.GetString("JavaCompVerCombo.Items2")});
            resources.ApplyResources(this.JavaCompVerCombo, "JavaCompVerCombo");
            this.JavaCompVerCombo.Name = "JavaCompVerCombo";
            // 
            // CompVerCombo
            // 
            this.CompVerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompVerCombo.FormattingEnabled = true;
            this.CompVerCombo.Items.AddRange(new object[] {
            resources.GetString("CompVerCombo.Items"),
            resources.GetString("CompVerCombo.Items1"),
            resources.GetString("CompVerCombo.Items2"),
            resources.GetString("CompVerCombo.Items3"),
            resources.GetString("CompVerCombo.Items4"),
            resources.GetString("CompVerCombo.Items5"),
            resources.GetString("CompVerCombo.Items6"),
            resources.GetString("CompVerCombo.Items7"),
            resources.GetString("CompVerCombo.Items8")});
            resources.ApplyResources(this.CompVerCombo, "CompVerCombo");
            this.CompVerCombo.Name = "CompVerCombo";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.picBoxSystemInclide);
            this.groupBox3.Controls.Add(this.SysIncClearButton);
            this.groupBox3.Controls.Add(this.SysIncFileDialogButton);
            this.groupBox3.Controls.Add(this.SysIncDelButton);
            this.groupBox3.Controls.Add(this.SysIncAddButton);
            this.groupBox3.Controls.Add(this.SysIncListBox);
            this.groupBox3.Controls.Add(this.SysIncTextBox);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // picBoxSystemInclide
            // 
            this.picBoxSystemInclide.Image = CodeMetricsGui.Properties.Resources.move_arrow;
            resources.ApplyResources(this.picBoxSystemInclide, "picBoxSystemInclide");
            this.picBoxSystemInclide.Name = "picBoxSystemInclide";
            this.picBoxSystemInclide.TabStop = false;
            // 
            // SysIncClearButton
            // 
            resources.ApplyResources(this.SysIncClearButton, "SysIncClearButton");
            this.SysIncClearButton.Name = "SysIncClearButton";
            this.SysIncClearButton.UseVisualStyleBackColor = true;
            this.SysIncClearButton.Click += new System.EventHandler(this.SysIncClearButton_Click);
            // 
            // SysIncFileDialogButton
            // 
            resources.ApplyResources(this.SysIncFileDialogButton, "SysIncFileDialogButton");
            this.SysIncFileDialogButton.Name = "SysIncFileDialogButton";
            this.SysIncFileDialogButton.UseVisualStyleBackColor = true;
            this.SysIncFileDialogButton.Click += new System.EventHandler(this.SysIncFileDialogButton_Click);
            // 
            // SysIncDelButton
            // 
            resources.ApplyResources(this.SysIncDelButton, "SysIncDelButton");
            this.SysIncDelButton.Name = "SysIncDelButton";
            this.SysIncDelButton.UseVisualStyleBackColor = true;
            this.SysIncDelButton.Click += new System.EventHandler(this.SysIncDelButton_Click);
            // 
            // SysIncAddButton
            // 
            resources.ApplyResources(this.SysIncAddButton, "SysIncAddButton");
            this.SysIncAddButton.Name = "SysIncAddButton";
            this.SysIncAddButton.UseVisualStyleBackColor = true;
            this.SysIncAddButton.Click += new System.EventHandler(this.SysIncAddButton_Click);
            // 
            // SysIncListBox
            // 
            this.SysIncListBox.FormattingEnabled = true;
            resources.ApplyResources(this.SysIncListBox, "SysIncListBox");
            this.SysIncListBox.Name = "SysIncListBox";
            this.SysIncListBox.SelectedIndexChanged += new System.EventHandler(this.SysIncListBox_SelectedIndexChanged);
            this.SysIncListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SysIncListBox_KeyDown);
            // 
            // SysIncTextBox
            // 
            this.SysIncTextBox.AllowDrop = true;
            resources.ApplyResources(this.SysIncTextBox, "SysIncTextBox");
            this.SysIncTextBox.Name = "SysIncTextBox";
            this.SysIncTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragDrop);
            this.SysIncTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragEnter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.picBoxInclide);
            this.groupBox2.Controls.Add(this.IncClearButton);
            this.groupBox2.Controls.Add(this.IncFileDialogButton);
            this.groupBox2.Controls.Add(this.IncDelButton);
            this.groupBox2.Controls.Add(this.IncAddButton);
            this.groupBox2.Controls.Add(this.IncListBox);
            this.groupBox2.Controls.Add(this.IncTextBox);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // picBoxInclide
            // 
            this.picBoxInclide.Image = CodeMetricsGui.Properties.Resources.move_arrow;
            resources.ApplyResources(this.picBoxInclide, "picBoxInclide");
            this.picBoxInclide.Name = "picBoxInclide";
            this.picBoxInclide.TabStop = false;
            // 
            // IncClearButton
            // 
            resources.ApplyResources(this.IncClearButton, "IncClearButton");
            this.IncClearButton.Name = "IncClearButton";
            this.IncClearButton.UseVisualStyleBackColor = true;
            this.IncClearButton.Click += new System.EventHandler(this.IncClearButton_Click);
            // 
            // IncFileDialogButton
            // 
            resources.ApplyResources(this.IncFileDialogButton, "IncFileDialogButton");
            this.IncFileDialogButton.Name = "IncFileDialogButton";
            this.IncFileDialogButton.UseVisualStyleBackColor = true;
            this.IncFileDialogButton.Click += new System.EventHandler(this.IncFileDialogButton_Click);
            // 
            // IncDelButton
            // 
            resources.ApplyResources(this.IncDelButton, "IncDelButton");
            this.IncDelButton.Name = "IncDelButton";
            this.IncDelButton.UseVisualStyleBackColor = true;
            this.IncDelButton.Click += new System.EventHandler(this.IncDelButton_Click);
            // 
            // IncAddButton
            // 
            resources.ApplyResources(this.IncAddButton, "IncAddButton");
            this.IncAddButton.Name = "IncAddButton";
            this.IncAddButton.UseVisualStyleBackColor = true;
            this.IncAddButton.Click += new System.EventHandler(this.IncAddButton_Click);
            // 
            // IncListBox
            // 
            this.IncListBox.FormattingEnabled = true;
            resources.ApplyResources(this.IncListBox, "IncListBox");
            this.IncListBox.Name = "IncListBox";
            this.IncListBox.SelectedIndexChanged += new System.EventHandler(this.IncListBox_SelectedIndexChanged);
            this.IncListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IncListBox_KeyDown);
            // 
            // IncTextBox
            // 
            this.IncTextBox.AllowDrop = true;
            resources.ApplyResources(this.IncTextBox, "IncTextBox");
            this.IncTextBox.Name = "IncTextBox";
            this.IncTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragDrop);
            this.IncTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragEnter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.picBoxDefinition);
            this.groupBox1.Controls.Add(this.DefClearButton);
            this.groupBox1.Controls.Add(this.DefDelButton);
            this.groupBox1.Controls.Add(this.DefAddButton);
            this.groupBox1.Controls.Add(this.DefListBox);
            this.groupBox1.Controls.Add(this.DefTextBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // picBoxDefinition
            // 
            this.picBoxDefinition.Image = CodeMetricsGui.Properties.Resources.move_arrow;
            resources.ApplyResources(this.picBoxDefinition, "picBoxDefinition");
            this.picBoxDefinition.Name = "picBoxDefinition";
            this.picBoxDefinition.TabStop = false;
            // 
            // DefClearButton
            // 
            resources.ApplyResources(this.DefClearButton, "DefClearButton");
            this.DefClearButton.Name = "DefClearButton";
            this.DefClearButton.UseVisualStyleBackColor = true;
            this.DefClearButton.Click += new System.EventHandler(this.DefClearButton_Click);
            // 
            // DefDelButton
            // 
            resources.ApplyResources(this.DefDelButton, "DefDelButton");
            this.DefDelButton.Name = "DefDelButton";
            this.DefDelButton.UseVisualStyleBackColor = true;
            this.DefDelButton.Click += new System.EventHandler(this.DefDelButton_Click);
            // 
            // DefAddButton
            // 
            resources.ApplyResources(this.DefAddButton, "DefAddButton");
            this.DefAddButton.Name = "DefAddButton";
            this.DefAddButton.UseVisualStyleBackColor = true;
            this.DefAddButton.Click += new System.EventHandler(this.DefAddButton_Click);
            // 
            // DefListBox
            // 
            this.DefListBox.FormattingEnabled = true;
            resources.ApplyResources(this.DefListBox, "DefListBox");
            this.DefListBox.Name = "DefListBox";
            this.DefListBox.SelectedIndexChanged += new System.EventHandler(this.DefListBox_SelectedIndexChanged);
            this.DefListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DefListBox_KeyDown);
            // 
            // DefTextBox
            // 
            resources.ApplyResources(this.DefTextBox, "DefTextBox");
            this.DefTextBox.Name = "DefTextBox";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.picBoxSupportClass);
            this.panel3.Controls.Add(this.lblDescriptionSCF);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.OptionClearButton);
            this.panel3.Controls.Add(this.OptionDirDialog);
            this.panel3.Controls.Add(this.OptionDelButton);
            this.panel3.Controls.Add(this.OptionAddButton);
            this.panel3.Controls.Add(this.OptionListBox);
            this.panel3.Controls.Add(this.OptionTextBox);
            this.panel3.Controls.Add(this.OptionFileDialog);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // picBoxSupportClass
            // 
            this.picBoxSupportClass.Image = CodeMetricsGui.Properties.Resources.move_arrow;
            resources.ApplyResources(this.picBoxSupportClass, "picBoxSupportClass");
            this.picBoxSupportClass.Name = "picBoxSupportClass";
            this.picBoxSupportClass.TabStop = false;
            // 
            // lblDescriptionSCF
            // 
            this.lblDescriptionSCF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblDescriptionSCF, "lblDescriptionSCF");
            this.lblDescriptionSCF.Name = "lblDescriptionSCF";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Name = "label4";
            // 
            // OptionClearButton
            // 
            resources.ApplyResources(this.OptionClearButton, "OptionClearButton");
            this.OptionClearButton.Name = "OptionClearButton";
            this.OptionClearButton.UseVisualStyleBackColor = true;
            this.OptionClearButton.Click += new System.EventHandler(this.OptionClearButton_Click);
            // 
            // OptionDirDialog
            // 
            resources.ApplyResources(this.OptionDirDialog, "OptionDirDialog");
            this.OptionDirDialog.Name = "OptionDirDialog";
            this.OptionDirDialog.UseVisualStyleBackColor = true;
            this.OptionDirDialog.Click += new System.EventHandler(this.OptionDirDialog_Click);
            // 
            // OptionDelButton
            // 
            resources.ApplyResources(this.OptionDelButton, "OptionDelButton");
            this.OptionDelButton.Name = "OptionDelButton";
            this.OptionDelButton.UseVisualStyleBackColor = true;
            this.OptionDelButton.Click += new System.EventHandler(this.OptionDelButton_Click);
            // 
            // OptionAddButton
            // 
            resources.ApplyResources(this.OptionAddButton, "OptionAddButton");
            this.OptionAddButton.Name = "OptionAddButton";
            this.OptionAddButton.UseVisualStyleBackColor = true;
            this.OptionAddButton.Click += new System.EventHandler(this.OptionAddButton_Click);
            // 
            // OptionListBox
            // 
            this.OptionListBox.AllowDrop = true;
            this.OptionListBox.FormattingEnabled = true;
            resources.ApplyResources(this.OptionListBox, "OptionListBox");
            this.OptionListBox.Name = "OptionListBox";
            this.OptionListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragDrop);
            this.OptionListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragEnter);
            // 
            // OptionTextBox
            // 
            this.OptionTextBox.AllowDrop = true;
            resources.ApplyResources(this.OptionTextBox, "OptionTextBox");
            this.OptionTextBox.Name = "OptionTextBox";
            this.OptionTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragDrop);
            this.OptionTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.CmnBoxDragEnter);
            // 
            // OptionFileDialog
            // 
            resources.ApplyResources(this.OptionFileDialog, "OptionFileDialog");
            this.OptionFileDialog.Name = "OptionFileDialog";
            this.OptionFileDialog.UseVisualStyleBackColor = true;
            this.OptionFileDialog.Click += new System.EventHandler(this.OptionFileDialog_Click);
            // 
            // SettingOKButton
            // 
            this.SettingOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.SettingOKButton, "SettingOKButton");
            this.SettingOKButton.Name = "SettingOKButton";
            this.SettingOKButton.UseVisualStyleBackColor = true;
            this.SettingOKButton.Click += new System.EventHandler(this.SettingOKButton_Click);
            // 
            // SettingCancelButton
            // 
            this.SettingCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.SettingCancelButton, "SettingCancelButton");
            this.SettingCancelButton.Name = "SettingCancelButton";
            this.SettingCancelButton.UseVisualStyleBackColor = true;
            this.SettingCancelButton.Click += new System.EventHandler(this.SettingCancelButton_Click);
            // 
            // CDMtrGuiSetting
            // 
            this.AcceptButton = this.SettingOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SettingCancelButton;
            this.Controls.Add(this.SettingCancelButton);
            this.Controls.Add(this.SettingOKButton);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDMtrGuiSetting";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CDMtrGuiSetting_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPageBehaviorSet.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPageCompOpt.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSystemInclide)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInclide)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDefinition)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSupportClass)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
