/*
 * Models a column as a geometry object with a rectangular outline built from width and length or a
 * round outline built from a diameter. It extrudes that outline through the calculated layers into
 * volume objects, then draws, copies and serializes the column. CalculateMe runs the steps in
 * order: the hull curve is calculated first, then calculateVolume turns each current hull curve
 * into volumes. Those volumes are placed in the 3D coordinate system if one is set and linked to
 * the component found by GetObjectBase. drawMe draws only the stored volume list, so it shows no
 * body until a calculation has filled it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using callator;
using solsaBex;
using lorlaZa;
using dalbetia;
using caldero;
using static galnono.CoordinateSystemTool;
using zalroRia;

namespace evneVio {
    public class HB_GeoStuetze : HB_GeoBase, garvotor_interface_drawable, SerializationInterface {
        public enum Stuetzentyp { rechteckig, rund, rechteck_hochkant }

        /// <summary>
        /// Selects the outline shape in createDefaultHullcurve; only rechteckig and rund produce
        /// vertices, and any other value yields an empty line.
        /// </summary>
        private Stuetzentyp typ;
        /// <summary>
        /// Used only for the round outline, where half of it is the arc radius.
        /// </summary>
        private double diameter;

        public HB_GeoStuetze()
            : base() {
        }

        public Stuetzentyp _Typ {
            get {
                return typ;
            }
            set {
                typ = value;
            }
        }
        public double _Diameter {
            get {
                return diameter;
            }
            set {
                diameter = value;
            }
        }

        /// <summary>
        /// The flag is set before calculateHullcurve runs, and the hull curve is built before
        /// calculateVolume, which reads the current hull curve list.
        /// </summary>
        public override bool CalculateMe() {
            doCalculateHullcurveByOuterAussparungen = true;

            calculateHullcurve();
            return calculateVolume();
        }

        protected override CommonDataNamedLine createDefaultHullcurve() {
            CommonDataNamedLine hc = new CommonDataNamedLine();
            hc.VertexList.Clear();
            CommonDataLineVertex v = new CommonDataLineVertex();
            // Builds a closed rectangle with its corner at the origin and five vertices, the last
            // repeating the first; for width 0.4 and length 0.6 this gives (0,0), (0.4,0),
            // (0.4,0.6), (0,0.6), (0,0).
            if (typ == Stuetzentyp.rechteckig) {
                v.X = 0.0;
                v.Y = 0.0;
                hc.VertexList.Add(v);

                v = new CommonDataLineVertex();
                v.X = _Width;
                v.Y = 0.0;
                hc.VertexList.Add(v);

                v = new CommonDataLineVertex();
                v.X = _Width;
                v.Y = _Length;
                hc.VertexList.Add(v);

                v = new CommonDataLineVertex();
                v.X = 0.0;
                v.Y = _Length;
                hc.VertexList.Add(v);

                v = new CommonDataLineVertex();
                v.X = 0.0;
                v.Y = 0.0;
                hc.VertexList.Add(v);

            } else {
                if (typ == Stuetzentyp.rund) {
                    GeoObjectPolyline poly = new GeoObjectPolyline();
                    GeoPoint ccenter = new GeoPoint(0, 0);
                    // All three points start at (d/2, 0). p2 is turned by pi to (-d/2, 0) and p3
                    // by 2 pi back to the start, so two half arcs close a circle centred on the
                    // origin; for d 0.5 the points are (0.25,0), (-0.25,0) and (0.25,0).
                    GeoPoint p1 = new GeoPoint(diameter / 2, 0);
                    GeoPoint p2 = new GeoPoint(diameter / 2, 0);
                    GeoPoint p3 = new GeoPoint(diameter / 2, 0);

                    GeoTool.Get().Rotate(ref p2, ccenter, Math.PI);
                    GeoTool.Get().Rotate(ref p3, ccenter, Math.PI * 2);

                    poly.AddPoint(p1);
                    poly.AddArc(p1.X, p1.Y, p2.X, p2.Y, diameter / 2, false, 5);
                    poly.AddArc(p2.X, p2.Y, p3.X, p3.Y, diameter / 2, false, 5);

                    hc = GeoToolHB.ConvertPolylineToNamedLine(poly);
                }
            }
            return hc;
        }

        protected override bool calculateVolume() {
            // Clearing first makes a recalculation replace the old volumes instead of adding to
            // them.
            this._VolumeList.Clear();
            List<garvotor_interface_oberbauten3D_schicht> aktuelleSchichtListe = getCalculatedLayers();

            bool erg = true;

            // Each hull curve gets its own layer tool holding every calculated layer, and its
            // vertices become line points at the column thickness with zero height deviation.
            foreach (CommonDataNamedLine actHC in this.GetCurrentHullcurveList()) {
                VolumeLayerTool vl = new VolumeLayerTool();

                foreach (garvotor_interface_oberbauten3D_schicht sch in aktuelleSchichtListe) {
                    vl.AddLayer(sch);
                }

                vl.StartNewLine();
                for (int vl_idx = 0; vl_idx < actHC.VertexList.Count; vl_idx++) {
                    double hoeheAbw = 0.0;
                    vl.AddLinePoint(actHC.VertexList[vl_idx].X, actHC.VertexList[vl_idx].Y, this._Thickness, hoeheAbw);
                }

                // A created volume is transformed out through the 3D system when one is set and
                // otherwise through the 2D system, then named from the storey, ".Stuetze." and
                // this object's text.
                if (vl.CreateVolume(true)) {
                    foreach (VolumeLayerTool.ResultVolumeData rvd in vl.ResultVolumeList) {
                        // ggf. auf 3D transformieren...					
                        if (this._CoordSys3D == null) {
                            rvd.Volume._Container.TransformOUT(_CoordSys);
                        } else {
                            rvd.Volume._Container.TransformOUT(_CoordSys3D);
                        }
                        HB_Bauteil bt = (HB_Bauteil)this.GetObjectBase();
                        ((clsCalculationLink)rvd.Volume.BRZData).BrzOrtID = bt._Ort;

                        HB_VolumeObject vo = new HB_VolumeObject(rvd.Volume);
                        // Name setzen
                        rvd.Volume._Name = bt.GetParentGeschoss() + ".Stuetze." + this;
                        vo._BauteilLink = new HB_GuidBauteil(bt._MyID);
                        vo._CoordSys = this._CoordSys;
                        vo._CoordSys3D = this._CoordSys3D;
                        _VolumeList.Add(vo);
                    }
                } else {
                    // A failed curve makes the result false, but the loop goes on and volumes of
                    // other curves stay in the list; properties are defined only when every curve
                    // succeeded.
                    erg = false;
                }
            }
            if (erg) {
                this.PerformPropertyDefinition();
                return true;
            }
            else {
                return false;
            }

        }

        /// <summary>
        /// A temporary draw shows magenta borders without fill, while a normal draw shows black
        /// borders with fill. The component's text block is drawn after the volumes, and its
        /// notification connection is added again on each draw.
        /// </summary>
        public override bool drawMe(localDisplayList GL, bool isTemp) {
            displayObjectGroup dog = GL.StartGroup(this);
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(HB_Options._LineWidth);
            if (isTemp) {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Magenta, Color.Gray);
            } else {
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(Color.Black, Color.Gray);
            }

            foreach (HB_VolumeObject vo in this._VolumeList) {
                vo.drawObject(GL);
            }

            HB_Bauteil bt = (HB_Bauteil)this.GetObjectBase();
            if (bt != null && bt._TextBlock != null) {
                NotificationObjectManager.AddConnection(bt._TextBlock, bt);
                bt._TextBlock.drawObject(GL);
            }
            GL.StopGroup();
            return true;
        }
        public override HB_GeoBase CreateCopy() {
            return CreateCopy(false);
        }

        /// <summary>
        /// addData is not used: base data comes from CreateBaseCopy, then the type and the diameter
        /// are copied.
        /// </summary>
        public override HB_GeoBase CreateCopy(bool addData) {
            HB_GeoStuetze erg = (HB_GeoStuetze)this.CreateBaseCopy(new HB_GeoStuetze());
            erg.typ = this.typ;
            erg.diameter = this.diameter;
            return erg;
        }
        /// <summary>
        /// The actual outline is always rebuilt from type and dimensions, which is why
        /// setActualHullcurve can ignore what it is given.
        /// </summary>
        public override CommonDataNamedLine getActualHullcurve() {
            return TransformToActualHullcurve(createDefaultHullcurve());
        }
        public override CommonDataNamedLine GetHullcurve() {
            return createDefaultHullcurve();
        }

        public override void setActualHullcurve(CommonDataNamedLine actualHullcurve) {
            //NOP;
        }
        /// <summary>
        /// The cached component is reused only while its geo ID still equals this object's ID;
        /// otherwise it is looked up again by geo guid, and the result is cached.
        /// </summary>
        public override HB_ObjectBase GetObjectBase() {
            bool oSearchit = true;
            if (this.objectBase != null) {
                // Prüfen, ob die ID noch stimmt...
                if (this.objectBase.GetGeoID() == this._MyID) {
                    oSearchit = false;
                }
            }
            if (oSearchit) {
                objectBase = Fachkonzept._Instance.getBauteilByGeoGuid(this._MyID);
            }
            return objectBase;
        }
        public override string GetNameConvention() {
            return GetCPIType() + this.ToString();
        }
        public override string GetCPIType() {
            return "HB_GeoStuetze";
        }


        /// <summary>
        /// Always draws in the temporary style.
        /// </summary>
        public override bool drawObject(localDisplayList GL) {
            return drawMe(GL, true);
        }
        public override void DefineSerializationData(SerializationCallback cb) {

            // The type is stored as an enum value and then the diameter, before the base data, in
            // the same way for version 1 and version 2.
            cb.HandleVersion(2);
            int ReadSerializationVersion = cb.SerializationVersion;
            if (cb.SerializationVersion == 2) {
                this.typ = (Stuetzentyp)cb.AddEnum((int)this.typ);
                cb.AddDouble(ref this.diameter);
            } else if (cb.SerializationVersion == 1) {
                this.typ = (Stuetzentyp)cb.AddEnum((int)this.typ);
                cb.AddDouble(ref this.diameter);
            }
            base.DefineSerializationData(cb);

            // After reading, any stored layer model link is replaced by a column macro fetched or
            // created for the current length and width.
            if (cb.IsReadMode()) {
                // Bei reinem Stützenbau den zukünftigen Schichthalter mit seiner eigenen ID sichern
                garvotor_interface_oberbauten3D_oberbau ob = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOrCreateStuetzeMacro(this._Length, this._Width);
                this._LayerModelLink = new HB_GuidLayerDef(ob.ID);
            }


        }

        public override void PerformDeleteObject(bool doSecurityQuery = true) {
            base.PerformDeleteObject(doSecurityQuery);
        }

        public override string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject) {
            // The message names the component that is passed in, not this geometry object.
            return "In der Etage wird das Objekt " + baseObject._Name + " restlos eliminiert!";
        }

        /// <summary>
        /// Draws only the outline: a fresh default hull curve is moved out through the 2D system,
        /// and the 3D system is ignored. The normal style draws red borders without fill.
        /// </summary>
        public bool drawMe2D(localDisplayList GL, bool isTemp) {
            displayObjectGroup dog = GL.StartGroup(this);
            GL.AddAdaptiveModesOn();

            if (isTemp) {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Magenta, Color.Gray);
            } else {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Red, Color.Gray);
            }

            CommonDataNamedLine lin = this.createDefaultHullcurve();
            foreach (CommonDataLineVertex v in lin.VertexList) {
                this._CoordSys.TransformOut(v);
            }

            GeoObjectPolyline poly = GeoToolHB.ConvertNamedLineToPolyline(lin);
            GL.AddPolyline2D(poly, HB_Options._LineWidth);
            GL.StopGroup();
            return true;
        }
    }
}
