/*
 * Runs the main window of a source-code metrics tool: it gathers input paths, an execution mode
 * and output settings, turns them into one command-line string and hands it to CDMtrGuiCount to
 * run the count. Settings live in the shared guiSetInfo object, which is filled from gui.ini on
 * the first activation, edited through a copy in the detail dialog, and written back when the form
 * closes. A run goes through cdmtrCreateInputSrc, then cdmtrCreateParam, and only starts if both
 * return non-null. The counter reports progress through CDMtrOutputTextBoxAdd and flips the
 * executing state through CDMtrControlChange. The bButtonClicked flag keeps the start, output, log
 * and help handlers from running over each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace CodeMetricsGui
{
	/// <summary>CDMtrToolチェック実行メインGUI
	/// </summary>
	public class CDMtrGui : Form
	{
		/// <summary>
		/// Integer values kept in iExecuteMode and guiSetInfo.iExecMode; each value selects the
		/// -row, -diff, -struct or -ck flag in cdmtrCreateInputSrc and the file-name suffix in
		/// cdmtrCreateParam.
		/// </summary>
		public enum EXEC_MODE : int {
            ROW = 0,
            DIFF = 1,
            STRUCT = 2,
            CK = 3
        }
        /// <summary>
        /// Compared with guiSetInfo.iRestyleCheck in cdmtrCreateParam; any value outside 1 and 2
        /// ends up as the NONE argument.
        /// </summary>
        public enum RESTYLE_MODE : int
        {
            NONE = 0,
            STD = 1,
            BOTH = 2
        }; // ReStyle処理モード

		public const string FILENAME_PROP        = "ncmeter.properties";	// 環境設定ファイル名
		/// <summary>
		/// Base file name used for the output name box when no gui.ini exists yet.
		/// </summary>
		public const string FILENAME_OUTPUT_DEFAULT = "ncmeter";				// ソースコードメトリクス結果ファイル名デフォルト値
		public const string FILENAME_OUTPUT  = FILENAME_OUTPUT_DEFAULT + ".csv";	// ソースコードメトリクス結果ファイル
		public const string FILENAME_XML_OUTPUT  = FILENAME_OUTPUT_DEFAULT + ".xml";	// ソースコードメトリクス結果ファイル(XML)
		public const string FILENAME_FORMATTOOL  = "FormatTool.xls";	// フォーマットツール
		public const string ENVIRONMENT_PATH = @"..\etc\ncmeter";				// 環境設定ファイルへのパス
		public const string FORMATTOOL_PATH = @"..\etc\FormatTool";				// ソースコードメトリクスフォーマットツールへのパス

        /// <summary>
        /// Given without a folder, both to the counter and to Process.Start in the log button
        /// handler.
        /// </summary>
        private const string FILENAME_LOG    = "log.txt";						// デバッグ用ログファイル名
        /// <summary>
        /// Kept in the startup folder; read on the first activation and written while the form is
        /// closing.
        /// </summary>
        private const string FILENAME_INI    = "gui.ini";						// GUI設定ファイル名
		private const string FILENAME_HELP   = @"..\etc\ncmeter\doc\guihelp.html";	// ヘルプファイル名
		private const string FILENAME_DEBUGLOG = "log_debug.txt";				// デバッグ用ログファイル名

		private string strStartupPath;			// CDMtrGui起動パス
		private CDMtrGuiSetInfo guiSetInfo;		// GUI設定情報
		private CDMtrGuiCount guiCount;			// コードメトリクス集計クラス
		/// <summary>
		/// True from the first to the second call of CDMtrControlChange; it decides whether the
		/// start button starts a count or kills the running one.
		/// </summary>
		private bool bExecutingFlg;				// 集計プロセス実行中
		/// <summary>
		/// Holds one EXEC_MODE value and is changed only through cdmtrCheckRadioButton.
		/// </summary>
		private int iExecuteMode;				// 実行モード
		/// <summary>
		/// Re-entry guard shared by the start, output-show, log and help handlers; each one sets it
		/// and clears it in finally.
		/// </summary>
		private bool bButtonClicked;			// ボタンイベント実行中
		/// <summary>
		/// Set only when the suffix check box is on; a mode that matches no case keeps the previous
		/// value.
		/// </summary>
		private string strExecType;				// 実行モード文字列

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.MenuStrip MenuToolBar;
		private System.Windows.Forms.ToolStripMenuItem MenuFile;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem MenuFileExit;
		private System.Windows.Forms.ToolStripMenuItem MenuHelp;
		private System.Windows.Forms.Button OutFileShowButton;
		private System.Windows.Forms.Button LogShowButton;
		private System.Windows.Forms.Button CountStartButton;
		private System.Windows.Forms.ToolStripMenuItem MenuHelpDisp;
		private System.Windows.Forms.ToolStripMenuItem MenuHelpVersion;
		private System.Windows.Forms.TextBox LogTextBox;
		private System.Windows.Forms.Button DetailSetDialogButton;
		private System.Windows.Forms.GroupBox ExecuteGroupBox;
		private System.Windows.Forms.GroupBox ExecuteDiffGroupBox;
		private System.Windows.Forms.RadioButton DiffRadioButton;
		private System.Windows.Forms.GroupBox ExecuteRowGroupBox;
		private System.Windows.Forms.RadioButton StructRadioButton;
		private System.Windows.Forms.RadioButton RowRadioButton;
		private System.Windows.Forms.Button RowClearButton;
		private System.Windows.Forms.Button RowDirDialog;
		private System.Windows.Forms.Button RowDelButton;
		private System.Windows.Forms.Button RowAddButton;
		private System.Windows.Forms.ListBox RowListBox;
		private System.Windows.Forms.TextBox RowTextBox;
		private System.Windows.Forms.Button RowFileDialog;
		private System.Windows.Forms.ToolStripMenuItem MenuSetting;
		private System.Windows.Forms.ToolStripMenuItem MenuDetailSet;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button DiffOldDirDialogButton;
		private System.Windows.Forms.Button DiffOldFileDialog;
		private System.Windows.Forms.TextBox DiffOldTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button DiffNewDirDialog;
		private System.Windows.Forms.Button DiffNewFileDialog;
		private System.Windows.Forms.TextBox DiffNewTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton CkRadioButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button OutputFileDirDialog;
		private System.Windows.Forms.TextBox OutFolderPathTextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.CheckBox AddSuffixChkBox;
		private System.Windows.Forms.TextBox OutFileNameTextBox;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.PictureBox picBoxTargetPath;

		/// <summary>GUI(メイン画面)クラスのコンストラクタ
		/// </summary>
		public CDMtrGui() {
			InitializeComponent();
			strStartupPath = Application.StartupPath;
			guiSetInfo = new CDMtrGuiSetInfo(strStartupPath);
			// The counter gets this form and the log file name.
			guiCount = new CDMtrGuiCount(this, FILENAME_LOG);
			// The command line is read in the constructor, so the debug log can open before any
			// later step writes to it.
			cdmtrGetCommandParameter();
		}

		/// <summary>GUI起動時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CDMtrGui_Actived(object sender, EventArgs e) {
			// Settings are restored on activation, not on construction, and the handler unhooks
			// itself, so later activations do not add the saved list items again.
			cdmtrGuiInit();
			this.Activated -= CDMtrGui_Actived;
		}

		/// <summary>自身の二重起動チェックを行う
		/// </summary>
		/// <returns>true：起動可　false：起動不可</returns>
		public static bool CDMtrIsEnableExecute() {
			// 自身のプロセス名を取得する
			string procName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

			// 二重起動していないかチェックする
			int iCount = System.Diagnostics.Process.GetProcessesByName(procName).Length;
			// GetProcessesByName also returns the current process, so with two instances sharing
			// the name the count is 2 and the method returns false.
			if (iCount > 1) {
				return false;
			}

			return true;
		}

		/// <summary>GUI前回終了時の情報の読み込み
		/// </summary>
		private void cdmtrGuiInit() {
			string strFilePath = System.IO.Path.Combine(strStartupPath, FILENAME_INI);
            // Without gui.ini, guiSetInfo keeps the values its constructor gave it and only the
            // output folder and name get defaults.
            if (CDMtrGuiPath.CDMtrPathIsExistFile(strFilePath))
            {
				// GUI前回終了時の情報が残っていれば
				guiSetInfo.CDMtrGuiSetInfoRead(strFilePath);
				// Bounded by the stored count, not by the array length.
				for (int i = 0; i < guiSetInfo.iRowInputFileNum; i++)
				{
					RowListBox.Items.Add(guiSetInfo.strRowInputFileArray[i]);
				}
				DiffOldTextBox.Text = guiSetInfo.strDiffOldInputFile;
				DiffNewTextBox.Text = guiSetInfo.strDiffNewInputFile;
				OutFolderPathTextBox.Text = guiSetInfo.strOutFolderPath;
				OutFileNameTextBox.Text = guiSetInfo.strOutFileName;
				AddSuffixChkBox.Checked = guiSetInfo.bAddSuffixCheck;
			}
			else
			{
				// Defaults are the startup folder and the base name "ncmeter".
				OutFolderPathTextBox.Text = strStartupPath;
				OutFileNameTextBox.Text = FILENAME_OUTPUT_DEFAULT;
			}
			// Runs in both branches, so the mode always comes from guiSetInfo, whether loaded or
			// constructed.
			cdmtrCheckRadioButton(guiSetInfo.iExecMode);
			cdmtrChangeCountStartButtonText();
		}

		/// <summary>コマンドラインから渡された情報を取得する
		/// -debugの場合、デバック出力開始
		/// </summary>
		private void cdmtrGetCommandParameter() {
			try {
				// コマンドラインから渡されたパラメータを取得する
				string[] arCmd = System.Environment.GetCommandLineArgs();
				if (arCmd != null) {
					for (int i = 0; i < arCmd.Length; i++) {
						// -debugの引数がある場合、デバックログへの出力を行う
						if (arCmd[i].CompareTo("-debug") == 0) {
							CDMtrGuiDebug.open(FILENAME_DEBUGLOG);
							CDMtrGuiDebug.write(Properties.Resources.Gui_01 + DateTime.Now.ToString());
						}
					}
				}
			} catch (Exception e) {
				// Any failure while reading the arguments goes only to the debug log.
				CDMtrGuiDebug.write(e.ToString());
			}
		}

		/// <summary>入力ソースコード、集計実行時キー情報を文字列にまとめて返す
		/// </summary>
		/// <returns>入力ソースコード、集計実行時キー情報の文字列</returns>
		private string cdmtrCreateInputSrc() {
			// 入力ファイル/入力ディレクトリの数
			int iFileNum = 0;
			string strResult = null;
			string strWarn = null;
			StringBuilder sb = new StringBuilder();

			if (sb != null) {
				// 集計対象が差分なら
				if (iExecuteMode == (int)EXEC_MODE.DIFF) {
					// Both diff paths must be filled; the old one is checked first, so its warning
					// wins when both are empty.
					if (DiffOldTextBox.Text == "") {
						// 差分(旧)のファイルパスがなければ
						strWarn = Properties.Resources.Gui_02;
					} else if (DiffNewTextBox.Text == "") {
						// 差分(新)のファイルパスがなければ
						strWarn = Properties.Resources.Gui_03;
					} else {
						// Paths are quoted, old before new: old C:\a and new C:\b give ` -diff
						// "C:\a" "C:\b" `.
						iFileNum = 2;
						sb.Append(" -diff ");
						sb.Append("\"");
						sb.Append(DiffOldTextBox.Text);
						sb.Append("\" ");
						sb.Append("\"");
						sb.Append(DiffNewTextBox.Text);
						sb.Append("\" ");
						strResult = sb.ToString();
					}
				} else {
					// 集計対象が差分以外なら
					if (iExecuteMode == (int)EXEC_MODE.STRUCT) {
						// 集計対象が構造情報なら
						sb.Append(" -struct ");
						// The warning is set for the chosen mode up front and is shown only when
						// the list turns out empty.
						strWarn = Properties.Resources.Gui_04;
					} else if (iExecuteMode == (int)EXEC_MODE.CK) {
						// 集計対象がck情報なら
						sb.Append(" -ck ");
						strWarn = Properties.Resources.Gui_05;
					} else {
						// 集計対象が行数情報なら
						sb.Append(" -row ");
						strWarn = Properties.Resources.Gui_06;
					}
					// 入力ファイル/入力ディレクトリの数を入れる
					iFileNum = RowListBox.Items.Count;
					// Each list item is quoted: items a.c and src in row mode give ` -row "a.c"
					// "src" `; an empty list leaves the result null.
					if (iFileNum != 0) {
						for (int i = 0; i < iFileNum; i++) {
							sb.Append("\"");
							sb.Append(RowListBox.Items[i].ToString());
							sb.Append("\" ");
						}
						strResult = sb.ToString();
					}
				}
			}
			// A null result means a check failed; the warning is shown here, so callers only test
			// for null.
			if (strResult == null) {
				CDMtrGuiDialog.CDMtrDialogWarn(strWarn);
			}
			return strResult;
		}

		/// <summary>集約パイプへ渡す実行パラメータを文字列にまとめて返す
		/// </summary>
		/// <returns>集約パイプへ渡す実行パラメータ</returns>
		private string cdmtrCreateParam() {
			string strResult = null;
			string strWarn = "";

			// ncmeterに渡すパラメータを作成する
			string strExecOutFilePath = "";
			StringBuilder sb = new StringBuilder();

			if (sb != null) {
				// An empty folder or name moves focus to that box and builds no argument string.
				if (OutFolderPathTextBox.Text == "") {
					// メトリクス結果出力先のフォルダパスがなければ
					strWarn = Properties.Resources.Gui_25;
					OutFolderPathTextBox.Focus();
				} else if (OutFileNameTextBox.Text == "") {
					// メトリクス結果出力先ファイル名がなければ
					strWarn = Properties.Resources.Gui_26;
					OutFileNameTextBox.Focus();
				} else {
					// 出力フォーマット指定
					if (guiSetInfo.strOutPutFormat != "") {
						// When no format is set, "csv" is written back into guiSetInfo, so the
						// extension built below and the later output display both see csv.
						sb.Append(" -F " + guiSetInfo.strOutPutFormat);
					} else {
						guiSetInfo.strOutPutFormat = "csv";
						sb.Append(" -F csv");
					}

					// 環境設定ファイル指定
					if (guiSetInfo.strPropFile != "") {
						// The properties file path is passed quoted.
						sb.Append(" -Tfp \"" + guiSetInfo.strPropFile + "\"");
					}

					// Folder and file name are stored in guiSetInfo here, so the output-show
					// button opens the file of the last run built.
					guiSetInfo.strOutFolderPath = OutFolderPathTextBox.Text;
					if (AddSuffixChkBox.Checked) {
						// 出力ファイル名にExecType + 実行日付を付加する
						switch (iExecuteMode) {
							case (int)EXEC_MODE.ROW:
								strExecType = "row";
								break;
							case (int)EXEC_MODE.DIFF:
								strExecType = "diff";
								break;
							case (int)EXEC_MODE.STRUCT:
								strExecType = "struct";
								break;
							case (int)EXEC_MODE.CK:
								strExecType = "ck";
								break;
						}
						// With name ncmeter, DIFF mode and csv the file becomes ncmeter_diff_ plus
						// the 14-digit yyyyMMddHHmmss time stamp plus .csv; without the check box
						// it is ncmeter.csv.
						guiSetInfo.strExecOutFileName = OutFileNameTextBox.Text 
														// 出力ファイル名に「ExecType + 実行日付」を付加する
														+ "_" + strExecType + "_"
														+ DateTime.Now.ToString("yyyyMMddHHmmss")
														+ "." + guiSetInfo.strOutPutFormat;
					} else {
                        // 出力ファイル名に「ファイル名 + 拡張子」を使用する
                        guiSetInfo.strExecOutFileName = OutFileNameTextBox.Text
														+ "." + guiSetInfo.strOutPutFormat;
					}

					// それぞれの結合
					strExecOutFilePath = CDMtrGuiPath.CDMtrPathCombine(guiSetInfo.strOutFolderPath, guiSetInfo.strExecOutFileName);

					// 出力先/出力ファイル名指定（どちらも)
					sb.Append(" -Tfo " + "\"" + strExecOutFilePath + "\"");

					// reStyle指定
					switch (guiSetInfo.iRestyleCheck) {
						// Exactly one -RESTYLE argument is always added.
						case (int)RESTYLE_MODE.BOTH:
							sb.Append(" -RESTYLE BOTH ");
							break;
						case (int)RESTYLE_MODE.STD:
							sb.Append(" -RESTYLE STD ");
							break;
						case (int)RESTYLE_MODE.NONE:
						default:
							sb.Append(" -RESTYLE NONE ");
							break;
					}

					// 詳細オプションを付ける
					if (guiSetInfo.bDetailCheck) {
						// Verbose and debug flags are added only when their settings are on.
						sb.Append(" -v ");
					}

					// デバッグオプションをつける
					if (guiSetInfo.bDebugCheck) {
						sb.Append(" -debug ");
					}

					// ncmeter定義情報、ncmeterインクルードパスを入れる
					for (int i = 0; i < guiSetInfo.iDefNum; i++) {
						// Each of these loops runs up to its stored count and skips empty entries;
						// -D values go unquoted, while -I and -optclass values are quoted.
						if (guiSetInfo.strDefArray[i] != "") { 
							sb.Append(" -D ");
							sb.Append(guiSetInfo.strDefArray[i]);
						}
					}
					for (int i = 0; i < guiSetInfo.iIncNum; i++) {
						if (guiSetInfo.strIncArray[i] != "") { 
							sb.Append(" -I \"");
							sb.Append(guiSetInfo.strIncArray[i]);
							sb.Append("\"");
						}
					}
					// System include paths use the same -I flag and come after the ordinary
					// include paths.
					for (int i = 0; i < guiSetInfo.iSysIncNum; i++) {
						if (guiSetInfo.strSysIncArray[i] != "") { 
							sb.Append(" -I \"");
							sb.Append(guiSetInfo.strSysIncArray[i]);
							sb.Append("\"");
						}
					}
					for (int i = 0; i < guiSetInfo.iOptionClassNum; i++) {
						if (guiSetInfo.strOptionClassArray[i] != "") { 
							sb.Append(" -optclass \"");
							sb.Append(guiSetInfo.strOptionClassArray[i]);
							sb.Append("\"");
						}
					}

					// コンパイラ種別=postfix.ncmeterで指定されるkeysetを使用コンパイラ種別で絞り込む
					// compiler Verを使用する
					if (guiSetInfo.strCompVer != "") { 
						// The compiler version is added only when set.
						sb.Append(" -Ttc ");
						sb.Append(guiSetInfo.strCompVer);
					}

					// The string starts with a space; the caller puts it in front of the input
					// string.
					strResult = sb.ToString();
				}
			}
			if (strResult == null) {
				CDMtrGuiDialog.CDMtrDialogWarn(strWarn);
			}
			return strResult;
		}

		/// <summary>ボタン操作可否を切り替える
		/// </summary>
		/// <param name="bVal"></param>
		private void cdmtrLockButton(bool bVal) {
			// Disabling ExecuteGroupBox also disables every input control inside it;
			// CountStartButton is left alone so it can cancel a run.
			ExecuteGroupBox.Enabled = bVal;
			MenuToolBar.Enabled = bVal;
			DetailSetDialogButton.Enabled = bVal;
			OutFileShowButton.Enabled = bVal;
			LogShowButton.Enabled = bVal;
		}

		/// <summary>メトリクス集計プロセスの集計結果をGUIのテキストボックスに表示する
		/// </summary>
		/// <param name="strTxt"></param>
		public void CDMtrOutputTextBoxAdd(string strTxt) {
            if (strTxt != null) {
				LogTextBox.AppendText(strTxt + "\n");
			}
		}

		/// <summary>集計プロセスの集計・終了をGUIボタン操作に反映する
		/// </summary>
		/// <param name="bExitFlg"></param>
		public void CDMtrControlChange(bool bExitFlg) {
			// Works as a toggle: the first call locks the controls and shows the cancel text, the
			// next one restores them, so calls must alternate; bExitFlg is read only on the second
			// call.
			if (!bExecutingFlg) {
				cdmtrLockButton(false);
				bExecutingFlg = true;
				CountStartButton.Text = Properties.Resources.Gui_07;
				return;
			}
			bExecutingFlg = false;

			cdmtrChangeCountStartButtonText();
			cdmtrLockButton(true);
			// A false bExitFlg turns the output button off again after cdmtrLockButton(true)
			// enabled it.
			if (!bExitFlg) {
				OutFileShowButton.Enabled = false;
			}
		}

		/// <summary>自身でチェック状態変更
		/// （GUI起動直後とラジオボタンクリック時の両方で使われる)
		/// 実行モードをint値で保持
		/// </summary>
		/// <param name="iExecuteMode"></param>
		private void cdmtrCheckRadioButton(int iExecuteMode) {
			// The radio buttons have AutoCheck off, so this method is the only place their Checked
			// state changes; values outside the enum fall to ROW.
			switch (iExecuteMode) {
				case (int)EXEC_MODE.STRUCT:
					RowRadioButton.Checked = false;
					DiffRadioButton.Checked = false;
					StructRadioButton.Checked = true;
					CkRadioButton.Checked = false;
					StructRadioButton.Focus();
					break;
				case (int)EXEC_MODE.DIFF:
					RowRadioButton.Checked = false;
					DiffRadioButton.Checked = true;
					StructRadioButton.Checked = false;
					CkRadioButton.Checked = false;
					DiffRadioButton.Focus();
					break;
				case (int)EXEC_MODE.CK:
					RowRadioButton.Checked = false;
					DiffRadioButton.Checked = false;
					StructRadioButton.Checked = false;
					CkRadioButton.Checked = true;
					CkRadioButton.Focus();
					break;
				case (int)EXEC_MODE.ROW:
				default:
					RowRadioButton.Checked = true;
					DiffRadioButton.Checked = false;
					StructRadioButton.Checked = false;
					CkRadioButton.Checked = false;
					RowRadioButton.Focus();
					break;
			}
			// The parameter hides the field, hence the explicit this.
			this.iExecuteMode = iExecuteMode;
		}

		// （テキストボタンのイベント）

		/// <summary>ソースコード入力※テキストに入力されているディレクトリからファイル選択ダイアログを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowFileDialogButton_Click(object sender, EventArgs e) {
			// The dialog's start folder comes from the text box or the list; a null result keeps
			// the current text.
			string strSrcPath = CDMtrGuiDialog.CDMtrDialogOpenFile(CDMtrGuiPath.CDMtrPathGetSelectDialog(RowTextBox.Text, RowListBox), null);
			if (strSrcPath != null) {
				RowTextBox.Text = strSrcPath;
			}
        }

		/// <summary>ソースコード入力※テキストに入力されているディレクトリまたはファイル(親階層)を開いてダイアログを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowDirDialogButton_Click(object sender, EventArgs e) {
			string strSrcDir = CDMtrGuiDialog.CDMtrDialogOpenDir(CDMtrGuiPath.CDMtrPathGetSelectDialog(RowTextBox.Text, RowListBox));
			if (strSrcDir != null) {
				RowTextBox.Text = strSrcDir;
			}
        }

		/// <summary>ソースコード入力※テキストからリストへ追加
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowSrcAddButton_Click(object sender, EventArgs e) {
			// The text is trimmed before it is added; there is no duplicate check.
			if (RowTextBox.Text != "") {
				RowListBox.Items.Add(RowTextBox.Text.Trim());
				RowTextBox.Clear();
			}
		}

		/// <summary>ソースコード入力※選択しているファイル／ディレクトリ情報をリストから削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowSrcDelButton_Click(object sender, EventArgs e) {
			if (RowListBox.SelectedItem != null) {
				// Only the selected item is removed.
				RowListBox.Items.RemoveAt(RowListBox.SelectedIndex);
			}
		}

		/// <summary>ソースコード入力※DeleteキーでリストのItemを削除する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowListBox_KeyDown(object sender, KeyEventArgs e) {
			// KeyData includes modifiers, so only a plain Delete press matches.
			if ((e.KeyData == Keys.Delete) && (RowListBox.SelectedItem != null)) {
				RowListBox.Items.RemoveAt(RowListBox.SelectedIndex);
			}
		}

		/// <summary>ソースコード入力※リストの全削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowSrcClearButton_Click(object sender, EventArgs e) {
			RowListBox.Items.Clear();
		}

		/// <summary>ソースコード入力※旧ソースコード：テキストに入力されているディレクトリからディレクトリ選択ダイアログを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DiffOldDirDialogButton_Click(object sender, EventArgs e) {
			string strDiffDir = CDMtrGuiDialog.CDMtrDialogOpenDir(CDMtrGuiPath.CDMtrPathGetSelectDialog(DiffOldTextBox.Text));
			if (strDiffDir != null) {
				DiffOldTextBox.Text = strDiffDir;
			}
        }

		/// <summary>ソースコード入力※新ソースコード：テキストに入力されているディレクトリからディレクトリ選択ダイアログを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DiffNewDirDialogButton_Click(object sender, EventArgs e) {
			string strDiffDir = CDMtrGuiDialog.CDMtrDialogOpenDir(CDMtrGuiPath.CDMtrPathGetSelectDialog(DiffNewTextBox.Text));
			if (strDiffDir != null) {
				DiffNewTextBox.Text = strDiffDir; 
			}
        }

		/// <summary>ソースコード入力※旧ソースコード：テキストに入力されているディレクトリからファイル選択ダイアログを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DiffOldFileDialogButton_Click(object sender, EventArgs e) {
			string strDiffFile = CDMtrGuiDialog.CDMtrDialogOpenFile(CDMtrGuiPath.CDMtrPathGetSelectDialog(DiffOldTextBox.Text), null);
			if (strDiffFile != null) {
				DiffOldTextBox.Text = strDiffFile;
			}
        }

		/// <summary>ソースコード入力※新ソースコード：テキストに入力されているディレクトリからファイル選択ダイアログを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DiffNewFileDialogButton_Click(object sender, EventArgs e) {
			string strDiffFile = CDMtrGuiDialog.CDMtrDialogOpenFile(CDMtrGuiPath.CDMtrPathGetSelectDialog(DiffNewTextBox.Text), null);
			if (strDiffFile != null) {
				DiffNewTextBox.Text = strDiffFile;
			}
		}
		
		/// <summary>メニュー/詳細設定ボタンの元にある詳細設定ダイアログを開く
		/// </summary>
		private void cdmtrDispSetDetail() {
			CDMtrGuiSetInfo guiSetInfoCp;
			// The dialog works on a copy; only OK swaps the copy in, so Cancel leaves guiSetInfo
			// unchanged.
			if ((guiSetInfoCp = new CDMtrGuiSetInfo(guiSetInfo)) != null) {
				CDMtrGuiSetting dlgSet;
				if ((dlgSet = new CDMtrGuiSetting(guiSetInfoCp)) != null) {
					// 設定ダイアログ表示
					dlgSet.CDMtrSettingLoad(guiSetInfo);
					dlgSet.StartPosition = FormStartPosition.CenterParent;			// ダイアログを親ウィンドウの中央に表示させる
					dlgSet.ShowDialog();

					// 設定ダイアログで「OK」押下された場合のみ共通処理を行う
					if (dlgSet.DialogResult == DialogResult.OK) {
						this.guiSetInfo = guiSetInfoCp;
					}
					// The dialog is disposed by hand after ShowDialog, which does not dispose it.
					dlgSet.Dispose();
				}
			}
		}

		/// <summary>メニュー/詳細設定ボタンのイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DetailSetButton_Click(object sender, EventArgs e) {
			cdmtrDispSetDetail();
		}

		/// <summary>ソースコード集約実行ボタンのイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CountStartButton_Click(object sender, EventArgs e) {
			// 他のボタンから処理中であればスキップ
			if (bButtonClicked) {
				// A click that arrives while another guarded handler is still running is ignored.
				return;
			}
			// 他のボタンからクリックされていない場合
			bButtonClicked = true;
			try {
				// 集計が実行中のときは集計処理をキャンセルする
				if (bExecutingFlg) {
                    // While a count is running, the same button cancels it.
                    guiCount.CDMtrProcessKill();
				} else {
					// バッチファイル実行前のファイル/ディレクトリパスの組み立て
					string strCreateInput = cdmtrCreateInputSrc();
					if (strCreateInput == null) {
						// 入力ファイル/ディレクトリが無ければ終了
						return;
					}
					// バッチファイルパラメータの組み立て
					string strCreateParam = cdmtrCreateParam();
					// Parameters go before inputs in the final string, e.g. ` -F csv -Tfo "..."
					// -RESTYLE NONE ` followed by ` -row "src" `.
					if (strCreateParam == null) {
						// パラメータが作成できなければ終了
						return;
					}
					// 集計結果表示をクリアする
					LogTextBox.Clear();

                    // 集計を開始する
					guiCount.CDMtrCountStart(strCreateParam + strCreateInput);
				}
			} catch (Exception e2) {
				// Failures go only to the debug log, with no dialog.
				CDMtrGuiDebug.write(e2.ToString());
			} finally {
				// Runs on the early returns too, so the guard is always released.
				bButtonClicked = false;
			}
		}

		/// <summary>処理完了後の結果をExcelで開く
		/// </summary>
		/// <returns>true：正常　false：エラー</returns>
		private bool cdmtrShowOutFile() {
			// 正常処理を行ったか判定するフラグ
			bool bReturn = false;
            string strExtension;
			string strOutOfile = null;

			// 出力先パスを結合
			strOutOfile = CDMtrGuiPath.CDMtrPathCombine(guiSetInfo.strOutFolderPath, guiSetInfo.strExecOutFileName);

			// 結果ファイルを開く
			if (CDMtrGuiPath.CDMtrPathIsExistFile(strOutOfile)) {
				// 出力ファイルが、テキストファイルであるかcsvファイルかの拡張子を見て判断する。
				// 拡張子取得に失敗した場合は集計結果を表示しない
				try {
					// The extension picks the branch; if reading it fails, nothing is opened and
					// false is returned.
					strExtension = Path.GetExtension(strOutOfile);
				} catch (Exception) {
					return bReturn;
				}
				// csvファイルであり、「集計後集約ツールに結果を渡して開く」にチェックがある
				if (strExtension.CompareTo(".csv") == 0 && guiSetInfo.bFormatCheck) {
					// 実行モードがckの場合は集約ツールに渡さない
					if (iExecuteMode != (int)EXEC_MODE.CK) {
						// An empty tool path is an error, and the result file is not opened
						// either.
						if (guiSetInfo.strFormatTool.CompareTo("") == 0) {
							CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_08);
							return bReturn;
						}
						if (CDMtrGuiPath.CDMtrPathIsExistFile(guiSetInfo.strFormatTool)) {
							// FormatToolが開けるか
							try {
								// The format tool is started first, then the result file is opened
								// through its file association, in two separate Process.Start
								// calls.
								System.Diagnostics.Process.Start(guiSetInfo.strFormatTool);
							} catch (Exception e) {
								CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_09 + guiSetInfo.strFormatTool);
								CDMtrGuiDebug.write(e.ToString());
								return bReturn;
							}
							// FormatTool上に集計結果ファイルが開けるか
							try {
								System.Diagnostics.Process.Start(strOutOfile);
							} catch (Exception e) {
								CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_10 + strOutOfile);
								CDMtrGuiDebug.write(e.ToString());
								return bReturn;
							}
							// True only when both starts succeeded.
							bReturn = true;
						} else {
							CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_11 + guiSetInfo.strFormatTool);
						}
					} else {
						// 実行モードがCK
						CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_12 + Environment.NewLine
														+ Properties.Resources.Gui_13);
						try {
							// In ck mode a message is shown, then the csv is opened directly
							// instead of being given to the tool.
							System.Diagnostics.Process.Start(strOutOfile);
						} catch (Exception e) {
							CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_14 + strOutOfile);
							CDMtrGuiDebug.write(e.ToString());
							return bReturn;
						}
						bReturn = true;
					}
				} else {
					// FormatTool.xlsは使用しないが、csvファイルへの結果出力を行うなら（変換を行わないcsv）
					// 出力結果が開けるか
					try {
						// Non-csv output, or csv with the format option off, is opened with
						// whatever program the extension is associated with.
						System.Diagnostics.Process.Start(strOutOfile);
					} catch (Exception e) {
						CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_15 + strOutOfile);
						CDMtrGuiDebug.write(e.ToString());
						return bReturn;
					}
					bReturn = true;
				}
			} else {
				// 出力ファイルが見つからなければ
				CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_16 + strOutOfile);
			}
			// Also false when the output file is missing or the tool path does not exist.
			return bReturn;
        }

		/// <summary>集計後出力ファイルが、テキストファイルであるかcsvファイルかの拡張子を見て判断。
		/// csvファイルの場合はcsvを集約ツールが開き、テキストならテキストエディタで開く。
		/// gui.iniでcsv(形式の結果)を使う指定、FormatTool.xlsを使う指定になっている可能性があり指定を確認後処理を行う
		/// </summary>
		private void OutFileShowButton_Click(object sender, EventArgs e) {
			// Same re-entry guard as the start button.
			if (bButtonClicked) {
				return;
			}
			bButtonClicked = true;
			try {
				cdmtrShowOutFile();
			} catch (Exception e2) {
				CDMtrGuiDebug.write(e2.ToString());
			} finally {
				bButtonClicked = false;
			}
		}

		/// <summary>ログファイル表示ボタンのイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LogShowButton_Click(object sender, EventArgs e) {
			if (bButtonClicked) {
				return;
			}
			bButtonClicked = true;
			try {
				// The log name has no folder, so it is resolved relative to the process's current
				// folder.
				System.Diagnostics.Process.Start(FILENAME_LOG);
			} catch (Exception e2) {
				CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_17 + FILENAME_LOG);
				CDMtrGuiDebug.write(e2.ToString());
			} finally {
                bButtonClicked = false;
			}
        }

		/// <summary>ソースコード入力※テキストボックスへのコピー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowListBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (RowListBox.SelectedItem != null) {
				// The selected item is copied into the text box for editing; it stays in the list
				// until it is removed.
				RowTextBox.Text = RowListBox.SelectedItem.ToString();
			}
		}

		/// <summary>集計ボタン文言変更
		/// </summary>
		private void cdmtrChangeCountStartButtonText() {
			// The default case covers ROW and any value outside the enum.
			switch (iExecuteMode) {
				case (int)EXEC_MODE.STRUCT:
					CountStartButton.Text = Properties.Resources.Gui_19 + Environment.NewLine + Properties.Resources.Gui_24;
					break;
				case (int)EXEC_MODE.DIFF:
					CountStartButton.Text = Properties.Resources.Gui_21 + Environment.NewLine + Properties.Resources.Gui_24;
					break;
				case (int)EXEC_MODE.CK:
					CountStartButton.Text = Properties.Resources.Gui_22 + Environment.NewLine + Properties.Resources.Gui_24;
					break;
				default:
					CountStartButton.Text = Properties.Resources.Gui_23 + Environment.NewLine + Properties.Resources.Gui_24;
					break;
			}
		}

		/// <summary>メインGUIに設定してある情報を、guiSetInfo作業場所へ格納する
		/// </summary>
		private void cdmtrSaveSetMainInfo() {
			// Copies the visible form state into guiSetInfo so that the save below writes it.
			guiSetInfo.iExecMode = iExecuteMode;
			guiSetInfo.iRowInputFileNum = RowListBox.Items.Count;
			// The array is rebuilt at the current list size on each save.
			guiSetInfo.strRowInputFileArray = new string[guiSetInfo.iRowInputFileNum];
			if (guiSetInfo.strRowInputFileArray != null) {
				for (int i = 0; i < guiSetInfo.iRowInputFileNum; i++) {
					guiSetInfo.strRowInputFileArray[i] = RowListBox.Items[i].ToString();
				}
			}
			guiSetInfo.strDiffOldInputFile = DiffOldTextBox.Text;
			guiSetInfo.strDiffNewInputFile = DiffNewTextBox.Text;
			guiSetInfo.strOutFolderPath = OutFolderPathTextBox.Text;
			guiSetInfo.strOutFileName = OutFileNameTextBox.Text;
			guiSetInfo.bAddSuffixCheck = AddSuffixChkBox.Checked;
		}

		/// <summary>GUIクローズ時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CDMtrGui_FormClosed(object sender, FormClosingEventArgs e) {
			// GUI情報を保存
			cdmtrSaveSetMainInfo();
			// Settings are saved before the counter thread is closed and the debug log is closed.
			guiSetInfo.CDMtrGuiSetInfoSave(CDMtrGuiPath.CDMtrPathCombine(strStartupPath, FILENAME_INI));

			// ncmeter.cs起動スレッドをクローズ
			guiCount.CDMtrCloseThread();

			// ログファイルを閉じる
			CDMtrGuiDebug.close();
		}

		// メニュー要素のイベント

		/// <summary>メニュー/終了クリック時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExitToolStripMenuItem_Click(object sender, EventArgs e) {
			// Close raises FormClosing, so the settings are saved on this path as well.
			this.Close();
		}

		/// <summary>メニュー/ヘルプ表示クリック時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HelpToolStripMenuItem_Click(object sender, EventArgs e) {
			if (bButtonClicked) {
				return;
			}
			bButtonClicked = true;
			try {
				// The help path is relative to the process's current folder.
				System.Diagnostics.Process.Start(FILENAME_HELP);
			} catch (Exception e2) {
				CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Gui_18 + FILENAME_HELP);
				CDMtrGuiDebug.write(e2.ToString());
			} finally {
				bButtonClicked = false;
			}
		}

		/// <summary>メニュー/バージョン情報クリック時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VersionToolStripMenuItem_Click(object sender, EventArgs e) {
			using (CDMtrGuiDispVer dlg = new CDMtrGuiDispVer()) {
				// The using block disposes the version dialog after it closes.
				dlg.ShowDialog();
			}
		}

		/// <summary>メニュー/詳細設定クリック時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuDetailSet_Click(object sender, EventArgs e) {
			cdmtrDispSetDetail();
		}

		/// <summary>実行モード選択※行数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RowRadioButton_Click(object sender, EventArgs e) {
			// Each radio handler sets the mode first, then updates the button text, which reads
			// the new mode.
			cdmtrCheckRadioButton((int)EXEC_MODE.ROW);
			cdmtrChangeCountStartButtonText();
		}

		/// <summary>実行モード選択※構造単位
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void StructRadioButton_Click(object sender, EventArgs e) {
			cdmtrCheckRadioButton((int)EXEC_MODE.STRUCT);
			cdmtrChangeCountStartButtonText();
		}

		/// <summary>実行モード選択※差分解析
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DiffRadioButton_Click(object sender, EventArgs e) {
			cdmtrCheckRadioButton((int)EXEC_MODE.DIFF);
			cdmtrChangeCountStartButtonText();
		}

		/// <summary>実行モード選択※ckソース
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CkRadioButton_Click(object sender, EventArgs e) {
			cdmtrCheckRadioButton((int)EXEC_MODE.CK);
			cdmtrChangeCountStartButtonText();
		}

		/// <summary>メトリクス結果出力先ディレクトリ※テキストに入力されているディレクトリからディレクトリ選択ダイアログを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OutputFileDirDialog_Click(object sender, EventArgs e) {
			// The folder dialog starts from a folder derived from the output path text.
			string strOutputDataDir = CDMtrGuiDialog.CDMtrDialogOpenDir(CDMtrGuiPath.CDMtrPathGetDirName(OutFolderPathTextBox.Text));
			if (strOutputDataDir != null) {
				OutFolderPathTextBox.Text = strOutputDataDir;
			}
		}

		/// <summary>※DragEnter
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GuiMainBoxDragEnter(object sender, DragEventArgs e) {
			// Only file drops are accepted; anything else shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.All;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>※DragDrop
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GuiMainBoxDragDrop(object sender, DragEventArgs e) {
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

			//ドロップ先がTextBoxかListBoxか
			if (sender.GetType().Equals(typeof(TextBox))) { 
				if (files.Length > 0) { 
					((TextBox)sender).Text = files[0].Trim(); 
				} 
			} else if (sender.GetType().Equals(typeof(ListBox))){ 
				for (int i = 0; i < files.Length; i++) { 
					((ListBox)sender).Items.Add(files[i].Trim());
				} 
			}
		}

		/// <summary>フォーム起動時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CDMtrGui_Load(object sender, EventArgs e) {
			// 共通(SQE化と同様のUI)では非表示
			CkRadioButton.Visible = false;
        }

		/// <summary>使用中のリソースをすべてクリーンアップする
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			// Components are disposed only on explicit disposal, not from the finalizer.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>画面レイアウトの初期化
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDMtrGui));
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.DetailSetDialogButton = new System.Windows.Forms.Button();
			this.OutFileShowButton = new System.Windows.Forms.Button();
			this.LogShowButton = new System.Windows.Forms.Button();
			this.CountStartButton = new System.Windows.Forms.Button();
			this.MenuToolBar = new System.Windows.Forms.MenuStrip();
			this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuDetailSet = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuHelpDisp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.LogTextBox = new System.Windows.Forms.TextBox();
			this.ExecuteGroupBox = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.OutputFileDirDialog = new System.Windows.Forms.Button();
			this.OutFolderPathTextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.AddSuffixChkBox = new System.Windows.Forms.CheckBox();
			this.OutFileNameTextBox = new System.Windows.Forms.TextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.ExecuteDiffGroupBox = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.DiffNewDirDialog = new System.Windows.Forms.Button();
			this.DiffNewFileDialog = new System.Windows.Forms.Button();
			this.DiffNewTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.DiffOldDirDialogButton = new System.Windows.Forms.Button();
			this.DiffOldFileDialog = new System.Windows.Forms.Button();
			this.DiffOldTextBox = new System.Windows.Forms.TextBox();
			this.DiffRadioButton = new System.Windows.Forms.RadioButton();
			this.ExecuteRowGroupBox = new System.Windows.Forms.GroupBox();
			this.CkRadioButton = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.picBoxTargetPath = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.RowClearButton = new System.Windows.Forms.Button();
			this.RowDirDialog = new System.Windows.Forms.Button();
			this.RowDelButton = new System.Windows.Forms.Button();
			this.RowAddButton = new System.Windows.Forms.Button();
			this.RowListBox = new System.Windows.Forms.ListBox();
			this.RowTextBox = new System.Windows.Forms.TextBox();
			this.RowFileDialog = new System.Windows.Forms.Button();
			this.StructRadioButton = new System.Windows.Forms.RadioButton();
			this.RowRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox7.SuspendLayout();
			this.MenuToolBar.SuspendLayout();
			this.ExecuteGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.ExecuteDiffGroupBox.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.ExecuteRowGroupBox.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxTargetPath)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.DetailSetDialogButton);
			this.groupBox7.Controls.Add(this.OutFileShowButton);
			this.groupBox7.Controls.Add(this.LogShowButton);
			this.groupBox7.Controls.Add(this.CountStartButton);
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// DetailSetDialogButton
			// 
			resources.ApplyResources(this.DetailSetDialogButton, "DetailSetDialogButton");
			this.DetailSetDialogButton.Name = "DetailSetDialogButton";
			this.DetailSetDialogButton.UseVisualStyleBackColor = true;
			this.DetailSetDialogButton.Click += new System.EventHandler(this.DetailSetButton_Click);
			// 
			// OutFileShowButton
			// 
			resources.ApplyResources(this.OutFileShowButton, "OutFileShowButton");
			this.OutFileShowButton.Name = "OutFileShowButton";
			this.OutFileShowButton.UseVisualStyleBackColor = true;
			this.OutFileShowButton.Click += new System.EventHandler(this.OutFileShowButton_Click);
			// 
			// LogShowButton
			// 
			resources.ApplyResources(this.LogShowButton, "LogShowButton");
			this.LogShowButton.Name = "LogShowButton";
			this.LogShowButton.UseVisualStyleBackColor = true;
			this.LogShowButton.Click += new System.EventHandler(this.LogShowButton_Click);
			// 
			// CountStartButton
			// 
			resources.ApplyResources(this.CountStartButton, "CountStartButton");
			this.CountStartButton.Name = "CountStartButton";
			this.CountStartButton.UseVisualStyleBackColor = true;
			this.CountStartButton.Click += new System.EventHandler(this.CountStartButton_Click);
			// 
			// MenuToolBar
			// 
			this.MenuToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.MenuFile,
				this.MenuSetting,
				this.MenuHelp});
			resources.ApplyResources(this.MenuToolBar, "MenuToolBar");
			this.MenuToolBar.Name = "MenuToolBar";
			// 
			// MenuFile
			// 
			this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem1,
				this.MenuFileExit});
			this.MenuFile.Name = "MenuFile";
			resources.ApplyResources(this.MenuFile, "MenuFile");
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// MenuFileExit
			// 
			this.MenuFileExit.Name = "MenuFileExit";
			resources.ApplyResources(this.MenuFileExit, "MenuFileExit");
			this.MenuFileExit.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
			// 
			// MenuSetting
			// 
			this.MenuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.MenuDetailSet});
			this.MenuSetting.Name = "MenuSetting";
			resources.ApplyResources(this.MenuSetting, "MenuSetting");
			// 
			// MenuDetailSet
			// 
			this.MenuDetailSet.Name = "MenuDetailSet";
			resources.ApplyResources(this.MenuDetailSet, "MenuDetailSet");
			this.MenuDetailSet.Click += new System.EventHandler(this.MenuDetailSet_Click);
			// 
			// MenuHelp
			// 
			this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.MenuHelpDisp,
				this.MenuHelpVersion});
			this.MenuHelp.Name = "MenuHelp";
			resources.ApplyResources(this.MenuHelp, "MenuHelp");
			// 
			// MenuHelpDisp
			// 
			this.MenuHelpDisp.Name = "MenuHelpDisp";
			resources.ApplyResources(this.MenuHelpDisp, "MenuHelpDisp");
			this.MenuHelpDisp.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
			// 
			// MenuHelpVersion
			// 
			this.MenuHelpVersion.Name = "MenuHelpVersion";
			resources.ApplyResources(this.MenuHelpVersion, "MenuHelpVersion");
			this.MenuHelpVersion.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
			// 
			// LogTextBox
			// 
			this.LogTextBox.AcceptsReturn = true;
			this.LogTextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.LogTextBox, "LogTextBox");
			this.LogTextBox.Name = "LogTextBox";
			this.LogTextBox.ReadOnly = true;
			this.LogTextBox.TabStop = false;
			// 
			// ExecuteGroupBox
			// 
			this.ExecuteGroupBox.Controls.Add(this.groupBox1);
			this.ExecuteGroupBox.Controls.Add(this.ExecuteDiffGroupBox);
			this.ExecuteGroupBox.Controls.Add(this.ExecuteRowGroupBox);
			resources.ApplyResources(this.ExecuteGroupBox, "ExecuteGroupBox");
			this.ExecuteGroupBox.Name = "ExecuteGroupBox";
			this.ExecuteGroupBox.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.OutputFileDirDialog);
			this.groupBox1.Controls.Add(this.OutFolderPathTextBox);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Controls.Add(this.panel5);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// OutputFileDirDialog
			// 
			resources.ApplyResources(this.OutputFileDirDialog, "OutputFileDirDialog");
			this.OutputFileDirDialog.Name = "OutputFileDirDialog";
			this.OutputFileDirDialog.UseVisualStyleBackColor = true;
			this.OutputFileDirDialog.Click += new System.EventHandler(this.OutputFileDirDialog_Click);
			// 
			// OutFolderPathTextBox
			// 
			this.OutFolderPathTextBox.AllowDrop = true;
			this.OutFolderPathTextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.OutFolderPathTextBox, "OutFolderPathTextBox");
			this.OutFolderPathTextBox.Name = "OutFolderPathTextBox";
			this.OutFolderPathTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragDrop);
			this.OutFolderPathTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragEnter);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label6.Name = "label6";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.AddSuffixChkBox);
			this.panel4.Controls.Add(this.OutFileNameTextBox);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// AddSuffixChkBox
			// 
			resources.ApplyResources(this.AddSuffixChkBox, "AddSuffixChkBox");
			this.AddSuffixChkBox.Name = "AddSuffixChkBox";
			this.AddSuffixChkBox.UseVisualStyleBackColor = true;
			// 
			// OutFileNameTextBox
			// 
			resources.ApplyResources(this.OutFileNameTextBox, "OutFileNameTextBox");
			this.OutFileNameTextBox.Name = "OutFileNameTextBox";
			// 
			// panel5
			// 
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// ExecuteDiffGroupBox
			// 
			this.ExecuteDiffGroupBox.Controls.Add(this.panel2);
			this.ExecuteDiffGroupBox.Controls.Add(this.panel1);
			this.ExecuteDiffGroupBox.Controls.Add(this.DiffRadioButton);
			resources.ApplyResources(this.ExecuteDiffGroupBox, "ExecuteDiffGroupBox");
			this.ExecuteDiffGroupBox.Name = "ExecuteDiffGroupBox";
			this.ExecuteDiffGroupBox.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.DiffNewDirDialog);
			this.panel2.Controls.Add(this.DiffNewFileDialog);
			this.panel2.Controls.Add(this.DiffNewTextBox);
			this.panel2.Controls.Add(this.label3);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// DiffNewDirDialog
			// 
			resources.ApplyResources(this.DiffNewDirDialog, "DiffNewDirDialog");
			this.DiffNewDirDialog.Name = "DiffNewDirDialog";
			this.DiffNewDirDialog.UseVisualStyleBackColor = true;
			this.DiffNewDirDialog.Click += new System.EventHandler(this.DiffNewDirDialogButton_Click);
			// 
			// DiffNewFileDialog
			// 
			resources.ApplyResources(this.DiffNewFileDialog, "DiffNewFileDialog");
			this.DiffNewFileDialog.Name = "DiffNewFileDialog";
			this.DiffNewFileDialog.UseVisualStyleBackColor = true;
			this.DiffNewFileDialog.Click += new System.EventHandler(this.DiffNewFileDialogButton_Click);
			// 
			// DiffNewTextBox
			// 
			this.DiffNewTextBox.AllowDrop = true;
			resources.ApplyResources(this.DiffNewTextBox, "DiffNewTextBox");
			this.DiffNewTextBox.Name = "DiffNewTextBox";
			this.DiffNewTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragDrop);
			this.DiffNewTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragEnter);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label3.Name = "label3";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.DiffOldDirDialogButton);
			this.panel1.Controls.Add(this.DiffOldFileDialog);
			this.panel1.Controls.Add(this.DiffOldTextBox);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label1.Name = "label1";
			// 
			// DiffOldDirDialogButton
			// 
			resources.ApplyResources(this.DiffOldDirDialogButton, "DiffOldDirDialogButton");
			this.DiffOldDirDialogButton.Name = "DiffOldDirDialogButton";
			this.DiffOldDirDialogButton.UseVisualStyleBackColor = true;
			this.DiffOldDirDialogButton.Click += new System.EventHandler(this.DiffOldDirDialogButton_Click);
			// 
			// DiffOldFileDialog
			// 
			resources.ApplyResources(this.DiffOldFileDialog, "DiffOldFileDialog");
			this.DiffOldFileDialog.Name = "DiffOldFileDialog";
			this.DiffOldFileDialog.UseVisualStyleBackColor = true;
			this.DiffOldFileDialog.Click += new System.EventHandler(this.DiffOldFileDialogButton_Click);
			// 
			// DiffOldTextBox
			// 
			this.DiffOldTextBox.AllowDrop = true;
			resources.ApplyResources(this.DiffOldTextBox, "DiffOldTextBox");
			this.DiffOldTextBox.Name = "DiffOldTextBox";
			this.DiffOldTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragDrop);
			this.DiffOldTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragEnter);
			// 
			// DiffRadioButton
			// 
			this.DiffRadioButton.AutoCheck = false;
			resources.ApplyResources(this.DiffRadioButton, "DiffRadioButton");
			this.DiffRadioButton.Name = "DiffRadioButton";
			this.DiffRadioButton.TabStop = true;
			this.DiffRadioButton.UseVisualStyleBackColor = true;
			this.DiffRadioButton.Click += new System.EventHandler(this.DiffRadioButton_Click);
			// 
			// ExecuteRowGroupBox
			// 
			this.ExecuteRowGroupBox.Controls.Add(this.CkRadioButton);
			this.ExecuteRowGroupBox.Controls.Add(this.panel3);
			this.ExecuteRowGroupBox.Controls.Add(this.StructRadioButton);
			this.ExecuteRowGroupBox.Controls.Add(this.RowRadioButton);
			resources.ApplyResources(this.ExecuteRowGroupBox, "ExecuteRowGroupBox");
			this.ExecuteRowGroupBox.Name = "ExecuteRowGroupBox";
			this.ExecuteRowGroupBox.TabStop = false;
			// 
			// CkRadioButton
			// 
			this.CkRadioButton.AutoCheck = false;
			resources.ApplyResources(this.CkRadioButton, "CkRadioButton");
			this.CkRadioButton.Name = "CkRadioButton";
			this.CkRadioButton.TabStop = true;
			this.CkRadioButton.UseVisualStyleBackColor = true;
			this.CkRadioButton.Click += new System.EventHandler(this.CkRadioButton_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.picBoxTargetPath);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Controls.Add(this.RowClearButton);
			this.panel3.Controls.Add(this.RowDirDialog);
			this.panel3.Controls.Add(this.RowDelButton);
			this.panel3.Controls.Add(this.RowAddButton);
			this.panel3.Controls.Add(this.RowListBox);
			this.panel3.Controls.Add(this.RowTextBox);
			this.panel3.Controls.Add(this.RowFileDialog);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// picBoxTargetPath
			// 
			this.picBoxTargetPath.Image = global::CodeMetricsGui.Properties.Resources.move_arrow;
			resources.ApplyResources(this.picBoxTargetPath, "picBoxTargetPath");
			this.picBoxTargetPath.Name = "picBoxTargetPath";
			this.picBoxTargetPath.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label4.Name = "label4";
			// 
			// RowClearButton
			// 
			resources.ApplyResources(this.RowClearButton, "RowClearButton");
			this.RowClearButton.Name = "RowClearButton";
			this.RowClearButton.UseVisualStyleBackColor = true;
			this.RowClearButton.Click += new System.EventHandler(this.RowSrcClearButton_Click);
			// 
			// RowDirDialog
			// 
			resources.ApplyResources(this.RowDirDialog, "RowDirDialog");
			this.RowDirDialog.Name = "RowDirDialog";
			this.RowDirDialog.UseVisualStyleBackColor = true;
			this.RowDirDialog.Click += new System.EventHandler(this.RowDirDialogButton_Click);
			// 
			// RowDelButton
			// 
			resources.ApplyResources(this.RowDelButton, "RowDelButton");
			this.RowDelButton.Name = "RowDelButton";
			this.RowDelButton.UseVisualStyleBackColor = true;
			this.RowDelButton.Click += new System.EventHandler(this.RowSrcDelButton_Click);
			// 
			// RowAddButton
			// 
			resources.ApplyResources(this.RowAddButton, "RowAddButton");
			this.RowAddButton.Name = "RowAddButton";
			this.RowAddButton.UseVisualStyleBackColor = true;
			this.RowAddButton.Click += new System.EventHandler(this.RowSrcAddButton_Click);
			// 
			// RowListBox
			// 
			this.RowListBox.AllowDrop = true;
			this.RowListBox.FormattingEnabled = true;
			resources.ApplyResources(this.RowListBox, "RowListBox");
			this.RowListBox.Name = "RowListBox";
			this.RowListBox.SelectedIndexChanged += new System.EventHandler(this.RowListBox_SelectedIndexChanged);
			this.RowListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragDrop);
			this.RowListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragEnter);
			this.RowListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RowListBox_KeyDown);
			// 
			// RowTextBox
			// 
			this.RowTextBox.AllowDrop = true;
			resources.ApplyResources(this.RowTextBox, "RowTextBox");
			this.RowTextBox.Name = "RowTextBox";
			this.RowTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragDrop);
			this.RowTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.GuiMainBoxDragEnter);
			// 
			// RowFileDialog
			// 
			resources.ApplyResources(this.RowFileDialog, "RowFileDialog");
			this.RowFileDialog.Name = "RowFileDialog";
			this.RowFileDialog.UseVisualStyleBackColor = true;
			this.RowFileDialog.Click += new System.EventHandler(this.RowFileDialogButton_Click);
			// 
			// StructRadioButton
			// 
			this.StructRadioButton.AutoCheck = false;
			resources.ApplyResources(this.StructRadioButton, "StructRadioButton");
			this.StructRadioButton.Name = "StructRadioButton";
			this.StructRadioButton.TabStop = true;
			this.StructRadioButton.UseVisualStyleBackColor = true;
			this.StructRadioButton.Click += new System.EventHandler(this.StructRadioButton_Click);
			// 
			// RowRadioButton
			// 
			this.RowRadioButton.AutoCheck = false;
			resources.ApplyResources(this.RowRadioButton, "RowRadioButton");
			this.RowRadioButton.Name = "RowRadioButton";
			this.RowRadioButton.TabStop = true;
			this.RowRadioButton.UseVisualStyleBackColor = true;
			this.RowRadioButton.Click += new System.EventHandler(this.RowRadioButton_Click);
			// 
			// CDMtrGui
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ExecuteGroupBox);
			this.Controls.Add(this.LogTextBox);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.MenuToolBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.MenuToolBar;
			this.MaximizeBox = false;
			this.Name = "CDMtrGui";
			this.Activated += new System.EventHandler(this.CDMtrGui_Actived);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CDMtrGui_FormClosed);
			this.Load += new System.EventHandler(this.CDMtrGui_Load);
			this.groupBox7.ResumeLayout(false);
			this.MenuToolBar.ResumeLayout(false);
			this.MenuToolBar.PerformLayout();
			this.ExecuteGroupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ExecuteDiffGroupBox.ResumeLayout(false);
			this.ExecuteDiffGroupBox.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ExecuteRowGroupBox.ResumeLayout(false);
			this.ExecuteRowGroupBox.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxTargetPath)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
