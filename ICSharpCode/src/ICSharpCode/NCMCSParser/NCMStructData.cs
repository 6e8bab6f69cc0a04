/*
 * Holds the shared state for one analysis run: the paths and charset taken from the command line,
 * an in-memory log, output options, and a table of per-function metric records keyed by source
 * position. functionNewData creates a record and also makes it the current one, so functionGetData
 * hands back whichever function was registered last. The log is a StringBuilder behind
 * level-filtered append methods, and dbugbufread returns its full text so it can be written to a
 * file. NCMFuncData carries function-wide counts; NCMLineData holds per-line counts formatted as
 * fixed-width columns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace ICSharpCode.NCMCSParser
{
	/// <summary>
	/// 構造データクラス。
	/// </summary>
	public class NCMStructData {
		/// <summary>
		/// Starts at level 0, so only messages logged with lvl 0 (or lower) are kept until
		/// debugLevel is raised.
		/// </summary>
		private DebugLog DebugLogInfo = new DebugLog();
		/// <summary>
		/// Shared with the nested DebugLog so line breaks in the log use the platform newline.
		/// </summary>
		protected static readonly string CST_NCMCS_CRLF = Environment.NewLine;
		public int debugLevel {
			get { return DebugLogInfo.DebugLevel; }
			set { DebugLogInfo.DebugLevel = value; }
		}
		public string target_filepath;
		public string parse_filepath;
		public string error_filepath;
		public string metric_filepath;
		
		/// <summary>
		/// When left null, the source file is read as UTF-8.
		/// </summary>
		public string charset_name;

		/// <summary>
		/// デバッグ情報のログ出力。
		/// </summary>
		/// <param name="lvl">デバッグレベル</param>
		/// <param name="arg">デバッグ文字</param>
		public void dbugbufPrint(int lvl, string arg) {
			DebugLogInfo.dbugbufPrint(lvl, arg);
		}

		/// <summary>
		/// デバッグ情報のログ出力。
		/// </summary>
		/// <param name="lvl">デバッグレベル</param>
		public void dbugbufPrintLn(int lvl) {
			DebugLogInfo.dbugbufPrintLn(lvl);
		}

		public void dbugbufPrintLn(int lvl, string arg) {
			DebugLogInfo.dbugbufPrintLn(lvl, arg);
		}
		
		/// <summary>
		/// デバッグ情報内容の文字列表記取得を行う処理.
		/// </summary>
		/// <returns>デバッグ情報内容</returns>
		public string dbugbufread() {
			return DebugLogInfo.ToString();
		}
		
		#region 各関数別計数(dicFunc_CountData)
		public int    functionCount() { return funclist.Count; }
		public NCMFuncData	functionNewData(NRefactory.TextLocation tkn) {
			var mdata = new NCMFuncData();
			curfuncline = tkn.Line;
			curfunccol = tkn.Column;
			curfunckey = (ulong)curfuncline * 10000 + (ulong)curfunccol;
			while (funclist.ContainsKey(curfunckey))
				curfunckey ++;
			funclist.Add(curfunckey, mdata);
			return mdata;
		}
		public int curfuncline = 0;
		public int curfunccol = 0;
		public UInt64 curfunckey = 0;
		/// <summary>
		/// Returns the record last created by functionNewData, or null while curfuncline is still
		/// 0, that is, before any record was created from a positive line.
		/// </summary>
		public NCMFuncData	functionGetData() {
			NCMFuncData data = null;
			if (curfuncline > 0)
				data = funclist[curfunckey];
			return data;
		}
		
		// UInt64 : (UInt64)line * 10000 + (UInt64)column
		private Dictionary<UInt64, NCMFuncData> funclist = new Dictionary<UInt64, NCMFuncData>();
		#endregion
		#region FuncInfo
		/// <summary>
		/// Setting this replaces the table that functionNewData and functionGetData work on.
		/// </summary>
		public Dictionary<UInt64, NCMStructData.NCMFuncData> FuncList	{
			set { funclist = value; }
			get { return funclist; }
		}

		#endregion
		
		/// <summary>
		/// Append-only text buffer. A write is kept only when the configured level is at least the
		/// message's lvl, so higher lvl values mean more detailed output.
		/// </summary>
		private sealed class DebugLog
		{
			private StringBuilder _dbugbuf = new StringBuilder();
			private int _stpoint_dbugbuf;
			private int _debugLevel;

			/// <summary>
			/// Initializes a new instance of the <see cref="DebugLog"/> class.
			/// </summary>
			public DebugLog()
			{
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="DebugLog"/> class.
			/// </summary>
			/// <param name="debugLevel">The debug level.</param>
			public DebugLog(int debugLevel)
			{
				_debugLevel = debugLevel;
			}
			
			public int DebugLevel
			{
				get { return _debugLevel; }
				set { _debugLevel = value; }
			}

			/// <summary>
			/// デバッグ情報ログ出力を行う処理.
			/// </summary>
			/// <param name="lvl">出力対象のデバック情報レベル</param>
			/// <param name="arg">出力対象のデバック情報</param>
			[Conditional("DEBUG")]
			public void dbugbufPrintLevel3(int lvl, string arg)
			{
				// Keeps only messages of exactly level 3, regardless of _debugLevel. Because of
				// the Conditional attribute, calls to this method are dropped unless the calling
				// code is compiled with DEBUG defined.
				if (lvl == 3)
				{
					_dbugbuf.Append(arg);
				}
			}

			/// <summary>
			/// デバッグ情報ログ出力を行う処理.
			/// </summary>
			/// <param name="lvl">出力対象のデバック情報レベル</param>
			/// <param name="arg">出力対象のデバック情報</param>
			public void dbugbufPrint(int lvl, string arg)
			{
				// With _debugLevel 1, calls with lvl 0 or 1 append and a call with lvl 2 is
				// dropped.
				if (_debugLevel >= lvl)
				{
					_dbugbuf.Append(arg);
				}
			}

			/// <summary>
			/// デバッグ情報ログに加え改行も出力を行う処理.
			/// </summary>
			/// <param name="lvl">出力対象のデバック情報レベル</param>
			public void dbugbufPrintLn(int lvl)
			{
				if (_debugLevel >= lvl)
				{
					_dbugbuf.Append(NCMStructData.CST_NCMCS_CRLF);
				}
			}

			/// <summary>
			/// デバッグ情報ログに加え改行も出力を行う処理.
			/// </summary>
			/// <param name="lvl">出力対象のデバック情報レベル</param>
			/// <param name="arg">出力対象のデバック情報</param>
			public void dbugbufPrintLn(int lvl, string arg)
			{
				if (_debugLevel >= lvl)
				{
					_dbugbuf.Append(arg + NCMStructData.CST_NCMCS_CRLF);
				}
			}
			
			/// <summary>
			/// ログ情報をDebug向けに文字列に変換を行う処理.
			/// </summary>
			/// <returns>デバック出力情報</returns>
			public override string ToString()
			{
				return _dbugbuf.ToString();
			}

			/// <summary>
			/// デバッグ出力の処理.
			/// </summary>
			/// <param name="lvl">採用するデバック出力レベル</param>
			/// <returns>デバック情報</returns>
			public string dbugbufOutput(int lvl) {
				// Returns only the text appended since the previous successful call. With buffer
				// "abc" it yields "abc" and moves the mark to 3; after "de" is appended, the next
				// call yields "de". If lvl exceeds the current level, it returns empty and leaves
				// the mark in place.
				string outtxt = "";
				if (_debugLevel >= lvl) {
					string dbuftxt = _dbugbuf.ToString();
					if (dbuftxt.Length > _stpoint_dbugbuf) {
						outtxt = dbuftxt.Substring(_stpoint_dbugbuf);
						_stpoint_dbugbuf = dbuftxt.Length;
					}
				}
				return outtxt;
			}
		}

		#region NCMSFuncData class
		/// <summary>
		/// True by default; "--skip old" sets it false, which makes lineCount fold skipped lines
		/// into the effective-code count.
		/// </summary>
		public bool		outofskip = true;
		public string	funcopt = "";
		
		/// <summary>
		/// Directory, file name, language tag and function option are set from the command line and
		/// written into every metric row.
		/// </summary>
		public string DirPath = "";
		public string FileName = "";
		public string FuncName = "";
		public string LangType = "";

		#region FuncInfoData class
		/// <summary>
		/// Counters for one function. The three tokens mark where the function and its body start
		/// and end, and lineCount derives total and blank line counts from them.
		/// </summary>
		public class NCMFuncData
		{
			// Counter Values in Function.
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
			
			// TLRC
			public int cntFunctionBase = 0;
			
			// LoopCount
			public int cntLoopsDoWhile = 0;
			public int cntLoopsFor = 0;

			// SelectionCount
			public int cntConditionalIf = 0;
			public int cntSelectionSwitch = 0;
			public int cntSelectionCase = 0;
			public int cntSelectionDefault = 0;

			public int cntInlinedIf = 0;
			public int cntLogicalAnd = 0;
			
			public	NRefactory.TextLocation	FuncStartToken;
			public	NRefactory.TextLocation	BodyStartToken;
			public	NRefactory.TextLocation	BodyEndToken;
			
			public	Dictionary<int, NCMLineData> counterList;
			/// <summary>
			/// Resets every counter plus the name and parameter text, but leaves the three position
			/// tokens and counterList as they are.
			/// </summary>
			public void CounterClear() {
				cntFloc = 0;
				cntEloc = 0;
				cntCloc = 0;
				cntBloc = 0;
				cntSkip = 0;
				cntCyclo = 0;
				cntCycloWC = 0;
				cntBranchs = 0;
				cntCndOps = 0;
				cntNests = 0;
				cntNestsLevel = 0;
				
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
			/// <summary>
			/// One-line summary headed by the function name in brackets; the skip count, nesting
			/// level and logical-and count are not part of it.
			/// </summary>
			public string getCounter() {
				string ret;
				ret = "[" + nameFunc + "]" +
						"FLOC:" + cntFloc +
						",ELOC:" + cntEloc +
						",CLOC:" + cntCloc +
						",BLOC:" + cntBloc +
						",CYCLO:" + cntCyclo +
						",CYCLOWC:" + cntCycloWC +
						",BRANCHS:" + cntBranchs +
						",CNDOPS:" + cntCndOps +
						",NEST:" + cntNests +
						",FuncBase:" + cntFunctionBase +
						",DoWhile:" + cntLoopsDoWhile +
						",For:" + cntLoopsFor +
						",If:" + cntConditionalIf +
						",Switch:" + cntSelectionSwitch +
						",Case:" + cntSelectionCase +
						",Default:" + cntSelectionDefault +
						",InlinedIf:" + cntInlinedIf;
				return ret;
			}
			public string nameFunc = "";
			public string funcParams = "";
			/// <summary>
			/// Counts for a single source line.
			/// </summary>
			public class NCMLineData
			{
				public int cntEloc = 0;
				public int cntCloc = 0;
				public bool isInactiveCode = false;
				public UInt16 cntCndOps = 0;
				public UInt16 cntLoopsDoWhile = 0;
				public UInt16 cntLoopsFor = 0;
				public UInt16 cntConditionalIf = 0;
				public UInt16 cntSelectionSwitch = 0;
				public UInt16 cntSelectionCase = 0;
				public UInt16 cntSelectionDefault = 0;
				public UInt16 cntLogicalAnd = 0;
				public UInt16 cntNests = 0;
				
				public override string ToString()
				{
					// Twelve comma-separated columns, each right-aligned to width 4, with zero
					// counts shown blank and inactive code shown as SKIP. For example, cntEloc 1
					// and cntCndOps 2 with all else zero give "   1,    ,    ,   2," followed by
					// eight blank columns.
					return string.Format("{0,4},{1,4},{2,4},{3,4},{4,4},{5,4},{6,4},{7,4},{8,4},{9,4},{10,4},{11,4}",
						cntEloc == 0 ? "" : cntEloc.ToString(),
						cntCloc == 0 ? "" : cntCloc.ToString(),
						isInactiveCode == false ? "" : "SKIP",
						cntCndOps == 0 ? "" : cntCndOps.ToString(),
						cntLoopsDoWhile == 0 ? "" : cntLoopsDoWhile.ToString(),
						cntLoopsFor == 0 ? "" : cntLoopsFor.ToString(),
						cntConditionalIf == 0 ? "" : cntConditionalIf.ToString(),
						cntSelectionSwitch == 0 ? "" : cntSelectionSwitch.ToString(),
						cntSelectionCase == 0 ? "" : cntSelectionCase.ToString(),
						cntSelectionDefault == 0 ? "" : cntSelectionDefault.ToString(),
						cntLogicalAnd == 0 ? "" : cntLogicalAnd.ToString(),
						cntNests == 0 ? "" : cntNests.ToString());
				}
			}
		}
		#endregion
		#endregion
	}
}
