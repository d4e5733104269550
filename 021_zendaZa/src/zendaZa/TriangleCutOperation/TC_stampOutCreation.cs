/*
 * Cuts 3D volume bodies with a vertical wall built from a 2D line. GetZExtends finds the height
 * range of the selected bodies. GetPseudoVolumeShell extrudes the line into a triangle wall that
 * reaches past that range. StampOutByLineDefinedVolume passes the wall and each body to
 * TriangleCut.TryCreateCut and keeps either the intersect part or the rest part. Results are
 * either returned to a batch caller, or shown in an external viewer and, after the user confirms,
 * added to the volume storage or written back into the original bodies. The group and progress-bar
 * entry points wrap these steps in a progress overlay that is stopped even when the cut throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using ixderen;
using torvaRel;
using solvino;
using solvino.zalroRia.TriangleCutOperation;
using GeometrieManager;
using selneVo;
using zalroRia;
using lorlaZa;
using fennoNor;
using static lorlaZa.graphicDataSourceModule;

namespace zendaZa.TriangleCutOperation
{

    public static class TC_stampOutCreation
    {
        /// <summary>
        /// Scans every point of every container for the lowest and highest Z. With no points at
        /// all, the result stays (double.MaxValue, double.MinValue), so min is larger than max.
        /// </summary>
        public static (double min, double max) GetZExtends(IEnumerable<TriangulationContainer> containers)
        {
            double minZ = double.MaxValue;
            double maxZ = double.MinValue;

            foreach (var z in containers.SelectMany(c => c.PointList.Cast<Point>()).Select(p => p.Z))
            {
                if (z < minZ)
                    minZ = z;
                if (z > maxZ)
                    maxZ = z;
            }

            return (minZ, maxZ);
        }

        /// <summary>
        /// Erzeugt einenen Polylinen Stempel, bereinigt um zu nahe liegende Punkte.
        /// </summary>
        /// <param name="minZ"></param>
        /// <param name="maxZ"></param>
        /// <param name="offset"></param>
        /// <param name="line"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        public static VolumeObject3D GetPseudoVolumeShellWithTest(double minZ, double maxZ, double offset, GeoObjectPolyline line, double tolerance)
        {
            // Walks backwards so that RemoveAt does not shift points not yet compared. Each point
            // is compared with its predecessor, so the first point is never removed. Example with
            // tolerance 0.01 and X values 0, 0.001 and 5: i=2 keeps 5, i=1 drops 0.001, leaving 0
            // and 5. The caller's polyline is changed in place.
            for (int i = line.PL.Count - 1; i > 0; i--)
            {
                if (GeoTool.Get().PointDistance(line.PL[i], line.PL[i - 1]) < tolerance)
                { 
                    line.PL.RemoveAt(i);
                }
            }
            return GetPseudoVolumeShell(minZ, maxZ, offset, line);
        }

        /// <summary>
        /// Erzeugt einen Polylinen Stempel.
        /// </summary>
        /// <param name="minZ"></param>
        /// <param name="maxZ"></param>
        /// <param name="offset"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static VolumeObject3D GetPseudoVolumeShell(double minZ, double maxZ, double offset, GeoObjectPolyline line)
        {
            // A negative offset would shrink the height range instead of widening it, and a wall
            // needs at least one segment, so both cases throw.
            if (offset < 0)
                throw new ArgumentException("Offset muss positiv sein.");

            if (line.PL.Count < 2)
                throw new ArgumentException("Polyline hat weniger als 2 Punkte.");

            // Widens the range at both ends so the wall reaches past the bodies; with minZ 10,
            // maxZ 20 and offset 1 the wall spans 9 to 21.
            maxZ += offset;
            minZ -= offset;


            // Each segment becomes one vertical quad, split into two triangles along the shared
            // diagonal from the lower previous point to the upper current point. So n points give
            // 2(n-1) triangles, for example 3 points give 4, and no top or bottom faces are added.
            List<Triangle> triangles = new List<Triangle>(line.PL.Count * 2);
            for (int i = 1; i < line.PL.Count; i++)
            {
                var prev = line.PL[i - 1];
                var cur = line.PL[i];

                TriangulationPoint tPrevMax = new TriangulationPoint(prev.X, prev.Y, maxZ);
                TriangulationPoint tCurMax = new TriangulationPoint(cur.X, cur.Y, maxZ);
                TriangulationPoint tPrevMin = new TriangulationPoint(prev.X, prev.Y, minZ);
                TriangulationPoint tCurMin = new TriangulationPoint(cur.X, cur.Y, minZ);

                Triangle firstTriangle = new Triangle(tPrevMin, tCurMax, tPrevMax);
                Triangle secondTriangles = new Triangle(tCurMax, tPrevMin, tCurMin);
                triangles.Add(firstTriangle);
                triangles.Add(secondTriangles);
            }

            // Alpha 125 makes the orange override color semi-transparent.
            VolumeObject3D volume = new VolumeObject3D()
            {
                _Name = "Schnittstempel",
                _OverrideColor = System.Drawing.Color.FromArgb(125, System.Drawing.Color.Orange)
            };

            volume._Container.ApplyData(triangles);

            return volume;
        }

        /// <summary>
        /// Cuts the selected bodies with every closed line of the group and collects the intersect
        /// parts as new bodies. The results are then shown once and the user is asked once, instead
        /// of once per line.
        /// </summary>
        public static void StampOutByLineGroup(CommonDataLineGroupInternal group, List<VolumeObject3DStorageItem> selection)
        {
            if (group == null)
                throw new NullReferenceException("Es wurden keine Schnittlinien übergeben.");

            List<VolumeObject3D> newVolumes = new List<VolumeObject3D>();
            try 
            {
                int i = 1;
                string nameext = "";

                baseModuleInterface._Instance.graphicConnection.StartProgressOverlay("Schnitt mit Massenkörpern", null, null);
                foreach (var item in group.LineList)
                {
                    // Open lines are skipped and do not advance the counter.
                    if(!item.IsClosed())
                    { 
                        continue;
                    }

                    // The suffix is the line name or, for an unnamed line, its position among the
                    // processed closed lines; for example, the third closed unnamed line gives
                    // "_3".
                    nameext = "_";
                    if (item.Name == "")
                    {
                        nameext += i;
                    }
                    else
                    {
                        nameext += item.Name;
                    }

                    // With isSingleCall false the inner method returns its list without showing or
                    // asking. A null result, which occurs when several bodies produce no cut,
                    // counts as empty.
                    newVolumes.AddRange(TC_stampOutCreation.StampOutByLineDefinedVolume(item, selection, true, false, false, nameext) ?? new List<VolumeObject3D>());
                    i++;
                }
            }
            catch
            { 
                throw;
            }
            finally
            {
                // Runs even when a cut throws, so the overlay is not left open.
                baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
            }

            ShowResults3D(newVolumes);
            // Any answer other than No adds the new bodies to the storage.
            if (garvotorMessageBox.ShowMessage("Änderungen jetzt übernehmen?") != DialogResult.No)
            {
                VolumeObjectStorage.Default.AddVolumeObjectRange(newVolumes, true, null);
            }
        }

        /// <summary>
        /// Runs one interactive cut (isSingleCall true) inside a progress overlay and reports
        /// whether the cut method returned a list.
        /// </summary>
        public static bool StampOutByLineDefinedVolumeWithProgressBar(CommonDataNamedLine sourceLine, List<VolumeObject3DStorageItem> selection, bool cutInnerPart, bool changeOriginal)
        {
            List<VolumeObject3D> resultList = null;
            try
            {
                var overlayCont = baseModuleInterface._Instance.graphicConnection.StartProgressOverlay("Schnitt mit Massenkörpern", null, null);
                resultList = TC_stampOutCreation.StampOutByLineDefinedVolume(sourceLine, selection, cutInnerPart, changeOriginal, true);
            }
            catch
            {
                throw;
            }
            finally
            {
                baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
            }
            return resultList != null;
        }

        /// <summary>
        /// Erstellt einen schnitt.
        /// </summary>
        /// <param name="selection"></param>
        public static List<VolumeObject3D> StampOutByLineDefinedVolume(CommonDataNamedLine stampOutLineLine, List<VolumeObject3DStorageItem> selection,
            bool getInnerPart, bool changeOriginal, bool isSingleCall, string nameExtension = "")
        {
            // Cuts each selected body with a wall extruded from the line. With isSingleCall false,
            // the chosen parts are returned as a list. With isSingleCall true, the results are
            // shown (only for several bodies), the user is asked, and null is returned.
            GeoObjectPolyline stampLine = stampOutLineLine.CreatePolyline2D();
            GARVOTOR_errorList._Instance.clearErrors();
            Dictionary<Guid, VolumeObject3D> dictOfIntersects = new Dictionary<Guid, VolumeObject3D>();
            List<VolumeObject3D> resultVolumes = new List<VolumeObject3D>();
            List<CutPolyline> resultGARVOTORCuttLines = new List<CutPolyline>();

            // Sicherstellen, dass alle selektierten Klötze im selben z-Bereich liegen)
            (double minZ, double maxZ) minmax = GetZExtends(selection.Select(s => s.Triangulation));

            // One Z range over the whole selection, widened by 1, gives a single wall that passes
            // through every selected body.
            VolumeObject3D pseudoVo = GetPseudoVolumeShell(minmax.minZ, minmax.maxZ, 1, stampLine);

            // A single body changes the last cut option and skips both the empty-result message
            // and the viewer further down.
            bool bsingleItem = selection.Count == 1;

            // dodgyStampOutMode (bIgnoreInputQuality) auf true, um T-Kreuzungen zuzulassen
            TriangleCutOptions cutOptions = new TriangleCutOptions(false, true, true, true, true, bsingleItem);
            foreach (VolumeObject3DStorageItem item in selection)
            {
                // When TestAndRepairInsideOut returns false, a message naming the body is shown.
                if (!TC_TriangulationRepair.TestAndRepairInsideOut(item.VolumeObject3D._Container))
                {
                    var dres = garvotorMessageBox.ShowMessage(item.VolumeObject3D._Name + " : In seiner aktuellen Orientierung konnte\nkein Schnittkörper (rest) erzeugt werden.\n\nDer Körper wurde ignoriert.");
                }

                // The wall container is cut against the body's triangulation; bodies for which no
                // cut is created are left out of the results.
                if (TriangleCut.TryCreateCut(
                    pseudoVo._Container,
                    item.Triangulation,
                    cutOptions,
                    item.Name,
                    out var result))
                {
                    // Schnittlinien
                    resultGARVOTORCuttLines.AddRange(result.CutPolyLines);
                    // The rest part is given the body's material color at alpha 50.
                    var restPrism = result.VolumeObjectRest2;
                    restPrism._OverrideColor = System.Drawing.Color.FromArgb(50, item.MaterialColor); 
                    resultVolumes.Add(restPrism);

                    // gewünschtes Schnittresultat (Schnitt-innen vs Schnitt-aussen)
                    VolumeObject3D selectedResultVolume = null;
                    // getInnerPart picks VolumeObjectIntersect; otherwise VolumeObjectRest2 is
                    // kept.
                    if (getInnerPart)
                    {
                        selectedResultVolume = result.VolumeObjectIntersect;
                    }
                    else
                    {
                        selectedResultVolume = result.VolumeObjectRest2;
                    }

                    // A new body takes the name suffix, material, component type and a clone of
                    // every property of the source body. Its volume is computed, and the storage
                    // item's Guid is recorded in a _parent_guid property.
                    if (!changeOriginal)
                    {
                        // entweder neuen Körper erzeugen oder Original ändern
                        selectedResultVolume._Name += nameExtension;

                        selectedResultVolume._Material = item.VolumeObject3D._Material;
                        selectedResultVolume.ComponentType = item.VolumeObject3D.ComponentType;

                        var vol = selectedResultVolume.CalculateAndSetVolume(true);
                        foreach (var prop in item.VolumeObject3D.Properties.Get().ListOfProperties)
                        { 
                            selectedResultVolume.Properties.AddProperty(prop.CloneBase());
                        }
                        selectedResultVolume.Properties.AddProperty(new PropertyString("_parent_guid", 
                            item.Guid.ToString(), "", true, true, selneVo.PropertySources.Default));
                    }
                    // Keyed by the body's GUID so the write-back loop can find the cut for each
                    // selection item; Add throws if two selected items share one GUID.
                    dictOfIntersects.Add(item.VolumeObject3D.GetID().GetGUID(), selectedResultVolume);
                }
            }

            if (!bsingleItem)
            {
                // When several bodies produce no cut at all, the run ends with a hint message and
                // returns null.
                if (dictOfIntersects.Count == 0)
                {
                    var dres = garvotorMessageBox.ShowMessage("Es konnten keine Verschneidungen generiert werden." + Environment.NewLine + Environment.NewLine +
                        "Mögliche Gründe sind:\n\n" +
                        "- Die Linie liegt nicht im Modell / Die vertikale Ausdehnung passt nicht." + Environment.NewLine +
                        "- Die Linie liegt vollständig außerhalb des Modells\n", "Hinweis");
                    return null;
                }
                else
                {
                    if (isSingleCall)
                        ShowResults3D(dictOfIntersects.Values.ToList());
                }
            }

            // Batch callers get the parts directly and handle display and confirmation themselves.
            if (!isSingleCall)
            { 
                return dictOfIntersects.Values.ToList();
            }
            else
            {
                if (garvotorMessageBox.ShowMessage("Änderungen jetzt übernehmen?") != DialogResult.No)
                { 
                    // Write-back replaces each original body's triangles with its cut result,
                    // recomputes the volume, resets ObjectView2D and redraws; items without a cut
                    // are skipped.
                    if (changeOriginal)
                    {
                        foreach (var item in selection)
                        {
                            if (!dictOfIntersects.TryGetValue(item.VolumeObject3D.GetID().GetGUID(), out var cutVolume))
                                continue;
                            item.VolumeObject3D._Container.Clear();
                            item.VolumeObject3D._Container.ApplyData(cutVolume._Container);
                            var vol = item.VolumeObject3D.CalculateAndSetVolume(true);
                            item.VolumeObject3D.ObjectView2D = null;
                            item.GetDrawDataBuffer().Redraw();
                        }
                    }
                    else
                    {
                        // Otherwise the cut parts are stored as new bodies.
                        VolumeObjectStorage.Default.AddVolumeObjectRange(dictOfIntersects.Values, true, null);
                    }
                }    
            }
            // Interactive calls return null whether or not the changes were applied.
            return null;
        }

        /// <summary>
        /// Zeigt die Schnittkörper in einem externen Viewer an.
        /// </summary>
        /// <param name="intersectVolumes"></param>
        private static void ShowResults3D(IEnumerable<VolumeObject3D> intersectVolumes)
        {
            // Each body is listed with its name, its volume from garvotorFormat.format, and its
            // material color.
            ViewerDataContainer viewerData = new ViewerDataContainer();
            foreach (var vol in intersectVolumes)
            {
                string uiname = vol._Name + " (Volumen: " + garvotorFormat.format(vol._Volumen, 3);
                viewerData.AddObject(vol, uiname, vol._Material._Farbe, true);
            }
            
            // Zeige die Ergebnisse in einem externen Viewer an
            viewerData.DisplayExternalViewer();
        }
    }
}
