/*
 * Interactive picking routines for the plan editor, plus helpers for list navigation, a sample
 * layer cross-section and manual room linking. Most pick methods follow the same pattern: create
 * an interactive context in the shared GC field, show a German prompt, restrict selection to
 * certain types, wait for input, close the context, and return the picked object or null. Drawing
 * and dragging picks share static state in HB_DraggingMethods, such as _CurrentLine, _ActionCount
 * and temporary objects. These picks fill that state before input starts, because the dragging
 * callbacks read it to show a preview. Because GC is overwritten by each pick, CloseFunctions only
 * reaches the most recently created context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using zalroRia;
using valtenia.VectorGeometry;

namespace evneVio
{
    public partial class Fachkonzept
    {
        #region Pick
        /// <summary>
        /// Lets the user draw a polyline into the shared _CurrentLine and returns a line built from
        /// it via CreateNamedLineCopy, or null. Null is returned when the line editor does not
        /// succeed or when a vertex lies outside the storey. The storey defaults to the active one
        /// when currentGeschoss is null. HB_GeoBoden shapes skip the containment test, and every
        /// other kind must have all vertices inside. The error text names the kind of area being
        /// drawn.
        /// </summary>
        public CommonDataNamedLine PickPolygon(HB_GeoBase geoBase, HB_Geschoss currentGeschoss = null)
        {
            // Cleared first so the editor fills an empty line instead of extending whatever a
            // previous pick left in the shared field.
            HB_DraggingMethods._CurrentLine.Clear();
            DrawRegionTemp();          
            
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(true);
            // The containment check and any result are only produced when the editor reports
            // success; otherwise the method falls through to return null.
            if (baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, false, false, false, HB_DraggingMethods._CurrentLine))
            {
                if (currentGeschoss == null)
                {
                    currentGeschoss = _HBData._ActGeschoss;
                }

                bool isInsidePolygon = false;
                // Floor areas are accepted regardless of where their vertices lie.
                if (geoBase is HB_GeoBoden)
                {
                    isInsidePolygon = true;
                }
                else
                {
                    isInsidePolygon = true;
                    // The loop does not stop early, but one outside vertex is enough to make the
                    // flag false for good, so the outcome is "all inside".
                    foreach (Point vertex in HB_DraggingMethods._CurrentLine.VertexList)
                    {
                        if (!currentGeschoss.isPointInside(new GeoPoint(vertex.X, vertex.Y)))
                        {
                            isInsidePolygon = false;
                        }
                    }
                }

                if (isInsidePolygon)
                {
                    return GeoToolHB.CreateNamedLineCopy(HB_DraggingMethods._CurrentLine, true);                      
                }
                else
                {
                    // "Fläche" stays as the noun for any geoBase other than the three checked
                    // types, including null.
                    string geoBaseString = "Fläche";
                    if (geoBase is HB_GeoRaum)
                    {
                        geoBaseString = "Raum";
                    }
                    else if (geoBase is HB_GeoBoden)
                    {
                        geoBaseString = "Bodenfläche";
                    }
                    else if (geoBase is HB_GeoDecke)
                    {
                        geoBaseString = "Decke";
                    }

                    // Only a message is shown here; execution continues to the final return null.
                    OpenErrorMessage("Die Form des zu zeichnenden " + geoBaseString + " muss im gültigen Geschoss liegen! Markieren Sie bitte ein gültiges Geschoss und versuchen Sie es erneut!");
                }
            }

            return null;
        }

        /// <summary>
        /// Single selection restricted to HB_Segment; any input other than a selection returns
        /// null.
        /// </summary>
        public HB_Segment pickWandSegment()
        {
            HB_Segment pickedWandSegment = null;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.DisplayText("Wählen Sie jetzt die Mauer aus, von welcher Sie eine neue Mauer (Verlängerung oder Parallele) herauskonstruieren wollen!");
            GC.AddSelectionByType(typeof(HB_Segment));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                pickedWandSegment = (HB_Segment)GC.SelectedObject;
            }
            GC.CloseContextOnly();


            return pickedWandSegment;
        }

        /// <summary>
        /// Asks for two wall segments in a loop and returns the first one. On success, dicke holds
        /// the perpendicular distance from the first segment's start point to the second segment.
        /// The second pick must be in the same storey, parallel within tolerance, equal in radius,
        /// and at least the layer's minimum thickness away. A failed check discards only the second
        /// pick, so the user retries just that one. Cancelling returns null; dicke is written
        /// before the thickness check, so callers should read it only when the result is non-null.
        /// </summary>
        public HB_Segment pickWandBetweenTwoSegments(Guid layerID, out double dicke)
        {
            HB_Segment pickedWandSegment = null;
            dicke = 0.0;
            HB_Segment firstWallSegment = null;
            HB_Segment secondWallSegment = null;
            // Start as the active storey and are replaced by each picked segment's parent storey.
            HB_Geschoss firstWallParentGeschoss = _HBData._ActGeschoss;
            HB_Geschoss secondWallParentGeschoss = _HBData._ActGeschoss;
            
            GC = GeoToolHB.CreateInteractiveContext();
            do
            {
                // The prompt depends only on whether the first wall has been chosen, which
                // persists across failed second picks.
                if(firstWallSegment == null)
                {
                    GC.DisplayText("Wählen Sie jetzt die erste Mauer aus, zwischen welchen eine neue Mauer gezeichnet/gefüllt werden soll!");
                }
                else
                {
                    GC.DisplayText("Wählen Sie jetzt die zweite Mauer aus, zwischen welchen eine neue Mauer gezeichnet/gefüllt werden soll!");
                }
                 
                GC.AddSelectionByType(typeof(HB_Segment));
                if (GC.SelectObject() == InputKind.InputSelect)
                {
                    if(firstWallSegment == null)
                    {                        
                        firstWallSegment = (HB_Segment)GC.SelectedObject;
                        firstWallParentGeschoss = firstWallSegment.GetParentGeschoss();
                    }
                    else
                    {
                        secondWallSegment = (HB_Segment)GC.SelectedObject;
                        secondWallParentGeschoss = secondWallSegment.GetParentGeschoss();
                        // The storeys are compared with !=, so the two segments must report the
                        // same parent storey.
                        if (firstWallParentGeschoss != secondWallParentGeschoss)
                        {
                            garvotorMessageBox.ShowMessage("Die ausgewählten Mauersegmente müssen im gleichen Geschoss liegen bzw. müssen gleich hoch sein." +
                                                        "Versuchen Sie es mit anderen Mauersegmenten erneut!", "Hinweis", null);
                            secondWallSegment = null;
                        }
                        else
                        {
                            // Directions are compared against both the second segment and its
                            // reverse, so walls drawn in opposite directions still count as
                            // parallel.
                            double directionFirst = GeoTool.Get().PointDirection(firstWallSegment._StartPoint, firstWallSegment._EndPoint);
                            double directionSecond = GeoTool.Get().PointDirection(secondWallSegment._StartPoint, secondWallSegment._EndPoint);
                            double directionSecondReverse = GeoTool.Get().PointDirection(secondWallSegment._EndPoint, secondWallSegment._StartPoint);
                            // Absolute difference written out by hand; for example, directions
                            // 1.00 and 1.03 give 0.03, which passes the 0.05 tolerance.
                            double directionDiffOne = directionFirst > directionSecond ? directionFirst - directionSecond : directionSecond - directionFirst; 

                            double directionDiffTwo = directionFirst > directionSecondReverse ? directionFirst - directionSecondReverse : directionSecondReverse - directionFirst; 

                            if (directionDiffOne <= 0.05 || directionDiffTwo <= 0.05)
                            {
                                // Exact equality is required: two straight walls (radius 0) pass,
                                // while arcs must have identical radii.
                                if (firstWallSegment._Radius == secondWallSegment._Radius)
                                {
                                    GeoPoint nearestPoint = new GeoPoint();
                                    double distance = 0.0;
                                    // The distance from the first segment's start point to the
                                    // second segment serves as the new wall's thickness.
                                    GeoTool.MeetPointDef result = GeoTool.Get().CheckPointOnLineDistance(secondWallSegment._StartPoint, secondWallSegment._EndPoint, firstWallSegment._StartPoint, ref nearestPoint, out distance);
                                    dicke = distance;
                                    // The minimum comes from the layer definition identified by
                                    // layerID.
                                    double minWandDicke = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOberbauByGuid(layerID).IF_GetNonVariableDicke();

                                    if (dicke >= minWandDicke)
                                    {
                                        pickedWandSegment = firstWallSegment;
                                        break;
                                    }
                                    else
                                    {
                                        DialogResult result2 = garvotorMessageBox.ShowMessage("Die Dicke der Wand muss derzeit mindestens " + minWandDicke + " m betragen! Versuchen Sie es erneut!", "Hinweis", null);
                                        secondWallSegment = null;
                                        // Jumps back to the loop test (always true) and re-prompts
                                        // for the second wall.
                                        continue;
                                    }
                                }
                            }

                            // Reached both for non-parallel directions and for parallel segments
                            // with different radii; both get the same "not parallel" message.
                            DialogResult result3 = garvotorMessageBox.ShowMessage("Die ausgewählten Mauersegmente sind nicht parallel. Versuchen Sie es erneut!", "Hinweis", null);
                            secondWallSegment = null;
                        }
                    }                   
                }
                else
                {
                    // Any non-selection input ends picking, and pickedWandSegment is still null at
                    // this point.
                    break;
                }

            } while (true);
            
            GC.CloseContextOnly();


            return pickedWandSegment;
        }

        /// <summary>
        /// Draws a free polyline and turns it into straight or arc wall segments in the active
        /// storey. Unlike PickPolygon, it is enough that at least one vertex lies inside the
        /// storey. After drawing, one click chooses the wall side; a click on the right side of the
        /// line reverses the vertex order. Each consecutive vertex pair becomes one HB_Segment at z
        /// 0, parented to the active storey. An empty list is returned when drawing fails or no
        /// vertex lies inside.
        /// </summary>
        public List<HB_Segment> pickWandFrei(HB_GeoWand.Typ wallType, double wandstaerke)
        {
            List<HB_Segment> pickedWandSegments = new List<HB_Segment>();
            HB_Geschoss currentGeschoss = _HBData.GetActualGeschoss();

            HB_DraggingMethods._CurrentLine.Clear();
            DrawRegionTemp();
           
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(true);
            if (baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, false, false, false, HB_DraggingMethods._CurrentLine))
            {
                bool isInsidePolygon = false;
                foreach (Point vertex in HB_DraggingMethods._CurrentLine.VertexList)
                {
                    if (currentGeschoss.isPointInside(new GeoPoint(vertex.X, vertex.Y)))
                    {
                        isInsidePolygon = true;
                    }
                }

                if (isInsidePolygon)
                {
                    // Stored before the context is created so the side-change dragging preview can
                    // use the wall thickness.
                    HB_DraggingMethods._Wandstaerke = wandstaerke;

                    GC = GeoToolHB.CreateInteractiveContext();
                    GC.SetDraggingFunction(HB_DraggingMethods.CallDraggingChangeWallSide);
                    GC.DisplayText("Wählen Sie jetzt das erste Segment der Wand mit der Maus durch Klicken aus. (Bei Auswahl eines eingefügten Punktes wird die Richtung umgekehrt!)");
                    GC.AddSelectionByType(typeof(InterfacePointBase));
                    InputKind result = GC.InputCoordAndSelect();
                    // Only a free coordinate click is evaluated for the side; a point selection or
                    // any other result keeps the drawn vertex order.
                    if (result == InputKind.InputCoord)
                    {
                        double selectedCoordX = GC.SelectedCoordX;
                        double selectedCoordY = GC.SelectedCoordY;

                        GeoTool.SideDef sideDef;
                        GeoToolHB.getPointOnAxis(HB_DraggingMethods._CurrentLine, selectedCoordX, selectedCoordY, out sideDef);

                        // The right side is turned into the left by reversing the line, so later
                        // code only has to handle one orientation.
                        if (sideDef == GeoTool.SideDef.SideRight)
                        {
                            CommonDataNamedLine tempCDNL = new CommonDataNamedLine();
                            // Walking backwards, each vertex takes the negated radius of its
                            // predecessor, because a radius describes the arc from its vertex to
                            // the next one. Example: A(rA), B(rB), C(0) becomes C(-rB), B(-rA),
                            // A(0), so each arc keeps its shape with the opposite direction.
                            for (int i = HB_DraggingMethods._CurrentLine.VertexList.Count - 1; i >= 0; i--)
                            {
                                CommonDataLineVertex reversedVertex = HB_DraggingMethods._CurrentLine.VertexList[i];
                                reversedVertex.Radius = i > 0 ? -HB_DraggingMethods._CurrentLine.VertexList[i - 1].Radius : 0.0;
                                tempCDNL.VertexList.Add(reversedVertex);
                            }

                            // The shared line is replaced, so later readers of _CurrentLine see
                            // the reversed order.
                            HB_DraggingMethods._CurrentLine = tempCDNL;
                        }
                    }

                    GC.CloseContextOnly();

                    // Starting at index 1 gives n-1 segments for n vertices; a line with fewer
                    // than two vertices yields an empty list.
                    for (int segmentIndex = 1; segmentIndex < HB_DraggingMethods._CurrentLine.VertexList.Count; segmentIndex++)
                    {
                        CommonDataLineVertex startPoint = HB_DraggingMethods._CurrentLine.VertexList[segmentIndex - 1];
                        CommonDataLineVertex endPoint = HB_DraggingMethods._CurrentLine.VertexList[segmentIndex];

                        HB_Segment wand = new HB_Segment();
                        wand._ParentLink = new HB_GuidParent(currentGeschoss._MyID);
                        wand._StartPoint = new GeoPoint3D(startPoint.X, startPoint.Y, 0.0);
                        wand._EndPoint = new GeoPoint3D(endPoint.X, endPoint.Y, 0.0);
                        // A segment's arc comes from its start vertex, matching the radius
                        // convention used in the reversal above.
                        wand._Radius = startPoint.Radius;
                        pickedWandSegments.Add(wand);
                    }
                }
                else
                {
                    OpenErrorMessage("Die Form der zu zeichnenden Wand muss im ausgewählten Geschoss liegen!");
                }
            }

            return pickedWandSegments;
        }

        /// <summary>
        /// Repeats the wall selection until the user picks a wall that is neither Fundament,
        /// Unterzug nor a floor-offset wall, or until the user stops selecting. It returns that
        /// wall's object base as HB_Bauteil, or null.
        /// </summary>
        public HB_Bauteil pickWand()
        {
            HB_Bauteil pickedBauteil = null;
            GC = GeoToolHB.CreateInteractiveContext();
            HB_GeoWand existingHB_GeoWand = null;
            do
            {
                GC.DisplayText("Wählen Sie jetzt die Wand aus, der das Objekt zugerechnet werden soll!");
                GC.AddSelectionByType(typeof(HB_GeoWand));
                if (GC.SelectObject() == InputKind.InputSelect)
                {
                    existingHB_GeoWand = (HB_GeoWand)GC.SelectedObject;
                    if (existingHB_GeoWand._WallType == HB_GeoWand.Typ.Fundament || existingHB_GeoWand._WallType == HB_GeoWand.Typ.Unterzug)
                    {
                        OpenErrorMessage(existingHB_GeoWand._WallType.ToString() + " kann nicht als Element referenziert werden! Versuchen sie eine andere Wand zu referenzieren!");
                    }
                    else if (existingHB_GeoWand.IsFloorOffsetWall())
                    {
                        OpenErrorMessage("Es wurde eine Bodenabsatz-Mauer ausgewählt. Versuchen Sie es noch einmal!");
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    // Reset so that a previously rejected wall is not returned after the user
                    // cancels.
                    existingHB_GeoWand = null;
                    break;
                }
            } while (true);

            if (existingHB_GeoWand != null)
            {
                pickedBauteil = (HB_Bauteil)existingHB_GeoWand.GetObjectBase();
            }
            
            GC.CloseContextOnly();


            return pickedBauteil;
        }

        /// <summary>
        /// Single selection restricted to HB_GeoDecke; returns the ceiling's object base as
        /// HB_Bauteil, or null when nothing is selected.
        /// </summary>
        public HB_Bauteil pickDecke()
        {
            HB_Bauteil pickedBauteil = null;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.DisplayText("Wählen Sie jetzt die Decke aus, der das Objekt zugerechnet werden soll!");
            GC.AddSelectionByType(typeof(HB_GeoDecke));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                HB_GeoDecke existingHB_GeoDecke = (HB_GeoDecke)GC.SelectedObject;
                pickedBauteil = (HB_Bauteil)existingHB_GeoDecke.GetObjectBase();
            }
            GC.CloseContextOnly();


            return pickedBauteil;
        }

        /// <summary>
        /// Re-prompts until the selection is an HB_GeoBase, whose object base is cast to
        /// HB_Aussparung. Selections that are not HB_GeoBase are ignored, and any non-selection
        /// input ends with null.
        /// </summary>
        public HB_Aussparung pickFensterOrTuer()
        {
            HB_Aussparung pickedAussparung = null;
            GC = GeoToolHB.CreateInteractiveContext();

            do
            {                
                GC.DisplayText("Wählen Sie jetzt die Tür oder das Fenster aus, welche(s) bearbeitet werden soll!");
                GC.AddSelectionByTypes(new Type[] { typeof(HB_GeoFenster), typeof(HB_GeoTuer) });
                if (GC.SelectObject() == InputKind.InputSelect)
                {
                    object result = GC.SelectedObject;

                    if(result is HB_GeoBase)
                    {
                        pickedAussparung = (HB_Aussparung)((HB_GeoBase)GC.SelectedObject).GetObjectBase();
                        break;
                    }
                }
                else
                {
                    break;
                }
            } while (pickedAussparung == null);           
            
            GC.CloseContextOnly();


            return pickedAussparung;
        }

        /// <summary>
        /// Places a column through a small state machine driven by HB_DraggingMethods._ActionCount.
        /// Step 0 takes the insertion point, step 1 takes a second point for the dimension, and any
        /// input at step 2 ends the loop. A round column picked by values finishes after one point.
        /// Other round columns, and anything picked by values, finish after step 1. The temporary
        /// column is seeded from the parameters so the dragging preview can draw it. The method
        /// returns null when the user cancels at step 0 or when neither point lies inside the draw
        /// region.
        /// </summary>
        public HB_Segment pickStuetze(HB_GeoStuetze.Stuetzentyp typ, bool pickByValues, ref double breite, ref double laenge, ref double durchmesser)
        {
            HB_Segment pickedStuetzenSegment = new HB_Segment();
            HB_Geschoss currentGeschoss = _HBData.GetActualGeschoss();

            // The counter and temporary objects are reset here because they are static state that
            // a previous column pick may have left behind.
            HB_DraggingMethods._ActionCount = 0;
            HB_DraggingMethods._TempStuetze = new HB_Bauteil();
            HB_DraggingMethods._TempGeoStuetze = new HB_GeoStuetze();
            HB_DraggingMethods._TempGeoStuetze._Typ = typ;
            HB_DraggingMethods._TempGeoStuetze._Width = breite;
            HB_DraggingMethods._TempGeoStuetze._Length = laenge;
            HB_DraggingMethods._TempGeoStuetze._Diameter = durchmesser;
            HB_DraggingMethods._PickByValues = pickByValues;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.SetDraggingFunction(HB_DraggingMethods.CallDraggingPickStuetze);
            InputKind result;

            do
            {
                if (HB_DraggingMethods._ActionCount == 0)
                {
                    GC.DisplayText("Wählen Sie jetzt (mit der Maus) den Einfügepunkt der Stütze aus.");
                }
                else
                {
                    GC.DisplayText("Wählen Sie jetzt eine zweite Mausposition entsprechend der Bemaßung aus.");
                }

                GC.AddSelectionByType(typeof(InterfacePointBase));
                result = GC.InputCoordAndSelect();
                // This offset places the provisional end point: the width for angular columns and
                // half the diameter for round ones (for example, diameter 0.4 puts the end 0.2 to
                // the right of the start).
                double selectedWidth = HB_DraggingMethods._TempGeoStuetze._Width;
                if (HB_DraggingMethods._TempGeoStuetze._Typ == HB_GeoStuetze.Stuetzentyp.rund)
                {
                    selectedWidth = HB_DraggingMethods._TempGeoStuetze._Diameter / 2;
                }

                if (result == InputKind.InputCoord)
                {
                    double selectedCoordX = GC.SelectedCoordX;
                    double selectedCoordY = GC.SelectedCoordY;
                    if (HB_DraggingMethods._ActionCount == 0)
                    {
                        pickedStuetzenSegment._StartPoint = new GeoPoint3D(selectedCoordX, selectedCoordY, 0.0);
                        pickedStuetzenSegment._EndPoint = new GeoPoint3D(selectedCoordX + selectedWidth, selectedCoordY, 0.0);

                        // A round column with given values is fully defined by its centre, so
                        // placement ends after this first click.
                        if (pickByValues && typ == HB_GeoStuetze.Stuetzentyp.rund)
                        {
                            break;
                        }

                        HB_DraggingMethods._ActionCount++;
                    }
                    else if (HB_DraggingMethods._ActionCount == 1)
                    {
                        pickedStuetzenSegment._EndPoint = new GeoPoint3D(selectedCoordX, selectedCoordY, 0.0);

                        bool isInPolygon = false;

                        // The draw region of _ActGeschoss is used, and accepting the segment needs
                        // only one of its two points inside or on it.
                        CommonDataNamedLine drawRegion = _HBData._ActGeschoss.GetDrawRegion();

                        if (GeoToolHB.isPointInsideOrOnPolyline(drawRegion, pickedStuetzenSegment._StartPoint, 0.0))
                        {
                            isInPolygon = true;
                        }
                        if (GeoToolHB.isPointInsideOrOnPolyline(drawRegion, pickedStuetzenSegment._EndPoint, 0.0))
                        {
                            isInPolygon = true;
                        }

                        if (isInPolygon)
                        {
                            double distance = GeoTool.Get().PointDistance(pickedStuetzenSegment._StartPoint, pickedStuetzenSegment._EndPoint);
                            // Identical points would give a zero-length segment; the end is moved
                            // 0.0001 along x to keep a direction (clicking (2,3) twice gives end
                            // (2.0001,3)).
                            if (distance == 0.0)
                            {
                                distance = 0.0001;
                                pickedStuetzenSegment._EndPoint = new GeoPoint3D(selectedCoordX + distance, selectedCoordY, 0.0);
                            }

                            if (pickByValues)
                            {
                                break;
                            }

                            if (typ == HB_GeoStuetze.Stuetzentyp.rund)
                            {
                                break;
                            }

                            HB_DraggingMethods._ActionCount++;
                        }
                        else
                        {                            
                            pickedStuetzenSegment = null;
                            // Both points lie outside, so the pick is abandoned with null.
                            OpenErrorMessage("Die Form der zu zeichnenden Wand muss im ausgewählten Geschoss liegen!");
                            break;
                        }
                    }
                    else
                    {
                        // A third input only ends the loop; its coordinates are not stored in the
                        // segment.
                        break;
                    }

                    // Skips the selection branch below, which would otherwise treat this
                    // coordinate result as a cancel.
                    continue;
                }

                // Mirrors the coordinate branch but takes its position from the selected point
                // object.
                if (result == InputKind.InputSelect)
                {
                    InterfacePointBase selectedObject = (InterfacePointBase)GC.SelectedObject;
                    if (HB_DraggingMethods._ActionCount == 0)
                    {
                        pickedStuetzenSegment._StartPoint = new GeoPoint3D(selectedObject.X, selectedObject.Y, 0.0);
                        pickedStuetzenSegment._EndPoint = new GeoPoint3D(selectedObject.X + selectedWidth, selectedObject.Y, 0.0);

                        if (pickByValues && typ == HB_GeoStuetze.Stuetzentyp.rund)
                        {
                            break;
                        }


                        HB_DraggingMethods._ActionCount++;
                    }
                    else if (HB_DraggingMethods._ActionCount == 1)
                    {
                        pickedStuetzenSegment._EndPoint = new GeoPoint3D(selectedObject.X, selectedObject.Y, 0.0);

                        bool isInPolygon = false;

                        CommonDataNamedLine drawRegion = _HBData._ActGeschoss.GetDrawRegion();

                        if (GeoToolHB.isPointInsideOrOnPolyline(drawRegion, pickedStuetzenSegment._StartPoint, 0.0))
                        {
                            isInPolygon = true;
                        }
                        if (GeoToolHB.isPointInsideOrOnPolyline(drawRegion, pickedStuetzenSegment._EndPoint, 0.0))
                        {
                            isInPolygon = true;
                        }

                        if (isInPolygon)
                        {
                            double distance = GeoTool.Get().PointDistance(pickedStuetzenSegment._StartPoint, pickedStuetzenSegment._EndPoint);
                            if (distance == 0.0)
                            {
                                distance = 0.0001;
                                pickedStuetzenSegment._EndPoint = new GeoPoint3D(selectedObject.X + distance, selectedObject.Y, 0.0);
                            }

                            if (pickByValues)
                            {
                                break;
                            }

                            if (typ == HB_GeoStuetze.Stuetzentyp.rund)
                            {
                                break;
                            }

                            HB_DraggingMethods._ActionCount++;
                        }
                        else
                        {
                            pickedStuetzenSegment = null;
                            OpenErrorMessage("Die Form der zu zeichnenden Wand muss im ausgewählten Geschoss liegen!");
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    // Cancelling before the first point returns null, while cancelling later keeps
                    // the segment defined so far.
                    if (HB_DraggingMethods._ActionCount == 0)
                    {
                        pickedStuetzenSegment = null;
                    }
                    break;
                }
            }
            while (true);

            if (pickedStuetzenSegment != null)
            {
                // The ref parameters are written back from the temporary column only when a
                // segment is returned; on null they keep their input values.
                breite = HB_DraggingMethods._TempGeoStuetze._Width;
                laenge = HB_DraggingMethods._TempGeoStuetze._Length;
                durchmesser = HB_DraggingMethods._TempGeoStuetze._Diameter;

                // If the start point lies outside the active storey, the storey containing it is
                // looked up. If none is found, the segment keeps no parent link.
                if (!currentGeschoss.isPointInside(pickedStuetzenSegment._StartPoint))
                {
                    currentGeschoss = getGeschossByPoint(pickedStuetzenSegment._StartPoint);
                }

                if (currentGeschoss != null)
                {
                    pickedStuetzenSegment._ParentLink = new HB_GuidParent(currentGeschoss._MyID);
                }
            }

            GC.CloseContextOnly();


            return pickedStuetzenSegment;
        }

        /// <summary>
        /// Single selection restricted to HB_DachLine; returns null without a selection.
        /// </summary>
        public HB_DachLine pickDachLine()
        {
            HB_DachLine pickedDachLine = null;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.DisplayText("Wählen Sie jetzt die Dachlinie aus, der die neue Windrichtung bzw. das Bauteil zugewiesen werden soll!");
            GC.AddSelectionByType(typeof(HB_DachLine));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                pickedDachLine = (HB_DachLine)GC.SelectedObject;
            }
            GC.CloseContextOnly();


            return pickedDachLine;
        }

        /// <summary>
        /// Single selection restricted to HB_Raum; returns null without a selection.
        /// </summary>
        public HB_Raum pickRaum()
        {
            HB_Raum pickedRaum = null;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.DisplayText("Wählen Sie jetzt den zu veränderten Raum aus!");
            GC.AddSelectionByType(typeof(HB_Raum));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                pickedRaum = (HB_Raum)GC.SelectedObject;
            }
            GC.CloseContextOnly();


            return pickedRaum;
        }

        /// <summary>
        /// Convenience overload that always performs the full two-step placement (justSetPosition
        /// false).
        /// </summary>
        public bool pickAussparungPosition(HB_Bauteil wand, HB_Aussparung aussparung, bool norm = false)
        {
            return pickAussparungPosition(wand, aussparung, norm, false);
        }

        /// <summary>
        /// Interactively positions an opening on a wall. It returns true when placement is
        /// confirmed and false on cancel or any other input. The wall axis, adjusted by the wall's
        /// offsets, is written to _CurrentLine, and the wall, opening and norm flag are stored for
        /// the dragging callback. Normally the first input (coordinate or point selection) advances
        /// to choosing the orientation, and the second input confirms. With justSetPosition, the
        /// first input already confirms.
        /// </summary>
        public bool pickAussparungPosition(HB_Bauteil wand, HB_Aussparung aussparung, bool norm, bool justSetPosition)
        {
            bool retBool = false;

            HB_GeoBase aussparungGeoBase = aussparung.GetGeoObject();


            HB_GeoWand wallOfCurrentAussparung = (HB_GeoWand)wand.GetGeoObject();
            GeoLine wandSegment = new GeoLine(wand._StartPoint, wand._EndPoint);            

            // The two ChangeLength arguments come from the wall's offsets. For example, a 5 m axis
            // with _StartOffsetX 0.2 and _EndOffsetXInclusiveWidth 5.3 gives -0.2 and 0.3.
            double oldWandLenght = GeoTool.Get().PointDistance(wand._StartPoint, wand._EndPoint);
            double newWandLenght = wallOfCurrentAussparung._EndOffsetXInclusiveWidth - oldWandLenght;
            double offsetToStartPointFaktor = wallOfCurrentAussparung._StartOffsetX * -1;

            wandSegment.ChangeLength(offsetToStartPointFaktor, newWandLenght);

            // The callback reads the opening's guide line from the shared _CurrentLine, so it is
            // rebuilt from the adjusted axis before the context starts.
            HB_DraggingMethods._CurrentLine.Clear();
            HB_DraggingMethods._CurrentLine.AddVertex(wandSegment.SP.X, wandSegment.SP.Y, 0.0);
            HB_DraggingMethods._CurrentLine.AddVertex(wandSegment.EP.X, wandSegment.EP.Y, 0.0);

            HB_DraggingMethods._ActionCount = 0;
            HB_DraggingMethods._CurrentGeoWand = wallOfCurrentAussparung;
            HB_DraggingMethods._CurrentAussparung = aussparung;
            HB_DraggingMethods._Norm = norm;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.SetDraggingFunction(HB_DraggingMethods.CallDraggingPickAussparung);
            InputKind result;
            do
            {
                string prompt = "Ziel wählen.";
                // "Fenster" remains the label for any opening type other than the three checked
                // below.
                string obj = "Fenster";

                if (HB_DraggingMethods._ActionCount != 0)
                {
                    prompt = "Ausrichtung wählen.";
                }
                // This prompt overrides both step prompts when only the position is being chosen.
                if (justSetPosition)
                {
                    prompt = "Position der Aussparung kann nun für das Verschieben bzw. Drehen ausgewählt werden!";
                }

                if (aussparungGeoBase is HB_GeoFenster)
                {
                    obj = "Fenster";
                }
                else if (aussparungGeoBase is HB_GeoTuer)
                {
                    obj = "Tür";
                }
                else if (aussparungGeoBase is HB_GeoDurchbruch)
                {
                    obj = "Durchbruch";
                }

                GC.DisplayText("Öffnung platzieren: " + prompt + " (" + obj + ") Evtl. Höhe korrigieren (z) und mit (n) bestätigen.");
                GC.AddSelectionByType(typeof(InterfacePointBase));
                result = GC.InputCoordAndSelect();
                if (result == InputKind.InputSelect)
                {
                    if (HB_DraggingMethods._ActionCount == 0)
                    {
                        // justSetPosition: ist vorgesehen, die Aussparung nur für das Skalieren verwendet werden soll
                        //                  damit würde ein Objekt bereits auf der ersten Wand anstatt der gewünschten angelegt werden.

                        if (!justSetPosition)
                        {
                            // The first selection only advances to the orientation step, unless
                            // justSetPosition is set.
                            HB_DraggingMethods._ActionCount++;
                            continue;
                        }

                        retBool = true;
                        break;
                    }

                    retBool = true;
                    break;
                }

                // Anything other than a coordinate or a selection ends with retBool still false.
                if (result != InputKind.InputCoord)
                {
                    break;
                }
                else
                {
                    if (HB_DraggingMethods._ActionCount == 0)
                    {
                        if (justSetPosition)
                        {
                            retBool = true;
                            break;
                        }

                        HB_DraggingMethods._ActionCount++;
                        continue;
                    }

                    retBool = true;
                    break;
                }
            } while (result != InputKind.InputCanceled);

            GC.CloseContextOnly();


            return retBool;
        }

        #endregion

        /// <summary>
        /// Selection is restricted to the couple-object type and further filtered by
        /// CheckGMCoupleObjectSelection. The loop repeats until the selected object is a
        /// garvotor_interface_gmObjectBase or the user stops selecting; in the latter case it
        /// returns null.
        /// </summary>
        public garvotor_interface_gmObjectBase SelectCoupleGMObject()
        {
            garvotor_interface_gmObjectBase pickedCoupleObject = null;
            GC = GeoToolHB.CreateInteractiveContext();
            GC.DisplayText("Wählen Sie jetzt ein 3D-System mit Zielsystem aus!");
            GC.AddSelectionByType(typeof(garvotor_interface_DA11_childCoupleObject));
            GC.SetSelectionDelegate(HB_DraggingMethods.CheckGMCoupleObjectSelection);
            do
            {
                if (GC.SelectObject() == InputKind.InputSelect)
                {
                    object result = GC.SelectedObject;

                    if (result is garvotor_interface_gmObjectBase)
                    {
                        pickedCoupleObject = (garvotor_interface_gmObjectBase)GC.SelectedObject;
                        break;
                    }
                }
                else
                {
                    break;
                }
            } while (pickedCoupleObject == null);
            GC.CloseContextOnly();

            return pickedCoupleObject;
        }

        /// <summary>
        /// Closes the context held in GC, that is, the one created by the most recent pick; the
        /// null check covers the case where no pick has run yet.
        /// </summary>
        public void CloseFunctions()
        {
            if(GC != null) GC.CloseContextOnly();
        }

        #region Dynamischer Querschnitt
        /// <summary>
        /// Redraws GL as a sample cross-section of the layer definition. The layers are added in
        /// the order IF_GetSchichten returns them, before the station is calculated for the
        /// definition's width, and drawn in dark blue. Red and adaptive modes off are then set for
        /// whatever is added to GL afterwards.
        /// </summary>
        public void drawSampleLayerDef(localDisplayList GL, garvotor_interface_oberbauten3D_oberbau layerDef)
        {
            GL.Clear();
            GL.AddColorDef(System.Drawing.Color.DarkBlue);

            VolumeLayerTool layerTool = new VolumeLayerTool();
            foreach (garvotor_interface_oberbauten3D_schicht schicht in layerDef.IF_GetSchichten())
            {
                layerTool.AddLayer(schicht);
            }
            layerTool.CalculateSampleStation(layerDef.IF_GetBreite());
            layerTool.DrawSampleStation(GL, 0.001, 0);

            GL.AddColorDef(System.Drawing.Color.Red);
            GL.AddAdaptiveModesOff();
        }
        #endregion

        /// <summary>
        /// Finds selectedObject in the list and returns a neighbour, preferring the following
        /// entry, then the preceding one, or null if there is none. When selectedObject is a Guid,
        /// every element is cast to HB_Guid and matched by the string form of _InternalGuid; this
        /// branch takes the direct neighbours without skipping anything. Otherwise elements are
        /// matched by reference, and openings whose geo object is HB_GeoSturz are skipped. For
        /// example, in [A, S1, S2, B], B gives A.
        /// </summary>
        public object getNextObjectInList(object selectedObject, IList list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (selectedObject is Guid)
                {
                    if (((HB_Guid)list[i])._InternalGuid.ToString() == selectedObject.ToString())
                    {
                        // For the last element this falls back to the previous one; a one-element
                        // list gives null.
                        if ((i + 1) < list.Count)
                        {
                            return list[i + 1];
                        }
                        else if ((i - 1) >= 0)
                        {
                            return list[i - 1];
                        }
                        return null;
                    }
                }
                else
                {
                    // == on object compares references, so a boxed value equal in content would
                    // not match.
                    if (list[i] == selectedObject)
                    {
                        object nextNonSturzCandidate = getNextObjectInListRecursively(i + 1, list);

                        if(nextNonSturzCandidate != null)
                        {
                            return nextNonSturzCandidate;
                        }

                        object previousNonSturzCandidate = getPreviousObjectInListRecursively(i - 1, list);

                        if (previousNonSturzCandidate != null)
                        {
                            return previousNonSturzCandidate;
                        }

                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry from index onwards that is not a Sturz opening, or null past the
        /// end. The recursion depth equals the number of consecutive Sturz entries.
        /// </summary>
        private object getNextObjectInListRecursively(int index, IList list)
        {
            if (index < list.Count)
            {
                if (list[index] is HB_Aussparung)
                {
                    if (((HB_Aussparung)list[index]).GetGeoObject() is HB_GeoSturz)
                    {
                        return getNextObjectInListRecursively(index + 1, list);
                    }
                }
                return list[index];              
            }
            return null;
        }

        /// <summary>
        /// Backward counterpart: returns the nearest entry at or before index that is not a Sturz
        /// opening, or null below index 0.
        /// </summary>
        private object getPreviousObjectInListRecursively(int index, IList list)
        {
            if (index >= 0)
            {
                if (list[index] is HB_Aussparung)
                {
                    if (((HB_Aussparung)list[index]).GetGeoObject() is HB_GeoSturz)
                    {
                        return getPreviousObjectInListRecursively(index - 1, list);
                    }
                }
                return list[index];
            }
            return null;
        }

        #region Raumzuweisung manuell
        /// <summary>
        /// Adds the wall's ID to the wall list of every room on the floor that isWallAdjacent
        /// reports as adjacent, skipping wallRoom. A null wallRoom excludes no room. A null floor
        /// does nothing.
        /// </summary>
        public void LinkWallWithRooms(HB_Geschoss floor, HB_Bauteil wall, HB_Raum wallRoom = null)
        {
            if (floor == null) { return; }

            foreach (HB_Raum room in getAllRoomsAtFloor(floor))
            {
                if (wallRoom != room)
                {
                    HB_GeoRaum myGeoRoom = (HB_GeoRaum)room.GetGeoObject();

                    if (isWallAdjacent(wall, room, myGeoRoom))
                    {
                        room._WandList.AddGuid(wall._MyID);
                    }
                }
            }
        }
        #endregion
    }
}
