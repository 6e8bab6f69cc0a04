/*
 * Holds one parsed token: its text, node type, SyntaxKind, role name, parent role and start and
 * end LinePosition, mostly in private fields behind get/set properties. The constructors differ
 * only in how much of this they fill in. The position-only one leaves kind at None and the strings
 * empty, while the others take the role name from the kind. ToString and ToLongString print the
 * same state in two layouts for tracing.
 */
using System;
using System.Diagnostics;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Text;

namespace NCMCSParser {
    /// <summary>
    ///  Token Input Class
    /// </summary>
    [DebuggerDisplay("ID = {Token}, Role = {RoleName}, Start = {StartLocation}, End = {EndLocation}")]
    public class TokenData {
        private LinePosition startLocation;
        private LinePosition endLocation;
        private string token;
        private string nodeType;
        /// <summary>
        /// The constructors copy this kind's name into roleName only once, so later assignments to
        /// kind or to RoleName can leave the two out of step.
        /// </summary>
        public SyntaxKind kind;
        private string roleName;
        private string parentRole;
        public String ItemType = string.Empty;
        /// <summary>
        /// No constructor sets this, so it stays -1 until a caller assigns it.
        /// </summary>
        public Int32 Data = -1;                  // comment {N}

        /// <summary>
        /// 位置のみ指定のコンストラクタ
        /// </summary>
        /// <param name="sl"></param>
        /// <param name="ln"></param>
        public TokenData(LinePosition sl, LinePosition ln) {
            // Every string starts empty and kind starts at None, so a token built only from
            // positions carries no text or role.
            this.token = string.Empty;
            this.nodeType = string.Empty;
            this.kind = SyntaxKind.None;
            this.roleName = string.Empty;
            this.parentRole = string.Empty;
            this.startLocation = sl;
            this.endLocation = ln;
        }
        /// <summary>
        /// プロパティ設定引数付コンストラクタ
        /// </summary>
        /// <param name="tkn"></param>
        /// <param name="nt"></param>
        /// <param name="kd"></param>
        /// <param name="sl"></param>
        /// <param name="ln"></param>
        public TokenData(string tkn, string nt, SyntaxKind kd, LinePosition sl, LinePosition ln) {
            this.token = tkn;
            this.nodeType = nt;
            this.kind = kd;
            // The role name is the enum member's name; for example, SyntaxKind.IdentifierToken
            // gives "IdentifierToken". In this overload the parent role stays empty.
            this.roleName = kd.ToString();
            this.parentRole = string.Empty;
            this.startLocation = sl;
            this.endLocation = ln;
        }
        /// <summary>
        /// プロパティ設定引数付コンストラクタ
        /// </summary>
        /// <param name="tkn"></param>
        /// <param name="nt"></param>
        /// <param name="kd"></param>
        /// <param name="pr"></param>
        /// <param name="sl"></param>
        /// <param name="ln"></param>
        public TokenData(string tkn, string nt, SyntaxKind kd, string pr, LinePosition sl, LinePosition ln) {
            this.token = tkn;
            this.nodeType = nt;
            this.kind = kd;
            this.roleName = kd.ToString();
            // Works like the overload above, except that the caller supplies the parent role.
            this.parentRole = pr;
            this.startLocation = sl;
            this.endLocation = ln;
        }

        /// <summary>
        /// 解析Tokenプロパティ
        /// </summary>
        public string Token {
            get { return this.token; }
            set { this.token = value; }
        }
        /// <summary>
        /// ノードの種別
        /// </summary>
        public string NodeType {
            get { return this.nodeType; }
            set { this.nodeType = value; }
        }
        /// <summary>
        /// Function, Declaration などTokenの役割名
        /// </summary>
        public string RoleName {
            get { return this.roleName; }
            set { this.roleName = value; }
        }
        /// <summary>
        /// 役割を含む親の役割名
        /// </summary>
        public string ParentRole {
            get { return this.parentRole; }
            set { this.parentRole = value; }
        }
        /// <summary>
        /// 開始Location
        /// </summary>
        public LinePosition StartLocation {
            get { return this.startLocation; }
            set { this.startLocation = value; }
        }
        /// <summary>
        /// 終了Location
        /// </summary>
        public LinePosition EndLocation {
            get { return this.endLocation; }
            set { this.endLocation = value; }
        }

        /// <summary>
        /// 预处理指令检查
        /// </summary>
        public Boolean PpTake { set; get; }

        public string ToLongString() {
            // Each position is printed as its line followed by its character in parentheses. For
            // example, a token from 3:4 to 3:9 ends with "StartLine:3(4), EndLine: 3(9)". The
            // numbers are Roslyn's zero-based LinePosition values.
            return "Token:'" + token +
                    "',NodeType:'" + nodeType +
                    "',RoleName:'" + roleName +
                    "',ParentRole:'" + parentRole +
                    "',StartLine:" + StartLocation.Line + "(" + StartLocation.Character + "), EndLine: " + EndLocation.Line + "(" + EndLocation.Character + ")";
        }
        public override string ToString() {
            // Each of the four position numbers is right-aligned in a width of three. For example,
            // start 5:12 and end 5:20 print as "  5, 12:  5, 20".
            string format = "{0,3},{1,3}:{2,3},{3,3}, Tkn={4}, NdType={5}, Role={6}";
            // Carriage returns and line feeds inside the token are written as literal \r and \n so
            // each token stays on one output line. A null or empty token prints as nothing. Unlike
            // ToLongString, this form leaves out the parent role.
            var str = string.Format(format,
                    startLocation.Line,
                    startLocation.Character,
                    endLocation.Line,
                    endLocation.Character,
                    !string.IsNullOrEmpty(token) ? token.Replace("\r", "\\r").Replace("\n", "\\n") : "",
                    nodeType,
                    roleName
                );
            return str;
        }
    }

}
