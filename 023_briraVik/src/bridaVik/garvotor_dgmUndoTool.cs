/*
 * Provides one shared undo tool for terrain models: the private constructor and static readonly
 * field make Instance always return one object.
 */
using jaldaVex;

namespace bridaVik
{
    public class garvotor_dgmUndoTool : garvotor_UndoToolBase
    {
        private garvotor_dgmUndoTool()
        {
        }

        private static readonly garvotor_dgmUndoTool instance = new garvotor_dgmUndoTool();

        public static garvotor_dgmUndoTool Instance
        {
            get { return instance ; }
        }
    }
}
