/*
 * Holds station-based cross-section geometry. ellaLioStation wraps a single station value, and
 * stationLine3D keeps the left, middle and right 3D points of one section line. stationLineDouble
 * pairs a pavement line with a planum line and derives the planum points from the pavement side
 * points. The point objects are created once with their owners and are then changed in place by
 * the setters, so the Left/Right/Mid properties return those same objects.
 */
using GeometrieManager;
using solsaBex;
using caldero;
using System;

namespace ellaLio
{
    public class ellaLioStation

    {
        private double stationValue = new double();




        public ellaLioStation(double newStation)
        {
            stationValue = newStation;
        }

        public ellaLioStation()
        {
           
        }



        public override string ToString()
        {
            // Reads through the property, so the text matches StationValue rounded to three
            // decimals; 2.34567 prints as "P>2.346" in the current culture's number format.
            return "P>" + Math.Round(StationValue, 3).ToString();

        }
     


        public double StationValue { get => stationValue; set => stationValue = value; }
    }

    public class stationLineDouble
    {
        public stationLine3D pavement = new stationLine3D();

        public stationLine3D planum = new stationLine3D();
        public torvaRel.CommonDataNamedLine leftLine;
        public torvaRel.CommonDataNamedLine rightLine;


        public stationLineDouble()
        {
            
        }

        public GeoPoint3D LeftPointPavement
        { get => pavement.leftPoint; }
        public GeoPoint3D RightPointPavement
        { get => pavement.rightPoint; }
        public GeoPoint3D MidPointPavment
        { get => pavement.midPoint; }


        public GeoPoint3D LeftPointPlanum { get => planum.leftPoint; }
        public GeoPoint3D RightPointPlanum { get => planum.rightPoint; }
        public GeoPoint3D MidPointPlanum { get => planum.midPoint; }

        public double MidPavementZ { get => pavement.MidZ;  }

        /// <summary>
        /// Copies only X and Y from the axis point; the pavement mid height is set separately with
        /// setMidPointPavemZ.
        /// </summary>
        public void setMidPointPavemXY(GeoPoint axisP)
        {

            pavement.midPoint.X = axisP.X;
            pavement.midPoint.Y = axisP.Y;

        }

        public void setMidPointPavemZ(double height)
        {

            pavement.midPoint.Z = height;
        }
        public void setLeftPointPavemZ(double height)
        {

            pavement.leftPoint.Z = height;
        }
        public void setRightPointPavemZ(double height)
        {

            pavement.rightPoint.Z = height;
        }
        /// <summary>
        /// Left takes the line's start point and right takes its end point, so the direction of the
        /// line decides which side is which.
        /// </summary>
        public void setsidePointsPavmXY(GeoLine gLine)
        {
            pavement.leftPoint.set(gLine.SP);
            pavement.rightPoint.set(gLine.EP);
        }

        /// <summary>
        /// Works on copies of the pavement side points, so the pavement line itself stays
        /// unchanged. The first LineChangeLength call gets the left and right offsets, and the
        /// values it leaves in pLeft and pRight become the planum sides. The second call runs on
        /// those same, already changed copies with 0 and offsetMid, and the resulting end point
        /// becomes the planum mid point. All three planum heights are then taken directly from the
        /// arguments rather than derived.
        /// </summary>
        public void setPlanumsCoord(double offsetleft, double offsetMid, double offSetRight, double zLeft, double zMid, double zRigtht)
        {
            GeoPoint pLeft = new GeoPoint(pavement.leftPoint);
            GeoPoint pRight = new GeoPoint(pavement.rightPoint);

            bool fine = GeoTool.Get().LineChangeLength(ref pLeft, ref pRight, offsetleft, offSetRight);
            planum.leftPoint.set(pLeft);
            planum.rightPoint.set(pRight);
            planum.leftPoint.Z = zLeft;
            planum.rightPoint.Z = zRigtht;
            fine = GeoTool.Get().LineChangeLength(ref pLeft, ref pRight, 0, offsetMid);
            planum.midPoint.set(pRight);
            planum.midPoint.Z = zMid;
        }

    }


    public class stationLine3D
    {

        public GeoPoint3D leftPoint = new GeoPoint3D();

        public GeoPoint3D midPoint = new GeoPoint3D();

        public GeoPoint3D rightPoint = new GeoPoint3D();

        public stationLine3D()
        {

        }

        public double MidZ { get => midPoint.Z; }

        public void setMidPoint(GeoPoint axisP)
        {

            midPoint.X = axisP.X;
            midPoint.Y = axisP.Y;

        }

        public void setMidPointZ(double height)
        {

            midPoint.Z = height;
        }
        public void setLeftPointZ(double height)
        {

            leftPoint.Z = height;
        }
        public void setRightPointZ(double height)
        {

            rightPoint.Z = height;
        }
        public void setsidedPointXY(GeoLine gLine)
        {
            leftPoint.set(gLine.SP);
            rightPoint.set(gLine.EP);
        }
        /// <summary>
        /// Builds a line from the left and right points and passes it to LineChangeLength with the
        /// side offsets. It returns new points at the resulting line ends, with heights lowered by
        /// offSetZ from the stored left and right heights; for example, left Z 10 and offSetZ 0.5
        /// give 9.5. The stored points are not modified.
        /// </summary>
        public void getOffsetZ_Points(double offSetZ, double offSetLeft, double offSetRight, out GeoPoint3D pL,
            out GeoPoint3D pR)
        {
            GeoLine offsetLine = new GeoLine();
            offsetLine.SP.set(leftPoint);
            offsetLine.EP.set(rightPoint);
            bool fine = GeoTool.Get().LineChangeLength(ref offsetLine, offSetLeft, offSetRight);

            pL = new GeoPoint3D(offsetLine.SP.X, offsetLine.SP.Y, leftPoint.Z - offSetZ);
            pR = new GeoPoint3D(offsetLine.EP.X, offsetLine.EP.Y, rightPoint.Z - offSetZ);





        }



    }











}
