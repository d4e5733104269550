/*
 * Runs an interactive loop that swaps pairs of triangles of a horizon model at points the user
 * picks in 3D. Before the loop it prepares the triangulation's calculation data, builds a cut tool
 * on its neighbour tool and sets the main 3D view to triangle hover. Each picked point is cut into
 * the triangulation to find a triangle, which is then switched with its neighbour at the nearest
 * edge; a success redraws the model. After the loop the hover mode is restored, calculation data
 * and hull are rebuilt, the graphics refresh and a closing message is shown.
 */
using solsaBex;
using lorlaZa;
using caltaBex;
using fenreNo;
using alveRo;
using GeometrieManager;
using zalroRia;
using System.Windows.Forms;
using bridaVik.DataStructures;
using Message = fenreNo.Message;

namespace bridaVik.Function3D
{
    public class dgmFunctionSwitchTriangle3D
    {
        /// <summary>
        /// Created in InteractiveSwitchTriangles3D and used by
        /// PerformSwitchTrianglesOnPointByTriangles, which therefore needs the first method to have
        /// set it.
        /// </summary>
        private TriangulationToolCutAtPointNeighbourTool cuttool;

        public dgmFunctionSwitchTriangle3D() { }

        public void InteractiveSwitchTriangles3D(dgmHorizon dgm)
        {
            GeoPoint3D onpoint = new();
            graphicInteractiveContext context = dgmModuleInterface._Instance.CreateInteractiveContext();

            context.DisplayText("Dreiecke austauschen\nIm Grauwertraster: Egde + Punkt wählen\nim 3D-Konstruktionsraum: Dreiecke wählen!\n\nAuswahl 2D Grauwertraster oder 3DKonstruktionsraum");
            // Processes pending window messages so the prompt text appears before the setup work.
            Application.DoEvents();

            dgm.InternalTriangulation.SetCalculationData();
            cuttool = new TriangulationToolCutAtPointNeighbourTool(dgm.InternalTriangulation.InternalCalculationData.NeighbourTool, false);

            Control3D mainviewer = projectManagermentUI._Instance.GetMainView3D();

            // The previous hover effect is saved so it can be restored once picking ends.
            Control3D.HoverEffects ho = mainviewer.HoverEffect;
            mainviewer.HoverEffect = Control3D.HoverEffects.Triangle;

            context.DisplayText("Warte auf Aktion... (Abbruch mit ESC)");
            // The loop runs until PickPoint3D returns false, which per the prompt happens on ESC.
            while (context.PickPoint3D(onpoint))
            {
                context.DisplayText("Punkt wird berechnet...");
                if (PerformSwitchTrianglesOnPointByTriangles(dgm.InternalTriangulation.InternalCalculationData.NeighbourTool, onpoint))
                {
                    dgm.GetDrawDataBuffer().Redraw();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                    context.DisplayText("Punkt erfolgreich berechnet");
                }
                else
                {
                    context.DisplayText("Punkt konnte nicht berechnet werden.");
                }
                context.DisplayText("Warte auf Aktion... (Abbruch mit ESC)");
            }

            mainviewer.HoverEffect = ho;

            context.DisplayText("Arbeite ab...\nBerechne Hülle neu (dies kann lange dauern...)");

            // Switching changes the topology, so calculation data and hull are rebuilt once after
            // all picks, not after each one.
            dgm.InternalTriangulation.SetCalculationData();
            dgm.PerformCalculateHullData();

            dgm.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.RefreshModuleGraphic();

            context.CloseContext();
            Message.ShowMessageBox("Dreiecke erfolgreich getauscht.", "Austausch3D", IconTypes.Information);
        }

        private bool PerformSwitchTrianglesOnPointByTriangles(TriangulationNeighbourTool nbtool, InterfacePointBase onpoint)
        {
            TriangulationNeighbourTool.NeighbourTriangle triDoppelt = null;
            double ddbl = 0;

            // Both the cut and the switch must succeed; if either fails the result is false and
            // the caller shows the failure text.
            if (cuttool.PerformCutAPoint(onpoint, out ddbl, out triDoppelt, false))
            {
                if (triDoppelt.SwitchTrianglesByNearestEdgePoint(nbtool, onpoint))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
