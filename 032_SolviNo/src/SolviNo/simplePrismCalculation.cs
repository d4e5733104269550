using System;
using System.Collections.Generic;
using System.Linq;

using fenreNo;

using valtenia.VectorGeometry;

using drareTra;
using zalroRia;


namespace solvino
{
    /// <summary>
    /// statische klasse für einfane Prisma-Berechnungen. Diese dient für die einfache Volumenberechnung von Punktewolken oder Flächen
    /// </summary>
    public static class simplePrismCalculation
    {
        /// <summary>
        /// diese funktion berechnet mittels einem Prisma-ähnlichem verfahren das Volumen 
        /// der punktewolke. Da die untere Begrenzung fixiert wird und die obere Begrenzung eine Höhe ungleich 0 hat,
        /// können Volumen berechnet werden. Bei einer offenen Punktewolke wird von der unteren ZKoordinate eine Constante 
        /// abgezogen (äquivalent für die höhe des Prismas)
        /// 
        /// Aus der formel V = G * h wird die grundfläche aus einer 2D-Projektion der dreieckselemente berechnet 
        /// und die höhe aus der jeweiligen differenz zum untersten Z-Wert des Objektes. 
        /// Analog von "oben" und "unten" beschrieben.
        /// 
        /// V  = Volumen
        /// h  = Höhe
        /// G  = Grundfläche
        ///  
        /// </summary>
        /// <param name="unClosedVolume"></param>
        /// <returns></returns>
        public static double calculateVolumeByPrisms(VolumeObject3D unClosedVolume, out double area)
        {
            area = 0;
            // Fewer than four points cannot enclose a volume, so 0 is returned and area stays 0.
            if (unClosedVolume._Container.PointList.Count < 4)
            {
                return 0;
            }

            double minZ = unClosedVolume._Container.GetMinimumZ();
            // Flooring moves the reference plane down to a whole number. Both surfaces use the
            // same plane, so it cancels out in the difference. Example: a minimum of 12.7 gives a
            // plane at 12.
            minZ = Math.Floor(minZ);

            TriangleGroup topTriangleGroup = unClosedVolume.getBottomOrTopSurface(false);
            TriangleGroup bottomTriangles = unClosedVolume.getBottomOrTopSurface(true);

            // The area out parameter receives the 2D footprint of the top surface.
            if (topTriangleGroup != null)
            {
                area = getArea2D(topTriangleGroup);
            }
            return calculateVolumeByPrisms(topTriangleGroup, bottomTriangles, minZ);
        }

        /// <summary>
        /// minimum Z finden 
        /// </summary>
        /// <param name="triangles"></param>
        /// <returns></returns>
        private static double getMinimumZ(IEnumerable<Triangle> triangles)
        {
            // Empty input returns double.MaxValue; the Min call below then picks the other group's
            // value.
            double minZ = double.MaxValue;

            foreach (Triangle tr in triangles)
            {
                if (minZ > tr.MinimumZ)
                {
                    minZ = tr.MinimumZ;
                }
            }

            return minZ;
        }

        /// <summary>
        /// diese funktion berechnet mittels einem Prisma-ähnlichem verfahren das Volumen 
        /// der punktewolke. Da die untere Begrenzung fixiert wird und die obere Begrenzung eine Höhe ungleich 0 hat,
        /// können Volumen berechnet werden. Bei einer offenen Punktewolke wird von der unteren ZKoordinate eine Constante 
        /// abgezogen (äquivalent für die höhe des Prismas)
        /// 
        /// Aus der formel V = G * h wird die grundfläche aus einer 2D-Projektion der dreieckselemente berechnet 
        /// und die höhe aus der jeweiligen differenz zum untersten Z-Wert des Objektes. 
        /// Analog von "oben" und "unten" beschrieben.
        /// 
        /// V  = Volumen
        /// h  = Höhe
        /// G  = Grundfläche
        ///  
        /// </summary>
        /// <param name="topTriangles"></param>
        /// <param name="bottomTriangles"></param>
        /// <returns></returns>
        public static double calculateVolumeByPrisms(IEnumerable<Triangle> topTriangles, IEnumerable<Triangle> bottomTriangles)
        {
            double tMinZ = getMinimumZ(topTriangles);
            double bMinZ = getMinimumZ(bottomTriangles);
            // If both groups are empty, floor(MaxValue) still gives a finite plane, and both
            // volumes come out as 0.
            double minZ = Math.Floor(Math.Min(tMinZ, bMinZ));

            return calculateVolumeByPrisms(topTriangles, bottomTriangles, minZ);
        }

        /// <summary>
        /// diese funktion berechnet mittels einem Prisma-ähnlichem verfahren das Volumen 
        /// der punktewolke. Da die untere Begrenzung fixiert wird und die obere Begrenzung eine Höhe ungleich 0 hat,
        /// können Volumen berechnet werden. Bei einer offenen Punktewolke wird von der unteren ZKoordinate eine Constante 
        /// abgezogen (äquivalent für die höhe des Prismas)
        /// 
        /// Aus der formel V = G * h wird die grundfläche aus einer 2D-Projektion der dreieckselemente berechnet 
        /// und die höhe aus der jeweiligen differenz zum untersten Z-Wert des Objektes. 
        /// Analog von "oben" und "unten" beschrieben.
        /// 
        /// V  = Volumen
        /// h  = Höhe
        /// G  = Grundfläche
        ///  
        /// </summary>
        /// <param name="topTriangles"></param>
        /// <param name="bottomTriangles"></param>
        /// <param name="minZ"></param>
        /// <returns></returns>
        private static double calculateVolumeByPrisms(IEnumerable<Triangle> topTriangles, IEnumerable<Triangle> bottomTriangles, double minZ)
        {
            // A null surface gives 0 instead of throwing.
            if (topTriangles == null || bottomTriangles == null)
            {
                return 0;
            }

            double volume1 = getVolumenByGroup(topTriangles, minZ);
            double volume2 = getVolumenByGroup(bottomTriangles, minZ);

            // Each surface's volume is measured down to the same plane. The volume between them is
            // the difference, and Abs makes it independent of which one lies higher. Example: 500
            // m³ for the top and 320 m³ for the bottom give 180 m³.
            return Math.Abs(volume1 - volume2);
        }

        /// <summary>
        /// gibt das Volumen aller Triangles zurück
        /// </summary>
        /// <param name="triangles"></param>
        /// <param name="minZ"></param>
        /// <returns></returns>
        private static double getVolumenByGroup(IEnumerable<Triangle> triangles, double minZ)
        {
            double volume = 0;
            double area2D = 0;

            foreach (Triangle tr in triangles)
            {
                area2D = TriangleExtension.CalculateArea2D(tr);
                // Each triangle's 2D area is passed in so CalculateVolume does not have to work it
                // out again.
                volume += TriangleExtension.CalculateVolume(tr, area2D, minZ);
            }

            return volume;
        }

        /// <summary>
        /// Gibt die 2d Grundfläche zurück
        /// </summary>
        public static double getArea2D(TriangleGroup Group)
        {
            // Adds up the plan-projected areas, so steep faces count only by their footprint.
            double area = 0;
            foreach (Triangle Tri in Group.Triangles)
                area += TriangleExtension.CalculateArea2D(Tri);
            return area;
        }
    }
}
