/*
 * Walks a Roslyn C# syntax tree, structured trivia included, and fills per-function metric records
 * obtained from NCMCSParser.structdata. Type and member visitors keep a name stack so each
 * function gets a dotted name. Function visitors open a record, create its line dictionary with
 * preLineCounter, walk the body, then set the body range and call mainLineCounter, which totals,
 * logs and discards that dictionary. Meanwhile, statement and expression visitors raise branch,
 * loop and operator counters, and token, comment and directive visitors feed CountToken line by
 * line. flgInsideFunction keeps nested members from opening a second record, and
 * flgBranchCondition marks an extra pass over conditions that counts only && and ||.
 */
namespace NCMCSParser
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.CodeAnalysis.CSharp;
    using Properties = ICSharpCode.NCMCSParser.Properties;

    /// <summary>
    /// NCMC#(NC Measure Control for C#)のビジターパターンのクラスです
    /// </summary>
    public class NCMCSVisitor : Microsoft.CodeAnalysis.CSharp.CSharpSyntaxWalker
    {
        /// <summary>
        /// C#のスコープ名(NameSpace/Interface/Class/Block名を最後に格納する)
        /// </summary>
        private readonly List<string> scopenames = new List<string>();

        /// <summary>
        /// 関数の開始時はtrue
        /// </summary>
        private bool flgInsideFunction;

        /// <summary>
        /// 関数のブロックに入った時点でtrue
        /// </summary>
        private bool flgFunctionBlock;

        /// <summary>
        /// 条件式の処理中はtrue
        /// </summary>
        private bool flgBranchCondition;
        private Stack<TokenData> ppIfStack = new Stack<TokenData>();

        /// <summary>
        /// ソースコードのリスト
        /// </summary>
        private List<string> targetCodeList = new List<string>();

        /// <summary>
        /// EventDeclarationのコメント行記憶用
        /// </summary>
        private List<int> commentLineList;

        /// <summary>
        /// Initializes a new instance of the <see cref="NCMCSVisitor"/> class.
        /// </summary>
        public NCMCSVisitor()
            : base(Microsoft.CodeAnalysis.SyntaxWalkerDepth.StructuredTrivia)
        {
        }

        ///
        /// <summary>
        /// 計測システムのログデータ更新(関数一行ごとの計測結果)
        /// </summary>
        ///
        /// <param name="fncdata">計測結果構造体</param>
        private void debugPrintLineDetail(NCMStructData.NCMFuncData fncdata)
        {
            // pLength is the fixed width of the source-text column. The doubled braces are escapes
            // in string.Format, so fmt becomes "{0,-70}": a left-aligned field padded with spaces
            // to 70 characters. It pads short text but never shortens long text, which is why long
            // rows are cut separately further down.
            const int pLength = 70;
            string fmt = string.Format("{{0,-{0}}}", pLength);
            int minLine = 0;
            int maxLine = 0;
            foreach (var li in fncdata.counterList)
            {
                if (minLine == 0)
                {
                    minLine = li.Key;
                }

                if (maxLine < li.Key)
                {
                    maxLine = li.Key;
                }
            }

            // Builds the separator row printed above the totals. The header has 13 comma-separated
            // fields, so Split gives 13 items and the loop runs 12 times, producing "----"
            // followed by twelve ",----" groups: one dash group per column.
            string sect = "----";
            for (int i = 0; i < "LINE,ELOC,CLOC,SKIP, CND,WHIL, FOR,  IF,SWCH,CASE,DFLT, AND,NEST".Split(',').Length - 1; i++)
            {
                sect += ",----";
            }

            // When source text is available, the detail rows start with a source cell. The header
            // and totals rows then get a blank 70-character cell and a comma, so their numbers sit
            // under the numeric columns. With an empty targetCodeList, every row starts directly
            // with the line number and head is empty.
            string head = (targetCodeList.Count != 0) ? " ".PadRight(pLength) + "," : string.Empty;
            NCMCSParser.structdata.dbugbufPrintLn(2, head + "LINE,ELOC,CLOC,SKIP, CND,WHIL, FOR,  IF,SWCH,CASE,DFLT, AND,NEST");
            string coment = string.Empty;
            // Prints one row for every line number from minLine to maxLine, gaps included. The log
            // therefore shows a contiguous block for the function, not just the lines that
            // received counts.
            for (int i = minLine; i <= maxLine; i++)
            {
                if (targetCodeList.Count > 0)
                {
                    // Line number i is read from element i - 1 of targetCodeList. A line beyond
                    // the end of the list gets an empty cell instead of an index error, and only
                    // the comma separator follows it.
                    if (targetCodeList.Count > i - 1)
                    {
                        coment = string.Format(fmt, targetCodeList[i - 1]);
                    }
                    else
                    {
                        coment = string.Empty;
                    }

                    // Padding alone leaves long source lines wider than pLength. Such lines are
                    // cut to exactly 70 characters so that every column after them stays aligned.
                    if (coment.Length > pLength)
                    {
                        coment = coment.Substring(0, pLength);
                    }

                    coment += ",";
                }

                // A line with an entry prints its number followed by the string form of its
                // NCMLineData counters. A line with no entry, such as a blank line inside the
                // body, prints only its number. The null test also covers a record whose
                // dictionary was never created.
                if (fncdata.counterList != null && fncdata.counterList.ContainsKey(i))
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, coment + string.Format("{0,4},", i) + fncdata.counterList[i]);
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, coment + string.Format("{0,4},", i));
                }
            }

            NCMCSParser.structdata.dbugbufPrintLn(2, head + sect);
            NCMCSParser.structdata.dbugbufPrintLn(2, head + string.Format("{0,4},{1,4},{2,4},{3,4},{4,4},{5,4},{6,4},{7,4},{8,4},{9,4},{10,4},{11,4},{12,4}"
                , fncdata.BodyEndToken.Line - fncdata.FuncStartToken.Line + 1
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

            // A blank line separates this function's block from the next function's block in the
            // debug buffer.
            NCMCSParser.structdata.dbugbufPrintLn(2, string.Empty);
        }

        ///
        /// <summary>
        /// 計測システムのログデータ(関数一行ごとの計測結果)に要素を追加
        /// </summary>
        ///
        /// <param name="dict">計測結果リスト</param>
        /// <param name="line">行番号</param>
        private void addTargetLine(ref Dictionary<int, NCMStructData.NCMFuncData.NCMLineData> dict, int line)
        {
            // A missing dictionary and a negative line number are both ignored, so callers can
            // pass the current record's counterList without checking it first. Callers index the
            // dictionary right after this call, which relies on the entry now existing.
            if (dict == null || line < 0)
            {
                return;
            }

            // An existing entry is left untouched, so counts already gathered for a line by
            // earlier tokens or statements survive when another item on the same line arrives. The
            // dictionary is only added to here, never replaced, so the ref parameter does not
            // change which dictionary the caller holds.
            if (!dict.ContainsKey(line))
            {
                NCMStructData.NCMFuncData.NCMLineData li = new NCMStructData.NCMFuncData.NCMLineData();
                dict.Add(line, li);
            }
        }

        /// <summary>
        /// トークンカウント
        /// </summary>
        /// <param name="td">トークンデータ</param>
        private void CountToken(TokenData td)
        {
            // Per-line counting happens only while a function record is open and owns a
            // dictionary, which is the stretch between preLineCounter and mainLineCounter. Tokens
            // in type bodies, field initializers or between members still reach this method but
            // change nothing.
            NCMStructData.NCMFuncData fncstructdata = NCMCSParser.structdata.functionGetData();
            if ((fncstructdata == null) || (fncstructdata.counterList == null))
            {
                return; // 関数ごと計測はスキップ
            }

            if (td == null || NCMCSParser.structdata == null)
            {
                return;
            }

            // A negative character position is treated as an invalid location. The item is logged
            // in its text form and skipped without creating an entry for any line.
            var sp = td.StartLocation;
            var ep = td.EndLocation;

            if (sp.Character < 0 || ep.Character < 0)
            {
                NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000047_01 + td.ToString());
                return;
            }

            // Item text that starts with "@" is split on the platform's line break to learn how
            // many extra lines it spans, and metaLines extends the end line by that many. For
            // example, text of three lines splits into three pieces, giving metaLines 2, so two
            // more lines are counted below. Items built with empty text, as in VisitToken, keep
            // metaLines at 0.
            string[] lines = new string[0];
            int metaLines = 0;
            if (td.Token != null)
            {
                if (td.Token.StartsWith("@"))
                {
                    lines = td.Token.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                    metaLines = lines.Length - 1;
                }
            }

            int startLine = td.StartLocation.Line;
            // When RoleName is the name of the single-line documentation comment kind, the last
            // line is dropped. Such trivia includes its closing line break, so its end position
            // lies at the start of the next line, and counting that line would credit a comment to
            // the code below it. For other items the span is used as it is, extended by metaLines.
            int endLine = (td.RoleName == Microsoft.CodeAnalysis.CSharp.SyntaxKind.SingleLineDocumentationCommentTrivia.ToString()) ? td.EndLocation.Line + metaLines - 1 : td.EndLocation.Line + metaLines;

            // 関数の範囲外(計測対象外)かどうか
            if (startLine < fncstructdata.FuncStartToken.Line)
            {
                // Only the start line is compared with the function start. Roslyn node locations
                // exclude leading trivia, so a comment written above a method begins before
                // FuncStartToken. Although it is visited while the method's record is open, it is
                // dropped here instead of being credited to the method.
                return; // 計測対象外
            }

            for (int line = startLine; line <= endLine; line++)
            {
                NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000048_01 + td.ToString());

                addTargetLine(ref fncstructdata.counterList, line);

                switch (td.kind)
                {
                    // Any of the five comment kinds adds to the line's comment count. A line that
                    // also carries code, such as a statement with a trailing comment, still ends
                    // up as an effective line, because mainLineCounter looks at cntCloc only when
                    // cntEloc is zero.
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.SingleLineCommentTrivia:                // 1行コメント
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.MultiLineCommentTrivia:                 // 複数行コメント
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.DocumentationCommentExteriorTrivia:     // ドキュメントコメントの外側
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.SingleLineDocumentationCommentTrivia:   // 1行ドキュメントコメント
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.MultiLineDocumentationCommentTrivia:    // 複数行ドキュメントコメント
                        fncstructdata.counterList[line].cntCloc++;
                        break;

                    // プリプロセッサディレクティブ（#if/#elif/#else/#endif/#region/#endregion/#define/#undef/#error/#warning/#line/#pragma）
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.IfDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.ElifDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.ElseDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.EndIfDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.RegionDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.EndRegionDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.DefineDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.UndefDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.ErrorDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.WarningDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.LineDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.PragmaWarningDirectiveTrivia:
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.PragmaChecksumDirectiveTrivia:
                        // A disabled-text range ends at the start of the line that holds the
                        // closing directive, so markInactiveCode has already flagged that
                        // directive's line. Clearing the flag first lets the directive be judged
                        // only by its own IsActive value, which is copied into PpTake.
                        if (fncstructdata.counterList[line].isInactiveCode)
                        {
                            fncstructdata.counterList[line].isInactiveCode = false;
                        }

                        // A directive that is not active, such as one nested inside a region that
                        // an enclosing #if has excluded, marks its own lines as skipped instead of
                        // counting as code. markInactiveCode sets the flag again that was just
                        // cleared.
                        if (!td.PpTake)
                        {
                            // 無効化コードマーク
                            markInactiveCode(td);
                            break;
                        }

                        fncstructdata.counterList[line].cntEloc += 1;
                        break;

                    // ブロックの入れ子
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.OpenBraceToken: // 開き括弧
                        // Opening braces raise the current nesting level. cntNests keeps the
                        // deepest level reached, and the per-line nest column is written only on
                        // the line where a new maximum is first reached. For braces at depths 1,
                        // 2, back to 1 and then 2 again, cntNests is 2, and only the first depth-2
                        // brace line records 2. The body's own opening brace raises the level as
                        // well.
                        fncstructdata.cntNestsLevel++;

                        if (fncstructdata.cntNests < fncstructdata.cntNestsLevel)
                        {
                            fncstructdata.cntNests = fncstructdata.cntNestsLevel;
                            fncstructdata.counterList[line].cntNests = (ushort)fncstructdata.cntNestsLevel;
                        }

                        fncstructdata.counterList[line].cntEloc += 1;

                        break;

                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.CloseBraceToken: // 閉じ括弧
                        // A closing brace lowers the level, so a sibling block at the same depth
                        // does not set a new maximum. Both kinds of brace also count as effective
                        // code on their line.
                        fncstructdata.cntNestsLevel--;
                        fncstructdata.counterList[line].cntEloc += 1;

                        break;

                    // その他の判定
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.CommaToken:                 // カンマ
                    // Every other kind, including identifiers, keywords, operators, semicolons,
                    // literals and commas, counts as effective code; the listed kinds simply fall
                    // into this group. Repeated increments on one line do no harm, because only
                    // zero versus non-zero matters later.
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.DisabledTextTrivia:         // 無効化テキスト
                    case Microsoft.CodeAnalysis.CSharp.SyntaxKind.PreprocessingMessageTrivia: // プリプロセッサメッセージ
                    default:
                        // ステートメントレベルのコード
                        fncstructdata.counterList[line].cntEloc++;

                        break;
                }
            }
        }

        /// <summary>
        /// 無効化コードをマークする
        /// </summary>
        /// <param name="td">トークンデータ</param>
        private void markInactiveCode(TokenData td)
        {
            // Uses the same guard as CountToken: lines are marked only while a record is open with
            // its dictionary, so disabled text outside function bodies leaves no trace.
            NCMStructData.NCMFuncData fncstructdata = NCMCSParser.structdata.functionGetData();
            if ((fncstructdata == null) || (fncstructdata.counterList == null))
            {
                return; // 関数ごと計測はスキップ
            }

            // 開始行から終了行までを無効化する
            for (int i = td.StartLocation.Line; i <= td.EndLocation.Line; i++)
            {
                // Every line of the range gets an entry, even one no token reached, so blank or
                // disabled lines inside an excluded branch still count as skipped. Resetting
                // cntEloc discards code counted earlier on that line, and the flag makes
                // mainLineCounter count the line in cntSkip. A token or active directive arriving
                // later on the same line can still turn it back into an effective line.
                addTargetLine(ref fncstructdata.counterList, i);

                fncstructdata.counterList[i].cntEloc = 0;
                fncstructdata.counterList[i].isInactiveCode = true;
            }
        }

        /// <summary>
        /// 行数計測(関数ごとの一行計測初期処理)
        /// </summary>
        /// <returns>行計測オブジェクト作成=true</returns>
        private bool preLineCounter()
        {
            // Gives the current record a fresh per-line dictionary and returns true, but only when
            // a record exists and has no dictionary yet. A record that already owns one keeps it
            // and the result is false. With no record at all nothing is created, and CountToken
            // keeps ignoring items.
            NCMStructData.NCMFuncData fncstructdata = NCMCSParser.structdata.functionGetData();
            if (fncstructdata != null)
            {
                if (fncstructdata.counterList == null)
                {
                    fncstructdata.counterList = new Dictionary<int, NCMStructData.NCMFuncData.NCMLineData>();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 行数計測(関数ごとの集計処理)
        /// </summary>
        /// <param name="fncdata">計測結果構造体</param>
        private void mainLineCounter(NCMStructData.NCMFuncData fncdata)
        {
            if (fncdata == null || fncdata.counterList == null)
            {
                return;
            }

            foreach (var li in fncdata.counterList)
            {
                if (li.Value.cntEloc != 0)
                {
                    fncdata.cntEloc++;
                }
                else
                {
                    if (li.Value.cntCloc != 0)
                    {
                        fncdata.cntCloc++;
                    }

                    if (li.Value.isInactiveCode)
                    {
                        fncdata.cntSkip++;
                    }
                }
            }

            // The detail log reads the dictionary, so it has to be printed before the dictionary
            // is released.
            debugPrintLineDetail(fncdata);

            // Dropping the dictionary ends per-line counting for this record. CountToken and
            // markInactiveCode return early from now on, so tokens after the function end, such as
            // the next member's signature, are not added to it.
            fncdata.counterList.Clear();
            fncdata.counterList = null;
        }

        /// <summary>
        /// C#のシンボル名を取得
        /// </summary>
        /// <returns>C#のシンボル名</returns>
        public string getScopeNames()
        {
            // Joins the scope stack from outermost to innermost with dots; for example, Outer,
            // Inner and Run give "Outer.Inner.Run". An empty stack gives an empty string and skips
            // the trim of the trailing dot.
            string symbolNames = string.Empty;
            foreach (string sName in this.scopenames)
            {
                symbolNames = symbolNames + sName + ".";
            }

            if (symbolNames.Length > 1)
            {
                // end part "." remove
                symbolNames = symbolNames.Remove(symbolNames.Length - 1);
            }

            return symbolNames;
        }

        /// <summary>
        /// スコープ名リストに名称追加
        /// </summary>
        /// <param name="name">追加するスコープ名称</param>
        private void addScopeList(string name)
        {
            // push
            this.scopenames.Add(name);
        }

        /// <summary>
        /// スコープ名リストの末尾の名称を削除
        /// </summary>
        private void removeScopeList()
        {
            // pop
            int index = this.scopenames.Count;
            // Popping an empty stack does nothing, so an unmatched removal cannot throw.
            if (index > 0)
            {
                this.scopenames.RemoveAt(index - 1);
            }
        }

        /// <summary>
        /// クラス/関数等の名前を取得
        /// 名前が予約語の場合、頭に＠が付く
        /// </summary>
        /// <param name="snm">名前のValueText等</param>
        /// <param name="identifier">名前のSyntaxToken(IdentifierToken等)</param>
        /// <returns>加工した名前</returns>
        private string GetVerbatimName(string snm, Microsoft.CodeAnalysis.SyntaxToken identifier)
        {
            // ValueText drops the @ of a verbatim identifier, so the prefix is added back when the
            // token was written that way. A class declared as @event therefore appears as "@event"
            // in function names, matching the source spelling.
            if (Microsoft.CodeAnalysis.CSharp.CSharpExtensions.IsVerbatimIdentifier(identifier))
            {
                // 予約語
                snm = "@" + snm;
            }

            return snm;
        }

        /// <inheritdoc />
        /// <summary>
        /// クラス宣言をスキャン
        /// </summary>
        /// <param name="classDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitClassDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax classDeclaration)
        {
            // The enter and leave log lines bracket the whole subtree, so nesting in the debug
            // buffer mirrors nesting in the source.
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000051_01);
            // Type names are pushed only while no function is open. The flag is read again after
            // the walk, and each function visitor that raised it clears it before returning. Both
            // reads therefore see the same value, and the push and pop stay paired even across
            // nested types.
            if (!this.flgInsideFunction)
            {
                var snm = classDeclaration.Identifier.ValueText;
                snm = this.GetVerbatimName(snm, classDeclaration.Identifier);

                this.addScopeList(snm);
            }

            // The base walk visits the members, which may open function records whose names
            // include this type's name from the stack.
            base.VisitClassDeclaration(classDeclaration);

            if (!this.flgInsideFunction)
            {
                this.removeScopeList();
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000052_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// 構造宣言をスキャン
        /// </summary>
        /// <param name="structDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitStructDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax structDeclaration)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000051_01);
            // Structs add a name level exactly as classes do, so a method of struct Point nested
            // in class Shapes is named "Shapes.Point.Method".
            if (!this.flgInsideFunction)
            {
                var snm = structDeclaration.Identifier.ValueText;
                snm = this.GetVerbatimName(snm, structDeclaration.Identifier);

                this.addScopeList(snm);
            }

            base.VisitStructDeclaration(structDeclaration);

            if (!this.flgInsideFunction)
            {
                this.removeScopeList();
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000052_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// インタフェース宣言をスキャン
        /// </summary>
        /// <param name="interfaceDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitInterfaceDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax interfaceDeclaration)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000051_01);
            // Interface names are stacked like class names. Accessors of interface properties,
            // which the accessor visitor records even without a body, are therefore named under
            // the interface.
            if (!this.flgInsideFunction)
            {
                var snm = interfaceDeclaration.Identifier.ValueText;
                snm = this.GetVerbatimName(snm, interfaceDeclaration.Identifier);

                this.addScopeList(snm);
            }

            base.VisitInterfaceDeclaration(interfaceDeclaration);

            if (!this.flgInsideFunction)
            {
                this.removeScopeList();
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000052_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// Event宣言をスキャン
        /// </summary>
        /// <param name="eventDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitEventDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.EventDeclarationSyntax eventDeclaration)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000053_01);
            // Event names also take a level on the stack, prefixed by the explicit interface name
            // when there is one, as in "INotify.Changed". The add and remove accessors then become
            // functions named under it.
            if (!this.flgInsideFunction)
            {
                var snm = eventDeclaration.Identifier.ValueText;
                snm = this.GetVerbatimName(snm, eventDeclaration.Identifier);

                if (eventDeclaration.ExplicitInterfaceSpecifier != null)
                {
                    snm = eventDeclaration.ExplicitInterfaceSpecifier.Name + "." + snm;
                }

                this.addScopeList(snm);

                // Opening commentLineList here makes VisitComment remember the lines of every
                // comment met while the event is walked. The accessor visitor later credits those
                // lines that fall inside its own body.
                commentLineList = new List<int>();
            }

            base.VisitEventDeclaration(eventDeclaration);

            if (!this.flgInsideFunction)
            {
                this.removeScopeList();
                // Clearing and nulling the list after the walk stops comments of later members
                // from being recorded. The list is created and removed under the same flag, so
                // both happen in the same call.
                commentLineList.Clear();
                commentLineList = null;
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000054_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// インデクサ宣言をスキャン
        /// </summary>
        /// <param name="indexerDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitIndexerDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.IndexerDeclarationSyntax indexerDeclaration)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000055_01);
            if (!this.flgInsideFunction)
            {
                // An indexer has no identifier, so the this keyword text is used as its name. With
                // an explicit interface the name becomes, for example, "IList.this", and the
                // indexer's accessors are named under it.
                string snm = indexerDeclaration.ThisKeyword.Text;
                snm = this.GetVerbatimName(snm, indexerDeclaration.ThisKeyword);

                if (indexerDeclaration.ExplicitInterfaceSpecifier != null)
                {
                    snm = indexerDeclaration.ExplicitInterfaceSpecifier.Name + "." + snm;
                }

                this.addScopeList(snm);

                // As with events, comment lines inside the indexer are collected so that its
                // accessors can credit them.
                commentLineList = new List<int>();
            }

            base.VisitIndexerDeclaration(indexerDeclaration);

            if (!this.flgInsideFunction)
            {
                this.removeScopeList();
                commentLineList.Clear();
                commentLineList = null;
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000056_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// プロパティ宣言をスキャン
        /// </summary>
        /// <param name="propertyDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitPropertyDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.PropertyDeclarationSyntax propertyDeclaration)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000057_01);
            if (!this.flgInsideFunction)
            {
                // Properties add a name level but no comment list, so get, set and init accessors
                // become records with names such as "Widget.Count.get".
                var snm = propertyDeclaration.Identifier.ValueText;
                snm = this.GetVerbatimName(snm, propertyDeclaration.Identifier);

                if (propertyDeclaration.ExplicitInterfaceSpecifier != null)
                {
                    snm = propertyDeclaration.ExplicitInterfaceSpecifier.Name + "." + snm;
                }

                this.addScopeList(snm);
            }

            base.VisitPropertyDeclaration(propertyDeclaration);

            if (!this.flgInsideFunction)
            {
                this.removeScopeList();
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000058_01);
        }

        /// <summary>
        /// 括弧展開
        /// </summary>
        /// <param name="list">引数リスト</param>
        /// <returns>括弧展開文字列</returns>
        private string GetParenthesis(System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> list)
        {
            // Builds a parameter string of types only, each padded with spaces and separated by
            // commas. For example, (int a, string b) gives "( int , string )", and an empty list
            // gives "( )". Only ParameterSyntax items contribute.
            string strParenthesis = "(";
            bool firstflg = true;
            if (list.Any())
            {
                foreach (var par in list.OfType<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax>())
                {
                    if (firstflg)
                    {
                        firstflg = false;
                    }
                    else
                    {
                        strParenthesis += ",";
                    }

                    // A parameter that has no type node still takes a slot in the string, written
                    // as "__arglist".
                    if (par.Type == null)
                    {
                        // params等
                        strParenthesis += " __arglist ";
                    }
                    else
                    {
                        strParenthesis += " " + par.Type.ToString() + " ";
                    }
                }
            }
            else
            {
                strParenthesis += " ";
            }

            return strParenthesis + ")";
        }

        /// <inheritdoc />
        /// <summary>
        /// コンストラクタ宣言をスキャン
        /// </summary>
        /// <param name="constructorDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitConstructorDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax constructorDeclaration)
        {
            // linenum holds the zero-based line of the declaration start, as Roslyn reports it,
            // and is used only in log messages.
            int linenum = 0;
            // flgouter records whether this call opened the record. flgInsideFunction is shared
            // with every nested visit, so only the call that raised it may close the record and
            // clear it.
            bool flgouter = false;

            NCMStructData.NCMFuncData parentFunctionStructData = null;
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000059_01);

            // 本文なしの場合、なにもしない
            if (!this.flgInsideFunction && constructorDeclaration.Body != null && !constructorDeclaration.Body.IsMissing)
            {
                // Only a constructor with a real block body opens a record, and only when no
                // function is open already. An expression-bodied constructor has no Body and a
                // missing body is excluded, so both are walked without a record and their tokens
                // are not counted.
                this.flgInsideFunction = true;
                flgouter = true;
                // Resetting flgFunctionBlock lets VisitBlock count the body's first block as the
                // function's base path.
                this.flgFunctionBlock = false;
                linenum = constructorDeclaration.GetLocation().GetLineSpan().StartLinePosition.Line;
                var snm = constructorDeclaration.Identifier.ValueText;
                snm = this.GetVerbatimName(snm, constructorDeclaration.Identifier);

                this.addScopeList(snm);

                // The record is created before the body walk, and during the walk the statement
                // visitors fetch the current record through functionGetData. nameFunc is read
                // after the push, so it ends with the constructor's own name, for example
                // "Widget.Widget".
                parentFunctionStructData = NCMCSParser.structdata.functionNewData(constructorDeclaration.GetLocation().GetLineSpan().StartLinePosition);
                parentFunctionStructData.nameFunc = getScopeNames();
                parentFunctionStructData.funcParams = GetParenthesis(constructorDeclaration.ParameterList.Parameters);
                parentFunctionStructData.FuncStartToken = constructorDeclaration.GetLocation().GetLineSpan().StartLinePosition;
                // cntFunctionBase counts the function itself once.
                parentFunctionStructData.cntFunctionBase++;

                NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000060_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000060_02 + parentFunctionStructData.nameFunc + Properties.Resources.MSG_LOG_ID_CS_00000060_03);
                // The per-line dictionary has to exist before the body is walked; otherwise
                // CountToken would drop every token.
                this.preLineCounter();
            }

            base.VisitConstructorDeclaration(constructorDeclaration);
            if (flgouter)
            {
                // The body range comes from the body node and is set after the walk. The
                // declaration's span is used when there is no body.
                parentFunctionStructData.BodyStartToken = (constructorDeclaration.Body == null) ? constructorDeclaration.GetLocation().GetLineSpan().StartLinePosition : constructorDeclaration.Body.GetLocation().GetLineSpan().StartLinePosition;
                parentFunctionStructData.BodyEndToken = (constructorDeclaration.Body == null) ? constructorDeclaration.GetLocation().GetLineSpan().EndLinePosition : constructorDeclaration.Body.GetLocation().GetLineSpan().EndLinePosition;

                // The order matters. The name is popped and the flag cleared so the next member
                // can open its own record. mainLineCounter then totals, logs and discards the line
                // dictionary before the summary line is written.
                this.removeScopeList();
                this.flgInsideFunction = false;
                this.mainLineCounter(parentFunctionStructData);
                NCMCSParser.structdata.dbugbufPrint(2, Properties.Resources.MSG_LOG_ID_CS_00000061_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000061_02 + parentFunctionStructData.nameFunc);
                // Summary log for the function: declaration line, body start and body end,
                // followed by the branch, cyclomatic and construct counters gathered during the
                // walk.
                NCMCSParser.structdata.dbugbufPrintLn(
                2,
                "(LINE:" + parentFunctionStructData.FuncStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyEndToken.Line.ToString() +
                        ",CYCLO:" + parentFunctionStructData.cntCyclo.ToString() +
                        ",CYCLOWC:" + parentFunctionStructData.cntCycloWC.ToString() +
                        ",BRANCHS:" + parentFunctionStructData.cntBranchs.ToString() +
                        ",CNDOPS:" + parentFunctionStructData.cntCndOps.ToString() +
                        ",FBase:" + parentFunctionStructData.cntFunctionBase.ToString() +
                        ",DoWhile:" + parentFunctionStructData.cntLoopsDoWhile.ToString() +
                        ",For:" + parentFunctionStructData.cntLoopsFor.ToString() +
                        ",If:" + parentFunctionStructData.cntConditionalIf.ToString() +
                        ",Switch:" + parentFunctionStructData.cntSelectionSwitch.ToString() +
                        ",Case:" + parentFunctionStructData.cntSelectionCase.ToString() +
                        ",Default:" + parentFunctionStructData.cntSelectionDefault.ToString() +
                        ",And/Or:" + parentFunctionStructData.cntLogicalAnd.ToString() +
                        ")");
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000063_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// デストラクタ宣言をスキャン
        /// </summary>
        /// <param name="destructorDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitDestructorDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax destructorDeclaration)
        {
            int linenum = 0;
            bool flgouter = false;

            NCMStructData.NCMFuncData parentFunctionStructData = null;

            Microsoft.CodeAnalysis.CSharp.Syntax.TypeDeclarationSyntax parentclass;
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000064_01);

            // 本文なしの場合はカウントなし
            if (!this.flgInsideFunction && destructorDeclaration.Body != null && !destructorDeclaration.Body.IsMissing)
            {
                this.flgInsideFunction = true;
                flgouter = true;
                this.flgFunctionBlock = false;
                linenum = destructorDeclaration.GetLocation().GetLineSpan().StartLinePosition.Line;
                // A destructor is named after its containing type when the parent is a type
                // declaration, otherwise after its own identifier. The "~" prefix is then added,
                // so inside class Foo the record is named "Foo.~Foo".
                parentclass = destructorDeclaration.Parent as Microsoft.CodeAnalysis.CSharp.Syntax.TypeDeclarationSyntax;
                string className = string.Empty;
                if (parentclass != null)
                {
                    className = parentclass.Identifier.ValueText;

                    className = this.GetVerbatimName(className, parentclass.Identifier);
                }
                else
                {
                    className = destructorDeclaration.Identifier.ValueText;
                    className = this.GetVerbatimName(className, destructorDeclaration.Identifier);
                }

                if (Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(destructorDeclaration.TildeToken) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.TildeToken)
                {
                    className = "~" + className;
                }

                this.addScopeList(className);

                parentFunctionStructData = NCMCSParser.structdata.functionNewData(destructorDeclaration.GetLocation().GetLineSpan().StartLinePosition);
                parentFunctionStructData.nameFunc = getScopeNames();
                // Destructors take no parameters, so the parameter string is fixed to the form
                // GetParenthesis gives for an empty list.
                parentFunctionStructData.funcParams = "( )";
                parentFunctionStructData.FuncStartToken = destructorDeclaration.GetLocation().GetLineSpan().StartLinePosition;
                parentFunctionStructData.cntFunctionBase++;

                NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000065_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000065_02 + parentFunctionStructData.nameFunc + Properties.Resources.MSG_LOG_ID_CS_00000065_03);
                this.preLineCounter();
            }

            base.VisitDestructorDeclaration(destructorDeclaration);
            if (flgouter)
            {
                parentFunctionStructData.BodyStartToken = (destructorDeclaration.Body == null) ? destructorDeclaration.GetLocation().GetLineSpan().StartLinePosition : destructorDeclaration.Body.GetLocation().GetLineSpan().StartLinePosition;
                parentFunctionStructData.BodyEndToken = (destructorDeclaration.Body == null) ? destructorDeclaration.GetLocation().GetLineSpan().EndLinePosition : destructorDeclaration.Body.GetLocation().GetLineSpan().EndLinePosition;
                this.removeScopeList();
                this.flgInsideFunction = false;
                this.mainLineCounter(parentFunctionStructData);
                NCMCSParser.structdata.dbugbufPrint(2, Properties.Resources.MSG_LOG_ID_CS_00000066_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000066_02 + parentFunctionStructData.nameFunc);

                NCMCSParser.structdata.dbugbufPrintLn(
                2,
                "(LINE:" + parentFunctionStructData.FuncStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyEndToken.Line.ToString() +
                        ",CYCLO:" + parentFunctionStructData.cntCyclo.ToString() +
                        ",CYCLOWC:" + parentFunctionStructData.cntCycloWC.ToString() +
                        ",BRANCHS:" + parentFunctionStructData.cntBranchs.ToString() +
                        ",CNDOPS:" + parentFunctionStructData.cntCndOps.ToString() +
                        ",FBase:" + parentFunctionStructData.cntFunctionBase.ToString() +
                        ",DoWhile:" + parentFunctionStructData.cntLoopsDoWhile.ToString() +
                        ",For:" + parentFunctionStructData.cntLoopsFor.ToString() +
                        ",If:" + parentFunctionStructData.cntConditionalIf.ToString() +
                        ",Switch:" + parentFunctionStructData.cntSelectionSwitch.ToString() +
                        ",Case:" + parentFunctionStructData.cntSelectionCase.ToString() +
                        ",Default:" + parentFunctionStructData.cntSelectionDefault.ToString() +
                        ",And/Or:" + parentFunctionStructData.cntLogicalAnd.ToString() +
                        ")");
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000068_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// メソッド宣言をスキャン
        /// </summary>
        /// <param name="methodDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitMethodDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.MethodDeclarationSyntax methodDeclaration)
        {
            int linenum = 0;
            bool flgouter = false;

            NCMStructData.NCMFuncData parentFunctionStructData = null;

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000069_01);

            // スコープ内ならカウントなし
            if (!this.flgInsideFunction)
            {
                // 本文なしの場合はカウントなし
                if ((methodDeclaration.Body != null && !methodDeclaration.Body.IsMissing) || methodDeclaration.ExpressionBody != null)
                {
                    // A method opens a record when it has a present block body or an expression
                    // body. Abstract, interface or partial declarations without either are walked
                    // with no record. An expression-bodied method gets its base path from
                    // VisitArrowExpressionClause instead of VisitBlock.
                    this.flgInsideFunction = true;
                    flgouter = true;
                    this.flgFunctionBlock = false;
                    linenum = methodDeclaration.GetLocation().GetLineSpan().StartLinePosition.Line;
                    var snm = methodDeclaration.Identifier.ValueText;
                    snm = this.GetVerbatimName(snm, methodDeclaration.Identifier);

                    // Explicit interface implementations carry the interface name, so void
                    // IDisposable.Dispose() in class Res is named "Res.IDisposable.Dispose".
                    if (methodDeclaration.ExplicitInterfaceSpecifier != null)
                    {
                        snm = methodDeclaration.ExplicitInterfaceSpecifier.Name + "." + snm;
                    }

                    this.addScopeList(snm);

                    parentFunctionStructData = NCMCSParser.structdata.functionNewData(methodDeclaration.GetLocation().GetLineSpan().StartLinePosition);
                    parentFunctionStructData.nameFunc = getScopeNames();
                    parentFunctionStructData.funcParams = GetParenthesis(methodDeclaration.ParameterList.Parameters);
                    parentFunctionStructData.FuncStartToken = methodDeclaration.GetLocation().GetLineSpan().StartLinePosition;
                    parentFunctionStructData.cntFunctionBase++;

                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000070_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000070_02 + parentFunctionStructData.nameFunc + Properties.Resources.MSG_LOG_ID_CS_00000070_03);
                    this.preLineCounter();
                }
            }

            // During the body walk, lambdas and local functions see flgInsideFunction already set.
            // Their statements, operators and lines are therefore counted in this method's record.
            base.VisitMethodDeclaration(methodDeclaration);
            if (flgouter)
            {
                // Unlike the constructor and operator visitors, this one takes the body range from
                // the whole declaration. BodyStartToken is thus the declaration's first line, and
                // the line span in the logs covers the signature too.
                parentFunctionStructData.BodyStartToken = methodDeclaration.GetLocation().GetLineSpan().StartLinePosition;
                parentFunctionStructData.BodyEndToken = methodDeclaration.GetLocation().GetLineSpan().EndLinePosition;
                this.removeScopeList();
                this.flgInsideFunction = false;
                this.mainLineCounter(parentFunctionStructData);
                NCMCSParser.structdata.dbugbufPrint(2, Properties.Resources.MSG_LOG_ID_CS_00000071_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000071_02 + parentFunctionStructData.nameFunc);

                NCMCSParser.structdata.dbugbufPrintLn(
                2,
                "(LINE:" + parentFunctionStructData.FuncStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyEndToken.Line.ToString() +
                        ",CYCLO:" + parentFunctionStructData.cntCyclo.ToString() +
                        ",CYCLOWC:" + parentFunctionStructData.cntCycloWC.ToString() +
                        ",BRANCHS:" + parentFunctionStructData.cntBranchs.ToString() +
                        ",CNDOPS:" + parentFunctionStructData.cntCndOps.ToString() +
                        ",FBase:" + parentFunctionStructData.cntFunctionBase.ToString() +
                        ",DoWhile:" + parentFunctionStructData.cntLoopsDoWhile.ToString() +
                        ",For:" + parentFunctionStructData.cntLoopsFor.ToString() +
                        ",If:" + parentFunctionStructData.cntConditionalIf.ToString() +
                        ",Switch:" + parentFunctionStructData.cntSelectionSwitch.ToString() +
                        ",Case:" + parentFunctionStructData.cntSelectionCase.ToString() +
                        ",Default:" + parentFunctionStructData.cntSelectionDefault.ToString() +
                        ",And/Or:" + parentFunctionStructData.cntLogicalAnd.ToString() +
                        ")");
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000073_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// アクセサ宣言をスキャン
        /// </summary>
        /// <param name="accessor">C# SymtaxNodeのtype</param>
        public override void VisitAccessorDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.AccessorDeclarationSyntax accessor)
        {
            int linenum = 0;
            bool flgouter = false;

            NCMStructData.NCMFuncData parentFunctionStructData = null;
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000074_01);
            // Any accessor met while no function is open starts a record, with no body check, so
            // auto accessors such as get; and set; each produce a record covering just the
            // accessor. Accessors do not raise cntFunctionBase, and their funcParams stays empty.
            if (!this.flgInsideFunction)
            {
                this.flgInsideFunction = true;
                flgouter = true;
                this.flgFunctionBlock = false;
                linenum = accessor.GetLocation().GetLineSpan().StartLinePosition.Line;

                string snm = string.Empty;
                // The keyword picks the scope name. A keyword outside the five handled kinds
                // leaves the name empty, and that empty name still takes a level on the stack.
                if (Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(accessor.Keyword) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.GetKeyword)
                {
                    snm = "get";
                }
                else if (Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(accessor.Keyword) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.SetKeyword)
                {
                    snm = "set";
                }
                else if (Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(accessor.Keyword) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.InitKeyword)
                {
                    snm = "init";
                }
                else if (Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(accessor.Keyword) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.AddKeyword)
                {
                    snm = "add";
                }
                else if (Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(accessor.Keyword) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.RemoveKeyword)
                {
                    snm = "remove";
                }

                this.addScopeList(snm);

                parentFunctionStructData = NCMCSParser.structdata.functionNewData(accessor.GetLocation().GetLineSpan().StartLinePosition);
                parentFunctionStructData.nameFunc = getScopeNames();
                parentFunctionStructData.funcParams = string.Empty;
                parentFunctionStructData.FuncStartToken = accessor.GetLocation().GetLineSpan().StartLinePosition;

                NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000075_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000075_02 + parentFunctionStructData.nameFunc + Properties.Resources.MSG_LOG_ID_CS_00000075_03);
                this.preLineCounter();
            }

            base.VisitAccessorDeclaration(accessor);
            if (flgouter)
            {
                // For an accessor without a block body, such as an auto accessor or one with an
                // expression body, the range falls back to the accessor's own span.
                parentFunctionStructData.BodyStartToken = (accessor.Body == null || accessor.Body.IsMissing) ? accessor.GetLocation().GetLineSpan().StartLinePosition : accessor.Body.GetLocation().GetLineSpan().StartLinePosition;
                parentFunctionStructData.BodyEndToken = (accessor.Body == null || accessor.Body.IsMissing) ? accessor.GetLocation().GetLineSpan().EndLinePosition : accessor.Body.GetLocation().GetLineSpan().EndLinePosition;

                // イベント/インデクサ宣言で記憶したコメント行の反映
                if (commentLineList != null)
                {
                    // Comment lines recorded by VisitComment during an event or indexer are
                    // credited here. A line counts only if it lies inside this accessor's body
                    // range and has no entry yet, so comments already counted by CountToken are
                    // not counted twice. This must run before mainLineCounter discards the
                    // dictionary.
                    foreach (int pc in commentLineList)
                    {
                        if ((pc >= parentFunctionStructData.BodyStartToken.Line) &&
                            (pc <= parentFunctionStructData.BodyEndToken.Line) &&
                            (!parentFunctionStructData.counterList.ContainsKey(pc)))
                        {
                            addTargetLine(ref parentFunctionStructData.counterList, pc);
                            parentFunctionStructData.counterList[pc].cntCloc++;
                        }
                    }
                }

                this.removeScopeList();
                this.flgInsideFunction = false;
                this.mainLineCounter(parentFunctionStructData);
                NCMCSParser.structdata.dbugbufPrint(2, Properties.Resources.MSG_LOG_ID_CS_00000076_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000076_02 + parentFunctionStructData.nameFunc);

                NCMCSParser.structdata.dbugbufPrintLn(
                2,
                "(LINE:" + parentFunctionStructData.FuncStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyEndToken.Line.ToString() +
                        ",CYCLO:" + parentFunctionStructData.cntCyclo.ToString() +
                        ",CYCLOWC:" + parentFunctionStructData.cntCycloWC.ToString() +
                        ",BRANCHS:" + parentFunctionStructData.cntBranchs.ToString() +
                        ",CNDOPS:" + parentFunctionStructData.cntCndOps.ToString() +
                        ",FBase:" + parentFunctionStructData.cntFunctionBase.ToString() +
                        ",DoWhile:" + parentFunctionStructData.cntLoopsDoWhile.ToString() +
                        ",For:" + parentFunctionStructData.cntLoopsFor.ToString() +
                        ",If:" + parentFunctionStructData.cntConditionalIf.ToString() +
                        ",Switch:" + parentFunctionStructData.cntSelectionSwitch.ToString() +
                        ",Case:" + parentFunctionStructData.cntSelectionCase.ToString() +
                        ",Default:" + parentFunctionStructData.cntSelectionDefault.ToString() +
                        ",And/Or:" + parentFunctionStructData.cntLogicalAnd.ToString() +
                        ")");
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000078_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// 変換演算子宣言をスキャン
        /// </summary>
        /// <param name="conversionOperatorDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitConversionOperatorDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.ConversionOperatorDeclarationSyntax conversionOperatorDeclaration)
        {
            int linenum = 0;
            bool flgouter = false;

            NCMStructData.NCMFuncData parentFunctionStructData = null;

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000079_01);

            // スコープ内ならカウントなし
            if (!this.flgInsideFunction)
            {
                // 本文なしの場合はカウントなし
                if (conversionOperatorDeclaration.Body != null && conversionOperatorDeclaration.Body.Statements != null || conversionOperatorDeclaration.ExpressionBody != null)
                {
                    // && binds tighter than ||, so the test above reads: a block body with a
                    // statement list, or an expression body. A conversion operator with neither is
                    // walked with no record.
                    this.flgInsideFunction = true;
                    flgouter = true;
                    this.flgFunctionBlock = false;
                    linenum = conversionOperatorDeclaration.GetLocation().GetLineSpan().StartLinePosition.Line;
                    // The name is "operator" plus the target type. Conversion operators always
                    // carry implicit or explicit, so the type branch is taken. GetText returns the
                    // type's text together with its trivia, so implicit operator int(Foo f) gives
                    // "operator int".
                    string snm = "operator";
                    snm = snm + ((Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(conversionOperatorDeclaration.ImplicitOrExplicitKeyword) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.ImplicitKeyword || Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(conversionOperatorDeclaration.ImplicitOrExplicitKeyword) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.ExplicitKeyword) ? " " + conversionOperatorDeclaration.Type.GetText() : " " + conversionOperatorDeclaration.OperatorKeyword.Text);
                    this.addScopeList(snm);

                    parentFunctionStructData = NCMCSParser.structdata.functionNewData(conversionOperatorDeclaration.GetLocation().GetLineSpan().StartLinePosition);
                    parentFunctionStructData.nameFunc = getScopeNames();
                    parentFunctionStructData.funcParams = GetParenthesis(conversionOperatorDeclaration.ParameterList.Parameters);
                    parentFunctionStructData.FuncStartToken = conversionOperatorDeclaration.GetLocation().GetLineSpan().StartLinePosition;
                    parentFunctionStructData.cntFunctionBase++;

                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000080_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000080_02 + parentFunctionStructData.nameFunc + Properties.Resources.MSG_LOG_ID_CS_00000080_03);
                    this.preLineCounter();
                }
            }

            base.VisitConversionOperatorDeclaration(conversionOperatorDeclaration);
            if (flgouter)
            {
                // The body range comes from the block body. An expression-bodied conversion has no
                // Body and uses the declaration's span instead.
                parentFunctionStructData.BodyStartToken = (conversionOperatorDeclaration.Body == null) ? conversionOperatorDeclaration.GetLocation().GetLineSpan().StartLinePosition : conversionOperatorDeclaration.Body.GetLocation().GetLineSpan().StartLinePosition;
                parentFunctionStructData.BodyEndToken = (conversionOperatorDeclaration.Body == null) ? conversionOperatorDeclaration.GetLocation().GetLineSpan().EndLinePosition : conversionOperatorDeclaration.Body.GetLocation().GetLineSpan().EndLinePosition;
                this.removeScopeList();
                this.flgInsideFunction = false;
                this.mainLineCounter(parentFunctionStructData);
                NCMCSParser.structdata.dbugbufPrint(2, Properties.Resources.MSG_LOG_ID_CS_00000081_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000081_02 + parentFunctionStructData.nameFunc);

                NCMCSParser.structdata.dbugbufPrintLn(
                2,
                "(LINE:" + parentFunctionStructData.FuncStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyEndToken.Line.ToString() +
                        ",CYCLO:" + parentFunctionStructData.cntCyclo.ToString() +
                        ",CYCLOWC:" + parentFunctionStructData.cntCycloWC.ToString() +
                        ",BRANCHS:" + parentFunctionStructData.cntBranchs.ToString() +
                        ",CNDOPS:" + parentFunctionStructData.cntCndOps.ToString() +
                        ",FBase:" + parentFunctionStructData.cntFunctionBase.ToString() +
                        ",DoWhile:" + parentFunctionStructData.cntLoopsDoWhile.ToString() +
                        ",For:" + parentFunctionStructData.cntLoopsFor.ToString() +
                        ",If:" + parentFunctionStructData.cntConditionalIf.ToString() +
                        ",Switch:" + parentFunctionStructData.cntSelectionSwitch.ToString() +
                        ",Case:" + parentFunctionStructData.cntSelectionCase.ToString() +
                        ",Default:" + parentFunctionStructData.cntSelectionDefault.ToString() +
                        ",And/Or:" + parentFunctionStructData.cntLogicalAnd.ToString() +
                        ")");
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000083_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// 演算子宣言をスキャン
        /// </summary>
        /// <param name="operatorDeclaration">C# SymtaxNodeのtype</param>
        public override void VisitOperatorDeclaration(Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax operatorDeclaration)
        {
            int linenum = 0;
            bool flgouter = false;

            NCMStructData.NCMFuncData parentFunctionStructData = null;
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000079_01);

            // スコープ内ならカウントなし
            if (!this.flgInsideFunction)
            {
                // 本文なしの場合はカウントなし
                if (operatorDeclaration.Body != null && operatorDeclaration.Body.Statements != null || operatorDeclaration.ExpressionBody != null)
                {
                    this.flgInsideFunction = true;
                    flgouter = true;
                    this.flgFunctionBlock = false;
                    linenum = operatorDeclaration.GetLocation().GetLineSpan().StartLinePosition.Line;
                    string snm = "operator";
                    // For an ordinary operator the token is the symbol itself, so the name
                    // becomes, for example, "operator +" or "operator ==". The return-type branch
                    // applies only when the token is the implicit or explicit keyword. The log
                    // messages here are shared with the conversion operator visitor.
                    snm = snm + ((Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(operatorDeclaration.OperatorToken) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.ImplicitKeyword || Microsoft.CodeAnalysis.CSharp.CSharpExtensions.Kind(operatorDeclaration.OperatorToken) == Microsoft.CodeAnalysis.CSharp.SyntaxKind.ExplicitKeyword) ? " " + operatorDeclaration.ReturnType.ToString() : " " + operatorDeclaration.OperatorToken.Text);
                    this.addScopeList(snm);

                    parentFunctionStructData = NCMCSParser.structdata.functionNewData(operatorDeclaration.GetLocation().GetLineSpan().StartLinePosition);
                    parentFunctionStructData.nameFunc = getScopeNames();
                    parentFunctionStructData.funcParams = GetParenthesis(operatorDeclaration.ParameterList.Parameters);
                    parentFunctionStructData.FuncStartToken = operatorDeclaration.GetLocation().GetLineSpan().StartLinePosition;
                    parentFunctionStructData.cntFunctionBase++;

                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000080_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000080_02 + parentFunctionStructData.nameFunc + Properties.Resources.MSG_LOG_ID_CS_00000080_03);
                    this.preLineCounter();
                }
            }

            base.VisitOperatorDeclaration(operatorDeclaration);
            if (flgouter)
            {
                parentFunctionStructData.BodyStartToken = (operatorDeclaration.Body == null) ? operatorDeclaration.GetLocation().GetLineSpan().StartLinePosition : operatorDeclaration.Body.GetLocation().GetLineSpan().StartLinePosition;
                parentFunctionStructData.BodyEndToken = (operatorDeclaration.Body == null) ? operatorDeclaration.GetLocation().GetLineSpan().EndLinePosition : operatorDeclaration.Body.GetLocation().GetLineSpan().EndLinePosition;
                this.removeScopeList();
                this.flgInsideFunction = false;
                this.mainLineCounter(parentFunctionStructData);
                NCMCSParser.structdata.dbugbufPrint(2, Properties.Resources.MSG_LOG_ID_CS_00000081_01 + linenum.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000081_02 + parentFunctionStructData.nameFunc);

                NCMCSParser.structdata.dbugbufPrintLn(
                2,
                "(LINE:" + parentFunctionStructData.FuncStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyStartToken.Line.ToString() +
                        "-" + parentFunctionStructData.BodyEndToken.Line.ToString() +
                        ",CYCLO:" + parentFunctionStructData.cntCyclo.ToString() +
                        ",CYCLOWC:" + parentFunctionStructData.cntCycloWC.ToString() +
                        ",BRANCHS:" + parentFunctionStructData.cntBranchs.ToString() +
                        ",CNDOPS:" + parentFunctionStructData.cntCndOps.ToString() +
                        ",FBase:" + parentFunctionStructData.cntFunctionBase.ToString() +
                        ",DoWhile:" + parentFunctionStructData.cntLoopsDoWhile.ToString() +
                        ",For:" + parentFunctionStructData.cntLoopsFor.ToString() +
                        ",If:" + parentFunctionStructData.cntConditionalIf.ToString() +
                        ",Switch:" + parentFunctionStructData.cntSelectionSwitch.ToString() +
                        ",Case:" + parentFunctionStructData.cntSelectionCase.ToString() +
                        ",Default:" + parentFunctionStructData.cntSelectionDefault.ToString() +
                        ",And/Or:" + parentFunctionStructData.cntLogicalAnd.ToString() +
                        ")");
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000083_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// ブロック("{"と"}"で囲まれた部分)をスキャン
        /// </summary>
        /// <param name="blockStatement">C# SymtaxNodeのtype</param>
        public override void VisitBlock(Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax blockStatement)
        {
            NCMStructData.NCMFuncData parentFunctionStructData = null;
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000084_01);

            // 関数が確定したとき、関数本体のブロックのみカウント
            if (this.flgInsideFunction)
            {
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // Only the first block after a record opens is counted, as the function's base
                    // path: one branch and one step of each cyclomatic count. Later blocks,
                    // including those of nested statements, lambdas or local functions, are only
                    // logged. A method whose body holds a single if therefore gains 2 in cntCyclo:
                    // one from its body block and one from the if.
                    if (!this.flgFunctionBlock)
                    {
                        parentFunctionStructData.cntBranchs++;
                        parentFunctionStructData.cntCyclo++;
                        parentFunctionStructData.cntCycloWC++;

                        this.flgFunctionBlock = true;
                    }

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000085_01 +
                    blockStatement.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000085_02 +
                    blockStatement.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000085_03 +
                    blockStatement.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000085_04);
                }
                else
                {
                    // A function is flagged open but no record is current, so the block is only
                    // logged and walked.
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000086_01);
                }
            }

            base.VisitBlock(blockStatement);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000087_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// foreach文をスキャン
        /// </summary>
        /// <param name="foreachStatement">C# SymtaxNodeのtype</param>
        public override void VisitForEachStatement(Microsoft.CodeAnalysis.CSharp.Syntax.ForEachStatementSyntax foreachStatement)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000088_01);

            // 関数が確定したときかつ、条件判定処理中でない場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                // Loop and decision visitors count only while a function is open and no condition
                // pass is running. Conditions of if, for, while, do, switch and case are walked
                // twice: first with flgBranchCondition raised, counting only && and ||, then by
                // the base walk with the flag down, counting everything else. A foreach inside a
                // lambda in an if condition is therefore counted once, on the second pass.
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // foreach is counted together with for loops and adds one branch and one step
                    // to both cyclomatic counts. Its collection expression gets no condition pass,
                    // so && or || written there is not counted.
                    parentFunctionStructData.cntLoopsFor++;
                    parentFunctionStructData.cntBranchs++;
                    parentFunctionStructData.cntCyclo++;
                    parentFunctionStructData.cntCycloWC++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000089_01 +
                    foreachStatement.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000089_02 +
                    foreachStatement.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000089_03 +
                    foreachStatement.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000089_04);

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, foreachStatement.GetLocation().GetLineSpan().StartLinePosition.Line);
                    // The loop mark goes on the statement's first line, which addTargetLine has
                    // just made sure exists, so the indexer finds an entry.
                    parentFunctionStructData.counterList[foreachStatement.GetLocation().GetLineSpan().StartLinePosition.Line].cntLoopsFor++;
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000090_01);
                }
            }

            base.VisitForEachStatement(foreachStatement);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000091_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// for文をスキャン
        /// </summary>
        /// <param name="forStatement">C# SymtaxNodeのtype</param>
        public override void VisitForStatement(Microsoft.CodeAnalysis.CSharp.Syntax.ForStatementSyntax forStatement)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000092_01);

            // 関数が確定したときかつ、条件判定処理中でない場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // A for loop raises the same counters as foreach: one loop, one branch and one
                    // step of each cyclomatic count.
                    parentFunctionStructData.cntLoopsFor++;
                    parentFunctionStructData.cntBranchs++;
                    parentFunctionStructData.cntCyclo++;
                    parentFunctionStructData.cntCycloWC++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000093_01 +
                    forStatement.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000093_02 +
                    forStatement.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000093_03 +
                    forStatement.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000093_04);

                    // 条件式の処理
                    this.flgBranchCondition = true;
                    // The condition may be absent, as in for(;;); the loop is still counted, just
                    // without a condition pass. With a condition such as i < n && ok, the && is
                    // counted during this pass.
                    if (forStatement.Condition != null)
                    {
                        forStatement.Condition.Accept(this);
                    }

                    // The flag was false on entry, so lowering it restores the previous state
                    // before the base walk visits the condition again for the other counters.
                    this.flgBranchCondition = false;

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, forStatement.GetLocation().GetLineSpan().StartLinePosition.Line);
                    parentFunctionStructData.counterList[forStatement.GetLocation().GetLineSpan().StartLinePosition.Line].cntLoopsFor++;
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000094_01);
                }
            }

            base.VisitForStatement(forStatement);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000095_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// switch文をスキャン
        /// </summary>
        /// <param name="switchStatement">C# SymtaxNodeのtype</param>
        public override void VisitSwitchStatement(Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax switchStatement)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000096_01);
            NCMStructData.NCMFuncData parentFunctionStructData = null;

            // 関数が確定したときかつ、条件判定処理中でない場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // A switch adds to cntCyclo but not to cntBranchs or cntCycloWC; each case
                    // label adds to those two instead. A switch with three case labels thus raises
                    // cntCyclo by 1 and cntCycloWC and cntBranchs by 3, and a default label raises
                    // neither.
                    parentFunctionStructData.cntSelectionSwitch++;
                    parentFunctionStructData.cntCyclo++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000097_01 +
                    switchStatement.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000097_02 +
                    switchStatement.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000097_03 +
                    switchStatement.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000097_04);

                    // 条件式の処理
                    this.flgBranchCondition = true;
                    // The governing expression gets a condition pass, so && and || inside it count
                    // as condition operators.
                    switchStatement.Expression.Accept(this);

                    this.flgBranchCondition = false;

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, switchStatement.GetLocation().GetLineSpan().StartLinePosition.Line);
                    parentFunctionStructData.counterList[switchStatement.GetLocation().GetLineSpan().StartLinePosition.Line].cntSelectionSwitch++;
                }
                else
                {
                    // 関数が無い場合のスタートアップ状態
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000098_01);
                }
            }

            base.VisitSwitchStatement(switchStatement);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000099_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// switch文のcase句をスキャン
        /// </summary>
        /// <param name="caseLabel">C# SymtaxNodeのtype</param>
        public override void VisitCaseSwitchLabel(Microsoft.CodeAnalysis.CSharp.Syntax.CaseSwitchLabelSyntax caseLabel)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000100_01);

            // 関数が確定したときかつ、条件判定処理中でない場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // A label with no value is counted as a default and adds nothing to branches
                    // or cyclomatic counts. A label with a value adds one case, one branch and one
                    // cntCycloWC step, but no cntCyclo step, since the switch itself took that
                    // one.
                    if (caseLabel.Value == null)
                    {
                        parentFunctionStructData.cntSelectionDefault++;
                    }
                    else
                    {
                        parentFunctionStructData.cntSelectionCase++;
                        parentFunctionStructData.cntBranchs++;
                        parentFunctionStructData.cntCycloWC++;

                        // 条件式の処理
                        this.flgBranchCondition = true;
                        // The case value gets its own condition pass, so && and || inside it are
                        // counted.
                        if (caseLabel.Value != null)
                        {
                            caseLabel.Value.Accept(this);
                        }

                        this.flgBranchCondition = false;
                    }

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000101_01 +
                    caseLabel.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000101_02 +
                    caseLabel.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000101_03 +
                    caseLabel.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000101_04);

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, caseLabel.GetLocation().GetLineSpan().StartLinePosition.Line);
                    // The per-line table marks the label's line as default or case using the same
                    // value test as above.
                    if (caseLabel.Value == null)
                    {
                        parentFunctionStructData.counterList[caseLabel.GetLocation().GetLineSpan().StartLinePosition.Line].cntSelectionDefault++;
                    }
                    else
                    {
                        parentFunctionStructData.counterList[caseLabel.GetLocation().GetLineSpan().StartLinePosition.Line].cntSelectionCase++;
                    }
                }
                else
                {
                    // 関数が無い場合のスタートアップ状態
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000102_01);
                }
            }

            // The base walk reaches the value a second time with the flag down, and that is where
            // ?:, ?. and ?? inside it are counted.
            base.VisitCaseSwitchLabel(caseLabel);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000103_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// do while文をスキャン
        /// </summary>
        /// <param name="doWhileStatement">C# SymtaxNodeのtype</param>
        public override void VisitDoStatement(Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax doWhileStatement)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000104_01);

            // 関数が確定したときかつ、条件判定処理中でない場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // do-while and while loops share cntLoopsDoWhile, and each adds one branch and
                    // one step of both cyclomatic counts. The condition after the body gets the
                    // same condition pass as the other statements.
                    parentFunctionStructData.cntLoopsDoWhile++;
                    parentFunctionStructData.cntBranchs++;
                    parentFunctionStructData.cntCyclo++;
                    parentFunctionStructData.cntCycloWC++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000105_01 +
                    doWhileStatement.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000105_02 +
                    doWhileStatement.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000105_03 +
                    doWhileStatement.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000105_04);

                    // 条件式の処理
                    this.flgBranchCondition = true;
                    if (doWhileStatement.Condition != null)
                    {
                        doWhileStatement.Condition.Accept(this);
                    }

                    this.flgBranchCondition = false;

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, doWhileStatement.GetLocation().GetLineSpan().StartLinePosition.Line);
                    parentFunctionStructData.counterList[doWhileStatement.GetLocation().GetLineSpan().StartLinePosition.Line].cntLoopsDoWhile++;
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000106_01);
                }
            }

            base.VisitDoStatement(doWhileStatement);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000107_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// while文をスキャン
        /// </summary>
        /// <param name="whileStatement">C# SymtaxNodeのtype</param>
        public override void VisitWhileStatement(Microsoft.CodeAnalysis.CSharp.Syntax.WhileStatementSyntax whileStatement)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000108_01);

            // 関数が確定したときかつ、条件判定処理中でない場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // A while loop is counted exactly like do-while, in the same function counter
                    // and the same per-line column.
                    parentFunctionStructData.cntLoopsDoWhile++;
                    parentFunctionStructData.cntBranchs++;
                    parentFunctionStructData.cntCyclo++;
                    parentFunctionStructData.cntCycloWC++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000109_01 +
                    whileStatement.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000109_02 +
                    whileStatement.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000109_03 +
                    whileStatement.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000109_04);

                    // 条件式の処理
                    this.flgBranchCondition = true;
                    if (whileStatement.Condition != null)
                    {
                        whileStatement.Condition.Accept(this);
                    }

                    this.flgBranchCondition = false;

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, whileStatement.GetLocation().GetLineSpan().StartLinePosition.Line);
                    parentFunctionStructData.counterList[whileStatement.GetLocation().GetLineSpan().StartLinePosition.Line].cntLoopsDoWhile++;
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000110_01);
                }
            }

            base.VisitWhileStatement(whileStatement);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000111_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// if文をスキャン
        /// </summary>
        /// <param name="ifElseStatement">C# SymtaxNodeのtype</param>
        public override void VisitIfStatement(Microsoft.CodeAnalysis.CSharp.Syntax.IfStatementSyntax ifElseStatement)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000112_01);

            // 関数が確定したときかつ、条件判定処理中でない場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // Each if counts once, including an else-if, whose nested IfStatement is
                    // visited on its own; a plain else adds nothing. An if, else if, else chain
                    // therefore adds 2 to cntConditionalIf, cntBranchs, cntCyclo and cntCycloWC.
                    parentFunctionStructData.cntConditionalIf++;
                    parentFunctionStructData.cntBranchs++;
                    parentFunctionStructData.cntCyclo++;
                    parentFunctionStructData.cntCycloWC++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000113_01 +
                    ifElseStatement.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000113_02 +
                    ifElseStatement.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000113_03 +
                    ifElseStatement.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000113_04);

                    // 条件式の処理
                    this.flgBranchCondition = true;
                    if (ifElseStatement.Condition != null)
                    {
                        // The condition pass counts && and ||. For if (a && b || c), the two
                        // binary nodes raise cntLogicalAnd and cntBranchs by 2 while the
                        // cyclomatic counts stay as they are.
                        ifElseStatement.Condition.Accept(this);
                    }

                    this.flgBranchCondition = false;

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, ifElseStatement.GetLocation().GetLineSpan().StartLinePosition.Line);
                    parentFunctionStructData.counterList[ifElseStatement.GetLocation().GetLineSpan().StartLinePosition.Line].cntConditionalIf++;
                }
                else
                {
                    // 関数が無い場合のスタートアップ状態
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000114_01);
                }
            }

            // The base walk visits the condition again with the flag down, then the statement and
            // the else clause, where nested if statements are counted by their own visits.
            base.VisitIfStatement(ifElseStatement);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000115_01);
        }

        /// <summary>
        /// デバッグログの出力を行う内部ルーチン
        /// </summary>
        /// <param name="binaryOperatorExpression">C# SymtaxNodeのtype</param>
        public void PrintDebugLines(Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax binaryOperatorExpression)
        {
            // Logs the operator's kind and its zero-based start line and column after an operator
            // has just been counted.
            NCMCSParser.structdata.dbugbufPrintLn(
            2,
            Properties.Resources.MSG_LOG_ID_CS_00000117_01 +
            binaryOperatorExpression.Kind().ToString() + Properties.Resources.MSG_LOG_ID_CS_00000117_02 +
            binaryOperatorExpression.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
            Properties.Resources.MSG_LOG_ID_CS_00000117_03 +
            binaryOperatorExpression.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000117_04);
        }

        /// <inheritdoc />
        /// <summary>
        /// 二項演算子のスキャン
        /// </summary>
        /// <param name="binaryOperatorExpression">C# SymtaxNodeのtype</param>
        public override void VisitBinaryExpression(Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax binaryOperatorExpression)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000116_01);

            // 関数が確定したときの処理
            if (this.flgInsideFunction)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    var kind = binaryOperatorExpression.Kind();
                    // ?? counts as an inline condition only outside condition passes, so one
                    // inside an if condition is counted once, on the base walk. It raises
                    // cntInlinedIf and cntCndOps but no branch or cyclomatic count.
                    switch (kind)
                    {
                        // ??演算子の判定
                        case Microsoft.CodeAnalysis.CSharp.SyntaxKind.CoalesceExpression:

                            // 条件式以外の場合
                            if (!this.flgBranchCondition)
                            {
                                // インライン条件
                                parentFunctionStructData.cntInlinedIf++;
                                parentFunctionStructData.cntCndOps++;

                                // data get
                                addTargetLine(ref parentFunctionStructData.counterList, binaryOperatorExpression.GetLocation().GetLineSpan().StartLinePosition.Line);
                                parentFunctionStructData.counterList[binaryOperatorExpression.GetLocation().GetLineSpan().StartLinePosition.Line].cntCndOps++;

                                // 計測ログ
                                this.PrintDebugLines(binaryOperatorExpression);
                            }

                            break;

                        // AND, ORの判定
                        case Microsoft.CodeAnalysis.CSharp.SyntaxKind.LogicalAndExpression:
                        // && and || count only during the condition pass of if, for, while, do,
                        // switch or case, so bool ok = a && b; on its own adds nothing. Each
                        // operator node counts once, and the base walk below visits both operands,
                        // so a && b && c gives 2.
                        case Microsoft.CodeAnalysis.CSharp.SyntaxKind.LogicalOrExpression:

                            // &&, ||条件式の処理
                            if (this.flgBranchCondition)
                            {
                                parentFunctionStructData.cntLogicalAnd++;
                                parentFunctionStructData.cntBranchs++;

                                // data get
                                addTargetLine(ref parentFunctionStructData.counterList, binaryOperatorExpression.GetLocation().GetLineSpan().StartLinePosition.Line);
                                parentFunctionStructData.counterList[binaryOperatorExpression.GetLocation().GetLineSpan().StartLinePosition.Line].cntLogicalAnd++;

                                // 計測ログ
                                this.PrintDebugLines(binaryOperatorExpression);
                            }

                            break;
                    }
                }
                else
                {
                    // 関数が無い場合のスタートアップ状態
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000118_01);
                }
            }

            // The base walk runs in every case, so operators and lambdas nested in the operands
            // are visited too.
            base.VisitBinaryExpression(binaryOperatorExpression);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000119_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// 条件アクセス演算子スキャン
        /// </summary>
        /// <param name="conditionalAccessExpression">C# SymtaxNodeのtype</param>
        public override void VisitConditionalAccessExpression(Microsoft.CodeAnalysis.CSharp.Syntax.ConditionalAccessExpressionSyntax conditionalAccessExpression)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000120_01);

            // 関数が確定したときの処理
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // a?.b counts as an inline condition only outside condition passes, raising
                    // cntInlinedIf, cntCndOps and the per-line CND column but no branch or
                    // cyclomatic count. Inside an if condition it is therefore counted once, on
                    // the base walk.
                    parentFunctionStructData.cntInlinedIf++;
                    parentFunctionStructData.cntCndOps++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000121_01 +
                    conditionalAccessExpression.Expression + Properties.Resources.MSG_LOG_ID_CS_00000121_02 +
                    conditionalAccessExpression.WhenNotNull + Properties.Resources.MSG_LOG_ID_CS_00000121_03 +
                    conditionalAccessExpression.WhenNotNull + Properties.Resources.MSG_LOG_ID_CS_00000121_04 +
                    conditionalAccessExpression.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000121_05 +
                    conditionalAccessExpression.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000121_06);

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, conditionalAccessExpression.GetLocation().GetLineSpan().StartLinePosition.Line);
                    parentFunctionStructData.counterList[conditionalAccessExpression.GetLocation().GetLineSpan().StartLinePosition.Line].cntCndOps++;
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000122_01);
                }
            }

            base.VisitConditionalAccessExpression(conditionalAccessExpression);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000123_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// 条件演算子スキャン
        /// </summary>
        /// <param name="conditionalExpression">C# SymtaxNodeのtype</param>
        public override void VisitConditionalExpression(Microsoft.CodeAnalysis.CSharp.Syntax.ConditionalExpressionSyntax conditionalExpression)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000120_01);

            // 関数が確定したときで、条件式処理以外の場合
            if (this.flgInsideFunction && !this.flgBranchCondition)
            {
                NCMStructData.NCMFuncData parentFunctionStructData = null;
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // The ?: operator is counted like ?. and ??: once, outside condition passes,
                    // as an inline condition with no cyclomatic step. Its log message ids are
                    // shared with VisitConditionalAccessExpression.
                    parentFunctionStructData.cntInlinedIf++;
                    parentFunctionStructData.cntCndOps++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000121_01 +
                    conditionalExpression.Condition + Properties.Resources.MSG_LOG_ID_CS_00000121_02 +
                    conditionalExpression.WhenTrue + Properties.Resources.MSG_LOG_ID_CS_00000121_03 +
                    conditionalExpression.WhenFalse + Properties.Resources.MSG_LOG_ID_CS_00000121_04 +
                    conditionalExpression.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000121_05 +
                    conditionalExpression.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000121_06);

                    // data get
                    addTargetLine(ref parentFunctionStructData.counterList, conditionalExpression.GetLocation().GetLineSpan().StartLinePosition.Line);
                    parentFunctionStructData.counterList[conditionalExpression.GetLocation().GetLineSpan().StartLinePosition.Line].cntCndOps++;
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000122_01);
                }
            }

            base.VisitConditionalExpression(conditionalExpression);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000123_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// リテラル式のスキャン
        /// </summary>
        /// <param name="nullReferenceExpression">C# SymtaxNodeのtype</param>
        public override void VisitLiteralExpression(Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax nullReferenceExpression)
        {
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000126_01);

            // The base walk runs first and already passes the literal's token through VisitToken,
            // so the literal's lines get a second effective count below. That changes nothing,
            // because mainLineCounter only tests for non-zero.
            base.VisitLiteralExpression(nullReferenceExpression);

            // 関数が確定したとき
            if (this.flgInsideFunction)
            {
                var data = new TokenData(
                string.Empty,
                nullReferenceExpression.GetType().ToString(),
                nullReferenceExpression.Kind(),
                nullReferenceExpression.GetLocation().GetLineSpan().StartLinePosition,
                nullReferenceExpression.GetLocation().GetLineSpan().EndLinePosition);

                CountToken(data);
            }

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000127_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// 式が本体の構文のスキャン(メソッド、プロパティなど)
        /// </summary>
        /// <param name="expressionBodiedRepresentation">C# SymtaxNodeのtype</param>
        public override void VisitArrowExpressionClause(Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax expressionBodiedRepresentation)
        {
            NCMStructData.NCMFuncData parentFunctionStructData = null;
            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000128_01);

            // 関数が確定したとき
            if (this.flgInsideFunction)
            {
                parentFunctionStructData = NCMCSParser.structdata.functionGetData();
                if (parentFunctionStructData != null)
                {
                    // An expression body gives the function its base path, as the first block does
                    // for a block body: one branch and one step of each cyclomatic count. Any
                    // arrow clause met while a function is open counts, including one belonging to
                    // a local function. A property written as int X => 1; has no accessor, so no
                    // record is open and nothing is counted.
                    parentFunctionStructData.cntCyclo++;
                    parentFunctionStructData.cntCycloWC++;
                    parentFunctionStructData.cntBranchs++;

                    NCMCSParser.structdata.dbugbufPrintLn(
                    2,
                    Properties.Resources.MSG_LOG_ID_CS_00000129_01 +
                    expressionBodiedRepresentation.Kind().ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000129_02 +
                    expressionBodiedRepresentation.GetLocation().GetLineSpan().StartLinePosition.Line.ToString() +
                    Properties.Resources.MSG_LOG_ID_CS_00000129_03 +
                    expressionBodiedRepresentation.GetLocation().GetLineSpan().StartLinePosition.Character.ToString() + Properties.Resources.MSG_LOG_ID_CS_00000129_04);
                }
                else
                {
                    NCMCSParser.structdata.dbugbufPrintLn(2, Properties.Resources.MSG_LOG_ID_CS_00000130_01);
                }
            }

            base.VisitArrowExpressionClause(expressionBodiedRepresentation);

            NCMCSParser.structdata.dbugbufPrintLn(3, Properties.Resources.MSG_LOG_ID_CS_00000131_01);
        }

        /// <inheritdoc />
        /// <summary>
        /// 空文スキャン
        /// </summary>
        /// <param name="emptyStatement">C# SymtaxNodeのtype</param>
        public override void VisitEmptyStatement(Microsoft.CodeAnalysis.CSharp.Syntax.EmptyStatementSyntax emptyStatement)
        {
            // A lone semicolon counts as effective code on its line through CountToken's default
            // case. CountToken drops it when no dictionary is open. The base walk then passes the
            // semicolon token through VisitToken as well.
            TokenData emptyData = null;
            emptyData = new TokenData(
            string.Empty,
            emptyStatement.GetType().ToString(),
            emptyStatement.Kind(),
            emptyStatement.GetLocation().GetLineSpan().StartLinePosition,
            emptyStatement.GetLocation().GetLineSpan().EndLinePosition);

            // callback
            CountToken(emptyData);

            base.VisitEmptyStatement(emptyStatement);
        }

        /// <inheritdoc />
        /// <summary>
        /// トークンのスキャン
        /// </summary>
        /// <param name="token">C# SyntaxToken</param>
        public override void VisitToken(Microsoft.CodeAnalysis.SyntaxToken token)
        {
            // 補間文字列内の開き括弧・閉じ括弧は計測対象外
            if ((token.RawKind == (int)Microsoft.CodeAnalysis.CSharp.SyntaxKind.OpenBraceToken || token.RawKind == (int)Microsoft.CodeAnalysis.CSharp.SyntaxKind.CloseBraceToken) && token.Parent.RawKind == (int)Microsoft.CodeAnalysis.CSharp.SyntaxKind.Interpolation)
            {
                // Braces of an interpolation such as $"{x}" are not block braces, so they are kept
                // out of nesting and line counts. The early return also skips base.VisitToken, so
                // trivia attached to those braces is not visited.
                return;
            }

            // Every other token becomes a TokenData with empty text and its own kind, counted on
            // each line it spans. The kind picks the bucket in CountToken: braces change the
            // nesting level, and everything else counts as code.
            var data = new TokenData(
            string.Empty,
            token.GetType().ToString(),
            token.Kind(),
            token.GetLocation().GetLineSpan().StartLinePosition,
            token.GetLocation().GetLineSpan().EndLinePosition);

            this.CountToken(data);

            // base.VisitToken then walks the token's leading and trailing trivia, because the
            // walker was built with StructuredTrivia depth. This is how comments, disabled text
            // and directives reach VisitTrivia, and it means a token is counted before its own
            // trivia.
            base.VisitToken(token);
        }

        /// <inheritdoc />
        /// <summary>
        /// プリミティブ型名のスキャン
        /// </summary>
        /// <param name="primitiveType">C# SymtaxNodeのtype</param>
        public override void VisitPredefinedType(Microsoft.CodeAnalysis.CSharp.Syntax.PredefinedTypeSyntax primitiveType)
        {
            // Keywords such as int or string are passed with their text and with RoleName set to
            // the predefined-type kind name. Because that is not the doc-comment kind, CountToken
            // uses the plain span. The base walk also counts the keyword token itself.
            var data = new TokenData(
            primitiveType.GetText().ToString(),
            primitiveType.GetType().ToString(),
            primitiveType.Kind(),
            primitiveType.GetLocation().GetLineSpan().StartLinePosition,
            primitiveType.GetLocation().GetLineSpan().EndLinePosition);

            data.RoleName = primitiveType.Kind().ToString();

            this.CountToken(data);

            base.VisitPredefinedType(primitiveType);
        }

        /// <summary>
        /// コメント専用処理
        /// コメントのスキャン(トリビアと呼ばれるデータ)
        /// </summary>
        /// <param name="comment">C# SymtaxNodeのtype</param>
        public void VisitComment(Microsoft.CodeAnalysis.SyntaxTrivia comment)
        {
            // Called from VisitTrivia for the five comment kinds. The comment's full text and kind
            // are passed on, and the kind sends it to the comment bucket in CountToken, which
            // counts each line of the comment once.
            TokenData commentData = null;
            commentData = new TokenData(
            comment.ToString(),
            comment.GetType().ToString(),
            comment.Kind(),
            comment.GetLocation().GetLineSpan().StartLinePosition,
            comment.GetLocation().GetLineSpan().EndLinePosition);

            commentData.ItemType = comment.Kind().ToString();

            // callback
            var commentspan = comment.GetLocation().GetLineSpan();
            // While an event or indexer declaration is being walked, every line the comment spans
            // is remembered, whether or not a record is open. The accessor visitor can then credit
            // the lines that fall inside its own body range.
            if (commentLineList != null)
            {
                for (int cmLine = commentspan.StartLinePosition.Line; cmLine <= commentspan.EndLinePosition.Line; cmLine++)
                {
                    commentLineList.Add(cmLine);
                }
            }

            this.CountToken(commentData);
        }

        ///
        /// <inheritdoc />
        /// <summary>
        /// #if
        /// </summary>
        /// <param name="ifDirective">C# SymtaxNodeのtype</param>
        public override void VisitIfDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.IfDirectiveTriviaSyntax ifDirective)
        {
            // Each directive visitor passes the whole directive text and its kind and copies
            // IsActive into PpTake. CountToken counts an active directive as one effective line
            // and marks an inactive one as skipped. These overrides do not call the base method,
            // so the directive's inner tokens, such as # and the keyword, are not visited or
            // counted separately.
            TokenData ifData = null;
            ifData = new TokenData(
            ifDirective.ToString(),
            ifDirective.GetType().ToString(),
            ifDirective.Kind(),
            ifDirective.GetLocation().GetLineSpan().StartLinePosition,
            ifDirective.GetLocation().GetLineSpan().EndLinePosition);

            ifData.ItemType = ifDirective.GetType().ToString();
            // IsActive is false for a directive that sits inside a region an enclosing condition
            // has already excluded.
            ifData.PpTake = ifDirective.IsActive;

            // callback
            CountToken(ifData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #elif
        /// </summary>
        /// <param name="elifDirective">C# SymtaxNodeのtype</param>
        public override void VisitElifDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.ElifDirectiveTriviaSyntax elifDirective)
        {
            // IsActive is copied here, not BranchTaken, so an #elif whose condition is false still
            // counts as an effective line whenever it is evaluated. The lines of its untaken
            // branch arrive separately as disabled text.
            TokenData elifData = null;
            elifData = new TokenData(
            elifDirective.ToString(),
            elifDirective.GetType().ToString(),
            elifDirective.Kind(),
            elifDirective.GetLocation().GetLineSpan().StartLinePosition,
            elifDirective.GetLocation().GetLineSpan().EndLinePosition);

            elifData.ItemType = elifDirective.GetType().ToString();
            elifData.PpTake = elifDirective.IsActive;

            // callback
            CountToken(elifData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #else
        /// </summary>
        /// <param name="elseDirective">C# SymtaxNodeのtype</param>
        public override void VisitElseDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.ElseDirectiveTriviaSyntax elseDirective)
        {
            // #else follows the same rule. Its own line counts as code when evaluated, while the
            // lines of an untaken branch are marked skipped by VisitTrivia.
            TokenData elseData = null;
            elseData = new TokenData(
            elseDirective.ToString(),
            elseDirective.GetType().ToString(),
            elseDirective.Kind(),
            elseDirective.GetLocation().GetLineSpan().StartLinePosition,
            elseDirective.GetLocation().GetLineSpan().EndLinePosition);

            elseData.ItemType = elseDirective.GetType().ToString();
            elseData.PpTake = elseDirective.IsActive;

            // callback
            CountToken(elseData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #endif
        /// </summary>
        /// <param name="endifDirective">C# SymtaxNodeのtype</param>
        public override void VisitEndIfDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.EndIfDirectiveTriviaSyntax endifDirective)
        {
            // #endif counts as one effective line when evaluated. Its line is cleared in
            // CountToken of the inactive mark left by disabled text that ends at the start of this
            // line.
            TokenData endifData = null;
            endifData = new TokenData(
            endifDirective.ToString(),
            endifDirective.GetType().ToString(),
            endifDirective.Kind(),
            endifDirective.GetLocation().GetLineSpan().StartLinePosition,
            endifDirective.GetLocation().GetLineSpan().EndLinePosition);

            endifData.ItemType = endifDirective.GetType().ToString();
            endifData.PpTake = endifDirective.IsActive;

            // callback
            CountToken(endifData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #region
        /// </summary>
        /// <param name="regionDirective">C# SymtaxNodeのtype</param>
        public override void VisitRegionDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.RegionDirectiveTriviaSyntax regionDirective)
        {
            // #region counts as an effective line when active. Its label text is part of the
            // directive text but adds no extra line.
            TokenData regionData = null;
            regionData = new TokenData(
            regionDirective.ToString(),
            regionDirective.GetType().ToString(),
            regionDirective.Kind(),
            regionDirective.GetLocation().GetLineSpan().StartLinePosition,
            regionDirective.GetLocation().GetLineSpan().EndLinePosition);

            regionData.ItemType = regionDirective.GetType().ToString();
            regionData.PpTake = regionDirective.IsActive;

            // callback
            CountToken(regionData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #endregion
        /// </summary>
        /// <param name="endRegionDirective">C# SymtaxNodeのtype</param>
        public override void VisitEndRegionDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.EndRegionDirectiveTriviaSyntax endRegionDirective)
        {
            // #endregion is handled exactly like #region.
            TokenData endRegionData = null;
            endRegionData = new TokenData(
            endRegionDirective.ToString(),
            endRegionDirective.GetType().ToString(),
            endRegionDirective.Kind(),
            endRegionDirective.GetLocation().GetLineSpan().StartLinePosition,
            endRegionDirective.GetLocation().GetLineSpan().EndLinePosition);

            endRegionData.ItemType = endRegionDirective.GetType().ToString();
            endRegionData.PpTake = endRegionDirective.IsActive;

            // callback
            CountToken(endRegionData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #define
        /// </summary>
        /// <param name="defineDirective">C# SymtaxNodeのtype</param>
        public override void VisitDefineDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.DefineDirectiveTriviaSyntax defineDirective)
        {
            // C# allows #define only before the first token of a file, where no function's line
            // dictionary is open, so CountToken ignores it.
            TokenData defineData = null;
            defineData = new TokenData(
            defineDirective.ToString(),
            defineDirective.GetType().ToString(),
            defineDirective.Kind(),
            defineDirective.GetLocation().GetLineSpan().StartLinePosition,
            defineDirective.GetLocation().GetLineSpan().EndLinePosition);

            defineData.ItemType = defineDirective.GetType().ToString();
            defineData.PpTake = defineDirective.IsActive;

            // callback
            CountToken(defineData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #undef
        /// </summary>
        /// <param name="undefDirective">C# SymtaxNodeのtype</param>
        public override void VisitUndefDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.UndefDirectiveTriviaSyntax undefDirective)
        {
            // #undef has the same placement rule as #define and is therefore ignored by CountToken
            // in the same way.
            TokenData undefData = null;
            undefData = new TokenData(
            undefDirective.ToString(),
            undefDirective.GetType().ToString(),
            undefDirective.Kind(),
            undefDirective.GetLocation().GetLineSpan().StartLinePosition,
            undefDirective.GetLocation().GetLineSpan().EndLinePosition);

            undefData.ItemType = undefDirective.GetType().ToString();
            undefData.PpTake = undefDirective.IsActive;

            // callback
            CountToken(undefData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #error
        /// </summary>
        /// <param name="errorDirective">C# SymtaxNodeのtype</param>
        public override void VisitErrorDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.ErrorDirectiveTriviaSyntax errorDirective)
        {
            // The message of #error is part of the directive text. Like other directives, it
            // counts as one effective line when evaluated and marks its lines skipped when
            // inactive.
            TokenData errorData = null;
            errorData = new TokenData(
            errorDirective.ToString(),
            errorDirective.GetType().ToString(),
            errorDirective.Kind(),
            errorDirective.GetLocation().GetLineSpan().StartLinePosition,
            errorDirective.GetLocation().GetLineSpan().EndLinePosition);

            errorData.ItemType = errorDirective.GetType().ToString();
            errorData.PpTake = errorDirective.IsActive;

            // callback
            CountToken(errorData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #warning
        /// </summary>
        /// <param name="warningDirective">C# SymtaxNodeのtype</param>
        public override void VisitWarningDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.WarningDirectiveTriviaSyntax warningDirective)
        {
            // #warning is handled exactly like #error.
            TokenData warningData = null;
            warningData = new TokenData(
            warningDirective.ToString(),
            warningDirective.GetType().ToString(),
            warningDirective.Kind(),
            warningDirective.GetLocation().GetLineSpan().StartLinePosition,
            warningDirective.GetLocation().GetLineSpan().EndLinePosition);

            warningData.ItemType = warningDirective.GetType().ToString();
            warningData.PpTake = warningDirective.IsActive;

            // callback
            CountToken(warningData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #line
        /// </summary>
        /// <param name="lineDirective">C# SymtaxNodeのtype</param>
        public override void VisitLineDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax lineDirective)
        {
            // #line changes the line numbers the compiler reports, but locations here come from
            // GetLineSpan, which gives the unmapped file position. Counts therefore stay on
            // physical lines.
            TokenData lineData = null;
            lineData = new TokenData(
            lineDirective.ToString(),
            lineDirective.GetType().ToString(),
            lineDirective.Kind(),
            lineDirective.GetLocation().GetLineSpan().StartLinePosition,
            lineDirective.GetLocation().GetLineSpan().EndLinePosition);

            lineData.ItemType = lineDirective.GetType().ToString();
            lineData.PpTake = lineDirective.IsActive;

            // callback
            CountToken(lineData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #pragma warning
        /// </summary>
        /// <param name="pragmaWarningDirective">C# SymtaxNodeのtype</param>
        public override void VisitPragmaWarningDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.PragmaWarningDirectiveTriviaSyntax pragmaWarningDirective)
        {
            TokenData pragmaWarningData = null;
            pragmaWarningData = new TokenData(
            pragmaWarningDirective.ToString(),
            pragmaWarningDirective.GetType().ToString(),
            pragmaWarningDirective.Kind(),
            pragmaWarningDirective.GetLocation().GetLineSpan().StartLinePosition,
            pragmaWarningDirective.GetLocation().GetLineSpan().EndLinePosition);

            pragmaWarningData.ItemType = pragmaWarningDirective.GetType().ToString();
            pragmaWarningData.PpTake = pragmaWarningDirective.IsActive;

            // callback
            CountToken(pragmaWarningData);
        }

        /// <inheritdoc />
        /// <summary>
        /// #pragma checksum
        /// </summary>
        /// <param name="pragmaChecksumDirective">C# SymtaxNodeのtype</param>
        public override void VisitPragmaChecksumDirectiveTrivia(Microsoft.CodeAnalysis.CSharp.Syntax.PragmaChecksumDirectiveTriviaSyntax pragmaChecksumDirective)
        {
            TokenData pragmaChecksumData = null;
            pragmaChecksumData = new TokenData(
            pragmaChecksumDirective.ToString(),
            pragmaChecksumDirective.GetType().ToString(),
            pragmaChecksumDirective.Kind(),
            pragmaChecksumDirective.GetLocation().GetLineSpan().StartLinePosition,
            pragmaChecksumDirective.GetLocation().GetLineSpan().EndLinePosition);

            pragmaChecksumData.ItemType = pragmaChecksumDirective.GetType().ToString();
            pragmaChecksumData.PpTake = pragmaChecksumDirective.IsActive;

            // callback
            CountToken(pragmaChecksumData);
        }

        ///
        /// <inheritdoc />
        ///
        /// <summary>
        /// コメント、プリプロセスなどのコードカウント向けのみのスキャン
        /// </summary>
        ///
        /// <param name="trivia">再帰するSyntaxTrivia</param>
        public override void VisitTrivia(Microsoft.CodeAnalysis.SyntaxTrivia trivia)
        {
            // comment
            if (trivia.RawKind >= (int)Microsoft.CodeAnalysis.CSharp.SyntaxKind.SingleLineCommentTrivia &&
                trivia.RawKind <= (int)Microsoft.CodeAnalysis.CSharp.SyntaxKind.MultiLineDocumentationCommentTrivia)
            {
                // The five comment kinds, from SingleLineCommentTrivia to
                // MultiLineDocumentationCommentTrivia, form a contiguous block in SyntaxKind, so
                // one range test catches all of them. Returning early skips base.VisitTrivia, so
                // the XML structure of a documentation comment is never walked and its inner
                // tokens are not counted as code.
                this.VisitComment(trivia);
                return;
            }

            // 無効化されたコード
            if (trivia.RawKind == (int)Microsoft.CodeAnalysis.CSharp.SyntaxKind.DisabledTextTrivia)
            {
                // skip data
                this.markInactiveCode(new TokenData(trivia.GetLocation().GetLineSpan().StartLinePosition, trivia.GetLocation().GetLineSpan().EndLinePosition));
            }

            // Disabled text, the source of an untaken branch, has just had its lines marked as
            // skipped. The base call walks only trivia that carries structure: for directives it
            // dispatches to the directive visitors above, while whitespace, line breaks and
            // disabled text produce nothing more.
            base.VisitTrivia(trivia);
        }
    }
}
