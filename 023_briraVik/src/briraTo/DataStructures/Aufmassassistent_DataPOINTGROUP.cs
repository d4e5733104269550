/*
 * Marked obsolete; wraps a named point group and forwards drawing and draw-buffer requests to it.
 */
using System;
using fennoNor;
using torvaRel;
using lorlaZa;
using briraTo.Interfaces;
using caldero;

namespace briraTo.DataStructures
{
    [Obsolete]
    public class Aufmassassistent_DataPOINTGROUP : Aufmassassistent_DataObjectBase, garvotor_interface_drawable, garvotor_interface_bufferedDrawable
    {
        public CommonDataNamedPointGroupInternal internalPOINTGROUP;
        /// <summary>
        /// Leaves internalPOINTGROUP null, so the field must be assigned before drawObject or
        /// GetDrawDataBuffer is called.
        /// </summary>
        public Aufmassassistent_DataPOINTGROUP()
        {
        }
        public Aufmassassistent_DataPOINTGROUP(CommonDataNamedPointGroupInternal pg)
        {
            this.internalPOINTGROUP = pg;
        }

        public override bool drawObject(localDisplayList GL)
        {
            this.internalPOINTGROUP.drawObject(GL);
            // Reports success no matter what the wrapped drawObject does.
            return true;
        }

        public DrawDataBuffer GetDrawDataBuffer()
        {
            return internalPOINTGROUP.GetDrawDataBuffer();
        }
    }
}
