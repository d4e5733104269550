/*
 * Builds and draws a 2D view of named lines and filled areas taken from cross-section additional
 * data. The converter class orders the data by station and skips hidden data sets. It merges the
 * points of lines that share a name into one point list, and the point groups of areas that share
 * a name into one list of station groups. The constructor or NewCompleteCalculation replaces the
 * stored entries with that result. Draw2DView turns each entry into a Volume2DViewLine and adds
 * it, with colors and optional vertex markers, to a display list. Create2DViewOutlines returns
 * only the closed area outlines, which GetClosedPolyline3D builds by walking around the station
 * groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using solsaBex;

using ixderen;

using fennoNor;
using lorlaZa;
using ralvelin;
using caldero;
using galnono;
using torvaRel;

using GeometrieManager;


namespace zendaZa.torvaRel
    {
    /// <summary>
    /// Holds the converted 2D entries and draws them when drawObject is called. The parameterless
    /// constructor leaves the list empty, so nothing is drawn until NewCompleteCalculation has run.
    /// </summary>
    public class VolumeObjectPersistentVolumeContainer2DView : garvotor_interface_drawable
        {
        #region Data
        /// <summary>
        /// One named 2D entry. It is either an open line made of one point per station, or an area
        /// made of one point group per station.
        /// </summary>
        private class Properties2DView
            {
            public string bezeichnung = string.Empty;
            /// <summary>
            /// For line entries these are the drawn vertices in station order. Area entries are
            /// drawn from pointsByStation instead.
            /// </summary>
            public List<GeoPoint3D> points = new List<GeoPoint3D>();
            /// <summary>
            /// Used by area entries only: one group per visible station, in sorted station order.
            /// Drawing an area needs at least two groups.
            /// </summary>
            public List<PointGroup> pointsByStation = new List<PointGroup>();
            List<string> pointNames = new List<string>();
            public bool isArea = false;

            /// <summary>
            /// The converter never sets this, so every entry draws its border in black.
            /// </summary>
            public Color lineColor = Color.Black;
            /// <summary>
            /// Replaced by the data set's fill color for areas. Lines are drawn with fill turned
            /// off, so the default does not show for them.
            /// </summary>
            public Color fillColor = Color.Green;
            }

        internal class PointGroup
            {
            public List<GeoPoint3D> points = new();
            }

        /// <summary>
        /// Replaced as a whole on each import. Line entries come first and area entries after them,
        /// which is also the order in which they are drawn.
        /// </summary>
        List<Properties2DView> properties2D = new List<Properties2DView>();
        


        #endregion

        #region Constructor
        public VolumeObjectPersistentVolumeContainer2DView()
            {
            }
        public VolumeObjectPersistentVolumeContainer2DView(List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> data)
            {
            NewCompleteCalculation(data);
            }
        #endregion

        #region Public interface
        /// <summary>
        /// True once an import has produced at least one visible line or area entry.
        /// </summary>
        internal bool Has2DGaphicData
            {
            get => properties2D.Count != 0;
            }
        /// <summary>
        /// Draws with no connected object and reports success however many entries were drawn,
        /// including none.
        /// </summary>
        public bool drawObject(localDisplayList graphiclist)
            {
            Draw2DView(graphiclist);
            return true;
            }
        #endregion

        #region Cadastre2DView
        /// <summary>
        /// Discards the previous entries, so running again with new data does not merge with
        /// earlier results.
        /// </summary>
        void Import2DViewOption(List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> data)
            {
            ToolConvertAdditionalDataProperties2DView convert = new(data);
            // The converter's list already holds Properties2DView items, so this cast only
            // restates the type.
            properties2D = (List<Properties2DView>)convert.propertiesList;
            }
        internal void NewCompleteCalculation(List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> data)
            {
            Import2DViewOption(data);
            }

        #region Drawing
        /// <summary>
        /// connectedObject becomes the parent of every line and vertex drawn here. Selection texts
        /// and complex-curve lookups use it to refer back to the owner.
        /// </summary>
        public void Draw2DView(localDisplayList graphiclist, object connectedObject = null)
            {

            foreach (var item in properties2D)
                {
                // A new line object per entry, so each entry is selectable on its own.
                Volume2DViewLine vl = new();
                vl.LocalDisplayName = item.bezeichnung;
                vl.ParentObject = connectedObject;
                if (item.isArea == false)
                    {

                    // Copies the coordinates and radius of each stored point. The line creates its
                    // own vertex objects for them.
                    item.points.ForEach(x => vl.AddPoint(x.X, x.Y, x.Z, x.Radius));
                    // Vertex markers are drawn only when the global option is set to yes. Each
                    // marker is registered as its own selectable object, bound to its vertex.
                    if (baseModuleInterface._Instance._InternalOptions.DrawLineVertices == InterfaceOptionsGlobal.YesNoDef.ja)
                        {
                        for (int i = 0; i < vl.VertexList.Count; i++)
                            {
                            // The cast relies on this line creating Volume2DViewVertex instances,
                            // which its CallCreateVertex override provides.
                            Volume2DViewVertex v = (Volume2DViewVertex)vl.VertexList[i];
                            v.LocalDisplayName = item.bezeichnung;
                            v.ParentLine = vl;
                            v.ParentObject = connectedObject;
                            graphiclist.AddPoint3D(v.X, v.Y, v.Z, 0.008);
                            graphiclist.SetConnectedObject(v);
                            }
                        }

                    // Open lines get a border and no fill.
                    graphiclist.AddBorderFillModes(true, false);
                    graphiclist.AddColorDef(item.lineColor);
                    graphiclist.AddConnectedCurve2D(vl.CreateGeoConnectedCurve());
                    graphiclist.SetConnectedObject(vl);
                    }
                else
                    {
                    // An area with only one station has no second side to close against, so it is
                    // skipped and produces no output.
                    if (item.pointsByStation.Count >= 2)
                        {
                        var closedPo = GetClosedPolyline3D(item.pointsByStation);
                        vl.AddPolyline3D(closedPo);


                        // Areas get a border and a fill: the border uses the line color and the
                        // inside uses the data set's fill color.
                        graphiclist.AddBorderFillModes(true, true);
                        graphiclist.AddColorDef(item.lineColor, item.fillColor);
                        graphiclist.AddConnectedCurve2D(vl.CreateGeoConnectedCurve());
                        graphiclist.SetConnectedObject(vl);
                        }
                    }

                }

            }
        /// <summary>
        /// Returns the same closed area outlines that Draw2DView fills, each paired with its fill
        /// color. Line entries and areas with fewer than two stations are left out.
        /// </summary>
        public List<(GeoConnectedCurve curve, Color fillColor)> Create2DViewOutlines()
            {
            List<(GeoConnectedCurve curve, Color fillColor)> retList = new();
            foreach (var item in properties2D)
                {
                if (item.isArea == true)
                    {
                    if (item.pointsByStation.Count >= 2)
                        {
                        Volume2DViewLine vl = new();
                        var closedPo = GetClosedPolyline3D(item.pointsByStation);
                        vl.AddPolyline3D(closedPo);

                        retList.Add((vl.CreateGeoConnectedCurve(), item.fillColor));
                        }
                    }
                }

            return retList;
            }
        #endregion

        #endregion

        /// <summary>
        /// Builds a boundary ring from the station groups. It runs forward along the first station,
        /// then takes the last point of each middle station. Next it runs backward along the last
        /// station, then takes the first point of each middle station in reverse order, and finally
        /// closes the ring. Example: A=[a0,a1,a2], B=[b0,b1], C=[c0,c1] gives a0,a1,a2,b1,c1,c0,b0,
        /// closed back to a0.
        /// </summary>
        internal static GeoObjectPolyline3D GetClosedPolyline3D(List<PointGroup> pointByStation)
            {
            GeoObjectPolyline3D closedPolyLine = new GeoObjectPolyline3D();
            try
                {
                foreach (var item in pointByStation[0].points)
                    {
                    closedPolyLine.AddPoint(item);
                    }
                // Middle stations with fewer than two points are skipped here and in the return
                // loop, so both sides of the ring stay consistent.
                for (int i = 1; i < pointByStation.Count - 1; i++)
                    {
                    if (pointByStation[i].points.Count >= 2)
                        {
                        closedPolyLine.AddPoint(pointByStation[i].points.Last());
                        }
                    }
                var lastStation = pointByStation.Last();
                for (int i = lastStation.points.Count - 1; i >= 0; i--)
                    {
                    closedPolyLine.AddPoint(lastStation.points[i]);
                    }
                // Mirrors the earlier middle-station loop in reverse, so the ring returns toward
                // the first station.
                for (int i = pointByStation.Count - 2; i >= 1; i--)
                    {
                    if (pointByStation[i].points.Count >= 2)
                        {
                        closedPolyLine.AddPoint(pointByStation[i].points[0]);
                        }
                    }
                // The result of Close is not used by anything after it.
                bool ret = closedPolyLine.Close();
                }
            catch
                {
                // Any exception, including one from an empty station list, yields an empty
                // polyline rather than a partial ring.
                closedPolyLine = new GeoObjectPolyline3D();
                }

            return closedPolyLine;
            }


        /// <summary>
        /// Transforms an array with lists to a polyline array. As the inner lists used for gidding based on joints don't keep relation ship of initial sampling, here use the front most joints.
        /// </summary>
        /// <param name="pointByStation"> Serves as array of points, with each point containing list of positions</param>
        /// <returns> A list of polylines based on joints, but with each polyline point representing positions of original sampling</returns>
        /// <exception cref="ArgumentException"></exception>
        internal static IList<GeoObjectPolyline3D> Get3DPolylines(List<PointGroup> pointByStation)
            {
            // Example: three groups of four points each give four polylines of three points, where
            // polyline i joins the i-th point of every group. The list must hold at least one
            // group, because the first group's count sets how many polylines are built.
            if (pointByStation.Any(x => x.points.Count != pointByStation[0].points.Count))
                throw new ArgumentException("Point lis must have same amount of vertices");


            var polylinesList = new List<GeoObjectPolyline3D>();

            // One empty polyline is created per point index of the first group. The loop below
            // then appends one point per group to each.
            for (int polyN = 0; polyN < pointByStation[0].points.Count; polyN++)
                {
                polylinesList.Add(new GeoObjectPolyline3D());
                }


            foreach (var item in pointByStation)
                {
                for (int i = 0; i < item.points.Count; i++)
                    {
                    polylinesList[i].AddPoint(item.points[i]);
                    }
                }
            return polylinesList;
            }
        #region Serializable PolyLine


        /// <summary>
        /// Line type used for drawing and for selection. Grip points are turned off, and its vertex
        /// factory creates Volume2DViewVertex objects.
        /// </summary>
        class Volume2DViewLine : global::torvaRel.CommonDataNamedLine, SerializationInterface, global::torvaRel.garvotor_interface_getSegmentCurve
            {
            /// <summary>
            /// Set by Draw2DView to the connected object. It is read by the selection text and by
            /// IFGetComplexCurveData.
            /// </summary>
            public Object ParentObject = null;

            public Volume2DViewLine()
                {
                LocalDisplayName = string.Empty;
                UseGripPoints = false;
                }
            override public void DefineSerializationData(SerializationCallback cb)
                {
                // Writes version 1 before the base data; reading expects the same order.
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
                }
            override protected void SetAllGuidsNewInternal()
                {
                SetAllGuidsNew();
                }

            internal String LocalDisplayName { get; set; }

            public override CommonDataLineVertex CallCreateVertex()
                {
                return new Volume2DViewVertex();
                }

            /// <summary>
            /// Returns a copy, so callers can change the segment without changing this line.
            /// </summary>
            public global::torvaRel.CommonDataNamedLine IF_GetSegmentLine()
                {
                return CreateCopy();
                }

            /// <summary>
            /// Appends the other line's vertex objects to this line's list without clearing the
            /// list first.
            /// </summary>
            public void SetByLine(global::torvaRel.CommonDataNamedLine other)
                {
                VertexList.AddRange(other.VertexList);
                }
            /// <summary>
            /// Curve data comes from the parent when the parent implements
            /// IFGeometricCurveComplexAccess. Otherwise this line answers for itself.
            /// </summary>
            public override solsaBex.IFGeometricCurveComplex IFGetComplexCurveData()
                {
                var ret = ParentObject as solsaBex.IFGeometricCurveComplexAccess;
                if (ret == null)
                    return this;
                return ret.IFGetComplexCurveData();
                }

            /// <summary>
            /// The dictionary ensures each vertex object is transformed only once, even if it
            /// appears more than once in VertexList. Each vertex is unlinked before it is moved.
            /// </summary>
            public override void Transform(transformationDefinitionBase transform)
                {
                Dictionary<CommonDataNamedPoint, CommonDataNamedPoint> done = new ();

                foreach (CommonDataLineVertex item in VertexList)
                    {
                    if (!done.ContainsKey(item))
                        {
                        done.Add(item, item);
                        item.RemoveLink();
                        item.Transform(transform);
                        }
                    }
                }
            /// <summary>
            /// The text depends on ParentObject and LocalDisplayName. An empty name gives the plain
            /// profile-boundary label; otherwise the name is set between colons. With a parent, the
            /// text adds the section label followed by the parent's ToString.
            /// </summary>
            public override String IF_GetSelectionText()
                {
                var text = String.Empty;
                if (ParentObject == null)
                    {
                    if (LocalDisplayName.Length == 0)
                        text += "Profilgrenze";
                    else
                        text += ": " + LocalDisplayName + ": ";
                    }
                else
                    {
                    if (LocalDisplayName.Length == 0)
                    text += "Profilgrenze der Sektion: " + ParentObject.ToString() + ": ";
                    else
                        text += ": " + LocalDisplayName + " der Sektion: " + ParentObject.ToString() + ": ";
                    }
                return text;
                }
            }

        /// <summary>
        /// Vertex type created by Volume2DViewLine. It carries the parent and display name that its
        /// selection text uses.
        /// </summary>
        class Volume2DViewVertex : global::torvaRel.CommonDataLineVertex, SerializationInterface
            {
            public Object ParentObject = null;

            public Volume2DViewVertex() : base()
                {
                }

            /// <summary>
            /// Sets coordinates, radius, name and code; ParentObject and LocalDisplayName stay
            /// unset.
            /// </summary>
            public Volume2DViewVertex(double xc, double yc, double zc, double radius, String name, String code) : base()
                {
                X = xc;
                Y = yc;
                Z = zc;
                Radius = radius;
                Name = name;
                Code = code;
                }

            internal String LocalDisplayName { get; set; }

            public override void DefineSerializationData(SerializationCallback cb)
                {
                cb.HandleVersion(1);
                base.DefineSerializationData(cb);
                }
            /// <summary>
            /// True only for this exact type, not for classes derived from it.
            /// </summary>
            override protected bool LoadedStateResponsibility => GetType() == typeof(Volume2DViewVertex);
            public override String IF_GetSelectionText()
                {
                if (ParentObject == null)
                    return "Vertex des Profils: " + LocalDisplayName + ": ";

                return "Vertex des Profils: " + LocalDisplayName + " der Sektion: " + ParentObject.ToString();
                }
            /// <summary>
            /// Copies the vertex without a parent line.
            /// </summary>
            public override CommonDataLineVertex CreateCopy()
                {
                return CreateCopy(null);
                }
            public override CommonDataLineVertex CreateCopy(CommonDataNamedLine parentLine)
                {
                // The cast expects the base copy to be a Volume2DViewVertex; if it is not, an
                // InvalidCastException is thrown.
                return (Volume2DViewVertex)base.CreateCopy(parentLine);
                }

            public override CommonDataLineVertex CallCreateVertex()
                {
                return new Volume2DViewVertex();
                }
            /// <summary>
            /// A new comparer instance is created each time this property is read.
            /// </summary>
            public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer => new Volume2DViewVertexSerializationEquality();

            /// <summary>
            /// Routes pairs in which both items are Volume2DViewVertex to the typed overload. Mixed
            /// pairs go to the base comparison.
            /// </summary>
            protected class Volume2DViewVertexSerializationEquality : CommonDataLineVertexSerializationEquality, System.Collections.Generic.IEqualityComparer<global::torvaRel.CommonDataNamedPoint>, System.Collections.Generic.IEqualityComparer<global::torvaRel.CommonDataPointLink>, System.Collections.Generic.IEqualityComparer<global::torvaRel.CommonDataLineVertex>, System.Collections.Generic.IEqualityComparer<Volume2DViewVertex>
                {
                public Volume2DViewVertexSerializationEquality()
                    {
                    }

                    public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
                        {
                        if (x is Volume2DViewVertex && y is Volume2DViewVertex)
                            return Equals(x as Volume2DViewVertex, y as Volume2DViewVertex);
                        return base.Equals(x, y);
                    }
                    public override bool Equals(CommonDataPointLink x, CommonDataPointLink y)
                        {
                        if (x is Volume2DViewVertex && y is Volume2DViewVertex)
                            return Equals(x as Volume2DViewVertex, y as Volume2DViewVertex);
                        return base.Equals(x, y);
                    }
                public override bool Equals(CommonDataLineVertex x, CommonDataLineVertex y)
                    {
                    if (x is Volume2DViewVertex && y is Volume2DViewVertex)
                        return Equals(x as Volume2DViewVertex, y as Volume2DViewVertex);
                    return base.Equals(x, y);
                    }
                /// <summary>
                /// Compares the two as plain line vertices, so no member specific to this type
                /// takes part in equality.
                /// </summary>
                public virtual bool Equals(Volume2DViewVertex x, Volume2DViewVertex y)
                    {
                    return base.Equals(x as CommonDataLineVertex, y as CommonDataLineVertex);
                    }

                /// <summary>
                /// Hashes by the GUID of the vertex ID.
                /// </summary>
                public virtual int GetHashCode(Volume2DViewVertex obj)
                    {
                    return obj.GetID().GetGUID().GetHashCode();
                }
                }
            }



        #endregion

        #region Convert Data

        /// <summary>
        /// Converts additional data into Properties2DView entries grouped by name. The result is
        /// available in propertiesList once the constructor has finished.
        /// </summary>
        class ToolConvertAdditionalDataProperties2DView
            {
            internal List<Properties2DView> propertiesList = new List<Properties2DView>();
            public ToolConvertAdditionalDataProperties2DView(List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> additionalDatas)
                {
                // Lines and areas use separate dictionaries keyed by name, so a line and an area
                // with the same name become two entries.
                var Properties2DViewDict = new Dictionary<string, Properties2DView>();
                var Properties2DViewAreaDict = new Dictionary<string, Properties2DView>();
                // Sorting by station first makes line points and area groups follow station order.
                var orderedDatas = zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.OrderAdditionalDataListByStation(additionalDatas);
                foreach (var addD in orderedDatas)
                    {
                    for (int i = 0; i < addD.GetGroupCount(); i++)
                        {
                        switch (addD.GetDataSetTyp(i))
                            {
                            case zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSetLine:
                                var dataSetLine = (zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSetLine)addD.GetDataSetBaseAt(i);
                                // Data sets marked as not visible add nothing.
                                if (dataSetLine.visible == solsaBex.InterfaceOptionsGlobal.YesNoDef.nein) break;
                                // The first data set with a given name creates the entry; later
                                // ones add one point each. Example: stations 10, 20 and 30, each
                                // with a line named X, give one entry with three points.
                                if (!Properties2DViewDict.ContainsKey(dataSetLine.name))
                                    {
                                    Properties2DViewDict.Add(dataSetLine.name,
                                    new Properties2DView()
                                        {
                                        bezeichnung = dataSetLine.name,
                                        points = new List<GeoPoint3D> { dataSetLine.transformGeoPoint },
                                        isArea = false
                                        });
                                    }
                                else
                                    {
                                    Properties2DViewDict[dataSetLine.name].points.Add(dataSetLine.transformGeoPoint);
                                    }
                                break;
                            case zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSetArea:
                                var dataSetArea = (zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSetArea)addD.GetDataSetBaseAt(i);
                                if (dataSetArea.visible == solsaBex.InterfaceOptionsGlobal.YesNoDef.nein) break;
                                if (!Properties2DViewAreaDict.ContainsKey(dataSetArea.name))
                                    {
                                    Properties2DViewAreaDict.Add(dataSetArea.name,
                                    new Properties2DView()
                                        {
                                        bezeichnung = dataSetArea.name,
                                        points = new List<GeoPoint3D>(dataSetArea.transformGeoPoints),
                                        fillColor = dataSetArea.fillColor,
                                        isArea = true,
                                        });
                                    // The first station's group is added here as well, so
                                    // pointsByStation holds one group for each visible station.
                                    Properties2DViewAreaDict[dataSetArea.name].pointsByStation.Add(new PointGroup() { points = dataSetArea.transformGeoPoints });
                                    }
                                else
                                    {
                                    Properties2DViewAreaDict[dataSetArea.name].pointsByStation.Add(new PointGroup() { points = dataSetArea.transformGeoPoints });
                                    }
                                break;
                            // Invalid, D11 and 3D-line data sets have no 2D representation and
                            // are ignored.
                            case zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.invalidDataSet:
                                break;
                            case zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSetD11:
                                break;
                            case zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSet3DLine:
                                break;

                            default:
                            break;
                            }

                        }
                    }
                // Lines are added before areas.
                propertiesList.AddRange(Properties2DViewDict.Values);
                propertiesList.AddRange(Properties2DViewAreaDict.Values);
                }
            }
        #endregion
        }
    }
