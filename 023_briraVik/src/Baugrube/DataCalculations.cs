/*
 * Turns a pit's polygons into terrain surfaces and a volume. CreateAllDGM is the core: it resets
 * each polygon's calculation state, then either groups polygons so that lower ones lying inside
 * higher ones are merged into one surface (CalcByCut false) or gives each visible top-level
 * polygon a surface of its own. CreateConstraintsByPolygon turns a polygon and its rings into
 * typed 3D lines in a PitHorizonData, a pit surface is made from each, the surfaces are united,
 * and optional derived horizons are added to the project with consecutive Kennziffer numbers. The
 * grouping state lives in the static calculationContainer and on the polygons (tempChildList,
 * isCut, isMain, myDGM), so the steps must run in the order CreateAllDGM uses. createVolume,
 * CreateInternalDGM and CalculateZByMainHorizon build on the same pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using System.Windows.Forms;
using solvino;
using solvino.zalroRia;
using zendaZa;
using zendaZa;
using zalroRia;
using briraVik;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using bridaVik;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;
using valtenia;
using lorlaZa;
using System.Threading;
using ixderen;
using talneRa;
using caltaBex;
using solsaBex;
using galnono;
using fennoNor;
using ObreDex;

namespace Baugrube
{
    public partial class Data
    {
        /// <summary>
        /// Computes the surfaces without single-pit views, takes the UrgelAusschnitt horizon as the
        /// upper surface and the Abtrag horizon as the lower one, and builds a volume between them.
        /// Those two types are only set when CreateAllDGM adds the complete result and the pit cut,
        /// which the flags here request. The user names the volume and picks material and type;
        /// cancelling that dialog stores nothing.
        /// </summary>
        public void createVolume(BG selectedBGObject)
        {

            var viewerDataContainer = new ViewerDataContainer();

            // Flags: terrain cut, pit cut and pit fill on, fill off, total situation off, complete
            // result on; no group name.
            var listOfResults = CreateAllDGM(true, true, true, false, false, true, viewerDataContainer, selectedBGObject, "");

            dgmHorizon cutHorizon = null;
            dgmHorizon fillHozon = null;

            foreach (var hoi in listOfResults)
            {
                // With several horizons of the same type, the last one in the list is kept.
                if (hoi.InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.UrgelAusschnitt)
                {
                    cutHorizon = hoi;
                }
                else if (hoi.InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag)
                {
                    fillHozon = hoi;
                }

            }

            if (cutHorizon == null || fillHozon == null)
            {
                garvotorMessageBox.ShowMessage("Projekt enthält nicht die nötigen Horizonte für die Volumenberechnung.", "Information", null);
                return;
            }

            // The two surfaces get opposite normal directions before the volume is built between
            // them.
            cutHorizon.InternalTriangulation.Groups.GetStandardSolidgroup().SetNormalVectorUpside();
            fillHozon.InternalTriangulation.Groups.GetStandardSolidgroup().SetNormalVectorDownside();

            VolumeObject3D baugrubenVolumen = TC_VolumeCreation.createVolumeByHorizons(cutHorizon, fillHozon, selectedBGObject.Name + "_Volumen", true);

            if (baugrubenVolumen != null)
            {
                // The colour comes from the first result, the united pit surface.
                baugrubenVolumen._Color = listOfResults[0].IF_GetPropertyTriangleColor();

                // The test result only chooses the message; the volume is stored either way.
                bool check = clsTestTriangulation.TestVolumeWithUserPrompt(baugrubenVolumen);

                GARVOTORMaterial material;
                garvotor_ComponentType type;
                if (dgmModuleUI._Instance.CallSetNameAndColor(ref baugrubenVolumen._Name, out material, out type) == false)
                    return;
                baugrubenVolumen._Material = material;
                baugrubenVolumen.ComponentType = type;

                var volumeObjectStorage = VolumeObjectStorage.Default;
                // The volume joins the shared volume storage, after which nodes and graphics are
                // refreshed.
                volumeObjectStorage.AddVolumeObject(baugrubenVolumen, true, null);
                ((ModuleBase)baseModuleInterface._Instance).RefreshCompleteNodes();
                ((ModuleBase)baseModuleInterface._Instance).RefreshCompleteGraphic();

                string strMessage = "";

                if (check)
                {
                    strMessage = "Volumen: " + Environment.NewLine + "Das Volumen wurde erfolgreich berechnet: " + garvotorFormat.format(baugrubenVolumen._Volumen, 3) + " m3.";
                }
                else
                {
                    strMessage = "Volumen: " + Environment.NewLine + "War nicht selbstschnittfrei!";
                }

                garvotorMessageBox.ShowMessage(strMessage, "Information", null);

            }
            else
            {
                garvotorMessageBox.ShowMessage("Volumen konnte nicht berechnet werden!", "Information", null);
            }
        }

        /// <summary>
        /// Lets the user draw a polygon and then shows only the pit polygons whose outer ring lies
        /// completely inside it; all others are hidden. The interactive context is closed even when
        /// no polygon was picked. Each polygon needs at least one extended ring.
        /// </summary>
        public void SelectByPolygon(BG baugrube)
        {
            if (baugrube == null)
                return;

            GeoObjectPolyline gpl = new GeoObjectPolyline();
            graphicInteractiveContext cacs = bgModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            cacs.DisplayText("Bitte Polygon schließen...");

            bool b = cacs.PickPolygon(gpl, false, 0);
            if (b)
            {
                GeoToolInside tool = new GeoToolInside();
                tool.SetLine(gpl);

                foreach (Data.BGPolygon bgPolygon in baugrube.PolygonList)
                {
                    GeoObjectPolyline3D poly = bgPolygon.createPoly3dOuterLine();
                    // IsVisible takes the containment result, so polygons outside the picked area
                    // are hidden.
                    bgPolygon.IsVisible = poly.CheckCompleteInside(tool);
                }
            }

            cacs.CloseContext();
        }

        /// <summary>
        /// Shows or hides every polygon of the pit at once.
        /// </summary>
        public void SetSelection(BG baugrube, bool visible)
        {
            if (baugrube == null)
                return;

            baugrube.PolygonList.ForEach(delegate (BGPolygon pl)
            {
                pl.IsVisible = visible;
            });
        }

        /// <summary>
        /// calculateHorizonCut builds the derived horizons against the terrain; addPitCut,
        /// addPitFill, addFill and addCompleteResult decide which of them are added;
        /// addTotalSituation is passed on when the complete results are added; onlySinglePits shows
        /// each pit surface in a 3D view and returns null instead. When any surface is made, the
        /// first entry of the returned list is the united pit surface.
        /// </summary>
        public List<dgmHorizon> CreateAllDGM(Boolean calculateHorizonCut, Boolean addPitCut, Boolean addPitFill,
                                             Boolean addFill, Boolean addTotalSituation, Boolean addCompleteResult,
                                             ViewerDataContainer data3D, BG selectedBGObject, string groupName, bool onlySinglePits = false)
        {
            var listOfResults = new List<dgmHorizon>();
            dgmFunctionPit baugrubeCut = new dgmFunctionPit();

            // Messages gathered during this run feed the error report at the end.
            GARVOTOR_errorList._Instance.clearErrors();

            bool weWerentAbleToCreatePits_welWegiebtsscouhbraumeinhullunterdempolygon = false;
            var actBG = selectedBGObject;

            // Each run starts with every polygon cut separately (isCut true), no main flag and no
            // surface data.
            resetCalcValues(actBG);

            var singleHorizonList = new List<dgmFunctionPit.PitHorizonData>();

            // Without CalcByCut, lower polygons lying inside higher ones are merged into the
            // higher polygon's surface instead of being cut from it, as the CalcByCut property
            // text describes.
            if (actBG.CalcByCut == false)
            {
                // Slope heights are backed up before the grouping changes them, so polygons that
                // end up separate can get their heights back through setLastSlopeHeightOri.
                setBackupValues(actBG);
                // createCalcGroups returns true when several polygons were grouped; only then is
                // the grouping logged.
                if (createCalcGroups(actBG) == true)
                {
                    weWerentAbleToCreatePits_welWegiebtsscouhbraumeinhullunterdempolygon = true;
                    GARVOTOR_errorList._Instance.addInfo(
                        "### B*: nicht alle Polygone konnten per Default zugeordnet werden; es gibt " +
                        calculationContainer.groupList.Count +
                        " Sektionen; hier ein Listeneinblick, im folgenden erfahrt Ihr welche Polygone " +
                        "zuerst berück/verschnitten werden:");

                    // Section listings are logged only when there is more than one group.
                    if (calculationContainer.groupList.Count > 1)
                    {
                        var sectionCounter = 1;
                        foreach (var cog in calculationContainer.groupList)
                        {
                            GARVOTOR_errorList._Instance.addInfo("section " + (sectionCounter) +
                                                            ", main: " + cog.mainPoly);

                            sectionCounter += 1;

                            foreach (var plol in cog.PolyList)
                            {
                                GARVOTOR_errorList._Instance.addInfo(" => also: " + plol);
                            }

                        }
                    }
                }

                // For each group with members: decide which members lie inside which (findChilds),
                // then release touching siblings again (testInnerCuts) on the main polygon and on
                // each member.
                foreach (var cal in Data.calculationContainer.groupList)
                {
                    if (cal.PolyList.Count > 0)
                    {
                        this.findChilds(actBG, cal.mainPoly, cal.PolyList);
                        testInnerCuts(cal.mainPoly);
                        foreach (var childPoly in cal.PolyList)
                        {
                            testInnerCuts(childPoly);
                        }
                    }
                }

                if (weWerentAbleToCreatePits_welWegiebtsscouhbraumeinhullunterdempolygon == true)
                {
                    GARVOTOR_errorList._Instance.addInfo("*** B* ende");
                }

                // Children are merged bottom-up into the main polygon's surface data; members that
                // stayed separate (isCut) get their ring heights restored, their rings rebuilt,
                // and surface data of their own.
                foreach (var poly in calculationContainer.groupList)
                {
                    if (poly.PolyList.Count > 0)
                    {
                        // isMain makes CreateConstraintsByPolygon switch the main polygon's lines
                        // to their temporary types.
                        poly.mainPoly.isMain = true;

                        integrateChildsRecursively(actBG, poly.mainPoly, singleHorizonList);

                        // integrateChildsRecursively only creates the main's data when it has
                        // children to merge; otherwise it is created here.
                        if (poly.mainPoly.myDGM == null)
                        {
                            CreateConstraintsByPolygon(poly.mainPoly);
                            GARVOTOR_errorList._Instance.addInfo("* Baugrube DGM: " + poly.mainPoly.getDisplayName() + " = DONE!");
                        }

                        // These back links let the slope-height search below rebuild rings and
                        // lines from the surface data alone.
                        poly.mainPoly.myDGM.ParentCreationBG = actBG;
                        poly.mainPoly.myDGM.ParentCreationPL = poly.mainPoly;

                        singleHorizonList.Add(poly.mainPoly.myDGM);

                        if (poly.PolyList.Count > 0)
                        {
                            foreach (var plainPoly in poly.PolyList)
                            {
                                if (plainPoly.isCut == true)
                                {
                                    plainPoly.setLastSlopeHeightOri();
                                    calculateExtendedPolygons(actBG, plainPoly, actBG.ID);
                                    this.CreateConstraintsByPolygon(plainPoly);
                                    plainPoly.myDGM.setLineMeanings();
                                    plainPoly.myDGM.ParentCreationBG = actBG;
                                    plainPoly.myDGM.ParentCreationPL = plainPoly;
                                    singleHorizonList.Add(plainPoly.myDGM);
                                    GARVOTOR_errorList._Instance.addInfo("* Baugrube DGM: " + plainPoly.getDisplayName() + " = DONE!");
                                }
                            }
                        }

                    }
                    else
                    {
                        // A group without members is a lone polygon and gets its own data
                        // directly.
                        poly.mainPoly.isMain = true;

                        CreateConstraintsByPolygon(poly.mainPoly);
                        poly.mainPoly.myDGM.ParentCreationBG = actBG;
                        poly.mainPoly.myDGM.ParentCreationPL = poly.mainPoly;

                        singleHorizonList.Add(poly.mainPoly.myDGM);
                        GARVOTOR_errorList._Instance.addInfo("* Baugrube DGM: " + poly.mainPoly.Name + " = DONE!");
                    }
                }
            }
            else // wenn CalcByCut == true ist
            {
                // Only visible top-level polygons get a surface of their own here; child polygons
                // are handled after this branch.
                foreach (BGPolygon bgPolygon in actBG.PolygonList)
                {
                    if (bgPolygon.IsVisible == true)
                    {
                        if (bgPolygon.MyParent == null)
                        {
                            // myDGM is reset so CreateConstraintsByPolygon makes fresh data.
                            bgPolygon.myDGM = null;
                            bgPolygon.isMain = true;
                            this.CreateConstraintsByPolygon(bgPolygon);
                            bgPolygon.myDGM.ParentCreationBG = actBG;
                            bgPolygon.myDGM.ParentCreationPL = bgPolygon;
                            singleHorizonList.Add(bgPolygon.myDGM);
                        }
                    }
                }
            }

            // Polygons with a parent write their lines into the parent's surface data, so this
            // runs after every parent has some; a parent without data produces an error entry
            // instead.
            foreach (BGPolygon bgP in actBG.PolygonList)
            {
                if (bgP.IsVisible == true)
                {
                    if (bgP.MyParent != null)
                    {
                        this.CreateConstraintsByPolygon(bgP);
                    }
                }
            }

            // Nothing further happens when no surface data was collected.
            if (singleHorizonList.Count > 0)
            {
                dgmHorizon mainDGM = dgmModuleInterface._Instance.GetHorizonByKennziffer(actBG.HZDGM);
                // The terrain horizon is prepared for calculation before the cut surfaces are
                // made.
                if (mainDGM != null)
                    mainDGM.IF_REALLYSetCalculationData();

                baugrubeCut.DgmNAME = actBG.Name;
                baugrubeCut.DgmKZ = actBG.KZHorizont;
                // The result takes its colour from the last polygon.
                baugrubeCut.DgmCOLOR = actBG.PolygonList.Last().PolyColor;

                foreach (dgmFunctionPit.PitHorizonData phd in singleHorizonList)
                {
                    if (phd != null)
                    {
                        // Each pit is tried with its outermost ring raised by 5 and then lowered
                        // in steps of 0.2 until CreateCutHorizon succeeds. The condition is
                        // checked after the step, so the tries run at ori + 5, ori + 4.8 and so on
                        // down to about ori + 0.2; the original height itself is not tried inside
                        // the loop. Example: a slope height of 3 gives tries at 8.0, 7.8, 7.6 and
                        // onward.
                        var slopeHeightOri = phd.ParentCreationPL.ExtendedPolyLinesList.Last().SlopeHeight;
                        var slopeHeight = slopeHeightOri + 5;

                        do
                        {
                            phd.ParentCreationPL.ExtendedPolyLinesList.Last().setSlopeHeightTotal(slopeHeight);

                            calculateExtendedPolygons(phd.ParentCreationBG, phd.ParentCreationPL, phd.ParentCreationPL.ID);
                            this.CreateConstraintsByPolygon(phd.ParentCreationPL);
                            phd.setLineMeanings();
                            slopeHeight -= 0.2;

                            if (slopeHeight < slopeHeightOri)
                                slopeHeight = slopeHeightOri;
                        } while (baugrubeCut.CreateCutHorizon(phd) == false && slopeHeight > slopeHeightOri);

                        // The ring goes back to its original height and the lines are rebuilt
                        // before the pit surface itself is created.
                        phd.ParentCreationPL.ExtendedPolyLinesList.Last().setSlopeHeightTotal(slopeHeightOri);
                        calculateExtendedPolygons(phd.ParentCreationBG, phd.ParentCreationPL, phd.ParentCreationPL.ID);
                        this.CreateConstraintsByPolygon(phd.ParentCreationPL);
                        phd.setLineMeanings();

                        baugrubeCut.CreatePitHorizon(phd);

                    }
                    else
                    {
                        // Missing surface data for a pit stops the whole run; the results so far
                        // are returned and the error report is not shown.
                        GARVOTOR_errorList._Instance.addError("### Ein Kohlrabi an der Axt "+
                                                            "verschafft hier Linderung. Schneide einzelner Baugrubenteil im Verbund.");
                        return listOfResults;
                    }
                }

                // This display mode returns null, so callers must check for it.
                if (onlySinglePits)
                {
                    // A new container is made here, so the one passed in is not filled.
                    data3D = new ViewerDataContainer();

                    var number = 0;
                    foreach (var singlePit in singleHorizonList)
                    {
                        singlePit.PitHorizon.InternalPropertyData.TriangleColor = Color.Green;

                        data3D.AddObject(singlePit.PitHorizon, "singlePit-" + number + "-" + singlePit.ParentCreationPL.Name, Color.Green, true);
                        number += 1;
                    }

                    projectManagermentUI._Instance.PerformDisplayExternal3D(data3D, false);
                    return null;
                }
                // The united surface is the first list entry; createVolume and CreateInternalDGM
                // depend on that.
                baugrubeCut.PerformUnion(actBG, singleHorizonList, false);
                listOfResults.Add(baugrubeCut.UnionResult.PitHorizon);

                if (calculateHorizonCut == true)
                {
                    Thread.Sleep(1000);
                    ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Schönheitsfehler im Berechnungsablauf");
                    Thread.Sleep(1000);

                    int actualHorizonKZ = 10;
                    // On a non-numeric KZHorizont, TryParse sets the value to 0, so numbering then
                    // starts at 1. Each horizon actually added takes the next number. Example: KZ
                    // 20 gives 21 to the pit cut and 22 to the pit fill.
                    int.TryParse(actBG.KZHorizont, out actualHorizonKZ);

                    actualHorizonKZ += 1;

                    // The terrain horizon is looked up by the pit's HZDGM; if it is missing no
                    // derived horizons are made, though the progress text still reports
                    // completion.
                    dgmHorizon hzUrigel = dgmModuleInterface._Instance.GetHorizonByKennziffer(actBG.HZDGM);

                    if (hzUrigel != null)
                    {
                        ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Pit-Horizont erstellen ");

                        baugrubeCut.UnionResult.PitHorizon.InternalPropertyData.TriangleColor = Color.Brown;

                        // The pit cut is typed Abtrag, one of the two types createVolume looks
                        // for.
                        var pitHorizon = baugrubeCut.AddHorizonToProject(baugrubeCut.UnionResult.PitHorizon, hzUrigel, true, true, false, addPitCut, "Baugrube",groupName);
                        if (addPitCut && pitHorizon != null)
                        {
                            pitHorizon.InternalPropertyData.SetKennzifferInteger(actualHorizonKZ++);

                            pitHorizon.InternalPropertyData.TriangleColor = Color.DarkOrange;
                            pitHorizon.InternalPropertyData.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag;

                            listOfResults.Add(pitHorizon);
                        }


                        ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Pit-Filling erstellen ");

                        var rad = (90 - calculateSlopeDegrees(actBG.AuftragNeigung.ToString(), actBG.AuftragEinheit)) / (180) * (Math.PI);
                        //den ursprünglichen Horizont projizieren
                        dgmHorizon bottomLineHorizon = baugrubeCut.CreateBottomLineHorizon(
                            hzUrigel,
                            rad);

                        bottomLineHorizon.InternalPropertyData.TriangleColor = Color.Green;

                        // The pit fill is typed Auftrag.
                        var useDGMTrue___endpointoverflowTrue = baugrubeCut.AddHorizonToProject((dgmHorizon)(bottomLineHorizon), hzUrigel, true, false, true, addPitFill, "Baugrube", groupName);
                        if (addPitFill && useDGMTrue___endpointoverflowTrue != null)
                        {
                            useDGMTrue___endpointoverflowTrue.InternalPropertyData.SetKennzifferInteger(actualHorizonKZ++);

                            useDGMTrue___endpointoverflowTrue.InternalPropertyData.TriangleColor = Color.SpringGreen;

                            useDGMTrue___endpointoverflowTrue.InternalPropertyData.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag;

                            listOfResults.Add(useDGMTrue___endpointoverflowTrue);
                        }


                        // The fill horizon is only built on request and is typed
                        // Baugrubenverfuellung.
                        if (addFill)
                        {
                            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Auftrag erstellen ");

                            dgmHorizon hzOriginal = baugrubeCut.CreateBuildingLineHorizon(hzUrigel);

                            hzOriginal.InternalPropertyData.TriangleColor = Color.Red;

                            var elevationPositive = baugrubeCut.AddHorizonToProject((dgmHorizon)hzOriginal, hzUrigel, true, true, false, addFill, "Baugrube", groupName);
                            if (elevationPositive != null)
                            {
                                elevationPositive.InternalPropertyData.SetKennzifferInteger(actualHorizonKZ++);
                                elevationPositive.InternalPropertyData.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Baugrubenverfuellung;

                                listOfResults.Add(elevationPositive);
                            }
                        }

                        ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Gesamtsituation erstellen ");

                        dgmHorizon completeHorizon; 
                        dgmHorizon cutHorizon;

                        // Terrain, united pit surface, pit cut and pit fill are combined into the
                        // complete surface and the cut-out of the original terrain.
                        baugrubeCut.CreateCompleteSurfaceHorizon(hzUrigel, baugrubeCut.UnionResult.PitHorizon, pitHorizon, useDGMTrue___endpointoverflowTrue, out completeHorizon, out cutHorizon);

                        completeHorizon.InternalPropertyData.TriangleColor = Color.DarkOrange;
                        cutHorizon.InternalPropertyData.TriangleColor = Color.Brown;

                        // The cut-out of the original terrain is typed UrgelAusschnitt, the other
                        // type createVolume looks for.
                        if (addCompleteResult)
                        {
                            cutHorizon.InternalPropertyData.Name = "Ausschnitt am Urgelände";

                            var complete = baugrubeCut.AddHorizonToProject(
                                (dgmHorizon)cutHorizon, addTotalSituation, string.Empty, groupName);

                            if (complete != null)
                            {
                                complete.InternalPropertyData.SetKennzifferInteger(actualHorizonKZ++);
                                complete.InternalPropertyData.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.UrgelAusschnitt;

                                listOfResults.Add(complete);
                            }
                        }

                        if (addCompleteResult)
                        {
                            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Ausfüllung der Baugrube erstellen ");

                            completeHorizon.InternalPropertyData.Name = "Ausfüllung der Baugrube";

                            var completed = baugrubeCut.AddHorizonToProject(completeHorizon, addTotalSituation, string.Empty, groupName);
                            if (completed != null)
                            {
                                completed.InternalPropertyData.SetKennzifferInteger(actualHorizonKZ++);

                                listOfResults.Add(completed);
                            }

                        }


                        bool reloaded = dgmModuleUI._Instance.ReloadCutDefinitionData();

                    }

                    ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Abarbeitung abgeschlossen");

                }

                else
                {
                    // Without the terrain cut, the united surface can still be added, once the
                    // user confirms its data in the edit dialog.
                    if (addPitCut)
                    {
                        if (dgmModuleUI._Instance.EditHorizonData(baugrubeCut.UnionResult.PitHorizon, null, false, true, null))
                        {
                            dgmModuleInterface._Instance.AddHorizonNode(baugrubeCut.UnionResult.PitHorizon);
                        }
                    }
                }

                // Horizon lists and graphics are refreshed once, after all horizons were added.
                dgmModuleUI._Instance.ReloadHorizonData(false);
                dgmModuleInterface._Instance.PerformCompleteRefresh();
            }

            if (GARVOTOR_errorList._Instance.hasWarningsOrErrors ||
                (showInfo && GARVOTOR_errorList._Instance.hasInfo))
            {
                // The report is modal and offers only its confirming button.
                var frmDev = (new talneRa.frmErrorMessg("error report", "Fehlerbericht", false));
                frmDev.SetCancelButtonInvisible();
                frmDev.ShowDialog();
            }
            return listOfResults;
        }

        /// <summary>
        /// Adds a renamed, recoloured copy of a horizon without Kennziffer to the project and
        /// refreshes the views. Reassigning the parameter only changes the local variable, so the
        /// caller's reference still points to the original.
        /// </summary>
        public static void AddTestHorizon(dgmHorizon dgm, string name, Color col)
        {
            dgm = dgm.CreateCopy(false, true);
            dgm.InternalPropertyData.Name = name;
            dgm.InternalPropertyData.Kennziffer = "";
            dgm.InternalPropertyData.TriangleColor = col;
            dgmModuleInterface._Instance.AddHorizonNode(dgm);
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            dgmModuleUI._Instance.ReloadHorizonData(false);
        }

        /// <summary>
        /// Runs the calculation without derived horizons and returns the united pit surface, or
        /// null when none was made; with addToProject the user may add it through the edit dialog.
        /// </summary>
        public dgmHorizon CreateInternalDGM(BG bg, Boolean addToProject = false)
        {
            var dgmList = CreateAllDGM(false, addToProject, false, false, false, false, null, bg, "");
            if (dgmList.Count > 0)
                return dgmList[0];
            else
                return null;
        }

        /// <summary>
        /// Among the polygons absorbed into actPolygon, two whose outer rings lie one inside the
        /// other or touch at the boundary cannot both stay absorbed: the first of such a pair in
        /// the list is set back to isCut and removed from the child list. Example: A before B and
        /// touching: at (A, B) A is marked; at (B, A) A is already cut, so B stays absorbed. With
        /// fewer than two children nothing can conflict.
        /// </summary>
        public void testInnerCuts(BGPolygon actPolygon)
        {
            if (actPolygon.tempChildList.Count < 2)
                return;

            BGPolygon cut, inner;

            for (int i = 0; i < actPolygon.tempChildList.Count; ++i)
            {
                for (int j = 0; j < actPolygon.tempChildList.Count; ++j)
                {
                    if (i != j)
                    {
                        cut = actPolygon.tempChildList[i];
                        inner = actPolygon.tempChildList[j];
                        if (cut.isCut == false && inner.isCut == false)
                        {
                            // Both outer rings are compared in plan.
                            var rel = GeoToolAreaRelation.TestRelation(cut.createPoly2dOuterLine(), inner.createPoly2dOuterLine(), false);
                            if (rel == areaRelation.twoInside || rel == areaRelation.oneToTwoBoundary || rel == areaRelation.twoToOneBoundary)
                            {
                                GARVOTOR_errorList._Instance.addInfo(
                                    "### B* Konflikt: Anderes Hauptpolygon verschneiden: " +
                                    cut.getDisplayName() + " hat Kontakt zu: " +
                                    inner.getDisplayName() + ". Resultat: nur das Hauptpolygon "
                                    + cut.getDisplayName() + " wird von außen nach innen ausgeschnitten");
                                cut.isCut = true;
                            }
                        }
                    }
                }
            }

            // Walks backwards so RemoveAt does not shift entries still to be visited.
            for (int i = actPolygon.tempChildList.Count - 1; i > -1; i--)
            {
                if (actPolygon.tempChildList[i].isCut == true)
                {
                    actPolygon.tempChildList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Clears the per-polygon calculation state; the rings themselves are kept.
        /// </summary>
        private void resetCalcValues(BG bg)
        {

            foreach (BGPolygon p in bg.PolygonList)
            {
                p.isMain = false;
                p.isCut = true;
                p.myDGM = null;
            }
            
        }

        /// <summary>
        /// For each visible top-level polygon, finds the cut surface with the same raise-and-lower
        /// search as CreateAllDGM, then sets the outermost ring's height to where that surface
        /// meets the main terrain and rebuilds. Unlike CreateAllDGM, the new height is kept rather
        /// than set back. Without a pit or terrain horizon nothing happens.
        /// </summary>
        public void CalculateZByMainHorizon(BG bg)
        {
            if (bg == null)
                return;

            dgmHorizon main = dgmModuleInterface._Instance.GetHorizonByKennziffer(bg.HZDGM);
            if (main == null)
                return;
            main.IF_REALLYSetCalculationData();

            dgmFunctionPit baugrubeCut = new dgmFunctionPit();

            foreach (BGPolygon bgPolygon in bg.PolygonList)
            {
                if (bgPolygon.IsVisible == true)
                {
                    if (bgPolygon.MyParent == null)
                    {
                        bgPolygon.myDGM = null;
                        bgPolygon.isMain = true;

                        this.CreateConstraintsByPolygon(bgPolygon);
                        bgPolygon.myDGM.ParentCreationBG = bg;
                        bgPolygon.myDGM.ParentCreationPL = bgPolygon;

                        var slopeHeightOri = bgPolygon.myDGM.ParentCreationPL.ExtendedPolyLinesList.Last().SlopeHeight;
                        var slopeHeight = slopeHeightOri + 5;

                        do
                        {
                            bgPolygon.myDGM.ParentCreationPL.ExtendedPolyLinesList.Last().setSlopeHeightTotal(slopeHeight);

                            calculateExtendedPolygons(bgPolygon.myDGM.ParentCreationBG, bgPolygon.myDGM.ParentCreationPL, bgPolygon.myDGM.ParentCreationPL.ID);
                            this.CreateConstraintsByPolygon(bgPolygon.myDGM.ParentCreationPL);
                            slopeHeight -= 0.2;

                            if (slopeHeight < slopeHeightOri)
                                slopeHeight = slopeHeightOri;
                        } while (baugrubeCut.CreateCutHorizon(bgPolygon.myDGM) == false && slopeHeight > slopeHeightOri);

                        // The original height is replaced by the one measured against the terrain.
                        slopeHeightOri = CalculateSlopeHeightByMainHorizon(main, bgPolygon.myDGM, slopeHeightOri, bgPolygon.myDGM.ParentCreationPL.CalcNNHoehe);

                        bgPolygon.myDGM.ParentCreationPL.ExtendedPolyLinesList.Last().setSlopeHeightTotal(slopeHeightOri);
                        calculateExtendedPolygons(bgPolygon.myDGM.ParentCreationBG, bgPolygon.myDGM.ParentCreationPL, bgPolygon.myDGM.ParentCreationPL.ID);
                        this.CreateConstraintsByPolygon(bgPolygon.myDGM.ParentCreationPL);

                    }
                }
            }
        }



        /// <summary>
        /// Returns the height above calcNN of the highest point where the pit's cut surface crosses
        /// the terrain, plus 0.001; with no crossing, currentheight is returned unchanged. Only
        /// terrain triangles within the cut surface's extents are tested. Example: a highest
        /// crossing at 104.2 and calcNN 99.5 give 4.701.
        /// </summary>
        public double CalculateSlopeHeightByMainHorizon(dgmHorizon maindgm, dgmFunctionPit.PitHorizonData pit, double currentheight, double calcNN)
        {
            double ret = currentheight;
            maindgm.InternalTriangulation.InternalCalculationData.TriangleSearchTool.SetOverloadModeOFF();

            GeoExtents ext = new GeoExtents();
            pit.CutHorizon.InternalTriangulation.CalculateValidTrianglesGeomExtents(ext);
            GeoObjectPolyline temp = ext.CreatePolyline();

            var trianglesByPolygon = maindgm.InternalTriangulation.InternalCalculationData.TriangleSearchTool.GetTrianglesByPolygon(temp, true, true, false);

            double val = 0;
            foreach (var triangle in pit.CutHorizon.InternalTriangulation.GetUsedTriangleList())
            {
                foreach (var triangleByPolygon in trianglesByPolygon)
                {
                    var e = triangle.Intersect3d(triangleByPolygon.Original);
                    if (e != null)
                    {
                        val = Math.Max(val, e.StartPoint.Z);
                        val = Math.Max(val, e.EndPoint.Z);

                        // ret is recomputed at every crossing, so it always follows the running
                        // maximum.
                        ret = val - calcNN + 0.001;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The list is in ascending height order, so scanning from the end returns the highest
        /// polygon without a parent; null when only child polygons remain.
        /// </summary>
        private calculationPolygon getMain(List<calculationPolygon> locList)
        {
            for (int i = locList.Count - 1; i > -1; i--)
            {
                if (locList[i].myPoly.MyParent == null)
                {
                    return locList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Starts a group at that main polygon and adds every ungrouped polygon whose inner outline
        /// tests as twoOutSide against the main's outer ring, then removes all grouped entries from
        /// the list. If no main is found the list stays unchanged, which createCalcGroups notices
        /// by counting rounds.
        /// </summary>
        private void addToGroup(List<calculationPolygon> locList)
        {
            calculationPolygon main = this.getMain(locList);
            if (main == null)
                return;
            calculationGroup newGroup = calculationContainer.addGroup(main.myPoly);

            // The main polygon is marked as grouped.
            main.myGroup = newGroup;


            // The main's outer ring is the reference; candidates are tested by their inner
            // outline.
            GeoObjectPolyline main2D = newGroup.mainPoly.createPoly2dOuterLine();
            GeoObjectPolyline child = null;
            calculationPolygon cPoly;

            foreach (calculationPolygon myCP in locList)
            {
                cPoly = myCP;
                // Polygons already grouped, including the main itself, are skipped.
                if (cPoly.myGroup == null)
                {
                    child = cPoly.myPoly.createPoly2dInnerLine();
                    if (GeoToolAreaRelation.TestRelation(main2D, child, false) == areaRelation.twoOutSide)
                    {
                        newGroup.addPoly(cPoly.myPoly);
                        cPoly.myGroup = newGroup;
                    }
                }

            }

            // Backwards removal keeps the remaining indices valid.
            for (int i = locList.Count - 1; i > -1; i--)
            {
                if (locList[i].myGroup != null)
                    locList.RemoveAt(i);
            }

        }


        private void setBackupValues(BG actBG)
        {
            foreach (BGPolygon p in actBG.PolygonList)
            {
                p.saveUserValueHight();
            }
        }

        /// <summary>
        /// teilt die Polygone der Baugrube in Berechnungsgruppen auf
        /// </summary>
        /// <param name="actBG">BaugrubenObjekt für Berechnungszwecke</param>
        /// <returns>true, wenn mehrere Polygone gruppiert wurden</returns>
        private Boolean createCalcGroups(BG actBG)
        {
            // One polygon needs no grouping and forms a single group.
            calculationContainer.Clear();
            if (actBG.PolygonList.Count == 1)
            {
                calculationGroup group = calculationContainer.addGroup(actBG.PolygonList[0]);
                return false;
            }

            // Sorting ascending by height is what makes getMain pick the highest remaining
            // polygon; testHeight only logs a warning.
            actBG.sortByHeight(true);
            testHeight(actBG);

            List<calculationPolygon> calculationPolygons = new List<calculationPolygon>();
            calculationPolygon calc = null;
            foreach (BGPolygon bgPolygon in actBG.PolygonList)
            {
                calc = new calculationPolygon(bgPolygon);
                calculationPolygons.Add(calc);
            }

            var count = calculationPolygons.Count;
            var cnt = 0;
            // Each round forms one group. Normally the list empties within as many rounds as there
            // are polygons; after count + 1 rounds (5 for 3 polygons) the loop gives up with a
            // message and still returns true.
            while (true)
            {
                cnt += 1;
                this.addToGroup(calculationPolygons);
                if (calculationPolygons.Count >= 1)
                {
                    if (cnt > count + 1)
                    {
                        garvotorMessageBox.ShowMessage("Bei der Berechnung ist ein Fehler aufgetreten!" +
                            Environment.NewLine + "Nicht alle Polygone konnten einer Berechnungsgruppe zugeordnet werden." +
                            Environment.NewLine + "Anzahl verbleibender Polygone: " + calculationPolygons.Count.ToString() + ".",
                            "Fehlermeldung", null);
                        break;

                    }
                }
                else
                    break;
            }
            return true;
        }

        /// <summary>
        /// Warns when any polygon's inner area is at least as large in absolute value as that of
        /// the last, highest one. Example: areas 120 and 80 under a top polygon of 100 give a
        /// warning because of 120.
        /// </summary>
        private Boolean testHeight(BG actBG)
        {
            Double inner = actBG.PolygonList.Last().InnerArea2D;

            for (int i = 0; i < actBG.PolygonList.Count - 1; ++i)
            {
                if (Math.Abs(actBG.PolygonList[i].InnerArea2D) >= Math.Abs(inner))
                {
                    GARVOTOR_errorList._Instance.addWarning("3D-Berechnung: es ist nur dann möglich ein Polygon mit kleinerer INNENFLÄCHE " +
                                            "von einem darüberliegenden zu verschneiden, wenn es sich im Sinne der Hydrogeolgie nach" +
                                            "SelvaTro Standard NICHT um ein virtuelles ");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when every vertex of the 3D ring lies inside the plan polygon; only vertices are
        /// tested, and a ring without points counts as inside.
        /// </summary>
        public bool isPolyInsideOtherPoly(GeoObjectPolyline polyGiven, GeoObjectPolyline3D polyToTest)
        {
            GeoToolInside tool = new GeoToolInside();
            tool.SetLine(polyGiven);
            
            foreach (GeoPoint3D point in polyToTest.PL)
            {
                if (tool.CheckPointInside(point) == false)
                    return false;
            }
            
            return true;
        }

        /// <summary>
        /// Same vertex test for a plan ring.
        /// </summary>
        public bool isPoly2dInsideOtherPoly(GeoObjectPolyline polyGiven, GeoObjectPolyline polyToTest)
        {
            GeoToolInside tool = new GeoToolInside();
            tool.SetLine(polyGiven);

            foreach (GeoPoint point in polyToTest.PL)
            {
                if (tool.CheckPointInside(point) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Merges a child pit's lines into the parent's surface data. If the child has no data yet,
        /// its own data is built first.
        /// </summary>
        public void insertPitTwoInOne(BG locBG, List<dgmFunctionPit.PitHorizonData> singleHorizonList, BGPolygon actPolygon, BGPolygon childPolygon)
        {
            // Children that have a parent of their own are skipped here.
            if (childPolygon.MyParent != null)
                return;

            // The sub list is reset on every merge.
            actPolygon.polylinesSubList = new List<dgmFunctionPit.PitPolyline3D>();

            // The child's rings are rebuilt first, with the slope height that testPolygonInside
            // set, so its lines reach up to the parent.
            calculateExtendedPolygons(locBG, childPolygon, locBG.ID);

            if (actPolygon.myDGM == null)
            {
                this.CreateConstraintsByPolygon(actPolygon);
                GARVOTOR_errorList._Instance.addInfo("### insertPitTwoInOne: DGM-Daten neu erstellt für aktuelles Polygon " + actPolygon);
            }

            if (childPolygon.myDGM == null)
            {
                this.CreateConstraintsByPolygon(childPolygon);
            }
            if (childPolygon.myDGM != null)
            {
                // The child's lines are appended to the parent's list rather than replacing it, so
                // several children add up.
                foreach (var pitList in childPolygon.myDGM.PitCreationPolylineList)
                {
                    actPolygon.myDGM.AddToPitCreationPolylineList(pitList);
                }
            }

            GARVOTOR_errorList._Instance.addInfo("integriere unteres Polygon: " + childPolygon + " in aktuelles Polygon" +
                                            actPolygon);
        }

        /// <summary>
        /// Depth first: grandchildren are merged into each child before the child is merged into
        /// this polygon, so the top polygon ends up with the lines of its whole subtree.
        /// </summary>
        public void integrateChildsRecursively(BG locBG, BGPolygon actualPolygon, List<dgmFunctionPit.PitHorizonData> singleHorizonList)
        {
            foreach (BGPolygon bgPolygon in actualPolygon.tempChildList)
            {
                integrateChildsRecursively(locBG, bgPolygon, singleHorizonList);
            }


            foreach (BGPolygon p in actualPolygon.tempChildList)
            {
                insertPitTwoInOne(locBG, singleHorizonList, actualPolygon, p);
            }
        }


        /// <summary>
        /// Clears the child lists, then gives each member one place: inside the first later member
        /// that is still cut separately and contains it, otherwise inside mainPolygon if it fits
        /// there. A member that fits nowhere stays isCut and later gets its own surface. Later
        /// members rank higher in the sorted order.
        /// </summary>
        public void findChilds(BG locBG, BGPolygon mainPolygon, List<BGPolygon> subPolygonList)
        {

            Boolean dontCreatePolygon = false;
            mainPolygon.tempChildList.Clear();
            foreach (BGPolygon poly in subPolygonList)
            {
                poly.tempChildList.Clear();
            }

            for (int i = 0; i < subPolygonList.Count; i++)
            {
                dontCreatePolygon = false;
                for (int j = i + 1; j < subPolygonList.Count; j++)
                {
                    // Only later members still cut separately can take a child; the first that
                    // contains it ends the search.
                    if (subPolygonList[j].isCut == true && this.testPolygonInside(locBG, subPolygonList[j], subPolygonList[i]) == true)
                    {
                        dontCreatePolygon = true;
                        break;
                    }
                }

                if (dontCreatePolygon == false)
                {
                    // testPolygonInside records the child itself when it fits.
                    this.testPolygonInside(locBG, mainPolygon, subPolygonList[i]);
                }
            }
        }

        /// <summary>
        /// Sets the lower polygon's outermost ring height to the height gap, rebuilds its rings,
        /// and checks whether that outer ring lies inside the higher polygon's significant inner
        /// outline. Example: higher 102 and lower 98 give a ring height of 4. The ring height stays
        /// changed even when the test fails. A lower polygon with a parent is never counted as
        /// contained but is marked as not cut.
        /// </summary>
        public bool testPolygonInside(BG locBG, BGPolygon higherPoly, BGPolygon lowerPoly)
        {
            if (lowerPoly.MyParent != null)
            {
                lowerPoly.isCut = false;
                return false;
            }

            GeoObjectPolyline3D higherPL = null;

            lowerPoly.ExtendedPolyLinesList.Last().setSlopeHeightTotal(higherPoly.CalcNNHoehe -lowerPoly.CalcNNHoehe);
            calculateExtendedPolygons(locBG, lowerPoly, locBG.ID);
            // The 3D outer ring is compared by its vertices in plan.
            higherPL = lowerPoly.createPoly3dOuterLine();


            if (isPolyInsideOtherPoly(higherPoly.getSignificantInnerLine(), higherPL) == true)
            {
                // Recording the child and clearing isCut is what findChilds, testInnerCuts and
                // integrateChildsRecursively read later.
                higherPoly.tempChildList.Add(lowerPoly);
                lowerPoly.isCut = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the constraints.
        /// </summary>
        public void CreateConstraintsByPolygon(BGPolygon actPolygon)
        {
            // A polygon without segments is reported and skipped, leaving its surface data
            // untouched.
            if (actPolygon.SegmentList.Count == 0)
            {
                garvotorMessageBox.ShowMessage("Polygon " + actPolygon.Name + "enthält keine Segmente!", "Fehlermeldung",null);
                return;
            }
            GeoObjectPolyline3D gpl = null;
            dgmFunctionPit.PitHorizonData localHorizonData = null;
            // A top-level polygon writes into its own data, created on first use; a child polygon
            // writes into its parent's, which may still be null.
            if (actPolygon.MyParent == null)
            {
                if (actPolygon.myDGM == null)
                {
                    actPolygon.myDGM = new dgmFunctionPit.PitHorizonData();
                }
                localHorizonData = actPolygon.myDGM;
            }
            else
            {
                localHorizonData = actPolygon.MyParent.myDGM;
            }


            // Lines are collected here first and only handed over once target data exist.
            List<dgmFunctionPit.PitPolyline3D> myPitpolylien = new List<dgmFunctionPit.PitPolyline3D>();
            int counter = 0;
            BGPolygon pre = actPolygon;

            //BG
            gpl = new GeoObjectPolyline3D();
            // The bottom line is the closed ring of the polygon's segment start points at their
            // own heights.
            foreach (BGSegment bgSeg in actPolygon.SegmentList)
            {
                GeoPoint3D ps = gpl.AddPoint(bgSeg.FirstSegmentPoint.X, bgSeg.FirstSegmentPoint.Y, bgSeg.FirstSegmentPoint.Z);
            }
            gpl.AddPoint(gpl.PL[0]);
            myPitpolylien.Add(new dgmFunctionPit.PitPolyline3D(gpl, InterfaceModuleDGM.PitPolylineTypeDef.BottomLine));

            dgmFunctionPit.PitPolyline3D innerLine, outerLine;
            innerLine = null;
            outerLine = null;

            int extendedCount = 0;
            Boolean createThatBUGGAry = true;

            // Each extended ring adds one line, typed by its role: a work area becomes a bottom
            // line with gaps at zero-width sides, a slope ring the outer hull, anything else
            // undefined. outerLine keeps the first line added, innerLine ends as the last.
            foreach (BGPolygon ep in actPolygon.ExtendedPolyLinesList)
            {
                if (extendedCount == 0)
                    createThatBUGGAry = actPolygon.hasWorkSpace(ep); // nur wenn ein Arbeitsraum vorhanden ist
                else
                    createThatBUGGAry = true;


                if (createThatBUGGAry == true)
                {
                    gpl = null;
                    if (ep.Type == "workArea")
                    {
                        gpl = actPolygon.createPoly3d(ep, true);
                        innerLine = new dgmFunctionPit.PitPolyline3D(gpl, InterfaceModuleDGM.PitPolylineTypeDef.BottomLine);
                    }
                    else if (ep.Type == "boeschung")
                    {
                        gpl = actPolygon.createPoly3d(ep);

                        innerLine = new dgmFunctionPit.PitPolyline3D(gpl, InterfaceModuleDGM.PitPolylineTypeDef.OuterHull);
                    }
                    else
                    {
                        gpl = actPolygon.createPoly3d(ep);

                        innerLine = new dgmFunctionPit.PitPolyline3D(gpl, InterfaceModuleDGM.PitPolylineTypeDef.Undefined);
                    }

                    if (outerLine == null)
                    {
                        outerLine = innerLine;
                    }
                    myPitpolylien.Add(innerLine);

                    counter = 0;

                    // For every ring other than a work area, side lines join each segment start to
                    // the same-numbered start of the previous included ring, which is the polygon
                    // itself for the first. The previous ring must have at least as many sides.
                    if (ep.Type != "workArea" && pre != null)
                    {
                        foreach (BGSegment bgs in ep.SegmentList)
                        {
                            gpl = new GeoObjectPolyline3D();
                            gpl.AddPoint(bgs.FirstSegmentPoint.X, bgs.FirstSegmentPoint.Y, bgs.FirstSegmentPoint.Z);
                            gpl.AddPoint(pre.SegmentList[counter].FirstSegmentPoint.X, pre.SegmentList[counter].FirstSegmentPoint.Y, pre.SegmentList[counter].FirstSegmentPoint.Z);
                            myPitpolylien.Add(new dgmFunctionPit.PitPolyline3D(gpl, InterfaceModuleDGM.PitPolylineTypeDef.SideLine));
                            counter += 1;
                        }
                    }
                    pre = ep;
                }

                extendedCount += 1;

            }

            // For a main polygon the bottom line, the first ring line and the last ring line are
            // switched to their temporary types.
            if (actPolygon.isMain == true)
            {
                myPitpolylien[0].LogicalType = InterfaceModuleDGM.PitPolylineTypeDef.BottomLineTemp;

                if (outerLine != null)
                {
                    outerLine.LogicalType = InterfaceModuleDGM.PitPolylineTypeDef.BuildingLineTemp;
                }

                innerLine.LogicalType = InterfaceModuleDGM.PitPolylineTypeDef.OuterHullTemp;

            }
            // The target's list is cleared before the new lines go in, so each call replaces all
            // lines of that surface data.
            if (localHorizonData != null)
            {
                localHorizonData.ClearAddToPitCreationPolylineList();

                foreach (dgmFunctionPit.PitPolyline3D pp in myPitpolylien)
                {
                    localHorizonData.AddToPitCreationPolylineList(pp);
                }
            }
            else
            {
                GARVOTOR_errorList._Instance.addError("BGPolygon: dgmDataHandler is null. polygon: " + actPolygon.ToString() +
                                                 "verwendet keine wichtigen polylines, und es wird in der 3D berechnung ein Fehler erzeugt");
            }

        }
    }
}
