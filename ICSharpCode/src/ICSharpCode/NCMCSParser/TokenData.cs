using System;
using System.Diagnostics;

namespace ICSharpCode.NCMCSParser
{
	/// <summary>
	/// Token Data information.
	/// </summary>
	[DebuggerDisplay("ID = {Token}, Role = {RoleName}, Start = {StartLocation}, End = {EndLocation}")]
	public class TokenData
	{
		/// <summary>
		/// Get/Set start/end position in the source code.
		/// </summary>
		private NRefactory.TextLocation	startLocation;
		private NRefactory.TextLocation	endLocation;
		private string					token;
		private string					nodeType;
		private string					roleName;
		private string					parentRole;
		// Default ItemType is blank.
		// Only Set value if Preprocess Directive and other preprocess
		public string					ItemType	= string.Empty;
		public int						Data		= -1;

		/// <summary>
		/// Set value constructor.
		/// </summary>
		/// <param name="sl">start location</param>
		/// <param name="ln">end location</param>
		public TokenData(NRefactory.TextLocation sl, NRefactory.TextLocation ln)
		{
			token = string.Empty;
			nodeType = string.Empty;
			roleName = string.Empty;
			parentRole = string.Empty;
			startLocation = sl;
			endLocation = ln;
		}
		public TokenData(string tkn, string nt, string rn, NRefactory.TextLocation sl, NRefactory.TextLocation ln)
		{
			token = tkn;
			nodeType = nt;
			roleName = rn;
			parentRole = string.Empty;
			startLocation = sl;
			endLocation = ln;
		}
		public TokenData(string tkn, string nt, string rn, string pr, NRefactory.TextLocation sl, NRefactory.TextLocation ln)
		{
			token = tkn;
			nodeType = nt;
			roleName = rn;
			parentRole = pr;
			startLocation = sl;
			endLocation = ln;
		}
		
		/// <summary>
		/// GetSet Token value.
		/// </summary>
		public string Token {
			set { token = value; }
			get { return token; }
		}
		
		/// <summary>
		/// GetSet NodeType value.
		/// </summary>
		public string NodeType {
			set { nodeType = value; }
			get { return nodeType; }
		}
		
		/// <summary>
		/// GetSet RoleName value.
		/// </summary>
		public string RoleName {
			set { roleName = value; }
			get { return roleName; }
		}
		
		/// <summary>
		/// GetSet ParentRole value.
		/// </summary>
		public string ParentRole {
			set { parentRole = value; }
			get { return parentRole; }
		}
		
		/// <summary>
		/// GetSet startLocation value.
		/// </summary>
		public NRefactory.TextLocation StartLocation {
			set { startLocation = value; }
			get { return startLocation; }
		}
		
		/// <summary>
		/// GetSet endLocation value.
		/// </summary>
		public NRefactory.TextLocation EndLocation {
			set { endLocation = value; }
			get { return endLocation; }
		}
		public NRefactory.CSharp.PreProcessorDirectiveType PpType { get; set; }
		public bool PpTake { get; set; }

		public string ToLongString() {
			return "Token:'" + token + "',NodeType:'" + nodeType + "',RoleName:'" + roleName + "',ParentRole:'" + parentRole + "'," +
				"StartLine:" + StartLocation.Line + "(" + StartLocation.Column + "), EndLine: " + EndLocation.Line + "(" + EndLocation.Column + ")";
		}
		
		/// <summary>
		/// display value.
		/// </summary>
		/// <returns>Value Read Data as a Entity.</returns>
		public override string ToString()
		{
			return string.Format("{0,3},{1,3}:{2,3},{3,3}, Tkn={4}, NdType={5}, Role={6}",
				startLocation.Line, startLocation.Column, endLocation.Line, endLocation.Column,
				!string.IsNullOrEmpty(token) ? token.Replace("\r", "\\r").Replace("\n", "\\n") : "", nodeType, roleName);
		}
	}
}
