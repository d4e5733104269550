/*
 * Builds a tessellated, sphere-like solid from a 2D outline. setByPassPointSpheric must run first:
 * it stacks five scaled copies of the outline along Z into StartList, EndList and the three rings
 * in TriPointLists. createTesselation then joins neighbouring rings bottom to top, through
 * createSingleLevel and the inherited createPlane. It caps the result when the outline is closed.
 */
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
using ObreDex;

namespace zendaZa
{
    public class Brep_SphericSegment : Brep_VerticalSegment
    {
        /// <summary>
        /// Rings above EndList, in rising height order. setByPassPointSpheric fills exactly three;
        /// if the list is empty, only the StartList-to-EndList band is built.
        /// </summary>
        List<TriPointList> TriPointLists = new List<TriPointList>();


        public Brep_SphericSegment()
            : base()
        {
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
                // StartList must not be empty, or the index read above throws. A gap under 0.001
                // counts as closed, and the last point of both outer rings is replaced by the
                // first so the seam shares points.
                isClosed = true;
                StartList[StartList.Count - 1] = StartList[0];
                EndList[StartList.Count - 1] = EndList[0];
            }

            //3D


            //erster Layer A
            foreach (TriangulationPoint tp in StartList)
            {
                myVol._Container.PointList.Add(tp);
            }


            List<TriangulationPoint> cLevel;
            List<TriangulationPoint> pLevel;

            //das Startlevel(position 0) zum ersten
            createSingleLevel(StartList, EndList);
            // Bands are StartList–EndList, then EndList–ring1, ring1–ring2 and ring2–ring3: four
            // bands for three rings.
            cLevel = EndList;

            //alle restlichen Schichten
            foreach (TriPointList tpLis in TriPointLists)
            {
                pLevel = tpLis.InnerList;
                createSingleLevel(cLevel, pLevel);
                cLevel = pLevel;
            }

            if (isClosed)
            {
                var cont = myVol._Container;
                // Caps are only added for a closed outline, and are built on the StartList and
                // EndList rings.
                if (closeTopExt) TC_TriangulationBorder.closeCap(ref cont, StartList, true);
                if (closeBaseExt) TC_TriangulationBorder.closeCap(ref cont, EndList, false);
            }

            return true;
        }

        /// <summary>
        /// previousList's points are already registered, so only nextList's are added. One quad is
        /// added per adjacent index pair, and nextList needs at least previousList's count. A
        /// 5-point ring gives 4 faces.
        /// </summary>
        private void createSingleLevel(List<TriangulationPoint> previousList, List<TriangulationPoint> nextList)
        {
            foreach (TriangulationPoint tp in nextList)
            {
                Int32 idx = myVol._Container.PointList.Add(tp);
            }
            for (Int32 i = 1; i < previousList.Count; i++)
            {
                createPlane(previousList[i - 1], nextList[i - 1], nextList[i], previousList[i]);
            }
        }


        public void setByPassPointSpheric(GeometrieManager.GeoObjectPolyline polyDef, double length, GeoPoint3D inserPoint, double globalFactor)
        {
            StartList.Clear();
            EndList.Clear();
            TriPointLists.Clear();
            TriPointList trilist1 = new TriPointList();
            TriPointList trilist2 = new TriPointList();
            TriPointList trilist3 = new TriPointList();
            TriPointLists.Add(trilist1);
            TriPointLists.Add(trilist2);
            TriPointLists.Add(trilist3);



            //für sphere sollte die Zeichenrichtung in der Polylinie unwichtig sein
            if (polyDef.CalculateArea() < 0)
            {
                // A negative signed area means reversed drawing direction; reversing gives every
                // ring the same winding.
                polyDef.PL.Reverse();
            }



            //Mitte in die Allmitte legen um sie gleichmäßig skalieren zu können
            GeometrieManager.GeoObjectPolyline copyOfpolyDef = polyDef.CreateCopy();

            CoordinateSystemHelper.centerPolygon( ref copyOfpolyDef, inserPoint);


            transformationDefinitionMoveRotateScale2D transformTool = new transformationDefinitionMoveRotateScale2D();
            // The same transformTool is reused; each transFormPoly call resets its factor and
            // scales about inserPoint's X and Y.
            transFormPoly(transformTool, inserPoint, copyOfpolyDef, globalFactor);


            GeometrieManager.GeoObjectPolyline copyOfpolyDef_75 = copyOfpolyDef.CreateCopy();//aber noch der hochgezogenen Form
            // Copies are taken after the globalFactor scaling, so 0.707 and 0.05 are relative to
            // the middle ring. With globalFactor 2, a vertex 10 from inserPoint sits at 20 in the
            // middle ring, about 14.1 in the quarter rings and 1 in the end rings.
            transFormPoly(transformTool, inserPoint, copyOfpolyDef_75, 0.707);

            //Verkleinern auf 5%
            GeometrieManager.GeoObjectPolyline copyOfpolyDef_Start = copyOfpolyDef.CreateCopy();//aber noch der hochgezogenen Form
            transFormPoly(transformTool, inserPoint, copyOfpolyDef_Start, 0.05);

            TriangulationPoint p1;

            for (int i = 0; i < copyOfpolyDef.PL.Count; i++)
            {
                // All copies share copyOfpolyDef's point count and order, so index i is the same
                // vertex in each. Heights are inserPoint.Z plus 0, 0.25, 0.5, 0.75 and 1 times
                // length.
                p1 = new TriangulationPoint(copyOfpolyDef_Start.PL[i].X, copyOfpolyDef_Start.PL[i].Y, inserPoint.Z);
                StartList.Add(p1);

                p1 = new TriangulationPoint(copyOfpolyDef_75.PL[i].X, copyOfpolyDef_75.PL[i].Y, inserPoint.Z + length * 0.25);
                EndList.Add(p1);

                p1 = new TriangulationPoint(copyOfpolyDef.PL[i].X, copyOfpolyDef.PL[i].Y, inserPoint.Z + length * 0.5);
                trilist1.InnerList.Add(p1);

                p1 = new TriangulationPoint(copyOfpolyDef_75.PL[i].X, copyOfpolyDef_75.PL[i].Y, inserPoint.Z + length * 0.75);
                trilist2.InnerList.Add(p1);

                p1 = new TriangulationPoint(copyOfpolyDef_Start.PL[i].X, copyOfpolyDef_Start.PL[i].Y, inserPoint.Z + length);
                trilist3.InnerList.Add(p1);

                
            }
        }



    }
}
