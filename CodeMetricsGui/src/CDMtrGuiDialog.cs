/*
 * Static helpers that show the program's modal folder and file pickers and its warning and error
 * message boxes. Each picker is created in a using block and preset with a starting folder and a
 * title from the resources. It returns the chosen path, or null when the user cancels or reading
 * the choice fails, and such a failure is shown through CDMtrDialogWarn. Both message boxes share
 * one caption and differ only in icon.
 */
using System;
using System.Windows.Forms;
using CodeMetricsGui.Properties;

namespace CodeMetricsGui
{
    class CDMtrGuiDialog
    {
        // 出力フォルダを選択する
        // arg1 フォルダを設定するフォルダ名
        // ret1 正常時は設定フォルダ名、エラー時はnull
        public static String CDMtrDialogOpenDir(String strRootPath)
        {
            String strRet = null;
			using (FolderBrowserDialog fbdPrj = new FolderBrowserDialog())
			{
	            // フォルダ選択ダイアログのパラメータ
	            fbdPrj.Description = Resources.GuiDialog_01;     // タイトル
	            fbdPrj.SelectedPath = strRootPath;           // 初期パス設定
	            // No new-folder button is shown in the folder dialog.
	            fbdPrj.ShowNewFolderButton = false;          // 新規フォルダ作成ボタンの追加
	            // フォルダ選択ダイアログを表示する
	            DialogResult dr = fbdPrj.ShowDialog();

	            // Any result other than OK, such as Cancel or closing the window, leaves strRet
	            // null.
	            if (dr == DialogResult.OK)
	            {
	                try
	                {
	                    // OKボタンが押された場合（選択したファイルのファイル名）
	                    strRet = fbdPrj.SelectedPath;
	                }
	                catch (Exception ex)
	                {
	                    // ファイルプロパティ関連でエラーが起こったとき
	                    CDMtrDialogWarn(ex.Message);
	                }
	            }
			}
            return(strRet);
        }

        // 入力ファイルをダイアログから選択する
        // arg1 解析するプロジェクトルートパス
        // arg2 TEXTBOXにセットしてある場合のディフォルト名
        // ret1 正常時はファイルのフルパス、エラー時はnull
        public static String CDMtrDialogOpenFile(String strRootPath, String strDefaultFileName)
        {
            String strRet = null;
            // ダイアログのパラメータ
			using (OpenFileDialog dlgSelect = new OpenFileDialog())
			{
	            dlgSelect.Title = Resources.GuiDialog_02;          // ダイアログのタイトル
	            // The starting folder and the prefilled name in the name box both come from the
	            // caller.
	            dlgSelect.InitialDirectory = strRootPath;                // 最初のフォルダ
	            dlgSelect.FileName = strDefaultFileName;                 // ファイル選択テキストボックスのディフォルト
	            dlgSelect.Filter = Resources.GuiDialog_03;          // 選択できるフィルタ
	            // FilterIndex is 1-based, so 1 selects the first filter in the resource string.
	            dlgSelect.FilterIndex = 1;                               // ディフォルトのフィルタ
	            // RestoreDirectory puts the process's current directory back after the dialog
	            // closes, so browsing does not change what CDMtrPathGetCurrentDirectory later
	            // returns.
	            dlgSelect.RestoreDirectory = true;                       // フォルダの復元
	            // With Multiselect off, FileName holds exactly one path.
	            dlgSelect.Multiselect = false;                           // 複数選択不可
	            dlgSelect.ShowHelp = false;                              // ヘルプボタンの表示
	            dlgSelect.ShowReadOnly = false;                          // 読み取り専用ボタンの表示
	            dlgSelect.ReadOnlyChecked = false;                       // 読み取り専用ボタンは初期チェックオフにする

	            // ダイアログを表示する
	            if (dlgSelect.ShowDialog() == DialogResult.OK)
	            {
                    try
                    {
                        // OKボタンが押された場合（選択したファイルのファイル名）
                        strRet = dlgSelect.FileName;
                    }
                    catch (Exception ex)
                    {
                        // ファイルプロパティ関連でエラーが起こったとき
                        CDMtrDialogWarn(ex.Message);
                    }
	            }
			}
            return(strRet);
        }

        // 出力ファイルを選択する
        // arg1 解析するプロジェクトルートパス
        // arg2 TEXTBOXにセットしてある場合のディフォルト名（拡張子なしの形式）
        // ret1 正常時はファイルのフルパス、エラー時はnull
        public static String CDMtrDialogSaveFile(String strRootPath, String strDefaltFileName)
        {
            String strRet = null;
            // ダイアログのパラメータ
			using (SaveFileDialog dlgSelect = new SaveFileDialog())
			{
	            dlgSelect.Title = Resources.GuiDialog_04;          // ダイアログのタイトル
	            dlgSelect.InitialDirectory = strRootPath;                // 最初のフォルダ
	            // The caller's default name is shown in the name box and returned unchanged if the
	            // user just presses OK.
	            dlgSelect.FileName = strDefaltFileName;                  // ファイル選択テキストボックスのディフォルト
	            dlgSelect.Filter = Resources.GuiDialog_05;          // 選択できるフィルタ
	            dlgSelect.FilterIndex = 1;                               // 未選択時の拡張子名
	            dlgSelect.RestoreDirectory = true;                       // フォルダの復元
	            dlgSelect.ShowHelp = false;                              // ヘルプボタンの表示
                // With CreatePrompt off, the name of a file that does not exist yet is accepted
                // without asking.
                dlgSelect.CreatePrompt = false;                          // ファイル作成プロント
                // With AddExtension off, the name comes back exactly as typed, and no extension
                // from the selected filter is appended.
                dlgSelect.AddExtension = false;                          // 拡張子を追加する

	            if (dlgSelect.ShowDialog() == DialogResult.OK)
	            {
                    try
                    {
                        // OKボタンが押された場合（選択したファイルのファイル名）
                        strRet = dlgSelect.FileName;
                    }
                    catch (Exception ex)
                    {
                        // ファイルプロパティ関連でエラーが起こったとき
                        CDMtrDialogWarn(ex.Message);
                    }
	            }
			}
            return(strRet);
        }

        // 警告を表示する
        // arg1 表示するするメッセージ
        // ret1 なし
        public static void CDMtrDialogWarn(String strMsg)
        {
            // MessageBox.Show blocks the calling thread until the user presses OK; the caption is
            // the same resource CDMtrDialogErr uses.
            MessageBox.Show(
                        strMsg,
                        Resources.GuiDialog_06,
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
        }

        // エラーを表示する
        // arg1 表示するするメッセージ
        // ret1 なし
        public static void CDMtrDialogErr(String strMsg)
        {
            // Same as CDMtrDialogWarn except for the error icon.
            MessageBox.Show(
                        strMsg,
                        Resources.GuiDialog_06,
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
        }
    }
}
