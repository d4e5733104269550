/*
 * Holds the length, width and height of a box-shaped element together with its boundary
 * representation brepDef, and drives that geometry from those values. Validated setters place
 * brepDef's points either from the origin or between pass points. Tessellation turns brepDef into
 * the volume that getVolumeObj returns, and the quantity methods report the dimensions per
 * position. draw2D draws brepDef's baseline with pick points, and serialization stores the
 * dimensions, brepDef and the child list before the base data.
 */
using GeometrieManager;
using callator;
using solsaBex;
using lorlaZa;
using sytaTec;
using caldero;
using fennoNor;
using galnono;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace zendaZa
{
    public class Parameter_Cube : Parameter_Base, SerializationInterface
    {
        /// <summary>
        /// Baseline of brepDef, fetched again each time draw2D runs.
        /// </summary>
        private GeoObjectPolyline3D plOuter;
        private GeoObjectPolyline plInner;

        protected Brep_Cube brepDef;
        /// <summary>
        /// Child breps; created empty in the constructor and serialized as a generic list.
        /// </summary>
        internal List<Brep_Cube> childList;
        internal double length;
        internal double height;
        internal double width;

        
        public Parameter_Cube()
            : base()
        {
            brepDef = new Brep_Cube();
            childList = new List<Brep_Cube>();
        }

        public virtual int childeCount
        {
            get { return childList.Count; }
        }


        public double Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        public double Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        public double Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }



        public Brep_Cube BrepCubeDef
        {
            get { return brepDef; }
            set { brepDef = value; }
        }

        public virtual Brep_Cube getBrepBaseDef()
        {
            return brepDef;
        }

        /// <summary>
        /// Builds a Parameter_SegmentCube that copies height and width, the translation and
        /// rotation points and their destinations, but only dZ of the translation offset. Length
        /// keeps the new object's default.
        /// </summary>
        public Parameter_SegmentCube getPartialClone()
        {
            Parameter_SegmentCube res = new Parameter_SegmentCube()
            {
              height = this.height,
              width = this.width
            };
            res.TranslationPoint = this.TranslationPoint.createCopy();
            res.RotationPoint = this.RotationPoint.createCopy();
            res.TranslationPointOffset = new GeoOffset();
            res.TranslationPointOffset.dZ = this.TranslationPointOffset.dZ;
            res.TranslationPointDest = this.TranslationPointDest.createCopy();
            res.RotationPointDest = this.RotationPointDest.createCopy();

            return res;
        }


        #region GARVOTOR_AutomationClassSuite.SerializationInterface Members

        /// <summary>
        /// Writes version 1, then length, height and width in that order, then brepDef, the child
        /// list and finally the base data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref length);
            cb.AddDouble(ref height);
            cb.AddDouble(ref width);
            SerializationInterface pp = cb.AddObject(brepDef);
            cb.AddGenericObjectList(childList);
            base.DefineSerializationData(cb);
        }
        #endregion


        /// <summary>
        /// Tessellates only when height exceeds 0.001. Otherwise it reports the missing thickness
        /// with the formatted height and returns false; on a tessellation failure, brepDef's own
        /// message is passed through.
        /// </summary>
        public virtual bool createPanelTessalation(string panelName,ObreDex.GARVOTORMaterial mat,out string mssg)
        {
            if (height > 0.001)
            {
                if (!brepDef.createTesselation(panelName, mat, true, true, out mssg)) return false;
            }
            else
            {
                mssg = "Fehlende Deckendicke: " + garvotorFormat.format(height, 3);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Names the tessellation and sets its material from the owning parent, so MyParent must be
        /// set.
        /// </summary>
        public override bool createTessalation(out string mssg)
        {
            if (!brepDef.createTesselation(this.MyParent.ObjectName, this.MyParent.myMaterial,true, true, out mssg)) return false;
            return true;
        }

        public override string ToString()
        {
            return "B = " + garvotorFormat.format(width, 2) + " L = " + garvotorFormat.format(length, 2) + " H= " + garvotorFormat.format(height, 2);
        }





        /// <summary>
        /// On first use, when brepDef has no volume yet, this tessellates and discards the success
        /// flag and message. Otherwise it only refreshes the volume's material from the parent. The
        /// caller gets whatever brepDef.myVol holds afterwards.
        /// </summary>
        public override VolumeObject3D getVolumeObj()
        {
            if (brepDef.myVol == null)
            {
                string mssg;
                bool res = this.createTessalation(out mssg);
            }
            else
            {
                brepDef.myVol._Material = this.MyParent.myMaterial;
            }
            return brepDef.myVol;
        }

        /// <summary>
        /// Adds one entry per volume position, with values pushed as length, width, height; a 5 × 2
        /// × 0.3 box gives 5, 2, 0.3.
        /// </summary>
        internal override List<formulaObj> getQuantityListVolume()
        {
            List<formulaObj> res = new List<formulaObj>();
            formulaObj fO = null;
            foreach (PositionStufe pos in volumePos)
            {
                fO = new formulaObj(pos);
                fO.D11Comment.commentText = "Höhe_Länge_Breite";
                fO.D11formula.flag = Datenart11.Kennzeichen.leer;
                fO.D11formula.formula = "L_B_H";
                fO.D11formula.valueList.Add(length);
                fO.D11formula.valueList.Add(width);
                fO.D11formula.valueList.Add(height);
                res.Add(fO);
            }
            return res;
        }
        /// <summary>
        /// Adds one entry per lateral-area position. Length and width are written into the text
        /// value, while the height is left as the placeholder X.
        /// </summary>
        internal override List<formulaObj> getQuantityListLateralArea()
        {
            List<formulaObj> res = new List<formulaObj>();
            formulaObj fO = null;
            foreach (PositionStufe pos in LateralAreaPos)
            {
                fO = new formulaObj(pos);
                fO.D11Comment.commentText = "Seitenfläche Länge_Breite";
                fO.D11formula.flag = Datenart11.Kennzeichen.leer;
                fO.D11formula.formula = "U_F";
                fO.D11formula.strValue = "L= " + exportD11.formatedStr(length) + " B= " + exportD11.formatedStr(width) + " H= X";
                res.Add(fO);
            }
            return res;
        }
        /// <summary>
        /// Top and base areas yield empty lists for this shape.
        /// </summary>
        internal override List<formulaObj> getQuantityListTopArea()
        {
            return new List<formulaObj>();
        }

        internal override List<formulaObj> getQuantityListBaseArea()
        {
            return new List<formulaObj>();
        }

        /// <summary>
        /// Checks height and width first. A length below 0.001 is replaced by 5.0 before brepDef
        /// places its points from the origin.
        /// </summary>
        public bool setBrepPointsOrigin(out string mssg)
        {
            if (!testVal(out mssg)) return false;
            if (length < 0.001) length = 5.0;
            return brepDef.setPointsOrigin(length, width, height);
        }



        /// <summary>
        /// After validation, brepDef derives the length from the end pass point, the two heights
        /// and the offset's dZ, and writes it back into length through the out parameter.
        /// </summary>
        public bool setEndPointsByPassPoints(GeoPoint3D insertPointEnd,double endHeight,out string mssg)
        {
            if (!testVal(out mssg)) return false;
            return brepDef.setPointsByPassPoints(insertPointEnd, width, height,endHeight, TranslationPointOffset.dZ,out length);
        }

        /// <summary>
        /// Checks height before width against a 0.001 threshold, so only the first failing value is
        /// reported; length is not checked here.
        /// </summary>
        private bool testVal(out string mssg)
        {
            mssg = "";
            if (height < 0.001)
            {
                mssg = "Höhe = 0";
                return false;
            }
            if (width < 0.001)
            {
                mssg = "Breite = 0";
                return false;
            }
            return true;
        }

        public void setParamData(double length, double width, double height)
        {
            this.Height = height;
            this.Length = length;
            this.Width = width;
        }

        #region draw
        public override void draw2D(localDisplayList GL, bool drawBaseSituation)
        {
            GL.AddLineWidth(0.001);
            GL.AddColorDef(Color.Blue);
            plOuter = brepDef.getBaseline();
            // Marker size is a tenth of the smaller side; for example, length 5 and width 2 give
            // 0.2.
            double diam = Math.Min(this.length, this.width);
            diam = diam / 10;

            GL.AddPolyline2D(plOuter.Create2DPolyline(), 0.01);
            if (plInner != null)
            {
                if (plInner.PL.Count > 2) GL.AddPolyline2D(plInner, 0.01);
            }

            // Every baseline corner gets a marker tied to that point through SetConnectedObject.
            foreach (GeoPoint3D gp in plOuter.PL)
            {
                GL.AddPoint2D(gp.X, gp.Y, diam);
                GL.SetConnectedObject(gp);


            }
            // Adds five extra pick points by adding raw offsets to the first baseline point's X
            // and Y: the centre and the four edge midpoints. From (0,0) with length 5 and width 2
            // they are (2.5,1), (2.5,0), (5,1), (2.5,2) and (0,1). This needs a non-empty
            // baseline.
            if (drawBaseSituation)
            { 
                GeoPoint3D centeront = plOuter.PL[0];
                this.setOtherPassPoint(GL, centeront, this.length / 2, this.width / 2, diam);
                this.setOtherPassPoint(GL, centeront, this.length / 2, 0, diam);
                this.setOtherPassPoint(GL, centeront, this.length, this.width / 2, diam);
                this.setOtherPassPoint(GL, centeront, this.length / 2, this.width, diam);
                this.setOtherPassPoint(GL, centeront, 0, this.width / 2, diam);
            }
        }


        /// <summary>
        /// Creates a new point offset by dX and dY at the base point's height, draws it with size
        /// diam and ties the marker to it.
        /// </summary>
        private void setOtherPassPoint(localDisplayList GL, GeoPoint3D gpbasePoint, double dX, double dY, double diam)
        {
            GeoPoint3D gpN = new GeoPoint3D();
            gpN.X = gpbasePoint.X + dX;
            gpN.Y = gpbasePoint.Y + dY;
            gpN.Z = gpbasePoint.Z;
            GL.AddPoint2D(gpN.X, gpN.Y, diam);
            GL.SetConnectedObject(gpN);
        }




        #endregion














    }
}
