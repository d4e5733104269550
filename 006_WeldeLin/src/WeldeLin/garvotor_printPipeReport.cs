/*
 * Holds key names as constants, each equal to its own member name, so PipeProfiles is
 * "PipeProfiles" and matches only an entry with exactly that text. Because they are const, the
 * compiler copies each value into every place that uses it. Changing a value therefore takes
 * effect only where that code is recompiled. The static class cannot be instantiated and holds no
 * state.
 */
namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class garvotor_printPipeReport
    {
        public const string Arial = "Arial";
        public const string Cnt = "Cnt";
        public const string Complete = "Complete";
        public const string Embankment = "Embankment";
        public const string EndyearNames = "EndyearNames";
        public const string EndyearSpaceSpace = "EndyearSpaceSpace";
        public const string Format1 = "Format1";
        public const string GraphicOnly = "GraphicOnly";
        public const string GraphicQtoResult = "GraphicQtoResult";
        public const string GraphicQtoeMassFormula = "GraphicQtoeMassFormula";
        public const string NoProfileAvailable = "NoProfileAvailable";
        public const string Pipe = "Pipe";
        public const string PipeProfiles = "PipeProfiles";
        public const string ProfileProperties = "ProfileProperties";
        public const string SeperationSpaceSeperationSpace = "SeperationSpaceSeperationSpace";
        public const string Sketch = "Sketch";
        public const string SpecLa = "SpecLa";
        public const string SpecSpaceSpace = "SpecSpaceSpace";
        public const string SpecSuffix = "SpecSuffix";
        public const string StrPrefDin2 = "StrPrefDin2";
        public const string StringType = "StringType";
        public const string SummarizedRows = "SummarizedRows";
        public const string YearNames = "YearNames";
    }
}
