/*
 * Repeatedly asks for objects that can copy themselves and asks each one for a copy. Every copy
 * that is returned is added to the simple model at once. The user then moves all new copies
 * together from a chosen base point. The loop ends only when selection returns false.
 */
using System.Collections.Generic;

using lorlaZa;
using caltaBex;
using solsaBex;
using galnono;
using fenreNo;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionCopyObjects : CadModuleFunctionBaseClass
    {
        public CadModuleFunctionCopyObjects()
        {
        }

        public override bool PerformingFunction()
        {
            cadModuleInteractiveTool _tool = cadModuleInteractiveTool._Instance;
            while (true)
            {
                IC.DisplayText("Weitere Objekte auswählen ...");

                if (_tool.SelectObjects(typeof(isl_interface_cad_copy), false) == false)
                {
                    break;
                }

                List<object> _copylist = new List<object>();
                foreach (isl_interface_cad_copy _copied in _tool.SelectedObjectList)
                {
                    // A null copy is skipped. Any other copy is cast to an entity and to a
                    // transformable, so it must implement both.
                    isl_interface_cad_copy _new = _copied.CADPerformCopy();
                    if (_new != null)
                    {
                        cadDataConnection._Instance.GetSimpleModel().AddToModelSpace((cadDataEntityBase)_new);
                        _copylist.Add((garvotor_interface_transformable)_new);
                    }
                }

                // The copies are already in the model, so they remain even if the move is
                // cancelled; its result is not checked.
                graphicInteractiveTransformation.Instance.SetData(this.IC.GIC, _copylist, graphicInteractiveTransformation.PerformModeDef.OnlyCoord);
                IC.DisplayText("Kopieren ...");
                bool ok = graphicInteractiveTransformation.Instance.PerformWithBasepointSelection(false);

                this.IC.RedrawComplete();
            }

            return true;
        }

        public static void CallFunction()
        {
            CadModuleFunctionCopyObjects f1 = new CadModuleFunctionCopyObjects();

            bool ok = f1.PerformSingleFunction();
        }

    }
}
