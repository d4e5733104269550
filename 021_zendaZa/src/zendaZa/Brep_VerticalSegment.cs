using System;
using System.Collections.Generic;
using System.Linq;
using zalroRia;

using valtenia.VectorGeometry;
using lorlaZa;
using galnono;
using GeometrieManager;
using solvino;
using System.Windows.Forms;
using garvotor_icons;
using caldero;
using ObreDex;



namespace zendaZa
{
    /// <summary>
    /// Swept solid between two matching point rings: StartList and EndList must have the same
    /// count, and point i of one is joined to point i of the other.
    /// </summary>
    public class Brep_VerticalSegment : Brep_Cube, caldero.SerializationInterface
    {
        internal bool isClosed;

        /// <summary>
        /// im Bildschirm Koordinatensystem
        /// </summary>
        internal List<TriangulationPoint> StartList = new List<TriangulationPoint>();

        /// <summary>
        /// im Bildschirm Koordinatensystem
        /// </summary>
        internal List<TriangulationPoint> EndList = new List<TriangulationPoint>();

        public Brep_VerticalSegment()
            : base()
        {
        }

        /// <summary>
        /// Only StartList is written here; EndList is not part of the saved data, so after loading
        /// it has to be rebuilt by one of the setter methods before tessellating.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddGenericObjectList(StartList);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// erzeugt einen VolumenKlumpen
        /// im Bildschirm Koordinatensystem Impl
        /// Tesselation für isometrische Darstellung
        /// aus StartList wird die Form erzeigt
        /// </summary>
        /// <param name="nameVol"></param>
        /// <param name="mat"></param>
        /// <returns></returns>
        public virtual bool createTesselation(bool closeTopExt, bool closeBaseExt, out String mssg)
        {
            // Uses an empty name and the none-material, so the mesh gets no name and no real
            // material.
            return createTesselation("", StyleManagement.NoneMaterial, closeTopExt, closeBaseExt, out mssg);
        }

        /// <summary>
        /// Faceinformationen zum Liniengerüst
        /// </summary>
        /// <returns></returns>
        public override bool reSetPointsTrapezoid(Parameter_Cube parentCube, GeometrieManager.GeoObjectPolyline pl, double height,double baseheightStart, double baseheightEnd)
        {

            // Both ends take the XY of the parent cube's lower points, and each end gets its own
            // base height, so the segment can slope.
            GeoPoint3D p1 = new GeoPoint3D(parentCube.BrepCubeDef.p1u.X, parentCube.BrepCubeDef.p1u.Y, baseheightStart);
            GeoPoint3D p2 = new GeoPoint3D(parentCube.BrepCubeDef.p2u.X, parentCube.BrepCubeDef.p2u.Y, baseheightEnd);

            setByPassPointsHorizontal(pl, p1, p2);

            return true;
        }
        /// <summary>
        /// Mesh layout: the StartList points come first, then the EndList points, then one quad for
        /// each edge of the profile. An empty StartList throws at the closure check.
        /// </summary>
        public override bool createTesselation(String nameVol, GARVOTORMaterial mat, bool closeTopExt, bool closeBaseExt, out String mssg)
        {
            mssg = "";
            myVol = new VolumeObject3D();
            myVol._Name = nameVol;
            myVol._Material = mat;
            locGroup = myVol._Container.GetStandardSolidgroup();

            //Geschlossenheit ist immer gewünscht
            //erzwingen der Geschlossenheit
            //automatische Geschlossenheit erzeugen, wenn von Hand alles geschlossen ist
            if (GeometrieManager.GeoTool.Get().PointDistance(StartList[StartList.Count - 1], StartList[0]) < 0.001)
            {
                isClosed = true;
                // Reusing the same point objects makes the seam share vertices, so the cap
                // triangulation sees one ring with no gap. The end ring is snapped at the same
                // index to keep the pairing.
                StartList[StartList.Count - 1] = StartList[0];
                EndList[StartList.Count - 1] = EndList[0];
            }

            //3D


            //erster Layer A
            foreach (TriangulationPoint tp in StartList)
            {
                myVol._Container.PointList.Add(tp);
            }

            //zweiter Layer B
            foreach (TriangulationPoint tp in EndList)
            {
                Int32 idx = myVol._Container.PointList.Add(tp);
            }

            // Starts at 1 so that each quad joins point i-1 to point i. A ring of n points gives
            // n-1 side faces; for a closed ring the last point is the first one again, so the loop
            // goes all the way around.
            for (Int32 i = 1; i < StartList.Count; i++)
            {
                createPlane(StartList[i - 1], EndList[i - 1], EndList[i], StartList[i]);

            }

            // Caps are only added to closed rings, because an open profile has no area to fill.
            // isClosed is never reset to false, so once it is set it stays set for the object.
            if (isClosed)
            {
                var cont = myVol._Container;
                if (closeTopExt) TC_TriangulationBorder.closeCap(ref cont, StartList, true);
                if (closeBaseExt) TC_TriangulationBorder.closeCap(ref cont, EndList, false);
            }

            return true;
        }

        /// <summary>
        /// erstellen eines Klumpführungsvolumen für 3D-Körper, Kugel
        /// für einen Vertikalen Geschnitt
        /// </summary>
        /// <param name="polyDef">Liniengerüst im als OriginPoly als RightHanded</param>
        /// <param name="length">Höhe im 3d</param>
        /// <returns></returns>
        public bool setPointsOriginVertical(GeometrieManager.GeoObjectPolyline polyDef, double length)
        {
            // Both lists are cleared first, so calling this again replaces the old profile instead
            // of adding to it.
            StartList.Clear();
            EndList.Clear();

            // A zero length would put both rings in the same plane and give a flat solid with no
            // volume. Negative lengths are allowed and extrude downward.
            if (length == 0.0) throw new System.ArgumentException("Wert muss ungleich 0 sein", "length");

            TriangulationPoint p1;
            TriangulationPoint p2;

            //der Startpunkte als untere Ebene des Klumpens
            foreach (GeoPoint p in polyDef.PL)
            {
                p1 = new TriangulationPoint(p.X, p.Y, 0);
                StartList.Add(p1);
                p2 = new TriangulationPoint(p.X, p.Y, length);
                EndList.Add(p2);
            }

            return true;
        }


        /// <summary>
        /// erstellen eines Klumpführungsvolumen für 3D-Körper, Kugel
        /// für einen Horizontalen Geschnitt
        /// </summary>
        /// <param name="polyDef">Liniengerüst im als OriginPoly als RightHanded</param>
        /// <param name="length">Höhe im 3d</param>
        /// <returns></returns>
        public bool setPointsOriginHorizontal(GeometrieManager.GeoObjectPolyline polyDef, double length)
        {
            StartList.Clear();
            EndList.Clear();

            TriangulationPoint p1;
            TriangulationPoint p2;

            //der Startpunkte als untere Ebene des Klumpens
            foreach (GeoPoint p in polyDef.PL)
            {
                //x in 2d wird y in 3d
                p1 = new TriangulationPoint(0, p.X, p.Y);
                StartList.Add(p1);
                p2 = new TriangulationPoint(length, p.X, p.Y);
                EndList.Add(p2);
            }

            return true;
        }

        /// <summary>
        /// Gives the width of the bounding box in X. For an empty polyline the result is MinValue
        /// minus MaxValue, which is -Infinity.
        /// </summary>
        private double getWidthByPoly(GeometrieManager.GeoObjectPolyline polyDef)
        {
            Double minX = Double.MaxValue;
            Double maxX = Double.MinValue;

            //der breiteste Breit wird als Ausdehnung angenommen
            foreach (GeoPoint p in polyDef.PL)
            {
                if (p.X < minX) minX = p.X;
                if (p.X > maxX) maxX = p.X;
            }

            //Abstand der extremsten errechnen
            return maxX - minX;
        }

        /// <summary>
        /// for
        /// </summary>
        /// <param name="polyDef"></param>
        /// <returns></returns>
        public static double getHeightByPoly(GeometrieManager.GeoObjectPolyline polyDef)
        {
            Double minY = Double.MaxValue;
            Double maxY = Double.MinValue;

            //der breiteste Breit wird als Ausdehnung angenommen
            foreach (GeoPoint p in polyDef.PL)
            {
                if (p.Y < minY) minY = p.Y;
                if (p.Y > maxY) maxY = p.Y;
            }

            //Abstand der extremsten errechnen
            return maxY - minY;
        }

        /// <summary>
        /// transformieren des Grundriss
        /// erzeugt keinen zusätzlichen Grundriss!!!
        /// </summary>
        /// <param name="transformTool"></param>
        /// <param name="pC"></param>
        /// <param name="polyDef2"></param>
        /// <param name="factor"></param>
        public void transFormPoly(transformationDefinitionMoveRotateScale2D transformTool, GeoPoint pC, GeometrieManager.GeoObjectPolyline polyDef2, double factor)
        {
            //alle Punkte um den Mittelpunkt skalieren
            transformTool.SetScaleXY(factor);
            transformTool.SetScaleNullpoint(pC.X, pC.Y);

            foreach (GeoPoint p in polyDef2.PL)
            {
                p.Transform(transformTool);
            }
        }


        /// <summary>
        /// für conische Klumpen
        /// </summary>
        /// <param name="polyDef"></param>
        /// <param name="length"></param>
        /// <param name="pP1">im World-Koordinatensystem</param>
        /// <param name="factor">im World-Koordinatensystem</param>
        /// <returns></returns>
        public void setByPassPointConical(GeometrieManager.GeoObjectPolyline polyDef, double length, GeoPoint3D pP1, double factor)
        {
            StartList.Clear();
            EndList.Clear();

            //kann nach je nachdem mit leicht anderem Index im Rechtssystem vorliegen
            if (polyDef.CalculateArea() < 0)
            {
                polyDef.PL.Reverse();
            }

            GeometrieManager.GeoObjectPolyline tmpPoly = polyDef.CreateCopy();
            CoordinateSystemHelper.centerPolygon(ref tmpPoly, pP1);


            GeometrieManager.GeoObjectPolyline tmpPolyScalled = null;


            tmpPolyScalled = tmpPoly.CreateCopy();
            transformationDefinitionMoveRotateScale2D transformTool = new transformationDefinitionMoveRotateScale2D();
            // The scaled copy is made from the centred copy, so the point indices still match
            // those of the base ring.
            transFormPoly(transformTool, pP1, tmpPolyScalled, factor);

            //Triangulation
            TriangulationPoint p1;
            TriangulationPoint p2;

            //der Startpunkte der unteren Ebene des Klumpens
            for (Int32 i = 0; i < tmpPoly.PL.Count; i++)
            {
                p1 = new TriangulationPoint(tmpPoly.PL[i].X, tmpPoly.PL[i].Y, pP1.Z);
                StartList.Add(p1);
                p2 = new TriangulationPoint(tmpPolyScalled.PL[i].X, tmpPolyScalled.PL[i].Y, pP1.Z + length);
                EndList.Add(p2);
            }
        }


        /// <summary>
        /// berechnet eine halbe vollständige Gravitation auf x,y damit man diese verschiebung auch rückgängig machen kann
        /// </summary>
        /// <param name="polyDef"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        private void moveHalfGravity(GeometrieManager.GeoObjectPolyline polyDef, ref double offsetX, ref double offsetY)
        {
            if (polyDef.isClosed())
            {
                GeoPoint pG = new GeoPoint();
                if (polyDef.CalculateGravityPoint(ref pG))
                {
                    offsetX = pG.X - polyDef.PL[0].X;
                    offsetY = pG.Y - polyDef.PL[0].Y;
                }
            }

        }

        /// <summary>
        /// für Vertikale Klumpen
        /// </summary>
        /// <param name="polyDef">im Ausgangssystem</param>
        /// <param name="length"></param>
        /// <param name="pLocal">im Ausgangssystem</param>
        /// <param name="pWorld">im World-Koordinatensystem</param>
        /// <returns></returns>
        public void setByPassPointVertical(GeometrieManager.GeoObjectPolyline polyDef, double length, GeoPoint3D pLocal, GeoPoint3D pWorld, bool moveFromGravity)
        {
            StartList.Clear();
            EndList.Clear();


            //Polygonstartpunkt platzieren
            //ACHTUNG: nicht transformieren!!!

            //corrigieren der Polygon auf Mittelpunkt
            Double offsetX = 0;
            Double offsetY = 0;
            Double offsetXD = 0;
            Double offsetYD = 0;

            if (moveFromGravity)
            {
                moveHalfGravity(polyDef, ref offsetXD, ref offsetYD);
            }

            //Triangulation
            TriangulationPoint p1;
            TriangulationPoint p2;

            //der Startpunkte der unteren Ebene des Klumpens ohne Transformation
            foreach (GeoPoint p in polyDef.PL)
            {
                // Each point keeps its offset from pLocal and is moved to pWorld; the extra offset
                // shifts the profile by the centroid vector. Example: with a point at (5,0),
                // pLocal at (0,0), pWorld at (100,0) and a centroid offset of (2,0), the result x
                // is 103.
                offsetX = p.X - pLocal.X;
                offsetY = p.Y - pLocal.Y;
                p1 = new TriangulationPoint(offsetX + pWorld.X - offsetXD, offsetY + pWorld.Y - offsetYD, pWorld.Z);
                StartList.Add(p1);
                p2 = new TriangulationPoint(offsetX + pWorld.X - offsetXD, offsetY + pWorld.Y - offsetYD, pWorld.Z + length);
                EndList.Add(p2);
            }

        }


        /// <summary>
        /// für Horizontale Klumpen
        /// </summary>
        /// <param name="polyDef"></param>
        /// <param name="pP1">Startpunkt im World-Koordinatensystem</param>
        /// <param name="pP2">Endpunkt im World-Koordinatensystem</param>
        /// <returns></returns>
        public void setByPassPointsHorizontal(GeometrieManager.GeoObjectPolyline polyDef, GeoPoint3D pP1, GeoPoint3D pP2)
        {
            double widthWorld = GeoTool.Get().PointDistance(pP1, pP2);

            //im PointNoteColl sind die null-Objekte auf 0.0
            setPointsOriginHorizontal(polyDef, widthWorld);


            //Triangle transformieren

            transformationDefinitionMoveRotateScale2D t1 = CoordinateSystemHelper.CreateTransformByFourPoints(new GeoPoint3D(0, 0, 0),
                                                                                   //der RingBalkenPunkt ist schon im Ursprung,
                                                                                   //deswegen nicht midified rausrechnen
                                                                                   pP1, new GeoPoint3D(widthWorld, 0, 0), pP2, true);


            foreach (TriangulationPoint p in StartList)
            {
                p.Transform(t1);
                //zusätzliche Verschiebung für p2
                p.Z += pP1.Z; //einfach drüber
            }
            foreach (TriangulationPoint p in EndList)
            {

                p.Transform(t1);
                //zusätzliche Verschiebung für p2
                p.Z += pP2.Z; //einfach drüber


            }


        }

        public void setGeomByPassPointsVertical(GeometrieManager.GeoObjectPolyline polyDef, GeoPoint3D pP1Local, GeoPoint3D pP2Local, GeoPoint3D pP1World, GeoPoint3D pP2World, Double ObjectLength3D, bool extrToUpper)
        {
            // widthWorld is not used below: the extrusion length is taken from ObjectLength3D.
            double widthWorld = GeoTool.Get().PointDistance(pP1World, pP2World);

            bool ok = setPointsOriginVertical(polyDef, ObjectLength3D);


            //Triangle transformieren

            transformationDefinitionMoveRotateScale2D t1 = CoordinateSystemHelper.CreateTransformByFourPoints(pP1Local,
                                                                   pP1World, pP2Local, pP2World, true);

            // With extrToUpper the solid goes upward from P1's Z. Otherwise its base is lowered by
            // the full length, so the solid ends at P1's Z.
            double lowZW = pP1World.Z;
            if (!extrToUpper) lowZW -= ObjectLength3D;

            foreach (TriangulationPoint p in StartList)
            {
                p.Transform(t1);
                p.Z += lowZW; //einmalig die Grundhöhe hoch/runter

            }

            foreach (TriangulationPoint p in EndList)
            {

                p.Transform(t1);
                p.Z += lowZW; //einmalig die Grundhöhe hoch/runter


            }


        }
    }
}
