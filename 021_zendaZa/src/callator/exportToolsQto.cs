using sytaTec;
using System;

namespace callator
{
    public static class ExportToolsQTO
    {
        /// <summary>
        /// Signs of radius and stitch are ignored. The stitch must lie between 0 and twice the
        /// radius, or Acos returns NaN. For radius 2 and stitch 2, the angle is pi/2, the arc is
        /// 2π≈6.283, and with chord 4 the result is ≈2.283.
        /// </summary>
        public static double GetAdditionalLenghtOfBow(double radius, double chord2D, double stitch)
        {
            radius = Math.Abs(radius);
            stitch = Math.Abs(stitch);
            // This is the half-angle of the arc at the centre, so the arc length below uses twice
            // the angle.
            var outerAngle = Math.Acos((radius - stitch) / radius);
            //outer arc length. at a 90° Bow (neg radius to pos radius) must be pi()*radius, but should be 0.5*pi*radius, ther s the multiplication with 2.
            double outerArcLength = radius * 2 * outerAngle;
            // but the chosrd must be subtracted and not the whole double wall
            return (outerArcLength) - (chord2D);
        }

        /// <summary>
        /// Comment lines are star-flagged, and their text is limited to 50 characters.
        /// </summary>
        public static Datenart11 CreateCommentLine(PositionStufe pS, string commenttext) {
            Datenart11 commentLine = new Datenart11();
            commentLine.flag = Datenart11.Kennzeichen.Stern;
            commentLine.commentText = exportTools._Instance.getMaxStringLength(commenttext, 50);
            SetPositionProperties(ref commentLine, pS);
            return commentLine;
        }

        /// <summary>
        /// set version conform values to a predefined quantity line datenart 11
        /// </summary>
        /// <param name="d11"></param>
        /// <param name="pS"></param>
        public static void SetPositionProperties(ref Datenart11 d11, PositionStufe pS)
        {
            d11.position.oz = pS.ValueOZ;
            d11.position.unit = pS.Einheit.ToString();
            d11.position.ShortText = pS.Kurztext;
        }

        /// <summary>
        /// Does calculate a simple area by one line of length times width with no deduction
        /// and generates the corresponding datenart 11 line.
        /// Use this for CITY Plaster or CITY Slotter-Surfaces.
        /// </summary>
        /// <param name="pS"></param>
        /// <param name="length"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static Datenart11 GetSimpleArea(PositionStufe pS, double length, double width)
        {
            // The two values form one product of length and width, with no deductions.
            Datenart11 new11 = new Datenart11();
            new11.flag = Datenart11.Kennzeichen.leer;
            new11.formula = REB23003Factory.OPENLINE;
            new11.valueList.Add(length);
            new11.valueList.Add(width);
            SetPositionProperties(ref new11, pS);
            return new11;
        }

        /// <summary>
        /// The formula text is stored as given, with no check or length limit.
        /// </summary>
        public static Datenart11 getSFreeFormuala(PositionStufe pS, string formulaVal)
        {
            Datenart11 new11 = new Datenart11();
            new11.flag = Datenart11.Kennzeichen.leer;
            new11.formula = REB23003Factory.FREE_FORMULA;
            new11.strValue = formulaVal;
            SetPositionProperties(ref new11, pS);
            return new11;
        }


    }



}
