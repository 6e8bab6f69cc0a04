using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CodeMetricsGui;

namespace GuiTests
{
    /// <summary>
    /// Program と同じように CDMtrGui を作り、一つの STA スレッドの上で操作する試験用の手助け。
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>新しい STA スレッドでメイン画面を開き、起動時の処理(Activated)を済ませてから body を呼ぶ。</summary>
        public static void WithMainWindow(Action<CDMtrGui> body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var gui = new CDMtrGui())
                    {
                        gui.Show();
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

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
