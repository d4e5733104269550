/*
 * Base for cut results: drawObject draws nothing and returns false unless a subclass overrides it.
 * The selection members report UsedSelection's SelectedObject and its info string, so
 * UsedSelection must be set before they are called.
 */
using GeometrieManager;
using bridaVik.DataStructures;
using lorlaZa;
using fennoNor.selbeLor;

namespace bridaVik.FunctionHorizonCut
{
    public class CutResultBase : garvotor_interface_drawable
        , garvotor_interface_interactiveSelection
        , garvotor_interface_interactiveSelectionGetParentObject
    {
        public dgmSelectionBase UsedSelection;

        public CutResultBase()
        {
        }

        public virtual bool drawObject(localDisplayList GL)
        {
            return false;
        }

        public object IF_GetSelectionParentObject()
        {
            return UsedSelection.SelectedObject;
        }

        public virtual string IF_GetSelectionText()
        {
            return ObjectInformationCallback.GetInfoString(UsedSelection.SelectedObject, "");
        }
    }
}
