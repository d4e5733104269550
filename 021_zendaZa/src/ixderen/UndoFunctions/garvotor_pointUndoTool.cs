/*
 * Undo tool named by PointUndoItem and PointgroupUndoItem, kept as a single instance built through
 * the private constructor and exposed via Instance.
 */
using solsaBex;
using jaldaVex;
using fenreNo;
using System.Windows.Forms;

namespace ixderen.UndoFunctions
{
    public class garvotor_pointUndoTool : garvotor_UndoToolBase
    {
        private garvotor_pointUndoTool() : base()
        {
        }

        private static readonly garvotor_pointUndoTool instance = new garvotor_pointUndoTool();

        public static garvotor_pointUndoTool Instance
        {
            get { return instance; }
        }
    }
}
