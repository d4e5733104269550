/*
 * Keeps, for one polygon vertex, the best cut line found in each of two slots and chooses between
 * them. It also wraps polylines as named rectangles or part areas that report their side lengths.
 * innerAngle stores each candidate as a new cutLine built from the endpoints' createCopy results.
 * Adding to a slot keeps the shorter line. getSignificantLineIndex then picks one slot's line, and
 * draw2d renders both slots. namedRectAngle copies the points of another polyline. namedPartArea
 * overrides how its dimensions are measured.
 */
using solsaBex;
using System;

using fennoNor;
using GeometrieManager;

using lorlaZa;

using System.Drawing;

namespace ixderen.LineDataFunctions
{
    public class innerAngle

    {
        public GeoLine previousSegement;
        public GeoLine nextSegment;
        /// <summary>
        /// Stays -1 until the constructor sets it; it is the reference index for the distance
        /// comparison in getSignificantLineIndex.
        /// </summary>
        public int vertexIndex = -1;
        public cutLine lineOneResult;
        public cutLine lineTwoResult;

        public innerAngle(int newIndex)
        {
            vertexIndex = newIndex;
        }

        /// <summary>
        /// A line that is the only one present wins. If both are present, a line flagged
        /// isOtherInner wins, with slot one checked first. Otherwise the line whose cutIndexLine is
        /// nearer vertexIndex wins. For example, with vertex 5, slot one at 3 and slot two at 8,
        /// the distances are 2 and 3, so slot one is returned. mssg names the branch that decided.
        /// </summary>
        public cutLine getSignificantLineIndex(out string mssg)
        {
            if (lineOneResult == null && lineTwoResult != null)
            {
                mssg = "OnlyTwo";
                return lineTwoResult;
            }

            if (lineOneResult != null && lineTwoResult == null)
            {
                mssg = "OnlyOne";
                return lineOneResult;
            }


            if (lineOneResult != null && lineTwoResult != null)
            {
                if (lineOneResult.isOtherInner)
                {
                    mssg = "One is inner";
                    return lineOneResult;
                }

                if (lineTwoResult.isOtherInner)
                {
                    mssg = "Two is inner";
                    return lineTwoResult;
                }

                // Both results are non-null inside this branch, so these placeholders are always
                // overwritten.
                int IndLineOne = -99;
                int IndLineTwo = -99;

                if (lineOneResult != null)
                {
                    IndLineOne = lineOneResult.cutIndexLine;
                }

                if (lineTwoResult != null)
                {
                    IndLineTwo = lineTwoResult.cutIndexLine;
                }


                // Strict less-than means equal distances return lineTwoResult.
                if (Math.Abs(vertexIndex - IndLineOne) < Math.Abs(vertexIndex - IndLineTwo))
                {
                    mssg = "One closer";
                    return lineOneResult;
                }
                else
                {
                    mssg = "Two closer";
                    return lineTwoResult;
                }
            }

            mssg = "Both are null";
            return null;
        }

        /// <summary>
        /// Overwrites slot one unconditionally. It sets cutIndexAngle but leaves cutIndexLine at
        /// its default 0, and marks isOtherInner so getSignificantLineIndex prefers this line.
        /// </summary>
        public void addFirstCutLineByPoint(GeoLine line, int innerPointIndex)
        {
            cutLine newLine = new cutLine();
            newLine.SP = line.SP.createCopy();
            newLine.EP = line.EP.createCopy();
            newLine.cutIndexAngle = innerPointIndex;
            newLine.isOtherInner = true;

            lineOneResult = newLine;
        }

        /// <summary>
        /// An empty slot takes the line. Otherwise it is replaced only when the stored line is
        /// strictly longer: a stored 4.0 gives way to 3.0 but not to another 4.0.
        /// </summary>
        public void addFirstCutLine(GeoLine line, int polyIndex, bool IsOtherInner)
        {
            cutLine newLine = new cutLine();
            newLine.SP = line.SP.createCopy();
            newLine.EP = line.EP.createCopy();
            newLine.cutIndexLine = polyIndex;
            newLine.isOtherInner = IsOtherInner;

            if (lineOneResult == null)
            {
                lineOneResult = newLine;
                return;
            }

            if (lineOneResult.GetLength() > line.GetLength())
            {
                lineOneResult = newLine;
            }
        }

        /// <summary>
        /// Same shorter-line rule as addFirstCutLine, applied to slot two.
        /// </summary>
        public void addSecondCutLine(GeoLine line, int polyIndex, bool IsOtherInner)
        {
            cutLine newLine = new cutLine();
            newLine.SP = line.SP.createCopy();
            newLine.EP = line.EP.createCopy();
            newLine.cutIndexLine = polyIndex;
            newLine.isOtherInner = IsOtherInner;

            if (lineTwoResult == null)
            {
                lineTwoResult = newLine;
                return;
            }

            if (lineTwoResult.GetLength() > line.GetLength())
            {
                lineTwoResult = newLine;

            }
        }

        /// <summary>
        /// Only slot one gets a point marker, drawn at its start point, which distinguishes it from
        /// slot two.
        /// </summary>
        public void draw2d(localDisplayList lD, Color myColor)

        {
            lD.AddColorDef(myColor);

            if (lineOneResult != null)
            {
                lD.AddPoint2D(lineOneResult.SP, 0.5, 0.01);
                lD.AddLine2D(lineOneResult, 0.01);
            }

            if (lineTwoResult != null)
            {
                lD.AddLine2D(lineTwoResult, 0.01);
            }
        }
    }

    /// <summary>
    /// A GeoLine that also records the polygon index of the cut, the angle index when created from
    /// a point, and the inner flag.
    /// </summary>
    public class cutLine : GeoLine

    {
        public int cutIndexLine;
        public int cutIndexAngle;

        public bool isOtherInner = false;
    }

    public class namedRectAngle : GeoObjectPolyline

    {
        public double z;
        public string myName = "";

        public namedRectAngle(GeoObjectPolyline innerObjekt, string newNumber)

        {
            myName = newNumber;

            foreach (GeoPoint P in innerObjekt.PL)
            {
                this.AddPoint(P);
            }
        }

        /// <summary>
        /// Requires exactly five points; otherwise both outputs stay 0 and false is returned. Width
        /// is the P0–P1 distance and length is the P1–P2 distance.
        /// </summary>
        public bool getRectAngleValues(out double length, out double width)
        {
            length = 0;
            width = 0;

            if (this.PL.Count != 5) return false;

            width = GeoTool.Get().PointDistance(this.PL[0], this.PL[1]);
            length = GeoTool.Get().PointDistance(this.PL[1], this.PL[2]);

            return true;
        }

        /// <summary>
        /// The plain rectangle reports one length for both sides.
        /// </summary>
        public virtual bool getPartAreaValues(out double length1, out double length2, out double width)

        {
            bool result = this.getRectAngleValues(out length1, out width);
            length2 = length1;
            return result;
        }

        public override string ToString()
        {
            // The area comes from CalculateArea and is formatted to two decimals.
            return "Band " + myName + " Fläche :" + garvotorFormat.format(this.CalculateArea(), 2) + " m²";
        }
    }

    public class namedPartArea : namedRectAngle
    {
        public namedPartArea(GeoObjectPolyline innerObjekt, string newNumber)
                     : base(innerObjekt, newNumber)
        {
        }

        /// <summary>
        /// Accepts four or five points. Width is the Diff of the X coordinates of P1 and P2, not a
        /// point distance. If the P0–P1 side has length 0, length2 moves into length1 and length2
        /// becomes 0.
        /// </summary>
        public override bool getPartAreaValues(out double length1, out double length2, out double width)
        {
            width = 0;
            length1 = 0;
            length2 = 0;

            if ((this.PL.Count != 5) && (this.PL.Count != 4)) {return false;}
     
            length1 = GeoTool.Get().PointDistance(this.PL[0], this.PL[1]);
            width = GeoTool.Get().Diff(this.PL[1].X, this.PL[2].X);
            length2 = GeoTool.Get().PointDistance(this.PL[2], this.PL[3]);

            if (length1 == 0)
            {
                length1 = length2;
                length2 = 0;
            }

            return true;
        }
    }



}
