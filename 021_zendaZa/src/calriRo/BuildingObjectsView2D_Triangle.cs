/*
 * Draws one triangle in the 2D view as a closed polyline with three vertices, optionally labelled
 * with a name (prefix plus number) and the length of each edge. Vertices are stored as 2D
 * GeoPoints; the constructors copy only X and Y from the given triangle. The surface style lives
 * in the inherited style link, and setColorDef takes pen and colors from it or, without a style,
 * from LineColor or ObjectColor. drawObject rebuilds a geometric Triangle from the vertices on
 * every draw and draws nothing if that fails. The triangulation view creates these objects in
 * numbered order and hands its surface style or colors down to them.
 */
using System;
using System.Drawing;
using ralvelin;
using lorlaZa;
using telsaLor;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using caldero;
using ObreDex;

namespace calriRo
{
    public class BuildingObjectsView2D_Triangle : BuildingObjectsView2D_ObjectBase
    {
        #region members

        /// <summary>
        /// Edge and name labels; drawn only when set and not during a highlight pass.
        /// </summary>
        private bool drawLabels = false;
        private string namePrefix = "D";
        /// <summary>
        /// Appended to namePrefix for the name label, e.g. "D" and 3 give "D3".
        /// </summary>
        private int number = 1;
        private GeoPoint vertex1 = new GeoPoint();
        private GeoPoint vertex2 = new GeoPoint();
        private GeoPoint vertex3 = new GeoPoint();
        /// <summary>
        /// When true, line width and pen come from the surface style instead of LineWidth and the
        /// surface color.
        /// </summary>
        private bool drawRealBorder = true;
        private double textSize = 0.25;
        private int decimalPlaces = 2;

        #endregion

        #region Constructors

        public BuildingObjectsView2D_Triangle() { }

        public BuildingObjectsView2D_Triangle(Triangle triangle)
        {
            vertex1 = new GeoPoint(triangle.Vertex1.X, triangle.Vertex1.Y);
            vertex2 = new GeoPoint(triangle.Vertex2.X, triangle.Vertex2.Y);
            vertex3 = new GeoPoint(triangle.Vertex3.X, triangle.Vertex3.Y);
        }

        /// <summary>
        /// normalBorderMode defaults to false here, while the parameterless constructor keeps the
        /// field's default of true.
        /// </summary>
        public BuildingObjectsView2D_Triangle(Triangle triangle, int number, bool normalBorderMode = false, bool labeling = false)
        {
            vertex1 = new GeoPoint(triangle.Vertex1.X, triangle.Vertex1.Y);
            vertex2 = new GeoPoint(triangle.Vertex2.X, triangle.Vertex2.Y);
            vertex3 = new GeoPoint(triangle.Vertex3.X, triangle.Vertex3.Y);
            this.number = number;
            this.drawRealBorder = normalBorderMode;
            drawLabels = labeling;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Reads and writes the surface style through the inherited style link; setting null
        /// removes the whole link, so the getter then returns null.
        /// </summary>
        public GARVOTORStyleSurface SurfaceStyle
        {
            get
            {
                if (style == null)
                {
                    return null;
                }

                // A linked style that is not a GARVOTORStyleSurface makes this explicit cast
                // throw.
                return (GARVOTORStyleSurface)style.GetLink();
            }
            set
            {
                if (value != null)
                {
                    if (style == null)
                    {
                        style = new GARVOTORStyleLink();
                    }
                    style.SetLink(value);
                }
                else
                {
                    style = null;
                }
            }
        }

        public bool NormalBorderMode
        {
            get
            {
                return drawRealBorder;
            }
            set
            {
                drawRealBorder = value;
            }
        }

        /// <summary>
        /// Write-only settings used only by the labels in drawObject.
        /// </summary>
        public string NamePrefix
        {
            set
            {
                namePrefix = value;
            }
        }

        public double TextSize
        {
            set
            {
                textSize = value;
            }
        }

        public int DecimalPlaces
        {
            set
            {
                decimalPlaces = value;
            }
        }
        #endregion
        #region serialization
        /// <summary>
        /// Own fields come before the base data. Version 2 adds the label settings after the
        /// version 1 fields; a version 1 read leaves them at their field defaults.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {

            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddBool(ref drawRealBorder);
                vertex1 = cb.AddObjectNullable(vertex1);
                vertex2 = cb.AddObjectNullable(vertex2);
                vertex3 = cb.AddObjectNullable(vertex3);
                cb.AddString(ref namePrefix);
                cb.AddInt(ref number);
                cb.AddBool(ref drawLabels);
                cb.AddDouble(ref textSize);
                cb.AddInt(ref decimalPlaces);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddBool(ref drawRealBorder);
                vertex1 = cb.AddObjectNullable(vertex1);
                vertex2 = cb.AddObjectNullable(vertex2);
                vertex3 = cb.AddObjectNullable(vertex3);
            }
            base.DefineSerializationData(cb);
        }
        #endregion

        #region Zeichenroutine

        public override bool drawObject(localDisplayList GL)
        {
            Triangle triangle = CreateTriangle();

            if (triangle != null)
            {
                // The surface style's line width replaces LineWidth only in real-border mode and
                // only when a surface style is set.
                double width = LineWidth;
                if (drawRealBorder)
                {
                    if (SurfaceStyle != null)
                    {
                        width = SurfaceStyle.FlaecheLinienbreite;
                    }
                }
                GL.AddPolyline2D(CreatePolyline(), width);

                // Labels use LineColor; setColorDef below puts this object's normal colors back
                // afterwards.
                if (drawLabels && GL.PerformingHighlight == false)
                {
                    GL.AddColorDef(LineColor, LineColor);
                    //Name zeichnen
                    GL.AddTextOnLine2D(namePrefix + number.ToString(), triangle.Center.X - 100, triangle.Center.Y, triangle.Center.X + 100, triangle.Center.Y, textSize, 5, true);

                    //Kanten beschriften
                    foreach (Edge edge in triangle.Edges)
                    {
                        // Length is rounded and formatted to decimalPlaces, e.g. 2 places turn
                        // 3.14159 into "3.14 m".
                        GL.AddTextOnLine2D(String.Format("{0:F" + decimalPlaces.ToString() + "} m", Math.Round(edge.Length, decimalPlaces)),
                            edge.StartPoint, edge.EndPoint, textSize, 2, true, false, true, true);
                    }

                    setColorDef(GL);
                }
                // Returns true even when no labels were drawn; false only when no triangle could
                // be built.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Erstellt eine 2D-Polylinie für das Dreieck.
        /// </summary>
        /// <returns></returns>
        public GeoObjectPolyline CreatePolyline()
        {
            // Vertices are added in stored order, then the polyline is closed to form the outline.
            GeoObjectPolyline polyline = new GeoObjectPolyline();

            polyline.AddPoint(vertex1);
            polyline.AddPoint(vertex2);
            polyline.AddPoint(vertex3);

            bool closed = polyline.Close();
            return polyline;
        }

        /// <summary>
        /// Erstellt ein 2D-Dreieck aus den Punkten.
        /// </summary>
        /// <returns></returns>
        public Triangle CreateTriangle()
        {
            // Any exception while building the points or the triangle is swallowed and null is
            // returned, so drawObject draws nothing and returns false.
            try
            {
                valtenia.VectorGeometry.Point p1 = new valtenia.VectorGeometry.Point(vertex1);
                valtenia.VectorGeometry.Point p2 = new valtenia.VectorGeometry.Point(vertex2);
                valtenia.VectorGeometry.Point p3 = new valtenia.VectorGeometry.Point(vertex3);

                return new Triangle(p1, p2, p3, false);
            }
            catch {} //ist egal, soll einfach nicht zeichnen
            return null;
        }
        #endregion

        #region Methoden

        /// <summary>
        /// The fill brush is always transparent, so only the outline shows. With a surface style
        /// the pen uses the surface color, or in real-border mode a copy of the style's surface pen
        /// so the style's own pen object is not changed. Without a style the outline is LineColor
        /// in real-border mode, otherwise ObjectColor.
        /// </summary>
        public override void setColorDef(localDisplayList GL)
        {
            if (SurfaceStyle != null)
            {
                Pen pen = new Pen(SurfaceStyle.Flaechenfarbe);
                if (drawRealBorder)
                {
                    pen = (Pen)SurfaceStyle.getSurfacePen().Clone();
                }

                Brush brush = new SolidBrush(System.Drawing.Color.Transparent);

                GL.AddPenBrush(pen, brush);
            }
            else
            {
                if (drawRealBorder)
                {
                    GL.AddColorDef(LineColor, System.Drawing.Color.Transparent);
                }
                else
                {
                    GL.AddColorDef(ObjectColor, System.Drawing.Color.Transparent);
                }
            }
        }

        #endregion
    }
}
