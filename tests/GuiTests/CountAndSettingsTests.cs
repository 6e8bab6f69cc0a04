/*
 * Drives the main window through whole counts, using the ncmeter and cmd under stubs, then checks
 * the output file, the log box, log.txt and the count button. Each test builds its inputs in a
 * fresh temp folder from UseStubsInNewFolder, fills the list or the diff boxes, sets the output
 * with SetOutput and runs CountAndWait. Further tests check that a blank path stops at a warning,
 * that choices survive a close and reopen through gui.ini, and that reading gui.ini resets values
 * it cannot use.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CodeMetricsGui;
using Xunit;
using static GuiTests.FormDriver;

namespace GuiTests
{
    /// <summary>集計(ncmeter.exe の代わり stubs/ncmeter とパーサ)、キャンセル、gui.ini への保存と読込の試験。</summary>
    public class CountAndSettingsTests
    {
        /// <summary>
        /// Source with a single method holding a loop; measured alone it yields exactly one row,
        /// which the first count test asserts in full.
        /// </summary>
        private const string Other = "class W {\n  void G(int k) {\n    while (k > 0) { k--; }\n  }\n}\n";

        /// <summary>
        /// Creates the folder if needed and writes the code as UTF-8 without a byte order mark,
        /// returning the full path so it can be put in the list.
        /// </summary>
        private static string Source(string folder, string name, string code)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, code);
            return path;
        }

        /// <summary>
        /// The tests expect the GUI to add the extension to this name: result.csv for CSV, .xml for
        /// XML.
        /// </summary>
        private static void SetOutput(CDMtrGui gui, string folder, string name)
        {
            Field<TextBox>(gui, "OutFolderPathTextBox").Text = folder;
            Field<TextBox>(gui, "OutFileNameTextBox").Text = name;
        }

        [Fact]
        public void CountMeasuresEachListedFileIntoTheOutputFile()
        {
            string folder = UseStubsInNewFolder();
            WithMainWindow(gui =>
            {
                var list = Field<ListBox>(gui, "RowListBox");
                // Sample.cs sits one folder below the temp folder and W.cs directly in it, so
                // their rows start with "src" and with the temp folder's own name; the parser's -t
                // path is taken from the parent of the file's folder.
                list.Items.Add(Source(Path.Combine(folder, "src"), "Sample.cs", ParserSample.Code));
                list.Items.Add(Source(folder, "W.cs", Other));
                SetOutput(gui, folder, "result");
                // Saved so the test can show that the caption is restored once the count ends.
                string caption = Field<Button>(gui, "CountStartButton").Text;
                CountAndWait(gui);

                string[] rows = File.ReadAllLines(Path.Combine(folder, "result.csv"));
                // ParserSample.Code has five functions, so five rows; W.cs follows with its one
                // row, so list order is kept in the output.
                Assert.Equal(5, rows.Count(r => r.StartsWith("\"src\",\"Sample.cs\",")));
                Assert.Equal(new[] { "\"" + Path.GetFileName(folder) + "\",\"W.cs\",\"W.G( int )\",CS,3,3,0,0,2,2,2,0,2,-,-,-,-" }, rows.Skip(5));
                string log = Field<TextBox>(gui, "LogTextBox").Text;
                Assert.Contains(@"ncmeter: src\Sample.cs", log);
                // The same progress line must also reach log.txt in the output folder.
                Assert.Contains(@"ncmeter: src\Sample.cs", File.ReadAllText(Path.Combine(folder, "log.txt"), System.Text.Encoding.Default));
                Assert.Equal(caption, Field<Button>(gui, "CountStartButton").Text);
                Assert.True(Field<Button>(gui, "OutFileShowButton").Enabled);
            });
        }

        [Fact]
        public void DiffWithXmlAndDateSuffixMeasuresBothTrees()
        {
            string folder = UseStubsInNewFolder();
            WithMainWindow(gui =>
            {
                Field<RadioButton>(gui, "DiffRadioButton").PerformClick();
                Source(Path.Combine(folder, "old"), "W.cs", Other);
                Source(Path.Combine(folder, "new"), "Sample.cs", ParserSample.Code);
                Field<TextBox>(gui, "DiffOldTextBox").Text = Path.Combine(folder, "old");
                Field<TextBox>(gui, "DiffNewTextBox").Text = Path.Combine(folder, "new");
                // The format is set on the settings object directly, without going through the
                // settings dialog.
                Field<CDMtrGuiSetInfo>(gui, "guiSetInfo").strOutPutFormat = "xml";
                Field<CheckBox>(gui, "AddSuffixChkBox").Checked = true;
                SetOutput(gui, folder, "result");
                CountAndWait(gui);

                // With the suffix on, the name becomes result_diff_ plus 14 digits and .xml, so
                // the file is found by prefix; Single fails if more than one such file exists.
                string output = Directory.GetFiles(folder, "result_*").Single();
                Assert.Matches(@"result_diff_\d{14}\.xml$", output);
                var rows = System.Xml.Linq.XDocument.Load(output).Root.Elements("row").Select(r => r.Value).ToList();
                // One row for W.cs from the old tree, then five for Sample.cs from the new one;
                // each row's first field is its tree's folder name.
                Assert.Equal(6, rows.Count);
                Assert.StartsWith("\"old\",\"W.cs\",", rows[0]);
                Assert.StartsWith("\"new\",\"Sample.cs\",", rows[1]);
            });
        }

        [Fact]
        public void CancelEndsTheCountAndRemovesItsWorkFolder()
        {
            string folder = UseStubsInNewFolder();
            // Sixty copies make the count run long enough to be stopped midway.
            for (int i = 0; i < 60; i++)
            {
                Source(Path.Combine(folder, "many"), "S" + i + ".cs", ParserSample.Code);
            }
            // Work folders already present are noted, so the one this count creates can be told
            // apart.
            string[] before = Directory.GetDirectories(Path.GetTempPath(), "ncmeter*");
            string work = null;
            WithMainWindow(gui =>
            {
                Field<ListBox>(gui, "RowListBox").Items.Add(Path.Combine(folder, "many"));
                SetOutput(gui, folder, "result");
                CountAndWait(gui, () =>
                {
                    // Files are measured in ordinal order (S0, S1, S10, ...), so many\S1 shows
                    // once the second file is done; until then the callback returns false and is
                    // asked again.
                    if (!Field<TextBox>(gui, "LogTextBox").Text.Contains(@"many\S1"))
                    {
                        return false;
                    }
                    // Single requires exactly one new work folder; a second click on the same
                    // button cancels the running count.
                    work = Directory.GetDirectories(Path.GetTempPath(), "ncmeter*").Except(before).Single();
                    Field<Button>(gui, "CountStartButton").PerformClick();
                    // Returning true makes CountAndWait stop calling this callback, so cancel is
                    // clicked only once.
                    return true;
                });
            });
            Assert.NotNull(work);
            // After cancel, the work folder must be gone and no result.csv written.
            Assert.False(Directory.Exists(work));
            Assert.False(File.Exists(Path.Combine(folder, "result.csv")));
        }

        [Theory]
        [InlineData("DiffNewTextBox")]
        [InlineData("OutFolderPathTextBox")]
        [InlineData("OutFileNameTextBox")]
        public void MissingInputOrOutputWarnsAndCountsNothing(string emptied)
        {
            string folder = UseStubsInNewFolder();
            WithMainWindow(gui =>
            {
                // Diff mode with both trees on the temp folder and a full output path; then the
                // box named by the case is blanked.
                Field<RadioButton>(gui, "DiffRadioButton").PerformClick();
                Field<TextBox>(gui, "DiffOldTextBox").Text = folder;
                Field<TextBox>(gui, "DiffNewTextBox").Text = folder;
                SetOutput(gui, folder, "result");
                Field<TextBox>(gui, emptied).Text = "";
                // A modal warning must open, which WhileModal closes, and nothing may reach the
                // log box or log.txt.
                Assert.NotNull(WhileModal(gui, Field<Button>(gui, "CountStartButton").PerformClick, d => { }));
                Assert.Equal("", Field<TextBox>(gui, "LogTextBox").Text);
                Assert.False(File.Exists(Path.Combine(folder, "log.txt")));
            });
        }

        [Fact]
        public void WhatWasChosenBeforeClosingComesBackOnTheNextStart()
        {
            string folder = UseStubsInNewFolder();
            WithMainWindow(gui =>
            {
                // The non-ASCII entry checks that list items come back from gui.ini unchanged.
                Field<ListBox>(gui, "RowListBox").Items.AddRange(new object[] { "a.cs", "ソース" });
                Field<TextBox>(gui, "DiffOldTextBox").Text = "old";
                Field<RadioButton>(gui, "StructRadioButton").PerformClick();
                Field<CheckBox>(gui, "AddSuffixChkBox").Checked = true;
                SetOutput(gui, folder, "result");
                // bDebugCheck is set on the settings object directly.
                Field<CDMtrGuiSetInfo>(gui, "guiSetInfo").bDebugCheck = true;
                // Closing the window writes gui.ini; keepIni on the second call stops
                // WithMainWindow deleting it first.
                gui.Close();
            });
            WithMainWindow(gui =>
            {
                Assert.Equal(new object[] { "a.cs", "ソース" }, Field<ListBox>(gui, "RowListBox").Items.Cast<object>());
                Assert.Equal("old", Field<TextBox>(gui, "DiffOldTextBox").Text);
                Assert.True(Field<RadioButton>(gui, "StructRadioButton").Checked);
                Assert.True(Field<CheckBox>(gui, "AddSuffixChkBox").Checked);
                Assert.Equal(folder, Field<TextBox>(gui, "OutFolderPathTextBox").Text);
                Assert.Equal("result", Field<TextBox>(gui, "OutFileNameTextBox").Text);
                Assert.True(Field<CDMtrGuiSetInfo>(gui, "guiSetInfo").bDebugCheck);
            }, keepIni: true);
        }

        [Fact]
        public void IniReadPutsOutOfRangeValuesBackToTheirDefaults()
        {
            string ini = Path.Combine(UseStubsInNewFolder(), "gui.ini");
            // Every key except OUTFOLDER holds a value the reader rejects; VERSION has no
            // assertion.
            File.WriteAllText(ini, "[GUI]\nEXEMODE=7\nROW_INFILENUM=-2\nRESTYLE=5\nDEFNUM=many\nDETAIL=maybe\nVERSION=1\nOUTFOLDER=out\n");
            var info = new CDMtrGuiSetInfo("");
            info.CDMtrGuiSetInfoRead(ini);
            // EXEMODE 7, ROW_INFILENUM -2, RESTYLE 5 and DEFNUM many all come back as 0, DETAIL
            // maybe as true, while OUTFOLDER out is kept.
            Assert.Equal(0, info.iExecMode);
            Assert.Equal(0, info.iRowInputFileNum);
            Assert.Equal(0, info.iRestyleCheck);
            Assert.Equal(0, info.iDefNum);
            Assert.True(info.bDetailCheck);
            Assert.Equal("out", info.strOutFolderPath);
        }
    }
}
