/*
 * Rotates objects interactively in rounds. Each round opens a new action and lets the user pick
 * transformable objects; objects whose grip function is disabled are skipped. Two picked points
 * then define the rotation axis, and graphicInteractiveRotation performs the rotation with that
 * axis. The loop ends only when a selection round yields no objects. CallFunction creates an
 * instance, which registers itself through the base constructor, and runs it.
 */
using System.Linq;
using GeometrieManager;
using caltaBex;
using System.Windows.Forms;
using lorlaZa;
using galvoTo;
using solsaBex;
using SkiaSharp;
using mitaZo;
using galnono;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionRotateObjects : CadModuleFunctionBaseClass
    {

        public CadModuleFunctionRotateObjects()
        {
        }


        /// <summary>
        /// Drehung eines oder mehrerer Objekte mit einer Zweipunkt-Drehachse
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


                // Fangpunkte setzen
                GeoPoint pt1 = new GeoPoint();
                GeoPoint pt2 = new GeoPoint();
                // pt1 and pt2 are handed to PickLine2D with the base-point and rotate-point
                // prompts. If picking does not succeed, nothing is rotated and the loop returns to
                // object selection rather than ending.
                if (IC.GIC.PickLine2D(Properties.cadMessages.setBasePoint, Properties.cadMessages.setRotatePoint, pt1, pt2))
                {
                    // Objekt verschieben/drehen
                    graphicInteractiveRotation.Instance.SetData(IC.GIC, tool.SelectedObjectList.ToList(), pt1, pt2);
                    IC.DisplayText(Properties.cadMessages.setDestinationOrEmpty);
                    graphicInteractiveRotation.Instance.Perform(true);
                    IC.RedrawComplete();
                }
            }

            return true;
        }

        public static void CallFunction()
        {
            var fun = new CadModuleFunctionRotateObjects();

            var success = fun.PerformSingleFunction();
        }

        public override void OnClose()
        {
            projectManagermentUI._Instance.CloseLinkEditor();
        }
    }
}
