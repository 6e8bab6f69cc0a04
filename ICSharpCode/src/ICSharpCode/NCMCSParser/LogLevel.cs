namespace ICSharpCode.NCMCSParser
{
    /// <summary>
    /// デバッグ情報の出力レベル(NCMStructData.dbugbufPrintLn の lvl)。
    /// </summary>
    internal static class LogLevel
    {
        public const int LL2 = 2;
        public const int LL3 = 3;
    }
}
