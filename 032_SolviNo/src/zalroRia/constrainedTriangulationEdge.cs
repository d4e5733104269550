/*
 * Models one constrained line of a triangulation: an ordered list of vertex objects that serves as
 * a simple break line or as a closed outer or inner hull inside a triangulation container.
 * Constructors and the Add methods fill VertexList, the hull methods close and orient it, and the
 * serialization method writes the kind flags followed by references to the vertices. GripFunction
 * drives interactive editing in phases: start, collect grips, move or insert, delete, close. Each
 * edit that changes the geometry retriangulates through ParentContainer and redraws through
 * ParentDrawingObject. PropertyData holds edited kind values apart from the edge until its
 * SaveChanges writes them back and retriangulates.
 */
namespace zalroRia;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using fennoNor;
using caldero;
using valtenia.VectorGeometry;
using GeometrieManager;
using lorlaZa;
using solsaBex;
using fenreNo;
using Point = valtenia.VectorGeometry.Point;

/// <summary>
/// The order of VertexList defines the line. A closed hull repeats its start vertex at the end, and
/// CloseToHull does this by appending the same object reference, so several methods compare both
/// ends by reference.
/// </summary>
public class constrainedTriangulationEdge : caldero.SerializationInterface,
                                                    lorlaZa.garvotor_interface_drawable,
                                                    lorlaZa.garvotor_interface_grip,
                                                    lorlaZa.garvotor_interface_remove,
                                                    solsaBex.isl_interface_property,
                                                    solsaBex.isl_interface_dgmHorizonEdge
{  
    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum EdgeKindDefinition
    {
        [System.ComponentModel.Description("einfache Bruchkante")]
        SimpleEdge = 0,
        [System.ComponentModel.Description("geschlossene Randlinie")]
        ClosedHull = 1,
        [System.ComponentModel.Description("Segment einer geschlossenen Randlinie")]
        ClosedHullSegment = 2
    }

    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum ClosedHullKindDefinition
    {
        [System.ComponentModel.Description("nicht anwendbar")]
        Undefined = 0,
        [System.ComponentModel.Description("äussere Randlinie")]
        OuterHull = 1,
        [System.ComponentModel.Description("innere Randlinie/Ausschnitt")]
        InnerHull = 2
    }

    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum EdgeOriginDefinition
    {
        [System.ComponentModel.Description("benutzerdefinierte Bruchkante")]
        UserDefined = 0,
        [System.ComponentModel.Description("intern berechnet")]
        InternalCalculation = 1
    }

    /// <summary>
    /// A simple edge keeps ClosedHullKind at Undefined. PropertyData.SaveChanges enforces this
    /// pairing when it writes values back.
    /// </summary>
    public EdgeKindDefinition EdgeKind = EdgeKindDefinition.SimpleEdge;
    public ClosedHullKindDefinition ClosedHullKind = ClosedHullKindDefinition.Undefined;
    public EdgeOriginDefinition EdgeOrigin = EdgeOriginDefinition.UserDefined;
    
    /// <summary>
    /// Set to true by every grip edit that changes VertexList, and reset when a new grip session
    /// starts.
    /// </summary>
    private bool PerformGripFunctionHasChanges = false;
    /// <summary>
    /// A 2D snapshot of the line, taken each time grips are collected for editing.
    /// </summary>
    private GeoObjectPolyline HullLineOLD;
    /// <summary>
    /// Serialized with the edge. When it is true, each add checks through PerformAddVerticesAllowed
    /// and shows a message.
    /// </summary>
    public bool IsAdded = false;

    /// <summary>
    /// The entries can be vertex objects shared with the container's point data (see
    /// AddHullVertices and deserialization), so changing a vertex here also changes it there.
    /// </summary>
    public List<constrainedTriangulationVertex> VertexList = new List<constrainedTriangulationVertex>();

    public string Message = String.Empty;

    // Zusatzdaten für interne Verwendung, allgemein
    public object TemporaryData = null;

    /// <summary>
    /// While this is null, GripFunction does nothing and RemoveObject returns false.
    /// </summary>
    public constrainedTriangulationContainer? ParentContainer = null;
    public lorlaZa.garvotor_interface_bufferedDrawable? ParentDrawingObject = null;    

    public constrainedTriangulationEdge()
    {        
    }

    /// <summary>
    /// Creates a two-point line. Both adds go through AddNewVertex, so the IsAdded check runs,
    /// though a new edge starts with IsAdded false.
    /// </summary>
    public constrainedTriangulationEdge(Point p1, Point p2)
    {
        AddNewVertex(new constrainedTriangulationVertex(p1));
        AddNewVertex(new constrainedTriangulationVertex(p2));
    }

    
    /// <summary>
    /// Copies every polyline point into a new vertex with X, Y and Z, keeping duplicates. The kinds
    /// stay at their defaults (simple, user-defined).
    /// </summary>
    public constrainedTriangulationEdge(GeoObjectPolyline3D polyline)
    {
        for (int i = 0; i < polyline.PL.Count; i++)
        {
            AddNewVertex(new constrainedTriangulationVertex(polyline.PL[i].X, polyline.PL[i].Y, polyline.PL[i].Z));
        }
    }

    public constrainedTriangulationEdge(GeoObjectPolyline3D polyline, EdgeKindDefinition edgekind, ClosedHullKindDefinition hullkind)
    {
        EdgeKind = edgekind;
        ClosedHullKind = hullkind;

        for (int i = 0; i < polyline.PL.Count; i++)
        {
            AddNewVertex(new constrainedTriangulationVertex(polyline.PL[i].X, polyline.PL[i].Y, polyline.PL[i].Z));
        }        
    }

    /// <summary>
    /// Chooses a base word from EdgeKind, then replaces it entirely when a hull kind is set, and
    /// appends the parent's text if a parent is present. For example, an InnerHull whose parent
    /// prints as "P" yields " innere im P". Without a parent, only the base word is returned.
    /// </summary>
    public override string ToString()
    {
        string info = "einfache";

        if (EdgeKind == EdgeKindDefinition.SimpleEdge)
        {
            info = "gesch.";
        }

        if (ClosedHullKind == ClosedHullKindDefinition.InnerHull) 
        {
            info = " innere";
        }
        else if (ClosedHullKind == ClosedHullKindDefinition.OuterHull) 
        {
            info = " äussere";
        }

        if (ParentDrawingObject != null)
        {
            String info2 = ParentDrawingObject.ToString();
            if (info2.Length > 0)
            {
                info = info + " im " + info2;
            }
            else 
            {
                info += " Randlinie/Bruchkante";    
            }
        }

        return info;
    }

    /// <summary>
    /// Tests closure by coordinates within 1e-05, not by reference, so two distinct objects at the
    /// same place count as closed. A single vertex counts as closed. An empty list makes First
    /// throw InvalidOperationException.
    /// </summary>
    public bool IsClosed()
    {
        if (GeometrieManager.GeoTool.Get().PointDistance(VertexList.First(), VertexList.Last()) < 1e-05)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The test ignores Z, so lines that cross only in plan view count as intersecting.
    /// </summary>
    public bool HasGeometricalSelfIntersections()
    {
        if (CreatePolyline2D().HasSelfIntersections())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Requires both the ClosedHull kind and the outer hull type. A ClosedHullSegment never
    /// qualifies, even if it is marked OuterHull.
    /// </summary>
    public bool IsOuterHull()
    {
        if (this.EdgeKind == EdgeKindDefinition.ClosedHull) {
            if (ClosedHullKind == ClosedHullKindDefinition.OuterHull) {
                return true;
            }
        }
        return false;
    }

    public bool IsInnerHull()
    {
        if (this.EdgeKind == EdgeKindDefinition.ClosedHull)
        {
            if (ClosedHullKind == ClosedHullKindDefinition.InnerHull)
            {
                return true;
            }
        }
        return false;
    }
    
    public bool ContainsVertex(constrainedTriangulationVertex vx)
    {
        if (VertexList.Contains(vx))
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Compares by reference through the object casts, so a different vertex at the same
    /// coordinates does not match. Throws on an empty list.
    /// </summary>
    public bool IsFirstOrLastVertex(constrainedTriangulationVertex vx)
    {
        if ((object)vx == (object)GetFirstVertex())
        {
            return true;
        }
        if ((object)vx == (object)GetLastVertex())
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Removes only the first occurrence. For a closed hull whose start vertex is also stored at
    /// the end, the trailing copy stays.
    /// </summary>
    public void RemoveVertex(constrainedTriangulationVertex vx)
    {
        bool result = VertexList.Remove(vx);        
    }
    
    /// <summary>
    /// The kind is set before closing. Closing appends the start vertex only when the ends differ
    /// by more than 1e-05.
    /// </summary>
    public void SetEdgeToHull(ClosedHullKindDefinition hullkind)
    {
        EdgeKind = EdgeKindDefinition.ClosedHull;
        ClosedHullKind = hullkind;
        this.CloseToHull();
    }
    
    /// <summary>
    /// When the ends already lie within tolerance, nothing is added, even if they are different
    /// objects. An empty list throws from First.
    /// </summary>
    public void CloseToHull()
    {
        // falls first und last vertex unterschiedlich sind, first vertex am Ende anhängen
        if (GeometrieManager.GeoTool.Get().PointDistance(VertexList.First(), VertexList.Last()) > 1e-05)
        {
            VertexList.Add(VertexList.First());
        }
    }
    
    /// <summary>
    /// Orients the line by the sign of the signed area of its 2D polyline and reverses it when the
    /// area is negative. A zero area, as for a collinear line, leaves the order unchanged.
    /// CheckDirectionNegative mirrors this check.
    /// </summary>
    public void CheckDirectionPositive()
    {
        GeoObjectPolyline pl = CreatePolyline2D();
        Double fl = pl.CalculateArea();
        if (fl < 0)
        {
            VertexList.Reverse();
        }
    }
    
    public void CheckDirectionNegative()
    {
        GeoObjectPolyline pl = CreatePolyline2D();
        Double fl = pl.CalculateArea();
        if (fl > 0)
        {
            VertexList.Reverse();
        }
    }
    
    /// <summary>
    /// Declares version 2 and then branches on the version the callback reports. The field order
    /// must be the same for reading and writing. The result of AddEnum is assigned back to each
    /// field in both branches.
    /// </summary>
    public void DefineSerializationData(caldero.SerializationCallback cb)
    {
        cb.HandleVersion(2);

        if (cb.SerializationVersion == 2)
        {                    
            cb.AddBool(ref this.IsAdded);                   

            this.EdgeKind = (EdgeKindDefinition)(cb.AddEnum((int)EdgeKind));
            this.ClosedHullKind = (ClosedHullKindDefinition)(cb.AddEnum((int)ClosedHullKind));
            this.EdgeOrigin = (EdgeOriginDefinition)(cb.AddEnum((int)EdgeOrigin));
        }
        else if (cb.SerializationVersion == 1)
        {           
            cb.AddBool(ref this.IsAdded);

            this.EdgeKind = (EdgeKindDefinition)(cb.AddEnum((int)EdgeKind));
            this.ClosedHullKind = (ClosedHullKindDefinition)(cb.AddEnum((int)ClosedHullKind));
            // EdgeOrigin wurde in cbSerVersion = 2 hinzugefügt!

            if (cb.IsReadMode()) {
                // Data from version 1 has no EdgeOrigin. On read, hull and hull-segment edges are
                // marked as internally calculated, and simple edges keep the default UserDefined.
                if (this.EdgeKind == EdgeKindDefinition.ClosedHull  ||  this.EdgeKind == EdgeKindDefinition.ClosedHullSegment) {
                    this.EdgeOrigin = EdgeOriginDefinition.InternalCalculation;
                }
            }
        }
        
        // The vertex list is stored as a count followed by one object reference per vertex. On
        // read, references that come back null or throw are skipped silently, so the list can end
        // up shorter than the stored count.
        if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
        {
            long count = cb.AddLong(0);
            for (int i = 0; i < count; i++)
            {
                try
                {                    
                    constrainedTriangulationVertex tempvertex = (constrainedTriangulationVertex)(cb.AddObjectReference(null, false));
                    if (tempvertex != null)
                    {
                        VertexList.Add(tempvertex);
                    }
                }
                catch
                {
                }
            }
        }
        else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
        {
            long count = cb.AddLong(VertexList.Count);
            foreach (constrainedTriangulationVertex tempvertex in VertexList)
            {
                object refObj = cb.AddObjectReference(tempvertex, true);                
            }
        }
    }
        
    public void ClearVertexList()
    {
        VertexList.Clear();
    }
    
    /// <summary>
    /// Yields consecutive pairs lazily and skips pairs that the != operator treats as equal. For
    /// example, [A, B, B, C] yields A-B and B-C. Fewer than two vertices yields nothing.
    /// </summary>
    public IEnumerable<Edge> getSimpleEdges()
    {
        for (int i = 1; i < VertexList.Count; i++)
            if (VertexList[i - 1] != VertexList[i])
                yield return new Edge(VertexList[i - 1], VertexList[i]);
    }
    
    public constrainedTriangulationVertex GetFirstVertex()
    {
        return VertexList.First();        
    }
    
    public constrainedTriangulationVertex GetLastVertex()
    {
        return VertexList.Last();        
    }
    
    /// <summary>
    /// Shows a message only when IsAdded is true. It returns normally either way, so its callers
    /// add the vertex afterwards.
    /// </summary>
    private void PerformAddVerticesAllowed()
    {
        if (IsAdded)
        {
            MessageInterface.Instance.ShowMessageBox("Das Hinzufügen von Vertices ist erst nach einer Triangulation zulässig", "Meldung");
        }
    }
    
    /// <summary>
    /// Looks up each hull vertex in the container's point data and appends the existing vertex
    /// objects it finds, keeping them shared with the container. Points not found are counted and
    /// reported in one message. This path appends directly and skips the IsAdded check.
    /// </summary>
    public void AddHullVertices(constrainedTriangulationContainer dgm, solsaBex.isl_interface_dgmHorizonHull hull)
    {                
        int NotFoundCounter = 0;
        foreach (solsaBex.IFGeometricCurveVertex testpoint in hull.IF_GetVertexList())
        {
            constrainedTriangulationVertex temp = dgm.InternalPointData.FindPoint(testpoint);
            if (null != temp)
            {
                VertexList.Add(temp);
            }
            else
            {
                NotFoundCounter++;
            }            
        }

        if (NotFoundCounter > 0) 
        {
            MessageInterface.Instance.ShowMessageBox("Der Randlinie fehlen " + NotFoundCounter.ToString() + " Stützpunkte. Verwenden Sie Funktionen aus dem Menü 'Test' oder löschen Sie die Randlinie.", "Meldung");
        }

        if (VertexList.Count == 0)
        {
            return;
        }

        // Classifies the hull: if any triangle lies inside it, it becomes an outer hull, otherwise
        // an inner hull. Either way SetEdgeToHull then closes the ring.
        if (hull.IF_GetTriangleCountInside(dgm) > 0) 
        {
            this.SetEdgeToHull(ClosedHullKindDefinition.OuterHull);
        }
        else
        {
            this.SetEdgeToHull(ClosedHullKindDefinition.InnerHull);
        }
    }    

    public void addNewPoint(Point P)
    {
        constrainedTriangulationVertex node = new constrainedTriangulationVertex(P);
        AddNewVertex(node);
      
    }
    
    public void AddNewPoints(IEnumerable<Point> points)
    {
        if (points == null)
            throw new ArgumentNullException("Fehler in { AddNewPoints }: in ContainerEdge: points ist NULL");
        foreach (var P in points)
        {
            addNewPoint(P);
        }
    }

    /// <summary>
    /// The vertex object is added as given, not copied.
    /// </summary>
    public void AddNewVertex(constrainedTriangulationVertex vertex)
    {
        this.PerformAddVerticesAllowed();
                
        VertexList.Add(vertex);
    }

    /// <summary>
    /// Builds the vertex through its parameterless constructor and sets the coordinates afterwards.
    /// </summary>
    public void AddNewVertex(double xc, double yc, double zc)
    {        
        this.PerformAddVerticesAllowed();

        constrainedTriangulationVertex node = new constrainedTriangulationVertex();
        node.X = xc;
        node.Y = yc;
        node.Z = zc;         
        VertexList.Add(node);        
    }

    public void AddNewVertexPoint(solsaBex.InterfacePointBase point)
    {
        AddNewVertex(point.X, point.Y, point.Z);
    }

    /// <summary>
    /// The check runs once here and again for each vertex through AddNewVertex(double, double,
    /// double). With IsAdded set, a line of three vertices can show the message four times.
    /// </summary>
    public void AddNewVertices(solsaBex.isl_interface_commonDataNamedLine line)
    {
        this.PerformAddVerticesAllowed();

        foreach (solsaBex.isl_interface_commonDataNamedLineVertex vertexlist in line.IF_GetVertexList())
        {
            AddNewVertexPoint(vertexlist);
        }
    }
    
    /// <summary>
    /// Only X and Y are copied. Area, orientation and self-intersection checks therefore work in
    /// plan view.
    /// </summary>
    public GeoObjectPolyline CreatePolyline2D()
    { 
        GeoObjectPolyline poly = new GeoObjectPolyline();
        foreach (constrainedTriangulationVertex vertex in VertexList)
        {
            poly.AddPoint(vertex.X, vertex.Y);
        }
        return poly;
    }
    
    public GeoObjectPolyline3D CreatePolyline3D()
    { 
        GeoObjectPolyline3D poly = new GeoObjectPolyline3D();
        foreach (constrainedTriangulationVertex vertex in VertexList)
        {
            GeoPoint3D p = poly.AddPoint(vertex.X, vertex.Y, vertex.Z);
        }
        return poly;
    }

    /// <summary>
    /// After all neighbour-edge flags are initialised with true, this clears AdditionalFlag on each
    /// neighbour edge whose endpoints match a segment of this line. Segments with no matching edge
    /// are skipped.
    /// </summary>
    public void SetConnectedNeighbourEdgeFlags(constrainedTriangulationContainer dgm)
    {
        dgm.InternalCalculationData.NeighbourTool.InitNeighbourEdgeAdditionalFlag(true);        
            
        // für alle VertexList-Segmente Nachbaredges auf 'false' setzen...
        for (int i = 1; i < VertexList.Count; i++)
        {
            constrainedTriangulationVertex triangulationvertex1 = VertexList[i-1];
            constrainedTriangulationVertex triangulationvertex2 = VertexList[i];
                
            TriangulationNeighbourTool.NeighbourEdge? neighbourEdge = dgm.InternalCalculationData.NeighbourTool.FindEdgeByCoordinates(triangulationvertex1, triangulationvertex2);
            if (null != neighbourEdge)
            {
                neighbourEdge.AdditionalFlag = false;
            }
        }
    }    

    /// <summary>
    /// bestehende Extents werden kalibriert
    /// </summary>
    /// <param name="ext">zu kalibrierende Extents</param>
    public void SetExtents(GeoExtents ext)
    {        
        // Grows the given extents by each vertex. The return value of ExtendByPoint is not used.
        foreach (constrainedTriangulationVertex node in VertexList)
        {
            bool result = ext.ExtendByPoint(node);
        }
    }

    /// <summary>
    /// Zeichnet das Objekt als Polyline2D im GLControl. Die Zeichnung wird mit den gegebenen Transformationsmatrizen berechnet.
    /// </summary>
    /// <param name="GL">OpenGl-Control</param>
    public bool drawObject(lorlaZa.localDisplayList GL)
    {
        // The highlight pass switches adaptive modes on and passes 1 as the last argument. The
        // normal pass switches them off, sets blue and passes 0.001. Both passes draw the 3D
        // polyline reduced to 2D.
        if (GL.PerformingHighlight == true) {

            GL.AddAdaptiveModesOn();
            GL.AddBorderFillModes(true, false);
            GL.AddPolyline2D(this.CreatePolyline3D().Create2DPolyline(), 1);
        }
        else 
        {
            GL.AddAdaptiveModesOff();
            GL.AddColorDef(Color.Blue);
            GL.AddBorderFillModes(true, false);
            GL.AddPolyline2D(this.CreatePolyline3D().Create2DPolyline(), 0.001);
        }
        
        return true;
    }

    /// <summary>
    /// Zeichnet das Objekt als Polyline2D im GLControl. Die Zeichnung wird mit den gegebenen Transformationsmatrizen berechnet.
    /// </summary>
    /// <param name="GL">OpenGl-Control</param>
    public bool drawObjectLineOnly(lorlaZa.localDisplayList GL)
    {
        // Sets no colour or mode, so whatever state the display list already holds applies.
        GL.AddPolyline2D(this.CreatePolyline3D().Create2DPolyline());
        return true;
    }

    /// <summary>
    /// Zeichnet das Objekt als Polyline2D im GLControl. Die Zeichnung wird mit den gegebenen Transformationsmatrizen berechnet.
    /// </summary>
    /// <param name="GL">OpenGl-Control</param>
    public bool drawObjectSingleLinesOnly(lorlaZa.localDisplayList GL)
    {        
        // Draws one separate line per consecutive pair. With fewer than two vertices, nothing is
        // drawn.
        for (int i = 1; i < VertexList.Count; i++) {
            GL.AddLine2D(VertexList[i-1], VertexList[i]);
        }
        
        return true;
    }

      
    /// <summary>
    /// The grip tool calls this method repeatedly, and the current phase is read from
    /// currentFunction. ParentContainer must be set; ParentDrawingObject is dereferenced without a
    /// check in the editing phases.
    /// </summary>
    public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
    {
        if (ParentContainer == null) {
            return;
        }

        // At the start of a session, the container's calculation data is cleared and the change
        // marker is reset.
        if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.StartGripFunction)
        {
            PerformGripFunctionHasChanges = false;
            ParentContainer.ClearCalculationData();
            return;
        }

        // Collects grips limited to vertex objects on the parent layer. Each vertex gets grip
        // index i. Each segment gets a centre grip with index i, so inserting at that index places
        // a new vertex between entries i-1 and i. For example, the centre grip between vertices 2
        // and 3 carries index 3.
        if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
        {
            grip.InitSelectionByType(typeof(constrainedTriangulationVertex));
            grip.InitSelectionByLayer(ParentDrawingObject);

            // Griffe auf die Figur zeichnen
            for (int i = 0; i < VertexList.Count; i++) {
                constrainedTriangulationVertex node = VertexList[i];
                grip.AddGripPoint(node.X, node.Y, i, node, Color.YellowGreen);
                
                // Zwischenpunkte auf Linegriffe zeichnen, auch wenn normale Stützpunkte erstellt werden
                if (i > 0) {  
                    lorlaZa.graphicInteractiveGripTool.GripPointUserDefined linegrip = grip.AddUserDefinedGripPointLineCenter(VertexList[i-1], VertexList[i], i, 1, Color.GreenYellow);
                    linegrip.DisplayType = lorlaZa.graphicInteractiveGripTool.GripPointUserDefined.DisplayTypeDef.Triangle;
                }
            }

            this.HullLineOLD = this.CreatePolyline2D();
        }
        else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
        {


            // A grip with UsageFlag 0 is a moved vertex. The selected target object replaces the
            // entry at gp.index only if it lies more than 1e-05 away. For a closed hull, moving
            // index 0 also overwrites the last entry and vice versa, so both ends stay the same
            // object.
            if (grip.gripTool.SelectedGripTargetObject != null && grip.gripTool.SelectedGripTargetObject is constrainedTriangulationVertex) 
            {
                constrainedTriangulationVertex temp = (constrainedTriangulationVertex)grip.gripTool.SelectedGripTargetObject;

                foreach (lorlaZa.graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
                {
                    if (gp.UsageFlag == 0 ) {
                        // ein vorhandener Gripp wurde bewegt
                        if (GeoTool.Get().PointDistance(temp, VertexList[gp.index]) > 1e-05)
                        {
                            PerformGripFunctionHasChanges = true;
                            VertexList[gp.index] = temp;

                            if (this.EdgeKind == EdgeKindDefinition.ClosedHull)
                            {
                                if (gp.index == 0)
                                {
                                    VertexList[VertexList.Count-1] = temp;
                                }
                                else if (gp.index == (VertexList.Count-1))
                                {
                                    VertexList[0] = temp;
                                }
                            }
                        }
                    }
                }
            }

            // A grip with UsageFlag 1 is a moved line-centre grip. It inserts a temporary vertex
            // at gp.index and is marked handled, so repeated drag calls insert only once.
            // Reloading the grips and reselecting by the new vertex lets the drag continue on that
            // vertex.
            foreach (lorlaZa.graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
            {
                if (gp.UsageFlag == 1 && gp.ChangeIsHandled == false) 
                {
                    // ein Linien-Gripp wurde bewegt. Vertex einfügen, Gripp ersetzen durch Vertex.
                    PerformGripFunctionHasChanges = true;

                    constrainedTriangulationVertexTemporary temp = new constrainedTriangulationVertexTemporary(gp.X, gp.Y, gp.Z);
                    VertexList.Insert(gp.index, temp);
            
                    gp.ChangeIsHandled = true;                
                    grip.gripTool.ReloadGripPoints();
                    bool foundGrip = grip.gripTool.ReloadSelectedGripPointByConnectecObject(temp);                
                }
            }

            // Ende, Mouse-Button nicht mehr gedrückt
            if (grip.CurrentMouseMode == lorlaZa.graphicInteractiveGripTool.GripDataObject.MouseModeDefinition.MouseClicked)
            {
                this.PerformGripFunctionHasChanges = true;

                // erst am Ende remove durchführen
                int foundcount = this.RemoveTemporaryVertices();
 
                // Neuberechnung durchführen ...
                
                if (this.EdgeKind == EdgeKindDefinition.SimpleEdge) {
                    // wenn nur eine Edge vorhanden ist... "Stampfen" duchrgeführt
                    bool obResult = TriangulationFunctionInterface.PerformTriangulationWithOneEdgeAndCalculationContext(ParentContainer, this, true);
                }
                else
                { 
                    // ansonsten das "normale" Stampfen durchführen...
                    ParentContainer.SetCalculationData();
                
                    bool result = TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(ParentContainer, 
                                                                                                                        true,     // es werden immer alle Kanten angezeigt
                                                                                                                        true,     // bitte immer behalten...
                                                                                                                        false,    // bitte immer...
                                                                                                                        true,    // immer True
                                                                                                                        false);
                    ParentContainer.ClearCalculationData();                                                                                                                   
                }
                ParentDrawingObject.GetDrawDataBuffer().Redraw();
            }
        }
        else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.RemoveGripFunction)
        {
            // For each deleted grip whose object is in the list, the first occurrence is removed.
            // For a closed hull that started and ended with that vertex, the last entry is then
            // replaced by the new first. For example, [A, B, C, A] with A removed becomes [B, C,
            // A], then [B, C, B]. Retriangulation and redraw run once per deleted vertex.
            foreach (lorlaZa.graphicInteractiveGripTool.GripPoint gp in grip.DeletedGrippoints)
            {
                bool vertexfound = VertexList.Contains<object>(gp.connectedObject);
                if (vertexfound) {
                    PerformGripFunctionHasChanges = true;

                    VertexList.Remove((constrainedTriangulationVertex)gp.connectedObject);                    

                    if (this.EdgeKind == EdgeKindDefinition.ClosedHull && VertexList.Count > 0 && (object)VertexList.Last() == gp.connectedObject)
                    {
                        VertexList[VertexList.Count - 1] = VertexList.First();
                    }

                    // erst am Ende remove durchführen 
                    int foundcount = this.RemoveTemporaryVertices();
 
                    // Neuberechnung durchführen...
                    if (this.EdgeKind == EdgeKindDefinition.SimpleEdge) {
                        // wenn nur eine Edge vorhanden ist... "Stampfen" duchrgeführt
                        bool obResult = TriangulationFunctionInterface.PerformTriangulationWithOneEdgeAndCalculationContext(ParentContainer, this, true);
                        
                    }
                    else
                    {
                        // ansonsten das "normale" Stampfen durchführen                        
                        ParentContainer.SetCalculationData();

                        bool result = TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(ParentContainer,
                                                                                                        true,     // es werden immer alle Kanten angezeigt
                                                                                                        true,     // bitte immer behalten...
                                                                                                        false,    // bitte immer...
                                                                                                        true,     // immer True
                                                                                                        false);
                        ParentContainer.ClearCalculationData();
                    }

                    ParentDrawingObject.GetDrawDataBuffer().Redraw();
                }
            }            
        }
        else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
        {            
            grip.gripTool.GC.DisplayText("Randlinie wird geschlossen...");

            // erst am Ende remove durchführen
            int foundcount = this.RemoveTemporaryVertices();
            
            if (this.EdgeKind == EdgeKindDefinition.ClosedHull) {
                    // das gesamte Hull neu berechnen und die Topologie aktualisieren...
                    ParentContainer.ClearCalculationData();
                    ParentContainer.PerformCalculateHullsAndBorderlines();
                }

            ParentDrawingObject.GetDrawDataBuffer().Redraw();
            grip.gripTool.GC.DisplayText("fertig.");
        }
    }
    
    public bool IsRemoveableObject()
    {
         return true;
    }

    /// <summary>
    /// Removes this edge from the container's edge data and redraws. Returns false without a parent
    /// container.
    /// </summary>
    public bool RemoveObject(lorlaZa.garvotor_interface_remove_data data)
    {        
        if (ParentContainer == null) {
            return false;
        }
        ParentContainer.InternalEdgeData.RemoveEdge(this);
        ParentDrawingObject.GetDrawDataBuffer().Redraw();
        return true;
    }

    /// <summary>
    /// Walks backwards so that RemoveAt does not shift entries not yet visited. Returns the number
    /// removed, 0 if there were none.
    /// </summary>
    public int RemoveTemporaryVertices()
    {
        int foundcount = 0;
        for (int i = VertexList.Count-1; i >=0 ; i--) {
            object test = VertexList[i];

            if (test is constrainedTriangulationVertexTemporary) {
                VertexList.RemoveAt(i);
                foundcount++;
            }
        }
        return foundcount;
    }

    /// <summary>
    /// Each call builds a new PropertyData holding a snapshot of the current values.
    /// </summary>
    public solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
    {
        PropertyData prop = new PropertyData(this);
       
        return lorlaZa.graphicInteractivePropertyData.Create(prop);
    }

    /// <summary>
    /// Copies the kind, hull type and vertex count when it is created. Edits stay in the private
    /// fields until SaveChanges runs, and VertexCount does not follow later changes to the edge.
    /// </summary>
    [DefaultProperty("")]
    public class PropertyData : lorlaZa.graphicInteractivePropertyDataBase
    {
        private EdgeKindDefinition _edgekind = EdgeKindDefinition.SimpleEdge;
        private ClosedHullKindDefinition _hullkind = ClosedHullKindDefinition.Undefined;
        private int _vertexcount = 0;
        private constrainedTriangulationEdge CurrentEdge;

        public PropertyData(constrainedTriangulationEdge edge)
        {
            CurrentEdge = edge;
            _edgekind = edge.EdgeKind;
            _hullkind = edge.ClosedHullKind;
            _vertexcount = edge.VertexList.Count;
        }

        [Category("Eigenschaften")]
        [DisplayName("Bruchkante/Randlinie"), Description("die Art der Bruchkante")]
        public EdgeKindDefinition EdgeKind { get { return _edgekind; } set { _edgekind = value; } }
        [DisplayName("Randlinientyp"), Description("der Typ der Randlinie")]
        [Category("Eigenschaften")]
        public ClosedHullKindDefinition HullKind { get { return _hullkind; } set { _hullkind = value; } }
        [DisplayName("Stützpunkte"), Description("Anzahl der Stützpunkte")]
        [ReadOnly(true)]
        [Category("Eigenschaften")]
        public int VertexCount
        {
            get
            {
                return _vertexcount;
            }
        }
        
        /// <summary>
        /// Normalises the pair before applying it: a simple edge forces Undefined, and any other
        /// kind left at Undefined becomes InnerHull. For example, choosing ClosedHull without a
        /// hull type saves as an inner hull. The method then retriangulates and redraws.
        /// </summary>
        public override void SaveChanges()
        {
            this.CurrentEdge.EdgeKind = this._edgekind;
            this.CurrentEdge.ClosedHullKind = this._hullkind;
            if (this.CurrentEdge.EdgeKind == EdgeKindDefinition.SimpleEdge)
            {
                this.CurrentEdge.ClosedHullKind = ClosedHullKindDefinition.Undefined;
            }
            else if (this.CurrentEdge.ClosedHullKind == ClosedHullKindDefinition.Undefined) {
                this.CurrentEdge.ClosedHullKind = ClosedHullKindDefinition.InnerHull;
            }

            CurrentEdge.ParentContainer.PerformTriangulation();

            CurrentEdge.ParentDrawingObject.GetDrawDataBuffer().Redraw();
        }
    }

    /// <summary>
    /// Returns the first vertex as an interface point. Throws on an empty list, as does
    /// IF_GetEndPoint.
    /// </summary>
    public solsaBex.InterfacePointBase IF_GetStartPoint()
    {
        return VertexList.First();
    }
    

    public solsaBex.InterfacePointBase IF_GetEndPoint()
    {
        return VertexList.Last();
    }

    /// <summary>
    /// Same test as IsOuterHull, so hull segments never count.
    /// </summary>
    public bool IF_IsOuterHull()
    {
        return this.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull &&
               this.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
    }

    public bool IF_IsInnerHull()
    {
        return this.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull &&
               this.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull;
    }

    /// <summary>
    /// Only the SimpleEdge kind counts here; EdgeOrigin is not consulted.
    /// </summary>
    public bool IF_IsUserEdge()
    {
        return this.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge;
    }

    /// <summary>
    /// Returns a new list on each call. Adding to it or removing from it leaves VertexList
    /// unchanged, but the vertex objects themselves are shared.
    /// </summary>
    public List<InterfacePointBase> IF_GetVertexList()
    {
        return this.VertexList.ToList<InterfacePointBase>();
    }
}
