/*
 * Imports surfaces from a LandXML file. After loading, each horizon found is built from its
 * triangles or from its boundary and break lines, or kept only as a named line group; the choice
 * depends on what the file holds and on the user's answer. Horizons built as surfaces are appended
 * to the public HorizonList, which nothing here clears, so it accumulates across ImportByFile
 * calls. Line groups go into the current project's line source instead. Every SetCoord and
 * AddPoint call passes Y before X, and a message is shown for each skipped or failed object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ixderen;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using solvino;
using velriZa;
using caltaBex;
using fennoNor;
using zalroRia;

namespace bridaVik.FunctionImport
{
    public class ImportToolLandXML
    {
        #region Variablen - ----------------

        /// <summary>
        /// Only createHorizonByTrinagles and createHorizonByBreaklinies add to this list, and only
        /// on success; line groups are never added.
        /// </summary>
        public List<dgmHorizon> HorizonList = new List<dgmHorizon>();

        #endregion Variablen - ----------------

        #region LandXML-Import Haupt-Vorgang - ----------------

        public ImportToolLandXML() { }


        public bool ImportByFile(string filepath)
        {
            bool retcode = false;

            LandXML._Instance.Clear();

            string msg;
            // A failed load shows the returned message and returns false before any object is
            // created.
            if (!LandXML._Instance.LoadXMLDocumentDGM(filepath, out msg))
            {
                DialogResult rslt = garvotorMessageBox.ShowMessage(msg, "LandXML-Import", null);
                return false;
            }
    
            // Every horizon is named after the file name without extension, so several horizons
            // from one file share a name. Triangles take priority; the break line choice only
            // comes up when a horizon has no triangles.
            foreach (DGM.Horizont xmldgm in DGM._Instance._Horizonte)
            {
                //we can use Filename
                dgmHorizon newDGM = new dgmHorizon();
                newDGM.InternalPropertyData.Name = System.IO.Path.GetFileNameWithoutExtension(filepath); 
                newDGM.InternalPropertyData.Kennziffer = xmldgm._KZ.ToString();

                if (xmldgm._Dreiecke.Count > 0)
                {
                    setRetCode(createHorizonByTrinagles(newDGM, xmldgm), ref retcode);
                }
                else if (xmldgm._Bruchlinien.Count > 0)
                {
                    // Break lines without any boundary line are skipped with a notice and are not
                    // turned into a line group.
                    if (xmldgm._Randlinien.Count == 0)
                    {
                        DialogResult rslt = garvotorMessageBox.ShowMessage("Das Horizont '" + newDGM.InternalPropertyData.Name + "' in der Datei benötigt eine Randlinie zur Erzeugung. Import dieses Objektes wird übersprungen!" + Environment.NewLine + "Breruchlinien ohne Randlinie werden nur in einem Linienfestpunkt-Gruppe verwaltet.", "Hinweis", null);
                        setRetCode(false, ref retcode);
                    }
                    else if (garvotorMessageBox.ShowMessage("Das Horizont '" + newDGM.InternalPropertyData.Name + "' besitzt Bruchlinien." + Environment.NewLine + "Soll daraus ein Fundament erstellt werden? Andernfalls werden die Bruchlinien als Linienverwaltung importiert.", null) == DialogResult.Yes)
                    {
                        // Yes builds a surface; any other answer imports the lines as a line
                        // group.
                        setRetCode(createHorizonByBreaklinies(newDGM, xmldgm), ref retcode);
                    }
                    else
                    {
                        setRetCode(createLineGroup(newDGM, xmldgm), ref retcode);
                    }
                }
                else
                {
                    DialogResult rslt = garvotorMessageBox.ShowMessage("Das Horizont '" + newDGM.InternalPropertyData.Name + "' besitzt keine Triangles/Bruchlinien. Import dieses Objektes wird übersprungen!" + Environment.NewLine + "Breruchlinien ohne Randlinie werden nur in einem Linienfestpunkt-Gruppe verwaltet.", "Hinweis", null);
                    setRetCode(false, ref retcode);
                }
            }
            // True as soon as at least one object was created; see setRetCode.
            return retcode;
        }

        #endregion LandXML-Import Haupt-Vorgang - ----------------

        #region Import als LINIENFESTPUNKTE--Gruppe

        /// <summary>
        /// wird durchgeführt, falls user nicht Bruchlinie in Horizont umwandeln will
        /// </summary>
        /// <param name="dgm"></param>
        /// <param name="xmldgm"></param>
        private bool createLineGroup(dgmHorizon dgm, DGM.Horizont xmldgm)
        {
            // The group is found or created by the horizon's name, which is the file name, so a
            // second import under the same name adds lines to the existing group.
            CommonDataLineGroupInternal locLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(dgm.IF_GetPropertyName());

            //Randlinien aufnehmen
            foreach (DGM.Horizont.Randlinie kante in xmldgm._Randlinien)
            {
                // Boundary lines are added closed and break lines open.
                createNewLine(ref locLineGroup, kante, true);
            }

            //Bruchlinien aufnehmen
            foreach (DGM.Horizont.Bruchlinie kante in xmldgm._Bruchlinien)
            {
                createNewLine(ref locLineGroup, kante, false);
            }

            //Linie nochmals zeichnen
            locLineGroup.GetDrawDataBuffer().Redraw();
            //aktualisiert in baseUI die Linien in den Nodes falls welche hinzugekommen sind
            projectManagermentUI._Instance.CallReloadLinegroup();

            // After the redraw and reload, the project data nodes are updated. This method has no
            // failure path and always returns true.
            CommonDataLineTool.UpdateProjectDataNodes();

            return true;
        }

        /// <summary>
        /// Each point goes in as (Y, X, Z) with a fourth argument of 0. The line takes the edge's
        /// name, and a boundary line is closed only after all its points are added.
        /// </summary>
        private void createNewLine(ref CommonDataLineGroupInternal linegroup, DGM.Horizont.kante xmledge, bool isBoundary)
        {
            CommonDataNamedLine newLine = new CommonDataNamedLine();
            // Starts at index 0, so every point of the line becomes a vertex.
            for (int i = 0; i < xmledge._Punkte.Count; i++)
            {
                newLine.AddPoint(xmledge._Punkte[i].Y, xmledge._Punkte[i].X, xmledge._Punkte[i].Z, 0);
            }
            newLine.Name = xmledge._Name;
            if (isBoundary)
            {
                newLine.Close();
            }
            linegroup.LineList.Add(newLine);
        }
        #endregion Import als LINIENFESTPUNKTE--Gruppe 

        #region Import als Polylinien-Dgm - ----------------

        /// <summary>
        /// status bei true (retCode bei true) lassen, damit wenn der benutzer eine Hülle importiert, trotzdem wor die möglichkeit hat, objekt als Linienfestpunkt-Gruppe zu importieren
        /// </summary>
        /// <param name="isCreation"></param>
        /// <param name="retcode"></param>
        private void setRetCode(bool isCreation, ref bool retcode)
        {
            // retcode only ever changes from false to true. Results of false, true, false leave it
            // false, then true, then true. One successful object therefore makes the whole import
            // succeed.
            if (!retcode) retcode = isCreation;
        }

        /// <summary>
        /// erstellt das Horizont aus Rand- und Bruchlinien
        /// </summary>
        /// <param name="dgm"></param>
        /// <param name="xmldgm"></param>
        private bool createHorizonByBreaklinies(dgmHorizon dgm, DGM.Horizont xmldgm)
        {
            // Boundary polylines are closed after their points are added, while break line
            // polylines use every point and stay open.
            List<GeometrieManager.GeoObjectPolyline3D> polylineList = new List<GeometrieManager.GeoObjectPolyline3D>();

            foreach (DGM.Horizont.Randlinie kante in xmldgm._Randlinien)
            {
                GeometrieManager.GeoObjectPolyline3D polyLine = new GeometrieManager.GeoObjectPolyline3D();

                // Point index 0 is skipped here, and X and Y are swapped as in createNewLine.
                for (int i = 1; i < kante._Punkte.Count; i++)
                {
                    GeometrieManager.GeoPoint3D point = polyLine.AddPoint(kante._Punkte[i].Y, kante._Punkte[i].X, kante._Punkte[i].Z);
                }
                polyLine.Close();
                polylineList.Add(polyLine);
            }
            foreach (DGM.Horizont.Bruchlinie kante in xmldgm._Bruchlinien)
            {
                GeometrieManager.GeoObjectPolyline3D polyLine = new GeometrieManager.GeoObjectPolyline3D();

                for (int i = 0; i < kante._Punkte.Count; i++)
                {
                    GeometrieManager.GeoPoint3D point = polyLine.AddPoint(kante._Punkte[i].Y, kante._Punkte[i].X, kante._Punkte[i].Z);
                }
                polylineList.Add(polyLine);
            }

            try
            {
                //Hulltriangulation
                dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D(dgm.IF_GetPropertyName(), polylineList, false, true);
                // The horizon passed in only supplies the name. The newly created horizon replaces
                // the local reference and is the one added to HorizonList.
                HorizonList.Add(dgm);
            }
            catch (Exception ex)
            {
                // Any exception from the triangulation is shown, and false is returned without
                // adding anything.
                DialogResult rslt = garvotorMessageBox.ShowMessage(ex.Message, "Import abgebrochen");
                return false;
            }

            return true;
        }

        /// <summary>
        /// erstellt das Horizont aus den gegebenen Dreiecken
        /// </summary>
        /// <param name="dgm"></param>
        /// <param name="xmldgm"></param>
        private bool createHorizonByTrinagles(dgmHorizon dgm, DGM.Horizont xmldgm)
        {
            // These three point objects are reused for every triangle and edge, and each SetCoord
            // overwrites the previous coordinates.
            CommonDataNamedPoint p1 = new CommonDataNamedPoint();
            CommonDataNamedPoint p2 = new CommonDataNamedPoint();
            CommonDataNamedPoint p3 = new CommonDataNamedPoint();
            // The first pass only builds the extent from all triangle vertices and break line
            // points, so the search data made from it encloses everything added later.
            GeometrieManager.GeoExtents bounds = new GeometrieManager.GeoExtents();
            //Punkteliste
            foreach (DGM.Horizont.Dreieck tri in xmldgm._Dreiecke)
            {
                p1.SetCoord(tri._Punkt1.Y, tri._Punkt1.X, tri._Punkt1.Z);
                p2.SetCoord(tri._Punkt2.Y, tri._Punkt2.X, tri._Punkt2.Z);
                p3.SetCoord(tri._Punkt3.Y, tri._Punkt3.X, tri._Punkt3.Z);

                bounds.ExtendByPoint(p1);
                bounds.ExtendByPoint(p2);
                bounds.ExtendByPoint(p3);
            }

            //Bruchlinien mit einbeziehen
            foreach (DGM.Horizont.Bruchlinie edge in xmldgm._Bruchlinien)
            {
                for (int i = 0; i < edge._Punkte.Count; i++)
                {
                    bounds.ExtendByPoint(edge._Punkte[i]);
                }
            }

            //Bounds pitHorizon definiert
            bounds.ExtendByOffset(1);

            // The extent, widened by ExtendByOffset(1), is handed to CreateSearchData before any
            // triangle is added.
            dgm.InternalTriangulation.InternalPointData.CreateSearchData(bounds, 2000);

            //Dreiecke hinzufügen
            foreach (DGM.Horizont.Dreieck tri in xmldgm._Dreiecke)
            {
                p1.SetCoord(tri._Punkt1.Y, tri._Punkt1.X, tri._Punkt1.Z);
                p2.SetCoord(tri._Punkt2.Y, tri._Punkt2.X, tri._Punkt2.Z);
                p3.SetCoord(tri._Punkt3.Y, tri._Punkt3.X, tri._Punkt3.Z);

                // Point names come from the vertex numbers, and the coordinates are set exactly as
                // in the first pass.
                p1.Name = tri._Punkt1._Nr;
                p2.Name = tri._Punkt2._Nr;
                p3.Name = tri._Punkt3._Nr;

                //triangle überprüfen?
                dgm.AddTriangleByNamedPoints(p1, p2, p3);
            }
            //immer, fals bruchlinien enthalten sind
            //Bruchkanten anfügen
            foreach (DGM.Horizont.Bruchlinie edge in xmldgm._Bruchlinien)
            {
                // Each break line adds its consecutive segments as edges: five points give four
                // edges, from 0-1 to 3-4, and a line with one point adds none.
                for (int i = 1; i < edge._Punkte.Count; i++)
                {
                    p1.SetCoord(edge._Punkte[i - 1].Y, edge._Punkte[i - 1].X, edge._Punkte[i - 1].Z);
                    p2.SetCoord(edge._Punkte[i].Y, edge._Punkte[i].X, edge._Punkte[i].Z);
                    dgm.AddEdgeWithVertexControl(p1, p2);
                }
            }

            // SetCalculationData runs before the hull calculation. The horizon is added to
            // HorizonList only when both succeed; otherwise the error is shown and false is
            // returned.
            try
            {
                //Calculate Hull
                dgm.InternalTriangulation.SetCalculationData();
                dgm.PerformCalculateHullData();
                HorizonList.Add(dgm);
            }
            catch (Exception ex)
            {
                DialogResult rslt = garvotorMessageBox.ShowMessage(ex.Message, "Import abgebrochen");
                return false;
            }
            return true;
        }

        #endregion Import als Polylinien-Dgm - ----------------
    }
}
