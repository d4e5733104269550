/*
 * Finds pairwise clashes among a list of 2D curves. iniData2D keeps the caller's list by
 * reference. calculate2D then tests every unordered pair once with GeoToolIntersection. For each
 * pair that intersects, it appends a clashResGeom with both inputs and one cut point to
 * ResultGeom.
 */
using System;
using System.Collections.Generic;

namespace GeometrieManager
{
    public class GeoToolClashDetection
    {
        private List<clashGeom> objectGeomLoc = new List<clashGeom>();
        private List<clashResGeom> resultGeom = new List<clashResGeom>();

        public GeoToolClashDetection() { }

        public List<clashResGeom> ResultGeom { get => resultGeom; set => resultGeom = value; }

        public void iniData2D(List<clashGeom> objectGeom)
        {
            this.objectGeomLoc = objectGeom;
        }

        public void calculate2D()
        {
            GeoToolIntersection ctl = new GeoToolIntersection();
            ctl.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;

            for (int i = 0; i < objectGeomLoc.Count; i++)
            {
                clashGeom cg2, cg1 = this.objectGeomLoc[i];

                // Starting k at i + 1 skips self-pairs and mirrored duplicates, so 4 curves give 6
                // tests.
                for (int k = i + 1; k < objectGeomLoc.Count; k++)
                {
                    cg2 = this.objectGeomLoc[k];

                    ctl.SetData(cg1.geomCurve, cg2.geomCurve);
                    ctl.Perform();

                    // Only the first intersection point is kept, even if CPL holds several.
                    // Results are appended to a list that this method never resets, so repeated
                    // calls add to earlier results.
                    if (ctl.CPL.Count > 0)
                    {
                        // clash detected!
                        clashResGeom cr = new clashResGeom();
                        cr.cg1 = cg1;
                        cr.cg2 = cg2;
                        cr.cutPointList.Add(new GeoPoint(ctl.CPL[0].X, ctl.CPL[0].Y));
                        resultGeom.Add(cr);
                    }
                }
            }
        }
    }

    public class clashResGeom
    {
        public clashGeom cg1;
        public clashGeom cg2;
        public List<GeoPoint> cutPointList = new List<GeoPoint>();
    }


    public class clashGeom
    {
        public int moduleType;
        public Guid objID = Guid.Empty;
        public String name = "";
        public GeoCurve geomCurve;

        public override string ToString()
        {
            return this.name;
        }
    }
}
