/*
 * Holds the single shared gm undo tool, which is created eagerly and reached only through Instance
 * because the constructor is private.
 */
using jaldaVex;
using torvaRel;
using System.Xml.Serialization;

namespace calvaTec
{
    public class garvotor_gmUndoTool : garvotor_UndoToolBase
    {
        private static readonly garvotor_gmUndoTool instance = new garvotor_gmUndoTool();

        private garvotor_gmUndoTool() { }

        public static garvotor_gmUndoTool Instance { get { return instance; } }
    }
}
