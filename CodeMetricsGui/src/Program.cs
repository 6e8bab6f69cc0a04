/*
 * Shows the main form only when CDMtrGui.CDMtrIsEnableExecute allows it, or a warning dialog
 * otherwise, and turns any exception from startup or the message loop into an error dialog.
 */
using System;
using System.Windows.Forms;
using System.Security;

namespace CodeMetricsGui
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                // Must run before any window is created, or it throws InvalidOperationException.
                Application.SetCompatibleTextRenderingDefault(false);

                if (CDMtrGui.CDMtrIsEnableExecute())
                {
                    Application.Run(new CDMtrGui());
                }
                else
                {
                    CDMtrGuiDialog.CDMtrDialogWarn(Properties.Resources.Program_01);
                }
            }
            catch (SecurityException)
            {
                // Security exceptions get a fixed resource message; any other exception shows its
                // own message.
                CDMtrGuiDialog.CDMtrDialogErr(Properties.Resources.Program_02);
            }
            catch(Exception e)
            {
                CDMtrGuiDialog.CDMtrDialogErr(e.Message);
            }
        }
    }
}
