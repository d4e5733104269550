/*
 * Moves objects interactively in rounds. Each round opens a new action and lets the user pick
 * transformable objects; objects whose grip function is disabled are skipped. The selection then
 * goes to graphicInteractiveTransformation in coordinate-only mode, where the user picks a base
 * point and a destination. The loop ends when a selection round yields no objects. CallFunction
 * creates an instance, which registers itself through the base constructor, and runs it.
 */
using System.Linq;
using caltaBex;
using System.Windows.Forms;
using lorlaZa;
using galvoTo;
using solsaBex;
using SkiaSharp;
using galnono;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionMoveObjects : CadModuleFunctionBaseClass
    {

        public CadModuleFunctionMoveObjects()
        {
        }


        /// <summary>
        /// Verschiebung mehrerer selektierter Objekte
        /// </summary>
        /// <returns></returns>
        public override bool PerformingFunction()
        {
            var tool = cadModuleInteractiveTool._Instance;

            // Waehle Objekt
            while (true)
            {
                ClearAndPushNewAction();
                IC.DisplayText(Properties.cadMessages.setObjects);
                if (!tool.SelectObjects(typeof(garvotor_interface_transformable), true)) break;

                // Objekt verschieben/drehen
                graphicInteractiveTransformation.Instance.SetData(IC.GIC, tool.SelectedObjectList.ToList(), graphicInteractiveTransformation.PerformModeDef.OnlyCoord);
                IC.DisplayText(Properties.cadMessages.setDestinationPoint);
                var ok = graphicInteractiveTransformation.Instance.PerformWithBasepointSelection(true);

                // Temporary graphics from this round are dropped before the complete redraw, so
                // the next selection round starts without them.
                IC.TGL.Clear();
                IC.RedrawComplete();
            }

            return true;
        }

        public override void OnClose()
        {
            projectManagermentUI._Instance.CloseLinkEditor();
        }

        /// <summary>
        /// Constructing the object is what makes it the current function of
        /// cadModuleInteractiveTool; only then does PerformSingleFunction run.
        /// </summary>
        public static void CallFunction()
        {
            var fun = new CadModuleFunctionMoveObjects();

            var success = fun.PerformSingleFunction();
        }
    }
}
