/*
 * Toolbar click handlers for the volume-object filter control that run geometry operations on the
 * volume objects selected in its grid, or on lines the user picks. Most handlers first read the
 * selection through GetCurrentlySelected or the grid's GetCurrentlySelectedItems and stop early
 * when it is empty. They then change or create VolumeObject3D triangulations, lines or horizon
 * nodes, and ask the module instances to refresh or store the result. New volume objects go to
 * VolumeObjectStorage.Default or to the control's _storage field. Two handlers call TryPickLine in
 * a loop until picking ends, collecting lines first and acting afterwards.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using valtenia.VectorGeometry;
using DevExpress.AutoFilter;
using DevExpress.Data.Filtering;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using SharpDX.Direct3D11;
using SharpDX.Mathematics.Interop;
using Tmds.ExecFunction;
using SharpDX.Direct3D11;
using telneDor.Client;
using Clipper2Lib;
using lorsaTra.Common.TriangulationEditor;
using lorsaTra.Basis.Filter.Util;
using GeometrieManager;
using zalroRia;
using ixderen;
using ixderen.LineDataFunctions;
using zendaZa;
using torvaRel;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using solvino;
using solvino.drareTra;
using solvino.zalroRia;
using lorlaZa;
using garvotor_icons;
using braleMex;
using gardeZo.Interactive;
using selneVo;
using caltaBex;
using fennoNor.garvotor_customComparer;
using zalroRia;
using fenreNo;
using PointEx = valtenia.VectorGeometry.Point;
using TriangleEx =  valtenia.VectorGeometry.Triangle;
using DevExpress.XtraBars.Docking;
using System.Windows.Forms.VisualStyles;
using briraVik;
using GeoObjectPolyline3D = GeometrieManager.GeoObjectPolyline3D;
using ObreDex;
using System.Windows.Documents;
using DevExpress.XtraBars.Navigation;
using System.CodeDom;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars.Ribbon;
using zenvoVio;
using DevExpress.Export.Xl;
using DevExpress.XtraEditors.Customization;
using PopupToolWindow = DevExpress.XtraBars.PopupToolWindow;
using DevExpress.Pdf.Native;
using DevExpress.XtraReports.Design.ViewModels;
using braleVex;
using renreTra;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Export.Html.TagWriters;
using DevExpress.XtraSplashScreen;


namespace lorsaTra.Basis.Filter.UI
{
    public partial class xctrlVolumeObjectFilter : XtraUserControl
    {
        /// <summary>
        /// Swaps X and Z of every point of each selected object, then shifts the object so its
        /// lowest new Z becomes zero. Example: points (5,0,1) and (2,0,3) become (1,0,5) and
        /// (3,0,2); the minimum Z is 2, so the final Z values are 3 and 0. Points are edited in
        /// place, so the buffered nodes are refreshed afterwards to show the change.
        /// </summary>
        private void butTransform_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = GetCurrentlySelected();
            if (selected.Count == 0)
                return;

            var temp = 0.0;
            var minZAll = double.MaxValue;


            // minZAll is reset for each selected object, so each object is shifted by its own
            // minimum only.
            foreach (var s in selected)
            {
                minZAll = double.MaxValue;
                // Assigning to p.Z inside a foreach compiles only for reference types, so the
                // points are changed in the container itself; ToList only copies the list of
                // references.
                foreach (var p in s.VolumeObject3D._Container.PointList.ToList())
                {
                    temp = p.Z;
                    p.Z = p.X;
                    p.X = temp;
                    minZAll = Math.Min(minZAll, p.Z);
                }

                // The shift runs as a second pass because the minimum is known only after every
                // point of the object has been swapped; shifting during the first pass would use a
                // partial minimum.
                foreach (var p in s.VolumeObject3D._Container.PointList.ToList())
                    p.Z -= minZAll;
            }

            baseModuleInterface._Instance.RefreshBufferedNodes();
        }


        /// <summary>
        /// Builds one new volume object named "Multiple Selection" that holds a copy of every
        /// triangle of the selected objects, leaving the source objects as they are. The result is
        /// added to the default storage and the nodes are refreshed.
        /// </summary>
        private void butMerge_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = GetCurrentlySelected();
            if (selected.Count == 0)
                return;

            var newVol
                = new VolumeObject3D
                {
                    _Name = "Multiple Selection"
                };
            TriangleGroup newGl;

            foreach (var s in selected)
            {
                // A new group per selected object keeps the sources apart inside the merged
                // triangulation; merging A and B yields groups named "A" and "B".
                newGl = new TriangleGroup()
                {
                    Name = s.Name
                };
                newVol._Container.Groups.AddTriangleGroup(newGl);
                foreach (var tri in s.VolumeObject3D._Container.GetCompleteTriangleList())
                {
                    // Each triangle is added by its three vertices into the group of its source
                    // object.
                    var success = newVol._Container.AddTriangle(newGl, tri.Vertex1, tri.Vertex2, tri.Vertex3);
                }
            }

            VolumeObjectStorage.Default.AddVolumeObject(newVol, true);

            baseModuleInterface._Instance.RefreshBufferedNodes();
        }

        /// <summary>
        /// Opens a non-modal form that hosts xCtrRotateAboutAxis for the selection. Show returns at
        /// once, so the refresh below runs as soon as the form opens.
        /// </summary>
        private void butRotateAxis_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = GetCurrentlySelected();
            if (selected.Count == 0)
                return;

            var frm = new garvotorForm("Achsen Rotieren", false, true);
            var xCtr = new xCtrRotateAboutAxis(selected);
            frm.AddControl(xCtr);
            frm.Show();

            baseModuleInterface._Instance.RefreshBufferedNodes();
        }

        /// <summary>
        /// Asks the user what to do with selected objects whose Groups.GetFixedQtyTriangleCount()
        /// is above zero. If there are none, the whole selection is returned without a prompt. Yes
        /// keeps all of them, No keeps only the others, Cancel returns an empty list, and any other
        /// dialog result throws InvalidOperationException. Example: with 5 selected objects, 2 of
        /// them with such groups, No returns the other 3.
        /// </summary>
        private List<VolumeObject3DStorageItem> FilterVulnerableVolumesInteractive(
            IReadOnlyList<VolumeObject3DStorageItem> selected)
        {
            var vulnerable = selected.Where(s => s.Triangulation.Groups.GetFixedQtyTriangleCount() > 0).ToList();
            if (vulnerable.Count == 0)
                return selected.ToList();

            var choice = garvotorMessageBox.ShowMessage(
                string.Format("Es gibt {0} Volumenobjekt(e) mit festen Gruppen.{1}{1}" +
                              "Ja – Alle bearbeiten (Dreiecke entfernen) {1}" +
                              "Nein – Nur die anderen bearbeiten{1}" +
                              "Abbrechen.", vulnerable.Count, Environment.NewLine),
                "Warnung",
                new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
                IconTypes.Warnung,
                new DynamicLocalizer(Localizer.Active)
                {
                    [StringId.XtraMessageBoxYesButtonText] = "Alle bearbeiten",
                    [StringId.XtraMessageBoxNoButtonText] = "Nur andere bearbeiten",
                    [StringId.XtraMessageBoxCancelButtonText] = "Abbrechen"
                });

            switch (choice)
            {
                case DialogResult.Yes: return selected.ToList();
                case DialogResult.Cancel: return new List<VolumeObject3DStorageItem>();
                // Except has set semantics, so duplicate items in the selection appear only once
                // in the result.
                case DialogResult.No: return selected.Except(vulnerable).ToList();
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Passes the selected volume objects, after the fixed-group prompt, to the interactive
        /// mesh repair. When nothing remains, because nothing was selected or the user chose
        /// Cancel, a new empty object named "NEU" with a dark green material is passed instead. The
        /// call therefore always receives at least one object.
        /// </summary>
        private void barButtonItemEditTriangulation_ItemClick(object sender, ItemClickEventArgs e)
        {
            var toEdit = GetCurrentlySelected();
            toEdit = FilterVulnerableVolumesInteractive(toEdit);

            var many = toEdit.Select(i => i.VolumeObject3D).ToList();

            if (many.Count == 0)
                many.Add(new VolumeObject3D
                {
                    _Name = "NEU",
                    _Material = new GARVOTORMaterial { _Farbe = Color.DarkGreen },
                });

            InteractiveMeshInterop.Instance.RepairVolumeObjects(many, this);
        }


        /// <summary>
        /// Lets the user pick lines one after another until TryPickLine returns false. Each line is
        /// added as directed blue edges, with a green marker on its first point and a red marker on
        /// its last. The external viewer opens only if at least one line was picked.
        /// </summary>
        private void barButtonItemLine3DView_ItemClick(object sender, ItemClickEventArgs e)
        {
            var viewerData = new ViewerDataContainer();

            var index = 0;
            while (VolumeObjectFilterUIUtilities.TryPickLine(out var line))
            {
                var pointList = line.VertexList;
                // ToEdges turns the vertex sequence into consecutive edges, so First().StartPoint
                // and Last().EndPoint below are the start and end of the line.
                var edges = pointList.Select(v => new PointEx(v)).ToEdges();

                viewerData.AddDirectedLines3D(edges, line.Name, Color.Blue);
                // Markers are numbered from 1; the second picked line labels both of its markers
                // "Point 2 <name>".
                viewerData.AddPoints([edges.First().StartPoint], $"Point {index + 1} <{line.Name}>", Color.Green,
                    Color.Green);
                viewerData.AddPoints([edges.Last().EndPoint], $"Point {index + 1} <{line.Name}>", Color.Red,
                    Color.Red);
                index++;
            }

            if (index != 0)
                viewerData.DisplayExternalViewer();
        }

        /// <summary>
        /// Creates a new line for each closed border loop of each selected object's triangulation.
        /// Edges used by exactly one triangle form the surface border. These edges are grouped into
        /// connected graphs, and only loops are kept, so open border pieces produce no line. Each
        /// line is named "From Surface " plus the object name.
        /// </summary>
        private void barButtonItemBordersFromSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = GetCurrentlySelected();
            if (selected.Count == 0)
                return;

            foreach (var s in selected)
            {
                var allTriangles = s.Triangulation.EnumerateAllTriangles();
                var graph = allTriangles
                    .GetEdgesByConnectionCount((int c) => c == 1, valtenia.VectorGeometry.Edge.TwoWayEquality)
                    .ToGraphs()
                    .Where(g => g.IsLoop);
                foreach (var item in graph)
                {
                    var list = item.Root.GetAllEdges().ToList();
                    var toCreate = list.ToPointSequence().Select(p => new CommonDataNamedPoint(p)).ToList();
                    // Loops of more than two edges that run clockwise are reversed before the line
                    // is created. Loops with two edges or fewer keep the order in which they were
                    // found.
                    if (list.Count > 2 && list.ToPointSequence().ToList().IsClockWise())

                        toCreate.Reverse();
                    baseModuleLineEdit._Instance.CreateNewLineByPointlist("From Surface " + s.Name, toCreate);
                }
            }
        }


        /// <summary>
        /// Builds a planum from the selected volume objects and adds it as a horizon node. If
        /// TryCreatePlanumFromMultipleVolumes fails, an error message is shown and nothing is
        /// added. On success the module is fully refreshed, and a message reports the planum name
        /// and the number of source objects.
        /// </summary>
        private void barButMergeBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = volumeObject3DFilterGrid.GetCurrentlySelectedItems();
            if (!TestSelection(selection))
                return;

            if (!VolumeObjectFilterUIUtilities.TryCreatePlanumFromMultipleVolumes(selection, out var plan))
            {
                garvotorMessageBox.ShowMessage(
                    "Fehler beim erzeugen eines planums. Möglicherweise wurde kein Boden aus den gewählten Objekten" +
                    " gefunden.",
                    "Fehler");
                return;
            }

            dgmModuleInterface._Instance.AddHorizonNode(plan);
            dgmModuleInterface._Instance.PerformCompleteRefresh();
            garvotorMessageBox.ShowMessage("Planum '" + plan.GetDisplayName() + "' Erstellt aus " + selection.Count.ToString() +
                                      " Volumenobjekt(en).",
                "Erfolg");
        }


        /// <summary>
        /// Shared guard for the handlers: a null or empty selection shows a prompt to select
        /// objects and returns false.
        /// </summary>
        private bool TestSelection(List<VolumeObject3DStorageItem> selection)
        {
            if (selection == null || selection.Count == 0)
            {
                garvotorMessageBox.ShowMessage("Objekt(e) auswählen");
                return false;
            }

            return true;
        }

        private void barButSingleVolume_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = volumeObject3DFilterGrid.GetCurrentlySelectedItems();
            if (!TestSelection(selection))
                return;
            VolumeObjectFilterUIUtilities.MergeVolumes(selection);
        }

        private void barButtonExtractHull_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selection = volumeObject3DFilterGrid.GetCurrentlySelectedItems();
            if (!TestSelection(selection))
                return;
            // On failure the message from CreatePavementLineGroup is shown and no confirmation
            // follows; its first out value is discarded.
            if (!GarvotorVariousFunctions.CreatePavementLineGroup(selection, "0", out _, out var message))
            {
                garvotorMessageBox.ShowMessage(message);
                return;
            }
            garvotorMessageBox.ShowMessage("Umgrenzungslinie erstellt", "Hinweis");
        }


        /// <summary>
        /// Clones each selected volume object under a name the user enters, copying material,
        /// component type, properties and all triangles. If a name prompt is cancelled, a message
        /// is shown and the loop stops. Clones already made stay in storage, and the remaining
        /// objects are skipped.
        /// </summary>
        private void
            barButtonItemCloneTriangulation_ItemClick(object sender,
                ItemClickEventArgs e) //dreiecksobjekte dublizieren
        {
            var selected = GetCurrentlySelected();
            if (!TestSelection(selected))
                return;
            foreach (var toEdit in selected)
            {
                if (!ReusablePopup.TryGetResult("Geben Sie einen Namen für das geklonte Volumenobjekt '" +
                                                toEdit.Name + "' ein:",
                        "Name", out var theName))
                {
                    garvotorMessageBox.ShowMessage("Vorgang nicht möglich!", "Hinweis", this);
                    return;
                }

                var newVol = new VolumeObject3D()
                {
                    _Name = theName,
                };

                newVol._Material = toEdit.Material;
                newVol.ComponentType = toEdit.ComponentType;

                // Each source property passes through CloneBase before it joins the clone's
                // property set.
                newVol.Properties.Get().ListOfProperties.UnionWith(
                    toEdit.Properties.Select(p => p.CloneBase()));

                newVol._Container.CopyData(toEdit.Triangulation.EnumerateAllTriangles());

                var newItem = new VolumeObject3DStorageItem(newVol, true);
                // The "Origin" property stores the source object's Guid as a string, so each clone
                // records which object it came from.
                newItem.Properties.Add(new PropertyString("Origin", toEdit.Guid.ToString()));
                newItem.RegisterInternal();

                _storage.AddVolumeObjectStorageItem(newItem);
            }
        }


        /// <summary>
        /// Triangulates a surface from picked lines, each approximated by CreateArcPolyline3D(5,
        /// 0.02). The result opens in a maximised triangulation editor. The object is stored only
        /// if the user applies changes and then enters a name.
        /// </summary>
        private void barButtonItemTriangulateSurface_ItemClick(object sender, ItemClickEventArgs e)
        {
            var circularLines = new List<(GeoObjectPolyline3D polyline, string name)>();
            var polyLines = new List<(GeoObjectPolyline3D polyline, string name)>();

            // The comparer uses ReferenceEquals, so picking the same line instance again is
            // ignored. Two distinct line objects with equal content are both kept.
            var allAlreadyPicked = new HashSet<CommonDataNamedLine>(new SelectorEqualityComparer<CommonDataNamedLine>(
                ReferenceEquals, l => l.GetHashCode()));


            while (VolumeObjectFilterUIUtilities.TryPickLine(out var line))
            {
                if (allAlreadyPicked.Add(line))
                {
                    if (line.IsClosed())
                    {
                        circularLines.Add((line.CreateArcPolyline3D(5, 0.02), line.Name));
                    }
                    else
                        polyLines.Add((line.CreateArcPolyline3D(5, 0.02), line.Name));
                }
            }

            // Returns only when both lists are empty; a single closed line or a single open line
            // is enough to go on.
            if (polyLines.Count == 0)
            {
                if (circularLines.Count == 0)
                    return;
            }


            // Edges of closed lines are the first argument, and edges of open lines are passed as
            // innerEdges.
            var triangulation = LineOffsetTriangulator.Triangulate(
                circularLines.SelectMany(c => c.polyline.EnumerateEdges()).ToList(),
                innerEdges: polyLines.SelectMany
                    (c => c.polyline.EnumerateEdges() as IEnumerable<valtenia.VectorGeometry.IEdge>));

            var newVol = new VolumeObject3D()
            {
                _Name = "Neu",
                _Color = Color.DarkGreen,
            };

            newVol._Container.ApplyData(triangulation);

            var ui = new TriangulationEditor();
            ui = ui.AddEditables([newVol])
                .WithTriangulationExport(TriangulationEditor.DefaultTriangulationExports.DefaultVolumeObjectExport)
                .WithPointFactory(() => new TriangulationPoint())
                .WithValidationMode()
                .UpdateEditor();

            // Both kinds of line are also shown in the editor under their names, open lines first.
            foreach (var c in polyLines)
            {
                ui.AddPolyline(c.polyline, c.name);
            }

            foreach (var circular in circularLines)
            {
                ui.AddPolyline(circular.polyline, circular.name);
            }


            var frm =
                new garvotorForm("Updat Volume Editor",
                    true, true,
                    control: ui)
                {
                    TopMost = false,
                    StartPosition = FormStartPosition.CenterParent,
                    FormBorderStyle = FormBorderStyle.Sizable,
                    WindowState = FormWindowState.Maximized,
                    ShowInTaskbar = true
                };

            var accept = false;
            // Only ChangesApplied sets accept. Closing the dialog without applying leaves it
            // false, and dialogResult plays no part in this decision.
            ui.ChangesApplied += () => accept = true;

            var dialogResult = frm.ShowDialog();

            if (!accept)
                return;

            // A cancelled name prompt discards the triangulation, even after changes were applied.
            if (!ReusablePopup.TryGetResult("EIngabe der URl!", "Name", out var theName))
                return;
            newVol._Name = theName;
            VolumeObjectStorage.Default.AddVolumeObject(newVol, true);
        }
    }
}
