namespace fennoNor.Support
{
    /// <summary>
    /// Names of the icons of the line creation panel, as Management.GetImage looks them up.
    /// </summary>
    internal static class Icons
    {
        internal const string drawing_retangle_main = "drawing_retangle_main";
        internal const string drawing_retangle_main2 = "drawing_retangle_main2";
        internal const string drawing_arc_main = "drawing_arc_main";
        internal const string drawing_arc_main2 = "drawing_arc_main2";
        internal const string constractionSegment = "constractionSegment";
        internal const string constructionPart = "constructionPart";
        internal const string orthogonal = "orthogonal";
        internal const string orthogonalContinuous = "orthogonalContinuous";
        internal const string tangential = "tangential";
    }
}
