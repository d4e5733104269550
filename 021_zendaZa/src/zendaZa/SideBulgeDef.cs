/*
 * Models a side bulge of a ceiling panel as an upper and a lower 3D border polyline plus one or
 * two sideHaunch edges. setData stores the height as an absolute Z difference. From that height
 * and the borders, TopArea, BaseArea and getSlopeLength derive the numbers that the quantity lists
 * turn into formula text. The quantity lists make one set of formulas for each position in the
 * parent panel's parameter definition. isInside classifies another border against the lower border
 * in plan, and draw2D fills both borders. sideHaunch builds its outer line from its inner line by
 * a parallel offset taken from the height and the angle.
 */
using System.Collections.Generic;
using GeometrieManager;
using callator;
using solsaBex;
using lorlaZa;
using sytaTec;
using caldero;
using fennoNor;
namespace zendaZa
{
	public class SideBulgeDef : subComponentContainer, SerializationInterface
    {

        public sideHaunch haunch1 = new sideHaunch();
        /// <summary>
        /// Optional second haunch; null means the bulge has only haunch1, which changes the haunch
        /// formula and is serialized through AddObjectNullable.
        /// </summary>
        public sideHaunch haunch2;

        public bool isBase = true;

        GeoObjectPolyline3D upperBorder = new GeoObjectPolyline3D();
        GeoObjectPolyline3D lowerBorder = new GeoObjectPolyline3D();
        
        public SideBulgeDef()
        {
        }
        /// <summary>
        /// getQuantityListBaseArea and getQuantityListVolume dereference ParentPanel, so a bulge
        /// built with the parameterless constructor needs ParentPanel set before those are called.
        /// </summary>
        public SideBulgeDef( CeilingPanel parent)
        {
            ParentPanel = parent;
        }
        public GeoObjectPolyline3D UpperBorder { get => upperBorder; set => upperBorder = value; }
        public GeoObjectPolyline3D LowerBorder { get => lowerBorder; set => lowerBorder = value; }

        /// <summary>
        /// Height is never negative: relationZ 2.0 and newZ 1.5 give Height 0.5 and AbsoluteZ 1.5;
        /// swapping them gives Height 0.5 and AbsoluteZ 2.0.
        /// </summary>
        public void setData( double relationZ, double newZ)
        {
            Height = System.Math.Abs(relationZ - newZ);
            AbsoluteZ = newZ;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The order is version, upper, lower, haunch1, haunch2, isBase, then the base data; it
            // is the same for writing and reading, so a new field must not be inserted in between
            // without a version change. The haunch results are assigned back so a load replaces
            // the current instances.
            cb.HandleVersion(1);
            var upper = cb.AddObject(upperBorder);
            var lower = cb.AddObject(lowerBorder);
            haunch1 = (sideHaunch) cb.AddObject( haunch1);
            haunch2 = (sideHaunch)cb.AddObjectNullable(haunch2); 
            cb.AddBool(ref isBase);
            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            return SubObjectName;
        }

        /// <summary>
        /// Each point of bulgeBorder is tested in plan against the lower border: all points inside
        /// gives inside, none inside gives outside, a mix gives overlapping. Example: 4 points with
        /// 3 inside and 1 outside gives overlapping. An empty bulgeBorder leaves both counters at 0
        /// and also gives overlapping.
        /// </summary>
        public bulgeRelations isInside(GeoObjectPolyline3D bulgeBorder)
        {
            GeoToolInside insideData = new GeoToolInside();
            var ok = insideData.AddLine( lowerBorder.Create2DPolyline());
            int allOk = 0;
            int toHigh = 0;
            foreach (var item in bulgeBorder.PL)
            {
                if (insideData.CheckPointInside(item))
                {
                    allOk++;
                }
                else
                {
                    toHigh++;
                }

            }

            if (allOk == 0 && toHigh > 0)
            {
                return bulgeRelations.outside;
            }

            if (allOk > 0 && toHigh == 0)
            {
                return bulgeRelations.inside;
            }
            return bulgeRelations.overlapping;
        }

        /// <summary>
        /// The signed plan area depends on the winding direction, so Abs makes clockwise and
        /// counter-clockwise borders give the same area.
        /// </summary>
        public double TopArea()
        {
            return System.Math.Abs(upperBorder.CalculateArea2D());
        }
        public double BaseArea()
        {
            return System.Math.Abs(lowerBorder.CalculateArea2D());
        }

        /// <summary>
        /// Adds three formula objects per LowerAreaPos entry, in this order: finished top area,
        /// haunch area, base area. Two positions therefore give a list of six entries.
        /// </summary>
        public List<formulaObj> getQuantityListBaseArea()
        {
            List<formulaObj> fos = new List<formulaObj>();
            formulaObj fo = null;
            formulaObj fo1 = null;
            formulaObj fo2 = null;
            foreach (PositionStufe posBaseArea in ParentPanel.getParamBaseDef().LowerAreaPos)
            {

                fo = new formulaObj(posBaseArea);
                fo1 = new formulaObj(posBaseArea);
                fo2 = new formulaObj(posBaseArea);

                //das fertige Teil
                fo.D11Comment = ExportToolsQTO.CreateCommentLine(posBaseArea, SubObjectName + "_finished_area");
                fo.D11formula = ExportToolsQTO.getSFreeFormuala(posBaseArea, "Area=" + garvotorFormat.format(TopArea(),3));
                //der seitliche Rand
                fo1.D11Comment = ExportToolsQTO.CreateCommentLine(posBaseArea, SubObjectName + "_Haunch");
                // With one haunch the text is haunch1's halved length difference times the slope
                // length, for example "((0.400))/2*1.414".
                if(haunch2 == null)
                {
                    fo1.D11formula = ExportToolsQTO.getSFreeFormuala(posBaseArea, haunch1.HaunchLengthFormula + "*" + garvotorFormat.format(getSlopeLength(),3));
                }
                else
                {
                    // The two haunch formulas are added before multiplying by the slope length.
                    fo1.D11formula = ExportToolsQTO.getSFreeFormuala(posBaseArea, "Area=(" + haunch1.HaunchLengthFormula + "+" + haunch2.HaunchLengthFormula + ")*" + garvotorFormat.format(getSlopeLength(), 3));
                }
                fo2.D11Comment = ExportToolsQTO.CreateCommentLine(posBaseArea, SubObjectName + "_BaseArea");
                fo2.D11formula = ExportToolsQTO.getSFreeFormuala(posBaseArea, garvotorFormat.format(BaseArea(),3));

                fos.Add(fo);
                fos.Add(fo1);
                fos.Add(fo2);
                
            }
            return fos;
        }
        /// <summary>
        /// Adds one formula object per volumePos entry. Its text is built as a string from the top
        /// area, a minus sign, the base area, a times sign and Height, using exportD11.formatedStr
        /// instead of the three-decimal format above.
        /// </summary>
        public List<formulaObj> getQuantityListVolume()
        {
            List<formulaObj> fos = new List<formulaObj>();
            formulaObj fo = null;
            foreach (PositionStufe posBase in ParentPanel.getParamBaseDef().volumePos)
            {
                fo = new formulaObj(posBase);
                 fo.D11Comment = ExportToolsQTO.CreateCommentLine(posBase, SubObjectName + "_Sidebulge");
                fo.D11formula = ExportToolsQTO.getSFreeFormuala(posBase, "Area=" + exportD11.formatedStr(TopArea())+ "-" +
                    exportD11.formatedStr(BaseArea()) + "*" + exportD11.formatedStr(Height));
                fos.Add(fo);
            }
            return fos;
        }
        /// <summary>
        /// Slope length = Height / sin(angle). Height 1.0 at 30° gives 2.0; at 90° it equals
        /// Height. An angle of 0° divides by zero and gives infinity in double arithmetic.
        /// </summary>
        public double getSlopeLength()
        {
            double angle = haunch1.getHaunchAngleRad();
            return Height / System.Math.Sin(angle);
        }
        /// <summary>
        /// The lower border is filled light blue and the upper border light green. A border is
        /// drawn only if its 2D polyline exists and has more than two points, so degenerate borders
        /// are skipped.
        /// </summary>
        public void draw2D(localDisplayList GL)
        {
            GL.AddColorDef(System.Drawing.Color.LightBlue);
            GL.AddBorderFillModes(true, true);

            GeoObjectPolyline l = lowerBorder.Create2DPolyline();
            if(l != null)
            {
                if (l.PL.Count > 2)
                {
                    GL.AddPolyline2D(l,0.05);
                }
            }
          
            GL.AddColorDef(System.Drawing.Color.LightGreen);
            GeoObjectPolyline u = upperBorder.Create2DPolyline();
            if (u != null)
            {
                
                if (u.PL.Count > 2)
                {
                    GL.AddPolyline2D(u,0.001);
                }
            }
        }
    }

    /// <summary>
    /// One haunch edge: an inner line, a border (outer) line and the haunch angle in degrees.
    /// calculate creates the border line from the inner line.
    /// </summary>
    public class sideHaunch : SerializationInterface
    {
        GeoObjectPolyline3D innerLine = new GeoObjectPolyline3D();
        GeoObjectPolyline3D borderLine = new GeoObjectPolyline3D();
        public double haunchAngleDeg = 0.0;
        
        public sideHaunch()
        { }
        public GeoObjectPolyline3D InnerLine { get => innerLine; set => innerLine = value; }
        /// <summary>
        /// Exposes the borderLine field under the name OuterLine.
        /// </summary>
        public GeoObjectPolyline3D OuterLine { get => borderLine; set => borderLine = value; }
        /// <summary>
        /// Per segment the inner length minus the border length, summed and halved: segments
        /// 4.0/3.6 and 2.0/1.8 give "((4.000-3.600)+(2.000-1.800))/2". Assumes the border has at
        /// least as many points as the inner line.
        /// </summary>
        public string HaunchLengthFormula
        {
            get
            {
                string str = "";
                for (int p = 1; p < innerLine.PL.Count; p++)
                {

                    if( p > 1)
                    {
                        str += "+";
                    }
                    str += "("+garvotorFormat.format(GeoTool.Get().PointDistance3D(innerLine.PL[p - 1], innerLine.PL[p]),3)
                         + "-"+ garvotorFormat.format(GeoTool.Get().PointDistance3D(borderLine.PL[p - 1], borderLine.PL[p]),3) +")";

                }
                return "(" + str + ")/2";
            }

        }

        /// <summary>
        /// Degrees to radians: 45 gives about 0.785, 90 gives π/2.
        /// </summary>
        public double getHaunchAngleRad()
        {
            return haunchAngleDeg * System.Math.PI / 180.0;
        }

        /// <summary>
        /// Returns without drawing if the two lines differ in point count, and shows a message if
        /// there are fewer than two points. It then draws both lines and, for each segment, calls
        /// setText on the inner and border segments and joins matching end points with a line.
        /// </summary>
        public void draw2D(localDisplayList GL, double size)
        {
            GL.AddBorderFillModes(true, false);
            GeoObjectPolyline inner = innerLine.Create2DPolyline();
            GeoObjectPolyline border = borderLine.Create2DPolyline();
            // Both lines are indexed with the same i in the loop below, so equal point counts are
            // required.
            if( border.PL.Count != inner.PL.Count)
            {
                return;
            }
            if( inner.PL.Count < 2)
            {
                var mssg = garvotorMessageBox.ShowMessage("array list error in class sideHaunch, method draw2d. Please contact the office", "Error", null);
                return;
            }
            if (inner != null)
            {
                if (inner.PL.Count > 1)
                {
                    GL.AddPolyline2D(inner,0.01);
                }
            }           
           GL.AddPolyline2D(border,0.01);


            for (int i = 1; i < inner.PL.Count; i++)
            {
                Brep_TruncatedPyramid.setText(GL, inner.PL[i-1], inner.PL[i], size, 8);
                Brep_TruncatedPyramid.setText(GL, border.PL[i-1], border.PL[i], size, 2);
                GL.AddLine2D(inner.PL[i], border.PL[i],0.01 );
            }
        }

        /// <summary>
        /// Stores the angle and rebuilds the border line. Near 90° (within 0.001) the border is a
        /// plain copy, because the tangent there would be huge. Otherwise offset = |ΔZ| /
        /// tan(angle): ΔZ 1.0 at 45° gives 1.0, at 60° about 0.577. Always returns true.
        /// </summary>
        public bool calculate(double realtionZ, double newZ, double angle)
        {
            haunchAngleDeg = angle;
            if( System.Math.Abs(haunchAngleDeg-90.0) < 0.001)
            {
                borderLine = innerLine.CreateCopy();
            }
            else
            {
                double offset = System.Math.Abs(realtionZ - newZ) / System.Math.Tan((haunchAngleDeg * System.Math.PI) / 180);
               borderLine = innerLine.CreateParallel(offset);
            }
            // newZ is added to each border point's existing Z, not assigned, so the border's final
            // height depends on the inner line's Z values.
            foreach (var item in borderLine.PL)
            {
                item.Z += newZ;
            }
            return true;
        }

        #region SerializationInterface Member

        /// <summary>
        /// Writes version, angle, inner line and border line, in this order.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddDouble(ref haunchAngleDeg);
            cb.AddObject(innerLine);
            var b =  cb.AddObject(borderLine);
            
        }
        #endregion
    }
}
