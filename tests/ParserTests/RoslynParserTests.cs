/*
 * Runs the NCMCSParser entry point through the shared runner from NRefactoryParserTests on C#
 * source and options. It then checks the exit code, the CSV row emitted per member and the error
 * text. The cases cover expression-bodied members, rejected arguments, interpolated strings, and
 * switch and loop counting.
 */
using Xunit;

namespace ParserTests
{
    /// <summary>
    /// NCMCSParser.exe (Roslyn) をその Main から動かす試験。
    /// </summary>
    public class RoslynParserTests
    {
        /// <summary>
        /// Passes the Roslyn parser type to the shared runner, so each test gets the exit code,
        /// output rows and error text as one tuple.
        /// </summary>
        private static (int rc, string[] rows, string errors) Run(string code, params string[] options)
        {
            return NRefactoryParserTests.Run(typeof(global::NCMCSParser.NCMCSParser), code, options);
        }

        [Fact]
        public void MeasuresEachMemberIntoARowWithExpressionBodies()
        {
            // Inserts an expression-bodied method before the destructor, so its row falls between
            // the getter and the destructor rows; its last field is 0, where the block-bodied
            // members show 1.
            string code = NRefactoryParserTests.Sample.Replace("        ~Sample()", "        public int Twice(int x) => x * 2;\n        ~Sample()");
            var (rc, rows, _) = Run(code, "-t", @"src\Sample.cs");
            Assert.Equal(0, rc);
            Assert.Equal(new[] {
                "\"src\",\"Sample.cs\",\"Sample.Sample( int )\",CS,4,4,0,0,1,1,1,0,1,-,-,-,-",
                "\"src\",\"Sample.cs\",\"Sample.Check( int , int )\",CS,9,9,0,0,3,3,4,1,2,-,-,-,-",
                "\"src\",\"Sample.cs\",\"Sample.Count.get\",CS,1,1,0,0,1,1,1,0,1,-,-,-,-",
                "\"src\",\"Sample.cs\",\"Sample.Twice( int )\",CS,1,1,0,0,1,1,1,0,0,-,-,-,-",
                "\"src\",\"Sample.cs\",\"Sample.~Sample( )\",CS,4,4,0,0,1,1,1,0,1,-,-,-,-",
            }, rows);
        }

        /// <summary>
        /// Each case gives an option set the parser must reject: the run returns -1, emits no rows,
        /// and names the option in the error text.
        /// </summary>
        [Theory]
        [InlineData("-t/--target_file_path", "-t", "a", "-t", "b")]
        [InlineData("-f/--func_opt", "-t", "a", "-f", "full")]
        public void ArgumentErrorsGoToTheErrorFile(string named, params string[] options)
        {
            var (rc, rows, errors) = Run(NRefactoryParserTests.Sample, options);
            Assert.Equal(-1, rc);
            Assert.Empty(rows);
            Assert.Contains(named, errors);
        }

        [Fact]
        public void InterpolationHolesLeaveTheNestingAlone()
        {
            // The braces of the interpolation hole must not count as blocks; only the two nested
            // ifs shape the expected row.
            string code = "class I {\n  string F(int a) {\n    string s = $\"{a}\";\n    if (a > 0) {\n      if (a > 1) {\n        s = \"x\";\n      }\n    }\n    return s;\n  }\n}\n";
            Assert.Equal("\"d\",\"I.cs\",\"I.F( int )\",CS,9,9,0,0,3,3,3,0,3,-,-,-,-", Run(code, "-t", @"d\I.cs").rows[0]);
        }

        [Fact]
        public void SwitchCasesAndLoopsCountIntoTheirColumns()
        {
            string code = "class W {\n  int F(int k) {\n    switch (k) {\n      case 1: return 1;\n      case 2: return 2;\n      default: return 0;\n    }\n  }\n" +
                "  void G(int k) {\n    while (k > 0 || k < -5) { k--; }\n    do { k++; } while (k < 3);\n  }\n}\n";
            Assert.Equal(new[] {
                "\"a\",\"W.cs\",\"W.F( int )\",CS,7,7,0,0,2,3,3,0,2,-,-,-,-",
                "\"a\",\"W.cs\",\"W.G( int )\",CS,4,4,0,0,3,3,4,0,2,-,-,-,-",
            }, Run(code, "-t", @"a\W.cs").rows);
        }
    }
}
