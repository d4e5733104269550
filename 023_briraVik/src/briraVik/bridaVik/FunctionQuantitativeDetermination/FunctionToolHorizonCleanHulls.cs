/*
 * Removes small disconnected pieces from a horizon triangulation. PerformCleaning copies the
 * triangulation into a calculation context and splits its triangles into groups of
 * neighbour-connected triangles, using a stack-based flood fill that marks visited triangles
 * through AdditionalFlag. If more than one group exists, it drops every group whose summed 2D area
 * lies below a percentage of a maximum area. Until SetCalculationValues is called the maximum area
 * is 0, which makes the limit 0. A triangulation that forms a single group is left unchanged,
 * however small it is.
 */
using A;
using bridaVik.DataStructures;
using zalroRia;
using System.Collections.Generic;

namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
    public class FunctionToolHorizonCleanHulls
    {
        private TriangulationCalculationContext dgmCLEAN;
        private double CalculationMaximumArea;
        /// <summary>
        /// Groups found by the last PerformCleaning call; the list is cleared at its start.
        /// </summary>
        private List<TriangleGroup> TriangleGroupList = new List<TriangleGroup>();
        /// <summary>
        /// Percentage of CalculationMaximumArea that becomes the removal limit; it defaults to 1
        /// percent.
        /// </summary>
        private double CalculationPercentValue = 1.0;

        #region Constructor
        public FunctionToolHorizonCleanHulls()
        {
        }
        #endregion

        #region Public Functions
        public void SetCalculationValues(double maximumarea, double percentvalue)
        {
            CalculationMaximumArea = maximumarea;
            CalculationPercentValue = percentvalue;
        }

        public void PerformCleaning(dgmHorizon dgm)
        {
            TriangleGroupList.Clear();

            //vorbereitete triangulation auslesen zur bearbeiten
            this.dgmCLEAN = new TriangulationCalculationContext();
            this.dgmCLEAN.SetData(dgm.InternalTriangulation, false);
            this.dgmCLEAN.CreateNeighbourTool();
            // Clears the visited mark on every triangle so that grouping starts with all triangles
            // unassigned.
            this.dgmCLEAN.NeighbourTool.InitNeighbourEdgeAdditionalFlag(false);
            int triangleCount = this.dgmCLEAN.NeighbourTool.NeighbourTriangleList.Count;

            
            // alle Dreiecke markiert?
            bool bAllTrianglesProcessed;

            // alle triangles processen
            do
            {
                //Anzahl der bearbeiteten Dreiecke in dieser Iteration mit 0 initialisieren
                bAllTrianglesProcessed = false;

                // Each unmarked triangle starts a new group, and the flood fill marks everything
                // connected to it, so later triangles of the same piece are skipped in this pass.
                // Because a step limit of 0 is passed, the first pass assigns every triangle and
                // the second pass finds none, which ends the loop.
                foreach (TriangulationNeighbourTool.NeighbourTriangle t in this.dgmCLEAN.NeighbourTool.NeighbourTriangleList)
                {
                    if (!t.AdditionalFlag)
                    {
                        //neue Gruppe erzeugen und zur Liste in Context hinzufügen
                        TriangleGroup atts = new TriangleGroup();
                        TriangleGroupList.Add(atts);

                        //dieses triangle iterativ bearbeiten
                        SearchNeighbourTrianglesIterative(t, atts, 0);

                        //zu bearbeitende Dreiecke vorhanden
                        bAllTrianglesProcessed = true;
                    }
                }
            }
            while (bAllTrianglesProcessed);

            // wenn es mehr als 1 TriangleGroup gibt, Triangles Entfernen
            if (this.TriangleGroupList.Count > 1)
            {

                foreach (TriangleGroup atts in this.TriangleGroupList)
                {
                    // Area is needed both for sorting and for the threshold test below.
                    atts.CalculateArea();
                }
                // sortieren auf den größten Flächenwert
                this.TriangleGroupList.Sort();
                //markiert alle Dreiecke der Triangulation auf "IsCurrentlyUsed" true.
                this.dgmCLEAN.NeighbourTool.SetAllTrianglesUsageFlag(true);
                // berechnung aus maximalfläche und Eingabe %Regler
                double CurrentMaximumArea = this.CalculationMaximumArea / 100.0 * this.CalculationPercentValue;
                //remove alle untersprechend kleineren Flächen

                for (int i = 0; i < this.TriangleGroupList.Count; i++)
                {

                    TriangleGroup atts = this.TriangleGroupList[i];
                    // Example: a maximum area of 500 with a percentage of 2 gives a limit of 500 /
                    // 100 * 2 = 10, so a group of area 8 is dropped and a group of exactly 10 is
                    // kept.
                    if (atts.Area2D < CurrentMaximumArea)
                    {
                        // Only clears the usage flag on the group's triangles; they stay in the
                        // triangulation until the removal call after the loop.
                        atts.RemoveTriangles();
                    }
                }
                // Applies the removal of the triangles whose usage flag is now false; all other
                // triangles were flagged as used just before.
                this.dgmCLEAN.NeighbourTool.RemoveUnusedTriangleFromOriginalAndNeighbourTool();

            }

        }


        #endregion


        #region Private Functions



        /// <summary>
        /// Depth-first flood fill with an explicit stack, adding to trianglegroup every unmarked
        /// triangle reachable from starttri through neighbour links. A triangle can be pushed more
        /// than once before it is popped, so its mark is checked again after popping. A
        /// maxTriangleCount of 0 means no limit. A positive value stops the fill after more than
        /// that many pops, repeated pops included, and leaves unmarked triangles for later groups.
        /// </summary>
        private void SearchNeighbourTrianglesIterative(TriangulationNeighbourTool.NeighbourTriangle starttri, TriangleGroup trianglegroup, int maxTriangleCount)
        {
            //ausreichend ??
            int iAnzahlSchritte = 0;
            // Stack für Iterative Tiesensuche
            Stack<TriangulationNeighbourTool.NeighbourTriangle> sdreiecke = new Stack<TriangulationNeighbourTool.NeighbourTriangle>();
            // Startdreieck auf Stack
            sdreiecke.Push(starttri);
            while (sdreiecke.Count > 0)
            {
                // Dreieck vom Stack holen
                TriangulationNeighbourTool.NeighbourTriangle triangle = sdreiecke.Pop();

                // Neues Dreieck ?
                if (!triangle.AdditionalFlag)
                {
                    //Dreieck auf Verarbeitet setzen und in Liste aufnehmen
                    triangle.AdditionalFlag = true;
                    trianglegroup.TriangleList.Add(triangle);

                    // ggf alle Nachbardreieck auf Stack
                    // Fläche behandeln
                    for (int i = 1; i <= 3; i++)
                    {
                        // Neighbour indices run from 1 to 3, and null means there is no neighbour
                        // on that side.
                        TriangulationNeighbourTool.NeighbourTriangle nachbarTriangle = triangle.GetNeighbourByIndex(i);
                        if ((nachbarTriangle != null))
                        {
                            if (!nachbarTriangle.AdditionalFlag)
                            {
                                //triangle auf Stack
                                sdreiecke.Push(nachbarTriangle);
                            }
                        }
                    }
                }

                // ausreichend ??
                iAnzahlSchritte += 1;

                // Stopkriterium
                if (maxTriangleCount > 0)
                {
                    if (iAnzahlSchritte > maxTriangleCount)
                    {
                        break;
                    }
                }
            }
        }
        #endregion
        #region private classes
        /// <summary>
        /// Connected set of triangles with their summed 2D area. Sorting puts the largest area
        /// first because CompareTo negates the area comparison.
        /// </summary>
        private class TriangleGroup : System.IComparable<TriangleGroup>
        {
            public double Area2D = 0.0;
            public List<TriangulationNeighbourTool.NeighbourTriangle> TriangleList = new List<TriangulationNeighbourTool.NeighbourTriangle>();

            #region Constructor
            public TriangleGroup()
            {
            }
            #endregion

            #region public Functions

            /// <summary>
            /// Calculate the 2D Area from all Triangles.
            /// </summary>
            public void CalculateArea()
            {
                // Reset first so that a repeated call does not add the areas twice.
                this.Area2D = 0.0;
                foreach (TriangulationNeighbourTool.NeighbourTriangle triangle in this.TriangleList)
                {
                    this.Area2D += triangle.CalculateArea2D();
                }
            }

            /// <summary>
            /// Set the IsCurrentlyUsedFlag to false for each Triangle
            /// </summary>
            public void RemoveTriangles()
            {
                foreach (TriangulationNeighbourTool.NeighbourTriangle triangle in this.TriangleList)
                {
                    triangle.IsCurrentlyUsedTriangle = false;
                }
            }

            public int CompareTo(TriangleGroup other)
            {
                return this.Area2D.CompareTo(other.Area2D) * (-1);
            }

            #endregion
        }
        #endregion

    }
}
