// Stand-in for ncmeter.exe, the metrics tool that the GUI (CDMtrGuiCount) runs. The real tool is not part
// of this project and is not rebuilt. This one takes the GUI's whole command line, measures every .cs file
// under the inputs (both trees for -diff) with the project's NCMCSParser.exe, prints a line per file, and
// writes all rows to the -Tfo file: the CSV rows as they are, or one <row> element per row for -F xml.
// It works in <temp>/ncmeter<pid>, the folder that the GUI deletes after a cancel. Options that it has
// no use for are accepted and ignored.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Ncmeter
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string format = "csv", output = null;
            bool debug = false;
            List<string> inputs = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (inputs != null)
                {
                    inputs.Add(args[i]);
                    continue;
                }
                switch (args[i])
                {
                    case "-F": format = args[++i].ToLowerInvariant(); break;
                    case "-Tfo": output = args[++i]; break;
                    case "-Tfp": case "-RESTYLE": case "-D": case "-I": case "-optclass": case "-Ttc": i++; break;
                    case "-debug": debug = true; break;
                    case "-row": case "-struct": case "-ck": case "-diff": inputs = new List<string>(); break;
                }
            }
            if (output == null || inputs == null || inputs.Count == 0)
            {
                Console.WriteLine("ncmeter: 出力ファイル(-Tfo)と入力(-row / -struct / -ck / -diff)を指定してください。");
                return 1;
            }
            string missing = inputs.FirstOrDefault(p => !File.Exists(p) && !Directory.Exists(p));
            if (missing != null)
            {
                Console.WriteLine("ncmeter: 入力が見つかりません: " + missing);
                return 1;
            }

            string work = Path.Combine(Path.GetTempPath(), "ncmeter" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(work);
            var rows = new List<string>();
            try
            {
                foreach (string input in inputs)
                {
                    foreach (string file in SourceFiles(input))
                    {
                        if (!Measure(file, TargetPath(input, file), work, debug, rows))
                        {
                            return 2;
                        }
                    }
                }
            }
            finally
            {
                Directory.Delete(work, true);
            }
            Write(output, format, rows);
            Console.WriteLine("ncmeter: " + rows.Count + " 行を出力しました: " + output);
            return 0;
        }

        /// <summary>入力がファイルならそれ自身、フォルダならその下のすべての .cs ファイル。</summary>
        private static IEnumerable<string> SourceFiles(string input)
        {
            return File.Exists(input)
                ? new[] { input }
                : Directory.GetFiles(input, "*.cs", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal);
        }

        /// <summary>パーサの -t: 入力フォルダ名(ファイルならその親フォルダ名)から見た相対パスを \ で区切ったもの。</summary>
        private static string TargetPath(string input, string file)
        {
            string folder = Path.GetFullPath(File.Exists(input) ? Path.GetDirectoryName(Path.GetFullPath(input)) : input);
            string root = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            return Path.GetFullPath(file).Substring(root.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\');
        }

        /// <summary>NCMCSParser.exe で一つのファイルを計測し、その行を rows に加える。</summary>
        private static bool Measure(string file, string target, string work, bool debug, List<string> rows)
        {
            string metric = Path.Combine(work, "metric.csv"), error = Path.Combine(work, "error.txt");
            var parser = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NCMCSParser.exe"))
            {
                Arguments = "-m \"" + metric + "\" -e \"" + error + "\" -t \"" + target + "\"" + (debug ? " --debug" : "") + " \"" + file + "\"",
                UseShellExecute = false,
            };
            int exitCode;
            using (Process process = Process.Start(parser))
            {
                process.WaitForExit();
                exitCode = process.ExitCode;
            }
            if (debug && File.Exists(error))
            {
                Console.Write(File.ReadAllText(error));
            }
            if (exitCode != 0)
            {
                Console.WriteLine("ncmeter: 計測に失敗しました: " + file);
                return false;
            }
            string[] measured = File.ReadAllLines(metric);
            rows.AddRange(measured);
            Console.WriteLine("ncmeter: " + target + " (" + measured.Length + " 行)");
            return true;
        }

        /// <summary>すべての行を CSV のまま、または -F xml なら一行一要素の XML で書く。</summary>
        private static void Write(string output, string format, List<string> rows)
        {
            if (format != "xml")
            {
                File.WriteAllLines(output, rows, new UTF8Encoding(false));
                return;
            }
            using (XmlWriter xml = XmlWriter.Create(output, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteStartElement("ncmeter");
                foreach (string row in rows)
                {
                    xml.WriteElementString("row", row);
                }
                xml.WriteEndElement();
            }
        }
    }
}
