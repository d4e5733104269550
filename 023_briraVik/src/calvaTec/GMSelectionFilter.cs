/*
 * Type-based selection filter that rejects temporary side lines and can also demand that gm
 * objects carry an internal common line.
 */
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using calvaTec.DataStructures;
using lorlaZa;
using System;
using System.Reflection;

namespace calvaTec
{
    [Obfuscation(Exclude = true)]
    public class GMSelectionFilter : TypeBasedSelectionFilter
    {
        protected bool onlyInternalLine;

        public GMSelectionFilter(Type[] selectionTypes, bool onlyInternalLine = false) : base(selectionTypes, false)
        {
            this.onlyInternalLine = onlyInternalLine;
           
        }

        public override bool CheckAdditionalSelection(object connectedObject)
        {
            if (!(connectedObject is gmObjectBase obj))
            {
                // Non-gm objects pass unless they are temporary side lines.
                return !(connectedObject is gmObjectLine.TemporarySideLineClass);
            }

            if (!onlyInternalLine)
            {
                return true;
            }

            // With the flag set, a gm object passes only when its internal line exists and has a
            // common line object.
            return obj.GetInternalLine()?.CommonLineObject != null;
        }
    }
}
