/*
 * Holds the settings the GUI hands to a metrics run and moves them between memory and the "GUI"
 * section of an INI file. CDMtrGuiSetInfoInit fills defaults derived from the startup folder,
 * CDMtrGuiSetInfoRead overwrites them key by key from a file, CDMtrGuiSetInfoSave clears the
 * section and writes it again, and CDMtrGuiSetInfoLoad copies another instance's values into this
 * one. Each list setting is stored as a count key plus numbered item keys, and its count field
 * must not exceed its array length for every item to be written. Reading replaces unparsable or
 * out-of-range values with defaults and logs the exception through CDMtrGuiDebug.
 */
using System;
using System.IO;
namespace CodeMetricsGui
{
    public class CDMtrGuiSetInfo
    {
        //062:プロパティ属性:INIファイルのセクション名
        private const string PROP_APP_GUI = "GUI";
        /// <summary>
        /// Key names used inside the section; list items append their index, so ROW_INFILE becomes
        /// ROW_INFILE0, ROW_INFILE1 and so on.
        /// </summary>
        private const string PROP_ATTR_EXEMODE = "EXEMODE";
        private const string PROP_ATTR_ROW_INFILENUM = "ROW_INFILENUM";
        private const string PROP_ATTR_ROW_INFILE = "ROW_INFILE";
        private const string PROP_ATTR_DIFF_OLDINFILE = "DIFF_OLDINFILE";
        private const string PROP_ATTR_DIFF_NEWINFILE = "DIFF_NEWINFILE";
        private const string PROP_ATTR_PROPFILE = "PROPFILE";
        private const string PROP_ATTR_OUTFILE = "OUTFILE";
        private const string PROP_ATTR_OUTFOLDER = "OUTFOLDER";
        private const string PROP_ATTR_OUTFILENAME = "OUTFILENAME";
        private const string PROP_ATTR_ADDSUFFIXCHECK = "ADDSUFFIXCHECK";
        //062:プロパティ「ファイル制御」で使用
        private const string PROP_ATTR_RESTYLE = "RESTYLE";
        private const string PROP_ATTR_DETAIL = "DETAIL";
        private const string PROP_ATTR_DEBUG = "DEBUG";
        private const string PROP_ATTR_DEFNUM = "DEFNUM";
        private const string PROP_ATTR_DEFINE = "DEFINE";
        private const string PROP_ATTR_INCNUM = "INCNUM";
        private const string PROP_ATTR_INCPATH = "INCPATH";
        private const string PROP_ATTR_SYSINCNUM = "SYSINCNUM";
        private const string PROP_ATTR_SYSINCPATH = "SYSINCPATH";
        /// <summary>
        /// Serves two roles: the bare key holds the option class count, and the same text followed
        /// by an index holds each path (OPTIONCLASSPATH0, OPTIONCLASSPATH1, ...).
        /// </summary>
        private const string PROP_ATTR_OPTIONCLASSPATH = "OPTIONCLASSPATH";
        private const string PROP_ATTR_COMPVER = "COMPVER";
        private const string PROP_ATTR_FORMATCHECK = "FORMATCHECK";
        private const string PROP_ATTR_FORMATTOOL = "FORMATTOOL";
        //062:プロパティ「出力フォーマット」で使用
        private const string PROP_ATTR_OUTFORMAT = "OUTFORMAT";
        /// <summary>
        /// Despite the PROP_APP prefix this is a key within the GUI section, not a section name;
        /// Save writes the product version under it and Read uses its presence to choose the
        /// output-file layout.
        /// </summary>
        private const string PROP_APP_TOOLVERSION = "VERSION";

        //062:プロパティ「ファイル制御」で使用
        public int iExecMode;
        /// <summary>
        /// Paired with strRowInputFileArray: Save loops this many times over the array, so the
        /// array must have at least this many entries.
        /// </summary>
        public int iRowInputFileNum;
        public string[] strRowInputFileArray;
        public string strDiffOldInputFile;
        public string strDiffNewInputFile;
        public string strPropFile;
        public string strOutFile;
        //062:プロパティ「ファイル制御」で使用
        public string strOutFolderPath;
        public string strOutFileName;
        /// <summary>
        /// Not touched by Init, Read or Save; only CDMtrGuiSetInfoLoad carries it from one instance
        /// to another.
        /// </summary>
        public string strExecOutFileName;
        public bool bAddSuffixCheck;
        //062:プロパティ「ファイル制御」で使用
        public string strOptionFile;
        public bool bFormatCheck;
        public string strFormatTool;
        //062:プロパティ「ファイル制御」で使用
        public int iRestyleCheck;
        public bool bDetailCheck;
        public bool bDebugCheck;
        /// <summary>
        /// Each count here and below pairs with the array after it in the same way as
        /// iRowInputFileNum.
        /// </summary>
        public int iDefNum;
        public string[] strDefArray;
        public int iIncNum;
        public string[] strIncArray;
        //062:プロパティ「ファイル制御」で使用
        public int iSysIncNum;
        public string[] strSysIncArray;
        public int iOptionClassNum;
        public string[] strOptionClassArray;
        public string strCompVer;

        //062:プロパティ「出力フォーマット」で使用
        public string strOutPutFormat;

        /// <summary>
        /// Filled only by CDMtrGuiSetInfoRead; an empty value selects the older OUTFILE key layout.
        /// </summary>
        public string strNcmetergVer;       //ncmeter.exeのバージョンを識別するため

        /// <summary>
        /// With an empty startup path no tool or format-tool folder is derived, so strFormatTool
        /// ends up empty.
        /// </summary>
        public CDMtrGuiSetInfo()
        {
            CDMtrGuiSetInfoInit(this, "");
        }

        /// <summary>
        /// Derives default property, output and format tool paths from the given startup folder.
        /// </summary>
        public CDMtrGuiSetInfo(string strStartupPath)
        {
            CDMtrGuiSetInfoInit(this, strStartupPath);
        }

        /// <summary>
        /// Copies field by field through CDMtrGuiSetInfoLoad; strNcmetergVer and strOptionFile are
        /// not among the copied fields.
        /// </summary>
        public CDMtrGuiSetInfo(CDMtrGuiSetInfo setInfo)
        {
            CDMtrGuiSetInfoLoad(setInfo);
        }

        /// <summary>
        /// Writes defaults into the passed instance rather than into this, so the constructors pass
        /// this while other callers may reset any instance.
        /// </summary>
        public void CDMtrGuiSetInfoInit(CDMtrGuiSetInfo setInfo, string strStartupPath)
        {
            string strToolPath;
            string strFormatToolPath = string.Empty;

            if (strStartupPath != "")
            {
                // The property file is looked for under the environment folder, while the format
                // tool path is built in two steps: startup folder, then format tool folder, then
                // file name.
                strToolPath = CDMtrGuiPath.CDMtrPathCombine(strStartupPath, CDMtrGui.ENVIRONMENT_PATH);
                strFormatToolPath = CDMtrGuiPath.CDMtrPathCombine(strStartupPath, CDMtrGui.FORMATTOOL_PATH);
                strFormatToolPath = CDMtrGuiPath.CDMtrPathCombine(strFormatToolPath, CDMtrGui.FILENAME_FORMATTOOL);
            }
            else
            {
                strToolPath = "";
                strFormatToolPath = string.Empty;
            }

            //062:プロパティ「ファイル制御」で使用
            setInfo.iExecMode = (int)CDMtrGui.EXEC_MODE.ROW;
            setInfo.iRowInputFileNum = 0;
            setInfo.strRowInputFileArray = null;
            setInfo.strDiffOldInputFile = "";
            setInfo.strDiffNewInputFile = "";
            // When strStartupPath is empty strToolPath is empty too, so the result depends on how
            // CDMtrPathCombine treats an empty base.
            setInfo.strPropFile = CDMtrGuiPath.CDMtrPathCombine(strToolPath, CDMtrGui.FILENAME_PROP);
            setInfo.strOutFile = CDMtrGuiPath.CDMtrPathCombine(strStartupPath, CDMtrGui.FILENAME_OUTPUT);
            //062:プロパティ「ファイル制御」で使用
            setInfo.strOutFolderPath = strStartupPath;
            setInfo.strOutFileName = CDMtrGui.FILENAME_OUTPUT_DEFAULT;
            setInfo.bAddSuffixCheck = false;
            //062:プロパティ「ファイル制御」で使用
            setInfo.iRestyleCheck = (int)CDMtrGui.RESTYLE_MODE.NONE;
            // Detailed measurement defaults to on; Read uses the same true default when the key is
            // missing or unparsable.
            setInfo.bDetailCheck = true;
            setInfo.bDebugCheck = false;
            setInfo.iDefNum = 0;
            setInfo.strDefArray = null;
            setInfo.iIncNum = 0;
            setInfo.strIncArray = null;
            //062:プロパティ「ファイル制御」で使用
            setInfo.iSysIncNum = 0;
            setInfo.strSysIncArray = null;
            setInfo.iOptionClassNum = 0;
            setInfo.strOptionClassArray = null;
            setInfo.strCompVer = "";

            //062:プロパティ「出力フォーマット」で使用
            setInfo.strOutPutFormat = "csv";
            setInfo.bFormatCheck = false;

            // The format tool is preset only when the file actually exists on disk, so a missing
            // tool leaves the setting empty instead of pointing at nothing.
            if (strFormatToolPath.Length > 0 && System.IO.File.Exists(strFormatToolPath))
            {
                setInfo.strFormatTool = strFormatToolPath;
            }
            else
            {
                setInfo.strFormatTool = string.Empty;
            }
        }

        //062:境界層部クラスのGUI設定情報呼出用
        public void CDMtrGuiSetInfoLoad(CDMtrGuiSetInfo setInfo)
        {
            //062:プロパティ「ファイル制御」で使用
            this.iExecMode = setInfo.iExecMode;
            this.iRowInputFileNum = setInfo.iRowInputFileNum;
            this.strRowInputFileArray = setInfo.strRowInputFileArray;
            this.strDiffOldInputFile = setInfo.strDiffOldInputFile;
            this.strDiffNewInputFile = setInfo.strDiffNewInputFile;
            this.strPropFile = setInfo.strPropFile;
            this.strOutFile = setInfo.strOutFile;
            this.strOutFolderPath = setInfo.strOutFolderPath;
            this.strOutFileName = setInfo.strOutFileName;
            this.bAddSuffixCheck = setInfo.bAddSuffixCheck;
            this.strExecOutFileName = setInfo.strExecOutFileName;
            this.iRestyleCheck = setInfo.iRestyleCheck;
            this.bDetailCheck = setInfo.bDetailCheck;
            this.bDebugCheck = setInfo.bDebugCheck;
            this.iDefNum = setInfo.iDefNum;
            this.strDefArray = setInfo.strDefArray;
            this.iIncNum = setInfo.iIncNum;
            this.strIncArray = setInfo.strIncArray;
            this.iSysIncNum = setInfo.iSysIncNum;
            this.strSysIncArray = setInfo.strSysIncArray;
            this.iOptionClassNum = setInfo.iOptionClassNum;
            this.strOptionClassArray = setInfo.strOptionClassArray;
            this.strCompVer = setInfo.strCompVer;

            //062:プロパティ「出力フォーマット」で使用
            this.strOutPutFormat = setInfo.strOutPutFormat;
            this.bFormatCheck = setInfo.bFormatCheck;
            this.strFormatTool = setInfo.strFormatTool;
        }

        //062:境界層部クラスのGUI設定情報INIファイルから読込用
        public void CDMtrGuiSetInfoRead(string strPropPath)
        {
            CDMtrGuiProp prop;

            prop = new CDMtrGuiProp(strPropPath, PROP_APP_GUI);
            if (prop != null)
            {
                //062:プロパティ「ファイル制御」で使用

                //6:動作モード
                try
                {
                    // The default passed is ROW's numeric text, so a missing key parses to ROW;
                    // text like "abc" makes int.Parse throw and the catch below sets ROW.
                    iExecMode = int.Parse(prop.CDMtrPropReadValue(PROP_ATTR_EXEMODE, ((int)CDMtrGui.EXEC_MODE.ROW).ToString()));
                    switch (iExecMode)
                    {
                        case (int)CDMtrGui.EXEC_MODE.ROW:
                        case (int)CDMtrGui.EXEC_MODE.DIFF:
                        case (int)CDMtrGui.EXEC_MODE.STRUCT:
                        case (int)CDMtrGui.EXEC_MODE.CK:
                            break;
                        default:
                            iExecMode = (int)CDMtrGui.EXEC_MODE.ROW;
                            break;
                    }
                }
                catch (Exception e)
                {
                    iExecMode = (int)CDMtrGui.EXEC_MODE.ROW;
                    CDMtrGuiDebug.write(e.ToString());
                }

                //7:ファイル入力（ファイル数・ファイル名）
                try
                {
                    // A negative count such as -3 is clamped to 0, which keeps the array
                    // allocation below valid since a negative length would throw.
                    iRowInputFileNum = int.Parse(prop.CDMtrPropReadValue(PROP_ATTR_ROW_INFILENUM, "0"));
                    if (iRowInputFileNum < 0)
                    {
                        iRowInputFileNum = 0;
                    }
                }
                catch (Exception e)
                {
                    iRowInputFileNum = 0;
                    CDMtrGuiDebug.write(e.ToString());
                }
                // The array is sized from the clamped count and filled from ROW_INFILE0 up to
                // ROW_INFILE(count-1); items with no key become empty strings.
                strRowInputFileArray = new string[iRowInputFileNum];
                if (strRowInputFileArray != null)
                {
                    for (int i = 0; i < iRowInputFileNum; i++)
                    {
                        strRowInputFileArray[i] = prop.CDMtrPropReadValue(PROP_ATTR_ROW_INFILE + i, "");
                    }
                }
                else
                {
                    iRowInputFileNum = 0;
                }

                strDiffOldInputFile = prop.CDMtrPropReadValue(PROP_ATTR_DIFF_OLDINFILE, "");
                strDiffNewInputFile = prop.CDMtrPropReadValue(PROP_ATTR_DIFF_NEWINFILE, "");
                // Read with an empty default, so a file without this key replaces the path Init
                // derived with an empty string.
                strPropFile = prop.CDMtrPropReadValue(PROP_ATTR_PROPFILE, "");

                //ncmeter.exeのバージョン情報を取得する
                strNcmetergVer = prop.CDMtrPropReadValue(PROP_APP_TOOLVERSION, "");

                //現プロパティ仕様は、ncmeter.exeのバージョンにより、区別する
                //バージョン情報が空白：現プロパティ仕様以外
                //バージョン情報が空欄以外：現プロパティ仕様
                if (strNcmetergVer == "")
                {
                    // If OUTFILE is empty too, the branch below is skipped and strOutFolderPath
                    // and strOutFileName keep whatever values they had before this call.
                    strOutFile = prop.CDMtrPropReadValue(PROP_ATTR_OUTFILE, "");

                    //8:出力ファイルのパスとファイル名を取得
                    if (strOutFile != "")
                    {
                        //出力ファイルのディレクトリを取得
                        try
                        {
                            // If the folder cannot be extracted, the application's startup folder
                            // is used instead.
                            strOutFolderPath = CDMtrGuiPath.CDMtrPathGetDirName(strOutFile);
                        }
                        catch (Exception e)
                        {
                            strOutFolderPath = System.Windows.Forms.Application.StartupPath;
                            CDMtrGuiDebug.write(e.ToString());
                        }

                        //出力ファイルのファイル名を取得
                        try
                        {
                            // Drops the extension, so an OUTFILE of C:\out\result.csv yields the
                            // name result; the extension is not kept anywhere.
                            strOutFileName = Path.GetFileNameWithoutExtension(strOutFile);
                        }
                        catch (Exception e)
                        {
                            strOutFileName = CDMtrGui.FILENAME_OUTPUT_DEFAULT;
                            CDMtrGuiDebug.write(e.ToString());
                        }
                    }
                }
                else
                {
                    // Newer layout: both values are read directly, and an absent key gives an
                    // empty string rather than keeping the previous value.
                    strOutFolderPath = prop.CDMtrPropReadValue(PROP_ATTR_OUTFOLDER, "");
                    strOutFileName = prop.CDMtrPropReadValue(PROP_ATTR_OUTFILENAME, "");
                }
                try
                {
                    // bool.Parse ignores case, so the "True" and "False" text written by Save
                    // reads back correctly; other text such as "1" throws and falls back to false.
                    bAddSuffixCheck = bool.Parse(prop.CDMtrPropReadValue(PROP_ATTR_ADDSUFFIXCHECK, "false"));
                }
                catch (Exception e)
                {
                    bAddSuffixCheck = false;
                    CDMtrGuiDebug.write(e.ToString());
                }

                //9:ファイル整形
                try
                {
                    // Same pattern as the execution mode: missing key gives NONE's numeric text,
                    // unknown numbers are mapped back to NONE.
                    iRestyleCheck = int.Parse(prop.CDMtrPropReadValue(PROP_ATTR_RESTYLE, ((int)CDMtrGui.RESTYLE_MODE.NONE).ToString()));
                    switch (iRestyleCheck)
                    {
                        case (int)CDMtrGui.RESTYLE_MODE.NONE:
                        case (int)CDMtrGui.RESTYLE_MODE.STD:
                        case (int)CDMtrGui.RESTYLE_MODE.BOTH:
                            break;
                        default:
                            iRestyleCheck = (int)CDMtrGui.RESTYLE_MODE.NONE;
                            break;
                    }
                }
                catch (Exception e)
                {
                    iRestyleCheck = (int)CDMtrGui.RESTYLE_MODE.NONE;
                    CDMtrGuiDebug.write(e.ToString());
                }

                //10:計測方式
                try
                {
                    bDetailCheck = bool.Parse(prop.CDMtrPropReadValue(PROP_ATTR_DETAIL, "true"));
                }
                catch (Exception e)
                {
                    bDetailCheck = true;
                    CDMtrGuiDebug.write(e.ToString());
                }

                //12:デバッグ情報
                try
                {
                    bDebugCheck = bool.Parse(prop.CDMtrPropReadValue(PROP_ATTR_DEBUG, "false"));
                }
                catch (Exception e)
                {
                    bDebugCheck = false;
                    CDMtrGuiDebug.write(e.ToString());
                }

                //50:Defineマクロ（個数・定義名）
                try
                {
                    // Macro definitions use DEFNUM for the count and DEFINE0, DEFINE1, ... for the
                    // items.
                    iDefNum = int.Parse(prop.CDMtrPropReadValue(PROP_ATTR_DEFNUM, "0"));
                    if (iDefNum < 0)
                    {
                        iDefNum = 0;
                    }
                }
                catch (Exception e)
                {
                    iDefNum = 0;
                    CDMtrGuiDebug.write(e.ToString());
                }
                strDefArray = new string[iDefNum];
                if (strDefArray != null)
                {
                    for (int i = 0; i < iDefNum; i++)
                    {
                        strDefArray[i] = prop.CDMtrPropReadValue(PROP_ATTR_DEFINE + i, "");
                    }
                }
                else
                {
                    iDefNum = 0;
                }

                //53:INCLUDEディレクトリ（個数・ディレクトリ）
                try
                {
                    // Include directories use INCNUM for the count and INCPATH0, INCPATH1, ... for
                    // the items.
                    iIncNum = int.Parse(prop.CDMtrPropReadValue(PROP_ATTR_INCNUM, "0"));
                    if (iIncNum < 0)
                    {
                        iIncNum = 0;
                    }
                }
                catch (Exception e)
                {
                    iIncNum = 0;
                    CDMtrGuiDebug.write(e.ToString());
                }
                strIncArray = new string[iIncNum];
                if (strIncArray != null)
                {
                    for (int i = 0; i < iIncNum; i++)
                    {
                        strIncArray[i] = prop.CDMtrPropReadValue(PROP_ATTR_INCPATH + i, "");
                    }
                }
                else
                {
                    iIncNum = 0;
                }

                //062:プロパティ「ファイル制御」で使用
                //54.-isysinclude-（個数・ディレクトリ）
                try
                {
                    // System include directories use SYSINCNUM for the count and SYSINCPATH0,
                    // SYSINCPATH1, ... for the items.
                    iSysIncNum = int.Parse(prop.CDMtrPropReadValue(PROP_ATTR_SYSINCNUM, "0"));
                    if (iSysIncNum < 0)
                    {
                        iSysIncNum = 0;
                    }
                }
                catch (Exception e)
                {
                    iSysIncNum = 0;
                    CDMtrGuiDebug.write(e.ToString());
                }
                strSysIncArray = new string[iSysIncNum];
                if (strIncArray != null)
                {
                    for (int i = 0; i < iSysIncNum; i++)
                    {
                        strSysIncArray[i] = prop.CDMtrPropReadValue(PROP_ATTR_SYSINCPATH + i, "");
                    }
                }
                else
                {
                    iSysIncNum = 0;
                }

                //56.-Option Classパス（個数・ディレクトリ）
                try
                {
                    // The count comes from the bare OPTIONCLASSPATH key; the loop below reads the
                    // items from the same name with an index appended.
                    iOptionClassNum = int.Parse(prop.CDMtrPropReadValue(PROP_ATTR_OPTIONCLASSPATH, "0"));
                    if (iOptionClassNum < 0)
                    {
                        iOptionClassNum = 0;
                    }
                }
                catch (Exception e)
                {
                    iOptionClassNum = 0;
                    CDMtrGuiDebug.write(e.ToString());
                }
                strOptionClassArray = new string[iOptionClassNum];
                if (strOptionClassArray != null)
                {
                    for (int i = 0; i < iOptionClassNum; i++)
                    {
                        strOptionClassArray[i] = prop.CDMtrPropReadValue(PROP_ATTR_OPTIONCLASSPATH + i, "");
                    }
                }
                else
                {
                    iOptionClassNum = 0;
                }

                //57:コンパイラバージョン
                strCompVer = prop.CDMtrPropReadValue(PROP_ATTR_COMPVER, "");

                //フォーマットツールファイルを参照
                try
                {
                    bFormatCheck = bool.Parse(prop.CDMtrPropReadValue(PROP_ATTR_FORMATCHECK, "false"));
                }
                catch (Exception e)
                {
                    bFormatCheck = false;
                    CDMtrGuiDebug.write(e.ToString());
                }
                // Unlike Init, the tool path read here is not checked for existence on disk.
                strFormatTool = prop.CDMtrPropReadValue(PROP_ATTR_FORMATTOOL, "");

                //062:プロパティ「出力フォーマット」で使用
                try
                {
                    // Missing key yields csv, which matches the Init default.
                    strOutPutFormat = prop.CDMtrPropReadValue(PROP_ATTR_OUTFORMAT, "csv");
                }
                catch (Exception e)
                {
                    strOutPutFormat = "csv";
                    CDMtrGuiDebug.write(e.ToString());
                }
            }
        }

        //062:境界層部クラスのGUI設定情報INIファイルへの書込用
        public void CDMtrGuiSetInfoSave(String strPropPath)
        {
            CDMtrGuiProp prop;

            prop = new CDMtrGuiProp(strPropPath, PROP_APP_GUI);
            if (prop != null)
            {
                try
                {
                    //62:書き込み時削除したデータを調査して削除項目以外の設定値をクリアする
                    prop.CDMtrPropDeleteSection(PROP_APP_GUI);

                    //GUIバージョン情報書込
                    prop.CDMtrPropValue(PROP_APP_TOOLVERSION, System.Windows.Forms.Application.ProductVersion);

                    //6:動作モード
                    prop.CDMtrPropValue(PROP_ATTR_EXEMODE, iExecMode.ToString());

                    //7:ファイル入力（ファイル数・ファイル名）
                    prop.CDMtrPropValue(PROP_ATTR_ROW_INFILENUM, iRowInputFileNum.ToString());
                    // Indexes the array up to the count, so a count larger than the array length
                    // throws after the section has been cleared and ends the save at this point.
                    for (int i = 0; i < iRowInputFileNum; i++)
                    {
                        prop.CDMtrPropValue(PROP_ATTR_ROW_INFILE + i, strRowInputFileArray[i]);
                    }
                    prop.CDMtrPropValue(PROP_ATTR_DIFF_OLDINFILE, strDiffOldInputFile);
                    prop.CDMtrPropValue(PROP_ATTR_DIFF_NEWINFILE, strDiffNewInputFile);
                    prop.CDMtrPropValue(PROP_ATTR_PROPFILE, strPropFile);

                    //8:出力ファイル
                    prop.CDMtrPropValue(PROP_ATTR_OUTFOLDER, strOutFolderPath);
                    prop.CDMtrPropValue(PROP_ATTR_OUTFILENAME, strOutFileName);
                    // bool.ToString produces "True" or "False", the text bool.Parse accepts on the
                    // next Read.
                    prop.CDMtrPropValue(PROP_ATTR_ADDSUFFIXCHECK, bAddSuffixCheck.ToString());

                    //9:ファイル整形
                    prop.CDMtrPropValue(PROP_ATTR_RESTYLE, iRestyleCheck.ToString());

                    //10:計測方式
                    prop.CDMtrPropValue(PROP_ATTR_DETAIL, bDetailCheck.ToString());

                    //12:デバッグ情報
                    prop.CDMtrPropValue(PROP_ATTR_DEBUG, bDebugCheck.ToString());

                    //50:Defineマクロ（個数・定義名）
                    prop.CDMtrPropValue(PROP_ATTR_DEFNUM, iDefNum.ToString());
                    for (int i = 0; i < iDefNum; i++)
                    {
                        prop.CDMtrPropValue(PROP_ATTR_DEFINE + i, strDefArray[i]);
                    }

                    //53:INCLUDEディレクトリ（個数・ディレクトリ）
                    prop.CDMtrPropValue(PROP_ATTR_INCNUM, iIncNum.ToString());
                    for (int i = 0; i < iIncNum; i++)
                    {
                        prop.CDMtrPropValue(PROP_ATTR_INCPATH + i, strIncArray[i]);
                    }

                    //54.-isysinclude-（個数・ディレクトリ）
                    prop.CDMtrPropValue(PROP_ATTR_SYSINCNUM, iSysIncNum.ToString());
                    for (int i = 0; i < iSysIncNum; i++)
                    {
                        prop.CDMtrPropValue(PROP_ATTR_SYSINCPATH + i, strSysIncArray[i]);
                    }

                    //56.-OPTION CLASSパス（個数・ディレクトリ）
                    prop.CDMtrPropValue(PROP_ATTR_OPTIONCLASSPATH, iOptionClassNum.ToString());
                    for (int i = 0; i < iOptionClassNum; i++)
                    {
                        prop.CDMtrPropValue((PROP_ATTR_OPTIONCLASSPATH + i), strOptionClassArray[i]);
                    }

                    //57:コンパイラバージョン
                    prop.CDMtrPropValue(PROP_ATTR_COMPVER, strCompVer);

                    //フォーマットツールファイル
                    prop.CDMtrPropValue(PROP_ATTR_FORMATCHECK, bFormatCheck.ToString());
                    // Saved as is, whether or not the file exists.
                    prop.CDMtrPropValue(PROP_ATTR_FORMATTOOL, strFormatTool);

                    //062:プロパティ「出力フォーマット」で使用
                    prop.CDMtrPropValue(PROP_ATTR_OUTFORMAT, strOutPutFormat);
                }
                catch (Exception e)
                {
                    CDMtrGuiDebug.write(e.ToString());
                }
            }
        }
    }
}
