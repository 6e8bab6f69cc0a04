using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.CodeAnalysis.Text;

namespace NCMCSParser {
    /// <summary>
    /// 出力メトリック値値集計用のデータ
    /// </summary>
    public class NCMStructData {
        /// <summary>
        /// ルーチン毎のメトリックデータ
        /// 
        /// cntFloc           Function   line number
        /// cntEloc           実質コード行数(ルーチン毎)
        /// cntCloc           コメント行数(ルーチン毎)
        /// cntBloc           空白コメント行数(ルーチン毎)
        /// cntSkip           スキップコード行数(ルーチン毎)
        /// cntCyclo          サイクロマティック複雑度(ルーチン毎, DO,IF,SWITCH,CASE,&amp;&amp;,||,? を+1)
        /// cntCycloWC        サイクロマティック複雑度(wc2mccabe, IF,WHILE,FOR,DO,SWITCH,&amp;&amp;,||,?をそれぞれ+1)
        /// cntBranchs        ブランチ数(ルーチン毎)
        /// cntCndOps         条件演算子数(三項演算のカウント)
        /// cntNests          ネスト&gt;=1の行数の合計(ルーチン毎)
        /// cntNestsLevel     ネストの階層数の最大値(ルーチン毎) 
        /// </summary>
        public class NCMFuncData {
            public int cntFloc = 0;
            public int cntEloc = 0;
            public int cntCloc = 0;
            public int cntBloc = 0;
            public int cntSkip = 0;
            public int cntCyclo = 0;
            public int cntCycloWC = 0;
            public int cntBranchs = 0;
            public int cntCndOps = 0;
            public int cntNests = 0;
            public int cntNestsLevel = 0;

            /// <summary>
            /// cntFunctionBase
            /// ブロック開始記号 ('(') を+1
            /// </summary>
            public int cntFunctionBase = 0;

            /// <summary>
            /// cntLoopsDoWhile
            /// do-while-文 を+1
            /// </summary>
            public int cntLoopsDoWhile = 0;

            /// <summary>
            /// cntLoopsFor
            /// for-文 を+1
            /// </summary>
            public int cntLoopsFor = 0;

            /// <summary>
            /// cntConditionalIf
            /// if-文, break,continue,return,goto(文中) を+1
            /// </summary>
            public int cntConditionalIf = 0;

            /// <summary>
            /// cntSelectionSwitch
            /// switch-文 を+1
            /// </summary>
            public int cntSelectionSwitch = 0;

            /// <summary>
            /// cntSelectionCase
            /// default 以外の case-文 を+1
            /// </summary>
            public int cntSelectionCase = 0;

            /// <summary>
            /// cntSelectionDefault
            /// default-文 を+1      
            /// </summary>
            public int cntSelectionDefault = 0;

            /// <summary>
            /// for-文中の IfStatement を+1
            ///      break
            ///      continue
            ///      return
            ///      goto
            /// </summary>
            public int cntInlinedIf = 0;

            /// <summary>
            /// cntLogicalAnd
            ///          論理演算子「&amp;&amp;」
            ///          論理演算子「||」を+1
            /// </summary>
            public int cntLogicalAnd = 0;

            public Microsoft.CodeAnalysis.Text.LinePosition FuncStartToken;
            public Microsoft.CodeAnalysis.Text.LinePosition BodyStartToken;
            public Microsoft.CodeAnalysis.Text.LinePosition BodyEndToken;

            /// <summary>
            /// 手続き毎のステップコントロールリスト
            /// </summary>        
            public Dictionary<int, NCMLineData> counterList = null;

            /*
             * メソッド API 部分
             */
            public String nameFunc = "";
            public String funcParams = "";

            /// <summary>
            /// ファイル内の特定位置のステップ行対象のコードのデータ出力処理
            /// </summary>        
            public class NCMLineData {
                public Int32 cntEloc = 0;
                public Int32 cntCloc = 0;
                public bool isInactiveCode = false;
                public ushort cntCndOps = 0;
                public ushort cntLoopsDoWhile = 0;
                public ushort cntLoopsFor = 0;
                public ushort cntConditionalIf = 0;
                public ushort cntSelectionSwitch = 0;
                public ushort cntSelectionCase = 0;
                public ushort cntSelectionDefault = 0;
                public ushort cntLogicalAnd = 0;
                public ushort cntNests = 0;

                public override string ToString() {
                    string format = "{0,4},{1,4},{2,4},{3,4},{4,4},{5,4},{6,4},{7,4},{8,4},{9,4},{10,4},{11,4}";
                    var str = string.Format(format,
                        cntEloc == 0 ? "" : cntEloc.ToString(),                          // 0 cntEloc         実質コード行数(ルーチン毎)
                        cntCloc == 0 ? "" : cntCloc.ToString(),                          // 1 cntCloc         コメント行数(ルーチン毎)
                        !isInactiveCode ? "" : "SKIP",                              // 2 cntSkip         スキップコード行数(ルーチン毎)
                        cntCndOps == 0 ? "" : cntCndOps.ToString(),                       // 3 cntCndOps       条件演算子数(三項演算のカウント)
                        cntLoopsDoWhile == 0 ? "" : cntLoopsDoWhile.ToString(),                 // 4 cntLoopsDoWhile do-while-文 を+1
                        cntLoopsFor == 0 ? "" : cntLoopsFor.ToString(),                     // 5 cntLoopsFor for-文 を+1
                        cntConditionalIf == 0 ? "" : cntConditionalIf.ToString(),                // 6 cntConditionalIf if-文, break,continue,return,goto(文中) を+1
                        cntSelectionSwitch == 0 ? "" : cntSelectionSwitch.ToString(),             // 7 cntSelectionSwitch switch を+1
                        cntSelectionCase == 0 ? "" : cntSelectionCase.ToString(),               // 8 cntSelectionCase = case を+1
                        cntSelectionDefault == 0 ? "" : cntSelectionDefault.ToString(),            // 9 cntSelectionDefault = default を+1
                        cntLogicalAnd == 0 ? "" : cntLogicalAnd.ToString(),                   //10 cntLogicalAnd   論理演算子「&&」「||」を+1
                        cntNests == 0 ? "" : cntNests.ToString()                        //11 cntNests
                        );
                    return str;
                }
            }
            #region  SOURCE_CHEKER_CONST
            /// <summary>
            /// 手続き毎カウンタのクリア
            /// </summary>
            public void CounterClear() {
                //---- 対象行のマッピング(相対位置) ----
                cntFloc = 0;           // cntFloc           line number
                cntEloc = 0;           // cntEloc           実質コード行数(ルーチン毎)
                cntCloc = 0;           // cntCloc           コメント行数(ルーチン毎)
                cntBloc = 0;
                cntSkip = 0;           // cntSkip           スキップコード行数(ルーチン毎)
                cntCyclo = 0;          // cntCyclo          サイクロマティック複雑度(ルーチン毎)
                cntCycloWC = 0;
                cntBranchs = 0;        // cntBranchs        ブランチ数(ルーチン毎)
                cntCndOps = 0;         // cntCndOps         条件演算子数(三項演算のカウント)
                cntNests = 0;          // cntNests          ネスト>=1の行数の合計(ルーチン毎)
                cntNestsLevel = 0;     // cntNestsLevel     ネストの階層数の最大値(ルーチン毎)

                // ステップ対象行の抽出(手続き別行リスト メトリックカウンタ)
                cntFunctionBase = 0;
                cntLoopsDoWhile = 0;
                cntLoopsFor = 0;
                cntConditionalIf = 0;
                cntSelectionSwitch = 0;
                cntSelectionCase = 0;
                cntSelectionDefault = 0;
                cntInlinedIf = 0;
                cntLogicalAnd = 0;
                nameFunc = "";
                funcParams = "";
            }
            public String getCounter() {
                String str = "[" + nameFunc + "]" +
                    "FLOC:" + cntFloc + ",ELOC:" + cntEloc + ",CLOC:" + cntCloc +
                    ",BLOC:" + cntBloc + ",CYCLO:" + cntCyclo + ",CYCLOWC:" + cntCycloWC +         // cntCyclo
                    ",BRANCHS:" + cntBranchs + ",CNDOPS:" + cntCndOps + ",NEST:" + cntNests +
                    ",FuncBase:" + cntFunctionBase + ",DoWhile:" + cntLoopsDoWhile + ",For:" + cntLoopsFor +
                    ",If:" + cntConditionalIf + ",Switch:" + cntSelectionSwitch + ",Case:" + cntSelectionCase +
                    ",Default:" + cntSelectionDefault + ",InlinedIf:" + cntInlinedIf;
                return str;
            }
            #endregion
        }

        #region  NCMStructData
        /* ******** ************************ 外部インターフェース *************************************** */
        /// <summary>
        /// Source Code Parser の評価対象ソースファイル、情報モードにより出力先ファイル(silentモード時)
        /// </summary>
        public string target_filepath = null;
        public string parse_filepath = null;
        public string error_filepath = null;
        public string metric_filepath = null;
        public string charset_name = null;

        // 手続き(Function)のキー関連
        public int curfuncline = 0;
        public int curfunccol = 0;
        public UInt64 curfunckey = 0;

        /// <summary>
        /// trend用フィルタとして skip を採用する場合 true を返す
        /// </summary>
        public bool outofskip = true;
        /// <summary>
        /// SKIP_BEGIN, SKIP_END, SKIP 制御
        /// </summary>
        public string funcopt = "";


        /// <summary>
        /// Debug 表示レベルの設定/参照
        /// </summary>
        public int debugLevel {   // read write
            get { return DebugLogInfo.DebugLevel; }
            set { DebugLogInfo.DebugLevel = value; }
        }

        /// <summary>
        /// 対象ファイルのディレクトリパス
        /// </summary>
        public string DirPath = "";
        /// <summary>
        /// 対象ファイルのファイル名
        /// </summary>
        public string FileName = "";
        /// <summary>
        /// 対象関数名
        /// </summary>
        public string FuncName = "";
        /// <summary>
        /// 対象言語種類
        /// </summary>
        public string LangType = "";

        /* ******** ************************ 内部インターフェース構造 ****************************** */
        /// <summary>
        /// NCMCS_CRLF 改行
        /// </summary>
        protected static readonly string CST_NCMCS_CRLF = System.Environment.NewLine;

        /// <summary>
        /// Logging クラス
        /// </summary>
        private sealed class DebugLog {
            /// <summary>
            /// dbugbufPointr 位置
            /// </summary>
            private int _stpoint_dbugbuf = 0;
            /// <summary>
            /// debugLevel
            /// </summary>
            private int _debugLevel = 0;
            /// <summary>
            /// debugバッファ
            /// </summary>
            private StringBuilder _dbugbuf = new StringBuilder();
            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public DebugLog() {
            }
            /// <summary>
            /// debug用出力レベル指定コンストラクタ
            /// </summary>
            /// <param name="debugLevel"></param>
            public DebugLog(int debugLevel) {
                this._debugLevel = debugLevel;
            }
            /// <summary>
            /// debugLevel プロパティ 
            /// 設定/参照
            /// </summary>
            public int DebugLevel {   // read write
                get { return _debugLevel; }
                set { _debugLevel = value; }
            }

            /// <summary>
            /// dbugbufMemory
            /// </summary>
            /// <param name="lvl"></param>
            /// <param name="arg"></param>
            [System.Diagnostics.Conditional("DEBUG")]
            public void dbugbufPrintLevel3(int lvl, string arg) {
                if (lvl == 3) _dbugbuf.Append(arg);
            }
            /// <summary>
            /// dbugbufMemory出力処理
            /// </summary>
            /// <param name="lvl"></param>
            /// <param name="arg"></param>
            public void dbugbufPrint(int lvl, string arg) {
                if (_debugLevel >= lvl) _dbugbuf.Append(arg);
            }
            /// <summary>
            /// dbugbufMemory出力改行処理
            /// </summary>
            /// <param name="lvl"></param>
            public void dbugbufPrintLn(int lvl) {
                if (_debugLevel >= lvl) {
                    _dbugbuf.Append(CST_NCMCS_CRLF);
                }
            }
            /// <summary>
            /// dbugbufMemory出力改行処理
            /// </summary>
            /// <param name="lvl"></param>
            public void dbugbufPrintLn(int lvl, string arg) {
                if (_debugLevel >= lvl) {
                    _dbugbuf.Append(arg + CST_NCMCS_CRLF);
                }
            }
            public override string ToString() {
                return _dbugbuf.ToString();
            }

            /// <summary>
            /// @debug 情報出力
            /// @dbugbufメモリの出力処理
            /// dbugbufMemory退避消去処理
            /// </summary>
            /// <returns></returns>
            public string dbugbufOutput(int lvl) {
                String str1 = "";
                if (_debugLevel >= lvl) {
                    String str = _dbugbuf.ToString();
                    if (str.Length > _stpoint_dbugbuf) {
                        str1 = str.Substring(_stpoint_dbugbuf);
                        _stpoint_dbugbuf = str.Length;
                    }
                }
                return str1;
            }
        }
        private DebugLog DebugLogInfo = new DebugLog();

        /// <summary>
        /// @debug 情報出力 debugレベル別出力
        /// </summary>
        public void dbugbufPrint(int lvl, string arg) {
            DebugLogInfo.dbugbufPrint(lvl, arg);
        }
        public void dbugbufPrintLn(int lvl) {
            DebugLogInfo.dbugbufPrintLn(lvl);
        }
        public void dbugbufPrintLn(int lvl, string arg) {
            DebugLogInfo.dbugbufPrintLn(lvl, arg);
        }
        public String dbugbufread() {
            return DebugLogInfo.ToString(); ;
        }

        /// <summary>
        /// 登録済みの手続き(Function)の数を返す
        /// </summary>
        public int functionCount() {
            return funclist.Count;
        }
        /// <summary>
        /// Function(手続き)毎のメトリック情報
        /// </summary>
        private Dictionary<UInt64, NCMFuncData> funclist = new Dictionary<UInt64, NCMFuncData>();
        public Dictionary<UInt64, NCMFuncData> FuncList {
            set {
                funclist = value;
            }
            get {
                return funclist;
            }
        }
        /// <summary>
        /// 手続き毎の行を指定してメトリックデータ構築の為の場所を初期化
        /// </summary>
        /// <param name="tkn"></param>
        /// <returns></returns>
        public NCMFuncData functionNewData(LinePosition tkn) {
            NCMFuncData mdata = new NCMFuncData();  // param
            curfuncline = tkn.Line;                 // metric value
            curfunccol = tkn.Character;             // metric value
            curfunckey = (UInt64)curfuncline * 10000 + (UInt64)curfunccol;
            while (funclist.ContainsKey(curfunckey))  // 1:n が可能(同一行で複数の関数宣言もあり得る
                curfunckey++;
            funclist.Add(curfunckey, mdata);
            return mdata;
        }
        /// <summary>
        /// 現在処理対象の手続き行の情報データを参照
        /// </summary>
        /// <returns></returns>
        public NCMFuncData functionGetData() {
            NCMFuncData mdata = null;
            if (funclist.ContainsKey(curfunckey)) mdata = funclist[curfunckey];  // retuen
            return mdata;
        }
        #endregion

    }
}
