/*
 * Measures each function-like member of a parsed C# file by walking its NRefactory syntax tree
 * depth first. The first constructor, destructor, method, operator or accessor with a body opens a
 * measurement: it pushes its scope name, creates function data, and calls preLineCounter so that
 * CountToken can record tokens line by line. Control-statement visits add to the cyclomatic,
 * branch and loop counters. A flagged extra pass over each condition counts && and ||. When the
 * member ends, mainLineCounter turns the per-line counts into ELOC, CLOC and skipped-line totals,
 * writes the debug table, and discards the line data.
 */
namespace ICSharpCode.NCMCSParser {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text;
    using ICSharpCode.NRefactory;    // TextLocation
    using ICSharpCode.NRefactory.CSharp;
    using ICSharpCode.NCMCSParser.Properties;

    /// <summary>
    /// C#用Visitor
    /// </summary>
    public class NCMCSVisitor : DepthFirstAstVisitor<object, object> {

        #region フィールド
        /// <summary>
        /// Holds the names of the enclosing types and members in visiting order. Each Visit method
        /// pushes its name before visiting children and pops it afterwards, so getScopeNames
        /// returns the qualified name of the member being measured.
        /// </summary>
        List<string> scopenames = new List<string>();          // スコープ階層名リスト
        /// <summary>
        /// True while a function-like member is being measured. It
        /// is set by the first constructor, destructor, method, operator or accessor that opens a
        /// measurement, and cleared when that member finishes. While it is true, nested
        /// declarations open no new measurement, and type, event, indexer and property visits leave
        /// the scope list alone.
        /// </summary>
        bool flgInsideFunction = false;                         // メソッド、コンストラクタ、デストラクタ、プロパティ(アクセサ)の内部
        /// <summary>
        /// Ensures that only the first BlockStatement of a measured function adds the base 1 to the
        /// cyclomatic counts. Each function visit resets it to false, and that first block sets it
        /// to true, so inner blocks add nothing.
        /// </summary>
        bool flgFunctionBlock   = false;                        // 関数ブロック {}のチェック済みフラグ
        /// <summary>
        /// True only during the explicit extra pass over a control statement's condition or case
        /// expression. In that pass only &amp;&amp; and || are counted, and statement counters are
        /// suppressed. The ordinary child visit then reaches the same nodes with the flag off, so
        /// nothing is counted twice.
        /// </summary>
        bool flgBranchCondition = false;                        // 分岐条件式内フラグ

        /// <summary>
        /// Holds the #if, #elif and #else directives whose section is still open. The top entry's
        /// PpTake tells markInactiveCode whether the section now ending was compiled. #if pushes,
        /// #elif and #else replace the top, and #endif pops.
        /// </summary>
        Stack<TokenData>   ppIfStack = new Stack<TokenData>();  // プリプロセスディレクティブIFタイプ
        /// <summary>
        /// Lines covered by comments. The list is collected only while a custom event or indexer
        /// declaration is being visited, and is null otherwise. Accessors use it to give
        /// comment-only lines inside their body a CLOC count.
        /// </summary>
        List<int> commentLineList = null;                       // コメント場所リスト
        #endregion
        
        /// <summary>
        /// Source lines of the parsed file with tabs expanded. Only loadTargetCode fills this list;
        /// when it is empty, the debug table leaves out its source-text column.
        /// </summary>
        List<string> targetCodeList = new List<string>();       // 対象コードリスト

        
        
        #region 行　解析メソッド群
        /// <summary>
        /// 解析対象コードのテキスト情報を読み込む
        /// </summary>
        /// <param name="data"></param>
        [System.Diagnostics.Conditional("DEBUG")]
        private void loadTargetCode(object data) {

// ターゲットコードの指定とスタックのクリア
// - 指定プロジェクト名で指定関数行のデータを取得
string filepath = ((NCMStructData)data).parse_filepath; 

// Lines are appended in file order, so index n-1 holds source line n, which is how
// debugPrintLineDetail looks them up. Because of the Conditional attribute, calls to this method
// are removed from callers built without DEBUG, and the list then stays empty.
using ( System.IO.StreamReader sr = new System.IO.StreamReader(filepath) ) {
    int targetLine = 0;
    while( !sr.EndOfStream ) {
        // Each tab becomes four spaces so that a line's width in the 70-character debug column
        // matches its layout in an editor.
        targetCodeList.Add(sr.ReadLine().Replace("\t", "    "));   //TABを4半角スペースに置換
        targetLine++;
    }
}

            

        }


        /// <summary>
        /// すべてのデータが計測されたので、データをデバッグ出力する
        /// </summary>
        /// <param name="fncdata"></param>
        private void debugPrintLineDetail(NCMStructData.NCMFuncData fncdata, object data) {
            // Writes one row per source line between the bounds found below, then a dash separator
            // and a totals row, all as comma-separated text at log level LL2. When source text is
            // loaded, each row starts with that line's text as an extra column.
            string tgtTxtLine, bufLine;
            int targetLineNum = 0;
            int minLineNo = 0, maxLineNo = 0;

            // Builds the composite format "{0,-70}", which left-aligns text in a field 70 wide.
            // For example, "int x;" becomes its 6 characters followed by 64 spaces. The format
            // never shortens longer text, which is why the Substring below exists.
            string outTgtTextFormat = "{" + "0,-" + (70) + "}";

            // ファンクションデータから最少行番、最後の行番の存在確認
            foreach (KeyValuePair<int, NCMStructData.NCMFuncData.NCMLineData> item in fncdata.counterList) {
                // 最少行
                if (minLineNo == 0) {
                    minLineNo = item.Key;
                }
                // The highest recorded line key bounds the row loop. Lines in between that have no
                // entry still get a row, which shows only their number.
                if (maxLineNo < item.Key) {
                    maxLineNo = item.Key;
                }
            }

            // ヘッダ表示    // Padding 行,ELOC,CLOC,SKIP, CND,WHIL, FOR,  IF,SWCH,CASE,DFLT, AND,NEST 
            string stline; 
            stline = "----";
            // The header has 13 comma-separated fields, so Split yields 13 and the loop runs 12
            // times. "----" plus twelve ",----" gives one dash group per column.
            for (int loop = 0; loop < "LINE,ELOC,CLOC,SKIP, CND,WHIL, FOR,  IF,SWCH,CASE,DFLT, AND,NEST".Split(',').Length - 1; loop++) {
                stline += ",----";
            }

            // When source text is loaded, the header, separator and totals rows get a prefix of 70
            // spaces and a comma. This keeps their columns aligned under the per-line rows, which
            // carry the text column.
            bufLine = (targetCodeList.Count > 0) ? " ".PadRight(70) + "," : string.Empty;


            // ログ出力開始
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, bufLine + "LINE,ELOC,CLOC,SKIP, CND,WHIL, FOR,  IF,SWCH,CASE,DFLT, AND,NEST");
            tgtTxtLine = string.Empty;
            // Line numbers are 1-based while the list is 0-based, so row n reads
            // targetCodeList[n-1].
            for (int loop = minLineNo; loop <= maxLineNo; loop++) {
                if (targetCodeList.Count > 0) {
                    // A row whose number lies beyond the loaded file gets an empty text cell. The
                    // padding is skipped then, so the cell holds only the comma added below.
                    if (targetCodeList.Count > (loop - 1)) {
                        tgtTxtLine = string.Format(outTgtTextFormat, targetCodeList[loop - 1]);
                    } else {
                        tgtTxtLine = string.Empty;
                    }
                    // A padded line is never shorter than 70 characters; longer source lines are
                    // cut to exactly 70, so the number column of every row starts at the same
                    // position.
                    if (tgtTxtLine.Length > 70) {
                        tgtTxtLine = tgtTxtLine.Substring(0, 70);
                    }
                    tgtTxtLine += ",";
                }
                // A line that has recorded counts prints the string form of its NCMLineData after
                // the number; any other line prints only its number.
                if (fncdata.counterList.ContainsKey(loop)) {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, tgtTxtLine + string.Format("{0,4},", loop) + fncdata.counterList[loop]);
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, tgtTxtLine + string.Format("{0,4},", loop));
                }
            }

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2,bufLine + stline);

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2
                ,bufLine+string.Format("{0,4},{1,4},{2,4},{3,4},{4,4},{5,4},{6,4},{7,4},{8,4},{9,4},{10,4},{11,4},{12,4}"
                , (fncdata.BodyEndToken.Line - fncdata.FuncStartToken.Line) + 1
                , fncdata.cntEloc
                , fncdata.cntCloc
                , fncdata.cntSkip
                , fncdata.cntCndOps
                , fncdata.cntLoopsDoWhile
                , fncdata.cntLoopsFor
                , fncdata.cntConditionalIf
                , fncdata.cntSelectionSwitch
                , fncdata.cntSelectionCase
                , fncdata.cntSelectionDefault
                , fncdata.cntLogicalAnd
                , fncdata.cntNests));

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, "");
        }

        /// <summary>
        /// ターゲットトークンの行情報のデータチェック。要素がない行は登録
        /// </summary>
        /// <param name="dict"></param>
        /// <param name="line"></param>
        private void addTargetLine(ref Dictionary<int, NCMStructData.NCMFuncData.NCMLineData> dict, int line) {
            // Makes sure counterList has an entry for the line, so callers can index it directly
            // afterwards. An existing entry, and its counts, are kept as they are. A null
            // dictionary or a negative line does nothing.
            if (dict == null || line < 0) {
                return;
            }
            // カウント要素がない場合
            if (!dict.ContainsKey(line)) {
                // 初期化、設定
                NCMStructData.NCMFuncData.NCMLineData linedata = new NCMStructData.NCMFuncData.NCMLineData();
                // 登録
                dict.Add(line, linedata);
            }
        }

        /// <summary>
        /// カウント処理
        /// </summary>
        /// <param name="line"></param>
        /// <param name="data"></param>
        private void CountToken(TokenData td, object data) {
            #region cntELOC カウントパターン　※「if else」「} cach() {」も確認
            /*
                1.AstType:PropertyDeclaration  の      ==> プロパティ
                    1.1.Role:Getter                   ==> プロパティのget
                    1.2.Role:Setter                   ==> プロパティのset

                    1.3.Role:Body/BlockStatement      ==> ボディ、ブロック部
                        1.3.1.Identifier:PrimitiveType      ==> t型
                        1.3.2.Identifier:VariableInitializer
                            1.3.2.1.N:NullReferenceExpression         ==> nullチェック
                        1.3.3.Identifier:IfElseStatement              ==> if文
                            1.3.3.1.Role:EmbeddedStatement            ==> if文 true部
                                1.3.3.1.1.N:ReturnStatement              ==> return文 式
                            1.3.3.2.Role:Condition                    ==> if文 false部
                                1.3.3.2.1.N:BinaryOperatorExpression     ==> 比較演算子
                                    1.3.3.2.1.1.Role:Right                  ==> 演算子の右オペランド
                                        1.3.3.2.1.1.1.N:NullReferenceExpression    ==> nullチェック
            */
            #endregion
            NCMStructData.NCMFuncData fncdata = null;

            // 引数チェック
            fncdata = ((NCMStructData)data).functionGetData();
            // Counting happens only while the current function data has a counter list. That list
            // exists from preLineCounter at the start of a measured member until mainLineCounter
            // at its end, so tokens outside measured members leave no per-line trace.
            if (fncdata == null || fncdata.counterList == null) {
                return;
            }

            // コメント
            //Role=PreProcessorDirective,ItemType=Comment 開始位置行、終了位置行、パターン
            // ・・改行コメントのパターン別処理
            // ・・カウント判定
            // ・カウント
            // カウント処理判定
            if (td == null ||data == null) {
                return;
            }

            // 開始位置(Line,Column)と終了位置行(Line,Column)を持っているか否か
            if (td.StartLocation.IsEmpty || td.EndLocation.IsEmpty || td.StartLocation.Column == 0 || td.EndLocation.Column == 0) {
                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000047_01 + td.ToString());
                // A token without a real position (an empty location or column 0) cannot be placed
                // on a line, so it is only logged.
                return;
            }

            string[] vtoken = new string[0];
            // For ordinary tokens addNum stays 0, and only the lines from the token's start to its
            // end are visited.
            int addNum = 0;

            // トークン　文字列チェック
            if (td.Token != null && td.Token.StartsWith("@")) {
                // 改行コード分割数を取得
                vtoken = td.Token.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

                // 行数を算出
                // @の何行目かで、改行数が適用せず行追加が必要な場合もある
                // （例：return 1; return 2; // comment） 
                // 行追加はコメント行のみであり、命令文は行変更がないと想定する
                addNum = vtoken.Length - 1;
            }

            int startLine = td.StartLocation.Line;
            int endLine = td.EndLocation.Line + addNum;
            for(int loop=startLine; loop <= endLine ;loop++){
                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000048_01 + td.ToString());


                // 先に、カウント中の行としてデータチェック
                addTargetLine(ref fncdata.counterList, loop);

                //ELOCを基本カウントする。(RoleごとにExecutable行とPreprocの行は加算する。それ以外はカウント加算しない)
                switch (td.RoleName) {
                    // The parser reports text inside an uncompiled conditional section as
                    // InactiveCode comments. Those lines are flagged inactive and get no CLOC;
                    // every other comment adds one CLOC to each line it covers. The continue moves
                    // on to the token's next line.
                    case "Comment":
                        if (td.ItemType.Equals(CommentType.InactiveCode.ToString()))
                        {
                            // 不活性コードのコメントは不活性コード行としてマークする
                            fncdata.counterList[loop].isInactiveCode = true;
                            continue;
                        }
                        else
                        {
                            fncdata.counterList[loop].cntCloc++;
                        }
                        break;

                    // A directive line always counts as executable. Any inactive flag already on
                    // that line is cleared, so the directive itself is never reported as skipped.
                    case "PreProcessorDirective":
                        if (fncdata.counterList[loop].isInactiveCode) {
                            fncdata.counterList[loop].isInactiveCode = false;
                        }
                        fncdata.counterList[loop].cntEloc++;
                        switch(td.PpType){
                            // markInactiveCode runs before the push, so for a new #if the stack
                            // top is still the directive of the enclosing section. If that
                            // enclosing section was not taken, the lines from it up to this #if
                            // are marked.
                            case PreProcessorDirectiveType.If:
                                markInactiveCode(td, data);
                                // IFスタックのプッシュ
                                ppIfStack.Push(td);
                                break;
                            // #elif and #else both close the current section and open the next
                            // one. Marking is done against the old top first; the old top is then
                            // replaced by this directive, whose PpTake decides whether the
                            // following section will be marked.
                            case PreProcessorDirectiveType.Elif:
                            case PreProcessorDirectiveType.Else:
                                markInactiveCode(td, data);
                                // IFスタックのポップ
                                if (ppIfStack.Count > 0) {
                                    ppIfStack.Pop();
                                }
                                // IFスタックのプッシュ
                                ppIfStack.Push(td);
                                break;
                            case PreProcessorDirectiveType.Endif:
                                markInactiveCode(td, data);
                                // IFスタックのポップ
                                if (ppIfStack.Count > 0) {
                                    ppIfStack.Pop();
                                }
                                break;
                            default:
                                // ディレクティブタイプが処理不要なら処理しない
                                break;
                        }
                        break;

                    // An opening brace raises the nest level. The function's maximum, and the
                    // current line's cntNests, change only when a new maximum is reached. For
                    // example, starting from level 0: the body brace reaches 1 and an if's brace
                    // reaches 2. A later sibling if's brace also reaches 2, so only the first
                    // inner brace's line records 2.
                    case "{":  // LBrace
                    // 「{」「cache() {」「if () {」等々１行に複数ある場合がある
                        // 現在のネストレベルを＋
                        fncdata.cntNestsLevel++;
                        if (fncdata.cntNests < fncdata.cntNestsLevel) {
                            fncdata.cntNests = fncdata.cntNestsLevel;
                            // レベルが変わった場合に、行ごとに最大のネストレベルをカウントする
                            fncdata.counterList[loop].cntNests = (ushort)fncdata.cntNestsLevel;
                        }
                        fncdata.counterList[loop].cntEloc += 1;
                        break;

                    // A closing brace lowers the level without touching the maximum, so cntNests
                    // ends up as the deepest level reached anywhere in the function.
                    case "}":  // RBrace
                    // 「}」「acth() }」「ary.length }」等々１行に複数ある場合がある
                        // 現在のネストレベルをー
                        fncdata.cntNestsLevel--;
                        fncdata.counterList[loop].cntEloc += 1;
                        break;

                    // Commas only add to ELOC. Several on one line still make a single executable
                    // line, because mainLineCounter checks only whether a line's count is nonzero.
                    case "Comma":   // , 
                    // 「,」「(,」「),」等々１行に複数ある場合がある
                        fncdata.counterList[loop].cntEloc += 1;
                        break;

                    // Each statement-ending semicolon adds one ELOC to its line.
                    case "Statement":  // ; 
                        fncdata.counterList[loop].cntEloc += 1;
                        break;

                    // Every other role, such as keywords, identifiers and literals, adds one ELOC.
                    // This makes the line executable unless markInactiveCode later resets it.
                    default:
                        fncdata.counterList[loop].cntEloc += 1;
                        break;
                }
            }
        }



        /// <summary>
        /// プリプロセスディレクティブif-else-endif内の不活性コードのマーキング
        /// </summary>
        /// <param name="td"></param>
        private void markInactiveCode(TokenData td, object data) {
            // Marks the section that ends at td as inactive when the directive on top of ppIfStack
            // was not taken. The caller must call this before it pushes or pops, because the top
            // entry must still be the directive that opened the section.
            NCMStructData.NCMFuncData fncdata = null;

            // 引数チェック
            fncdata = ((NCMStructData)data).functionGetData();
            // With no current function data, or no open conditional section, there is nothing to
            // mark.
            if (fncdata == null || ppIfStack.Count == 0) {
                return;
            }

            // ディレクティブ判定真の部分以外はマーキング
            if (!ppIfStack.Peek().PpTake) {
                int countLine;

                // IF行の次の行からカウント開始
                for (countLine = ppIfStack.Peek().StartLocation.Line + 1; countLine < td.StartLocation.Line; countLine++) {
                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, countLine);

                    // 不活性コードマーク
                    fncdata.counterList[countLine].cntEloc = 0;
                    // ELOC is zeroed so that tokens already counted on these lines no longer make
                    // them executable. The flag makes mainLineCounter count the lines as skipped.
                    fncdata.counterList[countLine].isInactiveCode = true;
                }
            }
        }

        /// <summary>
        /// ターゲット算出前処理
        /// </summary>
        /// <param name="fncdata"></param>
        private bool preLineCounter(object data) {
            NCMStructData.NCMFuncData fncdata = null;
            fncdata = ((NCMStructData)data).functionGetData();

            // Gives the current function a fresh counter list, which is what allows CountToken to
            // start recording. Returns true only when a list was created. There is nothing to do
            // when no function data exists or a list already exists; the callers ignore the
            // result.
            if (fncdata != null && fncdata.counterList == null) {
                fncdata.counterList = new Dictionary<int, NCMStructData.NCMFuncData.NCMLineData>();
                return true;
            }
            return false;
        }

        /// <summary>
        /// ターゲット行数算出
        /// </summary>
        /// <param name="fncdata"></param>
        private void mainLineCounter(NCMStructData.NCMFuncData fncdata, object data) {
            // With null data nothing is totalled, and the counter list is left as it is.
            if (fncdata == null) {
                return;
            }

            // Each recorded line counts once toward the totals. It is ELOC if any executable token
            // was counted on it. Otherwise it is CLOC if it has a comment count, and skipped if it
            // is flagged inactive; both can apply to the same line. Example: 10 has ELOC 3, 11 has
            // CLOC 1, 12 is inactive; cntEloc, cntCloc and cntSkip each rise by 1.
            foreach (KeyValuePair<int, NCMStructData.NCMFuncData.NCMLineData> item in fncdata.counterList) {
                if (item.Value.cntEloc != 0) {
                    // 実行文カウント
                    fncdata.cntEloc++;
                } else {
                    if (item.Value.cntCloc != 0) {
                        // コメント行カウント
                        fncdata.cntCloc++;
                    }
                    // 不活性コードのカウント（条件コンパイルコード行等）
                    if (item.Value.isInactiveCode)
                    {
                        fncdata.cntSkip++;
                    }
                }
            }
            // The detail table reads counterList, so it must be written before the list is
            // discarded below.
            debugPrintLineDetail(fncdata, data);

            // Clearing the list and setting it to null ends recording. CountToken returns early
            // while counterList is null, so tokens after this member are ignored until the next
            // preLineCounter.
            fncdata.counterList.Clear();
            fncdata.counterList = null;
        }

        #endregion　行　解析メソッド群

        #region ユーティリティ
        /// <summary>
        /// スコープ全名を「.」で連結して取得する
        /// </summary>
        /// <returns></returns>
        public string getScopeNames() {
            // Joins the scope names with dots. For example, ["Outer","Inner","Run"] first becomes
            // "Outer.Inner.Run." and the trailing dot is then removed. An empty list returns the
            // empty string.
            string txt = "";
            foreach (string name in scopenames) {
                txt += name + ".";
            }
            // The length check leaves a lone "." (a single empty name) unchanged. One name "A"
            // becomes "A." and then "A".
            if (txt.Length > 1) {
                txt = txt.Remove(txt.Length - 1);
            }
            return txt;
        }

        /// <summary>
        /// スコープリストにスコープ名を追加
        /// </summary>
        /// <param name="name"></param>
        private void addScopeList(string name) {
            scopenames.Add(name);
        }
        /// <summary>
        /// スコープ階層リストから、最後の要素を削除する
        /// </summary>
        /// <param name="name"></param>
        private void removeScopeList() {
            // Popping an empty list does nothing, so an unmatched remove cannot throw.
            if (scopenames.Count > 0) {
                scopenames.RemoveAt(scopenames.Count - 1);
            }
        }

        /// <summary>
        /// 識別子が逐語的識別子の場合「@」を付加
        /// </summary>
        /// <param name="snm"></param>
        /// <param name="identifier"></param>
        /// <returns></returns>
        private string GetVerbatimName(string snm, Identifier identifier)
        {
            // Puts back the "@" of a verbatim identifier: a name written as @class is returned as
            // "@class". A null identifier returns the name unchanged.
            if (identifier == null)
            {
                return snm;
            }

            return identifier.IsVerbatim ? "@" + snm : snm;
        }
        
        /// <summary>
        /// AstTypeクラスで、「::」が入っている部分の対応を行う。
        /// 制約（Filed等）は、エクスポートしないため、スコープ情報では無視する。
        /// </summary>
        /// <param name="typenode"></param>
        /// <returns></returns>
        private string GetChildByTypeName<T>(T typenode) where T : AstType {
            // Rebuilds a type's text from its child nodes so that verbatim "@" prefixes and "::"
            // qualifiers survive. A null type gives the empty string, and a type with no children
            // uses its ToString.
            if (typenode == null) {
                return string.Empty;
            }
            if (typenode.FirstChild == null) {
                return typenode.ToString();
            }

            Identifier id = null;
            // prv records that the previous child was a Target SimpleType; the next identifier or
            // type name is then preceded by "::".
            bool prv = false;
            StringBuilder sb = new StringBuilder();
            // Children are walked in source order, and their texts are concatenated without
            // spaces, so a generic type's name, brackets and arguments come out as one word.
            for (AstNode n = typenode.FirstChild; n != null; n = n.NextSibling) {
                switch (n.Role.ToString()) {
                    case "Identifier":
                        sb.Append(prv ? "::" : "");
                        id = (Identifier)n;
                        sb.Append(id.IsVerbatim ? "@" + id.Name : id.Name);
                        prv = false;
                        break;
                    case "Target":
                    case "TypeArgument":
                        // The type is tested by its runtime name. A SimpleType that has its own
                        // type arguments recurses, so nested generic arguments are built the same
                        // way.
                        if (n.GetType().Name == "SimpleType" && (((SimpleType)n).IdentifierToken != null)) {
                            //Nodeが子ノードを持っている場合
                            if (((SimpleType)n).TypeArguments.Count() > 0) {
                                sb.Append(GetChildByTypeName((SimpleType)n));
                            } else {
                                //子を持っていなければ
                                sb.Append(prv ? "::" : "");
                                id = ((SimpleType)n).IdentifierToken;
                                sb.Append(id.IsVerbatim ? "@" + id.Name : id.Name);
                            }
                            // Only a Target child sets prv; a TypeArgument clears it, so "::"
                            // follows only a qualifier.
                            prv = (n.Role.ToString() == "Target") ? true : false;
                        } else {
                            // Children that are not simple types, such as a primitive or composed
                            // type, append their ToString text.
                            sb.Append(prv ? "::" : "");
                            sb.Append(n.ToString());
                            prv = false;
                        }
                        break;
                    default:
                        // Any other child, such as a punctuation token, is turned into its symbol
                        // by GetTokenNodeWords.
                        sb.Append(GetTokenNodeWords(n));
                        prv = false;
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// NodeDataの指定したノードからAstTypeのトークン文字列を取得する。
        /// </summary>
        /// <param name="typenode"></param>
        /// <returns></returns>
        private string GetTokenNodeWords<T>(T node) where T : AstNode {
            string work = string.Empty;
            // Only CSharpTokenNode instances are mapped, by role name, to fixed symbols. Unknown
            // roles and all other node kinds fall back to ToString.
            if (node.GetType().Name == "CSharpTokenNode") {
                switch (node.Role.ToString()) {
                    case "Pointer":     // *
                        work = "*";
                        break;

                    case "Colon":       // :
                        work = ":";
                        break;

                    case "Nullable":    // ?
                        work = "?";
                        break;

                    case "LChevron":    // <
                        work = "<";
                        break;
                    case "RChevron":    // >
                        work = ">";
                        break;

                    case "Comma":       // ,
                        work = ",";
                        break;
                        
                    case "Dot":       // .
                        work = ".";
                        break;

                    case "LBracket":    // [
                        work = "[";
                        break;
                    case "RBracket":    // ]
                        work = "]";
                        break;

                    case "LPar":        // (
                        work = "(";
                        break;
                    case "RPar":        // )
                        work = ")";
                        break;

                    case "LBrace":      // {
                        work = "{";
                        break;
                    case "RBrace":      // }
                        work = "}";
                        break;

                    case "Semicolon":   // ;
                        work = ";";
                        break;

                    case "Assign":      // =
                        work = "=";
                        break;

                    default:
                        work = node.ToString();
                        break;
                }
            } else {
                work = node.ToString();
            }
            return work;
        }



        #endregion ユーティリティ

        #region メソッド群(Visit***)
        /// <summary>
        /// Visitor開始
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitSyntaxTree(SyntaxTree unit, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000049_01);
            // Logs entry and exit around the visit of the whole tree; everything else happens in
            // the member and statement visits.
            object value = base.VisitChildren(unit, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000050_01);
            return value;
        }


        /// <summary>
        /// Visitor　タイプ処理
        /// </summary>
        /// <param name="typeDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitTypeDeclaration(TypeDeclaration typeDeclaration, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000051_01);
            string tgtName;
            // Type names are pushed only outside a measured member, and never for enums. The same
            // test after the child visit pops exactly what was pushed, because any member visit
            // restores flgInsideFunction before it returns.
            if ((!flgInsideFunction) && (typeDeclaration.ClassType != ClassType.Enum)) {
                tgtName = typeDeclaration.Name;
                // 識別子検査
                tgtName = GetVerbatimName(tgtName, typeDeclaration.NameToken);
                addScopeList(tgtName);
            }
            object value = base.VisitChildren(typeDeclaration, data);
            if ((!flgInsideFunction) && (typeDeclaration.ClassType != ClassType.Enum)) {
                removeScopeList();
            }
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000052_01);
            return value;
        }

        /// <summary>
        /// イベント宣言
        /// </summary>
        /// <param name="eventDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitCustomEventDeclaration(CustomEventDeclaration eventDeclaration, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000053_01);
            string tgtName = string.Empty;
            // A custom event contributes its name to the scope list and starts a fresh
            // comment-line list, which its add and remove accessors read when they finish.
            if (!flgInsideFunction) {
                // イベント名
                // 関数名設定
                tgtName = eventDeclaration.Name;
                // 識別子検査
                tgtName = GetVerbatimName(tgtName, eventDeclaration.NameToken);
                // インスタンスクラス名の取得
                if (eventDeclaration.PrivateImplementationType != AstType.Null) {
                    // For an explicit interface implementation, the interface type's text prefixes
                    // the name: IFoo and Changed give "IFoo.Changed".
                    tgtName = eventDeclaration.PrivateImplementationType + "." + tgtName;
                }

                addScopeList(tgtName);

                // コメント行リストの初期化
                commentLineList = new List<int>();
            }
            object value = base.VisitChildren(eventDeclaration, data);
            if (!flgInsideFunction) {
                removeScopeList();

                // コメント行リストの削除
                commentLineList.Clear();
                commentLineList = null;
            }

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000054_01);
            return value;
        }

        /// <summary>
        /// インデクサ宣言
        /// </summary>
        /// <param name="eventDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitIndexerDeclaration(IndexerDeclaration indexerDeclaration, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000055_01);
            string tgtName = string.Empty;
            if (!flgInsideFunction) {
                // インデクサー名
                tgtName = "this";
                if (indexerDeclaration.Name.Length > 0) {
                    tgtName = indexerDeclaration.Name;
                    // 識別子検査
                    tgtName = GetVerbatimName(tgtName, indexerDeclaration.NameToken);
                }
                // インスタンスクラス名の取得
                if (indexerDeclaration.PrivateImplementationType != AstType.Null) {
                    // As for events, an explicitly implemented interface indexer is prefixed with
                    // the interface type, for example "IList.this".
                    tgtName = indexerDeclaration.PrivateImplementationType + "." + tgtName;
                }

                addScopeList(tgtName);

                // コメント行リストの初期化
                commentLineList = new List<int>();
            }
            object value = base.VisitChildren(indexerDeclaration, data);
            if (!flgInsideFunction) {
                removeScopeList();

                // コメント行リストの削除
                commentLineList.Clear();
                commentLineList = null;
            }

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000056_01);
            return value;
        }

        /// <summary>
        /// プロパティ宣言
        /// </summary>
        /// <param name="propertyDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitPropertyDeclaration(PropertyDeclaration propertyDeclaration, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000057_01);
            string tgtName = string.Empty;
            // A property pushes its name; its accessors, visited as children, then add get or set
            // and do the measuring themselves.
            if (!flgInsideFunction) {
                // 関数名設定
                tgtName = propertyDeclaration.Name;
                // 識別子検査
                tgtName = GetVerbatimName(tgtName, propertyDeclaration.NameToken);
                // インスタンスクラス名の取得
                if (propertyDeclaration.PrivateImplementationType != AstType.Null) {
                    // An explicitly implemented property is prefixed with its interface type, so
                    // scope names stay distinct from a same-named ordinary property.
                    tgtName = propertyDeclaration.PrivateImplementationType + "." + tgtName;
                }

                addScopeList(tgtName);
            }
            object value = base.VisitChildren(propertyDeclaration, data);
            if (!flgInsideFunction) {
                removeScopeList();
            }
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000058_01);
            return value;
        }

        /// <summary>
        /// 式の文字列群取得
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private string GetParenthesis(IEnumerable<AstNode> list) {
            // Formats parameter types in parentheses. Trace for (int a, string b): "(" becomes "(
            // int ", then "( int , string " and finally "( int , string )". Parameter names are
            // never included.
            string ret = "(";
            bool bfirst = true;

            if (list.Any()) {
                // Each node is cast to ParameterDeclaration, so the sequence must contain only
                // parameters.
                foreach (ParameterDeclaration param in list) {
                    if (bfirst) {
                        bfirst = false;
                    } else {
                        ret += ",";
                    }
                    // A parameter with a null type is written as __arglist and adds no type text.
                    if (param.Type == AstType.Null) {
                        ret += " __arglist ";
                        continue;
                    }
                    ret = ret + " " + GetChildByTypeName(param.Type) + " ";
                }
            } else {
                // An empty parameter list yields "( )", the same text the destructor visit uses.
                ret += " ";
            }
            return ret + ")";
        }

        /// <summary>
        /// メソッドコンストラクターの宣言
        /// </summary>
        /// <param name="constructorDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitConstructorDeclaration(ConstructorDeclaration constructorDeclaration, object data) {
            int startline = 0;
            bool openfunc = false;
            NCMStructData.NCMFuncData ncmFuncData = null;

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000059_01);

            // 外部→ 内部に移るか確認。
            if ((!flgInsideFunction) && (!constructorDeclaration.Body.IsNull)) {
                // Local Data初期化
                flgInsideFunction = true;
                // openfunc records that this call opened the measurement, so only this call closes
                // it. A declaration reached while a measurement is already running is visited
                // without starting its own.
                openfunc = true;
                // Resetting the flag lets the constructor body's first block add the base
                // cyclomatic count of 1.
                flgFunctionBlock = false;
                startline = constructorDeclaration.StartLocation.Line;

                // 関数名取得
                string tgtName = constructorDeclaration.NameToken.Name;
                // 識別子検査
                tgtName = GetVerbatimName(tgtName, constructorDeclaration.NameToken);
                // 関数名スコープリストに追加
                addScopeList(tgtName);

                // 個別データの設定
                // .NET_Framework_Referenceオリジナル修正SourceCode
                ncmFuncData = ((NCMStructData)data).functionNewData(constructorDeclaration.StartLocation);
                // The name is taken after the push. A constructor of class Inner nested in class
                // Outer gets "Outer.Inner.Inner".
                ncmFuncData.nameFunc = getScopeNames();
                ncmFuncData.funcParams = GetParenthesis(constructorDeclaration.Parameters);

                // FuncStartToken is the declaration's start, while the body bounds are set after
                // the visit; the totals row spans from this start to the body end.
                ncmFuncData.FuncStartToken = constructorDeclaration.StartLocation;

                // Function基数カウント
                ncmFuncData.cntFunctionBase++;

                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000060_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000060_02 + ncmFuncData.nameFunc + Resources.MSG_LOG_ID_CS_00000060_03);

                // ステップ数のカウント条件取得
                preLineCounter(data);
            }

            // 子供にアクセプトしていく＝関数のものノードを飛ばすため、下位のみをカウントすれば良い。
            object value = base.VisitChildren(constructorDeclaration, data);

            // Closing order matters: record the body bounds, pop the scope, clear the flag, then
            // total with mainLineCounter, which also writes the line table and drops the line data
            // before the summary is logged.
            if (openfunc) {
                ncmFuncData.BodyStartToken = constructorDeclaration.Body.StartLocation;
                ncmFuncData.BodyEndToken = constructorDeclaration.Body.EndLocation;
                removeScopeList();

                // Local Dataクリア
                flgInsideFunction = false;
                // ステップ数算出
                mainLineCounter(ncmFuncData, data);
                ((NCMStructData)data).dbugbufPrint(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000061_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000061_02 + ncmFuncData.nameFunc);
                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, "(LINE:" + ncmFuncData.FuncStartToken.Line + "-" + ncmFuncData.BodyStartToken.Line + "-" + ncmFuncData.BodyEndToken.Line + ",CYCLO:" + ncmFuncData.cntCyclo + ",CYCLOWC:" + ncmFuncData.cntCycloWC + ",BRANCHS:" + ncmFuncData.cntBranchs + ",CNDOPS:" + ncmFuncData.cntCndOps + ",FBase:" + ncmFuncData.cntFunctionBase + ",DoWhile:" + ncmFuncData.cntLoopsDoWhile + ",For:" + ncmFuncData.cntLoopsFor + ",If:" + ncmFuncData.cntConditionalIf + ",Switch:" + ncmFuncData.cntSelectionSwitch + ",Case:" + ncmFuncData.cntSelectionCase + ",Default:" + ncmFuncData.cntSelectionDefault + ",And/Or:" + ncmFuncData.cntLogicalAnd + ")");
            }
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000063_01);
            return value;
        }

        /// <summary>
        /// デストラクタ宣言
        /// </summary>
        /// <param name="destructorDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitDestructorDeclaration(DestructorDeclaration destructorDeclaration, object data) {
            int startline = 0;
            bool openfunc = false;
            NCMStructData.NCMFuncData ncmFuncData = null;

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000064_01);

            // 外部 →　内部に移るか確認。
            if ((!flgInsideFunction) && (!destructorDeclaration.Body.IsNull)) {
                // Local Data初期化
                flgInsideFunction = true;
                openfunc = true;
                flgFunctionBlock = false;
                // startline is used only in the log messages that open and close the measurement.
                startline = destructorDeclaration.StartLocation.Line;

                // .NET_Framework_Referenceオリジナル修正SourceCode　関数名スコープリスト処理で親ノードがクラスの場合、クラス名をもってくるように修正
                TypeDeclaration pTd = destructorDeclaration.Parent as TypeDeclaration;
                string tgtName = string.Empty;
                if (pTd != null) {
                    tgtName = GetVerbatimName(pTd.Name, pTd.NameToken);
                } else {
                    tgtName = GetVerbatimName(destructorDeclaration.Name, destructorDeclaration.NameToken);
                }
                // logic長くなるため直接修正
                if (destructorDeclaration.TildeToken.Role == DestructorDeclaration.TildeRole) {
                    tgtName = "~" + tgtName;
                }
                // 関数名スコープリストに追加
                addScopeList(tgtName);

                // 個別データの設定
                ncmFuncData = ((NCMStructData)data).functionNewData(destructorDeclaration.StartLocation);
                ncmFuncData.nameFunc = getScopeNames();
                // Destructors never have parameters, so the text is fixed at "( )", the same form
                // GetParenthesis gives for an empty list.
                ncmFuncData.funcParams = "( )";
                ncmFuncData.FuncStartToken = destructorDeclaration.StartLocation;

                // Function基数カウント
                ncmFuncData.cntFunctionBase++;

                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000065_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000065_02 + ncmFuncData.nameFunc + Resources.MSG_LOG_ID_CS_00000065_03);

                // ステップ数のカウント条件取得
                preLineCounter(data);
            }

            // 子供にアクセプトしていく＝関数のものノードを飛ばすため、下位のみをカウントすれば良い。
            object value = base.VisitChildren(destructorDeclaration, data);

            // Same closing order as the constructor visit: body bounds first, then the scope pop,
            // flag reset and totals.
            if (openfunc) {
                ncmFuncData.BodyStartToken = destructorDeclaration.Body.StartLocation;
                ncmFuncData.BodyEndToken = destructorDeclaration.Body.EndLocation;
                removeScopeList();

                // Local Dataクリア
                flgInsideFunction = false;

                // ステップ数算出
                mainLineCounter(ncmFuncData, data);

                ((NCMStructData)data).dbugbufPrint(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000066_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000066_02 + ncmFuncData.nameFunc);
                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, "(LINE:" + ncmFuncData.FuncStartToken.Line + "-" + ncmFuncData.BodyStartToken.Line + "-" + ncmFuncData.BodyEndToken.Line + ",CYCLO:" + ncmFuncData.cntCyclo + ",CYCLOWC:" + ncmFuncData.cntCycloWC + ",BRANCHS:" + ncmFuncData.cntBranchs + ",CNDOPS:" + ncmFuncData.cntCndOps + ",FBase:" + ncmFuncData.cntFunctionBase + ",DoWhile:" + ncmFuncData.cntLoopsDoWhile + ",For:" + ncmFuncData.cntLoopsFor + ",If:" + ncmFuncData.cntConditionalIf + ",Switch:" + ncmFuncData.cntSelectionSwitch + ",Case:" + ncmFuncData.cntSelectionCase + ",Default:" + ncmFuncData.cntSelectionDefault + ",And/Or:" + ncmFuncData.cntLogicalAnd + ")");
            }
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000068_01);
            return value;
        }

        /// <summary>
        /// メソッド宣言
        /// </summary>
        /// <param name="methodDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitMethodDeclaration(MethodDeclaration methodDeclaration, object data) {
            int startline = 0;
            bool openfunc = false;
            NCMStructData.NCMFuncData ncmFuncData = null;

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000069_01);

            // 外部 →　内部に移るか確認。
            if ((!flgInsideFunction) && (!methodDeclaration.Body.IsNull)) {
                // Local Data初期化
                flgInsideFunction = true;
                // Same entry steps as the constructor visit. A method without a body, such as an
                // abstract or interface method, is visited but not measured.
                openfunc = true;
                flgFunctionBlock = false;
                startline = methodDeclaration.StartLocation.Line;

                // 関数名設定
                string tgtName = methodDeclaration.Name;
                // 識別子検査
                tgtName = GetVerbatimName(tgtName, methodDeclaration.NameToken);
                // インスタンスクラス名の取得
                if (methodDeclaration.PrivateImplementationType != AstType.Null) {
                    // An explicitly implemented interface method is prefixed with the interface
                    // type, for example "IDisposable.Dispose", so its scope name differs from a
                    // public Dispose.
                    tgtName = methodDeclaration.PrivateImplementationType + "." + tgtName;
                }

                // 関数名スコープリストに追加
                addScopeList(tgtName);

                // 個別データの設定
                // .NET_Framework_Referenceオリジナル修正SourceCode
                ncmFuncData = ((NCMStructData)data).functionNewData(methodDeclaration.StartLocation);
                ncmFuncData.nameFunc = getScopeNames();
                // Parameter text is kept separately from nameFunc; overloads therefore share a
                // name and are told apart only by funcParams.
                ncmFuncData.funcParams = GetParenthesis(methodDeclaration.Parameters);

                ncmFuncData.FuncStartToken = methodDeclaration.StartLocation;

                // Function基数カウント
                ncmFuncData.cntFunctionBase++;

                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000070_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000070_02 + ncmFuncData.nameFunc + Resources.MSG_LOG_ID_CS_00000070_03);

                // ステップ数のカウント条件取得
                preLineCounter(data);
            }

            // 子供にアクセプトしていく＝関数のものノードを飛ばすため、下位のみをカウントすれば良い。
            object value = base.VisitChildren(methodDeclaration, data);

            // Body bounds are read only after the visit; the measurement must close here, because
            // flgInsideFunction stays set until this block runs.
            if (openfunc) {
                ncmFuncData.BodyStartToken = methodDeclaration.Body.StartLocation;
                ncmFuncData.BodyEndToken = methodDeclaration.Body.EndLocation;
                removeScopeList();

                // Local Dataクリア
                flgInsideFunction = false;

                // ステップ数算出
                mainLineCounter(ncmFuncData, data);

                ((NCMStructData)data).dbugbufPrint(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000071_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000071_02 + ncmFuncData.nameFunc);
                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, "(LINE:" + ncmFuncData.FuncStartToken.Line + "-" + ncmFuncData.BodyStartToken.Line + "-" + ncmFuncData.BodyEndToken.Line + ",CYCLO:" + ncmFuncData.cntCyclo + ",CYCLOWC:" + ncmFuncData.cntCycloWC + ",BRANCHS:" + ncmFuncData.cntBranchs + ",CNDOPS:" + ncmFuncData.cntCndOps + ",FBase:" + ncmFuncData.cntFunctionBase + ",DoWhile:" + ncmFuncData.cntLoopsDoWhile + ",For:" + ncmFuncData.cntLoopsFor + ",If:" + ncmFuncData.cntConditionalIf + ",Switch:" + ncmFuncData.cntSelectionSwitch + ",Case:" + ncmFuncData.cntSelectionCase + ",Default:" + ncmFuncData.cntSelectionDefault + ",And/Or:" + ncmFuncData.cntLogicalAnd + ")");
            }
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000073_01);
            return value;
        }

        /// <summary>
        /// アクセサ宣言(プロパティの要素の実装部分)
        /// </summary>
        /// <param name="accessor"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitAccessor(Accessor accessor, object data) {
            int startline = 0;
            bool openfunc = false;
            NCMStructData.NCMFuncData ncmFuncData = null;

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000074_01);

            // 外部 →　内部に移るか確認。
            if (!flgInsideFunction) {
                // Local Data初期化
                flgInsideFunction = true;
                // Unlike the other member visits, this one does not check for a body. An accessor
                // without one, such as get;, is still measured, with bounds falling back to the
                // accessor itself below.
                openfunc = true;
                flgFunctionBlock = false;
                startline = accessor.StartLocation.Line;

                // 関数名スコープリストに追加
                string tgt = string.Empty;
                // The accessor's role decides the scope suffix: get, set, add or remove. An
                // accessor in none of these four roles pushes an empty name.
                if (accessor.Role == PropertyDeclaration.GetterRole) {
                    // プロパティのget
                    tgt = "get";
                } else if (accessor.Role == PropertyDeclaration.SetterRole) {
                    // プロパティのset
                    tgt = "set";
                } else if (accessor.Role == CustomEventDeclaration.AddAccessorRole) {
                    // イベントのadd
                    tgt = "add";
                } else if (accessor.Role == CustomEventDeclaration.RemoveAccessorRole) {
                    // イベントのremove
                    tgt = "remove";
                }
                addScopeList(tgt);

                // 個別データの設定
                ncmFuncData = ((NCMStructData)data).functionNewData(accessor.StartLocation);
                // With the suffix pushed, property Name in class Person gives "Person.Name.get".
                ncmFuncData.nameFunc = getScopeNames();
                // Accessors take no parameter list, so funcParams stays empty instead of "( )".
                ncmFuncData.funcParams = string.Empty;
                ncmFuncData.FuncStartToken = accessor.StartLocation;

                // Function基数カウント
                ncmFuncData.cntFunctionBase++;

                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000075_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000075_02 + ncmFuncData.nameFunc + Resources.MSG_LOG_ID_CS_00000075_03);

                // ステップ数のカウント条件取得
                preLineCounter(data);
            }

            // 子供にアクセプトしていく＝関数のものノードを飛ばすため、下位のみをカウントすれば良い。
            object value = base.VisitChildren(accessor, data);

            if (openfunc) {
                ncmFuncData.BodyStartToken = accessor.Body.StartLocation.IsEmpty ? accessor.StartLocation : accessor.Body.StartLocation;
                ncmFuncData.BodyEndToken = accessor.Body.EndLocation.IsEmpty ? accessor.EndLocation : accessor.Body.EndLocation;

                // Comment lines gathered inside a custom event or indexer that fall within this
                // body and have no entry yet get one CLOC. Lines that already have counts are left
                // alone, so their classification does not change.
                if (commentLineList != null) {
                    foreach (int cometLine in commentLineList) {
                        if (cometLine >= ncmFuncData.BodyStartToken.Line && cometLine <= ncmFuncData.BodyEndToken.Line) {
                            if (!ncmFuncData.counterList.ContainsKey(cometLine)) {
                                addTargetLine(ref ncmFuncData.counterList, cometLine);
                                ncmFuncData.counterList[cometLine].cntCloc++;
                            }
                        }
                    }
                }

                // The pop and flag reset must come before mainLineCounter, as in the other
                // members; afterwards the next accessor can open its own measurement.
                removeScopeList();

                // Local Dataクリア
                flgInsideFunction = false;

                // ステップ数算出
                mainLineCounter(ncmFuncData, data);

                ((NCMStructData)data).dbugbufPrint(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000076_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000076_02 + ncmFuncData.nameFunc);
                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, "(LINE:" + ncmFuncData.FuncStartToken.Line + "-" + ncmFuncData.BodyStartToken.Line + "-" + ncmFuncData.BodyEndToken.Line + ",CYCLO:" + ncmFuncData.cntCyclo + ",CYCLOWC:" + ncmFuncData.cntCycloWC + ",BRANCHS:" + ncmFuncData.cntBranchs + ",CNDOPS:" + ncmFuncData.cntCndOps + ",FBase:" + ncmFuncData.cntFunctionBase + ",DoWhile:" + ncmFuncData.cntLoopsDoWhile + ",For:" + ncmFuncData.cntLoopsFor + ",If:" + ncmFuncData.cntConditionalIf + ",Switch:" + ncmFuncData.cntSelectionSwitch + ",Case:" + ncmFuncData.cntSelectionCase + ",Default:" + ncmFuncData.cntSelectionDefault + ",And/Or:" + ncmFuncData.cntLogicalAnd + ")");
            }
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000078_01);
            return value;
        }

        /// <summary>
        /// 演算子ノード
        /// </summary>
        /// <param name="operatorDeclaration"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitOperatorDeclaration(OperatorDeclaration operatorDeclaration, object data) {
            int startline = 0;
            bool openfunc = false;
            NCMStructData.NCMFuncData ncmFuncData = null;

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000079_01);

            // 外部 →　内部に移るか確認。
            if ((!flgInsideFunction) && (!operatorDeclaration.Body.IsNull)) {
                // Local Data初期化
                flgInsideFunction = true;
                openfunc = true;
                flgFunctionBlock = false;
                startline = operatorDeclaration.StartLocation.Line;

                // 関数名設定
                string tgtName = "operator";
                // Conversion operators are named by their target type, for example "operator int";
                // all others by their symbol, for example "operator +".
                if (operatorDeclaration.OperatorType == OperatorType.Explicit || operatorDeclaration.OperatorType == OperatorType.Implicit) {
                    tgtName = tgtName + " " + operatorDeclaration.ReturnType;
                } else {
                    tgtName = tgtName + " " + OperatorDeclaration.GetToken(operatorDeclaration.OperatorType);
                }

                // 関数名スコープリストに追加
                addScopeList(tgtName);

                // 個別データの設定
                // .NET_Framework_Referenceオリジナル修正SourceCode
                ncmFuncData = ((NCMStructData)data).functionNewData(operatorDeclaration.StartLocation);
                ncmFuncData.nameFunc = getScopeNames();
                // Operator parameters are formatted like method parameters, so "operator +" over
                // two Money values shows "( Money , Money )".
                ncmFuncData.funcParams = GetParenthesis(operatorDeclaration.Parameters);

                ncmFuncData.FuncStartToken = operatorDeclaration.StartLocation;

                // Function基数カウント
                ncmFuncData.cntFunctionBase++;

                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000080_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000080_02 + ncmFuncData.nameFunc + Resources.MSG_LOG_ID_CS_00000080_03);

                // ステップ数のカウント条件取得
                preLineCounter(data);
            }

            // 子供にアクセプトしていく＝関数のものノードを飛ばすため、下位のみをカウントすれば良い。
            object value = base.VisitChildren(operatorDeclaration, data);

            // Same closing sequence as the other members: bounds, scope pop, flag reset, totals
            // and summary log.
            if (openfunc) {
                ncmFuncData.BodyStartToken = operatorDeclaration.Body.StartLocation;
                ncmFuncData.BodyEndToken = operatorDeclaration.Body.EndLocation;
                removeScopeList();

                // Local Dataクリア
                flgInsideFunction = false;

                // ステップ数算出
                mainLineCounter(ncmFuncData, data);

                ((NCMStructData)data).dbugbufPrint(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000081_01 + startline.ToString() + Resources.MSG_LOG_ID_CS_00000081_02 + ncmFuncData.nameFunc);
                ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, "(LINE:" + ncmFuncData.FuncStartToken.Line + "-" + ncmFuncData.BodyStartToken.Line + "-" + ncmFuncData.BodyEndToken.Line + ",CYCLO:" + ncmFuncData.cntCyclo + ",CYCLOWC:" + ncmFuncData.cntCycloWC + ",BRANCHS:" + ncmFuncData.cntBranchs + ",CNDOPS:" + ncmFuncData.cntCndOps + ",FBase:" + ncmFuncData.cntFunctionBase + ",DoWhile:" + ncmFuncData.cntLoopsDoWhile + ",For:" + ncmFuncData.cntLoopsFor + ",If:" + ncmFuncData.cntConditionalIf + ",Switch:" + ncmFuncData.cntSelectionSwitch + ",Case:" + ncmFuncData.cntSelectionCase + ",Default:" + ncmFuncData.cntSelectionDefault + ",And/Or:" + ncmFuncData.cntLogicalAnd + ")");
            }
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000083_01);
            return value;
        }



        /// <summary>
        /// ブロック
        /// </summary>
        /// <param name="blockStatement"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitBlockStatement(BlockStatement blockStatement, object data) {
            NCMStructData.NCMFuncData fncdata = null;
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000084_01);

            // カウントデータ取得。取得できるまで、関数ならカウントしていく必要あり。
            if (flgInsideFunction) {
                // Blocks count only while a member is being measured; outside one, only the
                // logging differs.
                fncdata = ((NCMStructData)data).functionGetData();
                if (fncdata != null) {
                    // ブロック{}のCyclom数カウント 処理済みフラグで重複カウントを防止している。
                    if (!flgFunctionBlock) {
                        // The function's first block adds the base 1 to cyclo, cycloWC and
                        // branches. A method whose only control statement is one if therefore ends
                        // with a cyclo of 2.
                        fncdata.cntCyclo++;
                        fncdata.cntCycloWC++;
                        fncdata.cntBranchs++;
                        // Setting the flag here keeps later and nested blocks of the same function
                        // from adding a second base count.
                        flgFunctionBlock = true;
                    }

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000085_01 + blockStatement.Role + Resources.MSG_LOG_ID_CS_00000085_02 + blockStatement.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000085_03 + blockStatement.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000085_04);
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000086_01);
                }
            }

            object value = base.VisitChildren(blockStatement, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000087_01);
            return value;
        }

        /// <summary>
        /// ブロック　foreach
        /// </summary>
        /// <param name="foreachStatement"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitForeachStatement(ForeachStatement foreachStatement, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000088_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && !flgBranchCondition) {
                // A foreach is counted in cntLoopsFor together with for loops, and adds 1 each to
                // cyclo, cycloWC and branches. It has no condition, so there is no && pass.
                NCMStructData.NCMFuncData fncdata = null;
                fncdata = ((NCMStructData)data).functionGetData();
                if (fncdata != null) {
                    // Foreach基数カウント
                    fncdata.cntLoopsFor++;
                    // 各種Cyclom数カウント
                    fncdata.cntCyclo++;
                    fncdata.cntCycloWC++;
                    fncdata.cntBranchs++;

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000089_01 + foreachStatement.Role + Resources.MSG_LOG_ID_CS_00000089_02 + foreachStatement.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000089_03 + foreachStatement.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000089_04);

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, foreachStatement.StartLocation.Line);
                    // 条件カウント（Sエスティメーターのいずれか）
                    fncdata.counterList[foreachStatement.StartLocation.Line].cntLoopsFor++;
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000090_01);
                }
            }
            // The child visit is outside the guard, so nested statements are reached whether or
            // not this loop was counted.
            object value = base.VisitChildren(foreachStatement, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000091_01);
            return value;
        }

        /// <summary>
        /// ブロック　for
        /// </summary>
        /// <param name="forStatement"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitForStatement(ForStatement forStatement, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000092_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && !flgBranchCondition) {
                NCMStructData.NCMFuncData fncdata = null;
                fncdata = ((NCMStructData)data).functionGetData();
                if (fncdata != null) {
                    // For基数カウント
                    fncdata.cntLoopsFor++;
                    // 各種Cyclom数カウント
                    fncdata.cntCyclo++;
                    fncdata.cntCycloWC++;
                    fncdata.cntBranchs++;

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000093_01 + forStatement.Role + Resources.MSG_LOG_ID_CS_00000093_02 + forStatement.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000093_03 + forStatement.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000093_04);

                    // The flagged pass counts && and || in the loop condition. The same nodes are
                    // visited again by VisitChildren below with the flag off, when only their
                    // tokens are counted. Tokens seen in both passes only raise per-line counts
                    // that are already nonzero.
                    flgBranchCondition = true;
                    forStatement.Condition.AcceptVisitor(this, data);
                    // The flag must be reset before the child visit; otherwise statements nested
                    // in the body would be skipped and logical operators outside conditions would
                    // be counted.
                    flgBranchCondition = false;

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, forStatement.StartLocation.Line);
                    // 条件カウント（Sエスティメーターのいずれか）
                    fncdata.counterList[forStatement.StartLocation.Line].cntLoopsFor++;
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000094_01);
                }
            }
            object value = base.VisitChildren(forStatement, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000095_01);
            return value;
        }
        
        /// <summary>
        /// ブロック switch
        /// </summary>
        /// <param name="switchStatement"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitSwitchStatement(SwitchStatement switchStatement, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000096_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            NCMStructData.NCMFuncData fncdata = null;
            // A switch adds 1 to cyclo only; cycloWC and branches grow through its case labels. A
            // switch with three cases and a default gives cyclo +1, cycloWC +3 and branches +3.
            if (flgInsideFunction && !flgBranchCondition) {
                fncdata = ((NCMStructData)data).functionGetData();
                if (fncdata != null) {
                    // swich基数カウント
                    fncdata.cntSelectionSwitch++;
                    // 各種Cyclom数カウント
                    fncdata.cntCyclo++;

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000097_01 + switchStatement.Role + Resources.MSG_LOG_ID_CS_00000097_02 + switchStatement.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000097_03 + switchStatement.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000097_04);

                    // 「&&」カウント取得のためフラグON → 「&&」を含んだ行の検査へ
                    flgBranchCondition = true;
                    // 検査
                    switchStatement.Expression.AcceptVisitor(this, data);
                    // 検査後フラグリセット
                    flgBranchCondition = false;

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, switchStatement.StartLocation.Line);
                    // 条件カウント（Sエスティメーターのいずれか）
                    fncdata.counterList[switchStatement.StartLocation.Line].cntSelectionSwitch++;

                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000098_01);
                }
            }
            // Case labels are reached through this child visit, after the switch's own counts.
            object value = base.VisitChildren(switchStatement, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000099_01);
            return value;
        }

        /// <summary>
        /// ブロック case default
        /// </summary>
        /// <param name="caseLabel"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitCaseLabel(CaseLabel caseLabel, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000100_01);
            NCMStructData.NCMFuncData fncdata = null;

            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && !flgBranchCondition) {
                fncdata = ((NCMStructData)data).functionGetData();
                // A case label with a value adds to cntSelectionCase, cycloWC and branches, and
                // its value gets the && pass. A default label, whose Expression is the null node,
                // adds only cntSelectionDefault.
                if (fncdata != null) {
                    // case default基数カウント
                    if (caseLabel.Expression.IsNull) {
                        fncdata.cntSelectionDefault++;
                    } else {
                        fncdata.cntSelectionCase++;
                        // 各種Cyclom数カウント
                        fncdata.cntCycloWC++;
                        fncdata.cntBranchs++;

                        // 「&&」カウント取得のためフラグON → 「&&」を含んだ行の検査へ
                        flgBranchCondition = true;
                        // 検査
                        caseLabel.Expression.AcceptVisitor(this, data);
                        // 検査後フラグリセット
                        flgBranchCondition = false;
                    }

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000101_01 + caseLabel.Role + Resources.MSG_LOG_ID_CS_00000101_02 + caseLabel.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000101_03 + caseLabel.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000101_04);

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, caseLabel.StartLocation.Line);
                    // 条件カウント（Sエスティメーターのいずれか）
                    if (caseLabel.Expression.IsNull) {
                        // The per-line counters mirror the function totals, so the table shows
                        // default and case labels on the lines where they appear.
                        fncdata.counterList[caseLabel.StartLocation.Line].cntSelectionDefault++;
                    } else {
                        fncdata.counterList[caseLabel.StartLocation.Line].cntSelectionCase++;
                    }

                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000102_01);
                }
            }
            object value = base.VisitChildren(caseLabel, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000103_01);
            return value;
        }

        /// <summary>
        /// ブロック do while
        /// </summary>
        /// <param name="doWhileStatement"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitDoWhileStatement(DoWhileStatement doWhileStatement, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000104_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && !flgBranchCondition) {
                // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
                NCMStructData.NCMFuncData fncdata = null;
                // do-while and while share cntLoopsDoWhile, and each adds 1 to cyclo, cycloWC and
                // branches.
                fncdata = ((NCMStructData)data).functionGetData();
                if (fncdata != null) {
                    // do while基数カウント
                    fncdata.cntLoopsDoWhile++;
                    // 各種Cyclom数カウント
                    fncdata.cntCyclo++;
                    fncdata.cntCycloWC++;
                    // A do-while's StartLocation is the do keyword, so its per-line count lands
                    // there and not on the line holding the while condition.
                    fncdata.cntBranchs++;

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000105_01 + doWhileStatement.Role + Resources.MSG_LOG_ID_CS_00000105_02 + doWhileStatement.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000105_03 + doWhileStatement.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000105_04);

                    // 「&&」カウント取得のためフラグON → 「&&」を含んだ行の検査へ
                    flgBranchCondition = true;
                    // 検査
                    doWhileStatement.Condition.AcceptVisitor(this, data);
                    // 検査後フラグリセット
                    flgBranchCondition = false;

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, doWhileStatement.StartLocation.Line);
                    // 条件カウント（Sエスティメーターのいずれか）
                    fncdata.counterList[doWhileStatement.StartLocation.Line].cntLoopsDoWhile++;
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000106_01);
                }
            }
            object value = base.VisitChildren(doWhileStatement, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000107_01);
            return value;
        }

        /// <summary>
        /// ブロック while
        /// </summary>
        /// <param name="whileStatement"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitWhileStatement(WhileStatement whileStatement, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000108_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && !flgBranchCondition) {
                NCMStructData.NCMFuncData fncdata = null;
                fncdata = ((NCMStructData)data).functionGetData();
                // A while loop is counted exactly like a do-while, including the condition pass
                // for logical operators.
                if (fncdata != null) {
                    // while基数カウント
                    fncdata.cntLoopsDoWhile++;
                    // 各種Cyclom数カウント
                    fncdata.cntCyclo++;
                    fncdata.cntCycloWC++;
                    fncdata.cntBranchs++;

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000109_01 + whileStatement.Role + Resources.MSG_LOG_ID_CS_00000109_02 + whileStatement.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000109_03 + whileStatement.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000109_04);

                    // 「&&」カウント取得のためフラグON → 「&&」を含んだ行の検査へ
                    flgBranchCondition = true;
                    // 検査
                    whileStatement.Condition.AcceptVisitor(this, data);
                    // 検査後フラグリセット
                    flgBranchCondition = false;

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, whileStatement.StartLocation.Line);
                    // 条件カウント（Sエスティメーターのいずれか）
                    fncdata.counterList[whileStatement.StartLocation.Line].cntLoopsDoWhile++;
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000110_01);
                }
            }
            object value = base.VisitChildren(whileStatement, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000111_01);
            return value;
        }

        /// <summary>
        /// ブロック if
        /// </summary>
        /// <param name="ifElseStatement"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitIfElseStatement(IfElseStatement ifElseStatement, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000112_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && !flgBranchCondition) {
                NCMStructData.NCMFuncData fncdata = null;
                fncdata = ((NCMStructData)data).functionGetData();
                // Each if adds 1 to cyclo, cycloWC and branches. An else-if is an IfElseStatement
                // nested in the else part, so a chain of if, else if and else counts as two ifs.
                if (fncdata != null) {
                    // if基数カウント
                    fncdata.cntConditionalIf++;
                    // 各種Cyclom数カウント
                    fncdata.cntCyclo++;
                    fncdata.cntCycloWC++;
                    fncdata.cntBranchs++;

                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000113_01 + ifElseStatement.Role + Resources.MSG_LOG_ID_CS_00000113_02 + ifElseStatement.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000113_03 + ifElseStatement.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000113_04);
                    // 「&&」カウント取得のためフラグON → 「&&」を含んだ行の検査へ
                    flgBranchCondition = true;
                    // 検査
                    ifElseStatement.Condition.AcceptVisitor(this, data);
                    // 検査後フラグリセット
                    flgBranchCondition = false;

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, ifElseStatement.StartLocation.Line);
                    // 条件カウント（Sエスティメーターのいずれか）
                    fncdata.counterList[ifElseStatement.StartLocation.Line].cntConditionalIf++;
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000114_01);
                }
            }
            // The child visit reaches the nested else-if statements, where the flag is already
            // off, so each one is counted.
            object value = base.VisitChildren(ifElseStatement, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000115_01);
            return value;
        }

        /// <summary>
        /// 二項演算子（ブロック内 AND条件）のカウント
        /// </summary>
        /// <param name="logicalAndExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitBinaryOperatorExpression(BinaryOperatorExpression binaryOperatorExpression, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000116_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && flgBranchCondition) {
                // Counts only during a condition pass. For if (a && b || c), two operators are
                // counted: cntLogicalAnd +2 and branches +2, in addition to the if's own +1. Cyclo
                // is unchanged.
                NCMStructData.NCMFuncData fncdata = null;
                fncdata = ((NCMStructData)data).functionGetData();
                if (fncdata != null) {
                    // BinaryOperatorがANDかOR読みに変更
                    switch (binaryOperatorExpression.Operator) {
                        case BinaryOperatorType.ConditionalAnd:
                        case BinaryOperatorType.ConditionalOr:
                            fncdata.cntLogicalAnd++;
                            // 各種Cyclom数カウント
                            fncdata.cntBranchs++;
                            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000117_01 + binaryOperatorExpression.Role + Resources.MSG_LOG_ID_CS_00000117_02 + binaryOperatorExpression.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000117_03 + binaryOperatorExpression.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000117_04);

                            // 行データ存在チェック
                            addTargetLine(ref fncdata.counterList, binaryOperatorExpression.StartLocation.Line);
                            // 条件カウント（Sエスティメーターのいずれか）
                            fncdata.counterList[binaryOperatorExpression.StartLocation.Line].cntLogicalAnd++;
                            break;
                        default:
                            break;
                    }
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000118_01);
                }
            }
            // The children are visited even in the condition pass, so operators nested inside
            // operands are reached and counted.
            object value = base.VisitChildren(binaryOperatorExpression, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000119_01);
            return value;
        }

        /// <summary>
        /// 三項演算子のカウント
        /// </summary>
        /// <param name="conditionalExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitConditionalExpression(ConditionalExpression conditionalExpression, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000120_01);
            // カウントデータ取得。取得できないなら過去のカウントなし、または新規によりカウントが確定ということ。
            if (flgInsideFunction && !flgBranchCondition) {
                // A ternary adds to cntInlinedIf and cntCndOps, but not to cyclo or branches.
                // Inside a condition pass it is skipped; it is counted on the ordinary visit
                // instead.
                NCMStructData.NCMFuncData fncdata = null;
                fncdata = ((NCMStructData)data).functionGetData();
                if (fncdata != null) {
                    // 三項演算子のカウント
                    fncdata.cntInlinedIf++;
                    // 各種Cyclom数カウント
                    fncdata.cntCndOps++;
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000121_01 + conditionalExpression.Condition + Resources.MSG_LOG_ID_CS_00000121_02 + conditionalExpression.TrueExpression + Resources.MSG_LOG_ID_CS_00000121_03 + conditionalExpression.FalseExpression + Resources.MSG_LOG_ID_CS_00000121_04 + conditionalExpression.StartLocation.Line + Resources.MSG_LOG_ID_CS_00000121_05 + conditionalExpression.StartLocation.Column + Resources.MSG_LOG_ID_CS_00000121_06);

                    // 行データ存在チェック
                    addTargetLine(ref fncdata.counterList, conditionalExpression.StartLocation.Line);

                    // The per-line cntCndOps feeds the CND column of the debug table.
                    fncdata.counterList[conditionalExpression.StartLocation.Line].cntCndOps++;
                } else {
                    ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL2, Resources.MSG_LOG_ID_CS_00000122_01);
                }
            }
            object value = base.VisitChildren(conditionalExpression, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000123_01);
            return value;
        }

        /// <summary>
        /// 配列生成式
        /// </summary>
        /// <param name="arrayCreateExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitArrayCreateExpression(ArrayCreateExpression arrayCreateExpression, object data) {
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000124_01);
            if (flgInsideFunction) {
                ((NCMStructData)data).functionGetData();
            }
            object value = base.VisitChildren(arrayCreateExpression, data);
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000125_01);
            return value;
        }

        /// <summary>
        /// nullのカウント
        /// </summary>
        /// <param name="nullReferenceExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitNullReferenceExpression(NullReferenceExpression nullReferenceExpression, object data) {
            
            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000126_01);
            object value = base.VisitChildren(nullReferenceExpression, data);

            //ELOCカウント
            if (flgInsideFunction) {
                // The children are visited first. Then, only inside a measured member, the null
                // literal's span goes through CountToken so its lines count as executable.
                TokenData td = new TokenData(string.Empty, nullReferenceExpression.NodeType.ToString(), nullReferenceExpression.Role.ToString(),nullReferenceExpression.StartLocation, nullReferenceExpression.EndLocation);
                this.CountToken(td, data);
            }

            ((NCMStructData)data).dbugbufPrintLn(LogLevel.LL3, Resources.MSG_LOG_ID_CS_00000127_01);
            return value;
        }

        /// <summary>
        /// エンプティ文
        /// </summary>
        /// <param name="nullReferenceExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitEmptyStatement(EmptyStatement emptyStatement, object data) {
            // Even a lone semicolon statement reaches CountToken; outside a measured member,
            // CountToken ignores it because no counter list exists.
            TokenData td = new TokenData(string.Empty, emptyStatement.NodeType.ToString(), emptyStatement.Role.ToString(),emptyStatement.StartLocation, emptyStatement.EndLocation);
            this.CountToken(td, data);

            object value = base.VisitChildren(emptyStatement, data);
            return value;
        }


        /// <summary>
        /// ターゲットコードトークン取得
        /// </summary>
        /// <param name="token"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitCSharpTokenNode(CSharpTokenNode token, object data) {
            // Every token node, such as a brace, comma or semicolon, reaches CountToken with its
            // node type, role and span. CountToken's RoleName switch is what turns brace tokens
            // into nest-level changes.
            TokenData td = new TokenData(string.Empty, token.NodeType.ToString(), token.Role.ToString(),token.StartLocation, token.EndLocation);
            this.CountToken(td, data);

            object value = base.VisitChildren(token, data);
            return value;
        }

        /// <summary>
        /// 基本データ型ノード
        /// </summary>
        /// <param name="primitiveType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitPrimitiveType(PrimitiveType primitiveType, object data) {
            TokenData td = new TokenData(primitiveType.Keyword, primitiveType.NodeType.ToString(), primitiveType.Role.ToString(), primitiveType.StartLocation, primitiveType.EndLocation);
            // RoleName is set explicitly to the node's role before counting.
            td.RoleName = primitiveType.Role.ToString();

            this.CountToken(td, data);

            object value = base.VisitChildren(primitiveType, data);
            return value;
        }

        /// <summary>
        /// Visitor 識別名処理
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitIdentifier(Identifier identifier, object data) {
            // An identifier also passes its parent's role and its name as the token text; a
            // multi-line verbatim name is never expected.
            TokenData td = new TokenData(identifier.Name, identifier.NodeType.ToString(), identifier.Role.ToString(), identifier.Parent.Role.ToString(), identifier.StartLocation, identifier.EndLocation);
            this.CountToken(td, data);

            object value = base.VisitChildren(identifier, data);
            return value;
        }

        /// <summary>
        /// Visitor コメント処理
        /// </summary>
        /// <param name="comment"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitComment(Comment comment, object data) {
            TokenData td = new TokenData(comment.Content, comment.NodeType.ToString(), comment.Role.ToString(), comment.StartLocation, comment.EndLocation);
            // ItemType carries the comment kind, which CountToken uses to tell inactive-code text
            // from real comments.
            td.ItemType = comment.CommentType.ToString();

            // コメント行リスト
            if (commentLineList != null) {
                // Every line of a multi-line comment is recorded, so an accessor can later credit
                // each one as a CLOC line.
                for (int pos = comment.StartLocation.Line; pos <= comment.EndLocation.Line; pos++) {
                    commentLineList.Add(pos);
                }
            }

            this.CountToken(td, data);

            object value = base.VisitChildren(comment, data);
            return value;
        }

        /// <summary>
        /// Visitor プリミティブ式ノード
        /// </summary>
        /// <param name="primitiveExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitPrimitiveExpression(PrimitiveExpression primitiveExpression, object data) {
            // The literal's source text is the token text, so a verbatim string beginning with "@"
            // that spans several lines extends the lines CountToken visits.
            TokenData td = new TokenData(primitiveExpression.LiteralValue, primitiveExpression.NodeType.ToString(), primitiveExpression.Role.ToString(), primitiveExpression.StartLocation, primitiveExpression.EndLocation);
            this.CountToken(td, data);

            object value = base.VisitChildren(primitiveExpression, data);
            return value;
        }

        /// <summary>
        /// Visitor プリプロセッサーディレクティブ文
        /// </summary>
        /// <param name="preProcessorDirective"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override object VisitPreProcessorDirective(PreProcessorDirective preProcessorDirective, object data) {
            TokenData td = new TokenData(preProcessorDirective.Argument, preProcessorDirective.NodeType.ToString(), preProcessorDirective.Role.ToString(), preProcessorDirective.StartLocation, preProcessorDirective.EndLocation);
            // The directive kind is copied both as text and as PpType, because CountToken's inner
            // switch on PpType drives the ppIfStack updates.
            td.ItemType = preProcessorDirective.Type.ToString();
            // Take marks whether the parser compiled the section this directive opens;
            // markInactiveCode marks the section only when it is false.
            td.PpTake = preProcessorDirective.Take;
            td.PpType = preProcessorDirective.Type;    // ディレクティブタイプ

            this.CountToken(td, data);

            object value = base.VisitChildren(preProcessorDirective, data);
            return value;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NCMCSVisitor() {
        }

        #endregion メソッド群(Visit***)
    }
}
