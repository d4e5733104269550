/*
 * Checks the vertices a horizon model really uses for duplicate positions and duplicate names.
 * Each hit is added as an error point on the model, and a message box reports how many points had
 * problems. Each pair of vertices is compared once, so the cost grows with the square of the
 * vertex count.
 */
using System.Collections.Generic;
using fenreNo;
using GeometrieManager;
using static bridaVik.DataStructures.dgmErrorPoint;
using System;
using bridaVik.DataStructures;

namespace bridaVik.FunctionCheck
{
    public class dgmFunctionPointcheck
    {
        public dgmFunctionPointcheck() { }

        public void PerformComplete(dgmHorizon dgm)
        {
            // Error markers from an earlier run are cleared so only this run's hits are shown.
            dgm.ClearErrorPoints();

            List<zalroRia.TriangulationPoint> alleFehlerPunkte = dgm.GetReallyUsedVertices();

            GeoTool gt = GeoTool.Get();

            // Points closer than 1e-6 in coordinate units count as the same position.
            double distmin = 1e-6;

            int fehler = 0;

            for (int i = 0; i < alleFehlerPunkte.Count; i++)
            {
                int ecnt = 0;
                int ecntname = 0;

                zalroRia.TriangulationPoint p1 = alleFehlerPunkte[i];
                string name1 = p1.Name;

                // Starting at i+1 compares each pair once, but markers can repeat: for coincident
                // A, B, C, the pass for A marks A, B and C, and the pass for B marks B and C
                // again.
                for (int k = i + 1; k < alleFehlerPunkte.Count; k++)
                {
                    zalroRia.TriangulationPoint p = alleFehlerPunkte[k];
                    if (gt.PointDistance(p1, p) < distmin)
                    {
                        if (ecnt == 0)
                        {
                            dgm.AddErrorPoint(p1.X, p1.Y, ErrorTypeDef.Coordinates);
                        }
                        ecnt++;
                        dgm.AddErrorPoint(p.X, p.Y, ErrorTypeDef.Coordinates);
                    }
                    string name2 = p.Name;
                    // Empty names are skipped, so unnamed points never count as name duplicates.
                    if (name1.Length > 0)
                    {
                        if (name2.Length > 0)
                        {
                            if (name1.CompareTo(name2) == 0)
                            {
                                if (ecntname == 0)
                                {
                                    dgm.AddErrorPoint(p1.X, p1.Y, ErrorTypeDef.Names);
                                }
                                ecntname++;
                                dgm.AddErrorPoint(p.X, p.Y, ErrorTypeDef.Names);
                            }
                        }
                    }
                }

                // A point counts once per error kind if any later point matches it; with A, B, C
                // coincident the total is 2 (A and B), not 3.
                if (ecnt > 0)
                {
                    fehler++;
                }
                if (ecntname > 0)
                {
                    fehler++;
                }
            }

            dgm.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
            String msg = "Checkdaten für das Digitale Geländemodell " + dgm.InternalPropertyData.Name + ":" + Environment.NewLine + Environment.NewLine;

            // The wording follows the count: none, exactly one, or the number of problem points.
            if (fehler < 1)
            {
                msg += "Dieses Modell ist fehlerfrei.";
            }
            else if (fehler == 1)
            {
                msg += "Hier gibt es einen Punkt, bei dem ein Masseproblem aufgetreten ist!";
            }
            else
            {
                msg += "Hier gibt es " + fehler.ToString() + " Punkte, bei denen Masseprobleme aufgetreten sind!";
            }
            Message.ShowMessageBox(msg);
        }
    }
}
