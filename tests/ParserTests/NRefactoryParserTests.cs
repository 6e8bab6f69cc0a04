/*
 * Runs the parser's entry point inside the test process and checks its exit code, the rows of its
 * metric file and the text of its error file. Run writes the source into a fresh temp folder,
 * passes -m and -e paths there ahead of the test's options and the source path last, then reads
 * both files back and deletes the folder. Most tests use the ICSharpCode parser type; the charset
 * test also runs the type in the global NCMCSParser namespace.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

// パーサは static な計測データを持つので、試験を並べて走らせない。
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ParserTests
{
    /// <summary>
    /// ICSharpCode.NCMCSParser.exe をその Main から動かす試験。
    /// </summary>
    public class NRefactoryParserTests
    {
        /// <summary>
        /// Four functions, in order: constructor, Check, a get accessor and a finalizer, matching
        /// the four rows the first test expects.
        /// </summary>
        internal const string Sample =
            "namespace Demo\n" +
            "{\n" +
            "    public class Sample\n" +
            "    {\n" +
            "        private int count;\n" +
            "        public Sample(int start)\n" +
            "        {\n" +
            "            count = start;\n" +
            "        }\n" +
            "        public int Check(int a, int b)\n" +
            "        {\n" +
            "            int total = 0;\n" +
            "            if (a > 0 && b > 0)\n" +
            "            {\n" +
            "                for (int i = 0; i < a; i++) total += i;\n" +
            "            }\n" +
            "            return total > 10 ? total : 0;\n" +
            "        }\n" +
            "        public int Count\n" +
            "        {\n" +
            "            get { return count; }\n" +
            "        }\n" +
            "        ~Sample()\n" +
            "        {\n" +
            "            count = 0;\n" +
            "        }\n" +
            "    }\n" +
            "}\n";

        /// <summary>パーサの Main を呼び、終了コード・メトリクス行・エラーファイルを返す。ソースは -c の文字コードで書く。</summary>
        internal static (int rc, string[] rows, string errors) Run(Type parser, string code, params string[] options)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ptest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string source = Path.Combine(dir, "Sample.cs");
            // The value after -c names the encoding the source is written in; without -c it is
            // UTF-8 with no byte order mark.
            int charset = Array.IndexOf(options, "-c");
            File.WriteAllText(source, code, charset < 0 ? new UTF8Encoding(false) : Encoding.GetEncoding(options[charset + 1]));
            string metric = Path.Combine(dir, "m.csv"), error = Path.Combine(dir, "e.txt");
            // For options -t a the array is -m, m.csv, -e, e.txt, -t, a, Sample.cs: four fixed
            // slots, the options, then the source, hence Length + 5.
            string[] args = new string[options.Length + 5];
            new[] { "-m", metric, "-e", error }.CopyTo(args, 0);
            options.CopyTo(args, 4);
            args[args.Length - 1] = source;
            // Main receives the string array as its single argument, and its int result is the
            // exit code.
            int rc = (int)parser.Assembly.EntryPoint.Invoke(null, new object[] { args });
            // An absent metric or error file reads as no rows or empty text, so failing runs are
            // asserted the same way.
            string[] rows = File.Exists(metric) ? File.ReadAllLines(metric) : new string[0];
            string errors = File.Exists(error) ? File.ReadAllText(error) : "";
            Directory.Delete(dir, true);
            return (rc, rows, errors);
        }

        private static (int rc, string[] rows, string errors) Run(string code, params string[] options)
        {
            return Run(typeof(ICSharpCode.NCMCSParser.NCMCSParser), code, options);
        }

        [Fact]
        public void MeasuresEachMemberIntoARow()
        {
            // The folder part of -t becomes the first field and the file name the second; the
            // member name carries parameter types, as in Sample.Sample( int ).
            var (rc, rows, _) = Run(Sample, "-t", @"src\Sample.cs");
            Assert.Equal(0, rc);
            Assert.Equal(new[] {
                "\"src\",\"Sample.cs\",\"Sample.Sample( int )\",CS,4,4,0,0,1,1,1,0,1,-,-,-,-",
                "\"src\",\"Sample.cs\",\"Sample.Check( int , int )\",CS,9,9,0,0,3,3,4,1,2,-,-,-,-",
                "\"src\",\"Sample.cs\",\"Sample.Count.get\",CS,1,1,0,0,1,1,1,0,1,-,-,-,-",
                "\"src\",\"Sample.cs\",\"Sample.~Sample( )\",CS,4,4,0,0,1,1,1,0,1,-,-,-,-",
            }, rows);
        }

        /// <summary>
        /// The error text must name, in turn: a rejected -s value, a missing -t, a rejected -f
        /// value, -m given again after Run's own, and a source path that does not exist; each ends
        /// with -1 and no rows.
        /// </summary>
        [Theory]
        [InlineData("-s/--skip", "-t", "a", "-s", "older")]
        [InlineData("-t/--target_file_path", "-c", "utf-8")]
        [InlineData("-f/--func_opt", "-t", "a", "-f", "full")]
        [InlineData("-m/--metric_file", "-t", "a", "-m", "other.csv")]
        [InlineData("no-such-file.cs", "-t", "a", "no-such-file.cs")]
        public void ArgumentErrorsGoToTheErrorFile(string named, params string[] options)
        {
            var (rc, rows, errors) = Run(Sample, options);
            Assert.Equal(-1, rc);
            Assert.Empty(rows);
            Assert.Contains(named, errors);
        }

        [Fact]
        public void FuncOptNoneLeavesOutParameters()
        {
            // -f none drops the parameter list from the name, and a -t without a folder part
            // leaves the first field empty.
            var (_, rows, _) = Run(Sample, "-t", "Sample.cs", "-f", "none");
            Assert.StartsWith("\"\",\"Sample.cs\",\"Sample.Sample\",CS,", rows[0]);
        }

        [Theory]
        [InlineData(typeof(ICSharpCode.NCMCSParser.NCMCSParser))]
        [InlineData(typeof(global::NCMCSParser.NCMCSParser))]
        public void CharsetOptionReadsTheSourceInThatCharset(Type parser)
        {
            // In ISO-8859-1 ö and ß are one byte each and not valid UTF-8, so both parser types
            // must decode with -c to give back L.Größe.
            var (rc, rows, _) = Run(parser, "class L {\n  void Größe() {\n    int a = 1;\n  }\n}\n", "-t", @"d\L.cs", "-c", "iso-8859-1");
            Assert.Equal(0, rc);
            Assert.StartsWith("\"d\",\"L.cs\",\"L.Größe( )\",CS,", rows[0]);
        }

        [Fact]
        public void SkippedLinesCountAsElocOnlyWithSkipOld()
        {
            string code = "class K {\n void F() {\n#if NEVER\n  int a = 1;\n  int b = 2;\n#endif\n }\n}\n";
            // F spans six lines; the two declarations inside #if NEVER lift the second count from
            // 4 to 6 only when -s old is given.
            Assert.Equal("\"d\",\"K.cs\",\"K.F( )\",CS,6,4,0,0,1,1,1,0,1,-,-,-,-", Run(code, "-t", @"d\K.cs").rows[0]);
            Assert.Equal("\"d\",\"K.cs\",\"K.F( )\",CS,6,6,0,0,1,1,1,0,1,-,-,-,-", Run(code, "-t", @"d\K.cs", "-s", "old").rows[0]);
        }

        [Fact]
        public void FileWithoutFunctionsWritesADashRow()
        {
            // A file with a class but no function still gets one row, with - in every measured
            // field.
            var (rc, rows, _) = Run("namespace N { class E { int x; } }\n", "-t", @"d\E.cs");
            Assert.Equal(0, rc);
            Assert.Equal(new[] { "\"d\",\"E.cs\",-,CS,-,-,-,-,-,-,-,-,-,-,-,-,-" }, rows);
        }

        [Fact]
        public void DebugWritesSyntaxErrorsAndDebug2TheTrace()
        {
            var (rc, _, errors) = Run("class Bad {\n void F() { int x = ; }\n}\n", "-t", "a", "--debug");
            Assert.Equal(0, rc);
            Assert.Contains(":2,", errors.Replace(" ", "").Replace("行", ""));
            // --debug2 writes a trace carrying the LINE,ELOC,CLOC,SKIP header into the error file.
            Assert.Contains("LINE,ELOC,CLOC,SKIP", Run(Sample, "-t", "a", "--debug2").errors);
        }
    }
}
