/*
 * Keeps an ordered list of 3D points as a polyline or polygon, with closed and area flags, a
 * colour, a width and a DGM key, and draws it with measurement labels. Serialization writes the
 * line fields before the base data. drawObject rebuilds internalNamedLine from point3DList on
 * every call, builds a label from total lengths and areas as the project's data options ask, draws
 * per-segment length texts, then the polyline itself. Segment label objects are cached in
 * internalSegemnts: they are built on first need and rebuilt by Update or by saving from the
 * property grid. Which label is shown is decided again on each draw.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using callator;
using solsaBex;
using static talbeNia.filterFramework;
using calvaTec.DataStructures;
using lorlaZa;
using dalbetia;
using caldero;
using static galnono.CoordinateSystemTool;
using zalroRia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using static callator.exportD11;
using static lorlaZa.graphicInteractiveGripTool;
using static lorlaZa.localDisplayList;
using static dalbetia.NotificationObjectManager;
using static caldero.SerializationCallback;
using static System.String;
using Color = System.Drawing.Color;
using D11Triangle = callator.D11Triangle;

namespace briraTo.DataStructures;

public class PointAndLineLine : PointAndLineBase, SerializationInterface, isl_interface_property, garvotor_interface_drawable,
                                IFilterSpatialInsidePolygon, IFilterBase
{
    #region SerializationInterface Members

    /// <summary>
    /// Results of the last calculateArea3D run. They are reset at the start of each run, so a run
    /// that fails leaves zeros rather than earlier values.
    /// </summary>
    private double LastCalculatedArea;
    private double LastCalculatedAreaWithSubtraction;
    private string LastCalculatedFullName = string.Empty;

    /// <summary>
    /// Creates every container up front, so the draw and update paths never meet a null.
    /// internalNamedLine, internalTriangulation and internalSegemnts are get-only, so these
    /// instances stay with the object for its whole life.
    /// </summary>
    public PointAndLineLine()
    {
        point3DList = new List<PointAndLinePoint>();
        internalNamedLine = new CommonDataNamedLine();
        internalTriangulation = new TriangulationContainer();
        internalSegemnts = new LineSegmentDisplayInfoContianer();
    }

    /// <summary>
    /// The result of each Add call is assigned back to its field, so the field takes whatever the
    /// callback returns. The order closed, isArea, argbColor, width, keyOfDedicatedDGM, points must
    /// stay the same for data written under version 1 to be read correctly. The base class data
    /// follows after these fields.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        // For any version other than 1, the line fields are neither written nor read, but base
        // data is still handled.
        if (cb.SerializationVersion == 1)
        {
            closed = cb.AddBool(closed);
            isArea = cb.AddBool(isArea);
            argbColor = cb.AddDouble(argbColor);
            width = cb.AddDouble(width);
            keyOfDedicatedDGM = cb.AddInt(keyOfDedicatedDGM);
            cb.AddGenericObjectList(point3DList);
        }

        base.DefineSerializationData(cb);
    }

    #endregion

    /// <summary>
    /// Source of truth for the geometry. internalNamedLine, the triangulation and the segment
    /// labels are all derived from this list and are rebuilt only when drawObject, Update or the
    /// property grid asks for it.
    /// </summary>
    public List<PointAndLinePoint> point3DList { get; set; }

    /// <summary>
    /// Derived copy of point3DList. It is cleared and refilled by updateNamedLineFromPointList, so
    /// edits made to it directly are lost on the next rebuild.
    /// </summary>
    public CommonDataNamedLine internalNamedLine { get; }
    /// <summary>
    /// Filled by CalculateTriangulation and read by calculateArea3D for the 3D area triangles.
    /// </summary>
    private TriangulationContainer internalTriangulation { get; }

    /// <summary>
    /// Cached label objects, one per segment. They are filled lazily in drawObject when empty, and
    /// replaced by updateSegmentInfo.
    /// </summary>
    private LineSegmentDisplayInfoContianer internalSegemnts { get; }


    public bool closed { get; set; }
    public bool isArea { get; set; }

    /// <summary>
    /// Held as a double but turned into a colour in drawObject through ToString and int.TryParse.
    /// -16777216 parses and is used as is. A value with a fraction, or one above int.MaxValue such
    /// as 4278190080, fails to parse and the line is drawn black.
    /// </summary>
    public double argbColor { get; set; }
    public double width { get; set; }

    /// <summary>
    /// Zero means no dedicated DGM. isNOTDrawn only compares codes when this is non-zero.
    /// </summary>
    public int keyOfDedicatedDGM { get; set; }

    /// <summary>
    /// Hands the property grid a wrapper object that holds copies of the values. Edits reach this
    /// line only through the wrapper's SaveChanges.
    /// </summary>
    public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
    {
        return graphicInteractivePropertyData.Create(new PropertyDataPointAndLineLine(this));
    }

    /// <summary>
    /// Passes all points to the filter's check and adds this line to the filter's result only when
    /// that check passes. The method returns true in every case.
    /// </summary>
    public bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
    {
        InterfacePointBase[] points = point3DList.ToArray();
        if (filter.CheckInsideComplete(points))
            filter.addObject(this);
        return true;
    }

    /// <summary>
    /// Appends a point only. The named line, the triangulation and the segment labels are not
    /// updated until drawObject or Update runs.
    /// </summary>
    public void addPoint3DTolist(double x, double y, double z)
    {
        var point = new PointAndLinePoint();
        point.importLinePoint3D(x, y, z);
        point3DList.Add(point);
    }

    public void importSecificLineAttribute(bool closed, bool isArea, double argbColor, double width)
    {
        this.closed = closed;
        this.isArea = isArea;
        this.argbColor = argbColor;
        this.width = width;
    }

    /// <summary>
    /// Base attributes are imported first, then the line-specific ones, by delegating to
    /// importSecificLineAttribute.
    /// </summary>
    public void importAllLineAttributes(string code, string description, string layername, string attachment,
                                        string symbol,
                                        string obmenoXdataID, DateTime createdAt, DateTime lastChangedAt, bool closed,
                                        bool isArea,
                                        double argbColor, double width)
    {
        importBaseAttribute(code, description, layername, attachment, symbol, obmenoXdataID, createdAt, lastChangedAt);
        importSecificLineAttribute(closed, isArea, argbColor, width);
    }

    public void importKeyOfDedicatedDGM(int keyOfDedicatedDGM)
    {
        this.keyOfDedicatedDGM = keyOfDedicatedDGM;
    }

    /// <summary>
    /// Each call first rebuilds the named line from point3DList, so the label and the polyline
    /// always reflect the current points. A line hidden by isNOTDrawn counts as handled and returns
    /// true. A line without segments returns false and adds nothing.
    /// </summary>
    public bool drawObject(localDisplayList graphiclist)
    {
        var displayString = new StringBuilder();
        var dataOption = Aufmassassistent_DataPROJECTManagement._Instance.getDataOption();
        var gTool = GeoTool.Get();

        var namedLine = updateNamedLineFromPointList();

        displayString.Append(getBaseStreamBuilderString(dataOption));
        if (isNOTDrawn())
        {
            return true;
        }

        if (namedLine.GetSegmentCount() < 1)
            return false;

        double gesamt_Einzellaengen = 0;
        for (var i = 0; i < namedLine.GetSegmentCount(); i++)
        {
            var temp_einzelLen = namedLine.GetSegmentLength(i);
            _ = Format("{0:F3} m", temp_einzelLen);
            gesamt_Einzellaengen += temp_einzelLen;
        }

        // The 2D area is passed through Math.Abs, so a negative area from CalculateArea, for
        // example -12.5, is shown as 12.500 m. All three values are formatted with three decimals
        // and a " m" suffix.
        var temporary_LaengeGesamt3D = namedLine.CalculateLength();
        var temporary_LaengeGesamt2D = namedLine.CalculateLength2D();
        var temporary_Flaeche2D = Math.Abs(
            namedLine.CreatePolyline2D()
                     .CalculateArea());

        var PDFLaengeGesamt2DString = Format("{0:F3} m", temporary_LaengeGesamt2D);
        var PDFLaengeGesamt3DString = Format("{0:F3} m", temporary_LaengeGesamt3D);
        var PDFFlaecheGesamt2DString = Format("{0:F3} m", temporary_Flaeche2D);

        _ = Format("{0:F3} m", gesamt_Einzellaengen);
        // Each data option picks an attribute group by its typeOfEnumeration, and a variant by
        // parsing its EnumerationValue text back into that enum type. Enum.Parse throws for text
        // that is no member of the enum, and nothing here catches that.
        foreach (var item in dataOption)
            if (item.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.AlleElemente))
            {
            }
            else if (item.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.Linie_Einzellaengen))
            {
                graphiclist.AddColorDef(Color.Black);


                // Segment labels are only created when the cache is empty. On later draws the
                // existing objects are reused, so label positions and rotations set by grips carry
                // over until Update or the property grid rebuilds them.
                if (internalSegemnts.SegmentList.Count == 0)
                    addSegmentLengthInfoToList(namedLine, internalSegemnts);

                switch ((Aufmassassistent_DataAttributeBase.Linie_Einzellaengen)Enum.Parse(item.typeOfEnumeration,
                            item.enumObject.EnumerationValue
                                .ToString()))
                {
                    // The added object is an empty 2D-length text that serves only as a type
                    // marker. LineSegmentDisplayInfo.drawObject shows each of its texts whose
                    // exact type appears in RepresentiveVisibleList.
                    case Aufmassassistent_DataAttributeBase.Linie_Einzellaengen.zweiDimensional:
                        foreach (var segemnts in internalSegemnts.SegmentList)
                            segemnts.RepresentiveVisibleList.Add(new DisplayShownText_2DLength());

                        break;

                    case Aufmassassistent_DataAttributeBase.Linie_Einzellaengen.dreiDimensional:
                        foreach (var segemnts in internalSegemnts.SegmentList)
                            segemnts.RepresentiveVisibleList.Add(new DisplayShownText_3DLength());

                        break;
                }
            }
            else if (item.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.Linie_Gesamtlaenge))
            {
                switch ((Aufmassassistent_DataAttributeBase.Linie_Gesamtlaenge)Enum.Parse(item.typeOfEnumeration,
                            item.enumObject.EnumerationValue
                                .ToString()))
                {
                    case Aufmassassistent_DataAttributeBase.Linie_Gesamtlaenge.zweiDimensional:
                        // A newline is added only when text is already present, so entries are
                        // separated by line breaks without a leading empty line.
                        if (displayString.Length > 0)
                            displayString.Append(Environment.NewLine);
                        displayString.Append("Länge2D:" + PDFLaengeGesamt2DString + " ");

                        break;

                    case Aufmassassistent_DataAttributeBase.Linie_Gesamtlaenge.dreiDimensional:
                        if (displayString.Length > 0)
                            displayString.Append(Environment.NewLine);
                        displayString.Append("Länge3D:" + PDFLaengeGesamt3DString + " ");

                        break;
                }
            }
            else if (item.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.Linie_Gesamtfläche))
            {
                switch ((Aufmassassistent_DataAttributeBase.Linie_Gesamtfläche)Enum.Parse(item.typeOfEnumeration,
                            item.enumObject.EnumerationValue
                                .ToString()))
                {
                    // The when guard shows the 2D area only for closed lines. An open line with
                    // this option selected adds nothing to the label.
                    case Aufmassassistent_DataAttributeBase.Linie_Gesamtfläche.zweiDimensional when closed:

                        if (displayString.Length > 0)
                            displayString.Append(Environment.NewLine);
                        displayString.Append("Fläche2D:" + PDFFlaecheGesamt2DString + " ");

                        break;
                    // Shown only for lines flagged as areas. The triangulation is recomputed on
                    // each draw before the area is taken, and the label uses the returned
                    // LastCalculatedArea, formatted to three decimals, in place of the string
                    // calculateArea3D may have set.
                    case Aufmassassistent_DataAttributeBase.Linie_Gesamtfläche.dreiDimensional:
                        if (isArea)
                        {
                            CalculateTriangulation();
                            var flaecheMitAbzug_str = string.Empty;
                            var temporary_FlaecheMitAbzug3D = calculateArea3D(ref flaecheMitAbzug_str);

                            flaecheMitAbzug_str = Format("{0:F3} m", temporary_FlaecheMitAbzug3D);
                            if (displayString.Length > 0)
                                displayString.Append(Environment.NewLine);
                            displayString.Append("Fläche3D :" + flaecheMitAbzug_str + " ");
                        }

                        break;
                }
            }


        // The label is placed 0.2 units right of and above the first vertex in X and Y, and the
        // first vertex is passed for both point arguments of drawPosFlag.
        if (displayString.Length > 0)
        {
            var po = InterFacePointBaseFactory.CreateInterfacePointBaseObject();
            po.X = namedLine.GetFirstVertex().X + 0.2;
            po.Y = namedLine.GetFirstVertex().Y + 0.2;
            var lineWitdh = 0.2;
            var pdfLineWitdh = 0.005;

            drawPosFlag(graphiclist, displayString, lineWitdh, pdfLineWitdh, namedLine.GetFirstVertex(),
                        namedLine.GetFirstVertex(), po);
        }

        // After each segment draws, its visible list is emptied. The data options loop above must
        // therefore mark the wanted texts again on every draw, and a segment not marked in a pass
        // shows no length text.
        foreach (var segment in internalSegemnts.SegmentList)
        {
            segment.drawObject(graphiclist);
            segment.RepresentiveVisibleList.Clear();
        }


        // The border is always drawn. The fill is switched on only for lines flagged as areas.
        graphiclist.AddLineWidth(width);
        if (isArea)
            graphiclist.AddBorderFillModes(true, true);
        else
            graphiclist.AddBorderFillModes(true, false);

        graphiclist.AddColorDef(Color.FromArgb(int.TryParse(argbColor.ToString(), out var bb)
                                    ? bb
                                    : Color.Black
                                           .ToArgb()));
        graphiclist.AddPolyline2D(namedLine.CreatePolyline2D());

        graphiclist.SetConnectedObject(this);

        return true;
    }

    /// <summary>
    /// For each triangle of internalTriangulation, stores its three 3D side lengths. For (0,0,0),
    /// (3,0,0) and (3,4,0) these are 3, 4 and 5. Triangles are named "1", "2", and so on in order.
    /// A triangle whose computation throws is skipped without using up a name number. The side
    /// lengths and the named line's points then go to exportD11. The plain area comes back through
    /// the out parameter, the area with subtraction as the return value. The method returns the
    /// plain area.
    /// </summary>
    private double calculateArea3D(ref string formattedstring)
    {
        LastCalculatedArea = 0;
        LastCalculatedAreaWithSubtraction = 0;
        LastCalculatedFullName = string.Empty;
        var pointList = new List<lvPosition>();

        var pointNumberList = new List<pointNumber>();
        // Reads internalNamedLine as it stands, so the caller must have rebuilt it first.
        // drawObject does so before it reaches the 3D area.
        saveDA11_CreatePointList(internalNamedLine, pointNumberList);
        var substractList = new List<subtractArea>();
        var triangleList = new List<D11Triangle>();
        var completetrianglelist = internalTriangulation.Groups.GetCompleteTriangleList();

        var triangleNameNumer = 1;
        foreach (var triangle in completetrianglelist)
        {
            try
            {
                var tri = new D11Triangle();
                tri._len1 = GeoTool.Get()
                                   .CoordDistance3D(triangle.Vertex1.X, triangle.Vertex1.Y, triangle.Vertex1.Z,
                                                    triangle.Vertex2.X, triangle.Vertex2.Y, triangle.Vertex2.Z);
                tri._len2 = GeoTool.Get()
                                   .CoordDistance3D(triangle.Vertex2.X, triangle.Vertex2.Y, triangle.Vertex2.Z,
                                                    triangle.Vertex3.X, triangle.Vertex3.Y, triangle.Vertex3.Z);
                tri._len3 = GeoTool.Get()
                                   .CoordDistance3D(triangle.Vertex3.X, triangle.Vertex3.Y, triangle.Vertex3.Z,
                                                    triangle.Vertex1.X, triangle.Vertex1.Y, triangle.Vertex1.Z);
                tri._triangleName = triangleNameNumer.ToString();
                triangleNameNumer++;
                triangleList.Add(tri);
            }
            catch
            {
            }
        }


        try
        {
            var displayValue = isArea;

            // Built from the base class key and description, with the remaining fields left empty.
            var gmObj = new GmObjectInfo(keyInt.ToString(), description, "", "", "");


            var result = exportD11._Instance.createConnectedCurveTrinlgeArea(internalNamedLine.CreateGeoConnectedCurve(),
                                                                   triangleList,
                                                                   gmObj, pointList, pointNumberList, substractList);
            LastCalculatedAreaWithSubtraction = result.getTotalAreaWithSubstract(out LastCalculatedArea);
            // The formatted string is only written for lines flagged as areas. Otherwise the
            // caller's string stays unchanged.
            if (displayValue)
                formattedstring = result.createFormatedValueString();


            LastCalculatedFullName = result.fullName;
        }
        catch
        {
            LastCalculatedAreaWithSubtraction = 0;
        }


        return LastCalculatedArea;
    }

    /// <summary>
    /// Fills the list with one valid-marked entry per vertex of a copy of the named line, carrying
    /// the vertex name and its coordinates. The list is cleared first, so repeated calls do not
    /// accumulate. An exception stops the filling silently and can leave the list partly filled.
    /// The parameter hides the field of the same name.
    /// </summary>
    private void saveDA11_CreatePointList(CommonDataNamedLine internalNamedLine, List<pointNumber> pointList)
    {
        pointList.Clear();
        try
        {
            var temporaryNamedLine = internalNamedLine.CreateCopy();
            for (var vertexIndex = 0; vertexIndex < temporaryNamedLine.VertexList.Count; vertexIndex++)
            {
                var item = temporaryNamedLine.VertexList[vertexIndex];
                var pointItem = new pointNumber();
                pointItem.PointName = item.Name;
                pointItem.isValid = pointNumber.typ.valid;
                pointItem.X = item.X;
                pointItem.Y = item.Y;
                pointItem.Z = item.Z;
                pointList.Add(pointItem);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Segment i runs from vertex i to vertex i + 1. Both a 2D and a 3D text are created for every
    /// segment, and which one shows is decided at draw time. If the 2D helper gives 5 and the
    /// segment length is 13, the texts read "L2D:5.000 m " and "L3D:13.000 m ". Each segment uses
    /// text size 0.2 and line width 0.005. The 2D text receives 2 as its matrix point and the 3D
    /// text 8.
    /// </summary>
    private void addSegmentLengthInfoToList(CommonDataNamedLine namedLine, LineSegmentDisplayInfoContianer segemnts)
    {
        double internalTextSize = 0.2;
        var lrw = 2;
        var irw = 8;
        var pdfLrw = 0.005;
        for (var segCounter = 0; segCounter < namedLine.GetSegmentCount(); segCounter++)
        {
            InterfacePointBase startPoint = new GeoPoint3D();
            InterfacePointBase endPoint = new GeoPoint3D();

            startPoint = namedLine.VertexList[segCounter];
            endPoint = namedLine.VertexList[segCounter + 1];
            var twoDimensionalTextlength = namedLine.CalculateLengthBetweenVertices2D(namedLine.VertexList[segCounter],
                    namedLine.VertexList[segCounter + 1]);
            var threeDimensionalTextlength = namedLine.GetSegmentLength(segCounter);

            var twoDimensionalTextlengthString = Format("{0:F3} m", twoDimensionalTextlength);
            var threeDimensionalTextlengthString = Format("{0:F3} m", threeDimensionalTextlength);


            segemnts.SegmentList.Add(new LineSegmentDisplayInfo(startPoint, endPoint, pdfLrw, internalTextSize)
            {
                LineInfoTexts =
                {
                    new DisplayShownText_2DLength("L2D:" + twoDimensionalTextlengthString + " ", startPoint, endPoint,
                                                  internalTextSize, lrw),
                    new DisplayShownText_3DLength("L3D:" + threeDimensionalTextlengthString + " ", startPoint, endPoint,
                                                  internalTextSize, irw)
                }
            });
        }
    }

    /// <summary>
    /// A line is hidden only when a DGM key is set and this object's code equals the point code of
    /// that DGM. With key 0 the line is always drawn.
    /// </summary>
    public override bool isNOTDrawn()
    {
        return keyOfDedicatedDGM != 0
                   ? code == Aufmassassistent_DataPROJECTManagement._Instance.GetDGMPointCode(keyOfDedicatedDGM)
                   : false;
    }


    /// <summary>
    /// Recomputes the triangulation, then rebuilds the named line, then the segment labels. The
    /// labels must come after the line because they read its vertices. Rebuilding them discards any
    /// label positions set by grips.
    /// </summary>
    public void Update()
    {
        CalculateTriangulation();
        var line = updateNamedLineFromPointList();
        updateSegmentInfo();
    }

    /// <summary>
    /// Same as Update but without the triangulation. It is called from the property grid's
    /// SaveChanges.
    /// </summary>
    private void UpdateByPropertyGrid()
    {
        var line = updateNamedLineFromPointList();
        updateSegmentInfo();
    }

    private void updateSegmentInfo()
    {
        internalSegemnts.SegmentList.Clear();
        addSegmentLengthInfoToList(internalNamedLine, internalSegemnts);
    }

    /// <summary>
    /// The clear is needed because filling only appends. Without it, every call would add all
    /// points again, so three points would become six on the second draw.
    /// </summary>
    public CommonDataNamedLine updateNamedLineFromPointList()
    {
        internalNamedLine.Clear();
        return fillNamedLineFromPointList();
    }

    private CommonDataNamedLine fillNamedLineFromPointList()
    {
        foreach (var item in point3DList)
        {
            var x = internalNamedLine.AddPoint(item.x_Koord, item.y_Koord, item.z_Koord, 0);
        }


        // The line is closed after all points are added, so the closing segment joins the last
        // point back to the first.
        if (closed)
            internalNamedLine.Close();
        return internalNamedLine;
    }

    /// <summary>
    /// Feeds every point into one outline between StartOutline and StopOutline, directs the result
    /// into internalTriangulation, and triangulates. calculateArea3D reads its triangles from that
    /// container.
    /// </summary>
    private void CalculateTriangulation()
    {
        var hull = new TriangulationTool();
        var localHull = hull.StartOutline();
        foreach (var item in point3DList)
        {
            var localPoint = hull.AddPoint3D(item);
        }


        hull.StopOutline();
        hull.SetTriangulationContainer(internalTriangulation);
        hull.Triangulate();
    }

    /// <summary>
    /// Builds an area object when the assembled line is closed and a line object otherwise, copying
    /// each vertex with its radius into the new object.
    /// </summary>
    [Obsolete]
    private gmObjectBase createGMObject()
    {
        var gmObject = new CommonDataNamedLine();
        if (closed)
            gmObject.Close();
        foreach (var item in point3DList)
        {
            gmObject.AddPoint(item.InternalNamedPoint, 0);
        }

        gmObjectBase outgobject = null;
        if (gmObject.IsClosed())
            outgobject = new gmObjectArea();
        else
            outgobject = new gmObjectLine();


        foreach (var connectPoint in gmObject.VertexList)
        {
            var newPoint = outgobject.GetInternalLine()
                                     .CommonLineObject
                                     .AddNewPoint(connectPoint.X, connectPoint.Y, connectPoint.Z,
                                                  connectPoint.Radius);
        }


        return outgobject;
    }

    /// <summary>
    /// Works on a snapshot taken at construction: closed and isArea as ja or nein, plus colour,
    /// width and DGM key. Edits stay in the wrapper until SaveChanges. The DGM key is shown
    /// read-only and is never written back.
    /// </summary>
    [DefaultProperty("")]
    public class PropertyDataPointAndLineLine : PropertyDataPointAndLineBase
    {
        private readonly PointAndLineLine currentDataObject;

        private YesNoDef closed;
        private YesNoDef isArea;
        private double argbColor;
        private double width;
        private int keyOfDedicatedDGM;

        public PropertyDataPointAndLineLine(PointAndLineLine dataObjectBase) : base(dataObjectBase)
        {
            currentDataObject = dataObjectBase;
            closed = currentDataObject.closed ? YesNoDef.ja : YesNoDef.nein;
            isArea = currentDataObject.isArea ? YesNoDef.ja : YesNoDef.nein;
            argbColor = currentDataObject.argbColor;
            width = currentDataObject.width;
            keyOfDedicatedDGM = currentDataObject.keyOfDedicatedDGM;
        }

        [Category("Linie")]
        [DisplayName("ist geschlossen")]
        [Description("Die Linie")]
        public YesNoDef Closed
        {
            get => closed;
            set => closed = value;
        }

        [Description("Die Linie")]
        [DisplayName("ist eine Fläche")]
        [Category("Linie")]
        public YesNoDef IsArea
        {
            get => isArea;
            set => isArea = value;
        }

        [DisplayName("Farbcode")]
        [Description("Die Linie")]
        [Category("Linie")]
        public double ArgbColor
        {
            get => argbColor;
            set => argbColor = value;
        }

        [Description("Die Linie")]
        [Category("Linie")]
        [DisplayName("Breite")]
        public double Width
        {
            get => width;
            set => width = value;
        }

        [Category("Identifikation")]
        [Description("die Identifikationsnummer des DGMs")]
        [DisplayName("zugehörige DGM-Nummer")]
        public int KeyOfDedicatedDGM => keyOfDedicatedDGM;

        /// <summary>
        /// The base values are saved first, then the line fields are copied back. The named line
        /// and segment labels are then rebuilt, so new closed or isArea values take effect at once.
        /// The triangulation is not recomputed here, but drawObject recomputes it whenever the 3D
        /// area is shown.
        /// </summary>
        public override void SaveChanges()
        {
            base.SaveChanges();
            currentDataObject.closed = closed == YesNoDef.ja;
            currentDataObject.isArea = isArea == YesNoDef.ja;
            currentDataObject.argbColor = argbColor;
            currentDataObject.width = width;
            currentDataObject.UpdateByPropertyGrid();
        }
    } // end classe

    private enum LineSegmentInformationLocation
    {
        undefined,
        onLine,
        offsideLine
    }

    #region Nested type: LineSegmentDisplayInfo

    /// <summary>
    /// Wrapper around the list of per-segment label objects, so the list can be cleared and
    /// refilled while the outer field stays get-only.
    /// </summary>
    private class LineSegmentDisplayInfoContianer
    {
        private List<LineSegmentDisplayInfo> segmentList = new List<LineSegmentDisplayInfo>();

        #region Properties

        internal List<LineSegmentDisplayInfo> SegmentList
        {
            get => segmentList;
            set => segmentList = value;
        }


        #endregion
    }

    /// <summary>
    /// Holds for one segment both candidate length texts, the set of text types wanted on the
    /// current draw, and one combined text that is always placed off the line. Off-line texts are
    /// merged into that combined text. On-line texts draw themselves along the segment.
    /// </summary>
    private class LineSegmentDisplayInfo : garvotor_interface_drawable, dalbetia_interface
    {
        private DisplayShownText internalInfoText;
        private double textSize;
        private double LineWidth;

        private List<DisplayShownText> lineInfoTexts = new List<DisplayShownText>();
        private List<DisplayShownText> representiveVisibleList = new List<DisplayShownText>();

        /// <summary>
        /// The first draw runs initaliseInfoText once. It decides for each text whether it fits on
        /// the segment, and places the combined text at the segment midpoint.
        /// </summary>
        private bool initObjects = true;
        private bool CompleteVisible = true;


        private InterfacePointBase segmentStartPoint = new GeoPoint3D();
        private InterfacePointBase segmentEndPoint = new GeoPoint3D();

        public LineSegmentDisplayInfo()
        {
            internalInfoText = new DisplayShownText
            {
                Location = LineSegmentInformationLocation.offsideLine
            };
        }

        public LineSegmentDisplayInfo(InterfacePointBase segmentStartPoint, InterfacePointBase segmentEndPoint,
                                      double linewidth, double textSize) : this()
        {
            this.segmentStartPoint = segmentStartPoint;
            this.segmentEndPoint = segmentEndPoint;
            LineWidth = linewidth;
            this.textSize = textSize;
        }

        private DisplayShownText InternalInfoText
        {
            get => internalInfoText;
            set => internalInfoText = value;
        }

        public List<DisplayShownText> LineInfoTexts
        {
            get => lineInfoTexts;
            set => lineInfoTexts = value;
        }

        public double TextSize
        {
            get => textSize;
            set => textSize = value;
        }

        internal List<DisplayShownText> RepresentiveVisibleList
        {
            get => representiveVisibleList;
            set => representiveVisibleList = value;
        }

        /// <summary>
        /// A text is shown only if an object of exactly its type is in RepresentiveVisibleList.
        /// With both 2D and 3D marked and both off the line, the combined text becomes "L2D:5.000 m
        /// " and "L3D:13.000 m ", each followed by a newline. The combined text is drawn only when
        /// that string is not empty.
        /// </summary>
        public bool drawObject(localDisplayList graphiclist)
        {
            if (!CompleteVisible)
                return false;

            if (initObjects)
            {
                initaliseInfoText(graphiclist);

                initObjects = false;
            }


            var onLineList = new List<DisplayShownText>();
            var offLineBuilder = new StringBuilder();
            foreach (var item in LineInfoTexts)
            {
                if (item.Location == LineSegmentInformationLocation.onLine)
                {
                    if (RepresentiveVisibleList.Exists(x => x.GetType() == item.GetType()))
                        onLineList.Add(item);
                }
                else if (item.Location == LineSegmentInformationLocation.offsideLine)
                {
                    if (RepresentiveVisibleList.Exists(x => x.GetType() == item.GetType()))
                    {
                        var temporaryAusgabeString = offLineBuilder.Append(item.AnzeigeString);
                        temporaryAusgabeString = offLineBuilder.Append(Environment.NewLine);
                    }
                }
            }

            if (offLineBuilder.ToString()
                              .Length != 0)
            {
                InternalInfoText.AnzeigeString = offLineBuilder.ToString();
                InternalInfoText.drawObject(graphiclist);
                AddConnection(InternalInfoText, this);
            }


            foreach (var textItem in onLineList)
            {
                var done = textItem.drawObject(graphiclist);
                AddConnection(textItem, this);
            }

            return true;
        }

        /// <summary>
        /// GripFunction sends a notification of this type when a text has been moved off its line.
        /// If the combined text has not yet been drawn, it takes over that text's insert point and
        /// rotation. A graphic update is requested in every case, including null or unrelated data.
        /// </summary>
        public void CallOnNotification(NotificationBaseClass data)
        {
            if (data != null)
            {
                var notificationData =
                        data as NotificationAufmassassistent_LineSegment_Class;
                if (notificationData != null)
                {
                    if (!internalInfoText.HasBeenOnDisplay)
                    {
                        if (notificationData.InternalObject is DisplayShownText testi)
                        {
                            internalInfoText.InsertVertex.set(testi.InsertVertex);
                            internalInfoText.Rotation = testi.Rotation;
                        }
                    }
                }
            }

            Aufmassassistent_DataPROJECTManagement._Instance.PerformGraphicUpdate();
        }


        public void Clear()
        {
            LineInfoTexts.Clear();
        }

        private void addInfo_MainList(DisplayShownText infoText)
        {
            LineInfoTexts.Add(infoText);
        }

        public void AddInfo_2DLength(DisplayShownText_2DLength infoText)
        {
            addInfo_MainList(infoText);
        }

        /// <summary>
        /// This overload takes the 3D text. Both AddInfo_2DLength overloads append to
        /// LineInfoTexts.
        /// </summary>
        public void AddInfo_2DLength(DisplayShownText_3DLength infoText)
        {
            addInfo_MainList(infoText);
        }


        /// <summary>
        /// Each text measures itself and moves off the line if it is longer than the segment. The
        /// combined text gets the segment's text size and copies of its end points. The first
        /// midpoint call sets TextLinePA, the start of its leader line. The second gives the insert
        /// point, so both begin at the segment middle.
        /// </summary>
        private void initaliseInfoText(localDisplayList GL)
        {
            foreach (var item in LineInfoTexts)
                item.firstTimeSetup_SetFlags(GL);


            internalInfoText.TextSize = textSize;

            internalInfoText.StartPoint = new GeoPoint3D(segmentStartPoint);
            internalInfoText.EndPoint = new GeoPoint3D(segmentEndPoint);


            var result = GeoTool.Get().CalculateMidPoint(segmentStartPoint, segmentEndPoint,
                                           ref internalInfoText.TextLinePA);
            var middlePoint = new GeoPoint3D();
            var geoResult =
                    GeoTool.Get().CalculateMidPoint(segmentStartPoint, segmentEndPoint, ref middlePoint);
            internalInfoText.InsertVertex.set(middlePoint);
        }
    }

    #endregion

    #region Nested type: DisplayShownText

    /// <summary>
    /// One length label. With onLine it is drawn along the segment. With offsideLine it is drawn at
    /// InsertVertex with Rotation, plus a leader line from TextLinePA to the nearer end of the
    /// text. Grip index 0 moves the insert point and forces offsideLine. Grip index 1 sets the
    /// rotation.
    /// </summary>
    private class DisplayShownText : garvotor_interface_grip, garvotor_interface_drawable
    {
        /// <summary>
        /// Shared by all instances and set up again from InsertVertex and Rotation before each use
        /// in drawObject.
        /// </summary>
        private static CoordinateSystem3D coordsys = new CoordinateSystem3D();

        /// <summary>
        /// Text width from the last measurement in drawObject or firstTimeSetup_SetFlags. It sizes
        /// the rotation grip.
        /// </summary>
        private double TemporaryTextLength;

        private string anzeigeString = string.Empty;
        private double rotation;
        private bool hasBeenOnDisplay;
        /// <summary>
        /// Set when Location changes from onLine to offsideLine. The grip close step reads and
        /// resets it, so one move off the line sends one notification.
        /// </summary>
        private bool pickedOffLine;
        private InterfacePointBase startPoint = new GeoPoint3D();

        private InterfacePointBase endPoint = new GeoPoint3D();

        private LineSegmentInformationLocation location = LineSegmentInformationLocation.onLine;
        public GeoPoint TextLinePA = new GeoPoint();
        public GeoPoint TextLinePE = new GeoPoint();

        private double textSize = 1;
        private double linewidth = 0.005;


        private int matrixpoint = 2;


        private GeoPoint insertVertex = new GeoPoint(0, 0);

        public DisplayShownText()
        {
        }

        /// <summary>
        /// Resets every field to its default first, then applies the arguments. TextLinePA is set
        /// to the segment midpoint and the insert point starts at the segment start.
        /// </summary>
        public DisplayShownText(string text, InterfacePointBase startPoint, InterfacePointBase endPoint,
                                double textSize, int matrixPoint)
        {
            anzeigeString = string.Empty;
            this.startPoint = new GeoPoint3D();
            this.endPoint = new GeoPoint3D();
            location = LineSegmentInformationLocation.onLine;
            TextLinePA = new GeoPoint();
            TextLinePE = new GeoPoint();
            this.textSize = 1;
            linewidth = 0.005;
            matrixpoint = 2;
            insertVertex = new GeoPoint(0, 0);
            AnzeigeString = text;
            StartPoint = startPoint;
            EndPoint = endPoint;
            TextSize = textSize;
            matrixpoint = matrixPoint;
            var computerdis = GeoTool.Get().CalculateMidPoint(startPoint, endPoint, ref TextLinePA);
            insertVertex = new GeoPoint(startPoint);
        }

        public string AnzeigeString
        {
            get => anzeigeString;
            set => anzeigeString = value;
        }

        public InterfacePointBase StartPoint
        {
            get => startPoint;
            set => startPoint = value;
        }

        public InterfacePointBase EndPoint
        {
            get => endPoint;
            set => endPoint = value;
        }


        public GeoPoint InsertVertex
        {
            get => insertVertex;
            set => insertVertex = value;
        }

        /// <summary>
        /// Only the change from onLine to offsideLine sets pickedOffLine. Setting offsideLine
        /// again, or any other change, leaves it as it is.
        /// </summary>
        public LineSegmentInformationLocation Location
        {
            get => location;
            set
            {
                if (location == LineSegmentInformationLocation.onLine)
                    if (value == LineSegmentInformationLocation.offsideLine)
                        pickedOffLine = true;
                location = value;
            }
        }

        public double Linewidth
        {
            get => linewidth;
            set => linewidth = value;
        }


        public bool HasBeenOnDisplay
        {
            get => hasBeenOnDisplay;
            set => hasBeenOnDisplay = value;
        }


        public double TextSize
        {
            get => textSize;
            set => textSize = value;
        }

        public double Rotation
        {
            get => rotation;
            set => rotation = value;
        }

        #region Nested type: grip method

        /// <summary>
        /// When grips are collected, a position grip with index 0 is added: at InsertVertex for an
        /// off-line text, at the segment midpoint for an on-line text. An off-line text also gets a
        /// rotation grip with index 1. Its size is the measured width divided by 1.3, so 2.6 gives
        /// 2.0, and a width below 0.01 is replaced by 0.1. Dragging grip 0 moves even an on-line
        /// text off the line. On close, a notification is sent once if the text was moved off.
        /// </summary>
        public void GripFunction(GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                if (location == LineSegmentInformationLocation.offsideLine)
                {
                    grip.AddGripPoint(InsertVertex, 0);
                }
                else if (location == LineSegmentInformationLocation.onLine)
                {
                    var middlePoint = new GeoPoint();
                    var geoResult =
                            GeoTool.Get().CalculateMidPoint(StartPoint, EndPoint, ref middlePoint);
                    grip.AddGripPoint(middlePoint, 0);
                }


                var midLength = TemporaryTextLength;
                if (midLength < 0.01)
                    midLength = 0.1;

                if (location == LineSegmentInformationLocation.offsideLine)
                    grip.AddGripPointRotationAngle(InsertVertex, Rotation, midLength / 1.3, 1);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (var point in grip.ChangedGrippoints)
                    if (point.index == 0)
                    {
                        InsertVertex.set(point);
                        Location = LineSegmentInformationLocation.offsideLine;
                    }
                    else if (point.index == 1)
                    {
                        Rotation = point.GetRotationAngle();
                    }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                if (pickedOffLine)
                {
                    var notification = new NotificationAufmassassistent_LineSegment_Class();
                    notification.CallAufmassassistentNotification(this);
                    pickedOffLine = false;
                }
            }
        }

        #endregion

        #region Nested type: garvotor_interface_drawable member

        /// <summary>
        /// The width is measured first, because GripFunction relies on it. Rotation is multiplied
        /// by 180/π before AddText2D, so π/2 gives 90. For the leader line, the text's left and
        /// right edges at y = -height/2 are moved from the text's own coordinates into drawing
        /// coordinates. The line runs from TextLinePA to whichever of the two is closer, and the
        /// text is marked as displayed.
        /// </summary>
        public bool drawObject(localDisplayList graphiclist)
        {
            TemporaryTextLength = graphiclist.MeasureText(TextSize, AnzeigeString)
                                             .Width;
            graphiclist.StartDrawOnTopModule();
            var topGroup = graphiclist.StartGroup(this);

            if (location == LineSegmentInformationLocation.offsideLine)
            {
                graphiclist.AddText2D(AnzeigeString, InsertVertex.X, InsertVertex.Y, TextSize,
                                      Rotation * 180 / Math.PI);
                var sizeText = graphiclist.MeasureText(TextSize, anzeigeString);
                var xe1 = new GeoPoint(0, sizeText.Height / -2.0);
                var xe2 = new GeoPoint(sizeText.Width, sizeText.Height / -2.0);
                coordsys.CreateByOriginAndRotation(InsertVertex, Rotation);
                xe1.Transform(coordsys.GetTransformDefinitionOUT());
                xe2.Transform(coordsys.GetTransformDefinitionOUT());

                if (GeoTool.Get()
                           .PointDistance(TextLinePA, xe1) <
                    GeoTool.Get()
                           .PointDistance(TextLinePA, xe2))
                    TextLinePE.set(xe1);
                else
                    TextLinePE.set(xe2);

                graphiclist.AddLineWidth(Linewidth);

                graphiclist.AddLine2D(TextLinePA, TextLinePE);
                hasBeenOnDisplay = true;
            }
            else if (location == LineSegmentInformationLocation.onLine)
            {
                graphiclist.AddTextOnLine2D(anzeigeString, startPoint, endPoint, TextSize, matrixpoint, true, false,
                                            true, true);
            }

            graphiclist.StopGroup();
            graphiclist.StopDrawOnTopModule();
            return true;
        }

        #endregion

        /// <summary>
        /// True when the measured text width exceeds the segment length. A 1.8 wide text on a 1.5
        /// long segment is placed off the line.
        /// </summary>
        private bool textLengthGreaterThenLineSegment(double textLength)
        {
            return GeoTool.Get()
                          .PointDistance(startPoint, endPoint) < textLength;
        }

        /// <summary>
        /// Because Location starts as onLine, moving a text off the line here also sets
        /// pickedOffLine. The next grip close on that text then sends a notification.
        /// </summary>
        internal void firstTimeSetup_SetFlags(localDisplayList graphiclist)
        {
            TemporaryTextLength = graphiclist.MeasureText(TextSize, AnzeigeString)
                                             .Width;
            if (textLengthGreaterThenLineSegment(TemporaryTextLength))
                Location = LineSegmentInformationLocation.offsideLine;
            else
                Location = LineSegmentInformationLocation.onLine;
        }

        private bool same2DPosition(InterfacePointBase a, InterfacePointBase b)
        {
            return a.X == b.X && a.Y == b.Y;
        }
    } // end class

    /// <summary>
    /// Adds no behaviour. The type itself marks a 2D-length text, because visibility is matched on
    /// the exact runtime type.
    /// </summary>
    private class DisplayShownText_2DLength : DisplayShownText
    {
        public DisplayShownText_2DLength()
        {
        }

        public DisplayShownText_2DLength(string text, InterfacePointBase startPoint, InterfacePointBase endPoint,
                                         double textSize, int matrixPoint) : base(text, startPoint, endPoint,
                textSize,
                matrixPoint)
        {
        }
    }

    /// <summary>
    /// Adds no behaviour. The type marks a 3D-length text for the same exact-type visibility match
    /// as the 2D subclass.
    /// </summary>
    private class DisplayShownText_3DLength : DisplayShownText
    {
        public DisplayShownText_3DLength()
        {
        }

        public DisplayShownText_3DLength(string text, InterfacePointBase startPoint, InterfacePointBase endPoint,
                                         double textSize, int matrixPoint) : base(text, startPoint, endPoint,
                textSize,
                matrixPoint)
        {
        }
    }

    #endregion
}
