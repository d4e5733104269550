/*
 * Draws a display list onto a Root.Reports page, converting drawing coordinates to millimetres.
 * createPDFGraphics gets the list's extents, widens any axis with no span, and loads them with the
 * target sketch rectangle into the shared transformGrafic instance, which every later coordinate,
 * length and scale lookup reads. AddDisplaylistToGraphic then walks the objects in list order.
 * Style entries (line width, border/fill modes, colours, pen/brush) change the pen, font and fill
 * settings for every object after them. Drawable entries are added to the page, and groups recurse
 * with the same by-reference state, so a style change inside a group lasts after it.
 */
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleVia
{
    public class clsGraficToPDF
    {
        /// <summary>
        /// Backing field for _Instance; because it is public it can also be read or replaced
        /// directly, without the lazy creation.
        /// </summary>
        public static clsGraficToPDF instance;

        public clsGraficToPDF()
        {
        }

        /// <summary>
        /// Creates the shared instance on first access; the constructor is public too, so separate
        /// instances can still be made.
        /// </summary>
        public static clsGraficToPDF _Instance
        {
            get
            {
                if (instance == null)
                    instance = new clsGraficToPDF();
                return instance;
            }
        }
        /// <summary>
        /// The rxSkizze/rySkizze values give the target area that the display extents are fitted
        /// into. pen and fp are changed in place by style entries, so the caller's objects hold the
        /// last colour, width and font size when this returns.
        /// </summary>
        public bool createPDFGraphics(Report myRport, Page page, lorlaZa.localDisplayList displaylist, PenProp pen, FontProp fp, double rxSkizzeMax, double rxSkizzeMin, double rySkizzeMax, double rySkizzeMin)
        {
            
            
            lorlaZa.graphicDataSourceModule.Extents2D newGraphicsExtents = new lorlaZa.graphicDataSourceModule.Extents2D();
            // CallSetMinMax writes the display list's bounding box into the extents object passed
            // in.
            bool checkSetMinMax = displaylist.CallSetMinMax(newGraphicsExtents);

            // Only exact equality is widened: if every point has X = 5, the range becomes
            // 4.8..5.2, giving the transform a 0.4 span instead of zero; nearly equal extents are
            // left as they are.
            if(newGraphicsExtents.ExtentsMaxX== newGraphicsExtents.ExtentsMinX)
            {
                newGraphicsExtents.ExtentsMaxX += 0.2;
                newGraphicsExtents.ExtentsMinX -= 0.2;
            }

            if (newGraphicsExtents.ExtentsMaxY == newGraphicsExtents.ExtentsMinY)
            {
                newGraphicsExtents.ExtentsMaxY += 0.2;
                
                newGraphicsExtents.ExtentsMinY -= 0.2;
            }

            // This must run before the walk below, since all GetTransformedCoord,
            // getTransformedLength and scaleFactor calls read the state it sets.
            transformGrafic._Instance.iniTransform(
               newGraphicsExtents.ExtentsMaxX,
               newGraphicsExtents.ExtentsMinX,
               newGraphicsExtents.ExtentsMaxY,
               newGraphicsExtents.ExtentsMinY,
               rxSkizzeMax,
               rxSkizzeMin,
               rySkizzeMax,
               rySkizzeMin);
            

            // These are passed by reference through the whole walk, including groups, and each
            // drawable overwrites them. Only the starting style matters: light grey fill, border
            // on, fill off, until a style entry says otherwise.
            double xpa = 0;
            double ypa = 0;
            double dx = 0; double dy = 0;
            System.Drawing.Color fillColor = System.Drawing.Color.LightGray;
            bool borderMode = true;
            bool fillMode = false;

            // Receives one entry per distinct display object type that the walk has no branch for.
            List<Object> unUsedTypes = new List<Object>();


            AddDisplaylistToGraphic(myRport, page, displaylist.listOfObjects, pen, fp, ref xpa, ref ypa, ref dx, ref dy, ref fillColor, ref borderMode, ref fillMode, ref unUsedTypes);
            

            return true;
        }
        /// <summary>
        /// Walks one list level. The ref parameters are shared with the caller and with recursive
        /// calls for groups, so style state flows strictly in list order across nesting levels.
        /// </summary>
        private void AddDisplaylistToGraphic(
            Report myRport,
            Page page,
            List<lorlaZa.displayListVisibleObjectBase> listOfObjects,
            PenProp pen,
            FontProp fp,
            ref double xpa,
            ref double ypa,
            ref double dx,
            ref double dy,
            ref System.Drawing.Color fillColor,
            ref bool borderMode,
            ref bool fillMode,
            ref List<Object> unUsedTypes)
        {
            double x;
            double y;

            
                // Order in the list is significant: a colour or width entry affects only objects
                // that come after it.
                foreach (lorlaZa.displayListVisibleObjectBase dispobj in listOfObjects)
                {
                    ///////////////////////////////////////////////////////////////////////////////
                    PenProp graphicPen = null;
                    BrushProp graphicBrush = null;

                    // graphicPen and graphicBrush are rebuilt for each object from the current
                    // modes. Only polylines, circles and rectangles use them; lines, triangle
                    // edges and points take pen directly, so they are drawn even when border mode
                    // is off.
                    if (borderMode == true)
                    {
                        graphicPen = pen;
                    }
                    if (fillMode == true)
                        graphicBrush = new BrushProp(myRport, fillColor);

                    if (dispobj is lorlaZa.displayObjectLine3D)
                    {
                        lorlaZa.displayObjectLine3D displayObjectLine = (lorlaZa.displayObjectLine3D)dispobj;

                        // The line starts at Vertex1. dx uses X2 − X1 but dy uses Y1 − Y2, so a
                        // line rising in drawing coordinates gets a negative page offset, matching
                        // a page whose Y grows downward.
                        transformGrafic._Instance.GetTransformedCoord(displayObjectLine.Vertex1.X, displayObjectLine.Vertex1.Y, out xpa, out ypa);
                        transformGrafic._Instance.getTransformedLength(displayObjectLine.Vertex2.X - displayObjectLine.Vertex1.X, out dx);
                        transformGrafic._Instance.getTransformedLength(displayObjectLine.Vertex1.Y - displayObjectLine.Vertex2.Y, out dy);

                        page.AddLT_MM(xpa, ypa, new RepLineMM(pen, dx, dy));
                    }
                    else if (dispobj is lorlaZa.displayObjectPolyline2D)
                    {
                        GeometrieManager.GeoObjectPolyline displayobjectPolyline = ((lorlaZa.displayObjectPolyline2D)dispobj).Polyline;

                        // Polylines with fewer than two points are skipped entirely.
                        if (displayobjectPolyline.PL.Count >= 2)
                        {
                            List<RepLine> polyList = new List<RepLine>();

                            double xSum = 0;
                            double ySum = 0;

                            transformGrafic._Instance.GetTransformedCoord(displayobjectPolyline.PL[0].X, displayobjectPolyline.PL[0].Y, out xpa, out ypa);
                            // Each segment's RepLineMM holds the running offset from the first
                            // point, not from the previous one. With lengths of 10 per unit,
                            // points (0,0),(1,0),(1,1) give offsets (10,0) and (10,−10). ySum is
                            // negated for the same downward page Y as the line case.
                            for (int i = 1; i < displayobjectPolyline.PL.Count; i++)
                            {

                                transformGrafic._Instance.getTransformedLength(displayobjectPolyline.PL[i].X - displayobjectPolyline.PL[i - 1].X, out dx);
                                transformGrafic._Instance.getTransformedLength(displayobjectPolyline.PL[i].Y - displayobjectPolyline.PL[i - 1].Y, out dy);

                                xSum += dx;
                                ySum += dy;

                                polyList.Add(new RepLineMM(pen, xSum, -ySum));
                            }

                            // The outline and fill of the whole polyline follow graphicPen and
                            // graphicBrush, so they obey the current border and fill modes.
                            RepPolylineMM repPolylineMM = new RepPolylineMM(graphicPen, graphicBrush, polyList);

                            page.AddLT_MM(xpa, ypa, repPolylineMM);
                        }
                    }
                    else if (dispobj is lorlaZa.displayObjectText2D)
                    {

                        lorlaZa.displayObjectText2D dispText = (lorlaZa.displayObjectText2D)dispobj;


                        // Font size is text Size × scaleFactor / 1.5, the same factor used for
                        // line width below.
                        fp.rSizeMM = dispText.Size * transformGrafic._Instance.scaleFactor / 1.5;
                        fp.rAngle = pdfTools._Instance.convertAnglePDFText( dispText.Rotation);

                        transformGrafic._Instance.GetTransformedCoord(dispText.Vertex.X, dispText.Vertex.Y, out xpa, out ypa);
                        // The angle is cleared while the measuring string is built and restored
                        // right after, so rHeightMM below comes from an unrotated string.
                        fp.rAngle = 0;

                        var repstring = new RepString(fp, dispText.TextString.ReplaceSpacialChars());
                        fp.rAngle = pdfTools._Instance.convertAnglePDFText(dispText.Rotation);



                        string s = repstring.sText;

                        string lf = Environment.NewLine;
                        // The text is split on Environment.NewLine, and each line is placed 1.5
                        // line heights below the previous one, starting one step below the anchor.
                        // With a 3 mm height the lines sit at ypa+4.5, +9 and +13.5, stepping
                        // straight down on the page even when the text is rotated.
                        string[] tokens = System.Text.RegularExpressions.Regex.Split(s, lf);
                        Int32 iy = 1;
                        foreach (String txt in tokens)
                        {
                            page.AddMM(xpa, ypa + iy * repstring.rHeightMM * 1.5, new RepString(fp, txt));

                            iy++;
                        }

                    }

                    else if (dispobj is lorlaZa.displayObjectTextOnLine2D)
                    {
                        double xb = 0;
                        double yb = 0;
                        double xalign = 0;
                        double yalign = 0;
                        double xrot = 0;
                        double yrot = 0;

                        lorlaZa.displayObjectTextOnLine2D dispText = (lorlaZa.displayObjectTextOnLine2D)dispobj;


                        transformGrafic._Instance.GetTransformedCoord(dispText.Vertex1.X, dispText.Vertex1.Y, out xpa, out ypa);
                        transformGrafic._Instance.GetTransformedCoord(dispText.Vertex2.X, dispText.Vertex2.Y, out xb, out yb);

                        fp.rSizeMM = dispText.Size * transformGrafic._Instance.scaleFactor / 1.5;

                        // Direction from Vertex1 to Vertex2, measured in drawing coordinates, in
                        // radians.
                        double rotationRadiant = GeometrieManager.GeoTool.Get().CoordDirection(dispText.Vertex1.X, dispText.Vertex1.Y, dispText.Vertex2.X, dispText.Vertex2.Y);

                        int matrixpoint = dispText.MatrixPoint;
                        // When the line points leftward (90° to 270° inclusive) and CheckDirection
                        // is set, the endpoints are swapped so the text reads from left to right.
                        // The start point, end point and direction are all recomputed from the
                        // reversed pair.
                        if (rotationRadiant >= System.Math.PI / 2 && rotationRadiant <= 3 * System.Math.PI / 2 && dispText.CheckDirection)
                        {
                            transformGrafic._Instance.GetTransformedCoord(dispText.Vertex2.X, dispText.Vertex2.Y, out xpa, out ypa);
                            transformGrafic._Instance.GetTransformedCoord(dispText.Vertex1.X, dispText.Vertex1.Y, out xb, out yb);
                              rotationRadiant = GeometrieManager.GeoTool.Get().CoordDirection(dispText.Vertex2.X, dispText.Vertex2.Y, dispText.Vertex1.X, dispText.Vertex1.Y);

                            // Mirroring 10 − n maps 1↔9, 2↔8, 3↔7 and 4↔6, and keeps 5, so after
                            // the swap the text stays on the same side of the line and at the same
                            // end.
                            if (dispText.KeepLineSide)
                                matrixpoint = 10 - dispText.MatrixPoint;

                        }

                        fp.rAngle = pdfTools._Instance.convertAnglePDFTextOnLine(rotationRadiant);





                        double h = 0;
                        // matrixpoint picks a 3×3 anchor. Rows 1–3, 4–6 and 7–9 set yalign to 1.3,
                        // 0.5 and −0.15. Columns set xalign to 0, 0.5 or 1 and shift the anchor
                        // along the line by 0, half or all of the page distance between the
                        // endpoints. For endpoints 40 mm apart, 5 gives h = 20, centred. Any value
                        // outside 1–9 leaves everything at 0.
                        switch (matrixpoint)
                        {
                            case 1: xalign = 0; yalign = 1.3; h = 0; break;
                            case 2: xalign = 0.5; yalign = 1.3; h = GeometrieManager.GeoTool.Get().CoordDistance2D(xpa, ypa,
                            xb, yb) / 2; break;
                            case 3: xalign = 1; yalign = 1.3; h = GeometrieManager.GeoTool.Get().CoordDistance2D(xpa, ypa,
                            xb, yb); break;
                            case 4: xalign = 0; yalign = 0.5; h = 0; break;
                            case 5: xalign = 0.5; yalign = 0.5; h = GeometrieManager.GeoTool.Get().CoordDistance2D(xpa, ypa,
                            xb, yb) / 2; break;
                            case 6: xalign = 1; yalign = 0.5; h = GeometrieManager.GeoTool.Get().CoordDistance2D(xpa, ypa,
                            xb, yb); break;
                            case 7: xalign = 0; yalign = -0.15; h = 0; break;
                            case 8: xalign = 0.5; yalign = -0.15; h = GeometrieManager.GeoTool.Get().CoordDistance2D(xpa, ypa,
                             xb, yb) / 2; break;
                            case 9: xalign = 1; yalign = -0.15; h = GeometrieManager.GeoTool.Get().CoordDistance2D(xpa, ypa,
                            xb, yb); break;
                        }

                        // Moves the anchor h millimetres from the start point along the text
                        // angle; fp.rAngle is in degrees, so it is converted to radians here.
                        GeometrieManager.GeoTool.Get().CalculatePointVectorCoord(xpa, ypa, h, fp.rAngle * Math.PI / 180, out xrot, out yrot);


                        page.AddAlignedMM(xrot, xalign, yrot, yalign, new RepString(fp, dispText.TextString.ReplaceSpacialChars()));
                    }
                    else if (dispobj is lorlaZa.displayListLineWidth)
                    {
                        lorlaZa.displayListLineWidth displayLineWidth = (lorlaZa.displayListLineWidth)dispobj;
                        // Changes the shared pen in place, so the new width applies to every later
                        // line and shape, including those after an enclosing group ends.
                        pen.rWidthMM = displayLineWidth.Width * transformGrafic._Instance.scaleFactor / 1.5;
                    }
                    else if (dispobj is lorlaZa.displayListBorderFillModes)
                    {
                        lorlaZa.displayListBorderFillModes displayborderFillMode = (lorlaZa.displayListBorderFillModes)dispobj;
                        // Written through the ref parameters, so the modes persist after this
                        // group level returns.
                        borderMode = displayborderFillMode.BorderMode;
                        fillMode = displayborderFillMode.FillMode;
                    }
                    else if (dispobj is lorlaZa.displayListColorDef)
                    {
                        lorlaZa.displayListColorDef _displayColorDef = (lorlaZa.displayListColorDef)dispobj;

                        // The border colour goes to the pen; the fill colour goes both to the
                        // font, so text is drawn in the fill colour, and to later brushes.
                        pen.color = _displayColorDef.BorderColor;
                        fp.color = _displayColorDef.FillColor;
                        fillColor = _displayColorDef.FillColor;
                    }
                    else if (dispobj is lorlaZa.displayListPenBrush)
                    {
                        lorlaZa.displayListPenBrush _displayPenBrush = (lorlaZa.displayListPenBrush)dispobj;

                        pen.color = _displayPenBrush.UserPen.Color;
                        // Only a SolidBrush supplies a fill colour; other brush types leave
                        // fillColor unchanged, and unlike a colour entry this does not change the
                        // font colour.
                        if (_displayPenBrush.UserBrush is System.Drawing.SolidBrush) { System.Drawing.SolidBrush brush = (System.Drawing.SolidBrush)_displayPenBrush.UserBrush; fillColor = brush.Color; }
                    }
                    else if (dispobj is lorlaZa.displayObjectCircle2D)
                    {
                        lorlaZa.displayObjectCircle2D displayCircle = (lorlaZa.displayObjectCircle2D)dispobj;

                        transformGrafic._Instance.GetTransformedCoord(displayCircle.Center.X, displayCircle.Center.Y, out x, out y);
                        // Circle radius is scaled by scaleFactor alone, and AddCC_MM places the
                        // circle by its centre.
                        RepCircleMM repCirclemm = new RepCircleMM(graphicPen, graphicBrush, getPDF_RadiusCircle(displayCircle.Radius));
                        page.AddCC_MM(x, y, repCirclemm);

                    }
                    else if (dispobj is lorlaZa.displayObjectPoint3D)
                    {
                        addToPage_ObjectPoint3D(page, pen, out x, out y, dispobj);
                    }

                    else if (dispobj is lorlaZa.displayObjectRectangle2D)
                    {

                        lorlaZa.displayObjectRectangle2D rect = (lorlaZa.displayObjectRectangle2D)dispobj;

                        double xo = 0; double yo = 0;
                        // The rectangle is aligned top-left at the smaller transformed X and Y of
                        // its two corners, with width and height taken as absolute values, so
                        // either corner order gives the same position on the page.
                        transformGrafic._Instance.GetTransformedCoord(rect.XA, rect.YA , out xpa, out ypa);
                        transformGrafic._Instance.GetTransformedCoord(rect.XE, rect.YE , out xo, out yo);


                        dx = Math.Abs(xo - xpa);
                        dy = Math.Abs(yo - ypa);

                        // Border and fill follow the current modes via graphicPen and
                        // graphicBrush.
                        RepRectMM rprect = new RepRectMM(graphicPen, graphicBrush, dx, dy);
                        page.AddAlignedMM(Math.Min(xpa, xo), 0, Math.Min(ypa, yo), 0, rprect);
                    }
                    else if (dispobj is lorlaZa.displayObjectTriangleContainer3D)
                    {
                        // Each triangle is drawn as three separate lines with the shared pen, with
                        // no fill, so an edge shared by two triangles is drawn twice.
                        foreach (valtenia.VectorGeometry.Triangle displayTR in ((lorlaZa.displayObjectTriangleContainer3D)dispobj).Container.GetCompleteTriangleList())
                        {

                            transformGrafic._Instance.GetTransformedCoord(displayTR.Edge1.StartPoint.X, displayTR.Edge1.StartPoint.Y, out xpa, out ypa);
                            transformGrafic._Instance.getTransformedLength(displayTR.Edge1.EndPoint.X - displayTR.Edge1.StartPoint.X, out dx);
                            transformGrafic._Instance.getTransformedLength(displayTR.Edge1.StartPoint.Y - displayTR.Edge1.EndPoint.Y, out dy);

                            page.AddLT_MM(xpa, ypa, new RepLineMM(pen, dx, dy));

                            transformGrafic._Instance.GetTransformedCoord(displayTR.Edge2.StartPoint.X, displayTR.Edge2.StartPoint.Y, out xpa, out ypa);
                            transformGrafic._Instance.getTransformedLength(displayTR.Edge2.EndPoint.X - displayTR.Edge2.StartPoint.X, out dx);
                            transformGrafic._Instance.getTransformedLength(displayTR.Edge2.StartPoint.Y - displayTR.Edge2.EndPoint.Y, out dy);

                            page.AddLT_MM(xpa, ypa, new RepLineMM(pen, dx, dy));

                            transformGrafic._Instance.GetTransformedCoord(displayTR.Edge3.StartPoint.X, displayTR.Edge3.StartPoint.Y, out xpa, out ypa);
                            transformGrafic._Instance.getTransformedLength(displayTR.Edge3.EndPoint.X - displayTR.Edge3.StartPoint.X, out dx);
                            transformGrafic._Instance.getTransformedLength(displayTR.Edge3.StartPoint.Y - displayTR.Edge3.EndPoint.Y, out dy);

                            page.AddLT_MM(xpa, ypa, new RepLineMM(pen, dx, dy));
                        }
                    }
                    else if (dispobj is lorlaZa.displayObjectGroup)
                    {
                        lorlaZa.displayObjectGroup _displayGroup = (lorlaZa.displayObjectGroup)dispobj;
                        // Empty groups are skipped; non-empty ones recurse with the same ref
                        // state, so their style entries carry over to later siblings.
                        if (_displayGroup.listOfObjects.Count > 0)
                        {

                            AddDisplaylistToGraphic(myRport, page, _displayGroup.listOfObjects, pen, fp, ref xpa, ref ypa, ref dx, ref dy, ref fillColor, ref borderMode, ref fillMode, ref unUsedTypes);

                        }
                    }



                    else
                    {
                        // The Contains check keeps each unhandled type in the list only once.
                        if (!unUsedTypes.Contains(dispobj.GetType()))
                        {
                            unUsedTypes.Add(dispobj.GetType());
                        }


                    }



                }
            


        }

      



        /// <summary>
        /// Draws a point as a circle around its transformed vertex, always with pen and no brush,
        /// whatever the border and fill modes are; the centre is also returned through the out
        /// parameters.
        /// </summary>
        private void addToPage_ObjectPoint3D(Page page, PenProp pen, out double centerX, out double centerY, lorlaZa.displayListVisibleObjectBase dispobj)
        {

            lorlaZa.displayObjectPoint3D displayObjectPoint = (lorlaZa.displayObjectPoint3D)dispobj;

            transformGrafic._Instance.GetTransformedCoord(displayObjectPoint.Vertex.X, displayObjectPoint.Vertex.Y, out centerX, out centerY);
            RepCircleMM repCirclemm = new RepCircleMM(pen, getPDF_RadiusPoints(displayObjectPoint.Diameter / 2));
            page.AddCC_MM(centerX, centerY, repCirclemm);
        }


        /// <summary>
        /// Points are enlarged by 1.5 compared with circles: a diameter of 2 at scaleFactor 10
        /// gives a 15 mm radius, where a circle of radius 1 would give 10 mm.
        /// </summary>
        private double getPDF_RadiusPoints(double displayRadius)
        {
            return displayRadius * transformGrafic._Instance.scaleFactor * 1.5;
        }
        private double getPDF_RadiusCircle(double displayRadius)
        {
            return displayRadius * transformGrafic._Instance.scaleFactor;
        }

    }



    public static class TextExtensions
    {
        /// <summary>
        /// Replaces two fixed multi-character sequences with Ä and ü before text is drawn; all
        /// other text passes through unchanged.
        /// </summary>
        public static string ReplaceSpacialChars(this string text)
        {
            return text.Replace("\u00C3\u0083\u00C2\u0084", "Ä").Replace("\u00C3\u0083\u00C2\u00BC", "ü");
        }
    }


}
