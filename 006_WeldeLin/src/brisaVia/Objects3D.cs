/*
 * Builds triangulated 3D bodies for drawing. A shared base keeps a colour and a triangulation
 * container, and transformations and the volume calculation act on that container. Both subclasses
 * fill it by extruding a circular pipe: installPart3D makes a vertical cylinder between two
 * heights at a centre point, and pipeElement runs between two arbitrary points. Each drawObject
 * hands the colour and the triangles to the display list in the same order.
 */
using DevExpress.Utils.Drawing.Helpers;
using solsaBex;
using System;
using System.Drawing;
using GeometrieManager;
using DevExpress.XtraLayout.Utils;
using zalroRia;
using DevExpress.XtraEditors.Drawing;
using lorlaZa;
using galnono;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace brisaVia
{
    public class Objects3D : galnono.garvotor_interface_transformable
    {
        public Color myColor;
        public string description = "";
        protected TriangulationContainer tList = new TriangulationContainer();
        public TriangulationContainer triangelContainer
        {
            get { return tList; }
            set { tList = value; }
        }

        /// <summary>
        /// The base draws nothing and reports success.
        /// </summary>
        public virtual bool drawObject(localDisplayList GL)
        {
            return true;
        }

        public void Transform(transformationDefinitionBase transformation)
        {
            tList.Transform(transformation);
        }

        public void TransformProject(transformationDefinitionBase transformation)
        {
            tList.TransformProject(transformation);
        }

        public string VolumeAsString()
        {
            string returnStr = "";
            {
                // Rounds to three decimals and formats with the current culture. A volume of
                // 1.23456 therefore becomes "1.235 [m³]" or "1,235 [m³]", depending on the locale.
                returnStr = Math.Round(tList.CalculateVolume(), 3).ToString() + " [m³]";
            }
            return (returnStr);
        }
    }


    /// <summary>
    /// geometry of a complete pipe vertice
    /// </summary>
    public class installPart3D : Objects3D, lorlaZa.garvotor_interface_drawable
    {
        /// <summary>
        /// Copies of the centre point that differ only in Z: the start sits at the lower level and
        /// the end at the upper one.
        /// </summary>
        private GeoPoint3D startPoint = null;
        private GeoPoint3D endPoint = null;

        public double PipeHeight
        {
            get { return startPoint == null ? 0.0 : startPoint.Z; }
        }

        public double SoilElevation
        {
            get { return endPoint == null ? 0.0 : endPoint.Z; }
        }

        public installPart3D(GeoPoint3D centerPoint, double myRadius, double lowerlever, double upperLevel, Color color)
        {
            startPoint = new GeoPoint3D(centerPoint);
            endPoint = new GeoPoint3D(centerPoint);

            startPoint.Z = lowerlever;
            endPoint.Z = upperLevel;

            myColor = color;
            {
                zalroRia.TriangulatedExtrusion extrusion = new zalroRia.TriangulatedExtrusion();
                // The object takes over the extrusion's container, so the triangles that Perform
                // creates end up in tList.
                tList = extrusion.TC;


                // Only a positive height produces geometry. For example, lower 2.0 and upper 3.5
                // give a cylinder 1.5 high, while equal or reversed levels leave the container
                // empty.
                double height = (upperLevel - lowerlever);
                if (height > 0)
                { 
                    extrusion.CS.CreateByOriginAndDirection(startPoint, endPoint);
                    extrusion.CreatePipe(myRadius, 0.0, height, true, 20);
                    // Any exception from Perform is discarded, so the constructor completes and
                    // the container keeps whatever Perform had produced.
                    try
                    {
                        extrusion.Perform();
                    }
                    catch { }
                }
            }
        }

        public override bool drawObject(localDisplayList GL)
        {
            {
                // Sets the fill modes and the colour before the triangles are added, then links
                // the drawn entries to this object.
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef3D(myColor);
                GL.AddTriangulationOnly3D();
                GL.AddTriangulationContainer3D(tList);
                GL.SetConnectedObject(this);
            }
            return (true);
        }
    }

    public class pipeElement : Objects3D, lorlaZa.garvotor_interface_drawable
    {
        private double startRadius;
        public double length = 0.0;

        private GeoPoint3D pStart = new GeoPoint3D();
        private GeoPoint3D pEnd = new GeoPoint3D();

        public pipeElement(GeoPoint3D gpStart, GeoPoint3D gpEnd, double radiusStart, int segments, bool closeCaps, bool isVertical, Color color)
        {
            // The caller's point objects are stored, not copied, so later changes to them show up
            // here.
            pStart = gpStart;
            pEnd = gpEnd;

            startRadius = radiusStart;

            this.myColor = color;
            {
                zalroRia.TriangulatedExtrusion extrusion = new zalroRia.TriangulatedExtrusion();
                // Unlike installPart3D, the extrusion writes into this object's existing
                // container.
                extrusion.TC = tList;

                // A zero distance skips the extrusion and leaves the container empty.
                length = GeoTool.Get().PointDistance3D(gpStart, gpEnd);

                if (length > 0)
                {
                    extrusion.CS.CreateByOriginAndDirection(gpStart, gpEnd);

                    extrusion.CreatePipe(radiusStart, 0.0, length, closeCaps, 20);
                    try
                    {
                        extrusion.Perform();
                    }
                    catch { }
                }
            }
        }

        public override bool drawObject(localDisplayList GL)
        {
            {
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef3D(myColor);
                GL.AddTriangulationOnly3D();
                GL.AddTriangulationContainer3D(tList);
                GL.SetConnectedObject(this);
            }
            return (true);
        }

        public override string ToString()
        {
            // Appends the length with two decimals to the default type name. A length of 12.3456
            // gives "brisaVia.pipeElement L 12.35".
            return base.ToString() + string.Format(" L {0,0:F2}", length);
        }
    }
}
