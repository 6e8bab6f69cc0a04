/*
 * Runs the main window on its own STA thread per test and reaches its private controls and fields
 * by reflection. WithMainWindow opens the window and hands it to a test body, WhileModal catches
 * the dialog a click opens, and CountAndWait presses the count button and pumps messages until the
 * counting thread ends. UseStubsInNewFolder changes PATH, ComSpec and the current directory for
 * the whole process, and gui.ini is shared, so the assembly turns off parallel test runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CodeMetricsGui;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GuiTests
{
    /// <summary>
    /// Program と同じように CDMtrGui を作り、一つの STA スレッドの上で操作する試験用の手助け。
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>前回の gui.ini を消してから(keepIni なら残して)、新しい STA スレッドでメイン画面を開き、
        /// 起動時の処理(Activated)を済ませてから body を呼ぶ。</summary>
        public static void WithMainWindow(Action<CDMtrGui> body, bool keepIni = false)
        {
            if (!keepIni)
            {
                // File.Delete does nothing when gui.ini is absent, so each test starts from
                // default settings unless keepIni is set.
                File.Delete(Path.Combine(Application.StartupPath, "gui.ini"));
            }
            // An exception on the worker thread would not reach xUnit, so it is kept and rethrown
            // after Join with its full text.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var gui = new CDMtrGui())
                    {
                        gui.Show();
                        // OnActivated is protected, so reflection invokes it to run the Activated
                        // handlers before the body.
                        typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gui, new object[] { EventArgs.Empty });
                        Application.DoEvents();
                        body(gui);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                throw new Exception(failure.ToString());
            }
        }

        /// <summary>open が開くモーダル画面を onModal に渡し、それから閉じる。開いた画面を返す。</summary>
        public static Form WhileModal(Form owner, Action open, Action<Form> onModal)
        {
            Form modal = null;
            // This WinForms timer ticks on this thread, pumped by the modal loop while open()
            // blocks. Stopping it before onModal keeps the callback from running twice; the form
            // is closed only if onModal left it open, and null comes back when no form appeared.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f != owner && f.Visible && modal == null)
                    {
                        modal = f;
                        timer.Stop();
                        onModal(f);
                        if (f.Visible)
                        {
                            f.Close();
                        }
                        return;
                    }
                }
            };
            timer.Start();
            open();
            timer.Stop();
            timer.Dispose();
            return modal;
        }

        /// <summary>ncmeter.exe (stubs/bin) を PATH に、stubs/cmd を ComSpec に置き、作業フォルダを新しい一時フォルダにする。</summary>
        public static string UseStubsInNewFolder()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the folder holding CodeMetrics.slnx, where stubs
            // lives.
            while (!File.Exists(Path.Combine(root, "CodeMetrics.slnx")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            string stubs = Path.Combine(root, "stubs");
            // Prepending stubs/bin makes its ncmeter.exe the first one found on PATH.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("ComSpec", Path.Combine(stubs, "cmd"));
            string folder = Path.Combine(Path.GetTempPath(), "guitest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            return folder;
        }

        /// <summary>集計ボタンを押し、集計スレッドが終わるまでメッセージを回す。</summary>
        public static void CountAndWait(CDMtrGui gui, Func<bool> whileRunning = null)
        {
            Field<Button>(gui, "CountStartButton").PerformClick();
            var thread = Field<Thread>(Field<object>(gui, "guiCount"), "tThread");
            // If the click started no thread the loop is skipped; whileRunning runs each pass
            // until it returns true.
            while (thread != null && thread.IsAlive)
            {
                if (whileRunning != null && whileRunning())
                {
                    whileRunning = null;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        public static T Field<T>(object owner, string name)
        {
            // A wrong name throws NullReferenceException, a wrong T InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
