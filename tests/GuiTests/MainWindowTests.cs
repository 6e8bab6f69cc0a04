/*
 * Opens the main window through FormDriver and checks its layout, the settings and version
 * dialogs, adding a typed path, and the warning shown for a count with nothing listed. Dialogs are
 * driven through WhileModal, which hands the open dialog to a callback and closes it afterwards,
 * and AssertNoOverlap walks the control tree of each window shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CodeMetricsGui;
using Xunit;
using static GuiTests.FormDriver;

namespace GuiTests
{
    public class MainWindowTests
    {
        /// <summary>見える兄弟コントロールどうしが重ならないこと。</summary>
        private static void AssertNoOverlap(Control parent)
        {
            // Compares every ordered pair of visible siblings in parent coordinates, leaving
            // MenuStrip out of all pairs, and recurses into each visible child; hidden controls
            // and their children are not checked.
            var visible = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
            foreach (var a in visible)
            {
                foreach (var b in visible.Where(b => b != a && !(a is MenuStrip) && !(b is MenuStrip)))
                {
                    Assert.False(a.Bounds.IntersectsWith(b.Bounds), a.Name + a.Bounds + " overlaps " + b.Name + b.Bounds);
                }
                AssertNoOverlap(a);
            }
        }

        [Fact]
        public void MainWindowShowsItsGroupsButtonsAndCaptions()
        {
            WithMainWindow(gui =>
            {
                // Three top-level menu items; each named control must be visible with a caption,
                // CkRadioButton hidden, and row mode checked by default.
                Assert.Equal(3, Field<MenuStrip>(gui, "MenuToolBar").Items.Count);
                foreach (var name in new[] { "ExecuteRowGroupBox", "ExecuteDiffGroupBox", "groupBox1", "RowRadioButton", "DiffRadioButton",
                                             "DetailSetDialogButton", "OutFileShowButton", "LogShowButton", "RowAddButton" })
                {
                    var control = Field<Control>(gui, name);
                    Assert.True(control.Visible && control.Text.Length > 0, name);
                }
                Assert.False(Field<RadioButton>(gui, "CkRadioButton").Visible);
                Assert.True(Field<RadioButton>(gui, "RowRadioButton").Checked);
                // Two parts after splitting on '\n' means the count button caption has exactly two
                // lines.
                Assert.Equal(2, Field<Button>(gui, "CountStartButton").Text.Split('\n').Length);
                Assert.True(Field<TextBox>(gui, "LogTextBox").Multiline);
                AssertNoOverlap(gui);
            });
        }

        [Fact]
        public void SettingsDialogOkKeepsAndCancelDrops()
        {
            WithMainWindow(gui =>
            {
                // OK in the settings dialog stores the XML choice on guiSetInfo; reopening from
                // the menu shows it checked, and Cancel drops the switch back to CSV.
                var dialog = WhileModal(gui, Field<Button>(gui, "DetailSetDialogButton").PerformClick, d =>
                {
                    Assert.Equal(2, Field<TabControl>(d, "tabControl1").TabPages.Count);
                    AssertNoOverlap(d);
                    Field<RadioButton>(d, "OutPutXMLRadio").Checked = true;
                    Field<Button>(d, "SettingOKButton").PerformClick();
                });
                Assert.IsType<CDMtrGuiSetting>(dialog);
                Assert.Equal("xml", Field<CDMtrGuiSetInfo>(gui, "guiSetInfo").strOutPutFormat);

                WhileModal(gui, Field<ToolStripMenuItem>(gui, "MenuDetailSet").PerformClick, d =>
                {
                    Assert.True(Field<RadioButton>(d, "OutPutXMLRadio").Checked);
                    Field<RadioButton>(d, "OutPutCSVRadio").Checked = true;
                    Field<Button>(d, "SettingCancelButton").PerformClick();
                });
                Assert.Equal("xml", Field<CDMtrGuiSetInfo>(gui, "guiSetInfo").strOutPutFormat);
            });
        }

        [Fact]
        public void VersionDialogShowsTheVersion()
        {
            WithMainWindow(gui =>
            {
                string version = null;
                var dialog = WhileModal(gui, Field<ToolStripMenuItem>(gui, "MenuHelpVersion").PerformClick,
                                        d => { version = Field<Label>(d, "label1").Text; AssertNoOverlap(d); });
                Assert.IsType<CDMtrGuiDispVer>(dialog);
                Assert.StartsWith("Version", version);
            });
        }

        [Fact]
        public void AddPutsTheTypedPathInTheList()
        {
            WithMainWindow(gui =>
            {
                // Surrounding spaces are trimmed before the path enters the list, and the box is
                // then cleared.
                Field<TextBox>(gui, "RowTextBox").Text = @" src\Sample.cs ";
                Field<Button>(gui, "RowAddButton").PerformClick();
                Assert.Equal(new object[] { @"src\Sample.cs" }, Field<ListBox>(gui, "RowListBox").Items.Cast<object>());
                Assert.Equal("", Field<TextBox>(gui, "RowTextBox").Text);
            });
        }

        [Fact]
        public void CountWithAnEmptyListWarnsAndStartsNothing()
        {
            WithMainWindow(gui =>
            {
                var countButton = Field<Button>(gui, "CountStartButton");
                string caption = countButton.Text;
                // With an empty list, count must open a modal that is neither the settings nor the
                // version dialog, and leave the caption and log untouched.
                var warning = WhileModal(gui, countButton.PerformClick, d => { });
                Assert.NotNull(warning);
                Assert.False(warning is CDMtrGuiSetting || warning is CDMtrGuiDispVer);
                Assert.Equal(caption, countButton.Text);
                Assert.Equal("", Field<TextBox>(gui, "LogTextBox").Text);
            });
        }
    }
}
