/*
 * Single global undo tool. The private constructor sets isGlobal and runs only for the static
 * instance, so Instance is the one object of this type.
 */
using torvaRel;
using solsaBex;
using caltaBex;
using jaldaVex;
using fenreNo;
using System.Windows.Forms;

namespace ixderen.UndoFunctions
{
    public class garvotor_globalUndoTool : garvotor_UndoToolBase
    {
        private garvotor_globalUndoTool() : base()
        {
            isGlobal = true;
        }

        private static readonly garvotor_globalUndoTool instance = new garvotor_globalUndoTool();

        public static garvotor_globalUndoTool Instance
        {
            get { return instance; }
        }
    }
}
