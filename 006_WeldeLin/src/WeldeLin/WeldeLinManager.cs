/*
 * Keeps a sewer network model (manholes, pipes and house connectors held in dictionaries) in step
 * with the terrain, survey points, line groups and coordinate transforms. Most public methods run
 * the same way: open a dialog or ask for confirmation, clear the shared error list, loop over
 * dictManholes, dictPipes and dictConnectors, and then redraw or refresh the project nodes. Height
 * and coordinate changes to a manhole or connector are followed by rebuilding its 3D objects, so
 * the graphics follow the new coordinates. Problems are gathered in GARVOTOR_errorList and shown
 * together at the end.
 */
global using valtenia;
global using GeometrieManager;
global using solvino;
global using lorlaZa;
global using braleVex;
global using System;
global using System.Collections.Generic;
global using System.Linq;

namespace WeldeLin;
public partial class WeldeLin : graphicInteractivePropertyDataBase
{
    /// <summary>
    /// Looks only at h1's two manholes: the result is true when h2 appears in the connected pipe
    /// list of either one.
    /// </summary>
    private bool AreConnectedAtManhole(GarvotorHaltung h1, GarvotorHaltung h2)
    {
        if (h1.Manhole1.ConnectedPipeList.Contains(h2))
            return true;
        if (h1.Manhole2.ConnectedPipeList.Contains(h2))
            return true;
        return false;
    
    }
    /// <summary>
    /// Tests the start manhole of the first pipe only, then the end manhole of every pipe. In a
    /// chain where each pipe's end manhole is the next pipe's start, every manhole is tested once.
    /// A warning is added for any pipe whose gradient in per mille is above zero.
    /// </summary>
    private void testDepthAndGradient(ISL_SectionProfile profile)
    {
        // Clears the error list first, so the final ShowErrors call shows only the findings of
        // this run.
        GARVOTOR_errorList._Instance.clearErrors();
        int i = 0;
        foreach (GarvotorHaltungProfile pipeProfile in profile._PipeSection)
        {
            if(pipeProfile.Sewer.HaltungsGefaellePromille>0) 
                GARVOTOR_errorList._Instance.addWarning( "Haltung mit positiven Gefälle: " + pipeProfile.Sewer.Nummer);
            if (i == 0)
                pipeProfile.Sewer.Manhole1.TestManholeDepth();
            pipeProfile.Sewer.Manhole2.TestManholeDepth();
            i += 1;
        }

        bool showResult = errorTool.ShowErrors("Profilarbeit", true,false);
    }
    /// <summary>
    /// Returns true as soon as one connector has a cost-bearer station above zero; returns false
    /// when there are no connectors.
    /// </summary>
    public bool connctorsHasKostentrager()
    {
        foreach (GarvotorHausanschluss conn in dictConnectors.Values)
            if (conn.KostentraegerStation > 0) return true;
        return false;

    }

    public void ClearAllTrenchsStations()
    {
        foreach (GarvotorHaltung p in dictPipes.Values)
            p.ClearAllTrenchsStations();
    }
    /// <summary>
    /// Moves manhole covers and connector terrain heights onto a horizon picked by the user. A
    /// cancelled dialog or a No answer returns before anything changes.
    /// </summary>
    public void SetManholesToHorizon()
    {
        frmSelectHorizonDevEx frmHorizon = new frmSelectHorizonDevEx();
        frmHorizon.ShowDialog();
        if (frmHorizon.isCanceled)
            return;
        // The backup is saved and the heights are adjusted only when the user answers Yes.
        if (garvotorMessageBox.ShowMessage("Alle Höhenlagen der Schächte an Gelände anpassen?" + Environment.NewLine +
            "Achtung: nicht bestehende Schächte werden überschrieben, bestehende nur auf Wunsch!!!"
            ) == System.Windows.Forms.DialogResult.Yes)
        {
            // The backup text from saveBackUp is shown before any height is touched.
            var ok = garvotorMessageBox.ShowMessage(saveBackUp(false), "Backup");
        }
        else
            return;

        GARVOTOR_errorList._Instance.clearErrors();
        foreach (GarvotorSchacht s in dictManholes.Values)
        {
            // Existing manholes are only reported and keep their heights. Fictive manholes get
            // only a new fictive ground level from the point at their centre. All other manholes
            // have their standard shaft and every entry shaft set through TrySetCoverOnHorizon.
            if (s.IsExisting)
                GARVOTOR_errorList._Instance.addInfo(string.Format("Schacht {0} ist bestehend! Wird nicht berücksichtigt!", s));
            else if (s.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            {
                double zValue;
                if (frmHorizon.SelectedHorizon.IF_GetZCoordOnPoint(s.Schachtmitte, out zValue))
                    s.GroundLevelNewFictive = zValue;
            }
            else 
            {
                bool isSetStandard = TrySetCoverOnHorizon(s, s.StandardShaft, frmHorizon.SelectedHorizon);  
                foreach (EntryShaft e in s.EntryShafts)
                    TrySetCoverOnHorizon(s,e, frmHorizon.SelectedHorizon);
            }
        }
        foreach (GarvotorHausanschluss h in dictConnectors.Values)
        {
            // For a connector's end manhole, only the standard shaft is moved onto the horizon.
            // Entry shafts are not handled here.
            if (h.endManhole != null)
                if (!TrySetCoverOnHorizon(h.endManhole, h.endManhole.StandardShaft, frmHorizon.SelectedHorizon))
                    GARVOTOR_errorList._Instance.addError("Problem bei Schacht:" + h.Nummer + ", keine Punkte auf Horizont! Siehe Meldung davor");

            for (int i = 0; i < h.PipeAxis3D.PipePolygon.Count; i++)
                if (h.PipeAxis3D.PipePolygon[i].GelHoehe > -100)
                {
                    double zValue;
                    if (frmHorizon.SelectedHorizon.IF_GetZCoordOnPoint(h.PipeAxis3D.PipePolygon[i], out zValue))
                        h.PipeAxis3D.PipePolygon[i].GelHoehe = Math.Round(zValue,3);
                    else
                        GARVOTOR_errorList._Instance.addError(string.Format("Punkt außerhalb außerhalt Geländehorizont, Anschluss: {0}", h));
                }
            // Rebuilds the connector's 3D pipe so that it uses the new ground heights.
            h.createREB_Pipe3D(false);
        }
        DrawNet();
        bool showResult = errorTool.ShowErrors("Profilarbeit", true, true);

    }
    /// <summary>
    /// Moves one shaft's cover onto the horizon at the cover's centre. Returns false if that point
    /// has no height on the horizon or the manhole refuses the change.
    /// </summary>
    private bool TrySetCoverOnHorizon(GarvotorSchacht s, EntryShaft shaft, solsaBex.isl_interface_dgmHorizon horizon)
    {

        double zValue;
        if (horizon.IF_GetZCoordOnPoint(shaft.CenterCover, out zValue))
        {
            // For the standard shaft, the whole manhole height is changed through
            // ChangeManholeElevation, and its message goes to the info list or the error list. For
            // any other entry shaft, only the cover Z is set, and that shaft's parts and part list
            // are rebuilt.
            if (shaft.Equals(s.StandardShaft)) //Hauptschacht geänder !!!!Sonderecht
            {
                string ret;
                if (s.ChangeManholeElevation(zValue, out ret))
                    GARVOTOR_errorList._Instance.addInfo( ret);
                else
                {
                    GARVOTOR_errorList._Instance.addError(ret);
                    return false;
                }
            }
            else
            {
                shaft.CenterCover.Z = zValue;
                s.RefreshPartsOfEntryShaft(shaft, s.GetManholeColorByType());
                s.FillManholePartList(shaft, true);
            }
        }
        else
        {
            GARVOTOR_errorList._Instance.addError("Problem bei Schacht:" + s.Nummer + ", bei Aufsatz: " + shaft.Description + ", kein Punkt auf Horizont! Siehe Meldung davor");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes survey points for manholes, pipes and connectors into the project point group
    /// "Bauwerkspunkte". The dialog flags choose which kinds of point are made, and each kind gets
    /// its own point code.
    /// </summary>
    public void CreatePointsFromSewerObjects()
    {
        frmCreatePointsFromManholeDevEx frmCreatePoints = new frmCreatePointsFromManholeDevEx();
        var ok = frmCreatePoints.ShowDialog();
        if (frmCreatePoints._isCanceled)
            return;
        torvaRel.CommonDataNamedPointGroupInternal newPointGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("Bauwerkspunkte", "Kanalbauwerke", "");

        // When refresh is chosen and the group already has points, the user must agree to clear
        // it. Answering No ends the method without creating any points.
        if (newPointGroup.GetPointList().Count > 0 && frmCreatePoints._isRefresh)
        {
            System.Windows.Forms.DialogResult dr = garvotorMessageBox.ShowMessage("Punktgruppe \"Bauwerkspunkte\" löschen?", "Löschen");
            if (dr == System.Windows.Forms.DialogResult.Yes)
                newPointGroup.GetPointList().Clear();
            else
                return;
        }
        
        int pNumber = frmCreatePoints._pointNumber;
        string pName = "";
        if (frmCreatePoints._isManholeCover || frmCreatePoints._isManhole)
        {
            foreach (GarvotorSchacht m in AllNewManholes)
            {
                if (frmCreatePoints._isManholeCover)
                {
                    // Fictive manholes get no cover points. They can still get a centre point
                    // further down when _isManhole is set.
                    if (m.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                        continue;
                    pName = m.Nummer;
                    // When centre points are also being made, cover points get the "Deckel_"
                    // prefix, so they are not named like the centre point, which uses the bare
                    // manhole number.
                    if (frmCreatePoints._isManhole)
                        pName = "Deckel_" + pName;
                    var newId = CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, pName, m.Deckelmitte.X, m.Deckelmitte.Y, m.Deckelmitte.Z, "SCHDH");

                    foreach (EntryShaft es in m.EntryShafts)
                    {
                        pName = pName + "_" + es.Description;
                        newId = CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, pName, es.CenterCover.X, es.CenterCover.Y, es.CenterCover.Z, "SCHDH");
                    }
                }
                if (frmCreatePoints._isManhole)
                {
                    // Only the centre point's Guid is stored back on the manhole, as
                    // SurveyPointID.
                    m.SurveyPointID=CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, m.Nummer, m.Schachtmitte.X, m.Schachtmitte.Y, m.Schachtmitte.Z, "SCHM");
                }
            }
        }
        foreach (GarvotorHaltung e in dictPipes.Values)
        {
            if (frmCreatePoints._isPipeKink)
            {
                if (e._PipeAxis.VertexList.Count > 0)
                {
                    int i = 0;
                    // Kink points are numbered from 1 in vertex order, so pipe "H1" with two
                    // vertices gives "H1_1" and "H1_2".
                    foreach (pipeKink pk in e._PipeAxis.VertexList)
                    {
                        i++;
                        pName =e.Nummer + "_" + i.ToString();
                        var newId = CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, pName, pk.X, pk.Y, pk.Z, "KNICK");
                    }
                }
            }
            if (frmCreatePoints._isPipePoints)
            {
                // The pipe start and end points both carry the pipe number and differ only in
                // code: HALTUNGSA for the start, HALTUNGSE for the end.
                pName = e.Nummer;
                var newId2 =CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, pName, e.Haltungsanfang.X, e.Haltungsanfang.Y, e.Haltungsanfang.Z, "HALTUNGSA");
                newId2 = CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, pName, e.Haltungsende.X, e.Haltungsende.Y, e.Haltungsende.Z, "HALTUNGSE");
            }
        }

        if (frmCreatePoints._isConnectorEnd || frmCreatePoints._isConnectorStart || frmCreatePoints._isConnectorKink)
        {
            foreach (GarvotorHausanschluss c in dictConnectors.Values)
            {
                if (frmCreatePoints._isConnectorEnd)
                {
                    // The Z of the connector end point is taken from HoeheSohleEnde, not from the
                    // axis end point.
                    var newId = CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, c.Nummer, c.PipeAxis3D.EndPoint.X, c.PipeAxis3D.EndPoint.Y, c.HoeheSohleEnde, "ANSCHENDE");
                }
                if (frmCreatePoints._isConnectorStart)
                {
                    var newId = CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, c.Nummer, c.PipeAxis3D.ConnectingPoint.Punkt.X, c.PipeAxis3D.ConnectingPoint.Punkt.Y, c.PipeAxis3D.ConnectingPoint.Punkt.Z, "ANSCHANFANG");
                }
                if (frmCreatePoints._isConnectorKink)
                {
                    int i = 0;
                    // Skips the first and last polygon points, since those are the start and end
                    // points. With 5 polygon points, k runs from 1 to 3 and the names are c_1 to
                    // c_3.
                    for (int k = 1; k < c.PipeAxis3D.PipePolygon.Count - 1; k++)
                    {
                        GeoPoint3D gkp = c.PipeAxis3D.PipePolygon[k];
                        i++;
                        pName = c.Nummer + "_" + i.ToString();
                        var newId = CreatePoint(newPointGroup, frmCreatePoints._isNewNumber, pNumber, pName, gkp.X, gkp.Y, gkp.Z, "ANSCHKNICK");

                    }
                }

            }
        }
        // The point group and the graphics are reloaded after all points are added, so new points
        // show up in the project.
        caltaBex.projectManagermentUI._Instance.CallReloadPointgroup();
        kanalModuleInterface._Instance.RefreshCompleteNodes();
        kanalModuleInterface._Instance.RefreshCompleteGraphic();

    }
    /// <summary>
    /// The point number is the dialog's number when _isNewNumber is set, and the object name
    /// otherwise. Returns the Guid of the point added to the group.
    /// </summary>
    private Guid CreatePoint(torvaRel.CommonDataNamedPointGroupInternal newPointGroup, bool _isNewNumber, int pNumber, string name, double x, double y, double z, string code)
    {
        string pointnumber = "";
        if (_isNewNumber)
            pointnumber = pNumber.ToString();
        else
            pointnumber = name;
        var newPoint = newPointGroup.AddNewPointWithPointnumberCheck(pointnumber, x, y, z, code);
        return newPoint.IF_GetGuid();
    }

    /// <summary>
    /// Builds a transform from two old/new point pairs, applies it to all sewer data and then
    /// redraws the net.
    /// </summary>
    public void calculateTransformation(GeoPoint p1_OLD, GeoPoint p1_NEW, GeoPoint p2_OLD, GeoPoint p2_NEW)
    {
        var transform = galnono.CoordinateSystemHelper.CreateTransformByFourPoints(p1_OLD, p1_NEW, p2_OLD, p2_NEW, true);//berechnet
        transformSewerData( transform);

        DrawNet();
    }
    /// <summary>
    /// Transforms the centre, text block and standard shaft. The text line start is then reset to
    /// the already transformed centre, so this order must be kept. The label is moved only when it
    /// has 2D coordinates.
    /// </summary>
    private  void transformManholeStandard(galnono.transformationDefinitionBase transform, GarvotorSchacht s)
    {
        s.Schachtmitte.Transform(transform);
        s.textBlock.Transform(transform);
        s.StandardShaft.Transform(transform);
        s.textBlock.TextLineStartPoint.set(s.Schachtmitte);
        if (HasCoordinates2D(s.Beschriftung))
            s.Beschriftung.Transform(transform);

    }
    /// <summary>
    /// transformiert alle Daten 2.-Ordnung = Abgeleitete der Grunddaten (Blöcke,Texte usw.)
    /// </summary>
    public void transformSewerData(galnono.transformationDefinitionBase transform)
    {
        foreach (GarvotorSchacht s in dictManholes.Values)
        {
            transformManholeStandard(transform, s);
            // Only polygonal manholes also have their outline points and entry shafts transformed.
            // For every manhole, the 3D quantity objects are cleared and the 3D symbol is rebuilt
            // from the new coordinates.
            if (s.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                foreach (var pg in s.polyShape.PL)
                    pg.Transform(transform);

                foreach (EntryShaft e in s.EntryShafts)
                    e.Transform(transform);
            }
            s.Clear3DQuantityObjects();
            s.CreateSymbolic3D();
        }
        foreach (GarvotorHaltung p in dictPipes.Values)
        {
            p.Haltungsanfang.Transform(transform);
            p.Haltungsende.Transform(transform);
            p.MidPoint.Transform(transform);
            // Kink text bases, vertices and the pipe polylines are handled only for pipes that
            // have vertices.
            if (p._PipeAxis.VertexList.Count > 0)
            {
                if (p.paKinkedTextBase != null)
                {
                    p.paKinkedTextBase.Transform(transform);
                }
                if (p.peKinkedTextBase != null)
                {
                    p.peKinkedTextBase.Transform(transform);
                }
                foreach (var vertex in p._PipeAxis.VertexList)
                    vertex.TransformWithoutOptionTest(transform);
                p.createPipePolylines();
            }
            if (HasCoordinates2D(p.Beschriftung))
                p.Beschriftung.Transform(transform);
            // Crossings are not transformed directly. Their right, height and angle values are
            // read again at their station on the pipe that has just been transformed.
            foreach (GarvotorQuerung q in p.ListeQuerungen)
            {
                double rechts, hoch, winkel;
                var ok1 = p.GetCoordAndAngleAtStation(q.Station, out rechts, out hoch, out winkel);
                q.Rechts = rechts;
                q.Hoch = hoch;
                q.Winkel = winkel;
            }
            p.Refresh3DRepresentation();
        }
        foreach (GarvotorHausanschluss c in dictConnectors.Values)
        {
             // Connector polygon points are transformed first, and the end text line start is then
             // reset to EndPoint.
             foreach (var pg in c.PipeAxis3D.PipePolygon)
               pg.Transform(transform);
            c.textBlockEnde.Transform(transform);
            c.textBlockEnde.TextLineStartPoint.set(c.EndPoint);
            // The station and end labels are moved only when their X is not zero, so a zero X is
            // treated as an unset label.
            if (c.BeschriftungStation.X != 0)
                c.BeschriftungStation.Transform(transform);
            if (c.endManhole != null)
            {
                // An end manhole gets only the standard manhole transform, without the polygonal
                // outline and entry shaft steps used above.
                transformManholeStandard(transform, c.endManhole);
            }
            if (HasCoordinates2D(c.Beschriftung))
                c.Beschriftung.Transform(transform);
            if (c.BeschriftungEnde.X != 0)
                 c.BeschriftungEnde.Transform(transform);
            foreach (formstuecke form in c.FormstuckList)
            {
                ((GeoPoint)form.gp).Transform(transform);
            }
            // Rebuilds the connector's 3D pipe from the moved polygon and drops its old quantity
            // objects.
            c.createREB_Pipe3D(false);
            c.clear3DQuantityObjects();
        }

        foreach (GARVOTOR_Aufbruch a in listeAufbrueche)
        {
            foreach (GeoPoint p in a._Line.PL)
                p.Transform(transform);
        }
        // Break-in lines and trench bottom points are transformed in place. Nothing derived from
        // them is rebuilt here.
        if (grabensohle.PL.Count > 0)
        {
            foreach (GeoPoint p in grabensohle.PL)
                p.Transform(transform);
        }
    }
    /// <summary>
    /// The match is exact and case-sensitive. "Schacht-&gt;Schacht" and "SaS" both map to
    /// vonSchacht, and any other text, including null, falls back to Mischwasser.
    /// </summary>
    public entwTypeList getTypeByString(string combotext)
    {
        if (combotext == "Schmutzwasser")
            return entwTypeList.Schmutzwasser;
        else if (combotext == "Regenwasser")
            return entwTypeList.Regenwasser;
        else if (combotext == "Mischwasser")
            return entwTypeList.Mischwasser;
        else if (combotext == "Kombi")
            return entwTypeList.Kombi;
        else if (combotext == "Schacht->Schacht")
            return entwTypeList.vonSchacht;
        else if (combotext == "SaS")
            return entwTypeList.vonSchacht;
        else
            return entwTypeList.Mischwasser; ;
    }
    /// <summary>
    /// For each layer that has at least one object, gets or creates the line group "Kanal_" plus
    /// the layer name and adds each polyline, named by its tuple name. Layers without objects are
    /// not counted: layers with 3, 0 and 2 objects give a count of 2.
    /// </summary>
    public bool Create3DpolyFromPipes(out string mssg)
    {
        int countLayersWithObjects = 0;
        if (GetFlowBaseOfPipe(out var layerDefs, out mssg))
        {
            foreach (var objectLayerDef in layerDefs)
            {
                if (objectLayerDef.objectlist.Count >= 1)
                {
                    countLayersWithObjects++;
                    torvaRel.CommonDataLineGroupInternal lineGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Kanal_" + objectLayerDef.LayerName  );
                    foreach (var o in objectLayerDef.objectlist)
                        lineGroup.LineList.Add(new torvaRel.CommonDataNamedLine((GeoObjectPolyline3D)o.Item2) { Name = o.Item1 });
                }
            }
            torvaRel.CommonDataLineTool.RefreshNodeData();
            ixderen.baseModuleInterface._Instance.RefreshCompleteNodes();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            mssg = $"Kanalliniengruppen mit jeweils Stundenprofilen erstellt: Anzahl: {countLayersWithObjects}";
            return true;
        }
        // If GetFlowBaseOfPipe fails, the message it returned is replaced by this fixed error
        // text.
        mssg = "Fehler bei Liniengenerator !!!";
        return false;
    }
    private void AddLayerDef(Dictionary<entwTypeList, ixderen.DwgExport.DwgExportTool.ObjectLayerDef> objectLayerDefs, List<(string Name, object Object)> objectlist, entwTypeList sewerType, System.Drawing.Color lineColor)
    {
        
        // Dictionary.Add throws if a definition for this sewer type already exists. The layer name
        // is the enum name.
        objectLayerDefs.Add(sewerType, new ixderen.DwgExport.DwgExportTool.ObjectLayerDef()
        {
            objectlist = objectlist,
            LayerName = sewerType.ToString(),
            LineColor = lineColor
        });
    }
    private void AddPolyline(Dictionary<entwTypeList, ixderen.DwgExport.DwgExportTool.ObjectLayerDef> objectLayerDefs, string Name, GeoObjectPolyline3D polyline3D, entwTypeList sewerType)
    {
        // The indexer throws KeyNotFoundException unless AddLayerDef has already added a
        // definition for this sewer type.
        objectLayerDefs[sewerType].objectlist.Add(new(Name, polyline3D));
    }
    public bool Export3DpolyFromPipes(out string mssg)
    {
        
        // Uses the same layer definitions as Create3DpolyFromPipes. Returns true once the export
        // dialog has been called, whatever happens in the dialog.
        if (GetFlowBaseOfPipe(out var layerDefs, out mssg))
        {
            var dwgExportTool = new ixderen.DwgExport.DwgExportTool();
            dwgExportTool.CallExportDialog(layerDefs);
            return true;
        }
        mssg = "Achtung: keine Objekte erzeugt - Export nicht möglich ";
        return false;
    }



}
