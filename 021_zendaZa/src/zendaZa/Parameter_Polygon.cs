/*
 * Keeps a polygonal panel's top and base border polylines, its bulge and side-bulge definitions
 * and two break-line lists, serializes them, and turns them into top and base terrain horizons,
 * volume hulls and quantity formulas. CreateBorders or createBordersDeltaZ first clear the
 * break-line lists, reverse the input line if its 2D area is negative, build the top polyline, and
 * copy it downward into the base polyline. createHorizons and setBaseBreaklinesToVolume add each
 * bulge's pyramid lines to that outline, and cloneBulge places copies of the active bulge.
 * getQuantityListTopArea sets totalAreaTop, which the volume and base-area formulas read, so it
 * has to run before them.
 */
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using zendaZa;
using torvaRel;
using callator;
using solsaBex;
using solvino;
using sytaTec;
using ralvelin;
using caldero;
using fennoNor;
using galnono;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace zendaZa
{
    /// <summary>
    /// parameter object for a polygonal panel
    /// </summary>
    public class Parameter_Polygon : Parameter_Base, SerializationInterface
    {
        #region Data

        /// <summary>
        /// Bulge types; ReBuildData makes the first entry the active type, and each entry's
        /// ChildListPyr pyramids feed the base hulls, base break lines and quantity lists.
        /// </summary>
        private List<Parameter_Bulge> bulgeDefList = new List<Parameter_Bulge>();
        /// <summary>
        /// After a read, DefineSerializationData links each entry back to the parent panel;
        /// createHorizons uses only entries with isBase set.
        /// </summary>
        private List<SideBulgeDef> sideBulgeList = new List<SideBulgeDef>();

        /// <summary>
        /// Replaced as a whole by CreateBorders and createBordersDeltaZ; the Z of its first point
        /// is returned by elevation.
        /// </summary>
        GeometrieManager.GeoObjectPolyline3D borderLineTop = new GeometrieManager.GeoObjectPolyline3D();
        GeometrieManager.GeoObjectPolyline3D borderLineBase = new GeometrieManager.GeoObjectPolyline3D();


        /// <summary>
        /// Not serialized; ReBuildData reseeds both lists only when the top list is empty, so a
        /// loaded object starts with one outline in each list.
        /// </summary>
        List<GeometrieManager.GeoObjectPolyline3D> breakLinesTop = new List<GeometrieManager.GeoObjectPolyline3D>();
        List<GeometrieManager.GeoObjectPolyline3D> breakLinesBase = new List<GeometrieManager.GeoObjectPolyline3D>();

        /// <summary>
        /// Not serialized and starts at 0; only getQuantityListTopArea assigns it, and the volume
        /// and base-area formulas read it.
        /// </summary>
        private double totalAreaTop;

        private double normalZ_Top = 0;
        private double normalZ_Base = 0;
        /// <summary>
        /// cloneBulge dereferences this without a null check, so ReBuildData, or a caller, must set
        /// it first.
        /// </summary>
        public Parameter_Bulge actBulgeType = null;

        #endregion Data

        #region SerializationData

        public Parameter_Polygon() :base() { }

        public List<Parameter_Bulge> BulgeDefList
        {
            get { return bulgeDefList; }
            set { bulgeDefList = value; }
        }

        public List<SideBulgeDef> SideBulgeList
        {
            get { return sideBulgeList; }
            set { sideBulgeList = value; }
        }

        /// <summary>
        /// The main borderline in base level
        /// </summary>
        public GeometrieManager.GeoObjectPolyline3D BorderLineBase
        {
            get { return borderLineBase; }
            set { borderLineBase = value; }
        }

        /// <summary>
        /// The main borderline in upper elevation
        /// </summary>
        public GeometrieManager.GeoObjectPolyline3D BorderLineTop
        {
            get { return borderLineTop; }
            set { borderLineTop = value; }
        }



        /// <summary>
        /// upper elevation of the panel
        /// </summary>
        public double NormalZ_Top
        {
            get { return normalZ_Top; }
            set { normalZ_Top = value; }
        }

        /// <summary>
        /// lower elevation of the panel
        /// </summary>
        public double NormalZ_Base
        {
            get { return normalZ_Base; }
            set { normalZ_Base = value; }
        }

        /// <summary>
        /// wall elevation whithout bulge
        /// </summary>
        public double Height
        {
            // Example: NormalZ_Top 3.00 and NormalZ_Base 2.75 give 0.25; CreateBaseLine uses this
            // as the fallback thickness, and the volume and lateral formulas use it as the
            // multiplier.
            get { return normalZ_Top - normalZ_Base; }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The Add calls set the stream layout, so reading and writing go through the same
            // sequence in this order.
            cb.HandleVersion(1);

            cb.AddDouble(ref normalZ_Top);
            cb.AddDouble(ref normalZ_Base);
            cb.AddObject(borderLineTop);
            cb.AddObject(borderLineBase);
            cb.AddGenericObjectList(bulgeDefList);
            cb.AddGenericObjectList(sideBulgeList);

            // After a read, each side bulge gets the owning panel cast to CeilingPanel; if the
            // cast throws, the exception is swallowed and the remaining side bulges keep their old
            // ParentPanel.
            if (cb.IsReadMode())
            {
                try
                {
                    foreach (SideBulgeDef sbDef in sideBulgeList)
                    {
                        sbDef.ParentPanel = (CeilingPanel)MyParent;
                    }
                }
                catch { }

            }

            // The base class fields follow this class's own fields in the stream.
            base.DefineSerializationData(cb);
        }
        #endregion SerializationData
        public override bool createTessalation( out string mssg )
        {
            return base.createTessalation( out mssg );
        }

        #region Only polygone
        public int bulgeDefCounter { get { return bulgeDefList.Count; } }

        /// <summary>
        /// clones the active bulge type and moves and rotates the clone to the new segment orientation
        /// </summary>
        public Brep_TruncatedPyramid cloneBulge(GeometrieManager.GeoPoint3D pOne,
            GeometrieManager.GeoPoint3D pTwo,
            GeometrieManager.GeoPoint3D pOneNew,
            GeometrieManager.GeoPoint3D pTwoNew)
        {
            // Deep-clones the active bulge's pyramid template, so moving the clone leaves the
            // template's points untouched.
            Brep_TruncatedPyramid cloneObj = caldero.SerializationTool.DeepClone<Brep_TruncatedPyramid>(this.actBulgeType.GeomDef_TP);
            if (cloneObj != null)
            {
                //transformation to move rotate
                transformationDefinitionMoveRotateScale2D transform = new transformationDefinitionMoveRotateScale2D();
                //calc move
                transform.SetTranslation(pOneNew.X - pOne.X, pOneNew.Y - pOne.Y);
                //claculate angle
                double dir = GeoTool.Get().PointDirection(pOne, pTwo);
                // The clone is shifted by pOneNew minus pOne, e.g. (2,1) to (5,3) gives (3,2), and
                // rotated about pOneNew by the change in segment direction.
                double dirNew = GeoTool.Get().PointDirection(pOneNew, pTwoNew);
                transform.SetRotation(pOneNew, dirNew - dir);

                // clone is moved
                transf_PL(transform, cloneObj.BorderLine);
                // transf_PL changes the points in place, so both lines of the clone end up moved
                // and turned.
                transf_PL(transform, cloneObj.InnerLine);
                // The number is set before addChild, e.g. with two children the clone gets 3.
                cloneObj.cloneNumber = actBulgeType.childeCount + 1;
                cloneObj.parentName = actBulgeType.BulgeName;
                // The Z is looked up after the move, so it belongs to the new location; this cast
                // also requires the parent to be a CeilingPanel.
                double normz = ((CeilingPanel)this.MyParent).getSignificantZ(cloneObj.ToString(), cloneObj.BorderLine);
                cloneObj.setZ(actBulgeType.height, normz);
                this.actBulgeType.addChild(cloneObj);
                return cloneObj;
            }
            return null;
        }

        public bool ReBuildData()
        {
            // With no bulges the active type keeps its current value.
            if (this.BulgeDefList.Count > 0)
            { actBulgeType = this.BulgeDefList[0]; }

            // Seeding only when the top list is empty stops repeated calls from adding the same
            // outlines twice; the method always returns true.
            if (breakLinesTop.Count == 0)
                // initiation of data
                addBorderlinesToList();

            return true;
        }

        /// <summary>
        /// base elevation of panel
        /// </summary>
        public double elevation
        {
            get
            {
                // Returns the Z of the top line's first point, or 0 when the top line is null or
                // empty.
                if (borderLineTop != null && borderLineTop.PL.Count > 0)
                {
                    return this.borderLineTop.PL[0].Z;
                }
                return 0;

            }
        }

        public void setBaseBreaklinesToVolume(ExtendedVolumeObject3D actVol)
        {
            // The first hull is the base outline; then each pyramid's inner line becomes its own
            // hull named after its bulge type. Hulls hold the same point objects as the polylines,
            // not copies.
            ExtendedVolumeObject3D.Hull hull = new ExtendedVolumeObject3D.Hull();
            actVol._HullList.Add(hull);
            foreach (GeometrieManager.GeoPoint3D actPoint in borderLineBase.PL)
            {
                hull.HullPointList.Add(actPoint);
            }

            foreach (Parameter_Bulge bulge in bulgeDefList)
            {
                foreach (Brep_TruncatedPyramid barrelObj in bulge.ChildListPyr)
                {
                    hull = new ExtendedVolumeObject3D.Hull();
                    hull.hullName = bulge.BulgeName;
                    actVol._HullList.Add(hull);

                    foreach (GeometrieManager.GeoPoint3D actPoint in barrelObj.InnerLine.PL)
                    {
                        hull.HullPointList.Add(actPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Moves each point in place, so every holder of these point objects sees the change.
        /// </summary>
        private void transf_PL(transformationDefinitionMoveRotateScale2D transform, GeometrieManager.GeoObjectPolyline3D bLine)
        {
            foreach (GeometrieManager.GeoPoint3D pt in bLine.PL)
            {
                pt.Transform(transform);
            }
        }

        public List<solsaBex.isl_interface_dgmHorizon> createHorizons()
        {
            List<solsaBex.isl_interface_dgmHorizon> infoHorizonList = new List<isl_interface_dgmHorizon>();
            // The top horizon is built only from breakLinesTop, which holds the top outline once
            // it has been seeded.
            solsaBex.isl_interface_dgmHorizon topHorizon = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("", breakLinesTop, false, true);
            // The base list is cleared and rebuilt here, so calling this again does not pile up
            // lines: the base outline first, then each pyramid's border and inner line, then the
            // haunch lines of side bulges marked isBase, where haunch2 is optional.
            breakLinesBase.Clear();
            breakLinesBase.Add(this.borderLineBase);
            foreach (Parameter_Bulge bulge in this.bulgeDefList)
            {
                foreach (Brep_TruncatedPyramid barrelObj in bulge.ChildListPyr)
                {
                    breakLinesBase.Add(barrelObj.BorderLine);
                    breakLinesBase.Add(barrelObj.InnerLine);
                }
            }

            // create side slanding breaklines
            foreach (SideBulgeDef bulgeSide in this.sideBulgeList)
            {
                if (bulgeSide.isBase)
                {
                    breakLinesBase.Add(bulgeSide.haunch1.InnerLine);
                    breakLinesBase.Add(bulgeSide.haunch1.OuterLine);
                    if (bulgeSide.haunch2 != null)
                    {
                        breakLinesBase.Add(bulgeSide.haunch2.InnerLine);
                        breakLinesBase.Add(bulgeSide.haunch2.OuterLine);
                    }

                }
            }

            // The list is returned in fixed order: index 0 is the top horizon and index 1 the base
            // horizon.
            solsaBex.isl_interface_dgmHorizon botHorizon = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("", breakLinesBase, false, true);

            infoHorizonList.Add(topHorizon);
            infoHorizonList.Add(botHorizon);

            return infoHorizonList;
        }
        /// <summary>
        /// calculates border lines and base line
        /// </summary>
        public void CreateBorders(global::torvaRel.CommonDataNamedLine nLinie, double thickness, double upperZ)
        {
            // Clears both break-line lists and may reverse the caller's line so that its 2D area
            // is not negative.
            PrepareLines(ref nLinie);

            // Uses the same arc arguments as the area check in PrepareLines, so the tested
            // polyline and the stored one match.
            borderLineTop = nLinie.CreateArcPolyline3D(5, 0.02, false);
            // Every top point is flattened to upperZ rounded to three decimals, e.g. 2.34567
            // becomes 2.346.
            double upperZ1 = Math.Round(upperZ, 3);
            foreach (GeometrieManager.GeoPoint3D p in borderLineTop.PL)
            {
                p.Z = upperZ1;
            }
            // Runs after the top line is final, since the base line is copied from it; a thickness
            // of 0 falls back to Height.
            CreateBaseLine(thickness);

            // Adds one outline to each list, which PrepareLines has just emptied.
            addBorderlinesToList();
        }

        private void PrepareLines(ref global::torvaRel.CommonDataNamedLine nLinie)
        {
            this.breakLinesTop.Clear();
            this.breakLinesBase.Clear();

            // A negative 2D area makes PrepareLines reverse the caller's line before the top
            // polyline is built from it.
            double area = nLinie.CreateArcPolyline3D(5, 0.02, false).CalculateArea2D();
            if (area < 0)
            {
                nLinie.Reverse();
            }
        }

        public void createBordersDeltaZ(global::torvaRel.CommonDataNamedLine nLinie, double thickness, double deltaZ)
        {
            PrepareLines(ref nLinie);

            borderLineTop = nLinie.CreateArcPolyline3D(5, 0.02, false);
            // Shifts below 0.001 in size are skipped; unlike CreateBorders, the top points keep
            // the Z values of the source line.
            if (Math.Abs(deltaZ) > 0.001)
            {
                setDeltaz(borderLineTop, deltaZ);
            }
            CreateBaseLine(thickness);
            addBorderlinesToList();
        }

        private void CreateBaseLine(double thickness = 0)
        {
            // Example: thickness 0, top 3.00 and base 2.75 give a thickness of 0.25; if Height is
            // also 0, an ArgumentException is thrown.
            if (thickness == 0)
            {
                thickness = this.Height;
            }
            if (thickness == 0)
                throw new ArgumentException("no thikness and no height defined");

            // The copy lets the base points move down without changing the top points.
            borderLineBase = borderLineTop.CreateCopy();
            setDeltaz(borderLineBase, thickness * -1);
        }

        public void reBuildBaseLine()
        {
            // The old base outline is removed by reference before a new one is built from the
            // current Height; the new one goes to index 0, where createHorizons also puts it.
            if (this.breakLinesBase.Count > 0)
            {
                bool wasIn = this.breakLinesBase.Remove(this.borderLineBase);
            }

            this.CreateBaseLine(0);
            this.breakLinesBase.Insert(0, this.borderLineBase);
        }

        /// <summary>
        /// Appends without checking, so callers clear the lists first or find the top list empty.
        /// </summary>
        private void addBorderlinesToList()
        {
            this.breakLinesTop.Add(this.borderLineTop);
            this.breakLinesBase.Add(this.borderLineBase);
        }

        private void setDeltaz(GeometrieManager.GeoObjectPolyline3D otherline, double dZ)
        {
            foreach (GeometrieManager.GeoPoint3D actPnt in otherline.PL)
            {
                actPnt.Z += dZ;
            }
        }

        /// <summary>
        /// Sets every top point's Z to NormalZ_Top, overwriting any slope or Z shift.
        /// </summary>
        public void normalizeZ_Top()
        {
            foreach (GeometrieManager.GeoPoint3D actPnt in this.borderLineTop.PL)
            {
                actPnt.Z = this.normalZ_Top;
            }
        }

        #endregion Only polygone
        #region QTODATA

        internal override List<formulaObj> getQuantityListVolume()
        {
            List<formulaObj> formulaList = new List<formulaObj>();
            formulaObj formula = null;
            // Adds one formula per volume position, totalAreaTop times Height, e.g. 12.50*0.25;
            // totalAreaTop is still 0 if the top-area pass has not run.
            foreach (global::sytaTec.PositionStufe actStufe in volumePos)
            {
                formula = new formulaObj(actStufe);
                formula.D11Comment = ExportToolsQTO.CreateCommentLine(actStufe, this.MyParent.PrintName + " Deckel");
                formula.D11formula = ExportToolsQTO.getSFreeFormuala(actStufe, exportD11.formatedStr(this.totalAreaTop) + "*" + exportD11.formatedStr(Height));
                formulaList.Add(formula);
            }

                foreach (Parameter_Bulge bulge in this.BulgeDefList)
                {

                    // Bulges are given the panel's volume positions before their formulas are
                    // built; this happens once, after the position loop.
                    bulge.volumePos = this.volumePos;
                    formulaList.AddRange(bulge.getQuantityListVolume());
                }
                // Side bulges build their volume formulas from their own data; no positions are
                // passed to them here.
                foreach (SideBulgeDef sideBulge in this.sideBulgeList)
                {
                    formulaList.AddRange(sideBulge.getQuantityListVolume());
                }


            return formulaList;
        }

        internal override List<formulaObj> getQuantityListTopArea()
        {
            List<formulaObj> formulaList = new List<formulaObj>();
            bool weiter = false;
            // weiter marks any failure; after one, the top-area formulas use the whole polygon
            // area instead of the rectangle split.
            if (borderLineTop == null)
            {
                GARVOTOR_errorList._Instance.addError("borderLine does not exist");
                weiter = true;
            }

            // tools to devide the complicated polygon
            ToolDividePolygon.iniData();
            string mssg;
            // Splits the top outline into rectangles and keeps them in ToolDividePolygon's static
            // state, which iniData resets first.
            if (!ToolDividePolygon.createRectanglesByPolyline(this.borderLineTop, out mssg, true))
            {
                GARVOTOR_errorList._Instance.addError(mssg);
                weiter = true;
            }

            this.totalAreaTop = 0;
            double sumAreas;
            // Compares the rectangle sum with the polygon area and writes the polygon area into
            // totalAreaTop; if they differ too much, the sum goes into the error message.
            if (!ToolDividePolygon.testAreas(out sumAreas, out this.totalAreaTop))
            {
                GARVOTOR_errorList._Instance.addError("Differenz zu gross: " + sumAreas.format(2) + " in Längenkalibrierung");
                weiter = true;
            }

            if (!weiter)
            {
                // rectangles splitted
                double width;
                double length;
                formulaObj formula = null;
                // Each rectangle with valid width and length gives one width-by-length formula per
                // upper-area position; a rectangle without them is only logged.
                foreach (namedRectAngle nRect in ToolDividePolygon.ResultRectList)
                {
                    if (nRect.getRectAngleValues(out width, out length))
                    {
                        foreach (PositionStufe actStufe in this.UpperAreaPos)
                        {
                            formula = new formulaObj(actStufe);
                            formula.D11Comment = ExportToolsQTO.CreateCommentLine(actStufe, this.MyParent.PrintName + " top area " + nRect.myName + " ");
                            formula.D11formula = ExportToolsQTO.GetSimpleArea(actStufe, width, length);
                            formulaList.Add(formula);
                        }
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError("undefined width/length of " + nRect.myName + " in top Polygon");
                    }
                }
            }
            else
            {
                // Fallback: the full 2D area of the top outline, written with two decimals,
                // becomes the only top-area formula for each position.
                totalAreaTop = borderLineTop.CalculateArea2D();
                foreach (PositionStufe actStufe in this.UpperAreaPos)
                {
                    formulaObj formula = new formulaObj(actStufe);
                    formula.D11Comment = ExportToolsQTO.CreateCommentLine(actStufe, this.MyParent.PrintName + " top polygon");
                    formula.D11formula = ExportToolsQTO.getSFreeFormuala(actStufe, this.totalAreaTop.format(2));
                    formulaList.Add(formula);
                }
            }

            return formulaList;
        }

        internal override List<formulaObj> getQuantityListLateralArea()
        {
            List<formulaObj> formulaList = new List<formulaObj>();
            formulaObj formula = null;
            foreach (global::sytaTec.PositionStufe actStufe in this.LateralAreaPos)
            {
                formula = new formulaObj(actStufe);
                formula.D11Comment = ExportToolsQTO.CreateCommentLine(actStufe, "Lateral area " + MyParent.PrintName + " ");
                string strFormula = "";
                // Each segment between consecutive top points adds its length with three decimals,
                // joined by '+'. Once the text is longer than 50 characters it is closed with '*'
                // and Height and emitted, and a new formula starts.
                for (int segment = 1; segment < borderLineTop.PL.Count; ++segment)
                {
                    // split the formula because of the line length
                    if (strFormula.Length > 50)
                    {
                        // A split happens before the next length is added, so the last character
                        // is always the '+' left by the previous segment, and it is cut off here.
                        strFormula = strFormula.Substring(0, strFormula.Length - 1);
                        strFormula = strFormula + "*" + Height.format(3);
                        formula.D11formula = ExportToolsQTO.getSFreeFormuala(actStufe, strFormula);
                        formulaList.Add(formula);
                        formula = new formulaObj(actStufe);
                        formula.D11Comment = ExportToolsQTO.CreateCommentLine(actStufe, "Lateral area " + MyParent.PrintName + " ");
                        strFormula = "";
                    }
                    strFormula += GeoTool.Get().PointDistance(borderLineTop.PL[segment - 1], borderLineTop.PL[segment]).format(3);
                    if (segment < borderLineTop.PL.Count - 1)
                    {
                        strFormula += "+";
                    }
                }
                strFormula = strFormula + "*" + Height.format(3);
                formula.D11formula = ExportToolsQTO.getSFreeFormuala(actStufe, strFormula);
                formulaList.Add(formula);
            }
            return formulaList;
        }

        internal override List<formulaObj> getQuantityListBaseArea()
        {
            List<formulaObj> formulaList = new List<formulaObj>();
            formulaObj formula = null;
            // The base area is written as totalAreaTop, so it also depends on the top-area pass
            // having run first.
            foreach (global::sytaTec.PositionStufe actStufe in this.LowerAreaPos)
            {
                formula = new formulaObj(actStufe);
                formula.D11Comment = ExportToolsQTO.CreateCommentLine(actStufe, MyParent.PrintName + " Surface base area");
                formula.D11formula = ExportToolsQTO.getSFreeFormuala(actStufe, exportD11.formatedStr(this.totalAreaTop));
                formulaList.Add(formula);
            }

                foreach (Parameter_Bulge bulge in this.BulgeDefList)
                {
                    // Each bulge gets the panel's lower-area positions before it builds its own
                    // base-area formulas.
                    bulge.LowerAreaPos = this.LowerAreaPos;
                    formulaList.AddRange(bulge.getQuantityListBaseArea());
                }

                foreach (SideBulgeDef sideBulge in this.SideBulgeList)
                {
                    formulaList.AddRange(sideBulge.getQuantityListBaseArea());
                }


            return formulaList;
        }
        #endregion Quantity
    }
}
