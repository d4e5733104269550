/*
 * Builds clothoid pairs that join two arcs. Both methods offset copies of the arcs by
 * createBasicValues' distToCircle and compare the length of their common tangent with the summed
 * XM values. CreateByTwoArcsS_shaped searches for parameters at which the two clothoids use up the
 * tangent exactly. CreateByTwoArcsS_shapedWithStraight makes one pass with the given parameters
 * and leaves any remaining straight. Both then fit each clothoid to the shared tangent with
 * createByLineAndArc.
 */
using System;

namespace GeometrieManager
{
    public static class GeoToolClothoidPair
    {
        /// <summary>
        /// param1 is bisected until tangent length − (XM1 + XM2) is within 0.001 of zero, failing
        /// after 10001 passes. After each pass param2 is reset to param1·R2/R1 (100 with radii 200
        /// and 300 gives 150), so the caller's param2 only affects the first pass.
        /// </summary>
        public static bool CreateByTwoArcsS_shaped(ref GeoArc arc1, ref GeoArc arc2, ref double param1, ref double param2, out double length1, out double length2, out GeoPoint midPoint, out string mssg)
        {
            length1 = 0;
            length2 = 0;
            midPoint = new GeoPoint();
            GeoToolClothoid cth1 = new GeoToolClothoid();
            GeoToolClothoid cth2 = new GeoToolClothoid();
            GeoLine tang = new GeoLine();
            clothoidBuffer cBuff1 = null;
            clothoidBuffer cBuff2 = null;
            GeoArc shiftedArc2 = null;

            double diffDist = 999999999;
            double diffDistPrev = 0;
            double posNeg = 1;
            double paramStep = param1 / 10;
            int callCounter = 0;

            while (Math.Abs(diffDist) > 0.001)
            {
                if (callCounter > 10000)
                {
                    mssg = MultiLanguage.g("Clothoidenverbund kann nicht berechnet werden");
                    return false;
                }
                cth1.createBasicValues(arc1, param1, out cBuff1);
                cth2.createBasicValues(arc2, param2, out cBuff2);

                length1 = cBuff1.length;
                length2 = cBuff2.length;

                GeoArc shiftedArc1 = (GeoArc)arc1.CreateNewCopy(); // all arcs diretcion right
                shiftedArc1.ChangeRadiusByOffset(cBuff1.distToCircle);
                shiftedArc2 = (GeoArc)arc2.CreateNewCopy();
                shiftedArc2.ChangeRadiusByOffset(cBuff2.distToCircle);


                if (!GeoToolTangents.GetTangentOftwoArcs(shiftedArc1, shiftedArc2, out tang, out mssg))
                {
                    return false;
                }

                diffDist = tang.GetLength() - (cBuff1.XM + cBuff2.XM);

                // A tangent longer than both XM values makes the parameters grow and a shorter one
                // makes them shrink; a sign change undoes the last step and halves it.
                if (diffDist < 0)
                {
                    posNeg = -1;
                }
                else
                {
                    posNeg = 1;
                }
                if (callCounter > 0)
                {
                    if (Math.Sign(diffDist) != Math.Sign(diffDistPrev))
                    {
                        param1 -= paramStep;
                        paramStep = paramStep / 2;
                    }
                }
                param1 += paramStep * posNeg;
                param2 = param1 * arc2.RADIUS / arc1.RADIUS;
                callCounter++;

                diffDistPrev = diffDist;
            }

            // Both fits edit the same tang through ref. arc1's end clothoid is fitted first,
            // midPoint copies tang.SP, then arc2's start clothoid is fitted.
            if (!cth1.createByLineAndArc(ref tang, ref arc1, ref param1, GeoToolClothoid.TypeDef.EndClothoid, out mssg))
            {
                return false;
            }

            midPoint = tang.SP.createCopy();

            if (!cth2.createByLineAndArc(ref tang, ref arc2, ref param2, GeoToolClothoid.TypeDef.StartClothoid, out mssg))
            {
                return false;
            }
            return true;
        }

        public static bool CreateByTwoArcsS_shapedWithStraight(ref GeoArc arc1, ref GeoArc arc2, ref double param1, ref double param2, out double length1, out double length2, out GeoLine tangent, out string mssg)
        {
            GeoToolClothoid cth1 = new GeoToolClothoid();
            GeoToolClothoid cth2 = new GeoToolClothoid();
            clothoidBuffer cBuff1 = null;
            clothoidBuffer cBuff2 = null;

            bool bres1 = cth1.createBasicValues(arc1, param1, out cBuff1);
            bool bres2 = cth2.createBasicValues(arc2, param2, out cBuff2);

            length1 = cBuff1.length;
            length2 = cBuff2.length;

            GeoArc shiftedArc1 = (GeoArc)arc1.CreateNewCopy(); // all arcs diretcion right
            shiftedArc1.ChangeRadiusByOffset(cBuff1.distToCircle);
            GeoArc shiftedArc2 = (GeoArc)arc2.CreateNewCopy();
            shiftedArc2.ChangeRadiusByOffset(cBuff2.distToCircle);

            if (!GeoToolTangents.GetTangentOftwoArcs(shiftedArc1, shiftedArc2, out tangent, out mssg))
            {
                return false;
            }


            // Succeeds only when the tangent has room for both XM values; the remainder stays in
            // tangent as the straight between the clothoids.
            if (tangent.GetLength() - (cBuff1.XM + cBuff2.XM) >= 0)
            {

                if (!cth1.createByLineAndArc(ref tangent, ref arc1, ref param1, GeoToolClothoid.TypeDef.EndClothoid, out mssg))
                {
                    return false;
                }

                if (!cth2.createByLineAndArc(ref tangent, ref arc2, ref param2, GeoToolClothoid.TypeDef.StartClothoid, out mssg))
                {
                    return false;
                }
            }
            else
            {
                mssg = MultiLanguage.g("Tangente ist kürzer ala verbindender Kreiselement-Abschnitt");
                return false;
            }


            return true;
        }
    }
}
