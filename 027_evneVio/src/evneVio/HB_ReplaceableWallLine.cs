/*
 * Pairs a line with the lines that replace it; the constructor stores both references as given, so
 * the caller's list is shared, not copied.
 */
using System.Collections.Generic;
using torvaRel;
using valtenia.VectorGeometry;

namespace evneVio
{
    public class HB_ReplaceableWallLine
    {
        public CommonDataNamedLine OriginalLine = new CommonDataNamedLine();
        public List<CommonDataNamedLine> ReplacedLines = new List<CommonDataNamedLine>();

        public HB_ReplaceableWallLine(CommonDataNamedLine originalLine, List<CommonDataNamedLine> replacedLines)
        {
            OriginalLine = originalLine;
            ReplacedLines = replacedLines;
        }
    }
}
