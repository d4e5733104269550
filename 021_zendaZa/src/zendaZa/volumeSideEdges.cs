/*
 * Builds the triangulated side faces of a volume. A volumeSideEdge is one boundary position: a
 * lone vertex, or an upper and a lower vertex that either coincide or differ. A lateralArea is
 * started from one such edge and gathers upper and lower vertices. It is finished either by
 * close(), which turns the last edge into a border outline and a third plane point, or by
 * createByBoder, which takes a ready outline. isValidPlane and setPlanePoints settle the three
 * plane points, createTriangles triangulates the border into the area's own container, and
 * addTriangles hands the result to a VolumeObject3D.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Linq;

using zalroRia;
using solvino;
using lorlaZa;
using valtenia.VectorGeometry;
using drareTra;
using GeometrieManager;

namespace zendaZa
{
    /// <summary>
    /// One side face: upperVertices and lowerVertices hold the end points found along it, border
    /// holds the outline to triangulate, and the three plane points are handed to the triangulation
    /// together with that border.
    /// </summary>
    public class lateralArea : garvotor_interface_drawable
    {
        private lateralAreaType myType;
        public TriangulationPoint thirdPlanePoint;
        public TriangulationPoint firstPlanePoint;
        public TriangulationPoint secondPlanePoint;

        public List<TriangulationPoint> upperVertices = new List<TriangulationPoint>();
        public List<TriangulationPoint> lowerVertices = new List<TriangulationPoint>();
        public List<TriangulationPoint> border = new List<TriangulationPoint>();

        /// <summary>
        /// Owned by this area; createTriangles clears and refills it, and addTriangles passes it on
        /// to the volume object.
        /// </summary>
        constrainedTriangulationContainer myContainer = new constrainedTriangulationContainer();


        public string numberStr = "";
   

        /// <summary>
        /// An opening area starts with the edge's first vertex as its lower start; any other type
        /// takes the first vertex as upper and the second as lower. When the second vertex is null
        /// a message box is shown and lowerVertices stays empty.
        /// </summary>
        public lateralArea(volumeSideEdge firstEdge , lateralAreaType areaType)
        {


            setArea(areaType);
            numberStr = firstEdge.number.ToString();

            if (areaType == lateralAreaType.opening)
            {
          
                lowerVertices.Add(firstEdge.firstVertex);
            }
            else
            {
                upperVertices.Add(firstEdge.firstVertex);
                if (firstEdge.secondVertex == null)
                {
                    System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Überprüfung der Objekte", "Das Objekt hat am Boden ein offene Kante.", null);
                }
                else
                {
    
                    lowerVertices.Add(firstEdge.secondVertex);
                }

         
            }



        }

        public lateralAreaType MyType
        {
            get { return myType; }
            set
            {
                myType = value;
            }
        }


        public override string ToString()
        {
            return "Trianglevom Seitenfeld: " + numberStr + " (" + myType.ToString() + ") Anzahl: " + myContainer.GetTriangleCount().ToString();
        }
        public IReadOnlyList<Triangle> getAllTriangles()
        {
            return myContainer.GetCompleteTriangleList();
        }

        public bool hasPlanePoints()
        {
            if (firstPlanePoint == null) return false;
            if (secondPlanePoint == null) return false;
            if (thirdPlanePoint == null) return false;

            return true;

        }

        /// <summary>
        /// Falls back to the first and last lower vertex when either of the first two plane points
        /// is unset, so lowerVertices must then hold at least one point. Old triangles are cleared
        /// only after the three points have passed testPlaneList or been replaced by
        /// repairPlaneList; every failure is logged to GARVOTOR_errorList and returns false.
        /// </summary>
        public bool createTriangles()
        {
            List<InterfacePointBase> planeList = new List<InterfacePointBase>();
            if ((firstPlanePoint == null) || (secondPlanePoint == null))
            {
                planeList.Add(lowerVertices[0]);
                planeList.Add(lowerVertices.Last());
            }
            else
            {
                planeList.Add(firstPlanePoint);
                planeList.Add(secondPlanePoint);
            }

            planeList.Add(thirdPlanePoint);


            if (!testPlaneList(planeList))
            {
                if (!repairPlaneList(ref planeList))
                {
                    GARVOTOR_errorList._Instance.addError("Fehler bei Triangulierung des Seitenfeldes: " + numberStr + " Mögliche Triebe zu keine Fläche!");
                    return false;
                }


            }
            myContainer.ClearTriangleData();

            string Msg = "";
            if (!TC_TriangulationBorder.CreateTransformedTriangulation(ref myContainer, planeList, border, out Msg))
            {
                GARVOTOR_errorList._Instance.addError("Fehler bei Triangulierung des Seitenfeldes: " + numberStr + " "+Msg);  
                return false;
            }



            // A triangulation that reports success but yields no triangle still counts as a
            // failure.
            if (myContainer.GetTriangleCount() < 1)
            {
                GARVOTOR_errorList._Instance.addError(ToString() + " hat keine Flächen gebildet.");
                return false;
            }


            return true;
        }

        /// <summary>
        /// With exactly three border points they are used as they are. Otherwise border is scanned
        /// in order, keeping a point only if it lies at least 0.01 from every point already kept,
        /// until three are kept. Example: A(0,0,0), B(0.005,0,0), C(1,0,0), D(1,1,0) keeps A, C and
        /// D. With fewer than three kept, planeList is left unchanged and false is returned.
        /// </summary>
        private bool repairPlaneList(ref List<InterfacePointBase> planeList)
        {

            if (border.Count == 3)
            {
                planeList.Clear();
                foreach (TriangulationPoint point in border)
                {
                    planeList.Add(point);
                }
                return true;
            }

            List<InterfacePointBase> neList = new List<InterfacePointBase>();
            int i = 0;
            bool adding = false;

            while (neList.Count < 3)
            {
                if (i > border.Count - 1) break;
                adding = true;
                foreach(InterfacePointBase pnt in neList)
                {
                    if (GeoTool.Get().PointDistance3D(pnt, border[i]) < 0.01)
                    {
                        adding = false;
                        break;
                    }
                }

                if(adding)
                {
                    neList.Add(border[i]);
                }
                i++;
            }

            if (neList.Count <3) return false;

            planeList.Clear();
            foreach (InterfacePointBase pnt in neList)
            {
                planeList.Add(pnt);
            }
            return true;



        }
        /// <summary>
        /// Only the first three entries are compared, pairwise with Equals as the point type
        /// defines it; no distance tolerance or collinearity test is applied here.
        /// </summary>
        private bool testPlaneList(List<InterfacePointBase> planeList)
        {

            if (planeList.Count < 3) return false;


            foreach (InterfacePointBase pnt in planeList)
            {
                if (pnt == null) return false;
            }

            if (planeList[0].Equals(planeList[1])) return false;

            if (planeList[0].Equals(planeList[2])) return false;

            if (planeList[1].Equals(planeList[2])) return false;


            return true;

        }

        /// <summary>
        /// Besides checking, this may replace thirdPlanePoint: if it lies within 0.001 of the first
        /// lower vertex it becomes upperVertices[1], and if it lies within 0.001 of the last lower
        /// vertex it becomes the second-to-last upper vertex, which with two upper vertices is
        /// upperVertices[0]. Both swaps need at least two upper vertices; with only one, a
        /// coincident point is kept without error.
        /// </summary>
        public bool isValidPlane()
        {
            if (thirdPlanePoint == null)
            {
                GARVOTOR_errorList._Instance.addError("Seitenfeld hat keinen definierten Punkt: " + numberStr);
                return false;
            }
            // Requires lowerVertices to be non-empty; the end-point checks below run only with at
            // least two lower vertices, which must then lie at least 0.002 apart.
            if (lowerVertices[0] == null)
            {
                GARVOTOR_errorList._Instance.addError("Seitenfeld hat keinen Startpunkt: " + numberStr);
                return false;
            }

            if (lowerVertices.Count > 1)
            {
                if (lowerVertices.Last() == null)
                {
                    GARVOTOR_errorList._Instance.addError("Seitenfeld hat keine offene Kante mit 2 Punkten: " + numberStr);
                    return false;
                }


                if (GeoTool.Get().PointDistance3D(lowerVertices[0], lowerVertices.Last()) < 0.002)
                {
                    GARVOTOR_errorList._Instance.addError("Seitenfeld hat 2 fast gleiche Punkte auf dem Horizont: " + numberStr);
                    return false;
                }
            }



            if (GeoTool.Get().PointDistance3D(lowerVertices[0], thirdPlanePoint) < 0.001)
            {
                if (upperVertices.Count > 1)
                {
                    thirdPlanePoint = upperVertices[1];
                    if (GeoTool.Get().PointDistance3D(lowerVertices[0], thirdPlanePoint) < 0.001)
                    {
                        GARVOTOR_errorList._Instance.addError("Seitenfeld hat für eine gültige Fläche keinen 3 Punkt: " + numberStr);
                        return false;
                    }

                }
            }

            // Runs after the first swap, so a replacement taken from upperVertices[1] is tested
            // again against the other lower end.
            if (GeoTool.Get().PointDistance3D(lowerVertices.Last(), thirdPlanePoint) < 0.001)
            {
                if (upperVertices.Count > 1)
                {
                    thirdPlanePoint = upperVertices[upperVertices.Count - 2];
                    if (GeoTool.Get().PointDistance3D(lowerVertices.Last(), thirdPlanePoint) < 0.001)
                    {
                        GARVOTOR_errorList._Instance.addError("Seitenfeld hat für eine gültige Fläche keinen 3 Punkt: " + numberStr);
                        return false;
                    }
                }
            }





            return true;
        }


        public void addTriangles(VolumeObject3D vO)
        {
            vO.AddSideTriangles(myContainer);
        }

        /// <summary>
        /// Needs at least two lower vertices; otherwise the plane points keep their old values and
        /// false is returned.
        /// </summary>
        public bool setPlanePoints()
        {
            if (lowerVertices.Count > 1)
            {
                firstPlanePoint = lowerVertices[0];
                secondPlanePoint = lowerVertices.Last();
                return true;
            }
            return false;   
        }

        public void setArea(lateralAreaType areaType)
        {
            myType = areaType;
        }

        /// <summary>
        /// Drops a trailing point within 0.001 of the first, e.g. [A, B, C, A] becomes [A, B, C];
        /// this removal changes the caller's list. Points are appended, so border keeps anything
        /// gathered before.
        /// </summary>
        public bool createByBoder(List<TriangulationPoint> vertextListOrigin)
        {
            if (vertextListOrigin.Count < 3) return false;

            if (GeoTool.Get().PointDistance3D(vertextListOrigin[0], vertextListOrigin.Last()) < 0.001)
            {
                vertextListOrigin.RemoveAt(vertextListOrigin.Count -1);
            }



            border.AddRange(vertextListOrigin);


            return true;

           

        }
        /// <summary>
        /// Chooses the outline from the last edge. An edge with distinct vertices, or more than one
        /// upper vertex, makes the area polygonal; lowerVertices[1] is then read as the second
        /// lower end, and the points between the two lower ends come from BottomTopSurfaceTool,
        /// keyed by the edge's ToString text.
        /// </summary>
        public void close(volumeSideEdge lastEdge)
        {
            if ((lastEdge.MyTyp == edgeTypes.edge) || (upperVertices.Count > 1))
            {
                myType = lateralAreaType.polygonal;

                // A closed last edge adds only its coinciding second vertex below, and the last
                // upper vertex becomes the third plane point.
                if (lastEdge.MyTyp == edgeTypes.closed)
                {
                    lowerVertices.Add(lastEdge.secondVertex);
                    thirdPlanePoint = upperVertices.Last();

                    List<TriangulationPoint> tmpList = BottomTopSurfaceTool._Instance.getPointsBetween(lastEdge.ToString(), lowerVertices[0], lowerVertices[1]);

                    closePolyArea(tmpList);





                }
                else
                {
                    // Adds the edge's upper and lower end; the first upper vertex is taken as
                    // third plane point before closePolyArea reverses the list.
                    upperVertices.Add(lastEdge.firstVertex);
                    lowerVertices.Add(lastEdge.secondVertex);
                    thirdPlanePoint = upperVertices[0];

                    List<TriangulationPoint> tmpList = BottomTopSurfaceTool._Instance.getPointsBetween(lastEdge.ToString(), lowerVertices[0], lowerVertices[1]);

                    closePolyArea(tmpList);


                }
            }
            else
            {
                // Reached with at most one upper vertex and a last edge that is closed or has no
                // second vertex. The opening case builds a three-point border from the first upper
                // vertex and the edge's second and first vertex, so upperVertices must hold a
                // point; any type other than opening or closing leaves the area unchanged.
                if (myType == lateralAreaType.opening)
                {
                    lowerVertices.Add(lastEdge.secondVertex);
                    
                    border.Add(upperVertices[0]);
                    border.Add(lastEdge.secondVertex);
                    border.Add(lastEdge.firstVertex);

                    thirdPlanePoint = lastEdge.firstVertex;
                }
                else if (myType == lateralAreaType.closing)
                {

                    // A closing area takes the edge's first vertex as its second lower end; with
                    // no points between the two lower ends the border falls back to the first
                    // upper vertex, the first lower vertex and the edge's second vertex.
                    lowerVertices.Add(lastEdge.firstVertex);

                    List<TriangulationPoint> tmpList = BottomTopSurfaceTool._Instance.getPointsBetween(lastEdge.ToString(), lowerVertices[0], lowerVertices[1]);

                   if((tmpList != null) && (tmpList.Count > 0))
                    {
                        closePolyArea(tmpList);
                    }
                   else
                    {
                        border.Add(upperVertices[0]);
                        border.Add(lowerVertices[0]);
                        border.Add(lastEdge.secondVertex);
                    }
             
                    thirdPlanePoint = upperVertices[0];
                }
          
         }

        }

        /// <summary>
        /// Reverses upperVertices in place, so later reads see the reversed order, then appends the
        /// upper points, the first lower end if set, the points between and the second lower end.
        /// Example: upper [U1, U2], between [P], lower [L0, L1] give border [U2, U1, L0, P, L1].
        /// </summary>
        private void closePolyArea(List<TriangulationPoint> tmpList)
        {
            upperVertices.Reverse();
            border.AddRange(upperVertices);
            if (lowerVertices[0] != null) border.Add(lowerVertices[0]);
            if (tmpList != null)
            {
                border.AddRange(tmpList);
            }
     
            border.Add(lowerVertices[1]);
        }

        /// <summary>
        /// Labels the area along its first two lower vertices, or at the first one if only one
        /// exists, so lowerVertices must not be empty; upper vertices get red circles of radius
        /// 0.1, lower ones smaller green circles.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {

            if (lowerVertices.Count > 1)
            {
                GL.AddTextOnLine2D(numberStr, lowerVertices[0], lowerVertices[1], 0.3, 8, false, false, true, true);
            }
            else
            {
                GL.AddText2D(numberStr, lowerVertices[0].X, lowerVertices[0].Y, 0.3, 0.0);
            }
    
   
            GL.AddColorDef(Color.Red);
           
            foreach (TriangulationPoint tmpPoint in upperVertices)
            {
                GL.AddCircle2D(tmpPoint.X, tmpPoint.Y, 0.1, 0.001);
            }

            GL.AddColorDef(Color.Green);
            foreach (TriangulationPoint tmpPoint in lowerVertices)
            {
                GL.AddCircle2D(tmpPoint.X, tmpPoint.Y, 0.05, 0.002);
            }

            return true;
        }
    }
    /// <summary>
    /// One boundary position of a side face: firstVertex alone, or paired with secondVertex;
    /// lateralArea reads firstVertex as the upper and secondVertex as the lower point.
    /// </summary>
    public class volumeSideEdge : garvotor_interface_drawable
    {

        public int number;
        public TriangulationPoint firstVertex;
        public TriangulationPoint secondVertex;
        public bool isActive;
        public bool isCollinear;

        public volumeSideEdge(TriangulationPoint newVertex, int newNumber)
        {
            firstVertex = newVertex;
            number = newNumber;
        }

        /// <summary>
        /// The copy refers to the same vertex objects; isCollinear is not carried over, so the copy
        /// has it false.
        /// </summary>
        public volumeSideEdge createCopy()
        {
            volumeSideEdge result = new volumeSideEdge(firstVertex, number);
            if (secondVertex != null)
            {
                result.secondVertex = secondVertex;
            }
            result.isActive = isActive;

            return result;
        }

        /// <summary>
        /// No second vertex means inner; vertices within 0.001 in 3D, e.g. (0,0,5) and
        /// (0,0,5.0005), count as closed; anything farther apart is an edge.
        /// </summary>
        public edgeTypes MyTyp
        {
            get
            {
                if (secondVertex == null) return edgeTypes.inner;

                if (GeoTool.Get().PointDistance3D (firstVertex, secondVertex) < 0.001) return edgeTypes.closed;

                return edgeTypes.edge;
            }
        }

        public override string ToString()
        {
            string result = "VolSideBoderEdit " + number.ToString();
            if (secondVertex != null)
            {
                if (MyTyp == edgeTypes.closed)
                {
                    result += " (closed)";
                }
                else
                {
                    result += " (isEdge)";
                    if (isVertical())
                    {
                        result += " (Vert)";
                    }
                }


            }
            else
            {
                result += " (isVertex)";
                if (isCollinear)
                {
                    result += " (Inhalt Congruenter Geraden)";
                }
            }
            return result;
        }

        /// <summary>
        /// Compares only X and Y with a 0.002 tolerance and ignores Z, so a closed edge also
        /// qualifies; ToString and drawObject test for closed first.
        /// </summary>
        public bool isVertical()
        {
            if (secondVertex != null)
            {
                if (Math.Abs(firstVertex.X - secondVertex.X) < 0.002 && Math.Abs(firstVertex.Y - secondVertex.Y) < 0.002)
                {
                    return true;
                }
            }

            return false;

        }
        public bool drawObject(localDisplayList graphiclist)
        {

            double drawSize = 0.01;    

            // Active edges use the larger 0.04 size value instead of 0.01.
            if (isActive) drawSize = 0.04;

            if (MyTyp != edgeTypes.inner)
            {
                // A closed edge is marked by a diagonal cross reaching about 0.2 from the vertex
                // inside a 0.2-wide square; a vertical edge gets a smaller cross plus a circle, a
                // sloped edge a plan-view line, and an inner vertex a circle only.
                if (MyTyp == edgeTypes.closed)
                {
                    graphiclist.AddLine2D(firstVertex.X - 0.141, firstVertex.Y - 0.141, firstVertex.X + 0.141, firstVertex.Y + 0.141, drawSize);
                    graphiclist.AddLine2D(firstVertex.X - 0.141, firstVertex.Y + 0.141, firstVertex.X + 0.141, firstVertex.Y - 0.141, drawSize);

                    graphiclist.AddLine2D(firstVertex.X - 0.1, firstVertex.Y - 0.1, firstVertex.X - 0.1, firstVertex.Y + 0.1, drawSize);
                    graphiclist.AddLine2D(firstVertex.X - 0.1, firstVertex.Y + 0.1, firstVertex.X + 0.1, firstVertex.Y + 0.1, drawSize);
                    graphiclist.AddLine2D(firstVertex.X + 0.1, firstVertex.Y + 0.1, firstVertex.X + 0.1, firstVertex.Y - 0.1, drawSize);
                    graphiclist.AddLine2D(firstVertex.X + 0.1, firstVertex.Y - 0.1, firstVertex.X - 0.1, firstVertex.Y - 0.1, drawSize);


                }
                else if (isVertical())
                {
                    graphiclist.AddLine2D(firstVertex.X - 0.1, firstVertex.Y - 0.1, firstVertex.X + 0.1, firstVertex.Y + 0.1, drawSize);
                    graphiclist.AddLine2D(firstVertex.X - 0.1, firstVertex.Y + 0.1, firstVertex.X + 0.1, firstVertex.Y - 0.1, drawSize);
                    graphiclist.AddCircle2D(firstVertex.X, firstVertex.Y, clsViewLines3D._Instance.PointSize, drawSize);
                }
                else
                {
                    graphiclist.AddLine2D(firstVertex, secondVertex, drawSize);
                }
            }
            else
            {

                graphiclist.AddCircle2D(firstVertex.X, firstVertex.Y, clsViewLines3D._Instance.PointSize, drawSize);
            }

            return true;
        }


    }










}
