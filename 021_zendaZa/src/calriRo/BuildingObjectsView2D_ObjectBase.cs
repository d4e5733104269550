/*
 * Defines the drawable 2D view objects: an abstract base with line width, colours and an optional
 * style link, plus line, polygon and hull-curve kinds. Their owner calls setColorDef and then
 * drawObject. setColorDef pushes a pen and brush, taken from the linked style if there is one and
 * otherwise from LineColor and ObjectColor. drawObject then emits the geometry with the style's
 * line width or with LineWidth. Serialization writes each subclass's own data before its base
 * data.
 */
using valtenia;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using zalroRia;
using ObreDex;
using System.Collections.Generic;
using System.Drawing;

namespace calriRo
{
    public abstract class BuildingObjectsView2D_ObjectBase : SerializationInterface, garvotor_interface_drawable,
        isl_interface_commonDataBuildingObjectsView2D_ObjectBase
    {
        /// <summary>
        /// One link serves both kinds: lines read it as a GARVOTORStyleLine, polygons as a
        /// GARVOTORStyleSurface. The linked object is cast on every access, so a style of the other
        /// type makes the property throw.
        /// </summary>
        protected GARVOTORStyleLink style = null;

        public double LineWidth = 0.005;
        public Color LineColor = Color.Red;
        public Color ObjectColor = Color.Red;

        protected BuildingObjectsView2D_ObjectBase()
        {

        }

        /// <summary>
        /// Version 3 carries LineWidth, ObjectColor, LineColor and the style link; version 2 lacks
        /// the style, and version 1 also lacks LineColor. An older stream therefore leaves
        /// LineColor red and style null. A new field needs a new version and branch.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                cb.AddDouble(ref LineWidth);
                cb.AddColor(ref ObjectColor);
                cb.AddColor(ref LineColor);
                style = cb.AddObjectNullable(style);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddDouble(ref LineWidth);
                cb.AddColor(ref ObjectColor);
                cb.AddColor(ref LineColor);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddDouble(ref LineWidth);
                cb.AddColor(ref ObjectColor);
            }
        }

        /// <summary>
        /// The line and polygon kinds override this and return true.
        /// </summary>
        public virtual bool drawObject(localDisplayList GL)
        {

            return false;
        }

        public virtual void setColorDef(localDisplayList GL)
        {

            GL.AddColorDef(LineColor, ObjectColor);
        }

        public virtual List<garvotor_interface_geoObjectPolyline> IF_GetPolylines()
        {
            return new List<garvotor_interface_geoObjectPolyline>();
        }
    }

    public class BuildingObjectsView2D_Line : BuildingObjectsView2D_ObjectBase
    {
        /// <summary>
        /// Both points are created up front, so AddObject in DefineSerializationData always
        /// receives an instance.
        /// </summary>
        GeoPoint StartPoint = new GeoPoint();
        GeoPoint EndPoint = new GeoPoint();

        public BuildingObjectsView2D_Line()
        {

        }

        public BuildingObjectsView2D_Line(InterfacePointBase pa, InterfacePointBase pe)
        {
            StartPoint.set(pa);
            EndPoint.set(pe);
        }

        public BuildingObjectsView2D_Line(InterfacePointBase pa, InterfacePointBase pe, Color color)
        {
            StartPoint.set(pa);
            EndPoint.set(pe);
            LineColor = color;
        }

        #region Properties
        /// <summary>
        /// Setting null drops the link, and setting a style creates the link on first use and
        /// relinks it after that. Getting returns null when no link exists.
        /// </summary>
        public GARVOTORStyleLine LineStyle
        {
            get
            {
                if (style != null)
                {
                    return (GARVOTORStyleLine)style.GetLink();
                }
                else
                {
                    return null;
                }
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
        #endregion //Properties

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddObject(StartPoint);
            cb.AddObject(EndPoint);
            
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// A linked style's Linienbreite overrides LineWidth.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            double lw = LineWidth;
            if (LineStyle != null)
            {
                lw = LineStyle.Linienbreite;

            }

            GL.AddLine2D(StartPoint, EndPoint, lw);

            return true;
        }

        /// <summary>
        /// The style's pen is cloned so the display list gets its own Pen object; the brush is a
        /// fixed gray.
        /// </summary>
        public override void setColorDef(localDisplayList GL)
        {
            GARVOTORStyleLine lstyle = LineStyle;
            if (lstyle != null)
            {
                Pen p = (Pen)lstyle.getLinePen().Clone();
                Brush brush = new SolidBrush(Color.Gray);

                GL.AddPenBrush(p, brush);

            }
            else
            {
                base.setColorDef(GL);
            }
        }

        public override List<garvotor_interface_geoObjectPolyline> IF_GetPolylines()
        {
            return new List<garvotor_interface_geoObjectPolyline>()
            {
                new GeoObjectPolyline(StartPoint, EndPoint)
            };
        }
    }

    public class BuildingObjectsView2D_Polygon : BuildingObjectsView2D_ObjectBase
    {
        /// <summary>
        /// Vertices in order; CreatePolyline calls Close on them each time the polygon is drawn or
        /// queried.
        /// </summary>
        protected List<GeoPoint> PointList = new List<GeoPoint>();

        public BuildingObjectsView2D_Polygon()
        {

        }

        public BuildingObjectsView2D_Polygon(GeoObjectPolyline polyline)
        {
            foreach (GeoPoint gp in polyline.PL)
            {
                PointList.Add(gp.createCopy());
            }
        }

        /// <summary>
        /// The 3D overload casts each createCopy() result to GeoPoint, and a copy of any other type
        /// throws InvalidCastException.
        /// </summary>
        public BuildingObjectsView2D_Polygon(GeoObjectPolyline3D polyline)
        {
            foreach (GeoPoint3D gp in polyline.PL)
            {
                PointList.Add((GeoPoint)gp.createCopy());
            }
        }

        #region Properties
        public GARVOTORStyleSurface SurfaceStyle
        {
            get
            {
                if (style != null)
                {
                    return (GARVOTORStyleSurface)style.GetLink();
                }
                else
                {
                    return null;
                }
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
        #endregion //Properties

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddGenericObjectList(PointList);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// A linked surface style's FlaecheLinienbreite overrides LineWidth, and the polyline is
        /// rebuilt from PointList on every draw.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            double lw = LineWidth;
            if (SurfaceStyle != null)
            {
                lw = SurfaceStyle.FlaecheLinienbreite;
            }

            GL.AddPolyline2D(CreatePolyline(), lw);

            return true;
        }

        /// <summary>
        /// The polyline is returned whatever Close reports, including for an empty or single-point
        /// PointList.
        /// </summary>
        public GeoObjectPolyline CreatePolyline()
        {
            GeoObjectPolyline erg = new GeoObjectPolyline();

            foreach (GeoPoint gp in PointList)
            {
                erg.AddPoint(gp);
            }

            bool closed = erg.Close();

            return erg;
        }

        /// <summary>
        /// The fill is solid in Flaechenfarbe when Art is FlaecheFuellung.Farbe; any other fill
        /// kind uses the style's Hatch pattern in black on white.
        /// </summary>
        public override void setColorDef(localDisplayList GL)
        {
            GARVOTORStyleSurface ssurface = SurfaceStyle;
            if (ssurface != null)
            {
                Pen p = (Pen)ssurface.getSurfacePen().Clone();
                Brush brush;

                if (ssurface.Art == FlaecheFuellung.Farbe)
                {
                    brush = new SolidBrush(ssurface.Flaechenfarbe);
                }
                else
                {
                    brush = new System.Drawing.Drawing2D.HatchBrush(ssurface.Hatch,
                        Color.Black, Color.White);
                }

                GL.AddPenBrush(p, brush);

            }
            else
            {
                base.setColorDef(GL);
            }

        }

        public override List<garvotor_interface_geoObjectPolyline> IF_GetPolylines()
        {
            return new List<garvotor_interface_geoObjectPolyline>()
            {
                CreatePolyline()
            };
        }
    }

    public class BuildingObjectsView2D_Hullcurve : BuildingObjectsView2D_Polygon
    {
        private TriangulationNeighbourTool.HullData.HullKindDef hullKind;

        public BuildingObjectsView2D_Hullcurve()
        {

        }

        /// <summary>
        /// Vertices come from CreatePolylineWithDirectionCalculation, copied one by one, not from
        /// the hull's own points.
        /// </summary>
        public BuildingObjectsView2D_Hullcurve(TriangulationNeighbourTool.HullData hull)
        {
            foreach (GeoPoint gp in hull.CreatePolylineWithDirectionCalculation().PL)
            {
                PointList.Add(gp.createCopy());
            }

            this.hullKind = hull.HullKind;
        }

        #region Properties
        public TriangulationNeighbourTool.HullData.HullKindDef HullKind
        {
            get
            {
                return this.hullKind;
            }

            set
            {
                this.hullKind = value;
            }
        }
        #endregion //Properties


        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // The kind is stored as an int and cast back, so a stored number outside HullKindDef
            // still loads, as an unnamed enum value.
            hullKind = (TriangulationNeighbourTool.HullData.HullKindDef)cb.AddEnum((int)hullKind);

            base.DefineSerializationData(cb);
        }

        public override void setColorDef(localDisplayList GL)
        {
            // Holes keep the border pen (the style's cloned pen, or LineColor) but get a white
            // fill; every other kind uses the polygon colouring.
            if (hullKind == TriangulationNeighbourTool.HullData.HullKindDef.Hole)
            {
                // no border -> no border only help line
                Color lcolor = Color.White;

                GARVOTORStyleSurface ssurface = SurfaceStyle;
                if (ssurface != null)
                {
                    Pen p = (Pen)ssurface.getSurfacePen().Clone();
                    Brush brush = new SolidBrush(lcolor);

                    GL.AddPenBrush(p, brush);

                }
                else
                {
                    GL.AddColorDef(LineColor, lcolor);
                }
            }
            else
            {
                base.setColorDef(GL);
            }
        }
    }

   
}
