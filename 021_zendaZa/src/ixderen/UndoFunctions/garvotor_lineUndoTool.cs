/*
 * Undo tool named by LineUndoItem and LinegroupUndoItem, kept as a single instance built through
 * the private constructor and exposed via Instance.
 */
using solsaBex;
using jaldaVex;
using fenreNo;
using System.Windows.Forms;

namespace ixderen.UndoFunctions
{
    public class garvotor_lineUndoTool : garvotor_UndoToolBase
    {
        private garvotor_lineUndoTool() : base()
        {
        }

        private static readonly garvotor_lineUndoTool instance = new garvotor_lineUndoTool();

        public static garvotor_lineUndoTool Instance
        {
            get { return instance; }
        }
    }
}
