/*
 * Computes the volume between two triangulated surfaces by summing one prism per triangle down to
 * a shared base, the floored lowest Z. The public overloads take that base either from a volume
 * object's point container or from both triangle groups. The private overload sums each group's
 * prisms and returns the absolute difference. The horionContainer overload instead stores both
 * group volumes, the base and the mean heights. Helpers give a triangulation's outer hull length
 * and plan area, and a group's summed plan area.
 */
using System;
using System.Linq;
using drareTra;
using zalroRia;
using valtenia.VectorGeometry;

namespace zendaZa
{
    public static class simplePrismCalculation
    {

        /// <summary>
        /// calculate the volume of the prism between the two triangle planes
        /// </summary>
        public static double calculateVolumeByPrisms(VolumeObject3D unClosedVolume, out double area)
        {
            // area is always reported as 0.0 by this overload, and with fewer than four points in
            // the container the volume is 0.0 too.
            area = 0.0;
            if (unClosedVolume._Container.PointList.Count < 4) return 0.0;

            double minZ = unClosedVolume._Container.GetMinimumZ();
            // Flooring gives both surfaces a whole-number base at or below their lowest point,
            // e.g. a minimum of 12.7 becomes 12.0, so every prism of both groups reaches the same
            // level.
            minZ = Math.Floor(minZ);

            TriangleGroup bottom = unClosedVolume.getBottomOrTopSurface(false);
            TriangleGroup top = unClosedVolume.getBottomOrTopSurface(true);

            // The bottom group goes into the top slot; the order does not change the result, which
            // is an absolute difference.
            return calculateVolumeByPrisms(bottom, top, minZ);

        }
        private static double getMinimumZ(TriangleGroup triangles)
        {
            // An empty group leaves double.MaxValue, so in Math.Min the other group's minimum
            // decides the base.
            double result = double.MaxValue;
            foreach (Triangle tri in triangles.Triangles)
            {
                if (result > tri.MinimumZ) result = tri.MinimumZ;
            }


            return result;
        }
        public static double calculateVolumeByPrisms(TriangleGroup topTriangles, TriangleGroup bottomTriangles)
        {
            double topMinZ = getMinimumZ(topTriangles);
            double botMinZ = getMinimumZ(bottomTriangles);

            double minZ = Math.Min(topMinZ, botMinZ);
            minZ = Math.Floor(minZ);

            return calculateVolumeByPrisms(topTriangles, bottomTriangles, minZ);

        }

        public static void calculateVolumeByPrisms(ref horionContainer horCont, TriangleGroup topTriangles, TriangleGroup bottomTriangles)
        {
            double topMinZ = getMinimumZ(topTriangles);
            double botMinZ = getMinimumZ(bottomTriangles);

            double minZ = Math.Min(topMinZ, botMinZ);
            minZ = Math.Floor(minZ);

            horCont.Vol1 = getVolumenByGroup(topTriangles, minZ);
            horCont.Vol2 = getVolumenByGroup(bottomTriangles, minZ);
            horCont.referenzElevation = minZ;

            // Area1 and Area2 are not computed here and must already be set by the caller; a zero
            // area leaves that mid height unchanged. Example: Vol1 50 over Area1 10 gives
            // MidHeight1 5.
            if (horCont.Area1 != 0.0)
                horCont.MidHeight1 = horCont.Vol1 / horCont.Area1;

            if (horCont.Area2 != 0.0)
                horCont.MidHeight2 = horCont.Vol2 / horCont.Area2;



        }

        private static double calculateVolumeByPrisms(TriangleGroup topTriangles, TriangleGroup bottomTriangles, double minZ)
        {
            if (topTriangles == null || bottomTriangles == null) return 0.0;


            double topVolumen = getVolumenByGroup(topTriangles, minZ);
            double botvolumen = getVolumenByGroup(bottomTriangles, minZ);

            // Both groups share one base, so top 120 and bottom 80 give 40, and swapping them
            // still gives 40.
            return Math.Abs(topVolumen - botvolumen);



        }

        private static double getVolumenByGroup(TriangleGroup Group, double minZ)
        {

            double result = 0.0;
            double area = 0.0;
            foreach (Triangle tri in Group.Triangles)
            {
                // Each triangle's prism uses its plan (2D) area and the shared base, as
                // Triangle.CalculateVolume defines it.
                area = tri.CalculateArea2D();
                result += tri.CalculateVolume(area, minZ);
            }

            return result;
        }


        public static double GetBorderlength(TriangulationContainer container, out double area2D)
        {

            TriangulationNeighbourTool tmpNeightbourTool = new TriangulationNeighbourTool();
            tmpNeightbourTool.SetData(container, true);
            tmpNeightbourTool.CalculateHulls(false);


            area2D = 0.0;


            // Only the first hull is measured; with no hull both the length and area2D stay 0.0.
            if (tmpNeightbourTool.OwnHullData.ListOfHulls.Count > 0)
            {

             GeometrieManager.GeoObjectPolyline  Polyline = tmpNeightbourTool.OwnHullData.ListOfHulls[0].CreatePolyline2D();

                area2D = Polyline.CalculateArea();




                return Polyline.GetLength();
            }


            return 0.0;
        }


        public static double getArea2D(TriangleGroup Group)
        {
            double result = 0.0;
           
            foreach (Triangle tri in Group.Triangles)
            {
                result += tri.CalculateArea2D();
            }

            return result;
        }

    }
}
