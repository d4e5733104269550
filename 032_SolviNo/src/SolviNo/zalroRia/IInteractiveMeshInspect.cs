/*
 * Declares a mesh inspection service that repairs a read-only list of volume objects, given an
 * owner window, and creates a fluent mesh editor. Each Add method returns the editor itself, so
 * calls can be chained before ShowDialog is called with an owner. Overloads with parentId or
 * parentNodeId place items under an existing node, and the out id from AddDisplayItem provides
 * such a node id. UserControl exposes the editor's WinForms control.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using HelixToolkit.Wpf.SharpDX;
using selneVo;
using lorlaZa;
using zalroRia;
using System.Collections.Generic;
using System.Windows.Forms;

namespace solvino.zalroRia
{
    public interface IInteractiveMeshInspect
    {
        void RepairVolumeObjects(IReadOnlyList<VolumeObject3D> volumes, IWin32Window owner);
        IMeshEditor CreateEditor();
    }


    public interface IMeshEditor
    {
        UserControl UserControl { get; }
        /// <summary>
        /// parentId defaults to -1, opacity to 0.6 and viewerProperties to null.
        /// </summary>
        IMeshEditor AddEditable(TriangulationContainer container, string name, System.Drawing.Color col, double opacity = 0.6, int parentId = -1, IReadOnlyList<string> viewerProperties = null);

        IMeshEditor AddDisplayItem(garvotor_interface_drawable display, string name);
        IMeshEditor AddDisplayItem(int parentId, garvotor_interface_drawable display, string name, out int id);

        IMeshEditor AddEditables(IEnumerable<VolumeObject3D> volumes, int parentId = -1);
        IMeshEditor AddPoints(IEnumerable<Point> points, string name, bool protect, bool pickable = true);
        IMeshEditor AddPoints(int parentNodeId, IEnumerable<Point> points, string name, bool protect, bool pickable = true);
        IMeshEditor AddPolyline(IReadOnlyList<Point> points, string name);
        IMeshEditor AddPolyline(GeoObjectPolyline3D polyline, string name);

        IMeshEditor AddEdges(int parentNodeId, IEnumerable<Edge> edges, string name, bool protect, bool pickable = true, bool asArrows = false, bool addPoints = true);

        IMeshEditor AddPolyline(int parentNodeId, IReadOnlyList<Point> points, string name, bool protectpoints = false);

        void ShowDialog(IWin32Window owner);

    }

}
