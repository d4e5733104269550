/*
 * Defines the triangulation vertex: a TriangulationPoint whose X, Y and Z go through the base
 * coordinate accessors. It adds copy constructors, drawing routines, serialization and an ordering
 * by X, then Y, then Z. Drawing writes commands into a localDisplayList. The instance methods draw
 * a fixed-size symbol with a coordinate label. The static drawObject builds a grouped symbol with
 * a name, code and coordinate label, and its sizes switch to pixel-based values while
 * highlighting. A subclass for temporary triangulations adds constructors that copy coordinates
 * only.
 */
using solsaBex;
using lorlaZa;
using GeometrieManager;
using caldero;
using System;
using System.Drawing;
using System.Text;
using valtenia.VectorGeometry;
using static solsaBex.InterfaceOptionsGlobal;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public class constrainedTriangulationVertex : TriangulationPoint, SerializationInterface, garvotor_interface_drawable, isl_interface_dgmHorizonVertex, IComparable<constrainedTriangulationVertex>, garvotor_interface_interactiveSelection
    {
        /// <summary>
        /// ResetReferenceCounter sets this to zero; no other member here changes it.
        /// </summary>
        public int ReferenceCounter;

        public bool IsOriginalVertex;

        public constrainedTriangulationVertex()
            : base()
        {
        }

        /// <summary>
        /// Copies coordinates only; Name and Code keep their defaults.
        /// </summary>
        public constrainedTriangulationVertex(Point original)
            : base()
        {
            X = original.X;
            Y = original.Y;
            Z = original.Z;
        }

        /// <summary>
        /// Copies Name and Code as well as the coordinates.
        /// </summary>
        public constrainedTriangulationVertex(constrainedTriangulationVertex original)
            : base()
        {
            X = original.X;
            Y = original.Y;
            Z = original.Z;
            Name = original.Name;
            Code = original.Code;
        }

        public constrainedTriangulationVertex(double xc, double yc, double zc)
            : base()
        {
            X = xc;
            Y = yc;
            Z = zc;
        }

        //------------------------------------------
        // Triangulationpoint override methods
        #region
        #region "Overrides from TriangulationPoint"

        public override double X
        {
            get
            {
                // Both accessors delegate to the base coordinate methods, so this property keeps
                // no storage of its own.
                return GetCoordX();
            }
            set
            {
                SetCoordX(value);
            }
        }

        public override double Y
        {
            get
            {
                return GetCoordY();
            }
            set
            {
                SetCoordY(value);
            }
        }

        public override double Z
        {
            get
            {
                return GetCoordZ();
            }
            set
            {
                SetCoordZ(value);
            }
        }
        #endregion
        #endregion

        #region "Implementation of new Interfaces"
        #region "IFGeometricVertex"

        public double Radius
        {
            get
            {
                // Always zero; the setter discards any value.
                return 0d;
            }
            set
            {
            }
        }
        #endregion
        #region "Vertex Reference counter
        public void ResetReferenceCounter()
        {
            ReferenceCounter = 0;
        }
        #endregion
        #region "garvotor_Drawable"

        public void debugDrawObject(localDisplayList GL, int counter)
        {
            // Fixed world size of 0.002 with a tenth of it as the second size argument. The label
            // starts with the caller's index: counter 3 and name P1 give "idx:3, P1", followed by
            // X, Y and Z on separate lines.
            double vssize = 0.002; // points symbol size in m
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(0.001);
            GL.AddColorDef(Color.YellowGreen, Color.YellowGreen);
            GL.AddPoint3D(X, Y, Z, vssize,vssize/10.0);
            GL.SetConnectedObject(this);
            string vstxt = "idx:" + counter.ToString()+ ", " + Name + System.Environment.NewLine +
                X.ToString() + System.Environment.NewLine +
                Y.ToString() + System.Environment.NewLine +
                Z.ToString();
            GL.AddText2D(vstxt, X, Y, vssize, 0);
        }

        public virtual bool drawObject(localDisplayList GL)
        {
            #region "draw point as diamond with name"
            // Same layout as debugDrawObject without the index prefix, using blue and green
            // instead of yellow-green.
            double pointsize = 0.002; // points symbol size in m
           
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(0.001);
            GL.AddColorDef(Color.Blue, Color.Green);
            GL.AddPoint3D(X, Y, Z, pointsize, pointsize / 10.0);
            GL.SetConnectedObject(this);
            string vstxt = Name + System.Environment.NewLine +
                X.ToString() + System.Environment.NewLine +
                Y.ToString() + System.Environment.NewLine +
                Z.ToString();
            GL.AddText2D(vstxt, X, Y, pointsize, 0);
            return true;
            #endregion
        }

        public bool drawObjectPointOnly(localDisplayList GL)
        {
            double vspointsize = 0.002; // points symbol size in m
            // Draws only the symbol and sets no color, width or modes, so it uses whatever the
            // display list currently holds.
            GL.AddPoint3D(X, Y, Z, vspointsize, vspointsize / 10.0);
            GL.SetConnectedObject(this);
            return true;
        }

        public bool drawObjectSelectionHighlight(localDisplayList GL)
        {
            GL.AddColorDef(Color.Yellow);
            // draw inside the screen no pixel transformation
            GL.AddAdaptiveModes(true, false);
            GL.AddLineWidth(0.1);
            double pixelsize = 5; // point symbol size (diameter) in pixel
            GL.AddPoint2D((InterfacePointBase)this, pixelsize, 4);
            return true;
        }

        public static bool drawObject(localDisplayList GL, TriangulationPoint point)
        {
            double vspointsize = 0.05; // points symbol size in m
            double vstextsize = 0.15;  // text size in m
            displayObjectGroup vsgroup = GL.StartGroup(point);
            YesNoDef DrawPointName = YesNoDef.ja;
            YesNoDef DrawPointHeight = YesNoDef.nein;
            YesNoDef DrawPointCode = YesNoDef.nein;
            YesNoDef DrawPointXY = YesNoDef.nein;

            if (GL.PerformingHighlight)
            {
                GL.AddAdaptiveModesOff();
                double lvxm = GL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
                vstextsize = lvxm * 15;
                vspointsize = lvxm * 5;
                GL.AddLineWidth(lvxm * 2);
            }
            else
            {
                GL.AddAdaptiveModesOff();
                GL.AddLineWidth(0.001);
            }

            GL.AddColorDef(Color.Black);
            GL.AddPoint3D(point.X, point.Y, point.Z, vspointsize);
            GL.SetConnectedObject(point);

            // Highlighting adds the code and the x/y/z block to the name; outside highlighting
            // only the name is shown.
            if (GL.PerformingHighlight)
            {
                DrawPointName = YesNoDef.ja;
                DrawPointHeight = YesNoDef.nein;
                DrawPointXY = YesNoDef.ja;
                DrawPointCode = YesNoDef.ja;
            }
            StringBuilder PointText = new StringBuilder();
            // A part is preceded by a newline only when text already exists, so an empty name
            // leaves no leading blank line.
            if (DrawPointName == YesNoDef.ja)
            {
                if (point.Name.Length > 0)
                {
                    PointText.Append(point.Name);
                }
            }
            if (DrawPointHeight == YesNoDef.ja)
            {
                if (PointText.Length > 0)
                {
                    PointText.Append(System.Environment.NewLine);
                }
                PointText.Append(point.Z.ToString(@"#,##0.00"));
            }
            if (DrawPointCode == YesNoDef.ja)
            {
                if (point.Code.Length > 0)
                {
                    if (PointText.Length > 0)
                    {
                        PointText.Append(System.Environment.NewLine);
                    }
                    PointText.Append(point.Code);
                }
            }
            if (DrawPointXY == YesNoDef.ja)
            {
                if (PointText.Length > 0)
                {
                    PointText.Append(System.Environment.NewLine);
                }
                // Each coordinate line ends in a newline, the last one included, and uses two
                // decimals with group separators; 1234.5 appears as 1,234.50 under a culture that
                // groups with commas.
                string vs2f = "#,##0.00";
                PointText.Append("x: ");
                PointText.Append(point.X.ToString(vs2f));
                PointText.Append(System.Environment.NewLine);
                PointText.Append("y: ");
                PointText.Append(point.Y.ToString(vs2f));
                PointText.Append(System.Environment.NewLine);
                PointText.Append("z: ");
                PointText.Append(point.Z.ToString(vs2f));
                PointText.Append(System.Environment.NewLine);
            }
            // Nothing is drawn when no part produced text, for example a point with an empty name
            // outside highlighting.
            if (PointText.Length > 0)
            {
                double lvx, lvy;
                CalculateTextInsertPoint(point, vstextsize, out lvx, out lvy);
                string vstxt = PointText.ToString();
                if (GL.PerformingHighlight)
                {
                    // The background rectangle spans from the insert point by the measured width
                    // along X and by the measured height in the negative Y direction. It is drawn
                    // before the text.
                    SizeF lvsize = GL.MeasureText(vstextsize, vstxt);
                    GL.AddColorDef(Color.Red, Color.Gray, true);
                    GL.AddBorderFillModes(true, true, true);
                    GL.AddRectangle(lvx, lvy, lvx + lvsize.Width, lvy - lvsize.Height);
                    GL.AddBorderFillModes(true, false);
                    GL.AddColorDef(Color.Red, Color.Yellow, true);
                }
                double vsrot = 0;
                // Rotation is held in radians and converted to degrees for AddText2D.
                GL.AddText2D(vstxt, lvx, lvy, vstextsize, (vsrot * 180 / Math.PI));
            }
            GL.AddAdaptiveModesOff();
            // Closes the group opened by StartGroup, so every command above belongs to this
            // point's group.
            GL.StopGroup();
            return true;
        }

        public static void CalculateTextInsertPoint(TriangulationPoint point, double textsize, out double textxc, out double textyc)
        {
            // position the text
            textxc = point.X + textsize;
            // Offsets the text by the text size on both axes; a point at (10, 20) with size 0.15
            // gives (10.15, 20.15).
            textyc = point.Y + textsize;

            return;
        }

        #endregion
        //------------------------------------------
        // Serialization interface

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The callback handles this class's version before the base class adds its own data.
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }


        public void SetData(Point point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        public void SetCoordNameCode(constrainedTriangulationVertex other)
        {
            X = other.X;
            Y = other.Y;
            Z = other.Z;
            Name = other.Name;
            Code = other.Code;
        }

        #region "garvotor inerface commonDataNamedPoint"
        public override string IF_GetName()
        {
            return Name;
        }

        public override string IF_GetCode()
        {
            return Code;
        }
        #endregion
        #endregion

        #region "garvotor inerface_base"
        public IFGeometricCurveVertex IFGetCurveVertexData()
        {
            // The vertex itself serves as its curve-vertex data, so callers get this same object,
            // not a copy.
            return this;
        }

        public IFGeometricVertex IFGetVertexData()
        {
            return this;
        }
        #endregion
        #region IComparable<constrainedTriangulationVertex> Members

        public int CompareTo(constrainedTriangulationVertex other)
        {
            // Orders by X, then Y, then Z. For example, (1, 2, 9) against (1, 5, 0) is decided by
            // Y and returns a negative value.
            if (this.X != other.X)
            {
                return this.X.CompareTo(other.X);
            }
            else if (this.Y != other.Y)
            {
                return this.Y.CompareTo(other.Y);
            }
            else
            {
                return this.Z.CompareTo(other.Z);
            }
        }
        #endregion

        #region "garvotor_interface_interactiveSelection"
        public virtual string IF_GetSelectionText()
        {
            return "cVertex:" + base.ToString();
        }

        /// <summary>
        /// Always reports an unknown origin.
        /// </summary>
        public virtual isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition IF_GetOrigin()
        {
            return isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.Unknown;
        }
        #endregion
    }

    /// <summary>
    /// use this vertex type for temporary triangulations
    /// else use constrainedTriangulationVertex
    /// </summary>
    public class constrainedTriangulationVertexTemporary : constrainedTriangulationVertex
    {
        public constrainedTriangulationVertexTemporary(double xc, double yc, double zc)
        {
            X = xc;
            Y = yc;
            Z = zc;
        }

        /// <summary>
        /// Unlike the base copy constructor, this copies only the coordinates; Name and Code are
        /// not copied.
        /// </summary>
        public constrainedTriangulationVertexTemporary(constrainedTriangulationVertex original)
        {
            X = original.X;
            Y = original.Y;
            Z = original.Z;
        }

    }
}
