/*
 * Static helpers over System.IO for the GUI's paths. Lookups of the current and temporary
 * directory return an empty string instead of throwing, and write the exception to the debug
 * trace. The CDMtrPathGetSelectDialog overloads build on them to pick the folder a file picker
 * opens in. Callers test for "" as the failure value, as cdmtrDeleteTmpDir does with the temp
 * path.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CodeMetricsGui
{
    class CDMtrGuiPath
    {
        // 現在のディレクトリを取得する
        // arg1　なし
        // ret1  現在のディレクトリ
        public static String CDMtrPathGetCurrentDirectory()
        {
            String strPath = "";
            try
            {
                strPath = Directory.GetCurrentDirectory();
            }
            catch (Exception ex)
            {
                strPath = "";
                CDMtrGuiDebug.write(ex.ToString());
            }
            return(strPath);
        }

        // 現在のテンポラリディレクトリを取得する
        // arg1　なし
        // ret1  現在のテンポラリディレクトリ
        public static String CDMtrPathGetTempDirectory()
        {
            String strPath = "";
            try
            {
                // テンポラリディレクトリを取得する
                strPath = Path.GetTempPath();
            }
            catch (Exception ex)
            {
                strPath = "";
                CDMtrGuiDebug.write(ex.ToString());
            }
            return(strPath);
        }

        // ディレクトリ名のみもしくは、ファイル名を含んだフルパスの
        // 場合はファイル名を含まないディレクトリ名に変更する  
        // arg1 ファイル名を含むパス名
        // ret1 ファイル名を含まないパス名
        public static String CDMtrPathGetDirName(String strPath)
        {
            String strName= "";
            // An existing directory is returned unchanged; anything else is treated as a file path
            // and loses its last component.
            if (CDMtrPathIsExistDir(strPath))
            {
                strName = strPath;
            }
            else
            {
                try
                {
                        // For "work\src\main.c" this gives "work\src"; a folder path that does not
                        // exist, such as "work\out", also loses its last part and gives "work".
                        strName = Path.GetDirectoryName(strPath);
                }
                catch (Exception ex)
                {
                    // A path that GetDirectoryName rejects gives "", which the
                    // CDMtrPathGetSelectDialog overloads replace with the current directory.
                    strName = "";
                    CDMtrGuiDebug.write(ex.ToString());
                }
            }
            return(strName);
        }
        
        // 二つのフォルダ名を繋げてフルパスに変更する 
        // arg1 ルートパス
        // arg2 リソース名を含むディレクトリ
        // ret1 ルートパスとリソースを含むディレクトリを繋げたパス
        public static String CDMtrPathCombine (String strPath1, String strPath2)
        {
            // Path.Combine returns strPath2 alone when it is rooted, and adds a separator between
            // the parts when strPath1 does not end with one.
            String strPath = Path.Combine(strPath1, strPath2);
            return(strPath);
        }

        // ファイルセレクタを開く場合のディフォルたパスを取得する
        // arg1 入力ファイル名
        // ret1 入力ファイル名がない場合は、カレントディレクトリ
        //      ある場合はファイル名を含まない入力ファイル名
        // (nullが返ってくることはない。）
        public static String CDMtrPathGetSelectDialog(String strTextBox)
        {
            String strPath = "";
            // Empty text means no earlier choice, so the picker opens in the current directory.
            if(strTextBox != "")
            {
                strPath = CDMtrPathGetDirName(strTextBox);
                // "" from CDMtrPathGetDirName means the text could not be turned into a folder.
                if (strPath == "")
                {
                    strPath = CDMtrPathGetCurrentDirectory();
                }
            }
            else
            {
                strPath = CDMtrPathGetCurrentDirectory();
            }
            return(strPath);
        }

        // ファイルセレクタを開く場合のディフォルたパスを取得する
        // arg1 入力ファイル名
        // arg2 最近利用したフォルダのリスト
        // ret1 入力ファイル名がある場合は、ファイル名を含まない入力ファイル名
        //      入力ファイル名がなくリストがある場合は、リストの最後の入力ファイル名
        //      ，それもなければ、カレントディレクトリ。
        // (nullが返ってくることはない。）
        public static String CDMtrPathGetSelectDialog(String strTextBox, ListBox lbList)
        {
            String strPath;
            if(strTextBox != "")
            {
                strPath = CDMtrPathGetDirName(strTextBox);
                if (strPath == "")
                {
                    strPath = CDMtrPathGetCurrentDirectory();
                }
            }
            else if(lbList.Items.Count > 0)
            {
                // 最新に使用したディレクトリのパス名を取得
                strPath = CDMtrPathGetDirName(lbList.Items[(lbList.Items.Count)-1].ToString());
                // The list's last entry, Items[Count - 1], is taken as the most recent one; with
                // three entries that is Items[2].
                if (strPath == "")
                {
                    strPath = CDMtrPathGetCurrentDirectory();
                }
            }
            else
            {
                // The current directory is used only when the text is empty and the list has no
                // entries.
                strPath = CDMtrPathGetCurrentDirectory();
            }
            return(strPath);
        }

        // 指定したディレクトリが存在するか調べる。
        // arg1 調べるディレクトリ
        // ret1 true:存在する、false:存在しない
        public static Boolean CDMtrPathIsExistDir(String strPath)
        {
            // Directory.Exists returns false instead of throwing for null, empty or inaccessible
            // paths, so callers need no try block.
            return(System.IO.Directory.Exists(strPath));
        }

        // 指定したファイルが存在するか調べる。
        // arg1 調べるファイル名
        // ret1 true:存在する、false:存在しない
        public static Boolean CDMtrPathIsExistFile(String strPath)
        {
            // File.Exists likewise returns false rather than throwing, and also returns false for
            // a path that names a directory.
            return(System.IO.File.Exists(strPath));
        }
    }
}
