/*
 * Keeps one terrain model as a constrained triangulation container plus a property record, and
 * sends point, break-line and triangle input through that container's point store. Most add
 * methods merge incoming coordinates with existing vertices through a point search grid, so
 * callers build that grid over the relevant extents first, and some paths drop it again
 * afterwards. Derived data such as neighbour data, hulls and areas live in the container and are
 * rebuilt on demand, and a flag in the calculation data tells the property panel whether its
 * figures are current. Drawing takes one of several paths chosen by display mode and writes into a
 * display list. Serialization reads stream versions 1 to 5 and rebuilds version 1 data into the
 * current layout. A nested property snapshot copies values for the property grid and writes them
 * back, and a nested transfer object applies chosen display settings to many horizons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using drareTra;
using torvaRel;
using solsaBex;
using lorlaZa;
using zalroRia;
using briraVik.bridaVik.Abrechnungsflaechen;

namespace bridaVik.DataStructures
{
    /// <summary>
    /// Holds one terrain surface: the triangulation with its points, break lines and borders, plus
    /// the name, colour and display settings. It also serves the horizon, drawing, property-panel,
    /// undo and serialization interfaces that the rest of the module calls through.
    /// </summary>
    public class dgmHorizon : telsaLor.BaseClassReferenceGUID, caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_bufferedDrawable, solsaBex.isl_interface_property, galnono.garvotor_interface_transformable, solsaBex.isl_interface_dgmHorizon, telsaLor.InterfaceReferenceGUID, lorlaZa.garvotor_interface_bufferedDrawable_specialSelectionMode, solsaBex.garvotor_interface_node_displayname, solsaBex.garvotor_interface_node_iconname, fennoNor.selbeLor.garvotor_interface_objectInformation, talbeNia.isl_interface_objectSelection, dalbetia.garvotor_interface_managedResource, solsaBex.isl_interface_UndoObject, solsaBex.IGlobalChangeable
    {
        /// <summary>
        /// Owns the points, break lines, hulls, triangle groups and calculation data; nearly every
        /// method here reaches them through InternalTriangulation. It is created with the object
        /// because DefineSerializationData hands this instance to AddObject and does not assign a
        /// result back, so the field must not be null when a stream is read.
        /// </summary>
        private dgmHorizonConstrainedTriangulationContainer internalTriangulation = new dgmHorizonConstrainedTriangulationContainer();
        /// <summary>
        /// Holds name, Kennziffer, colours, display options and stored areas. Like the
        /// triangulation, it is passed to AddObject in every serialization version without being
        /// reassigned, so it is created up front with the object.
        /// </summary>
        private dgmHorizonProperty internalPropertyData = new dgmHorizonProperty();

        /// <summary>
        /// Positions of import errors. AddErrorPoint appends and ClearErrorPoints empties the list,
        /// and only the complete display mode of drawObject draws them. DefineSerializationData
        /// does not write this list, so it is not carried through a stream.
        /// </summary>
        public List<dgmErrorPoint> ErrorPointList = new List<dgmErrorPoint>();

        /// <summary>
        /// Passed on to every neighbour-tool draw entry that drawObject creates; the paths that
        /// draw the triangulation container itself do not receive it.
        /// </summary>
        public bool drawCurrentlyUnusedTriangles = false;

        /// <summary>
        /// Billing-area manager. It stays null until the AbrechnungsflaechenVerwaltung property
        /// first creates it, is serialized only in version 5 as a nullable object, and
        /// drawObjectEingefaerbt tests this field directly, so drawing never creates a manager just
        /// to find it empty.
        /// </summary>
        private AbrechnungsflaechenVerwaltung abrechnungsflaechenVerwaltung;

        private CommonDataObjectNode ownObjectNode = null;

        /// <summary>
        /// Set to true when a version 1 or version 2 stream is read; nothing in this class resets
        /// it.
        /// </summary>
        public bool PerformHullToBorderConversion = false;

        /// <summary>
        /// Static, so it counts version 1 conversions over all horizons in the process.
        /// PerformConversion raises it once per call, before any triangle is converted, and nothing
        /// here resets it.
        /// </summary>
        public static int ConvertedHorizonCounter;


        /// <summary>
        /// Both owned containers come from their field initialisers, so a horizon made here is
        /// usable at once, even before any data is added or read.
        /// </summary>
        public dgmHorizon()
        {
        }

        /// <summary>
        /// Builds "Kennziffer/Name", "Kennziffer/" when there is no name, or just the name when
        /// there is no Kennziffer. Example: "12" and "Damm" give "12/Damm"; "" and "Damm" give
        /// "Damm".
        /// </summary>
        public string GetIdentificationName()
        {
            string retstr = "";
            // Kennziffer decides the layout; the bare name is used only when Kennziffer is empty.
            // Both strings must be non-null, since their Length is read.
            if (internalPropertyData.Kennziffer.Length > 0)
            {
                if (internalPropertyData.Name.Length > 0)
                {
                    retstr = internalPropertyData.Kennziffer + "/" + internalPropertyData.Name;
                }
                else
                {
                    retstr = internalPropertyData.Kennziffer + "/";
                }
            }
            else
            {
                retstr = internalPropertyData.Name;
            }

            return retstr;
        }

        /// <summary>
        /// Puts single quotes around the identification name for use in messages. Example: "12" and
        /// "Damm" give '12/Damm'; an empty Kennziffer and name give ''.
        /// </summary>
        public string GetIdentificationNameWithQuotes()
        {
            return '\'' + GetIdentificationName() + '\'';
        }


        /// <summary>
        /// Only names that parse as Int32 count. Example: names "7", "A3" and "12" give 12. If the
        /// list is empty or no name is numeric, the result is 0.
        /// </summary>
        public int GetHighestPointNumber()
        {
            // Starting at 0 means negative point numbers never win: a list whose only numeric name
            // is "-5" still gives 0.
            int retint = 0;

            foreach (constrainedTriangulationVertex v in InternalTriangulation.InternalPointData.internalPointList)
            {
                int pointNumber;
                // TryParse with default settings accepts surrounding spaces and a leading sign, so
                // a name " 7" counts as 7, while "7a" or "7.0" do not count at all.
                if (Int32.TryParse(v.Name, out pointNumber))
                {
                    // Math.Max keeps the largest number met so far, so the order of the point list
                    // does not affect the result.
                    retint = Math.Max(pointNumber, retint);
                }
            }

            return retint;
        }


        /// <summary>
        /// Stored in the calculation data of the triangulation rather than on the horizon.
        /// PerformCalculateAreas sets it to false, refreshCalculatedData sets it to true, and the
        /// PropertyData constructor recalculates points, triangles, hulls and areas when it is
        /// false.
        /// </summary>
        public bool isActualForPropertyDisplay
        {
            get
            {
                return internalTriangulation.InternalCalculationData.isActualForPropertyDisplay;
            }
            set
            {
                internalTriangulation.InternalCalculationData.isActualForPropertyDisplay = value;
            }
        }


        /// <summary>
        /// Registers this horizon with the global resource manager; pairs with ReleaseResource
        /// below.
        /// </summary>
        public void LockResource()
        {
            dalbetia.ResourceManager.LockResource(this);
        }

        public void ReleaseResource()
        {
            dalbetia.ResourceManager.ReleaseResource(this);
        }

        /// <summary>
        /// Selection is done by asking the module UI to select this horizon's tree node; the
        /// callback object is not called here.
        /// </summary>
        public void IF_ObjectSelectionPerform(talbeNia.garvotor_interface_objectSelectionCallback cb)
        {

            dgmModuleUI._Instance.CallSelectObjectTreenode(this);

        }

        /// <summary>
        /// Returns a new list over UserDefinedEdges. Each element is cast to
        /// constrainedTriangulationEdge while ToList enumerates, so an element of another type
        /// throws InvalidCastException. Adding to or removing from the returned list does not
        /// change the horizon.
        /// </summary>
        public List<solsaBex.isl_interface_dgmHorizonEdge> IF_GetEdgeList()
        {
            return internalTriangulation.UserDefinedEdges.Cast<constrainedTriangulationEdge>().ToList<solsaBex.isl_interface_dgmHorizonEdge>();
        }

        /// <summary>
        /// Created on first access. The back reference to this horizon is set again on every
        /// access, so it always points to the current owner.
        /// </summary>
        public AbrechnungsflaechenVerwaltung AbrechnungsflaechenVerwaltung
        {
            get
            {
                // Lazy creation means a horizon read from a version 4 or older stream, where
                // serialization leaves the field null, gets an empty manager on first access.
                if (abrechnungsflaechenVerwaltung == null)
                {
                    abrechnungsflaechenVerwaltung = new AbrechnungsflaechenVerwaltung();
                }
                abrechnungsflaechenVerwaltung.Horizon = this;
                return abrechnungsflaechenVerwaltung;
            }
        }


        public void ClearErrorPoints()
        {
            ErrorPointList.Clear();
        }

        /// <summary>
        /// Each call appends a new entry; the same position added twice gives two entries and is
        /// drawn twice.
        /// </summary>
        public void AddErrorPoint(double xc, double yc, dgmErrorPoint.ErrorTypeDef errtype)
        {
            dgmErrorPoint pt = new dgmErrorPoint();
            pt.setCoord(xc, yc);
            pt.ErrorType = errtype;
            ErrorPointList.Add(pt);
        }


        /// <summary>
        /// Builds one search grid over the extents of all lines before any edge is added. Each
        /// AddEdgeWithPointControl then merges near-equal endpoints through that grid instead of
        /// adding duplicate points.
        /// </summary>
        public void AddLineGroups(List<CommonDataLineGroupBase> linegroups)
        {
            // prepare search-data
            GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
            // The typed foreach casts each group, so every element of the list must be a
            // CommonDataLineGroupInternal; any other subclass of CommonDataLineGroupBase throws
            // InvalidCastException here, before any edge is added.
            foreach (CommonDataLineGroupInternal lineGroup in linegroups)
            {
                foreach (CommonDataNamedLine namedLine in lineGroup.LineList)
                {
                    // Arcs are broken into segments with the same settings (5, 0.02) used in
                    // AddCommonDataLine. The extents therefore cover every vertex that will later
                    // be added.
                    GeometrieManager.GeoObjectPolyline3D pl = namedLine.CreateArcPolyline3D(5, 0.02);
                    for (int i = 0; i < pl.IFGetVertexCount(); ++i)
                    {
                        ext.ExtendByPoint(pl.IFGetVertexAt(i));
                    }
                }
            }
            // The one-unit margin keeps points that lie exactly on the extent edge inside the
            // search grid.
            ext.ExtendByOffset(1);

            // 2000 is the segment count, the same value IF_CreateSearchData passes by default. The
            // grid stays in place after this method, so later checked adds on this horizon keep
            // using it until it is rebuilt or cleared.
            InternalTriangulation.InternalPointData.CreateSearchData(ext, 2000);

            // Second pass over the same groups: each line goes through AddCommonDataLine without a
            // returned polyline, so break lines and merged points are added and nothing is traced
            // or collected.
            foreach (CommonDataLineGroupInternal lineGroup in linegroups)
            {
                foreach (CommonDataNamedLine namedLine in lineGroup.LineList)
                {
                    GeometrieManager.GeoObjectPolyline pl = AddCommonDataLine(namedLine);
                }
            }
        }

        /// <summary>
        /// Adds each segment of the line as its own two-point break line. Curved segments, marked
        /// by a radius on the start vertex, are first broken into straight pieces. Only when
        /// returnResult is set is the traced polyline built and returned; otherwise the result is
        /// null.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline AddCommonDataLine(CommonDataNamedLine line, bool returnResult = false)
        {
            // retpolyline doubles as the switch for the tracing below: every later step tests it
            // for null rather than reading returnResult again.
            GeometrieManager.GeoObjectPolyline retpolyline = null;
            if (returnResult)
            {
                retpolyline = new GeometrieManager.GeoObjectPolyline();
            }

            // Starting at 1 pairs each vertex with its predecessor, so each segment is handled
            // once. A line with fewer than two vertices adds nothing and, when returnResult is
            // set, gives back an empty polyline.
            for (int i = 1; i < line.VertexList.Count; i++)
            {
                CommonDataLineVertex prevPoint = line.VertexList[i - 1];
                CommonDataLineVertex point = line.VertexList[i];
                // A radius below 0.0001 counts as straight, so tiny rounding leftovers do not
                // produce degenerate arcs.
                if (Math.Abs(prevPoint.Radius) < 0.0001)
                {
                    // Straight segment: both endpoints are merged with existing points, so
                    // consecutive segments share their common vertex. A segment shorter than
                    // 0.0001 gives no break line and a null result here.
                    constrainedTriangulationEdge e = AddEdgeWithPointControl(prevPoint, point);
                    if (retpolyline != null)
                    {
                        // The first vertex is added only once, at the start. After that each step
                        // adds just its end point, so shared vertices are not doubled.
                        if (i == 1)
                        {
                            retpolyline.AddPoint(prevPoint);
                        }
                        retpolyline.AddPoint(point);
                    }
                }
                else
                {
                    // The radius belongs to the segment's start vertex, not its end; Create takes
                    // only plan coordinates and the radius, and heights are handled by AddArc
                    // below.
                    GeometrieManager.GeoArc arc = new GeometrieManager.GeoArc();
                    arc.Create(prevPoint.X, prevPoint.Y, point.X, point.Y, prevPoint.Radius);
                    GeometrieManager.GeoObjectPolyline3D polyline3D = new GeometrieManager.GeoObjectPolyline3D();
                    // Z is spread along the arc from the start height to the end height of the
                    // segment.
                    polyline3D.AddArc(arc, prevPoint.Z, point.Z, 5, 0.02);
                    // Each pair of consecutive arc points becomes its own two-point break line, so
                    // a curved segment yields as many edges as AddArc produced pieces.
                    for (int j = 1; j < polyline3D.PL.Count; j++)
                    {
                        GeometrieManager.GeoPoint3D prevPoint3D = polyline3D.PL[j - 1];
                        GeometrieManager.GeoPoint3D point3D = polyline3D.PL[j];
                        constrainedTriangulationEdge e = AddEdgeWithPointControl(prevPoint3D, point3D);
                        if (retpolyline != null)
                        {
                            if (j == 1)
                            {
                                retpolyline.AddPoint(prevPoint3D);
                            }
                            retpolyline.AddPoint(point3D);
                        }
                    }
                }
            }
            if (retpolyline != null)
            {
                // The returned polyline is closed only if the source line is closed. The break
                // lines added above are never closed here.
                if (line.IsClosed())
                {
                    bool closeres = retpolyline.Close();
                }
            }
            return retpolyline;
        }

        /// <summary>
        /// The hull data depends on the coordinates, so it is recalculated after every transform.
        /// </summary>
        public virtual void Transform(galnono.transformationDefinitionBase transform)
        {
            this.InternalTriangulation.Transform(transform);
            PerformCalculateHullData();
        }

        /// <summary>
        /// Same as Transform but through the container's project transform; the hull data is
        /// recalculated afterwards for the same reason, because it depends on the coordinates.
        /// </summary>
        public void TransformProject(galnono.transformationDefinitionBase transform)
        {
            this.InternalTriangulation.TransformProject(transform);
            PerformCalculateHullData();
        }

        /// <summary>
        /// Collects each vertex of the triangles in use exactly once; the dictionary serves as a
        /// set. Unused triangles do not contribute points.
        /// </summary>
        public List<TriangulationPoint> GetReallyUsedPoints()
        {
            var ptdir = new Dictionary<TriangulationPoint, TriangulationPoint>();
            foreach (valtenia.VectorGeometry.Triangle tri in InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    // The cast requires every corner of a used triangle to be a
                    // TriangulationPoint; any other point type throws InvalidCastException.
                    TriangulationPoint ctv = (TriangulationPoint)tri.Vertex1;
                    if (!ptdir.ContainsKey(ctv))
                    {
                        ptdir.Add(ctv, ctv);
                    }
                    ctv = (TriangulationPoint)tri.Vertex2;
                    if (!ptdir.ContainsKey(ctv))
                    {
                        ptdir.Add(ctv, ctv);
                    }
                    ctv = (TriangulationPoint)tri.Vertex3;
                    if (!ptdir.ContainsKey(ctv))
                    {
                        ptdir.Add(ctv, ctv);
                    }
                }
            }
            return ptdir.Values.ToList();
        }

        /// <summary>
        /// Returns the distinct corners of all triangles in use, built the same way as
        /// GetReallyUsedPoints; GetUnusedVertices takes its result to find the rest.
        /// </summary>
        public List<TriangulationPoint> GetReallyUsedVertices()
        {
            var ptlist = new List<TriangulationPoint>();

            int counter = 0;
            bool looper = true;
            while (looper)
            {
                looper = false;

                // A new set is made on each pass of the loop, so a repeated pass does not keep
                // entries from the one before.
                var ptdir = new Dictionary<TriangulationPoint, TriangulationPoint>();
                foreach (valtenia.VectorGeometry.Triangle tri in InternalTriangulation.Groups.GetCompleteTriangleList())
                {
                    if (tri.IsCurrentlyUsedTriangle)
                    {
                        TriangulationPoint ctv = (TriangulationPoint)tri.Vertex1;
                        if (!ptdir.ContainsKey(ctv))
                        {
                            ptdir.Add(ctv, ctv);
                        }
                        ctv = (TriangulationPoint)tri.Vertex2;
                        if (!ptdir.ContainsKey(ctv))
                        {
                            ptdir.Add(ctv, ctv);
                        }
                        ctv = (TriangulationPoint)tri.Vertex3;
                        if (!ptdir.ContainsKey(ctv))
                        {
                            ptdir.Add(ctv, ctv);
                        }
                    }
                }

                int errorcount1 = 0;
                int errorcount2 = 0;
                foreach (TriangulationPoint ctv in ptdir.Values.ToList())
                {
                    errorcount2++;
                    ptlist.Add(ctv);
                }

                if (errorcount1 > 0)
                {
                    if (counter == 0)
                    {
                        counter++;
                        CheckAndRepairTriangleVertices();
                        ptlist.Clear();
                        looper = true;
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(GetDisplayName() + ": Anzahl b"
                            + Environment.NewLine
                            + "ListKey: " + errorcount1.ToString() + " Dictionary: " + errorcount2.ToString() + " " + Environment.NewLine
                            + "Pointlist:  " + InternalTriangulation.InternalPointData.internalPointList.Count.ToString());
                    }
                }
            }
            return ptlist;
        }

        /// <summary>
        /// List.Contains makes this a linear search per point. Example: 10000 points checked
        /// against 10000 used points take up to 100 million comparisons.
        /// </summary>
        private List<TriangulationPoint> GetUnusedVertices(List<TriangulationPoint> usedPointlist)
        {
            var ptlist = new List<TriangulationPoint>();
            foreach (TriangulationPoint ctv in this.InternalTriangulation.InternalPointData.internalPointList)
            {
                if (!usedPointlist.Contains(ctv))
                {
                    ptlist.Add(ctv);
                }
            }
            return ptlist;
        }

        /// <summary>
        /// Collects the used corners first and returns every point of the point list that is not
        /// among them, such as points that lie outside all triangles or were never triangulated.
        /// </summary>
        private List<TriangulationPoint> GetUnusedVertices()
        {
            var A = GetReallyUsedVertices();
            return GetUnusedVertices(A);
        }

        private void CheckAndRepairTriangleVertices()
        {
            var ptlist = new Dictionary<TriangulationPoint, TriangulationPoint>();

            foreach (valtenia.VectorGeometry.Triangle tri in this.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                TriangulationPoint ctv = (TriangulationPoint)tri.Vertex1;
                if (!ptlist.ContainsKey(ctv))
                {
                    ptlist.Add(ctv, ctv);
                }
                ctv = (TriangulationPoint)tri.Vertex2;
                if (!ptlist.ContainsKey(ctv))
                {
                    ptlist.Add(ctv, ctv);
                }
                ctv = (TriangulationPoint)tri.Vertex3;
                if (!ptlist.ContainsKey(ctv))
                {
                    ptlist.Add(ctv, ctv);
                }
            }

            foreach (TriangulationPoint ctv in ptlist.Values.ToList())
            {
                if (null == ctv)
                {
                    constrainedTriangulationVertex tmp = this.InternalTriangulation.InternalPointData.FindPoint(ctv);
                    if (null == tmp)
                    {
                        DialogResult dr = MessageBox.Show("Kann Verweis auf Punktliste nicht auflösen und ist nicht lösbar");
                    }
                    else
                    {
                        ctv.SetCoord(tmp);
                    }
                }
            }
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {

            zalroRia.TriangleGroup.SerializationErrorCount = 0;

            // Version 5 is the version written. On reading, the version found in the stream picks
            // one branch below, so each branch must keep its exact order of AddObject calls, or
            // older files will no longer read.
            cb.HandleVersion(5);

            if (cb.SerializationVersion == 5)
            {
                // Version 5 order is triangulation, properties, the nullable billing manager, then
                // base data. The result of AddObjectNullable is assigned back to the field, so on
                // reading the field takes whatever the stream held, null included.
                cb.AddObject(this.internalTriangulation);
                cb.AddObject(this.internalPropertyData);
                this.abrechnungsflaechenVerwaltung = cb.AddObjectNullable(this.abrechnungsflaechenVerwaltung);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Version 4 holds no billing manager, so the field keeps its current value, which
                // is null for a newly created horizon.
                cb.AddObject(this.internalTriangulation);
                cb.AddObject(this.internalPropertyData);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Version 3 holds neither the billing manager nor base data, so
                // base.DefineSerializationData is not called for it.
                cb.AddObject(this.internalTriangulation);
                cb.AddObject(this.internalPropertyData);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Same stored layout as version 3.
                cb.AddObject(this.internalTriangulation);
                cb.AddObject(this.internalPropertyData);
                // Older versions stored hulls rather than borders. This flag asks later processing
                // to turn them into borders.
                PerformHullToBorderConversion = true;
            }
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 holds separate point, edge, hull and triangle blocks that must be
                // rebuilt into the current structure. GUID reference tracking is switched off
                // while they are read and converted, and switched back on afterwards.
                telsaLor.GlobalGUIDReferenceTool.SetInactive();

                // Temporary reading targets: only internalPropertyData is read straight into this
                // horizon, the rest is rebuilt into the current structure by PerformConversion.
                dgmHorizonPointDataLastVersion oldpointdata = new dgmHorizonPointDataLastVersion();
                dgmHorizonEdgeDataLastVersion oldedgedata = new dgmHorizonEdgeDataLastVersion();
                dgmHullDataLastVersion oldhulldata = new dgmHullDataLastVersion();
                TriangulationContainer oldtriangulation = new TriangulationContainer();

                // The order points, edges, hulls, triangles, properties is the stored order of
                // version 1 and must stay exactly so.
                cb.AddObject(oldpointdata);
                cb.AddObject(oldedgedata);
                cb.AddObject(oldhulldata);
                cb.AddObject(oldtriangulation);
                cb.AddObject(this.internalPropertyData);

                // The conversion takes the old points, triangles and edges; the old hull data is
                // not passed on, and the flag set below asks for borders instead.
                PerformConversion(oldpointdata, oldtriangulation, oldedgedata);
                telsaLor.GlobalGUIDReferenceTool.SetActive();
                PerformHullToBorderConversion = true;
            }

            // TriangleGroup counts bad triangle records in a static counter while the
            // triangulation is read. It is reset before reading and again after reporting, so one
            // horizon's errors are never reported under another horizon's name.
            if (zalroRia.TriangleGroup.SerializationErrorCount > 0)
            {
                solvino.GARVOTOR_errorList._Instance.addError("bei DGM: " + internalPropertyData.Kennziffer + "/" + internalPropertyData.Name
                    + " wurden " + zalroRia.TriangleGroup.SerializationErrorCount.ToString()
                    + " Fehler beim Lesen von Dreiecksdaten gefunden." + Environment.NewLine
                    + "Diese Fehler sind nach einer automatischen Reparatur nicht mehr vorhanden.");

                zalroRia.TriangleGroup.SerializationErrorCount = 0;
            }
        }

        //------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------
        //--- Konvertierung
        public void PerformConversion(dgmHorizonPointDataLastVersion oldpointdata, TriangulationContainer oldtriangulation, dgmHorizonEdgeDataLastVersion oldedgedata)
        {
            // The progress text is pushed before the try and popped after the catch, and that
            // catch takes every Exception, so the text is removed even when the conversion throws.
            dgmModuleInterface._Instance.GC.PushTextProgressBar("Konvertiere Horizont: " + GetIdentificationName() + "\r\nWarten bitte ...", Color.Red, false);
            // Start time for the minimum display time enforced at the end.
            DateTime beginTime = DateTime.Now;
            try
            {
                ConvertedHorizonCounter++;

                // errcount1 counts triangles that are invalid or fail while being rebuilt,
                // errcount2 triangles with a null corner, and errcount3 break-line vertices that
                // find no matching new point.
                int errcount1 = 0;
                int errcount2 = 0;
                int errcount3 = 0;

                // All triangles of the old container are converted, whatever their used state.
                System.Collections.ObjectModel.ReadOnlyCollection<valtenia.VectorGeometry.Triangle> alltrianglelist = oldtriangulation.GetCompleteTriangleList();

                // Every converted triangle goes into the standard solid group of this horizon.
                TriangleGroup newgroup = InternalTriangulation.GetStandardSolidgroup();

                // Maps each conversion key to the single new vertex made for it, so a corner
                // shared by several old triangles becomes one new vertex.
                var newptdir = new Dictionary<long, constrainedTriangulationVertex>();

                // Every old vertex gets its key cleared first. Stale keys left on a shared vertex
                // object would otherwise merge vertices that are not the same.
                foreach (valtenia.VectorGeometry.Triangle tri in alltrianglelist)
                {
                    // Triangles with a null corner are skipped here too, so their other corners
                    // are not reset through them; the third loop counts them in errcount2.
                    if (tri.Vertex1 == null || tri.Vertex2 == null || tri.Vertex3 == null) continue;
                    tri.Vertex1.ConversionKey = 0;
                    tri.Vertex2.ConversionKey = 0;
                    tri.Vertex3.ConversionKey = 0;
                }

                long ConvKeyCounter = 1;

                // Numbering starts at 1 because 0 means "not yet numbered" (see the reset loop
                // above). Example: two triangles that share an edge get keys 1,2,3 and then only 4
                // for the new corner, so shared old vertices map to one new vertex.
                foreach (valtenia.VectorGeometry.Triangle tri in alltrianglelist)
                {
                    if (tri.Vertex1 == null || tri.Vertex2 == null || tri.Vertex3 == null) continue;
                    if (tri.Vertex1.ConversionKey == 0)
                    {
                        tri.Vertex1.ConversionKey = ConvKeyCounter;
                        ConvKeyCounter++;
                    }
                    if (tri.Vertex2.ConversionKey == 0)
                    {
                        tri.Vertex2.ConversionKey = ConvKeyCounter;
                        ConvKeyCounter++;
                    }
                    if (tri.Vertex3.ConversionKey == 0)
                    {
                        tri.Vertex3.ConversionKey = ConvKeyCounter;
                        ConvKeyCounter++;
                    }
                }


                // Triangles whose corners are null, or that fail the validity check, are skipped
                // and counted. They do not stop the conversion; the counts feed the warnings at
                // the end.
                foreach (valtenia.VectorGeometry.Triangle tri in alltrianglelist)
                {
                    if (tri.Vertex1 == null || tri.Vertex2 == null || tri.Vertex3 == null)
                    {
                        errcount2++;
                        continue;
                    }

                    if (!tri.CheckIsValid())
                    {
                        errcount1++;
                        continue;
                    }

                    try
                    {
                        // For each corner: reuse the vertex already made for its key, or create
                        // one with the old coordinates, take name and code from the old point data
                        // and append it without a duplicate check, since the keys already give one
                        // vertex per old corner.
                        constrainedTriangulationVertex v1 = null;
                        if (!newptdir.ContainsKey(tri.Vertex1.ConversionKey))
                        {
                            v1 = (constrainedTriangulationVertex)InternalTriangulation.CreateTriangulationPointInstance();
                            v1.SetCoord(tri.Vertex1);
                            string n = "";
                            string c = "";
                            // The new vertex is passed after SetCoord, so the lookup in the old
                            // point data sees the old corner's coordinates.
                            oldpointdata.GetPointNameCode(v1, out n, out c);
                            v1.Name = n;
                            v1.Code = c;
                            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(v1);
                            newptdir.Add(tri.Vertex1.ConversionKey, v1);
                        }
                        else
                        {
                            v1 = newptdir[tri.Vertex1.ConversionKey];
                        }

                        constrainedTriangulationVertex v2 = null;
                        if (!newptdir.ContainsKey(tri.Vertex2.ConversionKey))
                        {
                            v2 = (constrainedTriangulationVertex)InternalTriangulation.CreateTriangulationPointInstance();
                            v2.SetCoord(tri.Vertex2);
                            string n = "";
                            string c = "";
                            oldpointdata.GetPointNameCode(v2, out n, out c);
                            v2.Name = n;
                            v2.Code = c;
                            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(v2);
                            newptdir.Add(tri.Vertex2.ConversionKey, v2);
                        }
                        else
                        {
                            v2 = newptdir[tri.Vertex2.ConversionKey];
                        }

                        constrainedTriangulationVertex v3 = null;
                        if (!newptdir.ContainsKey(tri.Vertex3.ConversionKey))
                        {
                            v3 = (constrainedTriangulationVertex)InternalTriangulation.CreateTriangulationPointInstance();
                            v3.SetCoord(tri.Vertex3);
                            string n = "";
                            string c = "";
                            oldpointdata.GetPointNameCode(v3, out n, out c);
                            v3.Name = n;
                            v3.Code = c;
                            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(v3);
                            newptdir.Add(tri.Vertex3.ConversionKey, v3);
                        }
                        else
                        {
                            v3 = newptdir[tri.Vertex3.ConversionKey];
                        }

                        // The old triangle object is reused and pointed at the new deduplicated
                        // vertices. It is checked again because a triangle can turn invalid once
                        // its corners are swapped.
                        tri.SetVertices(v1, v2, v3);
                        if (tri.CheckIsValid())
                        {
                            newgroup.AddTriangle(tri);
                        }
                        else
                        {
                            errcount1++;
                            continue;
                        }
                    }
                    catch
                    {
                        errcount1++;
                        continue;
                    }
                }

                // Point search data must exist before the old break lines are matched to the new
                // vertices by FindPoint below.
                internalTriangulation.InternalPointData.CreateSearchData();

                // Old break lines are rebuilt by position: each vertex is looked up among the new
                // points, which come only from triangle corners, so a break-line vertex that was
                // not a triangle corner finds no match and is counted in errcount3.
                foreach (dgmHorizonEdge oldedge in oldedgedata.internalEdgeList)
                {
                    var newedge = new constrainedTriangulationEdge();
                    foreach (CommonDataLineVertex namedpt in oldedge.EdgeLine.VertexList)
                    {
                        constrainedTriangulationVertex vx = internalTriangulation.InternalPointData.FindPoint(namedpt);
                        if (null != vx)
                        {
                            newedge.VertexList.Add(vx);
                        }
                        else
                        {
                            errcount3++;
                        }
                    }
                    // A break line needs at least two resolved vertices. Vertices that could not
                    // be found are dropped and counted in errcount3, so a line may come through
                    // shorter than it was.
                    if (newedge.VertexList.Count > 1)
                    {
                        InternalTriangulation.InternalEdgeData.AddEdge(newedge);
                    }
                }

                // A warning rather than an error for dropped triangles; the total it reports is
                // the number of old triangles, used or not.
                if (errcount1 > 0)
                {
                    solvino.GARVOTOR_errorList._Instance.addWarning("bei DGM: " + GetIdentificationNameWithQuotes()
                        + "\r\nAnzahl: " + errcount1.ToString()
                        + " Dreiecke, die nicht übernommen werden können, von insgesamt: " + alltrianglelist.Count.ToString()
                        + " Dreiecken." + Environment.NewLine + "Dieser Fehler ist nach einer automatischen Reparatur nicht mehr vorhanden.");
                }
                if (errcount2 > 0)
                {
                    solvino.GARVOTOR_errorList._Instance.addError("bei DGM: " + GetIdentificationNameWithQuotes()
                        + "\r\nAnzahl: " + errcount2.ToString()
                        + " Dreiecke mit ungültigen Knoten, von insgesamt: " + newptdir.Values.ToList().Count.ToString()
                        + " Punkten.");
                }

                if (errcount3 > 0)
                {
                    solvino.GARVOTOR_errorList._Instance.addError("bei DGM: " + GetIdentificationNameWithQuotes()
                        + "\r\nAnzahl: " + errcount3.ToString() + " nicht identifizierbare Bruchkantenknoten.");
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("Es ist ein Fehler bei der Konvertierung aufgetreten: \r\n"
                    + ex.Message);
            }

            // The progress text stays up for at least 750 ms. Example: a conversion that took 200
            // ms sleeps another 550 ms, so the message does not just flicker.
            TimeSpan passedtime = DateTime.Now - beginTime;
            if (passedtime.TotalMilliseconds < 750)
            {
                // The cast drops fractions. Example: 199.7 ms passed gives (int) 199, so the
                // thread sleeps 551 ms.
                Thread.Sleep(750 - (int)passedtime.TotalMilliseconds);
            }

            // Matches the push at the start of the method.
            dgmModuleInterface._Instance.GC.PopTextProgressBar();
        }

        /// <summary>
        /// Copies every triangle, used or not, into the volume's standard solid group; 1e-9 is
        /// passed on to the volume container's AddTriangle and its result is not checked.
        /// </summary>
        public void AddTriangulationToVolume3D(VolumeObject3D volume)
        {
            System.Collections.ObjectModel.ReadOnlyCollection<valtenia.VectorGeometry.Triangle> trianglelist = this.InternalTriangulation.Groups.GetCompleteTriangleList();
            TriangleGroup newgroup = volume._Container.GetStandardSolidgroup();
            foreach (valtenia.VectorGeometry.Triangle tri in trianglelist)
            {
                bool added = volume._Container.AddTriangle(newgroup, tri.Vertex1, tri.Vertex2, tri.Vertex3, 1e-9);
            }
        }

        /// <summary>
        /// True as soon as at least one triangle is in use. A horizon made only of points or break
        /// lines counts as having no valid data.
        /// </summary>
        public bool HasValidData()
        {
            bool ret = false;
            if (this.InternalTriangulation.Groups.UsedTriangleCount > 0)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Used wherever the horizon is formatted as text, such as the first line of
        /// IF_GetObjectInformation.
        /// </summary>
        public override string ToString()
        {
            return this.GetIdentificationName();
        }

        /// <summary>
        /// Empties only the triangulation and the property record; error points, the billing
        /// manager and the draw buffer stay as they are.
        /// </summary>
        public void Clear()
        {
            InternalTriangulation.Clear();
            internalPropertyData.Clear();
        }

        /// <summary>
        /// Creates four corner points at the given height and triangulates them. The search data
        /// must exist before IF_AddPointWithCheck is called, so that check can find matches.
        /// </summary>
        public void CreatePlaneHorizon(GeometrieManager.GeoExtents extents, double zvalue)
        {
            // Corners in the order min-min, max-min, min-max, max-max; the triangulation step
            // decides how they are joined. Example: extents 0..10 by 0..5 at z 100 give (0,0,100),
            // (10,0,100), (0,5,100) and (10,5,100).
            GeometrieManager.GeoPoint3D pt1 = new GeometrieManager.GeoPoint3D(extents.MinPoint.X, extents.MinPoint.Y, zvalue);
            GeometrieManager.GeoPoint3D pt2 = new GeometrieManager.GeoPoint3D(extents.MaxPoint.X, extents.MinPoint.Y, zvalue);
            GeometrieManager.GeoPoint3D pt3 = new GeometrieManager.GeoPoint3D(extents.MinPoint.X, extents.MaxPoint.Y, zvalue);
            GeometrieManager.GeoPoint3D pt4 = new GeometrieManager.GeoPoint3D(extents.MaxPoint.X, extents.MaxPoint.Y, zvalue);
            this.IF_CreateSearchData(extents);
            IF_AddPointWithCheck(pt1);
            IF_AddPointWithCheck(pt2);
            IF_AddPointWithCheck(pt3);
            IF_AddPointWithCheck(pt4);
            this.PerformTriangulation();
        }

        /// <summary>
        /// Uses only X and Y of the 3D extents; zvalue replaces their Z range. The extents are
        /// copied into a 2D GeoExtents because IF_CreateSearchData casts its argument to that type.
        /// </summary>
        public void CreatePlaneHorizon(GeometrieManager.GeoExtents3D extents, double zvalue)
        {
            GeometrieManager.GeoPoint3D pt1 = new GeometrieManager.GeoPoint3D(extents.MinPoint.X, extents.MinPoint.Y, zvalue);
            GeometrieManager.GeoPoint3D pt2 = new GeometrieManager.GeoPoint3D(extents.MaxPoint.X, extents.MinPoint.Y, zvalue);
            GeometrieManager.GeoPoint3D pt3 = new GeometrieManager.GeoPoint3D(extents.MinPoint.X, extents.MaxPoint.Y, zvalue);
            GeometrieManager.GeoPoint3D pt4 = new GeometrieManager.GeoPoint3D(extents.MaxPoint.X, extents.MaxPoint.Y, zvalue);
            var ext = new GeometrieManager.GeoExtents();
            ext.Set(extents);
            this.IF_CreateSearchData(ext);
            IF_AddPointWithCheck(pt1);
            IF_AddPointWithCheck(pt2);
            IF_AddPointWithCheck(pt3);
            IF_AddPointWithCheck(pt4);
            this.PerformTriangulation();
        }

        /// <summary>
        /// Always includes the slash, unlike GetIdentificationName: Kennziffer "" and name "Damm"
        /// give "Horizont /Damm". GetNodeDisplayName returns this text for the tree node.
        /// </summary>
        public string CreateDisplayName()
        {
            return "Horizont " + this.internalPropertyData.Kennziffer + "/" + this.InternalPropertyData.Name;
        }

        /// <summary>
        /// Marks a triangle of this horizon as unused when its centre lies inside the other horizon
        /// in 2D. Only the centre is tested, so a triangle that is only partly covered stays in use
        /// when its centre is outside. A null other horizon changes nothing.
        /// </summary>
        public void SetAllCorrespondingTrianglesUnused(dgmHorizon otherdgm)
        {
            if (otherdgm == null)
            {
                return;
            }
            // One point object is reused for every test; only its X and Y are set from each
            // triangle centre.
            GeometrieManager.GeoPoint pt = new GeometrieManager.GeoPoint();
            foreach (valtenia.VectorGeometry.Triangle tri in GetTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    pt.setCoord(tri.Center.X, tri.Center.Y);
                    if (otherdgm.InternalTriangulation.IsInside2D(pt))
                    {
                        tri.IsCurrentlyUsedTriangle = false;
                    }
                }
            }
        }

        /// <summary>
        /// Copies only the triangles the other horizon uses. Their corners are merged with existing
        /// points through the search grid, which is built first over the combined extents of both
        /// horizons plus a one-unit margin.
        /// </summary>
        public void AddByCopyAllUsedTrianglesFromHorizon(dgmHorizon otherdgm)
        {
            if (otherdgm == null)
            {
                return;
            }

            GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
            // Both calls extend the same extents, so the search grid covers this horizon and the
            // other one together.
            this.GetTriangleExtents(ext);
            otherdgm.GetTriangleExtents(ext);
            ext.ExtendByOffset(1.0);
            {
                // PointSearchtree (nur diesen Bereich)
                this.InternalTriangulation.InternalPointData.CreateSearchData(ext, 2000);
            }

            // Only triangles in use are copied. AddTriangleByVerticesWithCheck catches its own
            // exceptions, so a triangle that cannot be built is left out without notice and the
            // result here is not checked.
            foreach (valtenia.VectorGeometry.Triangle tri in otherdgm.GetTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    valtenia.VectorGeometry.Triangle newtriangle = this.AddTriangleByVerticesWithCheck(tri.Vertex1, tri.Vertex2, tri.Vertex3);
                }
            }
        }

        /// <summary>
        /// Copies the triangles of this horizon that are not in use into the other horizon. When
        /// createPointSearchData is false, the caller must already have built search data on the
        /// target.
        /// </summary>
        public void CopyAllUnusedTrianglesToHorizon(dgmHorizon otherdgm, bool createPointSearchData)
        {
            if (otherdgm == null)
            {
                return;
            }
            var L = this.GetTriangleList();

            if (createPointSearchData)
            {
                var ext = new GeometrieManager.GeoExtents();
                // The extents cover only unused triangles, since those are the only ones copied
                // below.
                foreach (valtenia.VectorGeometry.Triangle tri in L)
                {
                    if (!tri.IsCurrentlyUsedTriangle)
                    {
                        ext.ExtendByPoint(tri.Vertex1);
                        ext.ExtendByPoint(tri.Vertex2);
                        ext.ExtendByPoint(tri.Vertex3);
                    }
                }

                ext.ExtendByOffset(1.0);
                // PointSearchtree (nur diesen Bereich)
                otherdgm.IF_CreateSearchData(ext);
            }

            foreach (valtenia.VectorGeometry.Triangle tri in this.GetTriangleList())
            {
                if (!tri.IsCurrentlyUsedTriangle)
                {
                    valtenia.VectorGeometry.Triangle newtriangle = otherdgm.AddTriangleByVerticesWithCheck(tri.Vertex1, tri.Vertex2, tri.Vertex3);
                }
            }
        }

        /// <summary>
        /// Extends the given extents instead of resetting them. Calling this on two horizons in
        /// turn therefore yields their combined extents.
        /// </summary>
        public bool GetTriangleExtents(GeometrieManager.GeoExtents3D ext)
        {
            bool ret = false;
            if (InternalTriangulation.CalculateValidTrianglesGeomExtents(ext))
            {
                ret = true;
            }
            return ret;
        }

        public bool GetTriangleExtents(GeometrieManager.GeoExtents ext)
        {
            bool ret = false;
            if (InternalTriangulation.CalculateValidTrianglesGeomExtents(ext))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Builds a new horizon from the neighbour edges of this one. It triangulates only, then
        /// cuts everything outside the outer hull. The calculation and hull data of this horizon
        /// must be current first, which is why they are set and recalculated at the start.
        /// </summary>
        public dgmHorizon createHorizonCopyWithCorrection()
        {
            var ret = new dgmHorizon();

            IF_SetCalculationData();

            PerformCalculateHullData();

            // At least one hull must exist after the recalculation: GetOuterHull gives null
            // otherwise, and the call on it throws.
            GeometrieManager.GeoObjectPolyline border = GetOuterHull().CreatePolyline2D();

            var dgmext = new GeometrieManager.GeoExtents();
            // Only the plan coordinates of the outer border define the search grid area of the
            // copy.
            foreach (GeometrieManager.GeoPoint pt in border.PL)
            {
                dgmext.ExtendByCoord(pt.X, pt.Y);
            }

            // The search grid covers the outer border. Edge endpoints that coincide are then
            // merged into one vertex in the copy.
            ret.IF_CreateSearchData(dgmext);

            // Each neighbour edge becomes a two-point break line in the copy; edges shorter than
            // 0.0001 or whose ends merge into one vertex add nothing.
            foreach (TriangulationNeighbourTool.NeighbourEdge nedge in this.InternalTriangulation.InternalCalculationData.NeighbourTool.ListOfNeighbourEdges)
            {
                constrainedTriangulationEdge e = ret.AddEdgeWithPointControl(nedge.StartPoint, nedge.EndPoint);
            }

            // The copy is triangulated with PerformTriangulationOnly, then triangles outside this
            // horizon's outer border are removed, and its hull data is built from what remains.
            ret.PerformTriangulationOnly();
            TriangulationRepairTool.RemoveOutsidePolyline(ret.InternalTriangulation, border);
            ret.PerformCalculateHullData();

            return ret;
        }

        /// <summary>
        /// With addToNode the surfaces are added to the tree and the method returns null. Without
        /// it, the first surface found is returned: the top if requested and not empty, otherwise
        /// the base. It returns null if neither is found.
        /// </summary>
        public static dgmHorizon ExtractDGMHorizon(VolumeObject3DStorageItem obj, int counter, bool extractTop, bool extractBase, bool addToNode)
        {
            // Example: material "Kies" and counter 3 give "Kies/3", which becomes
            // "Kies/3/Oberkannte" for the top or "Kies/3/Unterkante" for the base when added to
            // the tree.
            string name = obj.Material._Bezeichnung + "/" + counter.ToString();

            if (extractTop)
            {
                // getBottomOrTopSurface(false) is used for the top, as the name suffix shows; the
                // base below passes true.
                TriangleGroup triangle = obj.VolumeObject3D.getBottomOrTopSurface(false);
                if (triangle.Count > 0)
                {
                    var dgm2 = CreateByGroup(triangle);
                    if (addToNode)
                    {
                        dgm2.IF_SetPropertyName(name + "/Oberkannte");
                        // Each surface added to the tree is a separate horizon; with both flags
                        // set, both top and base appear as nodes.
                        dgmModuleInterface._Instance.AddHorizonNode(dgm2);
                    }
                    else
                    {
                        // Without addToNode the top returns at once, so the base is not extracted
                        // even when extractBase is set.
                        return dgm2;
                    }
                }
            }

            dgmHorizon dgm = null;
            if (extractBase)
            {
                TriangleGroup triangle = obj.VolumeObject3D.getBottomOrTopSurface(true);
                if (triangle.Count > 0)
                {
                    dgm = CreateByGroup(triangle);
                    // The base gets a brown triangle colour; the top keeps the default colour of a
                    // new horizon.
                    dgm.IF_SetPropertyTriangleColor(Color.Brown);
                    if (addToNode)
                    {
                        dgm.IF_SetPropertyName(name + "/Unterkante");
                        dgmModuleInterface._Instance.AddHorizonNode(dgm);
                    }
                    else
                    {
                        return (dgmHorizon)dgm;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The group name becomes the horizon name. Triangles are passed to CopyData without a
        /// search grid or triangulation step.
        /// </summary>
        public static dgmHorizon CreateByGroup(TriangleGroup triangles)
        {
            dgmHorizon dgm = new dgmHorizon();

            dgm.IF_SetPropertyName(triangles.Name);
            dgm.InternalTriangulation.CopyData(triangles.Triangles);

            return dgm;
        }

        /// <summary>
        /// Makes a deep copy without keeping the GUID. By default break lines are dropped and the
        /// ID is cleared, so the copy does not share the identity of the source.
        /// </summary>
        public dgmHorizon CreateCopy(bool copyEdges = false, bool resetID = true)
        {
            dgmHorizon dgm = new dgmHorizon();
            CopyHorizonDataFromTo(this, dgm, false);

            if (!copyEdges)
            {
                dgm.internalTriangulation.InternalEdgeData.Clear();
            }

            if (resetID)
            {
                // With resetID false the copy keeps whatever ID the deep copy gave it.
                dgm.GetID().Clear();
            }
            return dgm;
        }

        /// <summary>
        /// Replaces the whole content of target with a deep copy of source. The GUID, name and
        /// Kennziffer of the target must be saved before Clear, because the copy overwrites them.
        /// They are restored only when keepGuid or keepNameAndKZ asks for it.
        /// </summary>
        public static void CopyHorizonDataFromTo(dgmHorizon source, dgmHorizon target, bool keepGuid, bool keepNameAndKZ = false)
        {
            // wir sind hier bei StringObjects und ID es sollte eine Deep Copy sein ....
            // etwas radikale Maßnahmen

            // GUID speichern
            Guid g = target.GetID().GetGUID();

            // NAME KZ Sichern
            string name = target.InternalPropertyData.Name;
            string kz = target.InternalPropertyData.Kennziffer;


            //alles löschen
            target.Clear();

            // Inhalt überschreiben
            caldero.SerializationTool.DeepCopyInsideFromTo(source, target);

            // GUID Wieder setzen
            if (keepGuid == true)
            {
                // Without keepGuid the target ends with the ID that the deep copy gave it.
                target.GetID().SetGUID(g);
            }

            if (keepNameAndKZ == true)
            {
                // Name and Kennziffer come from the target as it was before Clear, not from the
                // source.
                target.internalPropertyData.Name = name;
                target.internalPropertyData.Kennziffer = kz;
            }
        }

        /// <summary>
        /// Adds the triangles this horizon uses into the target, merging corners with target
        /// points. The search grid is dropped at the end so it does not remain limited to this
        /// area.
        /// </summary>
        public void AppendCopyWithoutPointsToTarget(dgmHorizon targetHorizon)
        {
            GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
            this.GetTriangleExtents(ext);
            bool success = targetHorizon.GetTriangleExtents(ext);
            ext.ExtendByOffset(1.0);
            {
                // PointSearchtree (nur diesen Bereich)
                targetHorizon.InternalTriangulation.InternalPointData.CreateSearchData(ext, 2000);
            }

            foreach (valtenia.VectorGeometry.Triangle tri in this.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    valtenia.VectorGeometry.Triangle newtriangle = targetHorizon.AddTriangleByVerticesWithCheck(tri.Vertex1, tri.Vertex2, tri.Vertex3);
                }
            }

            targetHorizon.InternalTriangulation.InternalPointData.ClearSearchData();
        }

        /// <summary>
        /// Unlike AppendCopyWithoutPointsToTarget, this leaves the search grid in place after
        /// copying.
        /// </summary>
        public void AddHorizonTrianglesWithoutPoints(dgmHorizon otherdgm)
        {
            if (otherdgm == null)
            {
                return;
            }

            GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
            bool firstok = this.GetTriangleExtents(ext);
            bool secondok = otherdgm.GetTriangleExtents(ext);
            ext.ExtendByOffset(1.0);
            // The grid is built on this horizon, which receives the copied triangles.
            IF_CreateSearchData(ext);

            foreach (valtenia.VectorGeometry.Triangle tri in otherdgm.GetTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    valtenia.VectorGeometry.Triangle newtriangle = AddTriangleByVerticesWithCheck(tri.Vertex1, tri.Vertex2, tri.Vertex3);
                }
            }

        }

        /// <summary>
        /// Format "Name (Kennziffer)". The brackets are left out when there is no Kennziffer.
        /// </summary>
        public string GetDisplayName()
        {
            StringBuilder str = new StringBuilder();
            str.Append(InternalPropertyData.Name);
            if (InternalPropertyData.Kennziffer.Length > 0)
            {
                str.Append(" (");
                str.Append(InternalPropertyData.Kennziffer);
                str.Append(")");
            }

            return str.ToString();
        }


        /// <summary>
        /// Counts every point in the list, including points that no triangle uses.
        /// </summary>
        public int GetPropertyPointCount()
        {
            return InternalTriangulation.InternalPointData.internalPointList.Count;
        }

        /// <summary>
        /// Uses the neighbour tool's count when its data exists, otherwise the count of triangles
        /// in use. Any failure yields 0, so the property panel still opens.
        /// </summary>
        public int GetPropertyTriangleCount()
        {
            int retint = 0;
            try
            {
                if (InternalTriangulation.InternalCalculationData.NeighbourTool.HasData)
                {
                    retint = InternalTriangulation.InternalCalculationData.NeighbourTool.GetCompleteValidTriangleCount();
                }
                else
                {
                    retint = InternalTriangulation.Groups.UsedTriangleCount;
                }
            }
            catch { }

            return retint;
        }

        /// <summary>
        /// Counts every hull in the list, whatever its kind.
        /// </summary>
        public int GetPropertyHullCount()
        {
            return InternalTriangulation.InternalHullData.ListOfHulls.Count;
        }

        /// <summary>
        /// Sum over all hulls. Example: one hull with 5 vertices and another with 4 give 9.
        /// </summary>
        public int GetPropertyHullpointCount()
        {
            int retint = 0;
            foreach (constrainedTriangulationHull hull in InternalTriangulation.InternalHullData.ListOfHulls)
            {
                retint += hull.HullVertexList.Count;
            }
            return retint;
        }

        /// <summary>
        /// Getter-only properties: the containers can be changed in place through them but not
        /// swapped.
        /// </summary>
        public dgmHorizonConstrainedTriangulationContainer InternalTriangulation { get { return internalTriangulation; } }
        public dgmHorizonProperty InternalPropertyData { get { return internalPropertyData; } }

        /// <summary>
        /// Stored in the property record rather than on the horizon itself.
        /// </summary>
        public bool IsResultHorizon
        {
            set
            {
                internalPropertyData.IsResultHorizon = value;
            }
            get
            {
                return internalPropertyData.IsResultHorizon;
            }
        }


        /// <summary>
        /// A null group adds nothing. Only the points GetValidPointlist returns are added, each
        /// without a duplicate check, so adding the same group twice doubles its points.
        /// </summary>
        public void AddPoints(CommonDataPointGroupBase pointgroup, solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition origin)
        {
            if (pointgroup != null)
            {
                List<CommonDataNamedPoint> L = pointgroup.GetValidPointlist();
                for (int i = 0; i < L.Count; i++)
                {
                    constrainedTriangulationVertex ctv = this.AddPointDirectToVertexlist(L[i], origin);
                }
            }
        }

        /// <summary>
        /// Adds the point without checking for a duplicate or snapping to an existing point. The
        /// caller must avoid doubles or triangulate afterwards.
        /// </summary>
        public constrainedTriangulationVertex AddPointDirectToVertexlist(CommonDataNamedPoint original, solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition origin)
        {
            dgmHorizonConstrainedTriangulationVertex retpt = new dgmHorizonConstrainedTriangulationVertex(original);
            retpt.VertexOrigin = origin;
            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(retpt);
            return retpt;
        }

        /// <summary>
        /// Copies X, Y, Z and name; the code is not taken over.
        /// </summary>
        public constrainedTriangulationVertex AddPointDirectToVertexlist(TriangulationPointWithName original, solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition origin)
        {
            dgmHorizonConstrainedTriangulationVertex retpt = new dgmHorizonConstrainedTriangulationVertex();
            retpt.X = original.X;
            retpt.Y = original.Y;
            retpt.Z = original.Z;
            retpt.Name = original.Name;
            retpt.VertexOrigin = origin;
            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(retpt);
            return retpt;
        }

        /// <summary>
        /// Sets coordinates, name and origin; the code keeps the vertex default.
        /// </summary>
        public constrainedTriangulationVertex AddPointDirectToVertexlist(double xc, double yc, double zc, string name, solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition origin)
        {
            dgmHorizonConstrainedTriangulationVertex retpt = new dgmHorizonConstrainedTriangulationVertex();
            retpt.X = xc;
            retpt.Y = yc;
            retpt.Z = zc;
            retpt.Name = name;
            retpt.VertexOrigin = origin;
            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(retpt);
            return retpt;
        }

        /// <summary>
        /// Takes only the coordinates; name and code keep the vertex defaults.
        /// </summary>
        public constrainedTriangulationVertex AddPointDirectToVertexlist(solsaBex.InterfacePointBase original, solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition origin)
        {
            dgmHorizonConstrainedTriangulationVertex retpt = new dgmHorizonConstrainedTriangulationVertex();
            retpt.X = original.X;
            retpt.Y = original.Y;
            retpt.Z = original.Z;
            retpt.VertexOrigin = origin;
            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(retpt);
            return retpt;
        }

        /// <summary>
        /// Tries to insert the point into the existing triangulation. If that fails, the user may
        /// still add it to the point list, and the horizon is then fully triangulated again.
        /// </summary>
        public constrainedTriangulationVertex FastInsertPointToTriangulation(double xc, double yc, double zc, string name, string code)
        {
            dgmHorizonConstrainedTriangulationVertex retpt = new dgmHorizonConstrainedTriangulationVertex();
            retpt.X = xc;
            retpt.Y = yc;
            retpt.Z = zc;
            retpt.Name = name;
            retpt.Code = code;
            // On success nothing more is done here; only on failure is the user asked.
            if (!this.internalTriangulation.FastInsertPointToTriangulation(retpt))
            {
                // With No, the vertex is still returned, although it was not added to this
                // horizon.
                if (DialogResult.Yes == MessageBox.Show("Der Punkt konnte nicht einsortiert werden.\r\nSoll diese dennoch eingefügt werden?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(retpt);
                    this.PerformTriangulationOnly();
                }
            }
            return retpt;
        }

        /// <summary>
        /// Sets name and code but no origin, checks for no duplicate and does not update the
        /// triangles.
        /// </summary>
        public constrainedTriangulationVertex AddPoint(double xc, double yc, double zc, string name, string code)
        {
            dgmHorizonConstrainedTriangulationVertex retpt = new dgmHorizonConstrainedTriangulationVertex();
            retpt.X = xc;
            retpt.Y = yc;
            retpt.Z = zc;
            retpt.Name = name;
            retpt.Code = code;
            this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(retpt);
            return retpt;
        }

        /// <summary>
        /// Keeps the polyline as one multi-vertex break line, each point merged with an existing
        /// point; unlike AddEdgeWithPointControl there is no minimum segment length.
        /// </summary>
        public void AddEdge(GeometrieManager.GeoObjectPolyline polyline)
        {
            constrainedTriangulationEdge edge = new constrainedTriangulationEdge();
            foreach (GeometrieManager.GeoPoint pt in polyline.PL)
            {
                constrainedTriangulationVertex newcv = this.InternalTriangulation.InternalPointData.AddPointWithCheck(pt);
                edge.AddNewVertex(newcv);
            }
            this.InternalTriangulation.InternalEdgeData.AddEdge(edge);
        }

        /// <summary>
        /// 3D form of the same; the Z of each point is passed to the point check.
        /// </summary>
        public void AddEdge(GeometrieManager.GeoObjectPolyline3D polyline)
        {
            constrainedTriangulationEdge edge = new constrainedTriangulationEdge();
            foreach (GeometrieManager.GeoPoint3D pt in polyline.PL)
            {
                constrainedTriangulationVertex newcv = this.InternalTriangulation.InternalPointData.AddPointWithCheck(pt);
                edge.AddNewVertex(newcv);
            }
            this.InternalTriangulation.InternalEdgeData.AddEdge(edge);
        }

        /// <summary>
        /// Splits the polyline into two-point edges through AddEdgeWithPointControl, so segments
        /// that are too short or whose ends merge add nothing. With createEdgeList those null
        /// results are put in the list too; without it the returned list is empty.
        /// </summary>
        public List<constrainedTriangulationEdge> AddEdgeSegments3D(GeometrieManager.GeoObjectPolyline3D polyline, bool createEdgeList = false)
        {
            var newlist = new List<constrainedTriangulationEdge>();

            for (int i = 1; i < polyline.PL.Count; i++)
            {
                constrainedTriangulationEdge newedge = this.AddEdgeWithPointControl(polyline.PL[i - 1], polyline.PL[i]);
                if (createEdgeList)
                {
                    newlist.Add(newedge);
                }
            }

            return newlist;
        }

        /// <summary>
        /// With doTypeCheck, hull edges, hull lines and internally replaced edges are refused, so
        /// borders are not copied as break lines. Each vertex is merged with an existing point
        /// through AddPointWithCheck.
        /// </summary>
        public bool AddCompleteEdgeWithPointControl(constrainedTriangulationEdge originalEdge, bool doTypeCheck)
        {
            if (doTypeCheck)
            {
                if (originalEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull ||
                    originalEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment ||
                    originalEdge.EdgeOrigin == constrainedTriangulationEdge.EdgeOriginDefinition.InternalCalculation)
                {
                    return false;
                }
            }

            var newedge = new constrainedTriangulationEdge();
            foreach (constrainedTriangulationVertex ctv in originalEdge.VertexList)
            {
                constrainedTriangulationVertex newcv = this.InternalTriangulation.InternalPointData.AddPointWithCheck((valtenia.VectorGeometry.Point)ctv);
                newedge.AddNewVertex(newcv);
            }
            this.InternalTriangulation.InternalEdgeData.AddEdge(newedge);

            return true;
        }

        /// <summary>
        /// Splits an existing edge into two-point edges through the point-controlled add; the
        /// source edge itself is neither added nor changed.
        /// </summary>
        public void AddEdgeWithPointControl(constrainedTriangulationEdge edge)
        {
            for (int i = 1; i < edge.VertexList.Count; i++)
            {
                constrainedTriangulationVertex prevPoint = edge.VertexList[i - 1];
                constrainedTriangulationVertex point = edge.VertexList[i];
                AddEdgeWithPointControl(prevPoint, point);
            }
        }

        /// <summary>
        /// Endpoints closer than 0.0001 give no edge. If both ends snap to the same existing
        /// vertex, no edge is added either, and the result is null.
        /// </summary>
        public constrainedTriangulationEdge AddEdgeWithPointControl(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe)
        {
            constrainedTriangulationEdge ret = null;
            // Example: endpoints 0.00005 apart give nothing; 0.001 apart pass this test, though
            // both ends may still merge into one vertex below.
            if (GeometrieManager.GeoTool.Get().PointDistance(pa, pe) > 0.0001)
            {
                constrainedTriangulationVertex eas = this.InternalTriangulation.InternalPointData.AddPointWithCheck(pa);
                constrainedTriangulationVertex epa = this.InternalTriangulation.InternalPointData.AddPointWithCheck(pe);
                // A null result from the point check is reported in a message box and no edge is
                // added.
                if (eas != null && epa != null)
                {
                    // Reference comparison: both ends mapping to the same stored vertex would give
                    // a zero-length edge, so nothing is added.
                    if (eas != epa)
                    {
                        ret = new constrainedTriangulationEdge();
                        ret.AddNewVertex(eas);
                        ret.AddNewVertex(epa);
                        this.InternalTriangulation.InternalEdgeData.AddEdge(ret);
                    }
                }
                else
                {
                    MessageBox.Show("Debug - bitte verständigen!");
                }
            }
            return ret;
        }

        /// <summary>
        /// Same as above, with the minimum length given by tol.
        /// </summary>
        public constrainedTriangulationEdge AddEdgeWithPointControl(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double tol)
        {
            constrainedTriangulationEdge ret = null;
            // tol replaces the fixed 0.0001; a tol of 0 accepts any two distinct positions.
            if (GeometrieManager.GeoTool.Get().PointDistance(pa, pe) > tol)
            {
                constrainedTriangulationVertex eas = this.InternalTriangulation.InternalPointData.AddPointWithCheck(pa);
                constrainedTriangulationVertex epa = this.InternalTriangulation.InternalPointData.AddPointWithCheck(pe);
                if (eas != null && epa != null)
                {
                    if (eas != epa)
                    {
                        ret = new constrainedTriangulationEdge();
                        ret.AddNewVertex(eas);
                        ret.AddNewVertex(epa);
                        this.InternalTriangulation.InternalEdgeData.AddEdge(ret);
                    }
                }
                else
                {
                    MessageBox.Show("Debug - bitte verständigen!");
                }
            }
            return ret;
        }

        /// <summary>
        /// The vertex variants use a much smaller minimum length of 1e-08 and add vertices with
        /// their own check methods.
        /// </summary>
        public constrainedTriangulationEdge AddEdgeWithVertexControl(solsaBex.isl_interface_dgmHorizonVertex pa, solsaBex.isl_interface_dgmHorizonVertex pe)
        {
            constrainedTriangulationEdge ret = null;
            if (GeometrieManager.GeoTool.Get().PointDistance(pa, pe) > 1e-08)
            {
                constrainedTriangulationVertex eas = this.InternalTriangulation.InternalPointData.AddVertexWithCheck(pa);
                constrainedTriangulationVertex epa = this.InternalTriangulation.InternalPointData.AddVertexWithCheck(pe);
                if (eas != null && epa != null)
                {
                    if (eas != epa)
                    {
                        ret = new constrainedTriangulationEdge();
                        ret.AddNewVertex(eas);
                        ret.AddNewVertex(epa);
                        this.InternalTriangulation.InternalEdgeData.AddEdge(ret);
                    }
                }
                else
                {
                    MessageBox.Show("Debug - bitte verständigen!");
                }
            }
            return ret;
        }

        /// <summary>
        /// Same as the vertex variant, but the ends go through AddInterfaceNamedPointWithCheck.
        /// </summary>
        public constrainedTriangulationEdge AddEdgeWithVertexControl(solsaBex.isl_interface_commonDataNamedPoint pa, solsaBex.isl_interface_commonDataNamedPoint pe)
        {
            constrainedTriangulationEdge ret = null;
            if (GeometrieManager.GeoTool.Get().PointDistance(pa, pe) > 1e-08)
            {
                constrainedTriangulationVertex eas = this.InternalTriangulation.InternalPointData.AddInterfaceNamedPointWithCheck(pa);
                constrainedTriangulationVertex epa = this.InternalTriangulation.InternalPointData.AddInterfaceNamedPointWithCheck(pe);
                if (eas != null && epa != null)
                {
                    if (eas != epa)
                    {
                        ret = new constrainedTriangulationEdge();
                        ret.AddNewVertex(eas);
                        ret.AddNewVertex(epa);
                        this.InternalTriangulation.InternalEdgeData.AddEdge(ret);
                    }
                }
                else
                {
                    MessageBox.Show("Debug - bitte verständigen!");
                }
            }
            return ret;
        }


        /// <summary>
        /// Triangles whose normal points downward are flipped so all of them face up. The neighbour
        /// data is then updated for the new triangle.
        /// </summary>
        public bool AddTriangleByVerticesWithTest(constrainedTriangulationVertex v1, constrainedTriangulationVertex v2, constrainedTriangulationVertex v3)
        {
            valtenia.VectorGeometry.Triangle t = createByVertices(v1, v2, v3);

            if (t != null)
            {
                // Invertierte Normalvektoren werden umgedreht
                if (t.NormalVector.Z < 0)
                {
                    drareTra.TriangleExtension.InvertNormalVectorByVertexSwitching(t);
                }

                InternalTriangulation.AddTriangleOriginal(InternalTriangulation.GetStandardSolidgroup(), t);

                // NeighbourTool berechnen
                var ce = InternalTriangulation.InternalCalculationData.IF_CallContextPerformAdd_TRIANGLE(t);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when the triangle constructor throws, for example on unusable corners, so
        /// callers can simply test for null.
        /// </summary>
        private valtenia.VectorGeometry.Triangle createByVertices(constrainedTriangulationVertex v1, constrainedTriangulationVertex v2, constrainedTriangulationVertex v3)
        {
            valtenia.VectorGeometry.Triangle ret = null;
            try
            {
                ret = new valtenia.VectorGeometry.Triangle(v1, v2, v3);
            }
            catch
            {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Adds the triangle as given: no orientation fix and no neighbour update, unlike
        /// AddTriangleByVerticesWithTest.
        /// </summary>
        public bool AddTriangleByVertices(constrainedTriangulationVertex v1, constrainedTriangulationVertex v2, constrainedTriangulationVertex v3)
        {
            valtenia.VectorGeometry.Triangle t = createByVertices(v1, v2, v3);
            if (t != null)
            {
                this.InternalTriangulation.AddTriangleOriginal(this.InternalTriangulation.GetStandardSolidgroup(), t);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Corners are merged with existing points through the search grid, which the caller must
        /// build first. Any exception is swallowed and returns null.
        /// </summary>
        public valtenia.VectorGeometry.Triangle AddTriangleByVerticesWithCheck(valtenia.VectorGeometry.Point p1,
                                                                               valtenia.VectorGeometry.Point p2,
                                                                               valtenia.VectorGeometry.Point p3)
        {
            try
            {
                constrainedTriangulationVertex v1 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p1);
                constrainedTriangulationVertex v2 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p2);
                constrainedTriangulationVertex v3 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p3);
                // If the constructor throws, the corners merged above stay in the point list.
                valtenia.VectorGeometry.Triangle t = new valtenia.VectorGeometry.Triangle(v1, v2, v3);
                this.InternalTriangulation.AddTriangleOriginal(this.InternalTriangulation.GetStandardSolidgroup(), t);
                return t;
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Like AddTriangleByVerticesWithCheck, but matches points with the KeepZ variant of the
        /// point check.
        /// </summary>
        public valtenia.VectorGeometry.Triangle AddTriangleByVerticesWithCheckKeepZ(valtenia.VectorGeometry.Point p1,
                                                                               valtenia.VectorGeometry.Point p2,
                                                                               valtenia.VectorGeometry.Point p3)
        {
            try
            {
                constrainedTriangulationVertex v1 = this.InternalTriangulation.InternalPointData.AddPointWithCheckKeepZ(p1);
                constrainedTriangulationVertex v2 = this.InternalTriangulation.InternalPointData.AddPointWithCheckKeepZ(p2);
                constrainedTriangulationVertex v3 = this.InternalTriangulation.InternalPointData.AddPointWithCheckKeepZ(p3);
                valtenia.VectorGeometry.Triangle t = new valtenia.VectorGeometry.Triangle(v1, v2, v3);
                this.InternalTriangulation.AddTriangleOriginal(this.InternalTriangulation.GetStandardSolidgroup(), t);
                return t;
            }
            catch
            {

            }
            return null;
        }


        /// <summary>
        /// Same as AddTriangleByVerticesWithCheck for interface points, but nothing is returned, so
        /// a failure is not visible to the caller.
        /// </summary>
        public void AddTriangleByPointsWithCheck(solsaBex.InterfacePointBase p1,
                                                 solsaBex.InterfacePointBase p2,
                                                 solsaBex.InterfacePointBase p3)
        {
            try
            {
                constrainedTriangulationVertex v1 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p1);
                constrainedTriangulationVertex v2 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p2);
                constrainedTriangulationVertex v3 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p3);
                valtenia.VectorGeometry.Triangle t = new valtenia.VectorGeometry.Triangle(v1, v2, v3);
                this.InternalTriangulation.AddTriangleOriginal(this.InternalTriangulation.GetStandardSolidgroup(), t);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the caller's triangle object and rebinds it to the merged corners; if the add
        /// throws, the triangle is left rebound but not part of this horizon.
        /// </summary>
        public void AddTriangleByPointsWithCheck(valtenia.VectorGeometry.Triangle tri,
                                                 solsaBex.InterfacePointBase p1,
                                                 solsaBex.InterfacePointBase p2,
                                                 solsaBex.InterfacePointBase p3)
        {
            try
            {
                constrainedTriangulationVertex v1 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p1);
                constrainedTriangulationVertex v2 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p2);
                constrainedTriangulationVertex v3 = this.InternalTriangulation.InternalPointData.AddPointWithCheck(p3);
                tri.SetVertices(v1, v2, v3);
                this.InternalTriangulation.AddTriangleOriginal(this.InternalTriangulation.GetStandardSolidgroup(), tri);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebinds the given triangle object to the merged vertices instead of creating a new one,
        /// so the caller's instance becomes part of this horizon.
        /// </summary>
        public void AddTriangleByVerticesWithCheck(valtenia.VectorGeometry.Triangle tri)
        {
            try
            {
                // Each corner must be a TriangulationPoint. If the first cast fails, nothing
                // changes; if a later one fails, earlier corners are already in the point list,
                // while the triangle itself stays unchanged.
                constrainedTriangulationVertex v1 = this.InternalTriangulation.InternalPointData.AddTriangulationPointWithCheck((TriangulationPoint)tri.Vertex1);
                constrainedTriangulationVertex v2 = this.InternalTriangulation.InternalPointData.AddTriangulationPointWithCheck((TriangulationPoint)tri.Vertex2);
                constrainedTriangulationVertex v3 = this.InternalTriangulation.InternalPointData.AddTriangulationPointWithCheck((TriangulationPoint)tri.Vertex3);
                tri.SetVertices(v1, v2, v3);
                this.InternalTriangulation.AddTriangleOriginal(this.InternalTriangulation.GetStandardSolidgroup(), tri);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Named points go through AddNamedPointWithCheck; failures are caught like in the other
        /// checked adds.
        /// </summary>
        public void AddTriangleByNamedPoints(CommonDataNamedPoint p1,
                                                  CommonDataNamedPoint p2,
                                                  CommonDataNamedPoint p3)
        {
            try
            {
                constrainedTriangulationVertex v1 = this.InternalTriangulation.InternalPointData.AddNamedPointWithCheck(p1);
                constrainedTriangulationVertex v2 = this.InternalTriangulation.InternalPointData.AddNamedPointWithCheck(p2);
                constrainedTriangulationVertex v3 = this.InternalTriangulation.InternalPointData.AddNamedPointWithCheck(p3);
                valtenia.VectorGeometry.Triangle t = new valtenia.VectorGeometry.Triangle(v1, v2, v3);
                this.InternalTriangulation.AddTriangleOriginal(this.InternalTriangulation.GetStandardSolidgroup(), t);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Clears the whole edge store, hull-type edges included, since the edges drawn with hull
        /// colour and those added as inner hulls live in the same list.
        /// </summary>
        public void RemoveAllEdges()
        {
            this.internalTriangulation.InternalEdgeData.Clear();
        }

        /// <summary>
        /// Entfernt den Punkt komplett aus dem DGM - durch teilweise Neutriangulation vorher
        /// </summary>
        /// <param name="vertex"></param>
        /// <param name="performPartialTriangulation"></param>
        public bool RemoveVertexLink(constrainedTriangulationVertex vertex, bool performPartialTriangulation)
        {
            bool ret = false;
            // Only a vertex the point store knows is removed; otherwise nothing changes and the
            // result is false.
            if (InternalTriangulation.InternalPointData.HasVertexLink(vertex))
            {
                if (performPartialTriangulation)
                {
                    // 1. Partielle Neutriangulation
                    // 1.1. Alle Dreiecke, welche betroffenen sind sammeln
                    var triList = new List<TriangulationNeighbourTool.NeighbourTriangle>();
                    // The adjoining triangles must be collected before the vertex is removed,
                    // because afterwards the neighbour data can no longer find them. They give the
                    // hole that the partial triangulation fills.
                    var ptconnect = InternalTriangulation.InternalCalculationData.NeighbourTool.GetPointConnection(vertex);
                    // A vertex without neighbour data has no triangles to refill, but it is still
                    // removed from points and break lines below.
                    if (ptconnect != null)
                    {
                        triList.AddRange(ptconnect.Triangles);
                    }

                    // 1.2. Punkt aus der Liste entfernen & Edges bereinigen
                    InternalTriangulation.InternalPointData.RemoveVertexDirectFromListWithoutCheck(vertex);
                    // Break lines through the vertex are corrected after it has left the point
                    // list.
                    InternalTriangulation.PerformRemoveVertexFromEdges(vertex);

                    // 1.3. Partielle Neutriangulation durchführen
                    if (triList.Count > 0)
                    {
                        constrainedTriangulationPartialTriangulationTool partialtriangulationTool = new constrainedTriangulationPartialTriangulationTool();
                        partialtriangulationTool.SetTriangulationData(InternalTriangulation);
                        partialtriangulationTool.PerformWithTriangleList(triList, vertex);
                    }
                }
                else
                {
                    // 1. Punkt aus der Liste entfernen
                    var triList = new List<TriangulationNeighbourTool.NeighbourTriangle>();
                    var ptconnect = InternalTriangulation.InternalCalculationData.NeighbourTool.GetPointConnection(vertex);
                    if (ptconnect != null)
                    {
                        // Without partial triangulation, the adjoining triangles are only marked
                        // unused, which leaves a hole around the vertex.
                        foreach (TriangulationNeighbourTool.NeighbourTriangle Tri in ptconnect.Triangles)
                        {
                            Tri.IsCurrentlyUsedTriangle = false;
                        }
                    }
                    InternalTriangulation.InternalPointData.RemoveVertexDirectFromListWithoutCheck(vertex);

                    // 2. Punkt auf eventuelle Bruchkanten testen und
                    //    nötige Korrekturen an den Bruchkanten durchführen
                    InternalTriangulation.PerformRemoveVertexFromEdges(vertex);

                }

                ret = true;
            }
            return ret;
        }


        /// <summary>
        /// Only inserts when no point already matches. Triangles with the point within 1e-3 of one
        /// of their edges are removed first. The hole is not triangulated here.
        /// </summary>
        public bool InsertVertexLink(CommonDataNamedPoint original)
        {
            bool ret = false;
            if (InternalTriangulation.InternalPointData.FindPoint(original) == null)
            {
                // alle Triangles die den Punkt als Kantenpunkt haben, müssen gelöscht werden

                // 1. Alle Dreiecke einsammeln
                System.Collections.ObjectModel.ReadOnlyCollection<valtenia.VectorGeometry.Triangle> alltriangle = this.InternalTriangulation.Groups.GetCompleteTriangleList();
                // Triangles are collected first and removed afterwards, so the triangle list is
                // not changed while it is being enumerated.
                var deltriangle = new List<valtenia.VectorGeometry.Triangle>();

                // 2. alle Dreiecke des DGMs prüfen und alle Dreiecke die sich überschneiden löschen
                foreach (valtenia.VectorGeometry.Triangle tri in alltriangle)
                {
                    if (tri.CheckPointOnEdges(original, 1e-3))
                    {
                        deltriangle.Add(tri);
                    }
                }
                foreach (valtenia.VectorGeometry.Triangle tri in deltriangle)
                {
                    this.InternalTriangulation.Groups.RemoveTriangle(tri);
                }

                // 3. punkt hinzufügem
                constrainedTriangulationVertex ctv = this.AddPointDirectToVertexlist(original, solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.SurveyImport);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Not written by DefineSerializationData; GetDrawDataBuffer creates it on demand.
        /// </summary>
        private lorlaZa.DrawDataBuffer InternalDrawingBuffer;

        /// <summary>
        /// Created on first use and bound to the module graphics. Later calls return the same
        /// buffer.
        /// </summary>
        public lorlaZa.DrawDataBuffer GetDrawDataBuffer()
        {
            if (this.InternalDrawingBuffer == null)
            {
                this.InternalDrawingBuffer = new lorlaZa.DrawDataBuffer();
                this.InternalDrawingBuffer.OwnGL2D.ModuleGraphic = dgmModuleInterface._Instance.graphicConnection;
                this.InternalDrawingBuffer.OwnGL3D.ModuleGraphic = dgmModuleInterface._Instance.graphicConnection;
                this.InternalDrawingBuffer.OwnerModule = dgmModuleInterface._Instance;
            }
            return this.InternalDrawingBuffer;
        }


        public void drawObjectBufferedSpecialFastMode(lorlaZa.DrawDataBuffer drawbuffer)
        {
        }


        #region updated display code

        /// <summary>
        /// Turns a hull into a closed line with grip points off, drawn as geometry next to the hull
        /// polyline.
        /// </summary>
        public CommonDataNamedLine CreateHullCommonLine(constrainedTriangulationHull hull)
        {
            CommonDataNamedLine cdnl = new CommonDataNamedLine();
            foreach (GeometrieManager.GeoPoint3D pt3d in hull.HullVertexList)
            {
                CommonDataLineVertex cdlv = cdnl.AddNewPoint(pt3d);
            }
            // The hull's line is closed explicitly here; the edge overload below leaves its line
            // open.
            cdnl.Close();
            cdnl.SetGripPointsOff();
            return cdnl;
        }

        public CommonDataNamedLine CreateHullCommonLine(constrainedTriangulationEdge hull)
        {
            CommonDataNamedLine cdnl = new CommonDataNamedLine();
            foreach (constrainedTriangulationVertex ctv in hull.VertexList)
            {
                CommonDataLineVertex cdlv = cdnl.AddNewPoint(ctv);
            }
            cdnl.SetGripPointsOff();
            return cdnl;
        }

        /// <summary>
        /// Fill on and border off; 0.1 and true are passed on to AddPolyline2D, the hull is set as
        /// the connected object, and the result is always true.
        /// </summary>
        public bool drawHullFilledAndFixed(constrainedTriangulationHull hull, lorlaZa.localDisplayList GL)
        {
            GL.AddBorderFillModes(false, true);
            // Border and fill colours are static settings of the hull class, so they are the same
            // for every horizon.
            GL.AddColorDef(constrainedTriangulationHull.UseBorderColor, constrainedTriangulationHull.UseFillColor);
            GL.AddPolyline2D(hull.CreatePolyline2D(), 0.1, true);
            GL.SetConnectedObject(hull);

            CreateHullCommonLine(hull).drawGeometryOnly(GL);

            return true;
        }

        /// <summary>
        /// Same as the filled variant but with border on and fill off.
        /// </summary>
        public bool drawHullNotFilledAndFixed(constrainedTriangulationHull hull, lorlaZa.localDisplayList GL, double linewidth)
        {
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(constrainedTriangulationHull.UseBorderColor, constrainedTriangulationHull.UseFillColor);
            GL.AddPolyline2D(hull.CreatePolyline2D(), 0.1, true);
            GL.SetConnectedObject(hull);

            CreateHullCommonLine(hull).drawGeometryOnly(GL);

            return true;
        }


        /// <summary>
        /// The local function emits a colour change only when the colour differs from the last one,
        /// or on the first edge. This keeps the display list short when many edges share a colour.
        /// </summary>
        public void drawObjectEdgesAndHulls(lorlaZa.localDisplayList GL)
        {
            GL.AddAdaptiveModes(true, false);
            GL.AddLineWidth(1.5);
            GL.AddBorderFillModes(true, false);

            // Starting value only; isFirst forces the first colour to be emitted even when it
            // equals this one.
            Color edgeColor = internalPropertyData.HullColor;

            bool isFirst = true;
            void ge(Color color)
            {
                if (edgeColor != color || isFirst)
                {
                    edgeColor = color;
                    GL.AddColorDef(edgeColor);
                    isFirst = false;
                }
            }

            foreach (constrainedTriangulationEdge edge in this.InternalTriangulation.InternalEdgeData.internalEdgeList)
            {
                // Simple break lines use the edge colour; every other edge kind, such as hull
                // edges, uses the hull colour.
                if (edge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge)
                {
                    ge(internalPropertyData.EdgeColor);
                }
                else
                {
                    ge(internalPropertyData.HullColor);
                }

                // Each edge gets its container and drawing owner set before drawing, so picking an
                // edge on screen can find its horizon.
                edge.ParentContainer = InternalTriangulation;
                edge.ParentDrawingObject = this;

                GL.AddPolyline2D(edge.CreatePolyline2D());
                GL.SetConnectedObject(edge);

                CreateHullCommonLine(edge).drawGeometryOnly(GL);
            }
        }

        public void drawObjectPoints(lorlaZa.localDisplayList GL)
        {
            if (dgmProjectData._Instance.GlobalModuleOptions._displayHorizonPoints == dgmProjectData.moduleOptions._DisplayHorizonPointsDef.Yes)
            {
                foreach (constrainedTriangulationVertex ctv in this.InternalTriangulation.InternalPointData.internalPointList)
                {
                    bool dw = drawPointObject(GL, ctv, InternalPropertyData.LocalPointOptions);
                    // Drawing also sets the parent horizon on each point, so the points point back
                    // to this horizon even when they are hidden.
                    if (ctv is dgmHorizonConstrainedTriangulationVertex)
                    {
                        ((dgmHorizonConstrainedTriangulationVertex)ctv).ParentHorizon = this;
                    }
                }
            }
            else
            {
                // This branch casts every point, so all points must be
                // dgmHorizonConstrainedTriangulationVertex here.
                foreach (constrainedTriangulationVertex ctv in this.InternalTriangulation.InternalPointData.internalPointList)
                {
                    ((dgmHorizonConstrainedTriangulationVertex)ctv).ParentHorizon = this;
                }
            }
        }

        /// <summary>
        /// Draws contour lines only when they are enabled for this horizon, with the set interval
        /// and colour. Every display path of drawObject ends with it, except the special 3D and
        /// highlight paths, which return first.
        /// </summary>
        private void local_drawContourLines(lorlaZa.localDisplayList GL)
        {
            if (InternalPropertyData.ShowContourlines == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja)
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(internalPropertyData.ContourLineColor);

                bridaVik.Contourlines.TC_dgmContourLines.createPreview(GL, this, internalPropertyData.ContourLineDelta);
            }
        }

        /// <summary>
        /// Stores a shaded colour on every triangle of every group, used or not, computed from the
        /// base colour and each triangle's own data.
        /// </summary>
        public void SetCompleteTrianglesColorShaded(Color col)
        {
            foreach (TriangleGroup trigroup in this.internalTriangulation.Groups.Groups)
            {
                foreach (valtenia.VectorGeometry.Triangle tri in trigroup.Triangles)
                {
                    tri.HasColor = true;
                    tri.VisibleLastTime = true;
                    tri.Color = lorlaZa.localDisplayListImplementation.GetShadedTriangleColor(tri, col);
                }
            }
        }

        /// <summary>
        /// Only HasColor is cleared; the Color value itself stays on each triangle.
        /// </summary>
        public void ResetCompleteTrianglesColor()
        {
            foreach (TriangleGroup trigroup in this.internalTriangulation.Groups.Groups)
            {
                foreach (valtenia.VectorGeometry.Triangle tri in trigroup.Triangles)
                {
                    tri.HasColor = false;
                    tri.VisibleLastTime = true;
                }
            }
        }


        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            this.ownObjectNode = (CommonDataObjectNode)GL.CurrentObjectNode;

            // In the special 3D mode only the triangles are drawn. The neighbour data is used when
            // valid, otherwise the container itself.
            if (GL.IsSpecialMode3D == true)
            {
                GL.AddColorDef23D(Color.Black, internalPropertyData.TriangleColor);
                GL.AddTriangulationOnly3D();

                if (!this.InternalTriangulation.HasValidNeighbourData())
                {
                    GL.AddTriangulationContainer3D(this.InternalTriangulation);
                    GL.SetConnectedObject(this);
                }
                else
                {
                    GL.AddTriangulationCalculation3D(this.InternalTriangulation.InternalCalculationData.NeighbourTool).drawCurrentlyUnusedTriangles = drawCurrentlyUnusedTriangles;
                    GL.SetConnectedObject(this);
                }

                return true;
            }


            // When highlighted, only the hull outlines are drawn, filled or hatched depending on
            // the global highlight mode.
            if (GL.PerformingHighlight == true)
            {
                // Highlight mode is restarted with false before the outlines are drawn and stopped
                // again before returning.
                GL.StopHighlightMode();
                GL.StartHighlightMode(false);

                // Adaptive modes are on only while the outlines are drawn.
                GL.AddAdaptiveModesOn();
                //Umriss
                foreach (constrainedTriangulationHull hull in this.InternalTriangulation.InternalHullData.ListOfHulls)
                {
                    GeometrieManager.GeoObjectPolyline pl = hull.CreatePolyline2D();
                    if (lorlaZa.graphicDataSource.HighlightDrawingMode == lorlaZa.graphicDataSource.HighlightDrawingModeDef.Standard)
                    {
                        GL.AddBorderFillModes(false, true);
                        GL.AddPolyline2D(pl, 1, 70);
                    }
                    else
                    {
                        GL.AddBorderFillModes(true, false);
                        GL.AddPolyline2DWithStandardHatch(pl, 1, 70);
                    }
                }
                GL.AddAdaptiveModesOff();

                GL.StopHighlightMode();
                return true;
            }

            // The drop shadow is drawn before the triangles, and only when the global shadow
            // option and a shaded display mode are both set.
            if (dgmProjectData._Instance.GlobalModuleOptions.TriangleDataDisplayShadow == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja)
            {
                if (InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.Schattiert ||
                    InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.SchattiertMitKanten)
                {
                    // 1. Azimuth --> x/y
                    double az = lorlaZa.localDisplayListImplementation.ShadedTriangleAzimuth + Math.PI;
                    double azx, azy;
                    double hdist = 10;
                    GetRangeZ(out double zmin, out double zmax);
                    // The shadow offset is two thirds of the height range: zmin 100 and zmax 115
                    // give hdist 10. The starting value 10 is always overwritten, and a flat
                    // horizon gives 0.
                    hdist = (zmax - zmin) / 1.5;
                    double hDist = hdist;

                    int trunc = 30;

                    // The first translation moves the hull outline by hdist in the direction
                    // opposite to the shading azimuth.
                    GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(0, 0, hdist, az, out azx, out azy);
                    var trans = new galnono.transformationDefinitionMoveRotateScale2D();
                    trans.SetTranslation(azx, azy);

                    az = lorlaZa.localDisplayListImplementation.ShadedTriangleAzimuth;
                    // The second translation steps back along the azimuth by hdist / 30 for each
                    // copy. Example: hdist 10 gives steps of about 0.333 and a stroke width dicke
                    // of about 0.367.
                    hDist = hdist / trunc;

                    GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(0, 0, hDist, az, out azx, out azy);
                    var trans2 = new galnono.transformationDefinitionMoveRotateScale2D();
                    trans2.SetTranslation(azx, azy);

                    double dicke = hDist * 1.1;

                    foreach (constrainedTriangulationHull hull in this.InternalTriangulation.InternalHullData.ListOfHulls)
                    {
                        GeometrieManager.GeoObjectPolyline pl = hull.CreatePolyline2D();
                        pl.Transform(trans);

                        // Every shadow copy is filled black with no border.
                        GL.AddColorDef(Color.Black);
                        GL.AddBorderFillModes(false, true);

                        // u starts at 100 and is passed on with each copy. 50 / trunc is integer
                        // division, so with trunc 30 it is 1 and u drops by 1 per copy.
                        double u = 100;
                        for (int i = 0; i <= trunc; i++)
                        {
                            // A copy is drawn because the outline is moved again right after.
                            GL.AddPolyline2D(pl.CreateCopy(), dicke, u);
                            pl.Transform(trans2);
                            u -= 50 / trunc;
                            // The loop stops after i reaches trunc - 4, so with trunc 30 there are
                            // 27 copies and the shadow ends short of the hull itself.
                            if (i == trunc - 4) break;
                        }
                    }
                }
            }

            string objectinfo = string.Empty;
            // Selection text: "DGM:" then the name, or Kennziffer/name when a Kennziffer exists.
            // Example: "DGM:12/Damm".
            if (internalPropertyData.Kennziffer.Length == 0)
            {
                objectinfo = "DGM:" + internalPropertyData.Name;
            }
            else
            {
                objectinfo = "DGM:" + internalPropertyData.Kennziffer + "/" + internalPropertyData.Name;
            }

            // A selection layer is created for this horizon with the text above; the calls that
            // follow direct the objects drawn next to it.
            var layer = GL.AddSelectionLayerByObject(this, objectinfo, "DGM", "DGM-Punkte-Selektion");
            GL.SetNoObjectsToSelectionLayer();

            GL.SetFollowingObjectsToSelectionLayer(this);

            GL.AddBorderFillModes(true, true, false);
            GL.AddColorDef(Color.Black, internalPropertyData.TriangleColor);
            GL.AddColorDef23D(Color.Black, internalPropertyData.TriangleColor);

            GL.AddLineWidth(0.002);
            GL.AddTriangulationAllways();

            bool drawTriangleText = false;
            double triangleTextSize = 0;

            //Höhenanzeige bzw Höhen
            if (InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.NachhHoehe)
            {
                // Colouring by height uses the Z range of the triangles in use. It returns before
                // edges and points are drawn, so this mode shows only triangles and contour lines.
                GetRangeZ(out double zmin, out double zmax);
                GL.StartTriangleModeHeight(zmin, zmax, InternalPropertyData.TriangleColor, InternalPropertyData.HorizonDisplayModeHeight);
                GL.AddTriangulationContainer3D(this.InternalTriangulation);
                GL.SetConnectedObject(this);
                GL.StopTriangleModeHeight();

                this.local_drawContourLines(GL);

                return true;
            }

            // Every mode other than Komplett is handled in this branch. A mode can meet several
            // tests below: SchattiertMitKanten both shades and draws crease lines.
            if (InternalPropertyData.HorizonDisplayMode != dgmHorizonProperty.HorizonDisplayModeType.Komplett)
            {

                // Einfaerben draws the triangles per billing area and then still goes on to edges,
                // points and contour lines below.
                if (InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.Einfaerben)
                {
                    this.drawObjectEingefaerbt(GL);
                }

                if (InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.Schattiert ||
                    InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.SchattiertMitKanten)
                {
                    GL.AddTriangulationAllways();
                    GL.AddBorderFillModes(false, true);

                    // Triangle labels use the same option and text size as the coloured display.
                    drawTriangleText = this.internalPropertyData.TriangleDataTextName == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
                    triangleTextSize = this.internalPropertyData.TriangleDataTextSize;

                    // The container is drawn when there is no calculation data or no drawing data
                    // in the neighbour tool; only otherwise is the neighbour tool drawn.
                    bool triangledataOK = false;
                    if (this.InternalTriangulation.InternalCalculationData == null ||
                        !this.InternalTriangulation.InternalCalculationData.GetCalculationDataCreated())
                    {
                        triangledataOK = true;
                    }
                    else if (this.InternalTriangulation.InternalCalculationData.NeighbourTool == null ||
                            !this.InternalTriangulation.InternalCalculationData.NeighbourTool.HasDrawingData())
                    {
                        triangledataOK = true;
                    }

                    if (triangledataOK)
                    {
                        // Shaded colours are stored on the triangles before either draw call, so
                        // both paths use them.
                        this.SetCompleteTrianglesColorShaded(internalPropertyData.TriangleColor);
                        GL.AddTriangulationContainer3D(this.InternalTriangulation, drawTriangleText, triangleTextSize);
                        GL.SetConnectedObject(this);
                    }
                    else if (this.InternalTriangulation.InternalCalculationData.GetCalculationDataCreated())
                    {
                        this.SetCompleteTrianglesColorShaded(internalPropertyData.TriangleColor);
                        GL.AddTriangulationCalculation3D(this.InternalTriangulation.InternalCalculationData.NeighbourTool, drawTriangleText, triangleTextSize).drawCurrentlyUnusedTriangles = drawCurrentlyUnusedTriangles;
                        GL.SetConnectedObject(this);
                    }
                }

                if (InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.Vereinfacht ||
                    InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.SchattiertMitKanten)
                {
                    double minAngelO = this.InternalPropertyData.DisplayEdgesAngle;
                    GL.AddLineWidth(0.001);
                    // A separate 3D neighbour tool is built on each draw from the current
                    // triangulation, independent of the stored calculation data.
                    var nt = new TriangulationNeighbourTool3D();
                    nt.SetData(internalTriangulation);
                    GL.AddColorDef(Color.Black);
                    foreach (TriangulationNeighbourTool3D.NeighbourEdge nedge in nt.ListOfNeighbourEdges)
                    {
                        // An edge with two neighbour triangles is an inner edge and is tested by
                        // angle.
                        if (nedge.NeighbourONE != null && nedge.NeighbourTWO != null)
                        {
                            valtenia.VectorGeometry.Triangle tri1 = nedge.NeighbourONE.Original;
                            valtenia.VectorGeometry.Triangle tri2 = nedge.NeighbourTWO.Original;
                            // Both normals are normalised before Angle is called.
                            valtenia.VectorGeometry.Vector3d v1 = tri1.NormalVector.Normalize();
                            valtenia.VectorGeometry.Vector3d v2 = tri2.NormalVector;
                            v2 = v2.Normalize();
                            // A crease line is drawn where the normals of two neighbour triangles
                            // differ by at least the set angle in degrees. Example: with the angle
                            // set to 10, two faces that meet at 15° get a line.
                            if (valtenia.VectorGeometry.Vector3d.Angle(v1, v2) * 180 / Math.PI >= minAngelO)
                            {
                                var p1 = new GeometrieManager.GeoPoint(nedge.StartPoint.X, nedge.StartPoint.Y);
                                var p2 = new GeometrieManager.GeoPoint(nedge.EndPoint.X, nedge.EndPoint.Y);
                                // Edges shorter than 1e-05 in plan, such as vertical ones, are
                                // skipped.
                                if (GeometrieManager.GeoTool.Get().PointDistance(p1, p2) > 1e-05)
                                {
                                    GL.AddLine2D(p1, p2);
                                }
                            }
                        }
                        else //wenn nur ein dreieck --> randlinie
                        {
                            // Edges with only one triangle form the border. They are drawn only in
                            // shaded-with-edges mode and only when the set angle is 90° or less.
                            if (InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.SchattiertMitKanten && minAngelO <= 90)
                            {
                                var p1 = new GeometrieManager.GeoPoint(nedge.StartPoint.X, nedge.StartPoint.Y);
                                var p2 = new GeometrieManager.GeoPoint(nedge.EndPoint.X, nedge.EndPoint.Y);
                                if (GeometrieManager.GeoTool.Get().PointDistance(p1, p2) > 1e-05)
                                {
                                    GL.AddLine2D(p1, p2);
                                }
                            }
                        }
                    }
                }

                // SchattiertMitKanten leaves out break lines, hulls and points; every other mode
                // in this branch draws them.
                if (InternalPropertyData.HorizonDisplayMode != dgmHorizonProperty.HorizonDisplayModeType.SchattiertMitKanten)
                {
                    this.drawObjectEdgesAndHulls(GL);
                    this.drawObjectPoints(GL);
                }

                this.local_drawContourLines(GL);

                return true;
            }
            else
            {
                // Normal mode clears the shade colours, so an earlier shaded display does not
                // leave them on the triangles.
                this.ResetCompleteTrianglesColor();
                GL.AddLineWidth(0.0001);
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(Color.Black, internalPropertyData.TriangleColor);

                drawTriangleText = this.internalPropertyData.TriangleDataTextName == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
                triangleTextSize = this.internalPropertyData.TriangleDataTextSize;

                bool triangledataOK = false;
                if (this.InternalTriangulation.InternalCalculationData == null ||
                    !this.InternalTriangulation.InternalCalculationData.GetCalculationDataCreated())
                {
                    triangledataOK = true;
                }
                else if (this.InternalTriangulation.InternalCalculationData.NeighbourTool == null ||
                        !this.InternalTriangulation.InternalCalculationData.NeighbourTool.HasDrawingData())
                {
                    triangledataOK = true;
                }

                if (triangledataOK)
                {
                    GL.AddTriangulationContainer3D(this.InternalTriangulation, drawTriangleText, triangleTextSize);
                    GL.SetConnectedObject(this);
                }
                else if (this.InternalTriangulation.InternalCalculationData.GetCalculationDataCreated())
                {
                    GL.AddTriangulationCalculation3D(this.InternalTriangulation.InternalCalculationData.NeighbourTool, drawTriangleText, triangleTextSize).drawCurrentlyUnusedTriangles = drawCurrentlyUnusedTriangles;
                    GL.SetConnectedObject(this);
                }

                GL.AddBorderFillModes(true, true);
                this.drawObjectEdgesAndHulls(GL);

                // Same point logic as drawObjectPoints: points drawn only when the global option
                // says Yes, ParentHorizon set in both cases.
                if (dgmProjectData._Instance.GlobalModuleOptions._displayHorizonPoints == dgmProjectData.moduleOptions._DisplayHorizonPointsDef.Yes)
                {
                    foreach (constrainedTriangulationVertex ctv in this.InternalTriangulation.InternalPointData.internalPointList)
                    {
                        bool dw = drawPointObject(GL, ctv, InternalPropertyData.LocalPointOptions);
                        if (ctv is dgmHorizonConstrainedTriangulationVertex)
                        {
                            ((dgmHorizonConstrainedTriangulationVertex)ctv).ParentHorizon = this;
                        }
                    }
                }
                else
                {
                    foreach (constrainedTriangulationVertex ctv in this.InternalTriangulation.InternalPointData.internalPointList)
                    {
                        ((dgmHorizonConstrainedTriangulationVertex)ctv).ParentHorizon = this;
                    }
                }

                this.local_drawContourLines(GL);

                //Fehlerpunkte vom Import anzeigen
                GL.SetNoObjectsToSelectionLayer();
                // SetNoObjectsToSelectionLayer comes first, so the error points are not directed
                // to this horizon's selection layer.
                GL.AddAdaptiveModesOn();
                double ptSize = 4;
                // Error points from import: yellow for coordinate errors, red for name errors.
                // Other types keep the last colour.
                foreach (dgmErrorPoint ep in ErrorPointList)
                {
                    if (ep.ErrorType == dgmErrorPoint.ErrorTypeDef.Coordinates)
                    {
                        GL.AddColorDef(Color.Yellow);
                    }
                    else if (ep.ErrorType == dgmErrorPoint.ErrorTypeDef.Names)
                    {
                        GL.AddColorDef(Color.Red);
                    }
                    GL.AddPoint2D(ep.X, ep.Y, ptSize);
                }
                GL.AddAdaptiveModesOff();

                //add Fachkonzept
                briraVik.garvotor_soilLayers.garvotor_Fachkonzept.drawAll(GL);

                return true;
            }
        }

        /// <summary>
        /// With billing areas present, the triangles of each area are drawn in that area's colour
        /// and numbered by its keys. Otherwise all triangles are drawn numbered 1 to n in the
        /// horizon colour.
        /// </summary>
        private void drawObjectEingefaerbt(lorlaZa.localDisplayList GL)
        {
            GL.AddTriangulationOnly2D();
            GL.AddBorderFillModes(true, true);
            if (this.abrechnungsflaechenVerwaltung != null)
            {
                // The back reference is set and the triangles are assigned again on every draw, so
                // the areas follow the current triangles.
                this.abrechnungsflaechenVerwaltung.Horizon = this;
                this.abrechnungsflaechenVerwaltung.CalculateTriangles();

                foreach (Abrechnungsflaeche curFlaeche in abrechnungsflaechenVerwaltung.Abrechnungsflaechen)
                {
                    // Areas that are not colourised use the horizon's triangle colour.
                    Color geomColor = this.IF_GetPropertyTriangleColor();
                    if (curFlaeche.IsColorized)
                    {
                        geomColor = curFlaeche._Color;
                    }
                    foreach (KeyValuePair<int, valtenia.VectorGeometry.Triangle> keyPair in curFlaeche.triangles)
                    {
                        drawTriangleColorized(GL, keyPair.Value, keyPair.Key, geomColor);
                    }
                }
            }
            else
            {
                System.Collections.ObjectModel.ReadOnlyCollection<valtenia.VectorGeometry.Triangle> alltriangles = this.GetTriangleList();
                Color geomColor = this.IF_GetPropertyTriangleColor();
                // Numbering here counts all triangles, used or not, in list order starting at 1.
                for (int i = 0; i < alltriangles.Count; i++)
                {
                    drawTriangleColorized(GL, alltriangles[i], i + 1, geomColor);
                }
            }
        }

        /// <summary>
        /// Black border, the given fill colour, then the optional number at the centre.
        /// </summary>
        private void drawTriangleColorized(lorlaZa.localDisplayList GL,
                                           valtenia.VectorGeometry.Triangle triangle, int triangleNumber,
                                           Color color)
        {
            double textSize = this.internalPropertyData.TriangleDataTextSize;
            GL.AddColorDef(Color.Black, color);
            GL.AddTriangle2DONLY(triangle);
            this.AddTriangleText(GL, triangle, triangleNumber, textSize);
        }

        private void AddTriangleText(lorlaZa.localDisplayList GL,
                                     valtenia.VectorGeometry.Triangle triangle, int triangleNumber, double textSize)
        {
            // Drawn only when triangle labels are on for this horizon; the label is the plain
            // number at the triangle centre.
            if (internalPropertyData.TriangleDataTextName == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja)
            {
                valtenia.VectorGeometry.Point insp = triangle.Center;
                GL.AddColorDef(Color.Black);
                GL.AddText2D("" + triangleNumber, insp.X, insp.Y, textSize);
            }
        }

        /// <summary>
        /// Draws one point with its label. The defaults are used if reading the options throws.
        /// When highlighted, sizes are taken from screen pixels and name, code and coordinates are
        /// always shown.
        /// </summary>
        public static bool drawPointObject(lorlaZa.localDisplayList GL, TriangulationPoint point, commonDataPointOptions options)
        {
            // Defaults when options is null or reading it throws: diameter 0.05, text size 0.15,
            // name shown, and height, code and coordinates hidden.
            double Diameter = 0.05;
            double TextSize = 0.15;

            // StartGroup and StopGroup bracket all output for this point.
            GL.StartGroup(point);

            solsaBex.InterfaceOptionsGlobal.YesNoDef PointDataTextName = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
            solsaBex.InterfaceOptionsGlobal.YesNoDef PointDataTextHoehe = solsaBex.InterfaceOptionsGlobal.YesNoDef.nein;
            solsaBex.InterfaceOptionsGlobal.YesNoDef PointDataTextCode = solsaBex.InterfaceOptionsGlobal.YesNoDef.nein;
            solsaBex.InterfaceOptionsGlobal.YesNoDef PointDataTextPointCoord = solsaBex.InterfaceOptionsGlobal.YesNoDef.nein;
            try
            {
                Diameter = options.PointDataDiameter;
                TextSize = options.PointDataTextSize;
                PointDataTextName = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextName;
                PointDataTextHoehe = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextHoehe;
                PointDataTextCode = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextCode;
                PointDataTextPointCoord = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextPointCoord;
            }
            catch
            {
            }

            if (GL.PerformingHighlight == true)
            {
                GL.AddAdaptiveModesOff();
                // Example: if one pixel is 0.01 world units, the text is 0.15 and the point 0.05
                // while highlighted, whatever the zoom.
                double pixelfactor = GL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
                double factor = pixelfactor;
                TextSize = factor * 15;
                Diameter = factor * 5;
                GL.AddLineWidth(factor * 2);
            }
            else
            {
                GL.AddAdaptiveModesOff();
                // Normal mode: the outline width is a fifth of the diameter, 0.01 for the default
                // 0.05.
                GL.AddLineWidth(Diameter / 5.0);
            }
            GL.AddColorDef(Color.Black);
            GL.AddPoint3D(point.X, point.Y, point.Z, Diameter);
            {
                GL.SetConnectedObject(point);
            }

            if (GL.PerformingHighlight == true)
            {
                // Highlight turns name, code and coordinates on and height off, whatever the
                // options say.
                PointDataTextName = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
                PointDataTextHoehe = solsaBex.InterfaceOptionsGlobal.YesNoDef.nein;
                PointDataTextCode = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
                PointDataTextPointCoord = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
            }

            StringBuilder sb = new StringBuilder();
            if (PointDataTextName == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja)
            {
                // An empty name adds nothing, so the next line then starts without a leading
                // break.
                if (point.Name.Length > 0)
                {
                    sb.Append(point.Name);
                }
            }

            if (PointDataTextHoehe == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja)
            {
                if (sb.Length > 0)
                {
                    sb.Append(Environment.NewLine);
                }
                // Three decimals, so Z 123.4567 shows as 123.457; the decimal mark follows the
                // current culture.
                sb.Append(string.Format("{0:0.000}", point.Z));
            }
            if (PointDataTextCode == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja)
            {
                if (point.Code.Length > 0)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(Environment.NewLine);
                    }
                    sb.Append(point.Code);
                }
            }
            if (PointDataTextPointCoord == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja)
            {
                if (sb.Length > 0)
                {
                    sb.Append(Environment.NewLine);
                }
                // The coordinate block ends with a line break after Z, so the label then ends in
                // an empty line.
                sb.Append("X:");
                sb.Append(string.Format("{0:0.000}", point.X));
                sb.Append(Environment.NewLine);
                sb.Append("Y:");
                sb.Append(string.Format("{0:0.000}", point.Y));
                sb.Append(Environment.NewLine);
                sb.Append("Z:");
                sb.Append(string.Format("{0:0.000}", point.Z));
                sb.Append(Environment.NewLine);
            }
            if (sb.Length > 0)
            {
                CalculateTextInsertPoint(point, TextSize / 2, out double textxc, out double textyc);

                string ttext = sb.ToString();

                if (GL.PerformingHighlight)
                {
                    // In highlight mode a box the size of the measured text is drawn behind the
                    // label, reaching down from the insert point.
                    SizeF szC = GL.MeasureText(TextSize, ttext);

                    SizeF sz = szC;
                    GL.AddColorDef(Color.Red, Color.Gray, true);
                    GL.AddBorderFillModes(true, true, true);
                    GL.AddRectangle(textxc, textyc, textxc + sz.Width, textyc - sz.Height);
                    GL.AddBorderFillModes(true, false);
                    GL.AddColorDef(Color.Red, Color.Yellow, true);
                }

                double rot = 0;
                GL.AddText2D(ttext, textxc, textyc, TextSize, rot * 180 / Math.PI);
            }
            GL.AddAdaptiveModesOff();

            GL.StopGroup();
            return true;
        }

        /// <summary>
        /// The label is offset up and right by the given amount. Callers pass half the text size,
        /// so text size 0.15 gives an offset of 0.075 on both axes.
        /// </summary>
        public static void CalculateTextInsertPoint(TriangulationPoint point, double textsize, out double textxc, out double textyc)
        {
            textxc = point.X + textsize;
            textyc = point.Y + textsize;
        }

        /// <summary>
        /// Z range of the triangles in use, taken from the container.
        /// </summary>
        public bool GetRangeZ(out double minz, out double maxz)
        {
            return this.internalTriangulation.GetUsedTriangleZRange(out minz, out maxz);
        }

        public double GetAverageZ()
        {
            return this.internalTriangulation.GetUsedTriangleAverageZ();
        }

        /// <summary>
        /// Each call builds a fresh PropertyData snapshot of the current state.
        /// </summary>
        public solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            return lorlaZa.graphicInteractivePropertyData.Create(new PropertyData(this));
        }

        /// <summary>
        /// Editable snapshot of the horizon for the property grid. Values are copied in the
        /// constructor and written back only by SaveChanges.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData : lorlaZa.graphicInteractivePropertyDataBase, dalbetia.garvotor_interface_managedResource
        {
            /// <summary>
            /// Backing fields of the grid properties; the constructor fills them and SaveChanges
            /// writes the editable ones back.
            /// </summary>
            public string _name;
            public string _kennziffer;
            public string _herkunft;
            public string _position;

            /// <summary>
            /// Areas and counts are for display only; SaveChanges does not write them back.
            /// </summary>
            public double _area2D;
            public double _area3D;
            public double _areaHULL;
            public double _hullLENGTH;

            public int _pointcount;
            public int _trianglecount;
            public int _hullcount;
            public int _hullpointcount;
            public int _edgecount;

            public double _minheight;
            public double _maxheight;

            public Guid _guid;

            public double _referenceHorizonHeight;

            public dgmHorizonProperty.HorizonCalculationTypeDef _horizonCalculationType;

            /// <summary>
            /// The black defaults are always overwritten by the constructor.
            /// </summary>
            public Color _triangleColor = Color.Black;
            public Color _edgeColor = Color.Black;
            public Color _hullColor = Color.Black;

            public dgmHorizonProperty.HorizonDisplayModeType _displayMode;
            public lorlaZa.displayListTriangleModeHeight.DisplayModeHeightType _displayModeHeight;
            public double _displayEdgesAngle;

            public solsaBex.InterfaceOptionsGlobal.YesNoDef _triangleName;
            public double _triangleTextSize;

            public commonDataPointOptions _localPointOptions;

            public string _groupName;
            /// <summary>
            /// Set only by the GroupName setter. The constructor writes _groupName directly, so
            /// loading the value does not count as an edit.
            /// </summary>
            private bool editGproupName = false;

            public double _deltaZ;

            /// <summary>
            /// The horizon this snapshot belongs to; SaveChanges writes into its property record.
            /// </summary>
            private dgmHorizon CurrentDGM;

            public PropertyData(dgmHorizon dgm)
            {
                // Sets a static graphics reference on TriangulationNeighbourTool before any
                // recalculation below.
                TriangulationNeighbourTool.GDS = dgmModuleInterface._Instance.GC;

                // Links this snapshot to the horizon in the resource manager.
                dalbetia.ResourceManager.AddConnectedResource(dgm, this);

                CurrentDGM = dgm;

                // Display settings are copied first; they do not depend on the recalculation
                // below.
                _displayMode = CurrentDGM.InternalPropertyData.HorizonDisplayMode;
                _displayModeHeight = CurrentDGM.InternalPropertyData.HorizonDisplayModeHeight;
                _displayEdgesAngle = CurrentDGM.InternalPropertyData.DisplayEdgesAngle;

                _triangleTextSize = CurrentDGM.internalPropertyData.TriangleDataTextSize;
                _triangleName = CurrentDGM.internalPropertyData.TriangleDataTextName;

                _localPointOptions = CurrentDGM.InternalPropertyData.LocalPointOptions;

                _guid = CurrentDGM.GetID().GetGUID();

                // Points, triangles, hulls and areas are recalculated only when the horizon is
                // marked out of date. This can take long, so a progress overlay is shown
                // meanwhile.
                if (!CurrentDGM.isActualForPropertyDisplay)
                {
                    ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).GC.StartProgressOverlay("berechne Punkte, Dreiecke, Umringe, Flächen und Höhen", null, null);
                    // A full rebuild of the calculation data, then areas and hulls;
                    // refreshCalculatedData marks the horizon current, so the next panel opening
                    // skips this block.
                    dgm.InternalTriangulation.REALLYSetCalculationData();
                    dgm.refreshCalculatedData(true);

                    // The hull area is stored as an absolute value, since the sign can depend on
                    // hull orientation.
                    CurrentDGM.internalPropertyData.HullArea2D = Math.Abs(dgm.InternalTriangulation.InternalCalculationData.NeighbourTool.CalculateHullArea2D(true));
                    CurrentDGM.internalPropertyData.HullLength = dgm.InternalTriangulation.InternalCalculationData.NeighbourTool.CalculateHullLength(false);
                    ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).GC.StopProgressOverlay();
                }

                // Counts break-line objects, not segments: one edge of 5 vertices counts as 1.
                _edgecount = dgm.InternalTriangulation.InternalEdgeData.internalEdgeList.Count;
                _areaHULL = CurrentDGM.internalPropertyData.HullArea2D;
                // Hull length and heights are rounded to three decimals; areas are shown as
                // stored.
                _hullLENGTH = Math.Round(CurrentDGM.internalPropertyData.HullLength, 3);

                Name = CurrentDGM.InternalPropertyData.Name;
                Kennziffer = CurrentDGM.InternalPropertyData.Kennziffer;
                Herkunft = CurrentDGM.InternalPropertyData.Herkunft;
                Position = CurrentDGM.InternalPropertyData.Position;

                _groupName = CurrentDGM.internalPropertyData.GruppenName;

                // Areas come from the property record, set by the recalculation above or by the
                // last PerformCalculateAreas.
                Area3D = CurrentDGM.InternalPropertyData.Area3D;
                Area2D = CurrentDGM.InternalPropertyData.Area2D;

                ReferenceHorizonHeight = CurrentDGM.InternalPropertyData.ReferenceHorizonHeight;
                HorizonCalculationType = CurrentDGM.InternalPropertyData.HorizonCalculationType;

                TriangleColor = CurrentDGM.internalPropertyData.TriangleColor;
                EdgeColor = CurrentDGM.internalPropertyData.EdgeColor;
                HullColor = CurrentDGM.internalPropertyData.HullColor;

                _deltaZ = CurrentDGM.internalPropertyData.DeltaZ;

                // Counts are read after the optional recalculation, so they reflect it.
                Punktanzahl = CurrentDGM.GetPropertyPointCount();
                Dreieckanzahl = CurrentDGM.GetPropertyTriangleCount();

                Umringanzahl = CurrentDGM.GetPropertyHullCount();
                Umringpunktanzahl = CurrentDGM.GetPropertyHullpointCount();

                CurrentDGM.GetRangeZ(out double minh, out double maxh);
                MinHeight = Math.Round(minh, 3);
                MaxHeight = Math.Round(maxh, 3);
                showhoehenlinien = CurrentDGM.internalPropertyData.ShowContourlines;
                hoehenliniendistanz = CurrentDGM.internalPropertyData.ContourLineDelta;
                hoehenlinienfarbe = CurrentDGM.internalPropertyData.ContourLineColor;
            }

            [DisplayName("Bezeichnung")]
            [Category("Identifikation")]
            [Description("der Name des DGM")]
            public string Name
            {
                get
                {
                    return (_name);
                }
                set
                {
                    this._name = value;
                }
            }

            [DisplayName("Kennziffer")]
            [Category("Identifikation")]
            [Description("die Kennziffer des DGM")]
            public string Kennziffer
            {
                get
                {
                    return (_kennziffer);
                }
                set
                {
                    this._kennziffer = value;
                }
            }

            [DisplayName("Herkunft")]
            [Category("Identifikation")]
            [ReadOnly(true)]
            [Description("die Herkunft des DGM")]
            public string Herkunft
            {
                get
                {
                    return (_herkunft);
                }
                set
                {
                    this._herkunft = value;
                }
            }

            [DisplayName("Position")]
            [Category("Identifikation")]
            [ReadOnly(true)]
            [Description("die Position des DGM")]
            public string Position
            {
                get
                {
                    return (_position);
                }
                set
                {
                    this._position = value;
                }
            }

            /// <summary>
            /// Hidden from the grid; ReferenceHorizonHeightStr shows it formatted with three
            /// decimals instead.
            /// </summary>
            [Category("Identifikation")]
            [Browsable(false)]
            public double ReferenceHorizonHeight
            {
                get
                {
                    return (_referenceHorizonHeight);
                }
                set
                {
                    this._referenceHorizonHeight = value;
                }
            }

            [DisplayName("Höhe Basis-Horizont")]
            [Category("Identifikation")]
            [ReadOnly(true)]
            [Description("die Höhe des Basis-Horizontes")]
            public string ReferenceHorizonHeightStr
            {
                get
                {
                    return fennoNor.garvotorFormat.format(this._referenceHorizonHeight, 3);
                }
            }

            [DisplayName("Delta Z")]
            [Category("Identifikation")]
            [ReadOnly(true)]
            [Description("Delta Z Verschiebung zum Ausgangshorizont")]
            public double DeltaZ
            {
                get
                {
                    return (_deltaZ);
                }
                set
                {
                    _deltaZ = value;
                }
            }

            [DisplayName("Berechnungsart")]
            [Category("Identifikation")]
            [ReadOnly(true)]
            [Description("die Berechnungsweise des Horizontes")]
            public dgmHorizonProperty.HorizonCalculationTypeDef HorizonCalculationType
            {
                get
                {
                    return (_horizonCalculationType);
                }
                set
                {
                    this._horizonCalculationType = value;
                }
            }

            [DisplayName("Gruppenname")]
            [Category("Identifikation")]
            [Description("der Gruppenname des DGM")]
            public string GroupName
            {
                get
                {
                    return (_groupName);
                }
                set
                {
                    this._groupName = value;
                    // Remembers the edit so SaveChanges moves the horizon to its new group only
                    // when the name was set through the grid.
                    editGproupName = true;
                }
            }

            #region Höhenlinien

            public solsaBex.InterfaceOptionsGlobal.YesNoDef showhoehenlinien;
            public double hoehenliniendistanz;
            private Color hoehenlinienfarbe;

            [DisplayName("Höhenlinien anzeigen")]
            [Category("Identifikation")]
            [Description("Höhenlinien anzeigen")]
            public solsaBex.InterfaceOptionsGlobal.YesNoDef Showhoehenlinien
            {
                get
                {
                    return showhoehenlinien;
                }
                set
                {
                    showhoehenlinien = value;
                }
            }

            [DisplayName("Abstand der Höhenlinien")]
            [Category("Identifikation")]
            [Description("Abstand der Höhenlinien")]
            public double HoehenLinienDistanz
            {
                get
                {
                    return hoehenliniendistanz;
                }
                set
                {
                    hoehenliniendistanz = value;
                }
            }

            [DisplayName("Farbe der Höhenlinien")]
            [Category("Identifikation")]
            [Description("Farbe der Höhenlinien")]
            public Color Hoehenlinienfarbe
            {
                get
                {
                    return hoehenlinienfarbe;
                }
                set
                {
                    hoehenlinienfarbe = value;
                }
            }

            #endregion

            [DisplayName("ID")]
            [Category("Identifikation")]
            [Description("interne ID")]
            public Guid GUID
            {
                get
                {
                    return (_guid);
                }
            }

            [DisplayName("Anzahl Punkte")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die Anzahl der Punkte")]
            public int Punktanzahl
            {
                get
                {
                    return (_pointcount);
                }
                set
                {
                    this._pointcount = value;
                }
            }

            [DisplayName("Anzahl Dreiecke")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die Anzahl der Dreiecke")]
            public int Dreieckanzahl
            {
                get
                {
                    return (_trianglecount);
                }
                set
                {
                    this._trianglecount = value;
                }
            }

            [DisplayName("Anzahl Umringe")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die Anzahl der Umringe/Flächen")]
            public int Umringanzahl
            {
                get
                {
                    return (_hullcount);
                }
                set
                {
                    this._hullcount = value;
                }
            }

            [DisplayName("Anzahl Umringpunkte")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die Anzahl der Punkte in allen Umringen")]
            public int Umringpunktanzahl
            {
                get
                {
                    return (_hullpointcount);
                }
                set
                {
                    this._hullpointcount = value;
                }
            }

            [DisplayName("Anzahl Bruchkanten")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die Anzahl der Bruchkanten")]
            public int Bruchkantenanzahl
            {
                get
                {
                    return (_edgecount);
                }
                set
                {
                    this._edgecount = value;
                }
            }

            [DisplayName("Fläche 3D")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die 3D-Fläche aller Dreiecke")]
            public double Area3D
            {
                get
                {
                    return (_area3D);
                }
                set
                {
                    this._area3D = value;
                }
            }

            [DisplayName("Fläche 2D")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die 2D-Fläche aller Dreiecke")]
            public double Area2D
            {
                get
                {
                    return (_area2D);
                }
                set
                {
                    this._area2D = value;
                }
            }

            [DisplayName("Fläche 2D Umring")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die 2D-Fläche des Umringes")]
            public double Area2DHULL
            {
                get
                {
                    return (_areaHULL);
                }
                set
                {
                    this._areaHULL = value;
                }
            }

            [DisplayName("Länge Umring")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die Länge des Umringes")]
            public double LengthHULL
            {
                get
                {
                    return (_hullLENGTH);
                }
                set
                {
                    this._hullLENGTH = value;
                }
            }

            [DisplayName("minimale Höhe")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die minimale Höhe")]
            public double MinHeight
            {
                get
                {
                    return (_minheight);
                }
                set
                {
                    this._minheight = value;
                }
            }

            [DisplayName("maximale Höhe")]
            [Category("Information")]
            [ReadOnly(true)]
            [Description("die maximale Höhe")]
            public double MaxHeight
            {
                get
                {
                    return (_maxheight);
                }
                set
                {
                    this._maxheight = value;
                }
            }

            [DisplayName("Dreieckfarbe")]
            [Category("Darstellung")]
            [Description("die Farbe der Dreiecke")]
            public Color TriangleColor
            {
                get
                {
                    return (_triangleColor);
                }
                set
                {
                    this._triangleColor = value;
                }
            }

            [DisplayName("Bruchkantenfarbe")]
            [Category("Darstellung")]
            [Description("die Farbe der Bruchkanten")]
            public Color EdgeColor
            {
                get
                {
                    return (_edgeColor);
                }
                set
                {
                    this._edgeColor = value;
                }
            }

            [DisplayName("Umringfarbe")]
            [Category("Darstellung")]
            [Description("die Farbe der Umringe")]
            public Color HullColor
            {
                get
                {
                    return (_hullColor);
                }
                set
                {
                    this._hullColor = value;
                }
            }

            [DisplayName("Anzeigeart")]
            [Category("Darstellung")]
            [Description("die Darstellung des DGM's")]
            public dgmHorizonProperty.HorizonDisplayModeType DisplayMode
            {
                get
                {
                    return _displayMode;
                }
                set
                {
                    _displayMode = value;
                }
            }

            [DisplayName("Anzeigeart Höhen")]
            [Category("Darstellung")]
            [Description("die Höhendarstellung des DGM's")]
            public lorlaZa.displayListTriangleModeHeight.DisplayModeHeightType DisplayModeHeight
            {
                get
                {
                    return (_displayModeHeight);
                }
                set
                {
                    _displayModeHeight = value;
                }
            }

            /// <summary>
            /// Minimum angle in degrees for crease lines in drawObject; 90 or less also enables
            /// border lines in SchattiertMitKanten.
            /// </summary>
            [DisplayName("Kantenwinkel")]
            [Category("Darstellung")]
            [Description("der Mindestwinkel für Kantenanzeige")]
            public double EdgesAngle
            {
                get
                {
                    return (_displayEdgesAngle);
                }
                set
                {
                    _displayEdgesAngle = value;
                }
            }

            [DisplayName("Dreieckname")]
            [Category("Darstellung")]
            [Description("Dreiecksbeschriftung anzeigen")]
            public solsaBex.InterfaceOptionsGlobal.YesNoDef TriangleName
            {
                get
                {
                    return (_triangleName);
                }
                set
                {
                    this._triangleName = value;
                }
            }

            /// <summary>
            /// Used for triangle numbers in the coloured and shaded displays.
            /// </summary>
            [DisplayName("Dreiecktextgröße")]
            [Category("Darstellung")]
            [Description("Textgröße der Dreiecksbeschriftung")]
            public double TriangelTextSize
            {
                get
                {
                    return (_triangleTextSize);
                }
                set
                {
                    this._triangleTextSize = value;
                }
            }

            [DisplayName("Horizontpunkte")]
            [Category("Punkte")]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("die Darstellung der Horizont-Punkte")]
            public commonDataPointOptions LocalPointOptions
            {
                get
                {
                    return (_localPointOptions);
                }
                set
                {
                    this._localPointOptions = value;
                }
            }



            /// <summary>
            /// Each display value is compared before it is written back. A redraw happens only if a
            /// visible setting changed; name and identification changes alone do not redraw.
            /// </summary>
            public override void SaveChanges()
            {
                bool redraw = false;

                // Each test runs before its assignment; comparing afterwards would always find
                // equal values.
                testChanges(CurrentDGM.internalPropertyData.TriangleColor, TriangleColor, ref redraw);
                CurrentDGM.internalPropertyData.TriangleColor = TriangleColor;

                testChanges(CurrentDGM.internalPropertyData.EdgeColor, EdgeColor, ref redraw);
                CurrentDGM.internalPropertyData.EdgeColor = EdgeColor;

                testChanges(CurrentDGM.internalPropertyData.HullColor, HullColor, ref redraw);
                CurrentDGM.internalPropertyData.HullColor = HullColor;

                CurrentDGM.internalPropertyData.Name = Name;
                CurrentDGM.internalPropertyData.Kennziffer = Kennziffer;
                CurrentDGM.internalPropertyData.Herkunft = Herkunft;
                CurrentDGM.internalPropertyData.Position = Position;

                testChanges(CurrentDGM.internalPropertyData.HorizonDisplayMode, _displayMode, ref redraw);
                CurrentDGM.internalPropertyData.HorizonDisplayMode = _displayMode;

                testChanges(CurrentDGM.internalPropertyData.HorizonDisplayModeHeight, _displayModeHeight, ref redraw);
                CurrentDGM.InternalPropertyData.HorizonDisplayModeHeight = _displayModeHeight;

                testChanges(CurrentDGM.internalPropertyData.DisplayEdgesAngle, _displayEdgesAngle, ref redraw);
                CurrentDGM.internalPropertyData.DisplayEdgesAngle = _displayEdgesAngle;

                testChanges(CurrentDGM.internalPropertyData.TriangleDataTextSize, _triangleTextSize, ref redraw);
                CurrentDGM.internalPropertyData.TriangleDataTextSize = _triangleTextSize;

                testChanges(CurrentDGM.internalPropertyData.TriangleDataTextName, _triangleName, ref redraw);
                CurrentDGM.internalPropertyData.TriangleDataTextName = _triangleName;

                CurrentDGM.internalPropertyData.DeltaZ = DeltaZ;
                CurrentDGM.internalPropertyData.GruppenName = GroupName;

                testChanges(CurrentDGM.internalPropertyData.ShowContourlines, showhoehenlinien, ref redraw);
                CurrentDGM.internalPropertyData.ShowContourlines = showhoehenlinien;

                testChanges(CurrentDGM.internalPropertyData.ContourLineDelta, hoehenliniendistanz, ref redraw);
                CurrentDGM.internalPropertyData.ContourLineDelta = hoehenliniendistanz;

                testChanges(CurrentDGM.internalPropertyData.ContourLineColor, hoehenlinienfarbe, ref redraw);
                CurrentDGM.internalPropertyData.ContourLineColor = hoehenlinienfarbe;

                // One redraw at the end, however many settings changed.
                if (redraw) CurrentDGM.GetDrawDataBuffer().Redraw();

                // The group change runs after all values, GruppenName included, are stored.
                if (editGproupName) dgmModuleUI._Instance.PerformDGMGroupChange(CurrentDGM);
            }

        }

        /// <summary>
        /// Compares through Equals on the first value, so boxed colours and enum values compare by
        /// value. Any difference sets the flag; it is never cleared here.
        /// </summary>
        private static void testChanges(object O1, object O2, ref bool isRedraw)
        {
            if (!O1.Equals(O2))
            {
                isRedraw = true;
            }
        }

        /// <summary>
        /// Creates a new vertex for each distinct triangle corner and appends it. Existing points
        /// are not checked or removed first.
        /// </summary>
        public void RebuildPointListFromData()
        {
            // Keyed by the old corner objects, so a corner shared by several triangles gets one
            // new vertex.
            var ptdir = new Dictionary<valtenia.VectorGeometry.Point, constrainedTriangulationVertex>();

            foreach (valtenia.VectorGeometry.Triangle tri in this.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                if (!ptdir.ContainsKey(tri.Vertex1))
                {
                    constrainedTriangulationVertex np = (constrainedTriangulationVertex)this.InternalTriangulation.CreateTriangulationPointInstance();
                    // SetData copies the corner's data into the new vertex; the triangles keep
                    // their old corners.
                    np.SetData(tri.Vertex1);
                    ptdir.Add(tri.Vertex1, np);
                    this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(np);
                }
                if (!ptdir.ContainsKey(tri.Vertex2))
                {
                    constrainedTriangulationVertex np = (constrainedTriangulationVertex)this.InternalTriangulation.CreateTriangulationPointInstance();
                    np.SetData(tri.Vertex2);
                    ptdir.Add(tri.Vertex2, np);
                    this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(np);
                }
                if (!ptdir.ContainsKey(tri.Vertex3))
                {
                    constrainedTriangulationVertex np = (constrainedTriangulationVertex)this.InternalTriangulation.CreateTriangulationPointInstance();
                    np.SetData(tri.Vertex3);
                    ptdir.Add(tri.Vertex3, np);
                    this.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(np);
                }
            }
        }

        /// <summary>
        /// The first hull in the list is taken as the outer one. The result is null when there are
        /// no hulls.
        /// </summary>
        public constrainedTriangulationHull GetOuterHull()
        {
            if (this.InternalTriangulation.InternalHullData.ListOfHulls.Count > 0)
            {
                return this.InternalTriangulation.InternalHullData.ListOfHulls[0];
            }
            return null;
        }

        /// <summary>
        /// PerformCalculateAreas marks the data out of date. The flag is set to current only here,
        /// after areas and, if requested, hulls are done.
        /// </summary>
        public void refreshCalculatedData(bool refreshHull)
        {
            PerformCalculateAreas();
            if (refreshHull)
            {
                this.InternalTriangulation.PerformCalculateHullData();
            }
            isActualForPropertyDisplay = true;
        }

        /// <summary>
        /// Called after every transform and by the other methods here that read hulls.
        /// </summary>
        public void PerformCalculateHullData()
        {
            this.InternalTriangulation.PerformCalculateHullData();
        }

        /// <summary>
        /// Hull kinds are recalculated first, and more than one Filled hull counts as several outer
        /// hulls. Example: two Filled hulls and one of another kind give true.
        /// </summary>
        private bool hasMultipleOuterHulls()
        {
            int cntr = 0;

            PerformCheckHullKind();

            foreach (constrainedTriangulationHull hull in InternalTriangulation.InternalHullData.ListOfHulls)
            {
                if (hull.HullKind == solsaBex.isl_interface_dgmHorizonHullDefinition.HullKindDef.Filled)
                {
                    cntr++;
                }
            }

            if (cntr > 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both horizons get hulls, borders and calculation data rebuilt first. They qualify only
        /// with the same number of hulls and at most one outer hull each; mssg gives the reason
        /// otherwise.
        /// </summary>
        public bool checkVolumeQualification(dgmHorizon other, out string mssg)
        {
            mssg = "";

            int error = PerformCalculateHullsAndBorderlines();
            error = other.PerformCalculateHullsAndBorderlines();
            IF_SetCalculationData();
            other.IF_SetCalculationData();
            // Example: 2 hulls here and 1 there fail at once, before the outer-hull test runs.
            if (this.InternalTriangulation.InternalHullData.ListOfHulls.Count != other.InternalTriangulation.InternalHullData.ListOfHulls.Count)
            {
                mssg = "Horizont vom ''Typ Volumen'' \r\n kann nicht übernommen werden. \r\n Ungültige Umrandung des Horizonts";
                return false;
            }

            if (this.hasMultipleOuterHulls())
            {
                mssg = "Horizont vom ''Typ Volumen'' \r\n kann nicht übernommen werden. \r\n Horizont " + "'" + GetDisplayName() + "'" + " enthält mehrere äußere Grenzen.";
                return false;
            }
            else if (other.hasMultipleOuterHulls())
            {
                mssg = "Horizont vom ''Typ Volumen'' \r\n kann nicht übernommen werden. \r\n Horizont " + "'" + other.GetDisplayName() + "'" + " enthält mehrere äußere Grenzen.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the first hull of each horizon. Differing areas still return true unless the
        /// user answers No.
        /// </summary>
        public bool checkBorder(dgmHorizon other)
        {
            // Both horizons must have at least one hull, since index 0 is read on each.
            GeometrieManager.GeoObjectPolyline box = this.InternalTriangulation.InternalHullData.ListOfHulls[0].CreatePolyline2D();
            GeometrieManager.GeoObjectPolyline box2 = other.InternalTriangulation.InternalHullData.ListOfHulls[0].CreatePolyline2D();
            if (!box.hasEqualArea(box2))
            {
                if (garvotorMessageBox.ShowMessage("Geometrische Umrandungen nicht gleich" + Environment.NewLine + "Fortsetzen?") == DialogResult.No)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Needs the neighbour tool of the calculation data; checkVolumeQualification sets that
        /// data before calling here.
        /// </summary>
        public void PerformCheckHullKind()
        {
            this.InternalTriangulation.InternalCalculationData.NeighbourTool.PerformCheckHullKind();
        }

        public void IF_PerformCalculateHullsAndBorderlines()
        {
            int error = PerformCalculateHullsAndBorderlines();
        }

        /// <summary>
        /// Order matters: restrict calculation to used triangles, remove the inactive ones, rebuild
        /// hulls and borders from what remains, then clear the calculation data.
        /// </summary>
        public void IF_ClearUnusedTriangles()
        {
            InternalTriangulation.SetCalculationDataFlagUsedTrianglesOnly();
            TriangulationNeighbourTool.TriangleExchangeTool ce = InternalTriangulation.InternalCalculationData.IF_CallContextPerformRemove_INACTIVE_TRIANGLES();
            PerformCalculateHullsAndBorderlines();
            InternalTriangulation.ClearCalculationData();
        }

        /// <summary>
        /// Flips every triangle facing down and returns how many were flipped; 0 means all already
        /// faced up.
        /// </summary>
        public int IF_checkAndRepairOrientation()
        {
            int cntr = 0;
            foreach (valtenia.VectorGeometry.Triangle tri in GetTriangleList())
            {
                if (tri.NormalVector.Z < 0)
                {
                    cntr++;
                    drareTra.TriangleExtension.SetNormalVectorUpside(tri);
                }
            }
            return cntr;
        }

        /// <summary>
        /// Mirror of IF_checkAndRepairOrientation: flips every triangle facing up and returns how
        /// many. Triangles whose normal Z is exactly 0 are left as they are by both.
        /// </summary>
        public int IF_checkAndRepairOrientationDown()
        {
            int cntr = 0;
            foreach (valtenia.VectorGeometry.Triangle tri in GetTriangleList())
            {
                if (tri.NormalVector.Z > 0)
                {
                    cntr++;
                    drareTra.TriangleExtension.SetNormalVectorDownside(tri);
                }
            }
            return cntr;
        }

        /// <summary>
        /// False at the first triangle facing down; true for an empty list.
        /// </summary>
        public bool IF_testOrientation()
        {
            foreach (valtenia.VectorGeometry.Triangle tri in GetTriangleList())
            {
                if (tri.NormalVector.Z < 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// With resetcomplete the calculation data is rebuilt fully before the hulls and borders
        /// are calculated.
        /// </summary>
        public int PerformCalculateHullsAndBorderlines(bool resetcomplete = false)
        {
            // The flag is set before any rebuild, so the calculation works on used triangles only.
            this.InternalTriangulation.SetCalculationDataFlagUsedTrianglesOnly();
            if (resetcomplete)
            {
                IF_REALLYSetCalculationData();
            }
            return this.InternalTriangulation.PerformCalculateHullsAndBorderlines();
        }

        public void PerformRemoveAllDefinedHulls()
        {
            this.InternalTriangulation.PerformRemoveAllDefinedHulls();
        }

        public void PerformRemoveAllDefinedOuterHulls()
        {
            int counter = this.InternalTriangulation.PerformRemoveAllDefinedOuterHulls();
        }

        public void PerformTriangulationOnly()
        {
            this.InternalTriangulation.PerformTriangulationOnly();
        }

        public void PerformTriangulation()
        {
            this.InternalTriangulation.PerformTriangulation();
        }

        /// <summary>
        /// Stores both areas in the property record; when the calculation throws, both become 0.
        /// </summary>
        public void PerformCalculateAreas()
        {
            double area2D = 0;
            double area3D = 0;
            PerformCalculateAreas(out area2D, out area3D);
            InternalPropertyData.Area2D = area2D;
            InternalPropertyData.Area3D = area3D;

            this.isActualForPropertyDisplay = false;
        }

        /// <summary>
        /// Both areas stay 0 if the calculation throws.
        /// </summary>
        public void PerformCalculateAreas(out double area2D, out double area3D)
        {
            {
                area2D = 0;
                area3D = 0;
                {
                    try
                    {
                        this.InternalTriangulation.PerformCalculateAreas();
                        area2D = this.InternalTriangulation.Area2D;
                        area3D = this.InternalTriangulation.Area3D;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates all areas on each call; unlike PerformCalculateAreas it does not catch
        /// exceptions or update the stored property areas.
        /// </summary>
        public double GetArea2D()
        {
            this.InternalTriangulation.PerformCalculateAreas();
            return this.InternalTriangulation.Area2D;
        }

        /// <summary>
        /// The neighbour tool does the cut and fills cutPointList.
        /// </summary>
        public bool PerformCutAtLine(solsaBex.InterfacePointBase cutpa, solsaBex.InterfacePointBase cutpe, List<TriangulationNeighbourTool.TriangleCutResultPoint> cutPointList)
        {
            return this.InternalTriangulation.InternalCalculationData.NeighbourTool.PerformCutWithLine(cutpa, cutpe, cutPointList);
        }

        /// <summary>
        /// Uses the highest Z found at the point, so where several surfaces overlap the top one
        /// wins. resultpoint is left unchanged when nothing is found.
        /// </summary>
        public bool PerformCutAPoint(solsaBex.InterfacePointBase cutpoint, ref GeometrieManager.GeoPoint3D resultpoint)
        {
            bool retval = false;

            if (this.InternalTriangulation.GetZCoordOnPoint(cutpoint, out double zmin, out double zmax))
            {
                resultpoint.setCoord(cutpoint.X, cutpoint.Y, zmax);
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// zheight is 0 when no triangle is found; check the return value.
        /// </summary>
        public bool PerformCutAPoint(solsaBex.InterfacePointBase cutpoint, out double zheight)
        {
            bool retval = false;

            zheight = 0;
            if (this.InternalTriangulation.GetZCoordOnPoint(cutpoint, out double zmin, out double zmax))
            {
                zheight = zmax;
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// All triangles of all groups, used or not; callers filter by IsCurrentlyUsedTriangle
        /// where needed.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<valtenia.VectorGeometry.Triangle> GetTriangleList()
        {
            return this.internalTriangulation.Groups.GetCompleteTriangleList();
        }

        /// <summary>
        /// Adds each hull point of the other horizon not yet within 0.001 of a point here. Its
        /// height is taken from cutdgm; points outside cutdgm are skipped.
        /// </summary>
        public void AddHullPointsFromHorizon(dgmHorizon otherdgm, dgmHorizon cutdgm)
        {
            double zmin;
            double cutrule = 0.001;

            GeometrieManager.GeoPoint3D resultPoint = new GeometrieManager.GeoPoint3D();

            // The other horizon's hulls are recalculated first, so its current outline is used.
            otherdgm.PerformCalculateHullData();
            foreach (constrainedTriangulationHull hull in otherdgm.InternalTriangulation.InternalHullData.ListOfHulls)
            {
                foreach (GeometrieManager.GeoPoint3D pt in hull.HullVertexList)
                {
                    if (this.InternalTriangulation.InternalPointData.FindPoint(pt, cutrule) == null)
                    {
                        if (cutdgm.PerformCutAPoint(pt, out zmin))
                        {
                            resultPoint.setCoord(pt.X, pt.Y, zmin);
                            // The same resultPoint object is passed on every time and set again
                            // for the next hull point.
                            this.InternalTriangulation.InternalPointData.AddPointWithCheckAndReset(resultPoint);
                        }
                    }
                }
            }
        }

        public List<dgmCutEdge> GetCutEdges(bool byTriangle, bool byEdges, bool byHulls)
        {
            var retlist = new List<dgmCutEdge>();

            if (byTriangle)
            {
                DialogResult dr = MessageBox.Show("Schnitte von den Dreieckskanten ist nicht unterstützt!!!!!");
            }

            if (byEdges)
            {
                foreach (constrainedTriangulationEdge edge in this.InternalTriangulation.InternalEdgeData.internalEdgeList)
                {
                    // Each break line gives one cut edge per segment: a line of 4 vertices gives
                    // 3.
                    for (int i = 1; i < edge.VertexList.Count; i++)
                    {
                        constrainedTriangulationVertex current = edge.VertexList[i - 1];
                        constrainedTriangulationVertex next = edge.VertexList[i];
                        dgmCutEdge ce = new dgmCutEdge(current, next);
                        retlist.Add(ce);
                    }
                }
            }

            if (byHulls)
            {
                foreach (constrainedTriangulationHull hull in this.InternalTriangulation.InternalHullData.ListOfHulls)
                {
                    // Hull segments likewise; the closing segment is included only if the last
                    // hull vertex repeats the first.
                    for (int i = 1; i < hull.HullVertexList.Count; i++)
                    {
                        GeometrieManager.GeoPoint3D current = hull.HullVertexList[i - 1];
                        GeometrieManager.GeoPoint3D next = hull.HullVertexList[i];

                        dgmCutEdge ce = new dgmCutEdge(current, next);
                        retlist.Add(ce);
                    }
                }
            }

            return retlist;
        }

        public solsaBex.garvotor_interface_triangulationNeighbourTool IF_GetInternalCalculationData()
        {
            return this.InternalTriangulation.InternalCalculationData.NeighbourTool;
        }

        public void IF_ClearCalculationData()
        {
            this.InternalTriangulation.ClearCalculationData();
        }

        public List<solsaBex.garvotor_interface_triangle> IF_GetTriangleList()
        {
            return this.GetTriangleList().ToList<solsaBex.garvotor_interface_triangle>();
        }

        public void IF_AddTriangleByPoints(solsaBex.InterfacePointBase xv, solsaBex.InterfacePointBase yv, solsaBex.InterfacePointBase zv)
        {
            this.AddTriangleByPointsWithCheck(xv, yv, zv);
        }

        public void IF_AddEdgeWithPointControl(solsaBex.InterfacePointBase epa, solsaBex.InterfacePointBase epe)
        {
            constrainedTriangulationEdge ret = this.AddEdgeWithPointControl(epa, epe);
        }

        /// <summary>
        /// With addAsInnerHull the polyline is stored as an inner border rather than a break line.
        /// </summary>
        public void IF_AddEdgeWithPointControl(GeometrieManager.GeoObjectPolyline3D polyline, bool addAsInnerHull)
        {
            constrainedTriangulationEdge edge = new constrainedTriangulationEdge();
            if (addAsInnerHull)
            {
                edge.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull;
                edge.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull;
                // Marked as internal calculation, so AddCompleteEdgeWithPointControl with
                // doTypeCheck refuses to copy it.
                edge.EdgeOrigin = constrainedTriangulationEdge.EdgeOriginDefinition.InternalCalculation;
            }
            foreach (GeometrieManager.GeoPoint pt in polyline.PL)
            {
                // Every point is merged into one edge, without the minimum length of the two-point
                // variant.
                constrainedTriangulationVertex newcv = this.InternalTriangulation.InternalPointData.AddPointWithCheck(pt);
                edge.AddNewVertex(newcv);
            }
            this.InternalTriangulation.InternalEdgeData.AddEdge(edge);
        }

        public void IF_AddEdgeWithPointControl(solsaBex.InterfacePointBase epa, solsaBex.InterfacePointBase epe, double tol)
        {
            constrainedTriangulationEdge ret = this.AddEdgeWithPointControl(epa, epe, tol);
        }

        public void IF_AddEdgeWithVertexControl(solsaBex.isl_interface_dgmHorizonVertex epa, solsaBex.isl_interface_dgmHorizonVertex epe)
        {
            constrainedTriangulationEdge ret = this.AddEdgeWithVertexControl(epa, epe);
        }

        public void IF_AddEdgeWithVertexControl(solsaBex.isl_interface_commonDataNamedPoint epa, solsaBex.isl_interface_commonDataNamedPoint epe)
        {
            constrainedTriangulationEdge ret = this.AddEdgeWithVertexControl(epa, epe);
        }



        public void IF_SetCalculationData()
        {
            this.InternalTriangulation.SetCalculationData();
        }

        public void IF_REALLYSetCalculationData()
        {
            this.InternalTriangulation.REALLYSetCalculationData();
        }

        public void IF_SetCalculationDataIfNeeded()
        {
            this.InternalTriangulation.SetCalculationDataIfNeeded();
        }

        public void IF_PerformCalculateHullData()
        {
            this.PerformCalculateHullData();
        }

        public bool IF_PerformTriangulation(bool checkOnHull)
        {
            this.InternalTriangulation.PerformTriangulation();
            return true;
        }

        public bool IF_PerformTriangulationWithEdgeControl(bool checkOnHull)
        {
            this.InternalTriangulation.PerformTriangulation();
            return true;
        }

        public List<solsaBex.isl_interface_dgmHorizonHull> IF_GetHullList()
        {
            return this.InternalTriangulation.InternalHullData.ListOfHulls.ToList<solsaBex.isl_interface_dgmHorizonHull>();
        }

        public solsaBex.isl_interface_dgmHorizonHull IF_GetOuterHull()
        {
            return this.GetOuterHull();
        }

        public solsaBex.isl_interface_triangulationContainer IF_GetTriangulationContainer()
        {
            return this.InternalTriangulation;
        }

        public void IF_SetPropertyName(string name)
        {
            internalPropertyData.Name = name;
        }

        public string IF_GetPropertyName()
        {
            return internalPropertyData.Name;
        }

        public Guid IF_GetGuid()
        {
            return this.GetID().GetGUID();
        }

        public void IF_SetPropertyKennziffer(string kennziffer)
        {
            internalPropertyData.Kennziffer = kennziffer;
        }

        public string IF_GetPropertyKennziffer()
        {
            return internalPropertyData.Kennziffer;
        }

       
        public void IF_SetPropertyReferenceHorizonHeight(double height)
        {
            internalPropertyData.ReferenceHorizonHeight = height;
        }

        public double IF_GetPropertyReferenceHorizonHeight()
        {
            return internalPropertyData.ReferenceHorizonHeight;
        }

        /// <summary>
        /// The int is cast to the enum without a range test, so any int value is stored.
        /// </summary>
        public void IF_SetPropertyHorizonCalculationType(int ct)
        {
            internalPropertyData.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)ct;
        }

        public int IF_GetPropertyHorizonCalculationType()
        {
            int ret = (int)internalPropertyData.HorizonCalculationType;
            return ret;
        }

        //-----------------------------------------

        public void IF_CalculateAreaData()
        {
            this.InternalTriangulation.PerformCalculateAreas();
        }

        /// <summary>
        /// The interface object must be a GeometrieManager.GeoExtents, or the cast throws.
        /// </summary>
        public void IF_CreatePlaneHorizon(solsaBex.garvotor_interface_geoExtents extents, double zvalue)
        {
            this.CreatePlaneHorizon((GeometrieManager.GeoExtents)extents, zvalue);
        }

        public void IF_CreatePlaneHorizon(solsaBex.IFGeoExtents3D extents, double zvalue)
        {
            this.CreatePlaneHorizon((GeometrieManager.GeoExtents3D)extents, zvalue);
        }

        public void IF_CreateSearchData(solsaBex.garvotor_interface_geoExtents extents)
        {
            this.InternalTriangulation.InternalPointData.CreateSearchData((GeometrieManager.GeoExtents)extents, 2000);
        }

        public void IF_CreateSearchData(solsaBex.garvotor_interface_geoExtents extents, int segcount)
        {
            this.InternalTriangulation.InternalPointData.CreateSearchData((GeometrieManager.GeoExtents)extents, segcount);
        }

        public void IF_ClearSearchData()
        {
            this.InternalTriangulation.InternalPointData.ClearSearchData();
        }

        public void IF_ReverseEdgeList()
        {
            InternalTriangulation.InternalEdgeData.GetInternalEdgeList().Reverse();
        }

        public void IF_ClearEdgeList()
        {
            this.InternalTriangulation.ClearEdges();
        }

        public void IF_createNewBorderHull(GeometrieManager.GeoObjectPolyline3D border)
        {
            InternalTriangulation.createNewBorderHull(border);
        }

        public List<solsaBex.isl_interface_dgmHorizonVertex> IF_GetVertexList()
        {
            return InternalTriangulation.InternalPointData.internalPointList.ToList<solsaBex.isl_interface_dgmHorizonVertex>();
        }

        //-----------------------------------------------

        public solsaBex.isl_interface_dgmHorizonVertex IF_AddPoint(double xv, double yv, double zv, string name, string code)
        {
            return AddPoint(xv, yv, zv, name, code);
        }

        /// <summary>
        /// The edge gets its own vertices. The add flags add them as extra points without merging
        /// with the edge vertices.
        /// </summary>
        public void IF_AddEdge(double pax, double pay, double paz, double pex, double pey, double pez, bool addFirstPoint, bool addSecondPoint)
        {
            constrainedTriangulationEdge edge = new constrainedTriangulationEdge();

            edge.AddNewVertex(pax, pay, paz);

            edge.AddNewVertex(pex, pey, pez);

            this.InternalTriangulation.InternalEdgeData.AddEdge(edge);
            if (addFirstPoint)
            {
                // The extra point copies only the coordinates and is tagged as a survey import.
                constrainedTriangulationVertex ctv2 = AddPointDirectToVertexlist((solsaBex.InterfacePointBase)edge.VertexList[0], solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.SurveyImport);
            }
            if (addSecondPoint)
            {
                constrainedTriangulationVertex ctv2 = AddPointDirectToVertexlist((solsaBex.InterfacePointBase)edge.VertexList[1], solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.SurveyImport);
            }
        }

        public bool IF_GetZCoordOnPoint(solsaBex.InterfacePointBase checkpoint, out double zvaluemin, out double zvaluemax)
        {
            return this.InternalTriangulation.GetZCoordOnPoint(checkpoint, out zvaluemin, out zvaluemax);
        }

        /// <summary>
        /// The single-value form gives the upper Z, through PerformCutAPoint.
        /// </summary>
        public bool IF_GetZCoordOnPoint(solsaBex.InterfacePointBase checkpoint, out double zvalue)
        {
            return this.PerformCutAPoint(checkpoint, out zvalue);
        }

        public void IF_Redraw()
        {
            this.GetDrawDataBuffer().Redraw();
        }

        /// <summary>
        /// Only removes the point from the list; triangles and break lines using it are not
        /// touched, unlike RemoveVertexLink.
        /// </summary>
        public void IF_RemoveVertex(solsaBex.isl_interface_dgmHorizonVertex vx)
        {
            constrainedTriangulationVertex ctp = (constrainedTriangulationVertex)vx;
            this.InternalTriangulation.InternalPointData.RemoveVertexDirectFromListWithoutCheck(ctp);
        }

        public void IF_PerformRemoveOutsidePolyline(solsaBex.garvotor_interface_geoObjectPolyline polyline)
        {
            TriangulationRepairTool.RemoveOutsidePolyline(this.internalTriangulation, (GeometrieManager.GeoObjectPolyline)polyline);
        }

        public void IF_PerformRemoveInsidePolyline(solsaBex.garvotor_interface_geoObjectPolyline polyline)
        {
            TriangulationRepairTool.RemoveInsidePolyline(this.internalTriangulation, (GeometrieManager.GeoObjectPolyline)polyline);
        }

        /// <summary>
        /// Candidate triangles are picked by the first polygon only. Its extents are then given to
        /// all polygons and used for the search grid of the new horizon, which is cut and cleaned
        /// of unused vertices. An empty list returns an empty horizon.
        /// </summary>
        public solsaBex.isl_interface_dgmHorizon IF_PerformCutOnPolylines(List<solsaBex.garvotor_interface_geoObjectPolyline> polylines)
        {
            dgmHorizon newhorizon = new dgmHorizon();

            if (polylines.Count > 0)
            {
                // Calculation data is needed here to find triangles by polygon.
                this.InternalTriangulation.SetCalculationDataIfNeeded();

                List<TriangulationNeighbourTool.NeighbourTriangle> trianglelist = this.InternalTriangulation.InternalCalculationData.TriangleSearchTool.GetTrianglesByPolygon((GeometrieManager.GeoObjectPolyline)polylines[0], true, true, false);
                GeometrieManager.GeoExtents trianglelist_Extents = new GeometrieManager.GeoExtents();
                TriangulationNeighbourTool.CalculateTrianglelistExtents(trianglelist, ref trianglelist_Extents);

                foreach (GeometrieManager.GeoObjectPolyline polyline in polylines)
                {
                    polyline.SetExtents(trianglelist_Extents);
                }

                // ReTriangulation

                //  im neuen DGM
                var newdgm = new dgmHorizon();
                newdgm.IF_CreateSearchData(trianglelist_Extents, 2000);
                foreach (TriangulationNeighbourTool.NeighbourTriangle tri in trianglelist)
                {
                    valtenia.VectorGeometry.Triangle newtri = newdgm.AddTriangleByVerticesWithCheck(tri.Original.Vertex1, tri.Original.Vertex2, tri.Original.Vertex3);
                }

                briraVik.bridaVik.FunctionHorizonCut.FunctionToolHorizonCut CUT_TOOL = new briraVik.bridaVik.FunctionHorizonCut.FunctionToolHorizonCut();
                CUT_TOOL.PerformCalcuationWithPolygonList(newdgm, polylines, false);

                newdgm.InternalTriangulation.RemoveUnusedVertices();
                newdgm.InternalTriangulation.RefreshVertexReferences();

                newdgm.IF_REALLYSetCalculationData();

                newhorizon = newdgm;
            }
            return newhorizon;
        }

        public void IF_AddHorizonTrianglesWithoutPoints(solsaBex.isl_interface_dgmHorizon dgm)
        {
            this.AddHorizonTrianglesWithoutPoints((dgmHorizon)dgm);
        }

        public bool IF_PerformTriangulation()
        {
            this.PerformTriangulation();
            return true;
        }

        //-------------------------
        public void IF_SetPropertyHerkunft(string herkunft)
        {
            internalPropertyData.Herkunft = herkunft;
        }

        public string IF_GetPropertyHerkunft()
        {
            return internalPropertyData.Herkunft;
        }

        public void IF_Clear()
        {
            this.Clear();
        }

        /// <summary>
        /// Uses the current search grid; CreatePlaneHorizon builds it before calling here.
        /// </summary>
        public void IF_AddPointWithCheck(solsaBex.InterfacePointBase point)
        {
            constrainedTriangulationVertex retval = InternalTriangulation.InternalPointData.AddPointWithCheck(point);
        }

        public string IF_GetDisplayName()
        {
            return this.GetDisplayName();
        }

        public string IF_GetGroupName()
        {
            return InternalPropertyData.GruppenName;
        }

        /// <summary>
        /// Sets the name only; unlike SaveChanges it does not move the horizon in the tree.
        /// </summary>
        public void IF_SetGroupName(string newName)
        {
            InternalPropertyData.GruppenName = newName;
        }

        public void IF_SetPropertyTriangleColor(Color col)
        {
            InternalPropertyData.TriangleColor = col;
        }

        public Color IF_GetPropertyTriangleColor()
        {
            return InternalPropertyData.TriangleColor;
        }

        public void IF_SetPropertyHullColor(Color col)
        {
            internalPropertyData.HullColor = col;
        }

        public Color IF_GetPropertyHullColor()
        {
            return internalPropertyData.HullColor;
        }

        public void IF_SetPropertyEdgeColor(Color col)
        {
            internalPropertyData.EdgeColor = col;
        }

        public Color IF_GetPropertyEdgeColor()
        {
            return internalPropertyData.EdgeColor;
        }

        public bool IF_GetRangeZ(out double minz, out double maxz)
        {
            return this.GetRangeZ(out minz, out maxz);
        }

        public double IF_GetAverageZ()
        {
            return this.GetAverageZ();
        }

        /// <summary>
        /// Passes copyEdges on and always clears the ID of the copy.
        /// </summary>
        public solsaBex.isl_interface_dgmHorizon IF_CreateCopyWithoutPoints(bool copyEdges)
        {
            return CreateCopy(copyEdges, true);
        }

        /// <summary>
        /// The display list must be a lorlaZa.localDisplayList, or the cast throws.
        /// </summary>
        public void IF_DrawObject(solsaBex.garvotor_interface_graphic_displaylist localdisplaylist)
        {
            lorlaZa.localDisplayList GL = (lorlaZa.localDisplayList)localdisplaylist;
            this.drawObject(GL);
        }

        #endregion
        #region garvotor_interface_node_displayname

        public string GetNodeDisplayName()
        {
            return CreateDisplayName();
        }
        #endregion

        #region fennoNor.selbeLor.garvotor_interface_objectInformation

        /// <summary>
        /// Three lines: ToString, then the stored 3D and 2D areas, which are as current as the last
        /// area calculation.
        /// </summary>
        public void IF_GetObjectInformation(fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
            string retstr = new StringBuilder().AppendLine(string.Format("{0}", this))
                .AppendLine(string.Format("Fläche 3D: {0}", InternalPropertyData.Area3D))
                .AppendLine(string.Format("Fläche 2D: {0}", InternalPropertyData.Area2D))
                .ToString();
            cb.IF_SetObjectName(retstr);
        }

        public void IF_ClearAllEdges()
        {
            InternalTriangulation.InternalEdgeData.Clear();
        }

        #endregion

        public string GetNodeIconName()
        {
            return "Tiefbau.Gelaendemodell";
        }

        /// <summary>
        /// Any action other than created, removed and edited gives an empty string.
        /// </summary>
        public string IF_GetDefaultUndoComment(solsaBex.UndoAction action)
        {
            switch (action)
            {
                case solsaBex.UndoAction.created: return "Anzeigekennziffer in Arbeitsbereich eingefügt";
                case solsaBex.UndoAction.removed: return "Anzeigeskennziffer aus Arbeitsbereich entfernt";
                case solsaBex.UndoAction.edited: return "Anzeigeskennziffer geändert";
            }

            return "";
        }

        public solsaBex.isl_interface_UndoObject IF_DeepClone()
        {
            return caldero.SerializationTool.DeepClone(this);

        }

        /// <summary>
        /// Above 10000 triangles the user is asked first, because the undo-safe delete copies the
        /// whole horizon.
        /// </summary>
        public bool IF_CheckItemBeforeAddedToRecycleBin()
        {
            // The count includes unused triangles. Example: 10001 triangles ask first, 10000 do
            // not.
            if (GetTriangleList().Count > 10000)
            {
                if (garvotorMessageBox.ShowMessage("''DGM'' sehr groß. Das Löschen des Horizontes ''UNDO-sicher'' kann einige Zeit dauern."
                    + Environment.NewLine
                    + "Fortsetzen?") == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        public solsaBex.garvotor_interface_BaseUndoItem IF_CreateUndoItem(string comment, solsaBex.UndoAction action = solsaBex.UndoAction.unknown)
        {
            var retitem = new HorizonUndoItem(this, comment, action);
            // The undo item records whether the tree node is visible; without a node it keeps the
            // item's default.
            CommonDataObjectNode ObjectNode = dgmModuleInterface._Instance.GetHorizonNode(this);
            if (ObjectNode != null)
            {
                retitem.isVisible = ObjectNode.IsVisible;
            }

            return retitem;
        }

        /// <summary>
        /// Hilfsmethode zum Aufrufen der Standardmethode
        /// </summary>
        public lorlaZa.DrawDataBuffer IF_Undo_GetDrawDataBuffer()
        {
            return GetDrawDataBuffer();
        }

        /// <summary>
        /// Point option changes go to the local point options, all other changes to the horizon
        /// itself. A redraw follows only if the list is not empty.
        /// </summary>
        public void SetChangedObjectData(List<solsaBex.IGlobelDataTransferable> transferTools)
        {
            if (transferTools.Count == 0)
            {
                return;
            }

            foreach (solsaBex.IGlobelDataTransferable idttr in transferTools)
            {
                commonDataPointOptions.ChangedPointOptionTransfer findchange = idttr as commonDataPointOptions.ChangedPointOptionTransfer;
                if (findchange != null)
                {
                    findchange.SetChangedObjectDataTo(InternalPropertyData.LocalPointOptions);
                    continue;
                }
                // Every other transfer is applied to this horizon; a
                // ChangedObjectDataHorizonTransfer applies only the values set on it.
                idttr.SetChangedObjectDataTo(this);
            }

            IF_Redraw();
        }


        /// <summary>
        /// Returns a new empty list each time, so this horizon offers no sub-objects for global
        /// changes.
        /// </summary>
        public List<solsaBex.IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            var retlist = new List<solsaBex.IGlobalChangeable>();

            return retlist;
        }

        /// <summary>
        /// Carries a set of display changes to many horizons. Each setter also marks its value as
        /// set, so only the values actually given are applied and the rest stay as they are.
        /// </summary>
        public class ChangedObjectDataHorizonTransfer : solsaBex.IGlobelDataTransferable
        {
            #region Variables

            /// <summary>
            /// Each value has a flag that only its setter sets to true; nothing here resets it, so
            /// one transfer object applies the same values every time it is used.
            /// </summary>
            protected bool isSetDreieckfarbe;
            protected System.Drawing.Color _dreieckfarbe;

            protected bool isSetBruchkantefarbe;
            protected System.Drawing.Color _bruchantefarbe;

            protected bool isSetUmringfarbe;
            protected System.Drawing.Color _umringfarbe;

            protected bool isSetDisplayMode;
            protected dgmHorizonProperty.HorizonDisplayModeType _displayMode;

            protected bool isSetTriangleDataTextName;
            protected solsaBex.InterfaceOptionsGlobal.YesNoDef _triangleDataTextName;

            protected bool isSetTriangleDataTextSize;
            protected double _triangleDataTextSize;

            #endregion
            #region ctor/dtor

            public ChangedObjectDataHorizonTransfer()
            {
            }

            #endregion
            #region Properties

            /// <summary>
            /// These read-only flags let callers see which values a transfer carries.
            /// </summary>
            public bool IsSetDreieckfarbe
            {
                get { return isSetDreieckfarbe; }
            }
            public Color Dreieckfarbe
            {
                get { return _dreieckfarbe; }
                set { _dreieckfarbe = value; isSetDreieckfarbe = true; }
            }

            public bool IsSetBruchkantefarbe
            {
                get { return isSetBruchkantefarbe; }
            }
            public Color Bruchantefarbe
            {
                get { return _bruchantefarbe; }
                set { _bruchantefarbe = value; isSetBruchkantefarbe = true; }
            }

            public bool IsSetUmringfarbe
            {
                get { return isSetUmringfarbe; }
            }
            public Color Umringfarbe
            {
                get { return _umringfarbe; }
                set { _umringfarbe = value; isSetUmringfarbe = true; }
            }


            public bool IsSetDisplayMode
            {
                get { return isSetDisplayMode; }
            }
            public dgmHorizonProperty.HorizonDisplayModeType DisplayMode
            {
                get { return _displayMode; }
                set { _displayMode = value; isSetDisplayMode = true; }
            }

            public bool IsSetTriangleDataTextName
            {
                get { return isSetTriangleDataTextName; }
            }
            public solsaBex.InterfaceOptionsGlobal.YesNoDef TriangleDataTextName
            {
                get { return _triangleDataTextName; }
                set { _triangleDataTextName = value; isSetTriangleDataTextName = true; }
            }

            public bool IsSetTriangleDataTextSize
            {
                get { return isSetTriangleDataTextSize; }
            }
            public double TriangleDataTextSize
            {
                get { return _triangleDataTextSize; }
                set { _triangleDataTextSize = value; isSetTriangleDataTextSize = true; }
            }

            #endregion

            #region IGlobelDataTransferable Members

            /// <summary>
            /// Display-mode height, edge angle and contour settings are not part of this transfer.
            /// </summary>
            public void SetChangedObjectDataTo(solsaBex.IGlobalChangeable changeableObject)
            {
                // as gives null for any other type, and the method then returns without changing
                // anything.
                dgmHorizon dgmHorizonUpdate = changeableObject as dgmHorizon;
                if (dgmHorizonUpdate == null)
                {
                    return;
                }

                if (isSetDreieckfarbe) dgmHorizonUpdate.internalPropertyData.TriangleColor = _dreieckfarbe;
                if (isSetBruchkantefarbe) dgmHorizonUpdate.internalPropertyData.EdgeColor = _bruchantefarbe;
                if (isSetUmringfarbe) dgmHorizonUpdate.internalPropertyData.HullColor = _umringfarbe;
                if (isSetDisplayMode) dgmHorizonUpdate.internalPropertyData.HorizonDisplayMode = _displayMode;
                if (isSetTriangleDataTextName) dgmHorizonUpdate.internalPropertyData.TriangleDataTextName = _triangleDataTextName;
                if (isSetTriangleDataTextSize) dgmHorizonUpdate.internalPropertyData.TriangleDataTextSize = _triangleDataTextSize;
            }

            #endregion
        }

    }
}
