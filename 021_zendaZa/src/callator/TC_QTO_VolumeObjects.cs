/*
 * Turns groups of stored 3D volume objects into quantity-takeoff entries, and measures profile
 * lengths from their triangle meshes. D11_ExportGroupLen walks each container and reads the QTO
 * rule and component type of the container's first item. For every length position and count
 * position in that rule it adds one entry, built either as Formula 91 text through exportD11 or as
 * an F00 item list, depending on UseFormula91. Length entries rely on getLenghtMillimeter, which
 * keeps upward-facing triangles, narrows them to the largest group at one height, builds their
 * hull and measures its longest edge. prepareQTO separately copies the area sums and REB values of
 * an extended triangulation container into a print buffer.
 */
using valtenia.VectorGeometry;
using drareTra;
using zendaZa;
using solsaBex;
using solvino;
using solvino.zalroRia;
using selneVo;
using fennoNor;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace callator
{
    /// <summary>
    /// Treat VolumeObjects - create QTO-Formulas 91 or F00
    /// </summary>
    public static class TC_QTO_VolumeObjects
    {
        /// <summary>
        /// Unit +Z vector shared by every call; triangles whose normal lies within the 89° limit of
        /// it count as top-facing in getLenghtMillimeter.
        /// </summary>
        private static Vector3d referenceVector = new Vector3d(0, 0, 1);

        /// <summary>
        /// Builds a List of quantify-Elements (one Element per formula)
        /// </summary>
        /// <param name="containerList"></param>
        /// <param name="qtoList"></param>
        public static void D11_ExportGroupLen(List<IVolumeObjectStorageItemContainer> containerList, out List<mengenObj> qtoList)
        {
            // qtoList is always created, so an empty containerList yields an empty list rather
            // than null. Entries are appended in container order, with length positions before
            // count positions.
            qtoList = new List<mengenObj>();
            if (containerList.Count > 0)
            {
                string name = "Profile ";
                clsCalculationLink cL = new clsCalculationLink();

                List<VolumeObject3DStorageItem> itemList = null;
                ComponentQtoRule actRule = null;
                lvPosition actPos = null;
                garvotor_ComponentType compType = null;

                foreach (var item in containerList)
                {
                    itemList = item.Values.ToList();
                    name = "Profile " + item.Name;
                    // The rule and component type come only from the first item, and each builder
                    // then checks the other items against that type, so every container is
                    // expected to hold at least one item.
                    actRule = itemList[0].GetQtoRule();
                    compType = itemList[0].ComponentType;

                    // Containers whose first item has no rule add no entries and log no error.
                    if (actRule != null)
                    {
                        foreach (var oz in actRule.LengthOZ)
                        {
                            // A fresh lvPosition is made for each position number, so a rule with
                            // two LengthOZ values yields two length entries over the same items.
                            actPos = new lvPosition(oz);
                            qtoList.AddRange(createSingleLenGroup(actRule, compType, itemList, name, actPos, cL));
                        }
                        foreach (var oz in actRule.CountOZ)
                        {
                            actPos = new lvPosition(oz);
                            qtoList.AddRange(createSingleCountGroup(actRule, compType, itemList, name, actPos, cL));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one entry for one position by grouping items by their measured length in whole
        /// millimetres and counting the pieces per length. The first item of a different component
        /// type logs an error and ends the pass, so it and every later item are left out of the
        /// sums. Items measuring 0 mm are logged, tagged with a D11-export-problem property and
        /// also left out.
        /// </summary>
        private static List<mengenObj> createSingleLenGroup(ComponentQtoRule actRule, garvotor_ComponentType compType, List<VolumeObject3DStorageItem> itemList, string name, lvPosition position, clsCalculationLink cL)
        {
            string describe = "";
            //Durchlauf 1 - Nur die Längen sammeln
            List<mengenObj> qtoList = new List<mengenObj>();
            // The key is the length in mm and the value is the piece count; for example, lengths
            // 2500, 2500 and 1200 give {2500:2, 1200:1}. Terms later follow the dictionary's
            // enumeration order.
            Dictionary<int, int> _lenDic = new Dictionary<int, int>();
            int length = 0;
            foreach (var item in itemList)
            {
                if (!item.ComponentType.Equals(compType))
                {
                    exportD11._Instance.addError("found an other component-type as the first of the group", item.Name);
                    break; //falscher ComponetType innerhalb einer Gruppe -> error
                }
                length = getLenghtMillimeter(item.VolumeObject3D._Container);
                // length is an int, so this test passes for 1 mm and more. A 0, which is returned
                // when no single hull was found, goes to the error branch.
                if (length > 0.001) //länger als 1mm
                {
                    if (_lenDic.ContainsKey(length))
                    {
                        _lenDic[length]++;
                    }
                    else {
                        _lenDic.Add(length, 1);
                    }
                }
                else
                {
                    exportD11._Instance.addError(item.VolumeObject3D._Name + ": length of item is 0", name);
                    item.VolumeObject3D.Properties.Get().ListOfProperties.Add(new PropertyString("D11-export-problem", "Length-Geometry has 0", "", true, true));
                }
            }
            //Durchlauf 2 - Formel aufstellen
            if (actRule.UseFormula91)
            {
                //Formel91
                //Summe aus allen Stück*Längen
                int counter = 0;
                foreach (var item in _lenDic)
                {
                    if (counter > 0)
                    {
                        describe += "+";
                    }
                    // Each term is count*metres. For example, 3 pieces of 2500 mm and 1 of 1200 mm
                    // give terms like 3*2.5 and 1*1.2, with the exact digits set by
                    // garvotorFormat.
                    describe += item.Value.ToString() + "*" + garvotorFormat.format(item.Key / 1000d, 3);
                    counter++;
                }
                // ",-" closes the Formula 91 text after the last term; with an empty dictionary
                // the text is only ",-".
                describe += ",-";

                qtoList.Add(exportD11._Instance.createFormula91(describe, "Profile", name, "", position, cL, true));
            }
            else {
                //Formel0-format
                List<formula0Item> formulaItemList = new List<formula0Item>();
                formula0Item actItem = null;
                double length1000 = 0;

                foreach (var item in _lenDic)
                {
                    // Dividing by 1000d keeps the fraction, so 1250 mm becomes 1.25 m rather than
                    // 1.
                    length1000 = item.Key / 1000d;
                    actItem = new formula0Item();
                    actItem.val1 = item.Value;
                    actItem.RZ1 = '*';
                    actItem.val2 = length1000;
                    formulaItemList.Add(actItem);
                }

                // The F00 entry holds one count*length item per distinct length, in metres,
                // without text formatting.
                qtoList.Add(new formulaObjF00(position, name, formulaItemList));
            }
            return qtoList;
        }

        /// <summary>
        /// export items to count formula
        /// </summary>
        /// <param name="actRule"></param>
        /// <param name="compType"></param>
        /// <param name="itemList"></param>
        /// <param name="name"></param>
        /// <param name="position"></param>
        /// <param name="cL"></param>
        /// <returns></returns>
        private static List<mengenObj> createSingleCountGroup(ComponentQtoRule actRule, garvotor_ComponentType compType, List<VolumeObject3DStorageItem> itemList, string name, lvPosition position, clsCalculationLink cL)
        {
            // The component-type check here only logs the first mismatch; unlike the length
            // builder, the count still uses itemList.Count, which includes mismatching items.
            string describe = "";
            List<mengenObj> qtoList = new List<mengenObj>();

            //Prüfen ob alle Elemente den ComponentType der Gruppe haben
            foreach (var item in itemList)
            {
                if (!item.ComponentType.Equals(compType))
                {
                    exportD11._Instance.addError("found an other component-type as the first of the group", item.Name);
                    break; //falscher ComponetType innerhalb einer Gruppe -> error
                }
            }

            if (actRule.UseFormula91)
            {
                // For example, 7 items give "7,-" with the unit "Stk".
                describe = itemList.Count.ToString() + ",-";

                //Formel91
                qtoList.Add(exportD11._Instance.createFormula91(describe, "Stk", name, "", position, cL, true));
            }
            else
            {
                List<formula0Item> formulaItemList = new List<formula0Item>();
                // Only val1 is set, with no operator or second value, so the F00 entry is a plain
                // piece count.
                formula0Item actItem = new formula0Item();
                actItem.val1 = itemList.Count;
                formulaItemList.Add(actItem);

                qtoList.Add(new formulaObjF00(position, name, formulaItemList));
            }
            return qtoList;
        }

        #region print QTO-Informations
        /// <summary>
        /// Appends one print item per quantity-map entry, holding the summed 3D area of that
        /// entry's triangles and its quantity type. Items already in pBuffer.ItemList are kept, so
        /// repeated calls add further items. The method then creates the REB container if it is
        /// missing and overwrites its formula number and four values from tC.
        /// </summary>
        public static void prepareQTO(TriangulationContainerExtended tC, ref printBuffer pBuffer)
        {
            //Aggregiere die Flächengrößen - "Area-Müll" in den buffer
            printBufferItem actPrintBufferItem = null;
            foreach (var item in tC.GetTriangleQtyMap())
            {
                actPrintBufferItem = new printBufferItem();
                actPrintBufferItem.name = item.Key.GetDescription();
                actPrintBufferItem.value = drareTra.TriangleExtension.CalculateArea3D(item.Value);
                actPrintBufferItem.vDef = item.Key.ToQuantityType();

                pBuffer.ItemList.Add(actPrintBufferItem);
            }

            if (pBuffer.rebCont == null)
            {
                pBuffer.rebCont = new RebContainer();
            }
            pBuffer.rebCont.Formula = tC.GetFormulaNr(91);
            pBuffer.rebCont.val1 = tC.REB_Val1;
            pBuffer.rebCont.val2 = tC.REB_Val2;
            pBuffer.rebCont.val3 = tC.REB_Val3;
            pBuffer.rebCont.val4 = tC.REB_Val4;
        }
        #endregion

        #region geometrie handling

        /// <summary>
        /// Stellt sicher, dass der Container ein erweiterter Container ist
        /// </summary>
        /// <param name="v3D">muss ein 3D-Objekt mit tri-Container sein</param>
        /// <returns>true - when extension was created</returns>
        public static bool TestOrCreateExtendedContainer(ref VolumeObject3D v3D)
        {
            // Both branches return true, so the result does not show whether an extension was
            // created. The else branch calls AssureExtendedTriangulation and does not use the
            // returned container.
            if (v3D._Container is TriangulationContainerExtended)
            {
                //container ist schon extendet - alles OK
                return true;
            }
            else {
                //create ex. Container
                TriangulationContainerExtended extCont = v3D.AssureExtendedTriangulation();
                return true;
            }
        }


        /// <summary>
        /// Berechnet die Länge eines Profils aus der Geometrie
        /// </summary>
        /// <returns></returns>
        public static int getLenghtMillimeter(TriangulationContainer tC)
        {
            // The length is the longest measured hull edge of the largest flat top surface,
            // truncated to whole millimetres; for example, 2.4996 m gives 2499. When the top
            // surface does not form exactly one hull, lengthMeter stays 0 and 0 is returned.
            double lengthMeter = 0;
            Vector3d actNormal = null;
            double maxAngle = 1.5533430342749535; //angle 89° in Bogenmaß

            TriangleGroupExtended mainSurface = new TriangleGroupExtended("test", TriangleGroupQuantityTypes.Top);
            foreach (var actTriangle in tC.GetCompleteTriangleList())
            {
                // The normal is normalized before the angle test. Only triangles less than 89°
                // from +Z are kept, so vertical walls and downward faces are dropped.
                actNormal = actTriangle.NormalVector.Normalize();
                if (Vector3d.Angle(referenceVector, actNormal) < maxAngle)
                {
                    mainSurface.AddTriangle(actTriangle);
                }
            }

            //find biggest plane surface
            FilterMainGroupsByZ(ref mainSurface);

            TriangulationNeighbourTool3D tool3D = new TriangulationNeighbourTool3D();
            tool3D.SetData(mainSurface);
            tool3D.CalculateHulls();

            // Any hull count other than one leaves lengthMeter at 0, which the length builder
            // reports as a zero-length error.
            if (tool3D.OwnHullData.ListOfHulls.Count == 1)
            {
                //es gibt genau eine Hülle also ist die Geometrie OK
                findMinEdgeLength(tool3D.OwnHullData.ListOfHulls[0], out lengthMeter);
            }
            // The cast truncates toward zero instead of rounding.
            return (int)(lengthMeter * 1000);
        }

        /// <summary>
        /// Suchen in der Geometrie welche Gleichen z-Punkte der normale auf der Dreiecksfläche liegen und erhalten den GroupContainer mit der größten Fläche.
        /// </summary>
        /// <param name="actTrigroup"></param>
        public static void FilterMainGroupsByZ(ref TriangleGroupExtended actTrigroup)
        {
            //Bearbeitungsstation 1 - Trennung der Dreiecke nach z-Normal-Ebene ausführen
            List<triContainer> containerList = new List<triContainer>();
            triContainer actCont;
            foreach (var item in actTrigroup.Triangles)
            {
                actCont = new triContainer();
                actCont.internalTri = item;
                // z_Normal receives the Z coordinate of the triangle's first vertex, not a normal
                // component, so triangles are grouped by the height of one corner.
                actCont.z_Normal = item.Vertex1.Z;
                containerList.Add(actCont);
            }

            //Bearbeitungsstation 2 - Gruppierung der z-Normal-Betimmten Dreiecke
            var triGroupContainer = from c in containerList
                                    group c by Math.Round(c.z_Normal, 2);

            // The grouping key is rounded to two decimals, so 0.296 and 0.304 both fall in group
            // 0.3 while 0.294 goes to 0.29.
            TriangleGroup biggestGroup = GetBigestArea(triGroupContainer);
            // The group is cleared before adding, so only the chosen triangles remain in place.
            // With no triangles coming in, the group stays empty and getLenghtMillimeter finds no
            // single hull.
            actTrigroup.Clear();
            if (biggestGroup != null)
            {
                actTrigroup.AddTriangles(biggestGroup.Triangles);
            }
        }

        /// <summary>
        /// Analysiert eine übergebene Group mit Subgruppen
        /// </summary>
        private static TriangleGroup GetBigestArea(IEnumerable<IGrouping<double, triContainer>> triGroupContainer)
        {
            List<triGroupPlane> GroupList = new List<triGroupPlane>();

            triGroupPlane groupPlane;
            TriangleGroup triGr;
            // One triGroupPlane is built per rounded-height group, holding a new TriangleGroup
            // with that group's triangles.
            foreach (var Group in triGroupContainer)
            {
                groupPlane = new triGroupPlane();
                triGr = new TriangleGroup();
                foreach (var item in Group)
                {
                    triGr.AddTriangle(item.internalTri);
                }
                groupPlane.triGroup = triGr;

                GroupList.Add(groupPlane);
            }

            // Sort uses triGroupPlane's own comparison and the last element is taken, so which
            // group wins depends on that ordering. With no groups, null is returned.
            if (GroupList.Count > 0)
            {
                //sort content 
                GroupList.Sort();

                //Gruppe mit der größten Fläche erhalten
                return GroupList.Last().triGroup;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Berechnet einen Abstandswert
        /// </summary>
        /// <param name="hull"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        static private double findMinEdgeLength(TriangulationNeighbourTool3D.HullData hull, out double maxLength)
        {
            // Returns the shortest measured edge and passes the longest through maxLength;
            // getLenghtMillimeter uses only maxLength.
            double lenght_min = double.MaxValue;
            maxLength = double.MinValue;
            double actLength = 0;

            // Only consecutive point pairs from (0,1) up to (Count-3, Count-2) are measured; for
            // example, 5 hull points give the pairs (0,1), (1,2) and (2,3). With fewer than three
            // points nothing is measured, which leaves maxLength at double.MinValue and the return
            // value at double.MaxValue.
            if (hull.HullPoints.Count > 0)
            {
                // get length of hull
                for (int i = 1; i < hull.HullPoints.Count - 1; i++)
                {
                    actLength = GeometrieManager.GeoTool.Get().PointDistance3D(hull.HullPoints[i - 1], hull.HullPoints[i]);
                    if (maxLength < actLength)
                    {
                        maxLength = actLength;
                    }
                    if (lenght_min > actLength)
                    {
                        lenght_min = actLength;
                    }
                }
            }

            return lenght_min;
        }
        #endregion
    }
}
