/*
 * Helpers for the volume object filter control. They collect the distinct non-empty values of a
 * grid column, make all stored volume objects visible, shift volumes in Z together with their
 * dependency siblings once the user agrees, cut away triangles that touch an area given by a
 * polyline, and reduce triangulations. Two nested task descriptions read the items currently
 * selected in a filter grid, pack them into transfer objects and hand them to
 * PointCloudStart.SendToPC in a single call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
#region DevEx
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Paint;
#endregion DevEx
using System.Windows.Forms;
using lorsaTra.Basis.Filter.Util;
using solvino.drareTra;
using selneVo;


namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObjectFilter : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Walks row handles 0 to RowCount-1 and skips any row whose display text is null or empty,
        /// because a null Length compared with &gt; 0 is false. It returns the raw cell values, not
        /// the display text, with duplicates removed by default equality. For example, rows showing
        /// "A", "" and "A" yield one value. The query is lazy and only runs when the result is
        /// enumerated.
        /// </summary>
        internal static IEnumerable<object> GetDistinctColumnValues(GridColumn col, GridView view)
        {
            return Enumerable.Range(0, view.RowCount)
                .Where(i => view.GetRowCellDisplayText(i, col)?.Length > 0)
                .Select(i => view.GetRowCellValue(i, col)).Distinct();
        }

        private void ShowAllVolumeObjects()
        {
            // Only sets IsVisible to true and never hides anything.
            foreach (var vol in _storage.VolumeObjects)
            {
                vol.IsVisible = true;
            }
        }

        private void TransformDeltaZWithDependencies(IEnumerable<zalroRia.VolumeObject3DStorageItem> volumes, List<zalroRia.VolumeObject3DStorageItem> processed, double dZ)
        {
            // The whole batch goes into processed before the loop, so siblings that are already in
            // this batch or were shifted earlier are removed by Except. This means no item is
            // shifted twice and the recursion ends.
            processed.AddRange(volumes);
            foreach (var vol in volumes)
            {
                VolumeObjectFilterUIUtilities.TransformDeltaZ(vol, dZ);
                var dependent = zendaZa.VolumeObjectStorage.Default.GetDependencySiblings(vol, volumeObject3DFilterGrid.AllItems).Except(processed).ToList();

                if (dependent.Count > 0)
                {
                    // Any dialog result other than No goes on, depth first, with the found
                    // siblings. Those siblings may then bring in their own siblings.
                    if (garvotorMessageBox.ShowMessage($"Dependent items to {vol.Name} where found: {dependent.Count}{Environment.NewLine}{Environment.NewLine}Should we also procede and transform {dependent.Count} items?", "Procede", new[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Frage, null) != DialogResult.No)
                        TransformDeltaZWithDependencies(dependent, processed, dZ);
                }
            }
        }

        private void RemoveTrianglesInsidePolyline(GeometrieManager.GeoObjectPolyline poly, List<zalroRia.VolumeObject3DStorageItem> selection)
        {
            // This needs at least one selected item, and that item needs a point. The first point
            // of the first item sets the height of the horizontal plane on which the polyline
            // edges are self-intersected and triangulated.
            var edges = poly.ToEdges().ToList();
            var p0 = selection[0].Points.First();
            var tri = solvino.zalroRia.LineOffsetTriangulator.Triangulate(solvino.zalroRia.LineOffsetTriangulator.SelfIntersectOnPlane(edges, new valtenia.VectorGeometry.Plane(p0, valtenia.VectorGeometry.Vector3d.Up), out var tree), tree);

            // If the polyline gives no triangles, the method only shows a message and leaves every
            // selected item unchanged.
            if (tri.Length == 0)
            {
                var r = garvotorMessageBox.ShowMessage("No Triangles found to pick inside or outside points", "...", this);

                return;
            }
            var insider = new solvino.zalroRia.MeshMedic.InsideTest2D(tri);
            foreach (var obj in selection)
            {
                // The inside vertices are collected with exact point equality so that they match
                // the triangle vertices checked below.
                var insidePts = obj.Triangulation.PointList.Cast<valtenia.VectorGeometry.Point>().Where(insider.Inside).ToHashSet(comparer: valtenia.VectorGeometry.Point.ExactPointEquality);
                var keepTri = new List<valtenia.VectorGeometry.Triangle>();

                foreach (var t in obj.Triangulation.EnumerateAllTriangles())
                {
                    // A triangle is dropped as soon as any one of its vertices lies inside the
                    // area, even if the other vertices lie outside.
                    if (t.Points.Any(insidePts.Contains))
                        continue;
                    keepTri.Add(t);
                }

                obj.Triangulation.Clear();
                // ApplyData is only called with kept triangles, so an item whose triangles all
                // touch the area ends up with an empty triangulation.
                if (keepTri.Count > 0)
                    obj.Triangulation.ApplyData(keepTri);

                // ObjectView2D is set to null and the draw buffer is redrawn after the mesh has
                // changed.
                obj.VolumeObject3D.ObjectView2D = null;
                obj.GetDrawDataBuffer().Redraw();
            }
        }

        /// <summary>
        /// For each item, all triangles are copied out and the triangulation is cleared. It is then
        /// refilled with the result of ReduceDX, called with 25 and reductionIterations, and
        /// redrawn. Splash text is pushed before each item and popped after it.
        /// </summary>
        internal static void GeneralizeTriangulations(System.Collections.Generic.IReadOnlyList<zalroRia.VolumeObject3DStorageItem> items, int reductionIterations)
        {
            foreach (var i in items)
            {
                SplashScreenBaustellenManager.PushText("Bestimme Generalisierung für Baustellenobjekt " + i.Name);
                var t = i.Triangulation.EnumerateAllTriangles().ToList();
                i.Triangulation.Clear();
                i.Triangulation.ApplyData(solvino.zalroRia.MeshMedic.ReduceDX(t, 25, reductionIterations));
                i.GetDrawDataBuffer().Redraw();
                SplashScreenBaustellenManager.PopText();
            }
        }

        /// <summary>
        /// Before the task runs, filterGrid must be set. fileName is passed on as ColorFileName,
        /// and its default is empty.
        /// </summary>
        public class functionHeightCheck : solvino.garvotor_taskManager.taskDescriptionBase
        {
            public xctrlVolumeObject3DFilterGrid filterGrid;
            public string fileName = string.Empty;

            public override void EventTaskPerformingMainfunction()
            {
                var obj = new renreTra.DataStructures.TransferCheckHeightData();
                obj.ColorFileName = fileName;

                foreach (var item in filterGrid.GetCurrentlySelectedItems())
                {
                    // getBottomOrTopSurface is called with false, and its triangles are copied
                    // into a new container.
                    var z = item.VolumeObject3D.getBottomOrTopSurface(false);

                    var d = new zalroRia.constrainedTriangulationContainer();

                    foreach (var t in z.Triangles)
                    {
                        d.AddTriangle(d.GetStandardSolidgroup(), t);
                    }

                    foreach (valtenia.VectorGeometry.Point p in d.PointList)
                    {
                        // Every point in the new container is raised by 0.001, so Z 12.5 becomes
                        // 12.501.
                        p.Z += 0.001;
                    }

                    obj.ObjectList.Add(d);
                }

                welreVex.garvotor_pointCloudImport.PointCloudStart.SendToPC(obj);


            }


        }
        /// <summary>
        /// Each selected item's complete triangle list is copied into its own colored container
        /// that keeps the item's Color. All the containers are then sent together in one transfer
        /// object.
        /// </summary>
        public class functionTransferVolumes : solvino.garvotor_taskManager.taskDescriptionBase
        {
            public xctrlVolumeObject3DFilterGrid filterGrid;

            public override void EventTaskPerformingMainfunction()
            {
                var obj = new renreTra.DataStructures.TransferVolumeObjects();

                foreach (var item in filterGrid.GetCurrentlySelectedItems())
                {
                    var helper = new renreTra.DataStructures.TransferVolumeObjects.ColoredTriangulationContainer();

                    helper.Color = item.Color;

                    foreach (var triangle in item.VolumeObject3D._Container.GetCompleteTriangleList())
                    {
                        helper.Container.AddTriangle(helper.Container.GetStandardSolidgroup(), triangle);
                    }
                    obj.ObjectList.Add(helper);
                }

                welreVex.garvotor_pointCloudImport.PointCloudStart.SendToPC(obj);
            }
        }
    }
}
