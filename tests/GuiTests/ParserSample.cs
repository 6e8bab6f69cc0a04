/*
 * Source shared by the GUI count tests, which write it into .cs files and expect five measured
 * rows from each copy.
 */
namespace GuiTests
{
    internal static class ParserSample
    {
        /// <summary>関数が五つある C# ソース(コンストラクタ、メソッド、get アクセサ、式本体、デストラクタ)。</summary>
        internal const string Code =
            "class Sample {\n  int count;\n  public Sample(int s) { count = s; }\n" +
            "  public int Check(int a) {\n    if (a > 0 && count > 0) { return a; }\n    return count > 1 ? 1 : 0;\n  }\n" +
            "  public int Count { get { return count; } }\n  public int Twice(int x) => x * 2;\n  ~Sample() { count = 0; }\n}\n";
    }
}
