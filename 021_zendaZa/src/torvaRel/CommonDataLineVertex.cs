/*
 * Represents one vertex of a named line: a linked point that also carries an arc radius, a
 * solid-or-gap segment type, a description, construction and edge types, and a back reference to
 * its parent line. When an end vertex of a closed line changes, UpdateClosedLineVertices copies
 * its position to the opposite end; both the property editor's SaveChanges and the interactive
 * state object call it. Versioned serialization handles the vertex fields before the base point
 * data, and a nested comparer checks those same fields for serialization equality. Copies are
 * created through the virtual CallCreateVertex so subclasses keep their type. Drawing covers
 * display lists, highlight mode and direct canvas output.
 */
using telsaLor;
using solsaBex;
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using solvino;
using solvino.drareTra;
using lorlaZa;
using fennoNor;
using galnono;

namespace torvaRel
{
    /// <summary>
    /// Adds line-specific data to the linked point of CommonDataPointLink. ParentLine decides
    /// whether the end-vertex and closed-line logic below applies at all.
    /// </summary>
    public class CommonDataLineVertex : CommonDataPointLink, isl_interface_commonDataNamedLineVertex, IFGeometricCurveVertex
    {
        public enum SegmentTypeDef
        {
            Solid,
            Gap
        }
        /// <summary>
        /// A nonzero value makes the vertex an arc vertex (see IsArc). Transform passes it by ref
        /// to TransformLength, so it scales as a length rather than as a coordinate.
        /// </summary>
        protected double radius;
        string description = "";


        /// <summary>
        /// Exposed through EdgeType. Unlike _constructionType, it is not written by
        /// DefineSerializationData, not copied by CopyBaseVertexDataTo and not compared by the
        /// serialization comparer.
        /// </summary>
        VertexDefinition.EdgeType _edgeType;
        VertexDefinition.ConstructionType _constructionType;
        SegmentTypeDef segmentType = SegmentTypeDef.Solid; 

        public CommonDataLineVertex()
        {

        }

        /// <summary>
        /// No vertex fields are set here, so radius stays 0 and the segment type stays Solid;
        /// everything else comes from the base constructor.
        /// </summary>
        public CommonDataLineVertex(CommonDataNamedPoint original) : base(original)
        {

        }

        /// <summary>
        /// Takes only the coordinates. Radius, segment type, description and ParentLine keep their
        /// defaults.
        /// </summary>
        public CommonDataLineVertex(zalroRia.TriangulationPoint point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        public CommonDataLineVertex(solsaBex.InterfacePointBase point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }


        /// <summary>
        /// Back reference to the owning line. Null means a free vertex, which is never a start or
        /// end vertex and never takes part in closed-line syncing.
        /// </summary>
        public CommonDataNamedLine ParentLine { get; set; }

        /// <summary>
        /// Codes of the vertices on the upper and lower edge of a wall face (027).
        /// </summary>
        public const string ObereOSberKante = "OK";
        public const string UntereOSberKante = "UK";

        /// <summary>
        /// Set for vertices that are cut points, and for cut points meant for DXF only.
        /// </summary>
        public bool isCutPoint { get; set; }
        public bool isForDxf { get; set; }

        /// <summary>
        /// Yields a state only for a vertex that has a parent line, because InteractiveObjectState
        /// reads ParentLine.IsClosed() in its constructor and would fail on null.
        /// </summary>
        public override IEnumerable<IInteractiveObjectState> GetInteractiveObjectState()
        {
            var parentLine = ParentLine;
            if (parentLine != null)
            {
                yield return new InteractiveObjectState(this);
            }

        }

        /// <summary>
        /// With a parent line, the line itself removes the links of its end vertices. A free vertex
        /// only drops its own link and clears its name.
        /// </summary>
        public void RemoveEndVerticesLinks()
        {
            if (ParentLine != null)
            {
                ParentLine.RemoveEndVerticesLinks();
            }
            else
            {
                RemoveLink();
                SetName(string.Empty);
            }
        }


        /// <summary>
        /// The label starts with the height Z, formatted with garvotorFormat at precision 3. The
        /// parent line and group are then added, and, when PointDataTextLinkInfo is ja, one extra
        /// line is appended for each linked object name.
        /// </summary>
        public override string IF_GetSelectionText()
        {
            StringBuilder build = new StringBuilder("Höhe : " + garvotorFormat.format(Z, 3) + "]");
            if (ParentLine == null)
                build.Append("]");
            else
            {
                // There are four cases: no parent line; a line without a group, whose name is
                // shown only if non-empty; a grouped line with an empty name, which shows the
                // group only; and a grouped line with a name, which shows both.
                if (ParentLine.ParentLinegroup == null)
                {
                    if (ParentLine.Name.Length == 0)
                        build.Append("]");
                    else
                        build.Append(" [Lage: " + ParentLine.Name + "]");
                }
                else
                {
                    if (ParentLine.Name.Length == 0)
                        build.Append(" [Gruppe: " + ParentLine.ParentLinegroup.Name + "]");
                    else
                        build.Append(" [Lage: " + ParentLine.Name + ", Gruppe: "
                            + ParentLine.ParentLinegroup.Name + "]");
                }
            }
            
            // wenn erweiterte Infos ausgewertet werden sollen
            if(CurrentOptionData.PointDataTextLinkInfo == commonDataPointOptions.YesNoDef.ja)
                foreach (LinkedObjectWrapper linkedObject in GetObjectLinks())
                {
                    build.Append(Environment.NewLine);
                    build.Append(GetLinkName(linkedObject));
                }
            return build.ToString();
        }

        /// <summary>
        /// Always yields exactly one item, which is null for a free vertex.
        /// </summary>
        public override IEnumerable<object> GetParentObjects()
        {
            var parentLine = ParentLine;
            yield return parentLine;
        }
        /// <summary>
        /// Compares this vertex with the line's first vertex using ==. Returns false when there is
        /// no parent line.
        /// </summary>
        public bool IsLineStartVertex()
        {
            if (ParentLine != null)
                return ParentLine.GetFirstVertex() == this;
            else
                return false;
        }
        public bool IsLineEndVertex()
        {
            if (ParentLine != null)
                return ParentLine.GetLastVertex() == this;
            else
                return false;
        }
        /// <summary>
        /// True for either end. On a line with a single vertex, both tests match.
        /// </summary>
        public bool IsLineStartOrEndVertex()
        {
            if(IsLineStartVertex())
                return true;
            else if (IsLineEndVertex())
                return true;
            else
                return false;

        }
        /// <summary>
        /// Whichever end of the line this vertex is gets its coordinates copied to the opposite
        /// end, and that twin then pushes its position to objects linked to it. The method itself
        /// does not check IsClosed, so callers must. Middle vertices and free vertices change
        /// nothing.
        /// </summary>
        public void UpdateClosedLineVertices()
        {
            if (IsLineStartVertex())
            {
                ParentLine.VertexList.Last().SetCoord3D(ParentLine.GetFirstVertex());
                ParentLine.VertexList.Last().SetCoordinatesToObjectsWithLinkTo(false);
            }
            else if (IsLineEndVertex())
            {
                ParentLine.VertexList.First().SetCoord3D(ParentLine.GetLastVertex());
                ParentLine.VertexList.First().SetCoordinatesToObjectsWithLinkTo(false);
            }
        }

        /// <summary>
        /// Radius and ConstructionType are copied only when the source is also a line vertex.
        /// Segment type and description are left as they are in both cases.
        /// </summary>
        public override void SetData(CommonDataNamedPoint original)
        {
            base.SetData(original);
            if (original is CommonDataLineVertex v)
            {
                Radius = v.Radius;
                ConstructionType = v.ConstructionType;
            }

        }

        /// <summary>
        /// Returns a new comparer on every access. The comparer adds radius, segment type,
        /// description and construction type to the base link comparison.
        /// </summary>
        public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
        {
            get { return new CommonDataLineVertexSerializationEquality(); }
        }

        public solsaBex.IFGeometricVertex IFGetVertexData()
        {
            return this;
        }

        public solsaBex.IFGeometricCurveVertex IFGetCurveVertexData()
        {
            return this;
        }






        /// <summary>
        /// X, Y and Z are tab-separated, each formatted at precision 3. Linked object names are
        /// appended under the same option that IF_GetSelectionText uses.
        /// </summary>
        public override string ToString()
        {
            StringBuilder build = new StringBuilder("[Punktname : " + garvotorFormat.format(X, 3) + "\t" + garvotorFormat.format(Y, 3)
                + "\t" + garvotorFormat.format(Z, 3));
            // wenn erweiterte Infos ausgewertet werden sollen
            if (CurrentOptionData.PointDataTextLinkInfo == commonDataPointOptions.YesNoDef.ja)
                foreach (LinkedObjectWrapper linkedObject in GetObjectLinks())
                {
                    build.Append(Environment.NewLine);
                    build.Append(GetLinkName(linkedObject));
                }
            return build.ToString();
        }

        /// <summary>
        /// Position, the base rotation field and radius are all passed through the same transform,
        /// so an arc radius follows any length change of the geometry.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            transform.Transform(this);
            transform.TransformRotation(ref rotation);
            transform.TransformLength(ref radius);
        }

        public override void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
        }

        /// <summary>
        /// Version 4 is written. On read, each branch reads the fields of its layout: version 4 has
        /// radius, segment type, description and construction type; 3 lacks construction type; 2
        /// has radius and segment type; anything lower has radius only. Fields absent from older
        /// data keep their current values. Vertex fields come before the base data, so adding a
        /// field needs a new version number and a new branch, keeping this order.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(4);
            if (cb.SerializationVersion == 4)
            {
                radius = cb.AddDouble(radius);
                segmentType = (SegmentTypeDef)cb.AddEnum((Int32)segmentType);
                cb.AddString(ref description);
                _constructionType = (VertexDefinition.ConstructionType)cb.AddEnum((Int32)_constructionType);
            }
            else if (cb.SerializationVersion == 3)
            {
                radius = cb.AddDouble(radius);
                segmentType = (SegmentTypeDef)cb.AddEnum((Int32)segmentType);
                cb.AddString(ref description);
            }
            else if (cb.SerializationVersion == 2)
            {
                radius = cb.AddDouble(radius);
                segmentType = (SegmentTypeDef)cb.AddEnum((Int32)segmentType);
            }
            else
            {
                radius = cb.AddDouble(radius);
            }
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// True only when the runtime type is exactly CommonDataLineVertex; every subclass gets
        /// false.
        /// </summary>
        protected override bool LoadedStateResponsibility
        {
            get
            {
                return GetType() == typeof(CommonDataLineVertex);
            }
        }

        public virtual CommonDataLineVertex CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// The instance comes from the virtual CallCreateVertex so a subclass gets a copy of its
        /// own type. It is then filled through CopyBaseVertexDataTo, so fields a subclass adds must
        /// be copied by its own override.
        /// </summary>
        public virtual CommonDataLineVertex CreateCopy(CommonDataNamedLine parentLine)
        {
            CommonDataLineVertex result = CallCreateVertex();
            CopyBaseVertexDataTo(result);
            return result;
        }

        /// <summary>
        /// Copies coordinates, name, code, radius, segment type, description, and construction and
        /// slope settings. Each slope container is duplicated with IF_CreateCopy and appended, so
        /// containers the target already holds remain. Links, ParentLine and EdgeType are not
        /// copied.
        /// </summary>
        public void CopyBaseVertexDataTo(CommonDataLineVertex newVertex)
        {
            newVertex.X = X;
            newVertex.Y = Y;
            newVertex.Z = Z;
            newVertex.Name = Name;
            newVertex.Radius = Radius;
            newVertex.SegmentType = SegmentType;
            newVertex.Description = Description;
            newVertex.Code= Code;
            newVertex.ConstructionType=ConstructionType;
            newVertex.UseSlopeAngle=UseSlopeAngle;
            newVertex.SlopeAngleType=SlopeAngleType;
            foreach(solsaBex.garvotor_interface_gmLayerSlopeContainer container in SlopeContainerList)
            {
                newVertex.SlopeContainerList.Add(container.IF_CreateCopy());
            }
        }

        /// <summary>
        /// Factory hook that subclasses override so that CreateCopy returns their type.
        /// </summary>
        public virtual CommonDataLineVertex CallCreateVertex()
        {
            return new CommonDataLineVertex();
        }

        /// <summary>
        /// True only when the station's original link resolves to this vertex and height, radius
        /// and description all match exactly. Doubles are compared with ==, so a station height of
        /// 10.0 against a Z of 10.0000001 counts as different.
        /// </summary>
        public virtual bool EqualsStation(CommonDataProfileLineStation station)
        {
            if (station.OriginalLink.GetOriginal().Equals(this))
            {
                if (station.Height == Z)
                {
                    if (station.Radius == Radius)
                    {
                        if (station.Description == Description)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false and changes nothing when the station already matches. Otherwise it removes
        /// the vertex's link, then takes Z, radius and description from the station and returns
        /// true. X and Y are not changed.
        /// </summary>
        public virtual bool ApplyDataFromStation(CommonDataProfileLineStation station)
        {
            if (EqualsStation(station))
                return false;
            RemoveLink();
            Z = station.Height;
            Radius = station.Radius;
            Description = station.Description;
            return true;
        }

        public double Radius { get => radius; set => radius = value; }
        public VertexDefinition.EdgeType EdgeType { get => _edgeType; set => _edgeType = value; }
        public VertexDefinition.ConstructionType ConstructionType { get => _constructionType; set => _constructionType = value; }
        public SegmentTypeDef SegmentType { get => segmentType; set => segmentType = value; }
        public string Description { get => description; set => description = value; }

        /// <summary>
        /// Any nonzero radius, positive or negative, marks an arc; exactly 0 marks a straight
        /// vertex.
        /// </summary>
        public bool IsArc()
        {
            if (Math.Abs(radius) > 0)
                return true;
            else
                return false;
        }
        
        
        /// <summary>
        /// In highlight mode the vertex is handed to the canvas for direct drawing instead of being
        /// added as a display-list point. Otherwise a point of diameter 1 is added and connected to
        /// this object.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            double diameter = 1;

            if (GL.PerformingHighlight)
            {
                GL.AddDrawDirectToCanvas(this);
                return true;
            }
            GL.AddPoint3D(this, diameter);
            GL.SetConnectedObject(this);
            return true;
        }

        /// <summary>
        /// Draws a 10-pixel magenta circle with a dark magenta border of width 2, at the pixel
        /// position of X and Y only, with 50% transparency and a black shadow. Shadow and
        /// transparency are switched off and the fill mode is set back to (true, false) at the end,
        /// so later canvas calls start from that state.
        /// </summary>
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            double diameter = 10;
            double width = 2;
            canvas.TransformCoordWorldToPixel(X, Y, out double xStart, out double yStart);
            canvas.SetTransparencyPercent(50);
            canvas.SetCurrentBorderFillMode(true, true);
            canvas.SetCurrentColorBorder(System.Drawing.Color.DarkMagenta);
            canvas.SetCurrentColorFill(System.Drawing.Color.Magenta);
            canvas.SetCurrentLineWidth(width);
            canvas.DrawShadowON(System.Drawing.Color.Black, 50);
            canvas.DrawCirclePIXEL(xStart, yStart, diameter, width);
            canvas.DrawShadowOFF();
            canvas.SetTransparencyPercentOFF();
            canvas.SetCurrentBorderFillMode(true, false);
            return true;
        }


        /// <summary>
        /// Puts the point inside a display group started for this vertex, using the size and line
        /// width the caller supplies.
        /// </summary>
        public bool drawObject(localDisplayList GL, double diameter, double width)
        {
            displayObjectGroup group = GL.StartGroup(this);
            GL.AddPoint3D(this, diameter, width);
            GL.StopGroup();
            return true;
        }

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return new graphicInteractivePropertyData();
        }

        /// <summary>
        /// The group's selected object is a PropertyData snapshot of this vertex. Edits reach the
        /// vertex only through PropertyData.SaveChanges.
        /// </summary>
        public void AddPropertyData(graphicInteractivePropertyData propdata, string name)
        {
            graphicInteractivePropertyGroup group = new graphicInteractivePropertyGroup();
            group.Name = name;
            propdata.AddGroup(group);
            CommonDataLineVertex.PropertyData data = new CommonDataLineVertex.PropertyData(this);
            group.SelectedObject = data;
        }

        /// <summary>
        /// Looks up a public instance property by its exact name on the runtime type. A null result
        /// means either that no such property exists or that its value is null.
        /// </summary>
        public object GetValueByPropertyName(string propertyName)
        {
            var property = this.GetType().GetProperty(propertyName);
            if (property != null)
                return property.GetValue(this);
            return null;
        }

        public double IF_GetRadius()
        {
            return radius;
        }

        public bool IF_GetUseSlopeAngle()
        {
            return UseSlopeAngle;
        }

        public VertexDefinition.SlopeAngleTypeDef IF_GetSlopeAngleType()
        {
            return SlopeAngleType;
        }

        public List<solsaBex.garvotor_interface_gmLayerSlopeContainer> IF_GetSlopeContainerList()
        {
            return SlopeContainerList;
        }

        /// <summary>
        /// The constructor copies the values once and the grid edits those copies. SaveChanges
        /// writes back X, Y, Z and radius only; name, code, link info and segment type are
        /// read-only texts fixed at construction.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            private CommonDataLineVertex internalObject;

            public PropertyData(CommonDataLineVertex vertex)
            {
                internalObject = vertex;
                XC = vertex.X;
                YC = vertex.Y;
                ZC = vertex.Z;
                RADIUS = vertex.Radius;
                PunktName = vertex.GetName();
                PunktCode= vertex.GetCode();
                // The link text reflects IsBrokenLink at snapshot time and is not updated
                // afterwards.
                if (!internalObject.IsBrokenLink())
                {
                    LinkInfo = "hat Lage Bezug";
                }
                else
                {
                    LinkInfo = "hat keine Lage Bezug";
                }
                if (internalObject.segmentType == SegmentTypeDef.Solid)
                {
                    Segmenttyp = "durchgezogen";
                }
                else if (internalObject.segmentType == SegmentTypeDef.Gap)
                {
                    Segmenttyp = "Luecke";
                }
            }


            public double _xc;
            [DisplayName("X")]
            [Category("Geometrie")]
            [Description("die X-Koordinate")]
            public double XC
            {
                get { return _xc; }
                set { _xc = value; }
            }

            public double _yc;
            [Description("die Y-Koordinate")]
            [DisplayName("Y")]
            [Category("Geometrie")]
            public double YC
            {
                get { return _yc; }
                set { _yc = value; }
            }

            public double _zc;
            [DisplayName("Z")]
            [Description("die Z-Koordinate")]
            [Category("Geometrie")]
            public double ZC
            {
                get { return _zc; }
                set { _zc = value; }
            }

            public double _radius;
            [Category("Geometrie")]
            [DisplayName("Radius")]
            [Description("der Radius")]
            public double RADIUS
            {
                get { return _radius; }
                set { _radius = value; }
            }

            public string _linkinfo;
            [ReadOnly(true)]
            [DisplayName("Linkinformation")]
            [Category("Information")]
            [Description("Linkinformation")]
            public string LinkInfo
            {
                get { return _linkinfo; }
                set { _linkinfo = value; }
            }

            public string _segmenttyp;
            [ReadOnly(true)]
            [DisplayName("Segmenttyp")]
            [Category("Information")]
            [Description("Segmenttyp")]
            public string Segmenttyp
            {
                get { return _segmenttyp; }
                set { _segmenttyp = value; }
            }

            public string _punktname;
            [ReadOnly(true)]
            [DisplayName("Punktname")]
            [Category("Information")]
            [Description("Punktname")]
            public string PunktName
            {
                get { return _punktname; }
                set { _punktname = value; }
            }
            public string _punktcode;
            [ReadOnly(true)]
            [DisplayName("Punktcode")]
            [Category("Information")]
            [Description("Punktcode")]
            public string PunktCode
            {
                get { return _punktcode; }
                set { _punktcode = value; }
            }



            /// <summary>
            /// Editing detaches the vertex from its source. A point-group link goes first. Then an
            /// end vertex of a closed line has both end links removed through
            /// RemoveEndVerticesLinks, while any other vertex loses its own link and name. After
            /// that the new coordinates and radius are set.
            /// </summary>
            public override void SaveChanges()
            {
                internalObject.RemoveLinkIfToPointGroup();
                bool updateClosedVertices = false;
                // The closed-line path is taken only for a vertex with a parent line that reports
                // IsClosed. Open lines and free vertices use the plain unlink below.
                if (internalObject.ParentLine != null && internalObject.ParentLine.IsClosed())
                {
                    if (internalObject.IsLineStartOrEndVertex())
                    {
                        internalObject.RemoveEndVerticesLinks();
                        updateClosedVertices = true;
                    }
                    else
                    {
                        internalObject.RemoveLink();
                        internalObject.SetName(string.Empty);
                    }
                }
                else
                {
                    internalObject.RemoveLink();
                    internalObject.SetName(string.Empty);
                }

                internalObject.SetCoord(XC, YC, ZC);
                internalObject.Radius = RADIUS;
                // This must run after SetCoord so the twin end vertex copies the new position, not
                // the old one.
                if (updateClosedVertices)
                    internalObject.UpdateClosedLineVertices();

                caltaBex.projectManagermentInterface._Instance.CallRefreshPointLinks(null);
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();

                return;
            }

            /// <summary>
            /// Clears the temporary display list and draws only this vertex in highlight mode,
            /// which sends drawObject down its direct-to-canvas branch, then redraws the temporary
            /// layer.
            /// </summary>
            public override void CallDrawData()
            {
                localDisplayList GL = graphicDataSource.StandardDataSourceModule.TGL;
                GL.Clear();
                GL.StartHighlightMode();
                if (internalObject.drawObject(GL)) { }
                GL.StopHighlightMode();
                graphicDataSource.StandardDataSourceModule.RedrawTemp();
            }

        }

        /// <summary>
        /// The vertex fields are compared only when both sides are line vertices; mixed pairs fall
        /// back to the base link comparison. The hash for line vertices comes from the object's
        /// GUID alone.
        /// </summary>
        protected class CommonDataLineVertexSerializationEquality : CommonDataPointLinkSerializationEquality, IEqualityComparer<CommonDataLineVertex>
        {
            public CommonDataLineVertexSerializationEquality() : base()
            {
            }

            public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
            {
                if (x is CommonDataLineVertex v && y is CommonDataLineVertex u)
                {

                    return Equals(v, u);
                }
                return base.Equals(x, y);
            }
            public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
            {
                if(x is CommonDataLineVertex v && y is CommonDataLineVertex u)
                {
                    return Equals(v, u);
                }
                return base.Equals(x, y);
            }

            /// <summary>
            /// The base link data is compared first, then radius, segment type, description and
            /// construction type, all with exact ==.
            /// </summary>
            public virtual bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
            {
                if (!base.Equals((CommonDataPointLink)x, (CommonDataPointLink)y)) return false;
                return x.radius == y.radius
                    && x.segmentType == y.segmentType
                    && x.description == y.description
                    && x._constructionType==y._constructionType;
            }





            public virtual int GetHashCode(CommonDataLineVertex obj)
            {
                return obj.GetID().GetGUID().GetHashCode();
            }
        }

        /// <summary>
        /// Records at creation whether the parent line is closed, so applying the state later
        /// depends on that recorded value and not on the line's current state.
        /// </summary>
        class InteractiveObjectState : IInteractiveObjectState
        {
            CommonDataLineVertex _vertex;
            bool _isParentLineClosed;
            public InteractiveObjectState(CommonDataLineVertex vertex)
            {
                _isParentLineClosed = vertex.ParentLine.IsClosed();
                _vertex = vertex;
            }
            /// <summary>
            /// Every applyType value behaves the same: when the line was closed, the two end
            /// vertices are re-synced from this vertex, and open lines are left alone.
            /// </summary>
            public void ApplyInteractiveObjectState(ApplyInteractiveObjectStateType applyType = ApplyInteractiveObjectStateType.Apply)
            {
                if (_isParentLineClosed)
                    _vertex.UpdateClosedLineVertices();
            }
        }



    }


}
