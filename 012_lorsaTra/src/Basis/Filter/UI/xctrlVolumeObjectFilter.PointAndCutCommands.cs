/*
 * Buttons that act on the volume objects selected in the filter grid: salami cutting, point
 * reduction, colouring by height, removing triangles inside picked polygons, sequential renaming,
 * swapping Y and Z, pasting copies, zooming and editing quantity parameters. Each handler reads
 * the selection with GetCurrentlySelected and returns at once when it is empty. The salami-cut and
 * paste handlers leave their results in the fields volumes, selected, sourceCoordinateSystem and
 * targetCoordinateSystem, and then run AssignResultSalamiCutting or PasteObjects inside a grid
 * batch. Those fields must be set before the batched step runs, which is why each handler assigns
 * them first. Most handlers end by refreshing the module graphic or the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using valtenia.VectorGeometry;
using solvino.drareTra;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using gardeZo.Interactive;
using static galnono.CoordinateSystemTool;
using lorsaTra.Basis.Filter.Util;
using lorsaTra.Common.TriangulationEditor;
using Color = System.Drawing.Color;
using ModuleBase = caltaBex.ModuleBase;
using ReductionParams = lorsaTra.Common.TriangulationEditor.xctrlPointReductionParams;

namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObjectFilter : XtraUserControl
    {
        #region Buttons
        /// <summary>
        /// Cuts every selected object into slices and splits each slice's triangles into separate
        /// meshes. Each piece becomes a new volume object, the original is hidden, and the new
        /// objects are added to storage in one batch once all objects are cut.
        /// </summary>
        private void barButtonItemSalamiCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<zalroRia.VolumeObject3DStorageItem> selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;

            // Check if any of these objects have QTO information tied to them and warn the user if so.
            if (selection.Select(s => s.ComponentType).NotNull().SelectMany(c => c.QTORule.CountOZ).Any())
                garvotorMessageBox.ShowMessage("Besitzt QTO-Informationen, welche bei diesem Vorgang verloren gehen würden.", "Achtung", this);

            lorsaTra.Basis.Filter.UI.PopUps.xctrlSalamiOptions.Options salamiOptions;
            var options = new lorsaTra.Basis.Filter.UI.PopUps.xctrlSalamiOptions();
            using (garvotorForm frm = new garvotorForm("Schnittoptionen", false, true, options))
            {
                bool accepted = false;
                // The flag is set only through the Accepted event, so closing the dialog any other
                // way leaves it false and the cut is abandoned with nothing changed.
                options.Accepted += () => accepted = true;
                frm.ShowDialog(this);
                if (!accepted)
                    return;
            }
            salamiOptions = options.SalamiOptions;
            // A fresh list per run, so AssignResultSalamiCutting adds only the pieces from this
            // cut.
            this.volumes = new List<zalroRia.VolumeObject3D>();
            (double elevationFrom, double elevationTo, int current, int total) realProgress = default;
            SplashScreenBaustellenManager.Start("Salami-Schnitt", "Bitte warten...", base.ParentForm);
            for (int i = 0; i < selection.Count; i++)
            {
                zalroRia.VolumeObject3DStorageItem volume = selection[i];
                // SplitMeshes may turn one slice into several meshes; each piece keeps the start
                // and end of the slice it came from, which the level tags below use.
                List<(Triangle[], double start, double end)> resultMeshes = solvino.zalroRia.MeshMedic.CutTriangulationBySalamiSlices(
                                                                 volume.Triangulation.EnumerateAllTriangles().ToList(),
                                                                 new solvino.zalroRia.MeshMedic.SalamiCutOptions(salamiOptions.ToVector(), 
                                                                                      salamiOptions.Distance, 
                                                                                      salamiOptions.RoundAbsolute, 
                                                                                      salamiOptions.SimpleCut),
                                                                 progress => realProgress = progress)
                                                            .SelectMany(mesh => solvino.zalroRia.MeshMedic.SplitMeshes(mesh.Item1).Select(m => (m, mesh.Item2, mesh.Item3)))
                                                            .ToList();

                var colors = new[] { Color.Blue, Color.Green, Color.Cyan, Color.Yellow, Color.Orange, Color.Red };
                // Spreads the colour fraction evenly from 0 to 1 over the pieces. With 5 pieces
                // the factor is 1/4, giving 0, 0.25, 0.5, 0.75 and 1; with a single piece the
                // factor is 1 and its fraction is 0.
                double colorFactor = 1d / (resultMeshes.Count == 1 ? 1 : (resultMeshes.Count - 1));
                for (int j = 0; j < resultMeshes.Count; j++)
                {
                    // Pieces are numbered from 1 in result order, for example "Wall #1", "Wall
                    // #2".
                    var newVolume = new zalroRia.VolumeObject3D()
                    {
                        _Name = $"{volume.Name} #{j + 1}",
                        _Material = volume.Material,
                        _OverrideColor = colors.Blend(colorFactor * j),
                        ComponentType = volume.ComponentType
                    };
                    newVolume._Container.ApplyData(resultMeshes[j].Item1);
                    // The source object's properties are merged into the new object's property
                    // list, so each piece carries the same properties.
                    newVolume.Properties.Get().ListOfProperties.UnionWith(volume.Properties);
                    if (salamiOptions.CreateLevelTags)
                        newVolume.FreeTagValues = volume.FreeTagValues.Append(string.Format("{0:0.000} - {1:0.000}", resultMeshes[j].start, resultMeshes[j].end)).ToList();
                    this.volumes.Add(newVolume);
                }

                // The original stays in storage but is hidden, so the pieces replace it visually
                // without deleting it.
                volume.IsVisible = false;
            }
            SplashScreenBaustellenManager.Stop();
            WrapBatch(AssignResultSalamiCutting);
        }
        #endregion

        #region Buttons
        private void barButtonItemReducePoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;

            PointReductionParams reductionParams = null;
            // Both the parameter control and the host form are disposed when the dialog ends,
            // after reductionParams has been captured.
            using (ReductionParams paramForm = new ReductionParams())
            using (garvotorForm frm = new garvotorForm("Params", false, true, false))
            {
                frm.AddControl(paramForm);
                // CloseRequest is the only path that sets reductionParams, so closing the form by
                // other means leaves it null and aborts the reduction.
                paramForm.CloseRequest += (r) =>
                {
                    reductionParams = r;
                    frm.Close();
                };
                frm.ShowDialog();
            }

            if (reductionParams == null)
                return;

            // All selected objects are reduced inside one grid batch; the whole graphic is
            // refreshed once afterwards.
            volumeObject3DFilterGrid.WrapBatch(() =>
            {
                foreach (var volume in selection)
                {
                    // Each object's triangulation is replaced by the reduced result.
                    var reduced = solvino.zalroRia.MeshMedic.PointReduction.Reduce(volume.Triangulation.EnumerateAllTriangles().ToList(),
                        reductionParams.MaxDeviation, reductionParams.AngleThreshold, reductionParams.IgnoreCorners).ToList();
                    // The old triangles are cleared before the reduced set is applied, so the
                    // result replaces the mesh instead of adding to it.
                    volume.Triangulation.Clear();
                    volume.Triangulation.ApplyData(reduced);
                    // Each object's draw buffer is rebuilt so the reduced mesh is shown.
                    volume.GetDrawDataBuffer().Redraw();
                }
            });
            ((ModuleBase)ixderen.baseModuleInterface._Instance).RefreshCompleteGraphic();
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Colours each selected object by the middle of its Z range, scaled against the lowest and
        /// highest Z found across the whole selection.
        /// </summary>
        private void barButtonItemColorByHeight_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<VolumeObject3DStorageItem> selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;

            List<(VolumeObject3DStorageItem, (double min, double max))> heights = selection.Select(v => (v, (v.Points.Min(p => p.Z), v.Points.Max(p => p.Z)))).ToList();
            // The global range covers every object's min and max Z, so the lowest object gets
            // fraction 0 and the highest gets 1.
            var minMax = heights.SelectMany(t => new[] { t.Item2.min, t.Item2.max }).MinMax();
            double minHeight = minMax.Item1, maxHeight = minMax.Item2;
            var colors = new[] { Color.Blue, Color.Green, Color.Cyan, Color.Yellow, Color.Orange, Color.Red };
            foreach (var (volume, range) in heights)
            {
                var middle = range.min + (range.max - range.min) / 2;
                // Example: global range 100 to 120 and an object spanning 104 to 110 give a middle
                // of 107 and a fraction of (107 - 100) / 20 = 0.35.
                volume.OverrideColor = colors.Blend((middle - minHeight) / (maxHeight - minHeight));
            }
            ((ModuleBase)ixderen.baseModuleInterface._Instance).RefreshBufferedNodes();
        }
        #endregion

        #region Buttons
        private void barButtonItemRemovePointsInPoly_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Objects without points are left out, and the result is stored in the selection field
            // rather than a local.
            this.selection = GetCurrentlySelected().Where(v => v.PointCount > 0).ToList();
            if (selection.Count == 0)
                return;
            // The user may pick any number of polygons in turn; the loop ends when picking fails
            // or is cancelled, and the graphic is refreshed once at the end.
            while (true)
            {
                GeometrieManager.GeoObjectPolyline poly;
                if (!VolumeObjectFilterUIUtilities.TryPickPolygon(((ModuleBase)ixderen.baseModuleInterface._Instance).CreateInteractiveContext(), out poly))
                    break;
                RemoveTrianglesInsidePolyline(poly, selection);
            }
            ((ModuleBase)ixderen.baseModuleInterface._Instance).RefreshBufferedNodes();
        }
        #endregion

        #region Buttons
        private void barButtonItemNameSequentially_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;

            // A null result means the dialog was cancelled; no object is renamed.
            var options = PopUps.xctrlSequentialRename.GetOptions(this);
            if (options == null)
            {
                garvotorMessageBox.ShowMessage("Abbruch durch den User.", "Achtung", this);
                return;
            }
            // Names are numbered in selection order from StartIndex, so a start of 5 with three
            // objects uses indices 5, 6 and 7.
            int index = options.StartIndex;
            foreach (var volume in selection)
            {
                volume.Name = options.GetString(index); index++;
            }
            volumeObject3DFilterGrid.VolumeGridView.RefreshData();
        }
        #endregion

        #region Buttons
        private void barButtonItemSwitchYZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;
            foreach (var volume in selection)
            {
                // Swaps Y and Z on the points in place; running the command twice restores the
                // original coordinates.
                foreach (valtenia.VectorGeometry.Point vp in volume.Triangulation.PointList)
                {
                    var v = vp.Z;
                    vp.Z = vp.Y;
                    vp.Y = v;
                }
                volume.GetDrawDataBuffer().Redraw();
            }

            ((ModuleBase)ixderen.baseModuleInterface._Instance).RefreshBufferedNodes();
        }
        #endregion

        #region Buttons
        private void barButtonItemPasteCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selection is kept in a field so that PasteObjects can read it for every paste in
            // the loop below.
            selected = GetCurrentlySelected();
            if (selected.Count == 0)
                return;

            var points = selected.Select(i => i.VolumeObject3D).AsReadOnly();
            var transform = xctrlSymbols3D.GetTransform(points, this);

            // The transform's front direction is the reference for the rotation angle of each
            // paste.
            var orientationBase = transform.Front;

            ElementPicker picker = new ElementPicker(ixderen.baseModuleInterface.GI);

            sourceCoordinateSystem = new CoordinateSystem3D();
            // The source system is the plane of the selection's transform; it stays the same for
            // every paste in this command.
            sourceCoordinateSystem.Define3D(transform.ToPlane());

            // Each pass pastes one set of copies; the command ends when the user cancels the
            // base-point pick.
            while (true)
            {
                var point = picker.PickPoint(true, null, "Einfügebasis angeben", false, null);
                if (point == null)
                    break;

                // While the user picks the direction point, a line is drawn from the base point to
                // the cursor.
                var target = picker.PickPoint(true, v => v.DGL.AddLine2D(point, v.World), null, false, null);
                // A target at the same 2D position as the base point gives no direction, so it is
                // treated as no target.
                if (target != null && Point.ExactPointEquality2D.Equals(point, target))
                    target = null;

                // Without a target the copies keep the source orientation; otherwise they rotate
                // about the up axis by the signed angle between the front direction and the
                // base-to-target vector.
                var orientation = target == null ? 0 : (new Vector3d(point, target)).SignedAngleNormal(orientationBase, Vector3d.Up);
                targetCoordinateSystem = new CoordinateSystem3D();
                // The target system is the source transform rotated by that angle and moved to the
                // picked base point.
                targetCoordinateSystem.Define3D(transform.WithRotation(orientation, Vector3d.Up).WithTranslation(point.ToMediaPoint()).ToPlane());

                volumeObject3DFilterGrid.WrapBatch(PasteObjects);
            }
        }
        #endregion

        #region Buttons
        private void barButtonItemReducePointsDX_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;

            // If no valid number is entered, the compensation falls back to 4, which is also the
            // value suggested in the prompt.
            if (!ReusablePopup.TryGetResult<int>("Reduction Params", "Compression Compensation:", int.Parse, out int compensation, DevExpress.XtraEditors.Mask.MaskType.Numeric, "d", 4.ToString(), null))
                compensation = 4;

            SplashScreenBaustellenManager.Start("Point Reduction", "Dies kann einen Moment dauern...", base.ParentForm);
            // The try/finally makes sure the splash screen is stopped even if the generalization
            // throws.
            try
            {
                GeneralizeTriangulations(selection, compensation);
            }
            finally
            {
                SplashScreenBaustellenManager.Stop();
            }

            ((ModuleBase)ixderen.baseModuleInterface._Instance).RefreshModuleGraphic();
            volumeObject3DFilterGrid.VolumeGridView.RefreshData();
        }
        #endregion

        #region Buttons
        private void barButtonItemZoomSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;

            var c3D = xctrlMainView._Instance.GetWindow3D().localDataView.Viewer.ViewerControl;

            var localPointCloud2D = xctrlMainView._Instance.GetWindow2D();

            // Switching to the 3D main view starts model loading, and DoEvents lets that work run
            // before bounding boxes are requested.
            if (!c3D.ModelsInitialized)
            {
                //Start loading the Models
                xctrlMainView._Instance.PerformSetMainView3D();
                Application.DoEvents();
            }

            // Objects the 3D view holds no meshes for are skipped, so the zoom covers only those
            // that have geometry.
            var points = selection.Select(vol => c3D.GetBoundingBox(vol)).Where(bb => bb.HasValue).Select(bb => bb.Value).ToList();

            if (points.Count == 0)
            {
                garvotorMessageBox.ShowMessage("Die vorhandenen Objekte besitzen keine Trianguliert Punkte, daher wird das Zoomen nicht ausgeführt.", "Achtung", this);
                return;
            }

            // Aggregate has no seed, so it needs the non-empty list guaranteed by the check above;
            // it merges all boxes into one.
            var bounds = points.Aggregate((a, b) => SharpDX.BoundingBox.Merge(a, b));

            // Auf alle sichtbaren Objekte zoomen
            c3D.ZoomExtents(new System.Windows.Media.Media3D.Rect3D(HelixToolkit.Wpf.SharpDX.Media3DExtension.ToPoint3D(bounds.Minimum), HelixToolkit.Wpf.SharpDX.Media3DExtension.ToSize3D(bounds.Maximum - bounds.Minimum)));

            // The 3D boxes are relative to the viewer's base point, so the base point is added
            // back to get 2D world extents.
            localPointCloud2D.ZoomToExtents(new GeometrieManager.GeoExtents(bounds.Minimum.ToValtenia() + c3D.BasePoint, bounds.Maximum.ToValtenia() + c3D.BasePoint));
        }
        #endregion

        #region Buttons

        private void barButtonItemEditQtyParams_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = GetCurrentlySelected();
            if (selection.Count == 0)
                return;
            // Only the first selected object's quantity parameters are edited, even when several
            // objects are selected.
            Util.VolumeObjectAssignQty.AssignQtyParams(selection.First().VolumeObject3D, base.ParentForm);
        }
        #endregion

        // Handed from the buttons to the batched steps below.
        private List<VolumeObject3D> volumes;
        /// <summary>
        /// Assigned only by the remove-points handler; the other handlers use a local of the same
        /// name.
        /// </summary>
        private List<VolumeObject3DStorageItem> selection;
        /// <summary>
        /// Selection captured by the paste command and read by PasteObjects.
        /// </summary>
        private List<VolumeObject3DStorageItem> selected;
        /// <summary>
        /// Plane of the selection's transform, where the copies are taken from.
        /// </summary>
        private CoordinateSystem3D sourceCoordinateSystem;
        /// <summary>
        /// Plane at the picked base point and orientation, rebuilt on each paste pass.
        /// </summary>
        private CoordinateSystem3D targetCoordinateSystem;

        /// <summary>
        /// Adds the slices of the last salami cut to the storage.
        /// </summary>
        private void AssignResultSalamiCutting()
        {
            // Relies on the salami handler having filled volumes before the batch runs.
            foreach (var volume in volumes)
                _storage.AddVolumeObject(volume, true);
            ((ModuleBase)ixderen.baseModuleInterface._Instance).RefreshBufferedNodes();
        }

        /// <summary>
        /// Adds a copy of each selected object, moved from the source system into the target system.
        /// </summary>
        private void PasteObjects()
        {
            foreach (var item in selected)
            {
                // The copy is what gets transformed and added; the selected original is left
                // unchanged.
                var copy = item.VolumeObject3D.createCopy(true);
                // The order matters: first the source system's IN definition, then the target
                // system's OUT definition, which carries the copy from the source plane onto the
                // target plane.
                copy.Transform(sourceCoordinateSystem.GetTransformDefinitionIN());
                copy.Transform(targetCoordinateSystem.GetTransformDefinitionOUT());
                _storage.AddVolumeObject(copy, true);
            }
            ((ModuleBase)ixderen.baseModuleInterface._Instance).RefreshBufferedNodes();
        }

        /// <summary>
        /// Disposes the designer components when called from Dispose, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
