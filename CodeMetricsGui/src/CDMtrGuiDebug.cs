/*
 * Thin static wrappers around System.Diagnostics.Trace: open attaches a text listener for the
 * named file with AutoFlush on, write adds one line, and close closes the listeners. Each wrapper
 * swallows any exception, so tracing never breaks its caller.
 */
using System.Diagnostics;

namespace CodeMetricsGui
{
    class CDMtrGuiDebug
    {
        /// 常設デバッグ用ログを開く
        public static void open(string strFileName)
        {
            try
            {
                System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(strFileName));
                System.Diagnostics.Trace.AutoFlush = true;
            }
            catch
            {
            }
        }
        /// 常設デバッグ用ログを閉じる
        public static void close()
        {
            try
            {
                System.Diagnostics.Trace.Close();
            }
            catch
            {
            }
        }
        /// 常設デバッグ用ログのデバッグ出力
        public static void write(string strTxt)
        {
            try
            {
                System.Diagnostics.Trace.WriteLine(strTxt);
            }
            catch
            {
            }
        }
    }
}
