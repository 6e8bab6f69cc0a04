/*
 * Reads command-line options, parses one C# source file with NRefactory, and walks its syntax tree
 * with NCMCSVisitor to collect per-function metrics into the shared static NCMStructData. Main
 * runs the steps in order: parseOptions, path split, ParseFile, lineCount, outputMetricFile and
 * outputErrorFile. Each step reads or fills the same structdata instance. That instance also
 * buffers the log text, which outputErrorFile writes at the end. Main returns 0 or -1, which
 * becomes the process exit code.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using ICSharpCode.NRefactory;
using ICSharpCode.NRefactory.CSharp;
using ICSharpCode.NRefactory.Editor;
using ICSharpCode.NRefactory.TypeSystem;

namespace ICSharpCode.NCMCSParser
{
    public class NCMCSParser
    {
        /// <summary>
        /// Ends every CSV row of the metric file, so row endings follow the platform running the
        /// tool.
        /// </summary>
        private static readonly string CST_NCMCS_CRLF = Environment.NewLine;
        private const int CST_NCMCS_OK = 0x00;
        private const int CST_NCMCS_NG = -1;
        private const string CST_CSHARP_LANGTYPE = "CS";
        /// <summary>
        /// Created once in Main and passed by ref to each step; its FuncList and log buffer are the
        /// only channel between parsing, counting and output.
        /// </summary>
        private static NCMStructData structdata = null;

        private enum LocType
        {
            NON = 0,
            ELOC,
            CLOC,
            BLOC,
            MLOC,
            SKIP
        };

        [STAThread]
        private static int Main(string[] args)
        {
            int ret = CST_NCMCS_OK;
            List<string> errors = null;

            // The log buffer lives in structdata, so an allocation failure here can only be
            // reported on the console.
            try
            {
                errors = new List<string>();
                structdata = new NCMStructData();
            }
            catch (OutOfMemoryException e)
            {
                Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000001_01 + e.Message);
                return CST_NCMCS_NG;
            }

            // If parsing the options fails, the buffered message reaches disk only when -e was
            // read before the failure; otherwise outputErrorFile finds no path and writes nothing.
            if (true != parseOptions(args, ref structdata))
            {
                outputErrorFile(ref structdata);
                return CST_NCMCS_NG;
            }

            // split relative path, and set structdata
            int pathPos = structdata.target_filepath.LastIndexOfAny(new[] { '\\', '/' });
            // The target path names the file in the output rows, while parse_filepath is the file
            // actually read. For example, "src/app/Main.cs" gives DirPath "src/app" and FileName
            // "Main.cs". A bare "Main.cs" leaves DirPath unchanged.
            if (pathPos != -1)
            {
                structdata.DirPath = structdata.target_filepath.Substring(0, pathPos);
                structdata.FileName = structdata.target_filepath.Substring(pathPos + 1);
            }
            else
            {
                structdata.FileName = structdata.target_filepath;
            }
            structdata.LangType = CST_CSHARP_LANGTYPE;

            int ParseRet = ParseFile(ref errors, ref structdata);
            // A failed parse writes only the log; no metric file is produced.
            if (0 != errors.Count || CST_NCMCS_OK != ParseRet)
            {
                outputErrorFile(ref structdata);
                return CST_NCMCS_NG;
            }

            // Must run after the visit, because it reads the token positions and counts the
            // visitor stored for each function.
            lineCount(structdata);
            if (true != outputMetricFile(ref structdata))
            {
                ret = CST_NCMCS_NG;
            }

            // The log is written on success too, so the error file always holds the buffered
            // messages when its path is known.
            outputErrorFile(ref structdata);

            return ret;
        }

        private static bool parseOptions(string[] args, ref NCMStructData structdata)
        {
            const bool OPTIONS_NG = false;
            const bool OPTIONS_OK = true;

            // Each valued option consumes the following argument through ++i. An option given
            // twice, or given as the last argument with no value, fails. For example,
            // ["-m","out.csv","-m","x.csv"] fails at the second -m.
            for (int i = 0; i < args.Length; ++i)
            {
                if ((args[i] == "--metric_file") || (args[i] == "-m"))
                {
                    if ((i + 1 >= args.Length) || (null != structdata.metric_filepath))
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000002_01);
                        return OPTIONS_NG;
                    }
                    structdata.metric_filepath = args[++i];
                }
                else if ((args[i] == "--target_file_path") || (args[i] == "-t"))
                {
                    if ((i + 1 >= args.Length) || (null != structdata.target_filepath))
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000003_01);
                        return OPTIONS_NG;
                    }
                    structdata.target_filepath = args[++i];
                }
                else if ((args[i] == "--error_output") || (args[i] == "-e"))
                {
                    if ((i + 1 >= args.Length) || (null != structdata.error_filepath))
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000004_01);
                        return OPTIONS_NG;
                    }
                    structdata.error_filepath = args[++i];
                }
                else if ((args[i] == "--debug"))
                {
                    // --debug raises only level 0 to 1, and --debug2 raises 0 or 1 to 2, so the
                    // higher level wins in any order: "--debug2 --debug" stays at 2.
                    if (0 == structdata.debugLevel)
                    {
                        structdata.debugLevel = 1;
                    }
                }
                else if ((args[i] == "--debug2"))
                {
                    if (1 >= structdata.debugLevel)
                    {
                        structdata.debugLevel = 2;
                    }
                }
                else if ((args[i] == "--charset") || (args[i] == "-c"))
                {
                    if ((i + 1 >= args.Length) || (null != structdata.charset_name))
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000005_01);
                        return OPTIONS_NG;
                    }
                    structdata.charset_name = args[++i];
                }
                else if ((args[i] == "--skip") || (args[i] == "-s"))
                {
                    // Unlike the other valued options, --skip may repeat. Its value is trimmed and
                    // lowercased, so " OLD " selects old mode; "new" leaves outofskip as it is,
                    // and any other value fails.
                    if ((i + 1 >= args.Length))
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000006_01);
                        return OPTIONS_NG;
                    }

                    string stmp = args[++i].Trim().ToLower();

                    if (stmp.Equals("old"))
                    {
                        structdata.outofskip = false;
                    }
                    else if (!stmp.ToLower().Equals("new"))
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000007_01);
                        return OPTIONS_NG;
                    }
                }
                else if ((args[i] == "--func_opt") || (args[i] == "-f"))
                {
                    // The value is matched case-insensitively against param and none; anything
                    // else fails.
                    if ((i + 1 >= args.Length))
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000008_01);
                        return OPTIONS_NG;
                    }

                    string stmp = args[++i].Trim().ToLower();

                    if (stmp.Equals("param"))
                    {
                        structdata.funcopt = "param";
                    }
                    else if (stmp.ToLower().Equals("none"))
                    {
                        structdata.funcopt = "none";
                    }
                    else
                    {
                        structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000009_01);
                        return OPTIONS_NG;
                    }
                }
                else if (File.Exists(args[i]))
                {
                    structdata.parse_filepath = args[i];
                }
                else
                {
                    structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000010_01 + args[i]);
                    return OPTIONS_NG;
                }
            }
            // The four paths are checked in this order, and only the first missing one is
            // reported.
            if (null == structdata.parse_filepath)
            {
                structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000011_01);
                return OPTIONS_NG;
            }
            if (null == structdata.error_filepath)
            {
                structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000012_01);
                return OPTIONS_NG;
            }
            if (null == structdata.metric_filepath)
            {
                structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000013_01);
                return OPTIONS_NG;
            }
            if (null == structdata.target_filepath)
            {
                structdata.dbugbufPrintLn(0, Properties.Resources.MSG_LOG_ID_CS_00000014_01);
                return OPTIONS_NG;
            }
            // An empty func option falls back to param, so parameter text is appended to names
            // unless none was chosen.
            if (1 > structdata.funcopt.Length)
            {
                structdata.funcopt = "param";
            }
            return OPTIONS_OK;
        }

        private static void PrintErrors(CSharpParser csp, NCMStructData structdata)
        {
            // Each parser error is logged at level 1. An error without a source line (BeginLine 0)
            // gets the shorter message, with no line or column.
            if (true == csp.HasErrors)
            {
                foreach (Error err in csp.ErrorPrinter.Errors)
                {
                    DomRegion region = err.Region;
                    if (0 < region.BeginLine)
                    {
                        structdata.dbugbufPrintLn(1, string.Format(Properties.Resources.MSG_LOG_ID_CS_00000015_01 + "{0}" + Properties.Resources.MSG_LOG_ID_CS_00000015_02 + "{1}" + Properties.Resources.MSG_LOG_ID_CS_00000015_03 + "{2}" + Properties.Resources.MSG_LOG_ID_CS_00000015_04 + "{3}", err.ErrorType.ToString(), err.Message, err.Region.BeginLine, err.Region.BeginColumn));
                    }
                    else
                    {
                        structdata.dbugbufPrintLn(1, string.Format(Properties.Resources.MSG_LOG_ID_CS_00000016_01 + "{0}" + Properties.Resources.MSG_LOG_ID_CS_00000016_02 + "{1}", err.ErrorType.ToString(), err.Message));
                    }
                }
            }
        }

        private static int ParseFile(ref List<string> errors, ref NCMStructData structdata)
        {
            int ret = CST_NCMCS_OK;
            if (null == structdata)
            {
                return CST_NCMCS_NG;
            }
            if ((null == structdata.parse_filepath))
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000017_01);
                structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000018_01);
                return CST_NCMCS_NG;
            }

            ITextSource source_code = null;
            try
            {
                // With no charset option the file is read as UTF-8. An unknown charset name makes
                // GetEncoding throw, which the catch below logs.
                string scode = File.ReadAllText(structdata.parse_filepath, Encoding.GetEncoding(structdata.charset_name ?? "UTF-8"));
                source_code = new StringTextSource(scode);
            }
            catch (System.Exception ex)
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000019_01);
                structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000020_01 + ex.Message);
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000021_01 + ex.GetType().ToString());
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000022_01 + ex.StackTrace.ToString());
                // A read failure does not return here; source_code stays null, so the Parse call
                // below throws and its catch returns -1.
                ret = CST_NCMCS_NG;
            }
            // No conditional symbols are defined, so symbol-guarded #if sections are not taken by
            // the parser, and the visitor counts their lines as skipped.
            List<string> _defineList = new List<string>();
            CompilerSettings settings = new CompilerSettings();
            _defineList.ForEach(settings.ConditionalSymbols.Add);
            CSharpParser parser = new CSharpParser(settings);
            
            SyntaxTree cu = null;

            try
            {
                cu = parser.Parse(source_code.CreateReader(), structdata.parse_filepath);
            }
            catch (System.Exception ex)
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000023_01);
                structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000024_01);
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000025_01 + ex.StackTrace);
                return CST_NCMCS_NG;
            }

            // Syntax errors are only logged; a tree that has errors is still measured.
            PrintErrors(parser, structdata);

            if (null == cu)
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000026_01);
                structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000027_01);
                return CST_NCMCS_NG;
            }
            NCMCSVisitor ncmCsVisitor = null;
            try
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000028_01);
                ncmCsVisitor = new NCMCSVisitor();
                if (null == ncmCsVisitor)
                {
                    structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000029_01);
                    structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000030_01);
                    return CST_NCMCS_NG;
                }
                // structdata is passed as the visitor's data argument; each measured member adds
                // an entry to its FuncList.
                cu.AcceptVisitor<object, object>(ncmCsVisitor, structdata);
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000031_01);
            }
            catch (System.Exception ex)
            {
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000032_01);
                structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000033_01 + ex.Message);
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000034_01 + ex.Message+ Properties.Resources.MSG_LOG_ID_CS_00000034_02 + ex.GetType().ToString()+ Properties.Resources.MSG_LOG_ID_CS_00000034_03);
                structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000035_01 + ex.StackTrace.ToString());
                ret = CST_NCMCS_NG;
            }

            return ret;
        }

        private static void lineCount(NCMStructData structdata)
        {
            // cntFloc spans from the declaration start to the body end, inclusive, and cntBloc is
            // what remains after ELOC, CLOC and skipped lines. Example: start 10, end 20 gives
            // Floc 11; with Eloc 7, Cloc 2 and Skip 1, Bloc is 1.
            foreach (KeyValuePair<ulong, NCMStructData.NCMFuncData> nmf in structdata.FuncList)
            {
                nmf.Value.cntFloc = (nmf.Value.BodyEndToken.Line - nmf.Value.FuncStartToken.Line) + 1;
                nmf.Value.cntBloc = (nmf.Value.cntFloc - nmf.Value.cntEloc - nmf.Value.cntCloc - nmf.Value.cntSkip);
                // In old skip mode, skipped lines are added to ELOC after Bloc is computed, so
                // Bloc is unchanged. In the example above, Eloc becomes 8.
                if (false == structdata.outofskip)
                {
                    nmf.Value.cntEloc += nmf.Value.cntSkip;
                }
            }
        }

        private static bool outputMetricFile(ref NCMStructData structdata)
        {
            StringBuilder sb = null;
            SortedDictionary<ulong, NCMStructData.NCMFuncData> sd = null;
            string outfile = null;
            const bool FNCRET_NG = false;
            const bool FNCRET_OK = true;
            bool ret = FNCRET_OK;

            if (null == structdata)
            {
                return FNCRET_NG;
            }
            if (null == structdata.metric_filepath)
            {
                return FNCRET_NG;
            }
            outfile = structdata.metric_filepath;

            try
            {
                sb = new StringBuilder();
            }
            catch (OutOfMemoryException e)
            {
                Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000036_01 + e.Message);
                return FNCRET_NG;
            }
            // A file with no measured functions still gets one row: directory, file name, "-",
            // language, then thirteen dashes.
            int nmfcount = structdata.functionCount();
            if (0 >= nmfcount)
            {
                sb.Append("\"" + structdata.DirPath + "\",\"" + structdata.FileName + "\",-," + structdata.LangType);
                sb.Append(",-,-,-,-,-,-,-,-,-,-,-,-,-" + CST_NCMCS_CRLF);
            }
            else
            {
                try
                {
                    // Copying into a SortedDictionary writes the rows in ascending key order,
                    // whatever order FuncList holds them in.
                    sd = new SortedDictionary<ulong, NCMStructData.NCMFuncData>(structdata.FuncList);
                }
                catch (OutOfMemoryException e)
                {
                    Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000037_01 + e.Message);
                    return FNCRET_NG;
                }
                foreach (KeyValuePair<ulong, NCMStructData.NCMFuncData> nmf in sd)
                {
                    sb.Append("\"" + structdata.DirPath + "\",\"" + structdata.FileName + "\"");

                    // In param mode the parameter text follows the name directly, for example
                    // "Calc.Add( int , int )". Overloads then get distinct rows, instead of
                    // sharing a name.
                    if (0 == structdata.funcopt.CompareTo("param"))
                    {
                        sb.Append(",\"" + nmf.Value.nameFunc + nmf.Value.funcParams + "\"," + structdata.LangType);
                    }
                    else
                    {
                        sb.Append(",\"" + nmf.Value.nameFunc + "\"," + structdata.LangType);
                    }
                    // Negative counts are written as 0. The columns after the language are Floc,
                    // Eloc, Cloc, Bloc, Cyclo, CycloWC, Branches, CndOps and Nests, then four
                    // dashes, so each row has thirteen value fields, the same as the empty-file
                    // row.
                    sb.Append("," + (0 > nmf.Value.cntFloc ? "0" : nmf.Value.cntFloc.ToString()) + "," + (0 > nmf.Value.cntEloc ? "0" : nmf.Value.cntEloc.ToString()) + "," +
                                    (0 > nmf.Value.cntCloc ? "0" : nmf.Value.cntCloc.ToString()) + "," + (0 > nmf.Value.cntBloc ? "0" : nmf.Value.cntBloc.ToString()));
                    sb.Append("," + (0 > nmf.Value.cntCyclo ? "0" : nmf.Value.cntCyclo.ToString()) + "," + (0 > nmf.Value.cntCycloWC ? "0" : nmf.Value.cntCycloWC.ToString()) + "," +
                                    (0 > nmf.Value.cntBranchs ? "0" : nmf.Value.cntBranchs.ToString()) + "," + (0 > nmf.Value.cntCndOps ? "0" : nmf.Value.cntCndOps.ToString()) + "," +
                                    (0 > nmf.Value.cntNests ? "0" : nmf.Value.cntNests.ToString()) + ",-,-,-,-" + CST_NCMCS_CRLF);
                }
            }

            try
            {
                Encoding enc = Encoding.GetEncoding("UTF-8");
                // The whole CSV is built in memory and written in one call, replacing any existing
                // file.
                File.WriteAllText(outfile, sb.ToString(), enc);
            }
            catch (IOException e)
            {
                structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000038_01 + outfile);
                structdata.dbugbufPrintLn(1, Properties.Resources.MSG_LOG_ID_CS_00000039_01 + e.Message);
                ret = FNCRET_NG;
            }
            return ret;
        }

        private static bool outputErrorFile(ref NCMStructData structdata)
        {
            // Returns false when there is no structdata or no error path, or when the write fails;
            // Main ignores the result.
            bool ret = false;

            string errfile = null;

            if (null == structdata)
            {
                return ret;
            }
            if (null == structdata.error_filepath)
            {
                return ret;
            }

            errfile = structdata.error_filepath;
            
            try
            {
                Encoding enc = Encoding.GetEncoding("UTF-8");
                // The entire buffered log is written at once, replacing any existing file.
                File.WriteAllText(errfile, structdata.dbugbufread(), enc);
            }
            catch (IOException e)
            {
                Console.WriteLine(Properties.Resources.MSG_LOG_ID_CS_00000040_01 + e.Message);
                return ret;
            }
            return true;
        }
    }
}
