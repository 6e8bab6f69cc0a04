/*
 * Command-line tool that measures one C# source file and writes one CSV row per function. Main
 * parses the options into the shared static structdata, splits the target path into directory and
 * file name, reads and parses the source with Roslyn, and walks the tree with NCMCSVisitor. On
 * success, lineCount derives line totals for each entry in structdata.FuncList and
 * outputMetricFile writes the rows sorted by source position. Failure messages go into the
 * structdata log, which outputErrorFile writes to the error file on both the success and failure
 * paths, provided an error path was given.
 */
using System;
using Properties = ICSharpCode.NCMCSParser.Properties;
using System.IO;
using System.Collections.Generic;
using System.Text;

using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace NCMCSParser
{
    public class NCMCSParser
    {
        //----< number defenitions >------------------------------------+

        private static readonly string CST_NCMCS_CRLF = Environment.NewLine;

        private enum LocType
        {
            NON = 0,
            ELOC = 1,
            CLOC = 2,
            BLOC = 3,
            MLOC = 4,
            SKIP = 5
        };

        /// <summary>
        /// Main returns these as the process exit code: 0 for success, -1 for failure.
        /// </summary>
        private const int CST_NCMCS_OK = 0;
        private const int CST_NCMCS_NG = -1;

        /// <summary>
        /// Language tag written in the fourth column of every metric row.
        /// </summary>
        private const string CST_CSHARP_LANGTYPE = "CS";

        //----< public object >------------------------------------+
        public static NCMStructData structdata { get; set; }

        //----< main >------------------------------------+

        /******************************************************************************
         * アプリケーション・エントリ・ポインタ
         * 
         * 
         * @param   string[]    args        アプリケーション・パラメータ
         * @return  int                     終了コード。0=正常終了。0以外=異常終了。
         ******************************************************************************/
        [STAThread]
        static int Main(string[] args)
        {
            int rc = CST_NCMCS_OK;                              ///< 終了コード
            List<String> errors = null;

            // structdata must exist before parseOptions runs, since option values and messages are
            // stored in it. On out-of-memory the message goes to the console because no log exists
            // yet.
            try
            {
                errors = new List<string>();
                structdata = new NCMStructData();
            }
            catch (OutOfMemoryException oox)
            {
                System.Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000001_01 + oox.Message);
                return CST_NCMCS_NG;
            }


            // パラメータ解析
            if (!parseOptions(args))
            {
                // エラー出力ファイルへ出力
                outputErrorFile();

                // エラー終了
                return CST_NCMCS_NG;
            }

            // Splits at the last slash or backslash: "src/app/Main.cs" gives DirPath "src/app" and
            // FileName "Main.cs", and a bare name leaves DirPath empty. These only label the
            // metric rows; the file actually read is parse_filepath.
            int slen = structdata.target_filepath.LastIndexOfAny(new[] { '\\', '/' });
            if (slen != -1)
            {
                structdata.DirPath = structdata.target_filepath.Substring(0, slen);
                structdata.FileName = structdata.target_filepath.Substring(slen + 1);
            }
            else
            {
                structdata.FileName = structdata.target_filepath;
            }

            structdata.LangType = CST_CSHARP_LANGTYPE;

            // A non-zero return code or any entry in errors counts as failure. In that case only
            // the error file is written and no metric file is produced.
            rc = ParseFile(ref errors);

            if (errors.Count != 0 || rc != CST_NCMCS_OK)
            {
                outputErrorFile();
                rc = CST_NCMCS_NG;
            }
            else
            {
                // Must run after the visit and before output, since cntFloc and cntBloc are
                // computed from the position tokens and counts already stored in each record.
                lineCount();

                // 指標ファイル書き込み
                if (!outputMetricFile())
                {
                    rc = CST_NCMCS_NG;
                }

                // エラー出力ファイルへ出力
                outputErrorFile();
            }

            // 終了
            return rc;
        }



        /******************************************************************************
         * 引数解析
         * 
         * @param   string[]    args        パラメータリスト
         * 
         * @return boolean true 解析成功、false 解析失敗
         ******************************************************************************/
        private static bool parseOptions(String[] args)
        {
            // Any problem logs a level-0 message, which is always kept because the level starts at
            // 0 and is only raised. It then returns false at once, so later arguments are not
            // examined.
            bool rc = false;                    ///< 返却コード
            for (int i = 0; i < args.Length; i++)
            {
                String param = args[i];

                if (param == "--metric_file" || param == "-m")
                {
                    // Each value option needs a following argument and may appear only once; a
                    // second -m, or -m as the last argument, fails. The value is consumed with ++i
                    // so it is not read again as an option.
                    if ((i + 1) >= args.Length || structdata.metric_filepath != null)
                    {
                        structdata.dbugbufPrintLn(0,
                                Properties.Resources.MSG_LOG_ID_CS_00000002_01);
                        return rc;
                    }
                    structdata.metric_filepath = args[++i];
                }
                else if (param == "--target_file_path" || param == "-t")
                {
                    if ((i + 1) >= args.Length || structdata.target_filepath != null)
                    {
                        structdata.dbugbufPrintLn(0,
                                Properties.Resources.MSG_LOG_ID_CS_00000003_01);
                        return rc;
                    }
                    structdata.target_filepath = args[++i];
                }
                else if (param == "--error_output" || param == "-e")
                {
                    if ((i + 1) >= args.Length || structdata.error_filepath != null)
                    {
                        structdata.dbugbufPrintLn(0,
                                Properties.Resources.MSG_LOG_ID_CS_00000004_01);
                        return rc;
                    }
                    structdata.error_filepath = args[++i];
                }
                else if (param == "--debug")
                {
                    // --debug and --debug2 only ever raise the level, so "--debug2 --debug" still
                    // ends at 2.
                    if (structdata.debugLevel == 0)
                    {
                        structdata.debugLevel = 1;
                    }
                }
                else if (param == "--debug2")
                {
                    if (structdata.debugLevel <= 1)
                    {
                        structdata.debugLevel = 2;
                    }
                }
                else if (param == "--charset" || param == "-c")
                {
                    if ((i + 1) >= args.Length || structdata.charset_name != null)
                    {
                        structdata.dbugbufPrintLn(0,
                                Properties.Resources.MSG_LOG_ID_CS_00000005_01);
                        return rc;
                    }
                    structdata.charset_name = args[++i];
                }
                else if (param == "--skip" || param == "-s")
                {
                    // Unlike the options above, --skip and --func_opt may be repeated; the last
                    // valid value wins.
                    if ((i + 1) >= args.Length)
                    {
                        structdata.dbugbufPrintLn(0,
                                Properties.Resources.MSG_LOG_ID_CS_00000006_01);
                        return rc;
                    }
                    string skipstr = args[++i].Trim().ToLower();
                    // "old" turns outofskip off and "new" keeps the default true; anything else
                    // fails. The value is trimmed and lower-cased first, so " OLD " is accepted.
                    if (skipstr.Equals("old"))
                    {
                        structdata.outofskip = false;
                    }
                    else if (skipstr.ToLower().Equals("new"))
                    {
                        // do nothing.
                    }
                    else
                    {
                        structdata.dbugbufPrintLn(0,
                                        Properties.Resources.MSG_LOG_ID_CS_00000007_01);
                        return rc;
                    }
                }
                else if (param == "--func_opt" || param == "-f")
                {
                    if ((i + 1) >= args.Length)
                    {
                        structdata.dbugbufPrintLn(0,
                                Properties.Resources.MSG_LOG_ID_CS_00000008_01);
                        return rc;
                    }
                    string skipstr = args[++i].Trim().ToLower();
                    if (skipstr.Equals("param"))
                    {
                        structdata.funcopt = "param";
                    }
                    else if (skipstr.ToLower().Equals("none"))
                    {
                        structdata.funcopt = "none";
                    }
                    else
                    {
                        structdata.dbugbufPrintLn(0,
                                        Properties.Resources.MSG_LOG_ID_CS_00000009_01);
                        return rc;
                    }
                }
                else if (System.IO.File.Exists(param))
                {
                    structdata.parse_filepath = param;
                }
                else
                {
                    structdata.dbugbufPrintLn(0,
                            Properties.Resources.MSG_LOG_ID_CS_00000010_01 + param);
                    return rc;
                }
            }

            // These are checked in this order after the loop, so only the first missing required
            // value is reported.
            if (structdata.parse_filepath == null)
            {
                structdata.dbugbufPrintLn(0,
                        Properties.Resources.MSG_LOG_ID_CS_00000011_01);
                return rc;
            }
            if (structdata.error_filepath == null)
            {
                structdata.dbugbufPrintLn(0,
                        Properties.Resources.MSG_LOG_ID_CS_00000012_01);
                return rc;
            }
            if (structdata.metric_filepath == null)
            {
                structdata.dbugbufPrintLn(0,
                        Properties.Resources.MSG_LOG_ID_CS_00000013_01);
                return rc;
            }
            if (structdata.target_filepath == null)
            {
                structdata.dbugbufPrintLn(0,
                        Properties.Resources.MSG_LOG_ID_CS_00000014_01);
                return rc;
            }
            // funcopt stays "" unless -f was given, so it defaults to "param", which appends the
            // parameter text to each function name in the output.
            if (0 >= structdata.funcopt.Length)
            {
                // funcopt の指定がない場合は"param"とする。
                structdata.funcopt = "param";
            }

            return true;
        }


        /******************************************************************************
         * ファイル解析
         * 
         * @param   List<String> errors     エラーリスト
         * @return  int                     終了コード。0=正常終了。0以外=異常終了。
         ******************************************************************************/
        private static int ParseFile(ref List<String> errors)
        {
            // Reads parse_filepath with the charset from -c, or UTF-8 when none was given. It then
            // parses the text into a Roslyn syntax tree and hands the root to NCMCSVisitor.
            int rc = CST_NCMCS_OK;                      ///< 返却コード
            CompilationUnitSyntax node = null;
            if (null == structdata)
            {
                return CST_NCMCS_NG;
            }

            if (null == structdata.parse_filepath)
            {
                // Level-2 messages are kept only with --debug2, and level-1 messages only with
                // --debug or --debug2. At the default level these failure details do not reach the
                // error file.
                structdata.dbugbufPrintLn(2,
                        Properties.Resources.MSG_LOG_ID_CS_00000017_01);
                structdata.dbugbufPrintLn(1,
                        Properties.Resources.MSG_LOG_ID_CS_00000018_01);
                return CST_NCMCS_NG;
            }

            string fsrc = null;                     ///< ソースファイル

            // ソースファイルを末尾まで取得し、fsrcへ格納する
            try
            {
                // An unknown charset name makes Encoding.GetEncoding throw, which lands in the
                // catch below just like a read error.
                using (StreamReader sr = new StreamReader(structdata.parse_filepath, Encoding.GetEncoding(structdata.charset_name ?? "UTF-8")))
                {
                    // ファイル末尾まで取得する
                    fsrc = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (Exception ioex)
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000019_01);
                structdata.dbugbufPrintLn(1,
                        Properties.Resources.MSG_LOG_ID_CS_00000020_01 + ioex.Message);
                structdata.dbugbufPrintLn(2,
                        Properties.Resources.MSG_LOG_ID_CS_00000021_01 + ioex.GetType().ToString());
                structdata.dbugbufPrintLn(2,
                        Properties.Resources.MSG_LOG_ID_CS_00000022_01 + ioex.StackTrace.ToString());
                rc = CST_NCMCS_NG;
            }

            // ソースファイルを文字列から抽象構文木を作成する
            try
            {
                // Roslyn reports syntax errors as diagnostics in the tree rather than throwing, so
                // malformed source still yields a root. The root of a tree parsed from text is a
                // compilation unit, which is why the cast holds.
                SyntaxTree syntaxTree = CSharpSyntaxTree.ParseText(fsrc);
                node = (CompilationUnitSyntax)syntaxTree.GetRoot();

            }
            catch (Exception txtex)
            {
                structdata.dbugbufPrintLn(2,
                    Properties.Resources.MSG_LOG_ID_CS_00000023_01);
                structdata.dbugbufPrintLn(1,
                        Properties.Resources.MSG_LOG_ID_CS_00000024_01);
                structdata.dbugbufPrintLn(2,
                        Properties.Resources.MSG_LOG_ID_CS_00000025_01 + txtex.StackTrace);
                return CST_NCMCS_NG;
            }

            // 抽象構文木を解析する
            if (null == node)
            {
                structdata.dbugbufPrintLn(2,
                        Properties.Resources.MSG_LOG_ID_CS_00000026_01);
                structdata.dbugbufPrintLn(1,
                        Properties.Resources.MSG_LOG_ID_CS_00000027_01);
                return CST_NCMCS_NG;
            }

            try
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000028_01);
                NCMCSVisitor visitor = new NCMCSVisitor();
                if (null == visitor)
                {
                    structdata.dbugbufPrintLn(2,
                            Properties.Resources.MSG_LOG_ID_CS_00000029_01);
                    structdata.dbugbufPrintLn(1,
                            Properties.Resources.MSG_LOG_ID_CS_00000030_01);
                    return CST_NCMCS_NG;
                }
                visitor.Visit(node);
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000031_01);
            }
            catch (Exception vex)
            {
                // Any exception thrown during the walk is logged with its message, type and stack
                // trace and turns the whole run into a failure.
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000032_01);
                structdata.dbugbufPrintLn(1,
                        Properties.Resources.MSG_LOG_ID_CS_00000033_01 + vex.Message);
                structdata.dbugbufPrintLn(2,
                    Properties.Resources.MSG_LOG_ID_CS_00000034_01
                        + vex.Message
                        + Properties.Resources.MSG_LOG_ID_CS_00000034_02
                        + vex.GetType().ToString()
                        + Properties.Resources.MSG_LOG_ID_CS_00000034_03);
                structdata.dbugbufPrintLn(2,
                        Properties.Resources.MSG_LOG_ID_CS_00000035_01 + vex.StackTrace.ToString());
                return CST_NCMCS_NG;
            }

            return rc;
        }


        /******************************************************************
         * 行計測
         * 
         * @return     なし
         ******************************************************************/
        private static void lineCount()
        {
            // Total lines run from the function's start line to the body's end line inclusive:
            // start 10 and end 24 give 15. Blank lines are what remains after effective, comment
            // and skipped lines: 15 - 9 - 3 - 1 = 2.
            foreach (KeyValuePair<ulong, NCMStructData.NCMFuncData> fun in structdata.FuncList)
            {
                fun.Value.cntFloc = fun.Value.BodyEndToken.Line - fun.Value.FuncStartToken.Line + 1;
                fun.Value.cntBloc = fun.Value.cntFloc - fun.Value.cntEloc - fun.Value.cntCloc - fun.Value.cntSkip;
                // With "--skip old", skipped lines are added to the effective count only after the
                // blank count was taken, so the blank count is unaffected. In the example, Eloc
                // becomes 10 while Bloc stays 2.
                if (!structdata.outofskip)
                {
                    fun.Value.cntEloc += fun.Value.cntSkip;
                }
            }
        }



        /******************************************************************
         * 指標ファイル出力
         * 
         * 
         * @return boolean    true=成功、false=失敗
         ******************************************************************/
        private static bool outputMetricFile()
        {
            StringBuilder builder = null;
            SortedDictionary<ulong, NCMStructData.NCMFuncData> funcs = null;
            String metric_filepath = null;
            bool rc = true;

            if (null == structdata)
            {
                return false;
            }
            if (null == structdata.metric_filepath)
            {
                return false;
            }

            metric_filepath = structdata.metric_filepath;

            // 指標ファイルオブジェクト作成
            try
            {
                builder = new StringBuilder();
            }
            catch (OutOfMemoryException ex)
            {
                Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000036_01 + ex.Message);
                return false;
            }

            // 出力対象情報が存在しない場合
            int fcnt = structdata.functionCount();
            // With no function records, one placeholder row is written: dir, file, "-" for the
            // name, the language tag, then thirteen "-" fields. This matches the thirteen value
            // columns of a normal row.
            if (0 >= fcnt)
            {
                builder.Append("\"" + structdata.DirPath + "\",\"" + structdata.FileName + "\",-," + structdata.LangType);
                builder.Append(",-,-,-,-,-,-,-,-,-,-,-,-,-" + CST_NCMCS_CRLF);
            }
            else
            {
                // メトリクス情報順序だけ行番号でソートする
                try
                {
                    // Copying into a SortedDictionary orders rows by key, which is
                    // line*10000+column. Rows therefore follow source position rather than the
                    // order in which records were added.
                    funcs = new SortedDictionary<ulong, NCMStructData.NCMFuncData>(structdata.FuncList);
                }
                catch (OutOfMemoryException ex)
                {
                    Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000037_01 + ex.Message);
                    return false;
                }

                // メトリクスファイルのデータを作る
                foreach (KeyValuePair<ulong, NCMStructData.NCMFuncData> func in funcs)
                {
                    builder.Append("\"" + structdata.DirPath + "\",\"" + structdata.FileName + "\"");
                    // With funcopt "param", the parameter text is appended directly to the name
                    // inside the same quoted field; with "none", only the name is written.
                    if (structdata.funcopt.CompareTo("param") == 0)
                    {
                        builder.Append(",\"" + func.Value.nameFunc + func.Value.funcParams + "\"," + structdata.LangType);
                    }
                    else
                    {
                        builder.Append(",\"" + func.Value.nameFunc + "\"," + structdata.LangType);
                    }
                    // Negative counts are written as 0; all others as their decimal value.
                    builder.Append("," + ((func.Value.cntFloc < 0) ? "0" : "" + func.Value.cntFloc)
                            + "," + ((func.Value.cntEloc < 0) ? "0" : "" + func.Value.cntEloc)
                            + "," + ((func.Value.cntCloc < 0) ? "0" : "" + func.Value.cntCloc)
                            + "," + ((func.Value.cntBloc < 0) ? "0" : "" + func.Value.cntBloc));
                    // After the nine counts, the last four columns are always written as "-".
                    builder.Append("," + ((func.Value.cntCyclo < 0) ? "0" : "" + func.Value.cntCyclo)
                            + "," + ((func.Value.cntCycloWC < 0) ? "0" : "" + func.Value.cntCycloWC)
                            + "," + ((func.Value.cntBranchs < 0) ? "0" : "" + func.Value.cntBranchs)
                            + "," + ((func.Value.cntCndOps < 0) ? "0" : "" + func.Value.cntCndOps)
                            + "," + ((func.Value.cntNests < 0) ? "0" : "" + func.Value.cntNests)
                            + ",-,-,-,-" + CST_NCMCS_CRLF);
                }
            }

            // 指標ファイルへ書き込み
            try
            {
                // The metric file is always written as UTF-8, whatever charset the source was read
                // with, and an existing file is overwritten.
                Encoding enc = Encoding.GetEncoding("UTF-8");
                File.WriteAllText(metric_filepath, builder.ToString(), enc);
            }
            catch (System.IO.IOException ex)
            {
                // Write failures are logged at level 1, so they reach the error file only with
                // --debug or --debug2.
                structdata.dbugbufPrintLn(1,
                        Properties.Resources.MSG_LOG_ID_CS_00000038_01 + metric_filepath);
                structdata.dbugbufPrintLn(1,
                        Properties.Resources.MSG_LOG_ID_CS_00000039_01 + ex.Message);
                rc = false;
            }

            return rc;
        }



        /******************************************************************
         * エラー出力ファイル出力
         * 
         * 
         * @return boolean    true=成功、false=失敗
         ******************************************************************/
        private static bool outputErrorFile()
        {
            String errfile = null;
            bool rc = false;

            // Writes the whole log buffer to the error file as UTF-8, replacing any earlier
            // content. Without an error path nothing is written and false is returned, as happens
            // when argument parsing failed before -e was read.
            if (null == structdata)
            {
                return rc;
            }
            if (null == structdata.error_filepath)
            {
                return rc;
            }

            errfile = structdata.error_filepath;

            // エラー出力ファイルへ書き込み
            try
            {
                Encoding errenc = Encoding.GetEncoding("UTF-8");
                File.WriteAllText(errfile, structdata.dbugbufread(), errenc);
            }
            catch (IOException ex)
            {
                // This message goes to the console because the error file itself could not be
                // written.
                Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000040_01 + ex.Message);
                return rc;
            }

            return true;
        }
    }
}
