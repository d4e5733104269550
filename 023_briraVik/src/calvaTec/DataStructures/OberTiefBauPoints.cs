/*
 * Defines the vertex, line and profile types used by the calvaTec geometry objects: line vertices
 * that carry offset sub points and an optional label container, an embedded line built from such
 * vertices, a wrapper that fills that line from boolean contour results, and profile line and
 * station factories. Each type persists itself through DefineSerializationData, which first
 * negotiates a version with HandleVersion and then reads or writes its own fields before or after
 * delegating to the base class. The sub vertex comparer applies the base point comparison and then
 * compares its four offset and height values. Parent objects are assigned from outside: sub
 * vertices take theirs from the owning vertex in SetSubVertex, and a line's Reverse uses the
 * parent given through SetParent to rebuild and redraw it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using GeometrieManager;
using ixderen;
using torvaRel;
using solsaBex;
using galvoTo;
using lorlaZa;
using telsaLor;
using caldero;
using static jaldavex.UndoBaseSolution;

namespace calvaTec.DataStructures
{
    /// <summary>
    /// Line vertex that owns an ordered list of sub vertices, a lazily created label container and
    /// a reference to its parent object.
    /// </summary>
    [AllowReRegistrationGuid]
    public class gmVertex : CommonDataLineVertex, SerializationInterface, IParentObjects
    {
        /// <summary>
        /// Sub point derived from a gmVertex; SetSubVertex places it at a sideways offset in X/Y
        /// while it keeps the owning vertex's height.
        /// </summary>
        [AllowReRegistrationGuid]
        public class gmVertexSubVertex : CommonDataNamedPoint, isl_interface_property, InterfacePointBase, SerializationInterface
        {
            /// <summary>
            /// These four values are handed to the serializer by reference, so the same code writes
            /// them when saving and fills them when loading.
            /// </summary>
            private double offsetHeight;
            private double offsetWidth;
            private double osnapHeightValue;
            /// <summary>
            /// SetSubVertex fills this with the owning vertex's Z; data stored in version 5 does
            /// not contain it, so loading such data leaves the field unchanged.
            /// </summary>
            private double originalValueZ;
            public gmVertexSubVertex()
            {
            }

            /// <summary>
            /// Set by SetSubVertex to the owning vertex's parent; GetParentObjects yields it only
            /// when it is not null.
            /// </summary>
            public gmObjectBase ParentObject { get; set; }
            public double OffsetHeight
            {
                get
                {
                    return offsetHeight;
                }

                set
                {
                    offsetHeight = value;
                }
            }

            public double OffsetWidth
            {
                get
                {
                    return offsetWidth;
                }

                set
                {
                    offsetWidth = value;
                }
            }

            public double OsnapHeightValue
            {
                get
                {
                    return osnapHeightValue;
                }

                set
                {
                    osnapHeightValue = value;
                }
            }

            public double OriginalValueZ
            {
                get
                {
                    return this.originalValueZ;
                }

                set
                {
                    this.originalValueZ = value;
                }
            }

            /// <summary>
            /// True only for an object whose runtime type is exactly gmVertexSubVertex, so a
            /// derived class gets false unless it overrides this.
            /// </summary>
            protected override bool LoadedStateResponsibility
            {
                get { return GetType() == typeof(gmVertexSubVertex); }
            }

            /// <summary>
            /// Comparer returned by SerializationEqualityComparer; it adds the sub vertex fields to
            /// the base point comparison.
            /// </summary>
            protected class GmVertexSubVertexSerializationEquality : CommonDataNamedPointSerializationEquality,
                IEqualityComparer<CommonDataNamedPoint>,
                IEqualityComparer<gmVertexSubVertex>
            {
                public GmVertexSubVertexSerializationEquality()
                {
                }

                /// <summary>
                /// Uses the sub vertex comparison only when both arguments are sub vertices; any
                /// other pairing, including one null, falls back to the base point comparison.
                /// </summary>
                public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
                {
                    gmVertexSubVertex xo = x as gmVertexSubVertex;
                    if (xo != null)
                    {
                        gmVertexSubVertex yo = y as gmVertexSubVertex;
                        if (yo != null)
                        {
                            return Equals(xo, yo);
                        }
                    }

                    return base.Equals(x, y);
                }

                /// <summary>
                /// The base comparison runs first and can reject at once; the doubles are then
                /// compared exactly, so 1.0 and 1.0000001 count as different.
                /// </summary>
                public virtual bool Equals(gmVertexSubVertex x, gmVertexSubVertex y)
                {
                    if (!base.Equals((CommonDataNamedPoint)x, (CommonDataNamedPoint)y))
                        return false;

                    if (x.offsetHeight != y.offsetHeight)
                        return false;

                    if (x.offsetWidth != y.offsetWidth)
                        return false;

                    if (x.osnapHeightValue != y.osnapHeightValue)
                        return false;

                    if (x.originalValueZ != y.originalValueZ)
                        return false;

                    return true;
                }


                /// <summary>
                /// The hash comes only from the GUID of the object's ID, not from the compared
                /// values.
                /// </summary>
                public virtual int GetHashCode(gmVertexSubVertex obj)
                {
                    return obj.GetID().GetGUID().GetHashCode();
                }
            }


            public override void DefineSerializationData(SerializationCallback cb)
            {
                // Versions 8 and 6 write the same layout: four doubles, then the base data.
                // Version 5 has no originalValueZ. Version 7 and any version not listed here go
                // through LocalDefineSerializationDataWithoutVersion, and in those cases
                // base.DefineSerializationData is not called from this method.
                cb.HandleVersion(8);
                if (cb.SerializationVersion == 8)
                {
                    cb.AddDouble(ref offsetHeight);
                    cb.AddDouble(ref offsetWidth);
                    cb.AddDouble(ref osnapHeightValue);
                    cb.AddDouble(ref originalValueZ);

                    base.DefineSerializationData(cb);
                }
                else if (cb.SerializationVersion == 7)
                {
                    LocalDefineSerializationDataWithoutVersion(cb);
                }
                else if (cb.SerializationVersion == 6)
                {
                    cb.AddDouble(ref offsetHeight);
                    cb.AddDouble(ref offsetWidth);
                    cb.AddDouble(ref osnapHeightValue);
                    cb.AddDouble(ref originalValueZ);

                    base.DefineSerializationData(cb);
                }
                else if (cb.SerializationVersion == 5)
                {
                    cb.AddDouble(ref offsetHeight);
                    cb.AddDouble(ref offsetWidth);
                    cb.AddDouble(ref osnapHeightValue);                

                    base.DefineSerializationData(cb);
                }
                else
                    LocalDefineSerializationDataWithoutVersion(cb);
            }

            /// <summary>
            /// Fixed German selection text built around the point name, e.g. Name "A1" gives
            /// "Unterbautenpunkt A1 Selektiert".
            /// </summary>
            public override string IF_GetSelectionText()
            {
                return "Unterbautenpunkt " + Name + " Selektiert";
            }


            /// <summary>
            /// Wraps a fresh snapshot of this point's values for the property display.
            /// </summary>
            public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
            {
                return graphicInteractivePropertyData.
                    Create(new PropertyDataSubVertex(this));
            }

            /// <summary>
            /// Property grid snapshot of a sub vertex, with the offsets under category "Daten" and
            /// the coordinates under "Geometrie".
            /// </summary>
            [DefaultProperty("")]
            public class PropertyDataSubVertex : graphicInteractivePropertyDataBase
            {   
                public double _offsetHeight = 0;
                public double _offsetWidth = 0;
                public double _x = 0;
                public double _y = 0;
                public double _z = 0;


                /// <summary>
                /// Copies the values once; the setters shown change only this object's fields and
                /// do not write back to the vertex.
                /// </summary>
                public PropertyDataSubVertex(gmVertexSubVertex vertex)
                {
                    this.OffsetHeight = vertex.offsetHeight;
                    this.OffsetWidth = vertex.offsetWidth;

                    XCoord = vertex.X;
                    YCoord = vertex.Y;
                    ZCoord = vertex.Z;
                }

                
                [System.ComponentModel.Description("der Höhenoffset zum Basispunkt")]
                [System.ComponentModel.DisplayName("Offset Höhe")]
                [System.ComponentModel.Category("Daten")]
                public double OffsetHeight
                {
                    get { return _offsetHeight; }
                    set { _offsetHeight = value; }
                }
                [System.ComponentModel.Description("der Seitenoffset zum Basispunkt")]
                [System.ComponentModel.DisplayName("Offset Breite")]
                [System.ComponentModel.Category("Daten")]
                public double OffsetWidth
                {
                    get { return _offsetWidth; }
                    set { _offsetWidth = value; }
                }

                /// <summary>
                /// die X-Koordinate
                /// </summary>
                [Description("die berechnete X-Koordinate"), Category("Geometrie"),
                DisplayName("X")]
                public double XCoord
                {
                    get { return _x; }
                    set
                    {
                        _x = value;
                    }
                }

                /// <summary>
                /// die Y-Koordinate
                /// </summary>
                [Description("die berechnete Y-Koordinate"), Category("Geometrie"),
                DisplayName("Y")]
                public double YCoord
                {
                    get { return _y; }
                    set
                    {
                        _y = value;
                    }
                }

                /// <summary>
                /// die Z-Koordinate
                /// </summary>
                [Category("Geometrie"),
                DisplayName("Z"), Description("die berechnete Z-Koordinate")]
                public double ZCoord
                {
                    get { return _z; }
                    set
                    {
                        _z = value;
                    }
                }
            }

            /// <summary>
            /// A new comparer instance is created on every read of this property.
            /// </summary>
            public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer { get { return new GmVertexSubVertexSerializationEquality(); } }

            /// <summary>
            /// Yields nothing when no parent is set, unlike gmVertex.GetParentObjects, which also
            /// yields a null parent.
            /// </summary>
            public override IEnumerable<object> GetParentObjects()
            {
                if (ParentObject != null)
                    yield return ParentObject;
            }
        }


        /// <summary>
        /// Comparer for gmVertex; each base overload forwards to the gmVertex comparison when both
        /// arguments are gmVertex instances.
        /// </summary>
        protected class GmVertexSerializationEquality : CommonDataLineVertexSerializationEquality,
            IEqualityComparer<CommonDataNamedPoint>,
            IEqualityComparer<CommonDataPointLink>,
            IEqualityComparer<CommonDataLineVertex>,
            IEqualityComparer<gmVertex>
        {
            public GmVertexSerializationEquality()
            {
            }

            /// <summary>
            /// Mixed pairs, for example a gmVertex and a plain named point, go to the base
            /// comparison.
            /// </summary>
            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                gmVertex xo = x as gmVertex;
                if (xo != null)
                {
                    gmVertex yo = y as gmVertex;
                    if (yo != null)
                    {
                        return Equals(xo, yo);
                    }
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                gmVertex xo = x as gmVertex;
                if (xo != null)
                {
                    gmVertex yo = y as gmVertex;
                    if (yo != null)
                    {
                        return Equals(xo, yo);
                    }
                }

                return base.Equals(x, y);
            }

            public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                gmVertex xo = x as gmVertex;
                if (xo != null)
                {
                    gmVertex yo = y as gmVertex;
                    if (yo != null)
                    {
                        return Equals(xo, yo);
                    }
                }

                return base.Equals(x, y);
            }

            /// <summary>
            /// The line vertex comparison runs first; if it reports a difference the result is
            /// false without looking further.
            /// </summary>
            public bool Equals(gmVertex x, gmVertex y)
            {
                if (!base.Equals((CommonDataLineVertex)x, (CommonDataLineVertex)y))
                    return false;

                bool rc = true;
                foreach (gmVertexSubVertex subvertex in x.subVertexList)
                {
                }

                return rc;
            }


            /// <summary>
            /// Hash is taken from the ID's GUID, the same scheme used for sub vertices.
            /// </summary>
            public virtual int GetHashCode(gmVertex obj)
            {
                return obj.GetID().GetGUID().GetHashCode();
            }
        }

        /// <summary>
        /// Stays null until GetOrCreateLabelContainer is called or version 2 data is loaded;
        /// version 2 may also store null here.
        /// </summary>
        private LabelContainer _labelContainer = null;
        private gmObjectBase _parentObject = null;
        /// <summary>
        /// Ordered sub vertices; index 0 is the first sub point, later indices are the extra ones
        /// created by SetSubVertex.
        /// </summary>
        private List<gmVertexSubVertex> subVertexList = new List<gmVertexSubVertex>();

        public gmVertex()
        {

        }

        /// <summary>
        /// Copies only position, name and code; radius, links and sub vertices of the source are
        /// not taken over.
        /// </summary>
        public gmVertex(CommonDataNamedPoint point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
            Name = point.Name;
            Code = point.Code;
        }

        public gmVertex(double xc, double yc, double zc, double radius, string name, string code)
        {
            X = xc;
            Y = yc;
            Z = zc;
            Radius = radius;
            Name = name;
            Code = code;
        }

        public gmObjectBase ParentObject
        {
            get
            {
                return _parentObject;
            }
            set
            {
                _parentObject = value;
            }
        }

        /// <summary>
        /// A new comparer instance is created on every read.
        /// </summary>
        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer { get { return new GmVertexSerializationEquality(); } }

        /// <summary>
        /// True only when the runtime type is exactly gmVertex.
        /// </summary>
        protected override bool LoadedStateResponsibility { get { return GetType() == typeof(gmVertex); } }

        /// <summary>
        /// The prefix depends on the vertex's place in its line: start vertex wins over end vertex,
        /// and any other vertex is labeled as an intermediate point. Without a parent only the
        /// unknown object text is used.
        /// </summary>
        public override string IF_GetSelectionText()
        {
            StringBuilder sb = new StringBuilder();
            if (ParentObject == null)
                sb.Append("[Unbekanntem Objekt] ");
            else
            if (IsLineStartVertex() == true)
                sb.Append("[StartPunkt] " + ParentObject.ToString());
            else
            if (IsLineEndVertex() == true)
                sb.Append("[EndPunkt] " + ParentObject.ToString());
            else
                sb.Append("[Zwischenpunkt] " + ParentObject.ToString());

            // When the point option asks for link info, each linked object's name follows on its
            // own line.
            if (CommonDataNamedPoint.CurrentOptionData.PointDataTextLinkInfo == commonDataPointOptions.YesNoDef.ja)
            {
                foreach (LinkedObjectWrapper link in GetObjectLinks())
                {
                    sb.Append(Environment.NewLine);
                    sb.Append(CommonDataPointLink.GetLinkName(link));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// May return null; callers that need a container use GetOrCreateLabelContainer.
        /// </summary>
        public LabelContainer GetLabelContainer()
        {
            return _labelContainer;
        }

        /// <summary>
        /// Always yields exactly one element, which is null when no parent is set.
        /// </summary>
        public override IEnumerable<object> GetParentObjects()
        {
            yield return _parentObject;
        }

        public LabelContainer GetOrCreateLabelContainer()
        {
            if (_labelContainer == null)  // Wenn nicht vorhanden,
            {
                _labelContainer = new LabelContainer();
            }

            return _labelContainer;
        }


        /// <summary>
        /// Version 2 stores sub vertices and the nullable label container, version 1 only sub
        /// vertices, and any other version adds nothing here; the base data is handled afterwards
        /// in every case.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(subVertexList);
                // The result is assigned back because on load the container is a new object or
                // null.
                _labelContainer = cb.AddObjectNullable(_labelContainer);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(subVertexList);                
            }

            base.DefineSerializationData(cb);
        }

        public override CommonDataLineVertex CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base copy is not a gmVertex;
        /// CallCreateVertex below supplies gmVertex instances.
        /// </summary>
        public override CommonDataLineVertex CreateCopy(CommonDataNamedLine parentLine)
        {
            return (gmVertex)base.CreateCopy(parentLine);
        }

        public override CommonDataLineVertex CallCreateVertex()
        {
            return new gmVertex();
        }


        /// <summary>
        /// Returns the live list, so changes made by callers act on this vertex directly.
        /// </summary>
        public List<gmVertexSubVertex> SubVertexList
        {
            get
            {
                return subVertexList;
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the list is empty; GetLastSubVertex behaves the
        /// same way.
        /// </summary>
        public gmVertexSubVertex GetFirstSubVertex()
        {
            return subVertexList[0];
        }

        public gmVertexSubVertex GetLastSubVertex()
        {
            return subVertexList[subVertexList.Count - 1];
        }

        /// <summary>
        /// Updates or creates the sub vertex for one sub line: its width offset comes from the sub
        /// line, its X/Y from the given point, and its Z and original Z from this vertex.
        /// </summary>
        public void SetSubVertex(gmObjectLine.SubLineDef subline, int index, GeoPoint point)
        {
            gmVertexSubVertex subVertex = null;

            // An index at or past the end does not insert at that index: the new sub vertex is
            // appended, so index 3 on a list of one element fills position 1.
            if (index < SubVertexList.Count)
            {
                subVertex = SubVertexList[index];
            }

            if (subVertex == null)
            {
                subVertex = new gmVertexSubVertex();
                SubVertexList.Add(subVertex);
            }

            subVertex.OffsetWidth = subline.LineOffset;
            // The height offset is reset on every call, and Z is this vertex's Z, not point.Z.
            subVertex.OffsetHeight = 0;
            subVertex.OriginalValueZ = Z;

            subVertex.X = point.X;
            subVertex.Y = point.Y;
            subVertex.Z = Z;

            // Naming follows the index: for a vertex "P1", index 0 yields "P1_sv" and any other
            // index yields "P1_svex".
            if (index == 0)
                subVertex.Name = Name + "_sv";
            else
                subVertex.Name = Name + "_svex";

            subVertex.ParentObject = ParentObject;
        }
    }

    /// <summary>
    /// Holds a GUID based link to a line vertex and hands it back through GetOriginal.
    /// </summary>
    public class gmVertexLinkGUID : BaseClassGUIDLink
    {
        public gmVertexLinkGUID(CommonDataLineVertex original)
        {
            SetLink(original);
        }

        /// <summary>
        /// The cast throws if the link resolves to an object that is not a CommonDataLineVertex.
        /// </summary>
        public CommonDataLineVertex GetOriginal()
        {
            return (CommonDataLineVertex)GetLink();
        }
    }

    /// <summary>
    /// Line embedded in a geometry object whose vertices are gmVertex instances.
    /// </summary>
    [AllowReRegistrationGuid]    
    public class gmGeometricLine : CommonDataNamedLine, SerializationInterface, IFInteractiveFunction
    {
        /// <summary>
        /// Read by IFUpdateData; Reverse uses the private field set by SetParent, so the two
        /// references are assigned separately.
        /// </summary>
        public gmObjectBase ParentObject = null;
        private gmObjectBase _parentObject;

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public gmGeometricLine()
        {
        }

        /// <summary>
        /// Wraps each source vertex in a new gmVertex, which takes over its position, name and
        /// code.
        /// </summary>
        public gmGeometricLine(CommonDataNamedLine line)
        {
            foreach (CommonDataLineVertex point in line.VertexList)
            {                
                VertexList.Add(new gmVertex(point));
            }
        }

        /// <summary>
        /// Abspeicherung & Wiederherstellung der Daten.
        /// </summary>
        /// <param name="cb">Bei saveModus=true wird in den Buffer gesichert, im
        /// false-Fall werden die Daten wiederhergestellt.</param>     
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public override CommonDataNamedLine CallCreateLine()
        {
            return new gmGeometricLine();
        }

        public override CommonDataLineVertex CallCreateVertex()
        {
            return new gmVertex();
        }

        /// <summary>
        /// Methode haengt die Punktdaten vom Uebergabeobjekt an.
        /// </summary>
        /// <param name="other">das Ursprungsobjekt</param>
        public void SetByLine(CommonDataNamedLine other)
        {
            // insert points of result line
            VertexList.AddRange(other.VertexList);            
        }

        /// <summary>
        /// Setzt das Mutterobjekt.
        /// </summary>
        /// <param name="parent">das Mutterobjekt</param>
        public void SetParent(gmObjectBase parent)
        {
            // Only Reverse reads this field.
            _parentObject = parent;
        }


        /// <summary>
        /// After the base reversal the parent is rebuilt first, then temporary and dragging
        /// graphics are cleared and the parent is highlighted again, so the display matches the new
        /// vertex order; without a parent only the vertex order changes.
        /// </summary>
        public override void Reverse()
        {
            base.Reverse();

            if (_parentObject != null)
            {
                _parentObject.BuildObjectData();                
                gmModuleInterface._Instance.GC.ClearTempAndDraggingData();
                baseModuleInterface.GI.TGL.ClearAndHighlightObject(_parentObject);
            }
        }

        /// <summary>
        /// Always reports the line as embedded in another object.
        /// </summary>
        public override bool IsEmbeddedLine
        {
            get { return true; }
        }

        /// <summary>
        /// Does nothing when the public ParentObject is null.
        /// </summary>
        public void IFUpdateData(InteractiveObjectData data)
        {
            ParentObject?.IFUpdateData(data);
        }

        /// <summary>
        /// Builds a new line from a copy in which arcs are replaced according to angleRad; each
        /// resulting point is turned into a fresh gmVertex through SetData, and the new line has no
        /// parent set.
        /// </summary>
        public gmGeometricLine WithoutArcs(double angleRad)
        {
            gmGeometricLine rc = new gmGeometricLine();
            rc.VertexList.AddRange(this.CreateCopyWithoutArcs(angleRad, false).VertexList.Select((p) =>
            {
                gmVertex vertex = new gmVertex();
                vertex.SetData(p);
                return vertex;
            }));

            return rc;
        }
    }

    /// <summary>
    /// Holder of one gmGeometricLine that serializes it, cleans it and fills it from boolean
    /// contour results.
    /// </summary>
    public class gmInternalLine : SerializationInterface
    {        
        private gmGeometricLine _commonLineObject = new gmGeometricLine();

        public gmInternalLine()
        {
            
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);            
            // The line object is passed to AddObject under version 1.
            SerializationInterface helper = cb.AddObject(CommonLineObject);
        }       

        public gmGeometricLine CommonLineObject
        {
            get
            {
                return _commonLineObject;
            }
            set
            {
                _commonLineObject = value;
            }
        }
        
        public void Clear()
        {
            CommonLineObject.Clear();
        }


        /// <summary>
        /// Vertices closer than the 0.002 tolerance are merged first, then segments are cleared by
        /// angle.
        /// </summary>
        public void CheckAndClearLineData()
        {
            CommonLineObject.RemoveDoubleVertices(true, 0.002);
            CommonLineObject.ClearSegmentsByAngle();
        }

        /// <summary>
        /// Create vertices in specified line from parent object.
        /// </summary>
        public void AddPointsByBooleanVertices(gmObjectBase gmobj, List<GeoToolBoolean2D.ResultContourContainer.ResultVertex> vertices)
        {
            // Each result vertex becomes a new point at the end of the line; the cast holds
            // because gmGeometricLine creates gmVertex instances.
            foreach (var vertex in vertices)
            {
                gmVertex newVertex = (gmVertex)CommonLineObject.AddPoint(vertex.X, vertex.Y, vertex.Z, vertex.Radius);

                bool generateExtended = true;
                if (vertex.CurveSegment != null)
                {
                    // Name and code come from the start vertex of the original curve segment when
                    // that is a gmVertex.
                    if (vertex.CurveSegment.ParentCurve.OriginalCurveSegment.StartVertex is gmVertex startVertexOrg)
                    {
                        // Adapt current data
                        newVertex.Name = startVertexOrg.Name;
                        newVertex.Code = startVertexOrg.Code;
                        
                        // Slope data is only inherited when OffsetZ is below half of Z: with Z 10,
                        // OffsetZ 3 copies the slopes, while OffsetZ 6 keeps the copied name and
                        // code but gets default slopes.
                        if (vertex.OffsetZ < vertex.Z/2)
                        {
                            newVertex.SlopeAngleType = startVertexOrg.SlopeAngleType;
                            newVertex.UseSlopeAngle = startVertexOrg.UseSlopeAngle;

                            foreach (var item in startVertexOrg.SlopeContainerList)
                            {
                                // Each slope container is copied, so the new vertex does not share
                                // container objects with the original.
                                newVertex.SlopeContainerList.Add(item.IF_CreateCopy());
                            }
                            generateExtended = false;
                        }
                    }
                }
                
                // Default slopes: no slope angle, the ChangeAngle2Half type, and one container
                // with angle 0 and offset 0 for each Schicht of every layer in the parent object's
                // layer list.
                if (generateExtended)
                {
                    newVertex.UseSlopeAngle = false;
                    newVertex.SlopeAngleType = VertexDefinition.SlopeAngleTypeDef.ChangeAngle2Half;

                    foreach (var layerItem in gmobj.LayerMacroObject.LayerList)
                    {
                        foreach (var item in layerItem.InternalLayerDef.IF_GetSchichten())
                        {
                            gmLayerSlopeContainer slopeContainer = new gmLayerSlopeContainer(item);
                            slopeContainer.SlopeAngle = 0;
                            slopeContainer.SlopeOffset = 0;
                            newVertex.SlopeContainerList.Add(slopeContainer);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Gives the line and its contents new GUIDs, as needed when a copy must not share
        /// identities with its source.
        /// </summary>
        internal virtual void SetAllGuidsNew()
        {
            CommonLineObject.SetAllGuidsNew();
        }
        
        /// <summary>
        /// These members forward to the contained line so that links and undo data cover its
        /// vertices.
        /// </summary>
        public IEnumerable<object> GetLinkedObjects(LinkedObjectsType linkedObjectsType)
        {            
            return CommonLineObject.GetLinkedObjects(linkedObjectsType);
        }

        public IEnumerable<LinkedObjectWrapper> GetObjectLinks()
        {
            return CommonLineObject.GetObjectLinks();
        }
        
        public void SaveUndoData(UndoObjectWrapper wrapper)
        {
            CommonLineObject.SaveUndoData(wrapper);
        }
    }


    /// <summary>
    /// Profile line over a gmGeometricLine whose factory methods create GMProfileGeometricLine and
    /// its station type.
    /// </summary>
    public class GMProfileGeometricLine : CommonDataProfileLine
    {
        public GMProfileGeometricLine(gmGeometricLine originalLine) : base(originalLine) { }

        public override CommonDataProfileLine CallCreateProfileLine(CommonDataNamedLine originalLine)
        {
            // The cast throws InvalidCastException when the original line is not a
            // gmGeometricLine.
            return new GMProfileGeometricLine((gmGeometricLine)originalLine);
        }

        public override CommonDataProfileLineStation CallCreateStation()
        {
            return new GMProfileGeometricLineStation();
        }

        public override CommonDataProfileLineStation CallCreateStation(double stationValue)
        {
            return new GMProfileGeometricLineStation(this, stationValue);
        }        
    }

    public class GMProfileGeometricLineStation : CommonDataProfileLineStation
    {
        // Change log
        // ----------
        // V1: GMProfileGeometricLineStation

        public GMProfileGeometricLineStation() { }
        /// <summary>
        /// Station at the given value along its parent profile line; the parameterless constructor
        /// leaves both unset for loading.
        /// </summary>
        public GMProfileGeometricLineStation(CommonDataProfileLine parentLine, double stationValue) : base(parentLine, stationValue) { }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 adds no own fields, so only the base station data follows.
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public override CommonDataBaseStation CallCreateStation()
        {
            return new GMProfileGeometricLineStation();
        }
    }
}
