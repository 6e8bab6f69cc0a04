/*
 * Runs ncmeter.exe on a background thread with the arguments given to CDMtrCountStart. Each line
 * the tool writes to standard output is copied into the main form's output box and into a log
 * file. CDMtrCountStart stores the arguments and starts the thread. The thread tells the form
 * through CDMtrControlChange that a run began, runs the tool, and hands back true only when the
 * tool exited with code 0. The running Process and the log writer are fields shared between that
 * thread and the form's calls to CDMtrProcessKill and CDMtrCloseThread, which end the tool's
 * process tree, remove its temporary directory and close the log.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace CodeMetricsGui
{

    /// <summary>
    /// The form and log name are fixed by the constructor, while strArg, pProcess and srLogStream
    /// are set per run and read from both the worker thread and the form's thread.
    /// </summary>
    class CDMtrGuiCount
    {
        // 委譲型の定義
        // コントロール文字の変更（実行中に指定されたコントロール文字を変更する）
        private delegate void ControlChangeDeligate(bool bExitFlg);
        // テキストボックス文字の変更（実行中に出力ウインドウに指定された文字列を書き込む）
        private delegate void TextBoxChangeDeligate(String strText);

        // 定数
        private const String strToolName = "ncmeter.exe";
        /// <summary>
        /// Caps deletion attempts in cdmtrDeleteDir: with a 100 ms pause after each attempt that
        /// fails with IOException, a locked directory is retried for roughly half a second in total
        /// before giving up.
        /// </summary>
        private const int DELETE_RETRY_MAX = 5;
        
        // 引数
        private String strArg = "";

        /// <summary>
        /// Used as the Invoke target that moves calls onto the form's UI thread and as the source
        /// of both delegates; when it is null, CDMtrCountStart refuses to run.
        /// </summary>
        CDMtrGui guiMain = null;
        // ログファイルの出力先
        private String strLogName = null;
        // ログ出力用
        StreamWriter srLogStream = null;

        // 標準出力の変更のデリゲートの生成
        private TextBoxChangeDeligate tStdOutDeligate = null;
        // スレッド
        private Thread tThread = null;
        // プロセス
        private Process pProcess = null;

        // 初期化
        // arg1 メインフォーム
        // arg2 実行ログファイルの出力先
        public CDMtrGuiCount(CDMtrGui guiMain, String strLogName)
        {
            // メインフォームの保存
            this.guiMain = guiMain;
            // ログファイル名を保存
            this.strLogName = strLogName;
            // 標準出力の変更のデリゲートの生成
            tStdOutDeligate = guiMain.CDMtrOutputTextBoxAdd;
        }

        // カウント開始
        // arg1　解析コマンドライン引数
        // ret1  なし
        public void CDMtrCountStart(String strArg)
        {
            // 別スレッドに処理を依頼する準備をする
            ThreadStart tCountProcess = null;
            // Without a form there is nowhere to show output, so the run is refused; cdmtrWriteLog
            // then skips the text box and writes only if a log file happens to be open.
            if ((guiMain == null) || (tStdOutDeligate == null))
            {
                // 出力先がない場合
                cdmtrWriteLog(Properties.Resources.GuiCount_01);
                return;
            }
            // 引数の格納
            this.strArg = strArg;
            // スレッドを生成
            tCountProcess = new ThreadStart(cdmtrProcessStart);
            if (tCountProcess != null)
            {
                // 別スレッドを生成
                tThread = new Thread(tCountProcess);
                if (tThread != null)
                {
                    // スレッドをバックグランド処理にする
                    tThread.IsBackground = true;
                    // If starting the thread fails, the error is shown in a dialog and not
                    // rethrown, and cdmtrProcessStart never runs, so the form never receives its
                    // control change with true.
                    try
                    {
                        // 別スレッドで処理を開始
                        tThread.Start();
                    }
                    catch (Exception ex)
                    {
                        // スレッドの起動でエラーが発生したときはメッセージボックスを表示
                        CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.GuiCount_02 + ex.Message);
                        CDMtrGuiDebug.write(ex.ToString());
                    }
                }
                else
                {
                    // スレッドの生成が出来なかったとき
                    CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.GuiCount_03);
                    return;
                }
            }
            else
            {
                // スタート処理の生成が出来なかったとき
                CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.GuiCount_04);
            }
        }

        // カウントを止める
        // arg1　なし
        // ret1  なし
        public void CDMtrProcessKill()
        {
            // pProcess is null before the first run and again once cdmtrProcessStartCount has
            // finished, so a kill after a completed run does nothing.
            if (pProcess != null)
            {
                // HasExited throws if the Process object was never started; that and any error
                // while waiting or cleaning up end in the error dialog of the outer catch.
                try
                {
                    // プロセスが実行中ならば全てを殺しに掛かる
                    if (!pProcess.HasExited)
                    {
                        // A separate shell, the one named by the ComSpec variable, runs TASKKILL
                        // with /T so processes the tool started end along with it, and with /F to
                        // force them; only afterwards does the code wait for the tool to exit and
                        // remove its temporary directory.
                        using (Process pKillProcess = new Process())
                        {
                            try
                            {
                                // 子プロセスを全て殺す
                                pKillProcess.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                                pKillProcess.StartInfo.CreateNoWindow = true;
                                pKillProcess.StartInfo.UseShellExecute = false;
                                pKillProcess.StartInfo.RedirectStandardInput = false;
                                pKillProcess.StartInfo.RedirectStandardOutput = false;
                                // For a tool with process ID 4321 the shell receives "/C TASKKILL
                                // /T /F /PID 4321"; /C makes the shell exit when the command is
                                // done, so WaitForExit returns.
                                pKillProcess.StartInfo.Arguments = "/C TASKKILL /T /F /PID " + pProcess.Id;
                                CDMtrGuiDebug.write("kill chiled process(" +
                                pKillProcess.StartInfo.FileName + " " + pKillProcess.StartInfo.Arguments + ")");
                                pKillProcess.Start();
                                pKillProcess.WaitForExit();
                            }
                            catch (Exception ex)
                            {
                                // コマンド実行でエラーが発生したとき
                                CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.GuiCount_05 + ex.Message);
                                CDMtrGuiDebug.write(ex.ToString());
                                // Returning here skips both the wait for the tool and the
                                // temporary-directory removal.
                                return;
                            }
                            finally
                            {
                                pKillProcess.Close();
                            }
                            // 本体の終了を待つ
                            pProcess.WaitForExit();
                            // ncmeterの一時利用ディレクトリを削除する
                            cdmtrDeleteTmpDir(pProcess.Id);
                        }
                    }
                }
                catch(Exception ex)
                {
                    // それ以外の例外
                    CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.GuiCount_06 + ex.Message);
                    CDMtrGuiDebug.write(ex.ToString());
                }
            }
        }

        // ncmeterの一時利用ディレクトリを削除する
        // arg1　一時利用ディレクトリのプロセスID
        // ret1  削除処理でエラーが発生したときは通知
        private void cdmtrDeleteTmpDir(int iProcessID)
        {
            // ncmeterの一時利用ディレクトリを削除する
            String strDir;
            // 現在のテンポラリディレクトリを取得
            strDir = CDMtrGuiPath.CDMtrPathGetTempDirectory();
            // An empty string means the temp path lookup failed, so no removal is attempted.
            if (strDir != "")
            {
                // The directory is the temp path joined with "ncmeter" plus the tool's process ID,
                // so for ID 4321 it is ncmeter4321 inside the temp folder.
                String strTmpDir;
                // テンポラリディレクトリとncmeterを結合する
                strTmpDir = CDMtrGuiPath.CDMtrPathCombine(strDir, "ncmeter" + iProcessID);
                // Failure after all retries is shown to the user and also written to the debug
                // trace with the directory name.
                if(!cdmtrDeleteDir(strTmpDir))
                {
                    CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.GuiCount_07 + strTmpDir);
                    CDMtrGuiDebug.write(Properties.Resources.GuiCount_08 + strTmpDir);
                }
            }
        }

        // テンポラリに残した不要なディレクトリを削除する
        // arg1　削除するディレクトリ名
        // ret1  正常或いは成功した時はtrue、
        //       削除処理で最大試行回数超えてもエラーが発生したときはfalse
        private Boolean cdmtrDeleteDir(String strDirName)
        {
            // Stays false only when every attempt fails or a non-IO exception stops the loop.
            Boolean bRet = false;
            int iRetryCount = DELETE_RETRY_MAX;    // リトライカウンタ
            // 指定されたディレクトリを削除する
            while (iRetryCount > 0)
            {
                try
                {
                    // A directory that does not exist counts as success, so calling this twice is
                    // harmless.
                    if (CDMtrGuiPath.CDMtrPathIsExistDir(strDirName))
                    {
                        // 指定されたディレクトリを削除する
                        Directory.Delete(strDirName, true);
                        CDMtrGuiDebug.write(Properties.Resources.GuiCount_09 + strDirName);
                        bRet = true;
                        break;
                    }
                    else
                    {
                        bRet = true;
                        break;
                    }
                }
                catch (IOException Ioe)
                {
                    // IOException is treated as passing, such as a file still held open: wait 100
                    // ms and try again, counting down from DELETE_RETRY_MAX.
                    CDMtrGuiDebug.write(Ioe.ToString());
                    Thread.Sleep(100);
                    // リトライ
                    iRetryCount--;
                    // Logs the attempt number, 1 after the first failure up to 5 after the last.
                    CDMtrGuiDebug.write(Properties.Resources.GuiCount_10 + (DELETE_RETRY_MAX - iRetryCount));
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other exception ends the loop at once and the method returns false.
                    CDMtrGuiDebug.write(ex.ToString());
                    break;
                }
            }
            return(bRet);
        }
        
        // プロセスを起動する
        // arg1　なし
        // ret1  なし
        private void cdmtrProcessStart()
        {
            ControlChangeDeligate ccDeligate = null;
            Boolean bExitCode = false;

            // ディリゲート
            ccDeligate = guiMain.CDMtrControlChange;
            // CDMtrControlChange runs on the form's thread through Invoke, which blocks this
            // worker until it returns; true is passed before the run and the run's result after
            // it.
            if (ccDeligate != null)
            {
                guiMain.Invoke(ccDeligate, new Object[] { true });
                // The finally block makes sure the form gets a result even when counting throws,
                // in which case bExitCode is still false.
                try
                {
                    // カウンタを起動する
                    bExitCode = cdmtrProcessStartCount();
                }
                catch(Exception ex)
                {
                    CDMtrGuiDebug.write(ex.ToString());
                }
                finally
                {
                    // フォームに制御をもどす
                    guiMain.Invoke(ccDeligate, new Object[] { bExitCode });
                }
            }
        }

        // プロセスを起動する
        // arg1　なし
        // ret1  正常終了時はtrue、それ以外はfalse
        private Boolean cdmtrProcessStartCount()
        {
            Boolean bRetCode = false;       // 戻り値用
            // -1 remains when the tool never started or its exit code could not be read, and it
            // later counts as failure.
            int iRetCode = -1;              // 終了コード用

            // 実行開始脚注
            CDMtrOpenLogfile();
            // The log file is opened before the first message so the start note reaches both the
            // text box and the file.
            String strInfomation = Properties.Resources.GuiCount_11;
            cdmtrWriteLog(strInfomation);
            // プロセスの実行
            pProcess = new Process();
            if (pProcess != null)
            {
                // Only the bare executable name is given, so Windows looks for ncmeter.exe in its
                // usual search locations rather than in a fixed folder.
                pProcess.StartInfo.FileName = strToolName;          // ツール名
                pProcess.StartInfo.CreateNoWindow = true;           // ウインドウなしで実行
                pProcess.StartInfo.UseShellExecute = false;         // 実行ファイルから起動する
                pProcess.StartInfo.RedirectStandardInput  = false;  // 標準入力にリダイレクトしない
                // Standard output must be redirected for StandardOutput to be readable below;
                // standard error is not redirected and is not captured.
                pProcess.StartInfo.RedirectStandardOutput = true;   // 標準出力にリダイレクトする
                pProcess.StartInfo.Arguments = strArg;              // コマンドライン引数です
                // The command line and a blank line go into the log as a header before the tool's
                // output.
                cdmtrWriteLog(pProcess.StartInfo.FileName + " " + pProcess.StartInfo.Arguments);
                cdmtrWriteLog("");
                try
                {
                    pProcess.Start();
                    // 終了するまで標準出力を書き出す
                    do {
                        // A failed ReadLine is logged as a marker line and the loop goes on until
                        // the process has exited.
                        try
                        {
                            // ReadLine blocks until the tool writes a full line or closes its
                            // output, so the loop keeps pace with the tool instead of polling.
                            strInfomation = pProcess.StandardOutput.ReadLine();
                            cdmtrWriteLog(strInfomation);
                        }
                        catch
                        {
                            // バッファが溢れたときは一区切り
                            cdmtrWriteLog(Properties.Resources.GuiCount_12);
                        }
                    } while (!pProcess.HasExited);
                    // HasExited can turn true while lines are still buffered in the pipe, so after
                    // waiting for exit the rest is read in one block, which may hold several lines
                    // or be empty.
                    pProcess.WaitForExit();
                    // 残りが存在する場合
                    strInfomation = pProcess.StandardOutput.ReadToEnd();   
                    cdmtrWriteLog(strInfomation);
                }
                catch(Exception ex)
                {
                    // Errors from starting the tool, such as a missing executable, land here, and
                    // the read loop and trailing read are skipped.
                    cdmtrWriteLog(Properties.Resources.GuiCount_13 + ex.Message);
                }
                try
                {
                    // ExitCode throws InvalidOperationException when the process never started,
                    // leaving iRetCode at -1.
                    iRetCode = pProcess.ExitCode;
                }
                catch (InvalidOperationException ex)
                {
                    // プロセスが起動できなかったとき
                    CDMtrGuiDebug.write(ex.ToString());
                }
                // The Process is released and pProcess cleared, so a later CDMtrProcessKill finds
                // nothing to end.
                pProcess.Close();
                pProcess.Dispose();
                pProcess = null;
            }

            // ステータス値の生成
            if (iRetCode == 0)
            {
                // Exit code 0 gives true; any other code, including -1 from a failed start, gives
                // false.
                strInfomation = Properties.Resources.GuiCount_14;
                bRetCode = true;
            }
            else
            {
                strInfomation = Properties.Resources.GuiCount_15;
                bRetCode = false;
            }

            // 終了脚注ログを出力する
            cdmtrWriteLog("");
            // The result message ends the log, and closing the file here gives each run one
            // complete file.
            cdmtrWriteLog(strInfomation);
            CDMtrCloseLogFile();
            return (bRetCode);
        }

        // スレッドを強制終了する
        // arg1 なし
        // ret1 なし
        public void CDMtrCloseThread()
        {
            // Only a thread that is still running is stopped, and the tool is killed first so its
            // process tree and temp directory are dealt with before the thread is aborted.
            if (tThread != null)
            {
                if (tThread.IsAlive)
                {
                    // プロセスが存在する場合は殺す
                    CDMtrProcessKill();
                    // スレッドを殺す
                    try
                    {
                        // Errors from Abort are written only to the debug trace.
                        tThread.Abort();
                    }
                    catch (System.Security.SecurityException ex)
                    {
                        CDMtrGuiDebug.write(ex.ToString());
                    }
                    catch (Exception ex)
                    {
                        CDMtrGuiDebug.write(ex.ToString());
                    }
                }
            }
            // The log is closed even when no thread was running, so this call also releases the
            // file on its own.
            CDMtrCloseLogFile();
        }

        // ログファイルを開く
        // arg1 なし
        // ret1 なし
        public void CDMtrOpenLogfile()
        {
            // Nothing is opened when a writer already exists or no log name was given;
            // FileMode.Create replaces any earlier log of the same name.
            if ((srLogStream == null) && (strLogName != null))
            {
                // 実行ログの出力先がない場合は作る
                try
                {
                    srLogStream = new StreamWriter(new FileStream(strLogName, FileMode.Create),
                                           System.Text.Encoding.Default);
                }
                catch (Exception ex)
                {
                    // If the file cannot be created, srLogStream stays null and output goes only
                    // to the text box.
                    CDMtrGuiDebug.write(ex.ToString());
                }
            }
        }

        // ログファイルを閉じる
        // arg1 なし
        // ret1 なし
        public void CDMtrCloseLogFile()
        {
            // Clearing the field makes repeated calls harmless and lets the next run open a new
            // file.
            if (srLogStream != null)
            {
                srLogStream.Close();
                srLogStream.Dispose();
                srLogStream = null;
            }
        }

        // 文字列をTextBox（出力ウインドウ）とログファイルに書き込む
        // arg1 書き込む文字列
        // ret1 なし
        private void cdmtrWriteLog(String strTxt)
        {
            // Invoke runs the form's text-box method on the UI thread and blocks this thread until
            // it finishes; failures, such as a form already closed, go only to the debug trace.
            if (guiMain != null)
            {
                // メインソースからコントロールを使うと制御不可になるのを防ぐ
                try
                {
                    guiMain.Invoke(tStdOutDeligate, new Object[] { strTxt });
                }
                catch (Exception ex)
                {
                    CDMtrGuiDebug.write(ex.ToString());
                }
            }

            if (srLogStream != null)
            {
                // 分析実行ログに書き出す
                try
                {
                    // Lines end with an explicit CR LF, and the writer is not flushed here, so
                    // text reaches the file as buffers fill or when the log is closed.
                    srLogStream.Write(strTxt + "\r\n");
                }
                catch (Exception ex)
                {
                    CDMtrGuiDebug.write(ex.ToString());
                }
            }
        }
    }
}
