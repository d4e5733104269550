/*
 * Builds the solid for a lintel that belongs to an opening and keeps its 2D outline in the
 * parent's coordinates. CalculateMe sets the width from the parent opening's wall plus a support
 * width on each side and takes the thickness from the parent geometry. It then builds a closed
 * rectangular profile and carries it through this object's coordinate system and the parent's into
 * transformedLine, before computing the hull curve and the layered volumes. The volumes and text
 * block are drawn in 3D, while transformedLine is drawn in 2D, used for the text position and
 * exposed as the actual hull curve. Serialization stores the support width, and on read it
 * rebuilds the layer model link from the length and calculated width.
 */
using System.Collections.Generic;
using GeometrieManager;
using valtenia.VectorGeometry;
using zalroRia;
using solsaBex;
using torvaRel;
using System.Drawing;
using caldero;

namespace evneVio
{
    public class HB_GeoSturz : HB_GeoBase, lorlaZa.garvotor_interface_drawable, caldero.SerializationInterface
    {
        #region private data

        /// <summary>
        /// Support width added on both sides of the parent wall's width in GetCalculatedWidth; it
        /// is serialized and copied.
        /// </summary>
        double auflagerbreite;
        /// <summary>
        /// 2D outline in the parent's coordinates, rebuilt by CalculateMe only when a parent
        /// geometry exists; otherwise it keeps its previous points.
        /// </summary>
        GeoObjectPolyline transformedLine = new GeoObjectPolyline();
        
        #endregion private data
        #region public properties
        public double _Auflagerbreite
        {
            get { return auflagerbreite; }
            set { auflagerbreite = value; }
        }
        #endregion public properties
        #region CTORS and DTORS
        public HB_GeoSturz()
            : base()
        {
        }
        #endregion CTOR and DTOR
        /// <summary>
        /// Width and thickness must be set first, because createThicknessLine reads _Width and
        /// _Thickness.
        /// </summary>
        public override bool CalculateMe()
        {
            CalculateWidth();
            setThickness();
            // The profile lies in the X–Z plane at y = 0, from z = 0 down to z = -_Thickness.
            GeoObjectPolyline3D thicknessLine = createThicknessLine();
            GeoObjectPolyline3D transformedLine3D = new GeoObjectPolyline3D();
            foreach (GeoPoint3D point in thicknessLine.PL)
            {
                GeoPoint3D pt = new GeoPoint3D(point.X, point.Y, point.Z);
                // TransformOut changes the point it is given, so it works on a copy and leaves the
                // profile's points as they were.
                _CoordSys.TransformOut(pt);
                transformedLine3D.PL.Add(new GeoPoint3D(pt.X, pt.Y, pt.Z));
            }
            HB_GeoBase parentGeo = ((HB_Aussparung)GetObjectBase()).GetParentGeoObject();
            if (parentGeo != null)
            {
                // Cleared first so that repeated calculations replace the outline instead of
                // appending to it.
                transformedLine.Clear();
                foreach (GeoPoint3D point in transformedLine3D.PL)
                {
                    GeoPoint3D pt = new GeoPoint3D(point.X, point.Y, point.Z);
                    parentGeo._CoordSys.TransformOut(pt);
                    // The Z coordinate is dropped here, leaving a planar outline in the parent's
                    // system.
                    transformedLine.PL.Add(new GeoPoint(pt.X, pt.Y));
                }
            }
            // Set before calculateHullcurve so that the hull curve is computed from the outer
            // openings.
            doCalculateHullcurveByOuterAussparungen = true;
            calculateHullcurve();
            bool done = calculateVolume();
            return done;
        }

        /// <summary>
        /// Builds one VolumeLayerTool per current hull curve, loaded with every calculated layer
        /// and the curve's vertices. Successful volumes are moved into world space, named, linked
        /// to the opening and collected in _VolumeList. The method returns true only when every
        /// curve produced a volume, and with no curves it returns true after running the property
        /// definition.
        /// </summary>
        protected override bool calculateVolume()
        {
            _VolumeList.Clear();
            List<solsaBex.garvotor_interface_oberbauten3D_schicht> SchichtList = getCalculatedLayers();
            bool foundError = true;
            foreach (CommonDataNamedLine NamedLine in GetCurrentHullcurveList())
            {
                VolumeLayerTool ElementVolumeZone = new VolumeLayerTool();
                foreach (garvotor_interface_oberbauten3D_schicht schicht in SchichtList)
                {
                    VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer layer1 = ElementVolumeZone.AddLayer(schicht);
                }
                ElementVolumeZone.StartNewLine();
                for (int i = 0; i < NamedLine.VertexList.Count; i++)
                {
                    // Each vertex is added at z = 0 with a fourth argument of 0.
                    double test = 0d;
                    ElementVolumeZone.AddLinePoint(NamedLine.VertexList[i].X, NamedLine.VertexList[i].Y, 0d, test);
                }
                if (ElementVolumeZone.CreateVolume(true))
                {
                    HB_Aussparung parentAussparung = (HB_Aussparung)GetObjectBase();
                    HB_GeoBase parentGeo = parentAussparung.GetParentGeoObject();
                    foreach (VolumeLayerTool.ResultVolumeData data in ElementVolumeZone.ResultVolumeList)
                    {
                        // The volume goes through the lintel's system first, then, when there is a
                        // parent, the parent's 3D system if one exists, otherwise its 2D system.
                        data.Volume._Container.TransformOUT(_CoordSys);
                        if (parentGeo != null && parentGeo._CoordSys3D == null)
                        {
                            data.Volume._Container.TransformOUT(parentGeo._CoordSys);
                        }
                        else if (parentGeo != null)
                        {
                            data.Volume._Container.TransformOUT(parentGeo._CoordSys3D);
                        }
                        HB_VolumeObject newVolumeObject = new HB_VolumeObject(data.Volume);
                        // The name is the parent storey, then " Sturz ", then this object's string
                        // form.
                        data.Volume._Name = parentAussparung.GetParentGeschoss() + " Sturz " + this;
                        newVolumeObject._BauteilLink = new HB_GuidBauteil(parentAussparung._MyID);
                        if (parentGeo != null)
                        {
                            newVolumeObject._CoordSys = parentGeo._CoordSys;
                            newVolumeObject._CoordSys3D = parentGeo._CoordSys3D;
                        }
                        _VolumeList.Add(newVolumeObject);
                    }
                }
                else
                {
                    // The flag is cleared, but the loop goes on, so volumes from the other hull
                    // curves are still added.
                    foundError = false;
                }
            }
            if (foundError)
            {
                bool done = PerformPropertyDefinition();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A temporary drawing uses a magenta border without fill; a final drawing uses red with
        /// fill. Every volume is drawn inside one group, followed by the opening's text block if it
        /// has one.
        /// </summary>
        public override bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
            lorlaZa.displayObjectGroup theGroup = GL.StartGroup(this);
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(HB_Options._LineWidth);

            if (isTemp)
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Magenta, Color.Gray);
            }
            else
            {
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(Color.Red, Color.Gray);
            }
            foreach (HB_VolumeObject volumeObject in _VolumeList)
            {
                bool doneHere = volumeObject.drawObject(GL);
            }
            HB_Aussparung myAussparung = (HB_Aussparung)this.GetObjectBase();
            if (myAussparung != null)
            {
                if (myAussparung._TextBlock != null)
                {
                    // The connection between the text block and the opening is registered on every
                    // draw, just before the text block is drawn.
                    dalbetia.NotificationObjectManager.AddConnection(myAussparung._TextBlock, myAussparung);
                    bool done = myAussparung._TextBlock.drawObject(GL);
                }
            }
            GL.StopGroup();
            return true;
        }

        public override HB_GeoBase CreateCopy()
        {
            return CreateCopy(false);
        }

        public override HB_GeoBase CreateCopy(bool addData)
        {
            // CreateBaseCopy fills the base data of the new instance, and the support width and
            // outline are then copied over; addData is not read here.
            HB_GeoSturz copy = (HB_GeoSturz)CreateBaseCopy(new HB_GeoSturz());
            copy.auflagerbreite = auflagerbreite;
            copy.transformedLine = transformedLine.CreateCopy();
            return copy;
        }

        public override CommonDataNamedLine getActualHullcurve()
        {
            return GeoToolHB.ConvertPolylineToNamedLine(transformedLine);
        }

        public override CommonDataNamedLine GetHullcurve()
        {
            return createDefaultHullcurve();
        }

        public override void setActualHullcurve(CommonDataNamedLine actualHullcurve)
        {
            transformedLine = GeoToolHB.ConvertNamedLineToPolyline(actualHullcurve);
        }

        public override HB_ObjectBase GetObjectBase()
        {
            // The cached object is reused only while its geo id still matches this object's _MyID.
            bool mustReadFachkonzept = true;
            if (objectBase != null)
            {
                if (objectBase.GetGeoID() == _MyID)
                {
                    mustReadFachkonzept = false;
                }
            }
            if (!mustReadFachkonzept)
            {
                return objectBase;
            }

            // Otherwise the opening is looked up by this geometry's id and cached for later calls.
            objectBase = Fachkonzept._Instance.getAussparungByGeoGuid(_MyID);
            return objectBase;
        }

        public override string GetNameConvention()
        {
            return GetCPIType() + "3D";
        }

        public override string GetCPIType()
        {
            return "Sturz";
        }

        /// <summary>
        /// The height reported is the length, not the thickness.
        /// </summary>
        public override double GetHeight()
        {
            return _Length;
        }

        public override double GetWidth()
        {
            return _Width;
        }

        public override GeoPoint GetTextBlockPosition()
        {
            GeoPoint centerPoint = new GeoPoint();
            // Returns the centre of gravity of the 2D outline, or null when it cannot be
            // calculated.
            if (transformedLine.CalculateGravityPoint(ref centerPoint))
            {
                return centerPoint;
            }
            return null;
        }

        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            bool done = drawMe(GL, true);
            return done;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Both version 2 and version 1 read or write the support width before the base data.
            cb.HandleVersion(2);
            int version = cb.SerializationVersion;

            if (version == 2)
            {
                cb.AddDouble(ref auflagerbreite);
            }
            else if (version == 1)
            {
                cb.AddDouble(ref auflagerbreite);
            }

            base.DefineSerializationData(cb);

            // On read, the layer model link is replaced by a lintel macro for the current length
            // and calculated width, so it follows the parent wall.
            if (cb.IsReadMode())
            {
                garvotor_interface_oberbauten3D_oberbau newSchichtmodul = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOrCreateSturzMacro(_Length, GetCalculatedWidth());
                _LayerModelLink = new HB_GuidLayerDef(newSchichtmodul.ID);
            }
        }

        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            base.PerformDeleteObject(doSecurityQuery);
        }

        public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
        {
            return "Der Sturz wird unwiederruflich gelöscht!";
        }


        /// <summary>
        /// Draws only the 2D outline; both branches draw a border without fill and differ only in
        /// colour.
        /// </summary>
        public bool drawMe2D(lorlaZa.localDisplayList GL, bool isTemp)
        {
            lorlaZa.displayObjectGroup theGroup = GL.StartGroup(this);
            GL.AddAdaptiveModesOn();
            if (isTemp)
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Magenta, Color.Gray);
            }
            else
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Red, Color.Gray);
            }
            GL.AddPolyline2D(transformedLine, HB_Options._LineWidth);
            GL.StopGroup();
            return true;
        }

        protected override CommonDataNamedLine createDefaultHullcurve()
        {
            return ((HB_Aussparung)GetObjectBase()).CreateHullcurve();
        }


        /// <summary>
        /// Example: with _Width 1.49 and _Thickness 0.24 the points are (0,0,0), (1.49,0,0),
        /// (1.49,0,-0.24), (0,0,-0.24), (0,0,0), a closed rectangle below the XY plane.
        /// </summary>
        private GeoObjectPolyline3D createThicknessLine()
        {

            GeoObjectPolyline3D polyline = new GeoObjectPolyline3D();
            GeoPoint3D point = new GeoPoint3D(0, 0, 0);
            polyline.PL.Add(point);
            point = new GeoPoint3D(_Width, 0, 0);
            polyline.PL.Add(point);
            point = new GeoPoint3D(_Width, 0, -1 * _Thickness);
            polyline.PL.Add(point);
            point = new GeoPoint3D(0, 0, -1 * _Thickness);
            polyline.PL.Add(point);
            point = new GeoPoint3D(0, 0, 0);
            polyline.PL.Add(point);
            return polyline;
        }

        /// <summary>
        /// Walks from the opening to its parent opening and that opening's geometry; if any link is
        /// null, the width stays at the current _Width. Example: a wall width of 0.24 and a support
        /// width of 0.25 give 0.74, while a wall width of -0.24 gives -0.74, so the sign is kept
        /// and the magnitude grows.
        /// </summary>
        public double GetCalculatedWidth()
        {
            double CalcWidth = _Width;
            HB_Aussparung myAussparung = (HB_Aussparung)GetObjectBase();
            if (myAussparung != null)
            {
                HB_Aussparung parentAussparung = myAussparung.GetParentAussparung();
                if (parentAussparung != null)
                {
                    HB_GeoBase parentWall = parentAussparung.GetGeoObject();
                    if (parentWall != null)
                    {
                        CalcWidth = parentWall._Width + (2 * auflagerbreite);
                        if (parentWall._Width < 0d)
                        {
                            CalcWidth = parentWall._Width - (2 * auflagerbreite);
                        }
                    }
                }
            }
            return CalcWidth;
        }

        private void CalculateWidth()
        {
            _Width = GetCalculatedWidth();
        }

        /// <summary>
        /// If there is no parent geometry, _Thickness keeps its previous value.
        /// </summary>
        private void setThickness()
        {
            HB_GeoBase parentWall = ((HB_Aussparung)GetObjectBase()).GetParentGeoObject();
            if (parentWall != null)
            {
                _Thickness = parentWall._Thickness;
            }
        }

    }
}
