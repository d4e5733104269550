using ixderen;
using ixderen.Koerper3DFunctions;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using briraVik;
using torviVik;
using caltaBex;
using fennoNor;
using zalroRia;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;

namespace priteRia
{
    /// <summary>
    /// Static helpers for picking pavement geometry in the drawing view, orienting and cleaning
    /// lines, computing layer offsets and building pavements from stored volumes.
    /// </summary>
    public static class TC_Pavement3D
    {
        private static ToolMacroGatherer tool = new ToolMacroGatherer();
        private static List<ToolMacroGatherer.ToolClassLoadedMacro> files = null;

        /// <summary>
        /// Loaded once on first access and cached for the lifetime of the process; later changes to
        /// the standard path macros are not picked up.
        /// </summary>
        public static List<ToolMacroGatherer.ToolClassLoadedMacro> Macrofiles
        {
            get
            {
                if (priteRia.TC_Pavement3D.files == null)
                {
                    priteRia.TC_Pavement3D.files = priteRia.TC_Pavement3D.tool.GetLoadedStandardPathMacros();
                }
                return priteRia.TC_Pavement3D.files;
            }
        }

        public static GARVOTOR_errorList LocalErrorlist = new GARVOTOR_errorList();

        /// <summary>
        /// Returns the picked vertex, or null when the user does anything other than select a
        /// vertex. The context is closed on every path.
        /// </summary>
        public static CommonDataLineVertex pickPoint(string userInfoText)
        {
            graphicInteractiveContext context = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext(false);
            context.InitSelection();
            context.AddSelectionByType(typeof(CommonDataLineVertex));
            context.DisplayText(userInfoText);
            // InputCoordAndSelect also accepts a typed coordinate, but only a vertex selection
            // produces a result here.
            InputKind kind = context.InputCoordAndSelect();
            CommonDataLineVertex vert = null;
            if (kind == InputKind.InputSelect)
            {
                vert = (CommonDataLineVertex)context.SelectedObject;
            }
            context.CloseContextOnly();
            return vert;
        }

        /// <summary>
        /// user picks a closed polygon for use as border of a pavement
        /// </summary>
        /// <param name="userInfoText"></param>
        /// <returns>the polyline or null</returns>
        public static CommonDataNamedLine pickBorder(string userInfoText)
        {
            graphicInteractiveContext context = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext(false);
            context.InitSelection();
            context.AddSelectionByType(typeof(CommonDataNamedLine));
            context.DisplayText(userInfoText);
            InputKind kind = context.SelectObject();
            CommonDataNamedLine vert = null;
            if (kind == InputKind.InputSelect)
            {
                vert = (CommonDataNamedLine)context.SelectedObject;
            }
            context.CloseContextOnly();
            return vert;
        }
        
        /// <summary>
        /// IF pavement is untouched THEN user is asked for correct clockwise hole ELSE user can add a hole
        /// </summary>
        /// <param name="pavement">pavement iself (is changed if a hole is selected, if none no change)</param>
        /// <returns>true if a hole was found and all is well, false if user cancelled at any point</returns>
        public static bool PickHole(Pavement3D pavement)
        {
            string messageText = null;
            // A hole needs an existing outer border to lie inside, so the user is told to create
            // the pavement first.
            if (pavement.PavementSideDescription.BorderList.Count < 1)
            {
                garvotorMessageBox.ShowMessage(ClassLocalizer.TranslateFromClass("PickHolePavementFirst"), ClassLocalizer.TranslateFromClass("PickHoleHowToMakeHole"));
                return false;
            }

            graphicInteractiveContext context = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            context.AddSelectionByType(typeof(CommonDataNamedLine));
            context.DisplayText(ClassLocalizer.TranslateFromClass("PickHoleAddHelpText"));
            // Loops until a valid hole is added or the user leaves selection; leaving without a
            // valid hole still returns true.
            while (InputKind.InputSelect == context.SelectObject())
            {
                CommonDataNamedLine line = context.SelectedObject as CommonDataNamedLine;
                if (line == null)
                {
                    continue;
                }
                bool isValidHole = line.testClosedPolygon();
                // The orientation check runs only for a closed polygon; either check failing ends
                // the whole pick with false.
                isValidHole = isValidHole && line.isCounterClockwiseAndReverse(true);
                if (isValidHole==false)
                {
                    context.CloseContext();
                    return false;
                }
                if (line.hasOverHang(out messageText))
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage(messageText, ClassLocalizer.TranslateFromClass("PickHoleOverHanginMessage"));
                    isValidHole = false;
                }
                if (isValidHole)
                {
                    // Duplicate vertices are removed before the containment test so that it runs
                    // on the cleaned line.
                    bool success = line.RemoveDoubleVertices();
                    isValidHole = pavement.isValidHole(line);
                }
                if (isValidHole)
                {
                    // The new hole is checked against every existing hole and rejected at the
                    // first conflict.
                    foreach (PavementSideShape item in pavement.InnerBoderList)
                    {
                        isValidHole = pavement.isValidHole(line, item.BorderLine);
                        if (isValidHole == false)
                        {
                            break;
                        }
                    }
                }
                if (isValidHole)
                {
                    pavement.AddInnerBorderLine((CommonDataNamedLine)context.SelectedObject);
                    break;
                }
            }
            context.CloseContext();
            return true;
        }

        /// <summary>
        /// let choose a list of lines from commmon data
        /// </summary>
        /// <returns>a list of 1 or more lines (no need for closed line, sorted and rotated if needed)</returns>
        public static bool PickLines(out List<CommonDataNamedLine> lineList)
        {
            // A HashSet keeps a line picked twice from appearing twice. Lines with fewer than two
            // vertices are ignored.
            HashSet<CommonDataNamedLine> hs = new HashSet<CommonDataNamedLine>();
            graphicInteractiveContext context = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            context.AddSelectionByType(typeof(CommonDataNamedLine));
            context.DisplayText("PickLinesAddHelpText");
            while (InputKind.InputSelect == context.SelectObject())
            {
                CommonDataNamedLine line = context.SelectedObject as CommonDataNamedLine;
                if (line == null)
                {
                    continue;
                }

                if (line.VertexList.Count > 1)
                {
                    hs.Add(line);
                }

                context.DisplayText("PickLinesAddHelpText");
            }
            context.CloseContext();
            // HashSet enumeration order is not the picking order, so the sequence handed to
            // TestOrientation is not guaranteed to follow the user's clicks.
            lineList = hs.ToList();
            lineList = TestOrientation(lineList);
            foreach (var ll in lineList)
            {
                if (CleanLine(ll)==false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Asks before deleting the points found by findPointsToRemove. Only an explicit No aborts;
        /// any other answer deletes them.
        /// </summary>
        private static bool CleanLine(CommonDataNamedLine current) {  
            HashSet<int> toRemove = current.findPointsToRemove();
            if (toRemove.Count == 0)
            {
                return true; // nothing to do
            }
            DialogResult dr = garvotorMessageBox.ShowMessage(current.Name + "PavementTCCleanTheLine");
            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }
            current.deleteByIndex(toRemove);
            return true;
        }

        /// <summary>
        /// Chains lines end to start, then makes the combined ring counter-clockwise. Lines are
        /// reversed in place. A single line is returned untouched, even if clockwise.
        /// </summary>
        public static List<CommonDataNamedLine> TestOrientation(List<CommonDataNamedLine> listTotest)
        {
            if (listTotest.Count == 1)
            {
                return listTotest;
            }
            double lastDist = 0;
            string message = "";
            for (int i = 1; i < listTotest.Count; i++)
            {
                // Reverse the next line when its end is nearer the previous line's end than its
                // start is. For example, gaps of 5 to the start and 1 to the end cause a reverse.
                lastDist = GeoTool.Get().PointDistance(listTotest[i - 1].VertexList.Last(), listTotest[i].VertexList[0]);
                if (GeoTool.Get().PointDistance(listTotest[i - 1].VertexList.Last(), listTotest[i].VertexList.Last()) < lastDist)
                {
                    listTotest[i].Reverse();
                    message += "PavementTCReversedLine" + listTotest[i].Name + ClassLocalizer.EndLineToken + Environment.NewLine;
                }
            }
            // A temporary closed polygon made from all vertices in order, used only to test the
            // orientation of the whole chain.
            CommonDataNamedLine test = new CommonDataNamedLine();
            foreach (var item in listTotest)
            {
                foreach (var sub in item.VertexList)
                {
                    test.VertexList.Add(sub);
                }
            }
            test.Close();
            if (test.IsCounterClockwise() == false)
            {
                // Reversing every line and the list order keeps the chain connected while flipping
                // its direction.
                foreach (var item in listTotest)
                {
                    item.Reverse();
                }
                listTotest.Reverse();
                message += "PavementTCReverseLineGroup" + Environment.NewLine;
            }

            if (message != "")
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(message, "PavementTCReversedLinesHeader");
            }
            return listTotest;
        }

        
        /// <summary>
        /// translates the total thickness(RS + daempfung) to a 2d distance and changes the z coordinate
        /// </summary>
        /// <param name="thicknesTotal">input: RS + Daempfung</param>
        /// <param name="distTotal">input(! absolute value)</param>
        /// <param name="pavementSlope">input: the slope of the floor line</param>
        /// <param name="diffAngleFloor">input: the angle between the viertical point frim the floor and the outer bolder</param>
        /// <param name="deltaZ">out: the value for z - z onpoint for the floor line</param>
        /// <returns>the 2d distance</returns>
        public static double CalculatePointValues(double thicknesTotal, double distTotal, double pavementSlope, double diffAngleFloor, out double deltaZ)
        {
            double ad = Math.Atan(pavementSlope); // angle in rad of floor plate
            double dist2d = 0;

            // calculate the z value based on 90degrees between floorslope and needed 3d-points for the pavement
            if (Math.Abs(distTotal) > 0.001)
            {
                deltaZ = thicknesTotal * Math.Cos(ad);                                              // depth component perpenditcual to the floor, deltaZ
                dist2d = thicknesTotal * Math.Sin(ad);                                              // component in direction to the floor
                dist2d += distTotal * Math.Cos(ad);                                                 // is this componente2d (no slope) or 3d (floorslope*dist)
                // Stretches the distance along the floor to the border direction. The result grows
                // without bound as diffAngleFloor nears 90 degrees.
                dist2d /= Math.Abs(Math.Cos(diffAngleFloor));
                deltaZ -= distTotal * Math.Sin(ad);
            }
            else
            {
                deltaZ = thicknesTotal * Math.Cos(ad);
            }

            return dist2d;
        }

        /// <summary>
        /// generic method to group the current volume layers so that within a group the are all of the sametype
        /// </summary>
        /// <returns></returns>
        public static List<VolumeGroup> GetGroupList()
        {
            List<VolumeObject3DStorageItem> allitems = VolumeObjectStorage.Default.VolumeObjects.ToList();
            List<VolumeGroup> allgroups = new List<VolumeGroup>();
            VolumeGroup current = new VolumeGroup();
            allgroups.Add(current);
            IVolumeObjectItemGroup lastGroup = null;
            foreach (var item in allitems)
            {
                if (lastGroup == null)
                {
                    lastGroup = item.Group;
                    current.material = item.Material;
                    current.description = item.Group.Name;
                }
                else if (lastGroup != item.Group)
                {
                    lastGroup = item.Group;
                    current = new VolumeGroup { material = item.Material };
                    current.description = item.Group.Name;
                    allgroups.Add(current);
                }

                current.internalList.Add((VolumeObject3DStorageItem)item);
            }

            return allgroups;
        }

        public class VolumeGroup
        {
            public GARVOTORMaterial material;
            public string description = "";
            public List<VolumeObject3DStorageItem> internalList = new List<VolumeObject3DStorageItem>();

            public override string ToString()
            {
                if (material != null)
                {
                    return material._Bezeichnung;
                }

                return "pavementTCTC_NoMaterial";
            }
        }

        /// <summary>
        /// generic method to create a pavement from an list of persitent volumes/solids
        /// </summary>
        /// <param name="items">input: the volume items that make up the pavement s</param>
        /// <param name="layerDef">input: the connection to the layer definition</param>
        /// <param name="newPavement">output: the new pavement or null depending on the return value</param>
        /// <returns>true = new pavement created, false user error of something while trying</returns>
        public static bool CreateByPersistentVolumes(List<VolumeObject3DStorageItem> items, GARVOTOR_Oberbau layerDef, out Pavement3D newPavement)
        {
            newPavement = null;
            if (items.Count < 1)
            {
                return false;
            }

            CommonDataNamedLine newOuterBorder;
            // Only items[0] sets the name, so mixed materials are named after the first one.
            string lineGroupName = "pavementTCMaterialNameStart" + items[0].Material._Bezeichnung;
            if (GarvotorVariousFunctions.CreatePavementLineGroup(items, lineGroupName, out newOuterBorder, out string messageText) == false)
            {
                return false;
            }
            if (newOuterBorder == null)
            {
                return false;
            }
            newPavement = new Pavement3D();
            newPavement.LayerDef = layerDef;
            List<CommonDataNamedLine> forAdding = newOuterBorder.DeleteSegmentByAngle();
            //create new linegroup
            projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(lineGroupName).LineList.AddRange(forAdding);
            RefreshLineGroupUi();
            foreach (CommonDataNamedLine item in forAdding)
            {
                // Segments shorter than 0.002 are dropped before the border is added. This runs
                // after the lines are already in the group, so the stored lines are changed too.
                item.DeleteShortSegments(0.002);
                newPavement.PavementSideDescription.AddBorderLine(newPavement, item);
            }

            return true;
        }

        /// <summary>
        /// Reloads the line group UI and the project data nodes so the added lines become visible.
        /// </summary>
        public static void RefreshLineGroupUi()
        {
            projectManagermentUI._Instance.CallReloadLinegroup();
            CommonDataLineTool.UpdateProjectDataNodes();
        }
    }
}
