/*
 * Undo tool named by all four line and point undo items, kept as a single instance created by the
 * private constructor and reached through Instance.
 */
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;
using caltaBex;
using jaldaVex;
using fenreNo;
using System.Windows.Forms;

namespace ixderen.UndoFunctions
{
    public class ixderenUndoTool : garvotor_UndoToolBase
    {
        private ixderenUndoTool() : base()
        {
        }

        private static readonly ixderenUndoTool instance = new ixderenUndoTool();

        public static ixderenUndoTool Instance
        {
            get { return instance; }
        }
    }
}
