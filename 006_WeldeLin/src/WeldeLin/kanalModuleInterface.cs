/*
 * Connects the sewer-network module to the host's module framework. It overrides ModuleBase hooks
 * for refresh, saving, visibility, exports (CPIXML, exchange format, DA11), volume plane cuts and
 * a 2D pipe clash check, and hands nearly every call to the singleton from WeldeLin.Get(), which
 * holds the manhole, pipe and connector dictionaries. The constructor stores the new object in the
 * static _instance and in InterfaceModuleKANAL._Instance, so an instance must exist before
 * _Instance, GraficSoureSewerModule or IF_RegisterModule are used. ProjectRootNode is filled by
 * LoadRootNode, which IsModuleVisible and iniApplication call again each time. Project files are
 * opened through CreateOrLoadProject or LoadDataFromXmlFile and written by saveData.
 */
using GeometrieManager;
using zendaZa;
using solsaBex;
using solvino;
using lorlaZa;
using braleVex.weldelinModule.Functions.userControls;
using caltaBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using prirozo;
using torviVik;
using zalroRia;
using CalleVia;
using callator;

namespace WeldeLin
{
    /// <summary>
    /// Besides the ModuleBase overrides, this class is the object published through
    /// InterfaceModuleKANAL._Instance, so other code reaches the module through that interface.
    /// </summary>
    public class kanalModuleInterface:ModuleBase, garvotor_interface_moduleKANAL, garvotor_interface_DA11_ParentCoupleModule
    {
        public const string MODULE_NAME = "easyKM";
        public GarvotorSchacht currentManhole = null;
        public bool currentManholeAtConn = false;
        /// <summary>
        /// Layer root node of the module, assigned by LoadRootNode. It stays null until that method
        /// first runs, which GetTitle, GetCaption and IF_GetFullName check for.
        /// </summary>
        public torvaRel.CommonDataObjectNode ProjectRootNode;
        /// <summary>
        /// The one interactive graphic context of the module. It is null until
        /// createInteractiveContext first runs and is reused after that.
        /// </summary>
        public graphicInteractiveContext GIglobal;

        /// <summary>
        /// Each construction overwrites both static references, so every static accessor returns
        /// the most recently constructed instance.
        /// </summary>
        public kanalModuleInterface()
        {
            _instance = this;
            InterfaceModuleKANAL._Instance = (garvotor_interface_moduleKANAL)this;
        }
        private static kanalModuleInterface _instance = null;
        /// <summary>
        /// Set by LoadDataFromXmlFile to the path of the loaded file. It stays empty until a file
        /// has been loaded through that method.
        /// </summary>
        public static string GlobalKanalPath = "";
        // Selection layers of the sewer net, its crossings and its texts.
        public string _SewerLayer = global::WeldeLin.Base.GraphicEntities.CADGraphicHelper.LayerStateColor.LayerLabel;
        public string _SewerQuerLayer = "Querungen";
        public string _LayerPreText = "Texte";

        /// <summary>
        /// Walks every pipe and every house connector and refreshes the linked layers of each entry
        /// in their AushubOberbau and EinbauOberbau lists. Manholes are not visited. The cast needs
        /// each entry to be a GARVOTOR_sewerPavement; any other implementing type raises
        /// InvalidCastException. The method returns true whenever the loops finish.
        /// </summary>
        public override bool RefreshLayerDefinitionLinks()
        {
            foreach (GarvotorHaltung item in WeldeLin.Get().dictPipes.Values)
            {
                foreach (garvotor_interface_oberbauten3D_sewerPavement cutPavement in item.AushubOberbau)
                {
                    ((GARVOTOR_sewerPavement)cutPavement).RefreshLinkedLayers();
                }
                foreach (garvotor_interface_oberbauten3D_sewerPavement fillPavement in item.EinbauOberbau)
                {
                    ((GARVOTOR_sewerPavement)fillPavement).RefreshLinkedLayers();
                }

            }

            foreach (GarvotorHausanschluss item in WeldeLin.Get().dictConnectors.Values)
            {
                foreach (garvotor_interface_oberbauten3D_sewerPavement cutPavement in item.AushubOberbau)
                {
                    ((GARVOTOR_sewerPavement)cutPavement).RefreshLinkedLayers();
                }
                foreach (garvotor_interface_oberbauten3D_sewerPavement fillPavement in item.EinbauOberbau)
                {
                    ((GARVOTOR_sewerPavement)fillPavement).RefreshLinkedLayers();
                }

            }

            return true;
        }


        /// <summary>
        /// Passes the changed named points, keyed by their Guid, unchanged to the model so it can
        /// rebuild the objects that depend on them.
        /// </summary>
        public override void RefreshModelThroughPointChanges(Dictionary<Guid, torvaRel.CommonDataNamedPoint> changedPoints)
        {
            WeldeLin.Get().RefreshModelByPoints(changedPoints);
        }

        /// <summary>
        /// The base class handles the change first, then the module remaps its stored ordinal
        /// numbers with the same old-to-new map.
        /// </summary>
        public override void NotifyLvChanged(IReadOnlyDictionary<string, sytaTec.PositionStufe> oldToNew)
        {
            base.NotifyLvChanged(oldToNew);
            WeldeLin.Get().UpdateLOrdinalNumbers(oldToNew);
        }

        public override void PerformRefreshLocalGraphic()
        {
            // IsModuleVisible also reloads ProjectRootNode as a side effect, so hidden modules
            // skip drawing but still get their root node refreshed.
            if (!IsModuleVisible()) return;
            WeldeLin.Get().drawNetWithoutRedrawAll();
        }

        public override void PerformSaveProject()
        {
            // Saves only when a project path is already set, so an automatic save never opens a
            // file dialog. With a non-empty path, saveData(false) writes straight to ProjectPath.
            if (WeldeLin.Get().ModuleOptions.ProjectPath.Length > 0)
            {
                _Instance.saveData(false);
            }
        }

        /// <summary>
        /// Settable as well, so other code can replace the instance that the constructor
        /// registered.
        /// </summary>
        public static kanalModuleInterface _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
        public override bool HasData()
        {
            // Only the manhole and connector counts are checked here. A project that holds pipes
            // but neither manholes nor connectors reports no data.
            if (WeldeLin.Get().Anzahl_Schaechte > 0) return true;
            if (WeldeLin.Get().Anzahl_Anschluesse > 0) return true;

            return false;
        }

        public override bool IsModuleVisible()
        {
            // Runs on every visibility query. The root node is fetched or created, and on the
            // first call module options may be reset to defaults.
            LoadRootNode();
            return ProjectRootNode.IsVisible;
        }

        public override ModuleResponsibility[] ModuleResponsibilities
        {
            get
            {
                // A new one-element array is built on each access; it holds a single
                // responsibility of type Other.
                return new ModuleResponsibility[]{
                    new ModuleResponsibility(ResponsibilityType.Other)
                    {
                        Description=A.Get(343960)
                    }
                };
            }
        }

        public override void WriteToCPIXML(CpixmlExportTool tool, bool ignoreVisibility, ICPIXMLExportOptions options,
            ModuleResponsibility responsibility = null, CpixmlExportTool.Part usePart = null)
        {
            // Any quantity mode other than None resets the pipe navigation filter and exports the
            // full net. Otherwise only geometry is exported.
            if (options.QtoMode != QtoExportModes.None)
            {
                clsNavigationToolPipe.ResetFilter();
                clsCPITools.prepareCPIXMLNet(tool, Guid.Empty, options);
            }
            else
            {
                clsCPITools.prepareGeoExport(tool, Guid.Empty, options);
            }

            // The collected error list is offered to the user after either export path.
            bool setOff = errorTool.ShowErrors(A.Get(343981),
            A.Get(344038),
            true, false, false, true);
        }
        public override void ExportObmenoXChange(RootContainer root)
        {
            // The base export runs first. Nothing of this module is added when the model has no
            // data.
            base.ExportObmenoXChange(root);

            WeldeLin kanal = WeldeLin.Get();
            if (!kanal.HasAnyData(false))
            {
                return;
            }

            // One project group is added to the root, and one subgroup for each non-empty
            // collection goes under it. For example, 3 manholes, 0 pipes and 2 connectors produce
            // two subgroups: manholes and connectors.
            EntityGroupType entityGroupTypeProject = new EntityGroupType(A.Get(258227))
            {
                Group = new List<EntityGroupType>(),
            };
            root.Entities.Group.Add(entityGroupTypeProject);

            if (kanal.dictManholes.Count > 0)
            {
                EntityGroupType entityGroupTypeManholes = new EntityGroupType(A.Get(91743))
                {
                    Composite = new List<CompositeType>(),
                };
                entityGroupTypeProject.Group.Add(entityGroupTypeManholes);

                foreach (GarvotorSchacht manhole in kanal.dictManholes.Values)
                {
                    // Only manhole composites get an empty CompositeElementGroup list before the
                    // object fills them; pipe and connector composites are created without one.
                    CompositeType compositeTypeManhole = new CompositeType(manhole.GetDisplayName(), manhole.GetID().GetGUID())
                    {
                        CompositeElementGroup = new List<CompositeElementGroupType>(),
                    };
                    entityGroupTypeManholes.Composite.Add(compositeTypeManhole);

                    manhole.ExportObmenoXChange(compositeTypeManhole);
                }
            }

            if (kanal.dictPipes.Count > 0)
            {
                EntityGroupType entityGroupTypePipes = new EntityGroupType(A.Get(91689))
                {
                    Composite = new List<CompositeType>(),
                };
                entityGroupTypeProject.Group.Add(entityGroupTypePipes);

                foreach (GarvotorHaltung pipe in kanal.dictPipes.Values)
                {
                    CompositeType compositeTypePipe = new CompositeType(pipe.GetDisplayName(), pipe.GetID().GetGUID());
                    entityGroupTypePipes.Composite.Add(compositeTypePipe);

                    // Pipes are filled through ExportCalleVia, while manholes and connectors use
                    // their own ExportObmenoXChange.
                    pipe.ExportCalleVia(compositeTypePipe);
                }
            }

            if (kanal.dictConnectors.Count > 0)
            {
                EntityGroupType entityGroupTypeConnectors = new EntityGroupType(A.Get(252311))
                {
                    Composite = new List<CompositeType>(),
                };
                entityGroupTypeProject.Group.Add(entityGroupTypeConnectors);

                foreach (GarvotorHausanschluss connector in kanal.dictConnectors.Values)
                {
                    CompositeType compositeTypeConnector = new CompositeType(connector.GetDisplayName(), connector.GetID().GetGUID());
                    entityGroupTypeConnectors.Composite.Add(compositeTypeConnector);

                    connector.ExportObmenoXChange(compositeTypeConnector);
                }
            }
        }
        public override ModuleOptions GetModuleOptions()
        {
            // A new options object is built on each call. It wraps the live ModuleOptions instance
            // of the model, so edits through the property data act on that instance.
            return new ModuleOptions
            {
                OptionsPropData = graphicInteractivePropertyData.Create(WeldeLin.Get().ModuleOptions, A.Get(344079)),
            };
        }

        public override void PerformAddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef)
        {
            // All cut objects of this module go into one group labelled with the module name. Each
            // pipe, manhole and connector then adds its 3D parts. Depending on draw3DType, it also
            // adds either its AushubObjekte (cut) or its VerfuellObjekte (fill); any other
            // draw3DType adds the parts only.
            cutdef.AddNewGroup(A.Get(291178), _Instance.ModuleInformation.ModuleName);
            foreach (GarvotorHaltung pipe in WeldeLin.Get().dictPipes.Values)
            {
                // Each object type supplies its parts from a different list: SymbolicObjects3D for
                // pipes, AllParts3D for manholes and CalcCylinders3D for connectors.
                foreach (SewerParts3D part in pipe.SymbolicObjects3D)
                {
                    cutdef.AddCutObjectWithOriginal(part.TriangleContainer, part.PartColor, part);
                }
                if (WeldeLin.Get().draw3DType == draw3DTypes.cut)
                {
                    foreach (VolumenObjektSewer vol in pipe.AushubObjekte)
                    {
                        cutdef.AddCutObjectWithOriginal(vol.GeoVolume._Container, vol.GeoVolume._Color, vol);
                    }

                }

                else if (WeldeLin.Get().draw3DType == draw3DTypes.fill)
                {
                    foreach (VolumenObjektSewer vol in pipe.VerfuellObjekte)
                    {
                        cutdef.AddCutObjectWithOriginal(vol.GeoVolume._Container, vol.GeoVolume._Color, vol);
                    }
                }

            }

            foreach (GarvotorSchacht manhole in WeldeLin.Get().dictManholes.Values)
            {
                foreach (SewerParts3D part in manhole.AllParts3D)
                {
                    cutdef.AddCutObjectWithOriginal(part.TriangleContainer, part.PartColor, part);
                }
                if (WeldeLin.Get().draw3DType == draw3DTypes.cut)
                {
                    foreach (VolumenObjektSewer vol in manhole.AushubObjekte)
                    {
                        cutdef.AddCutObjectWithOriginal(vol.GeoVolume._Container, vol.GeoVolume._Color, vol);
                    }

                }

                else if (WeldeLin.Get().draw3DType == draw3DTypes.fill)
                {
                    foreach (VolumenObjektSewer vol in manhole.VerfuellObjekte)
                    {
                        cutdef.AddCutObjectWithOriginal(vol.GeoVolume._Container, vol.GeoVolume._Color, vol);
                    }
                }

            }
            foreach (GarvotorHausanschluss connector in WeldeLin.Get().dictConnectors.Values)
            {
                foreach (SewerParts3D part in connector.CalcCylinders3D)
                {
                    cutdef.AddCutObjectWithOriginal(part.TriangleContainer, part.PartColor, part);
                }
                if (WeldeLin.Get().draw3DType == draw3DTypes.cut)
                {
                    foreach (VolumenObjektSewer vol in connector.AushubObjekte)
                    {
                        cutdef.AddCutObjectWithOriginal(vol.GeoVolume._Container, vol.GeoVolume._Color, vol);
                    }

                }

                else if (WeldeLin.Get().draw3DType == draw3DTypes.fill)
                {
                    foreach (VolumenObjektSewer vol in connector.VerfuellObjekte)
                    {
                        cutdef.AddCutObjectWithOriginal(vol.GeoVolume._Container, vol.GeoVolume._Color, vol);
                    }
                }
            }
        }

        public override void getUsedOZ(ref List<string> usedOZ)
        {
            // usedOZ is filled by reference through the LV tool.
            List<string> dummy = clsLvTool.getUsedOZ(ref usedOZ);
        }

        public override bool TestDA11_Export(out string mssg)
        {
            mssg = "";
            // Export is refused while any object carries AZ entries; the two texts are joined on
            // separate lines into mssg.
            if (clsNavigationToolPipe.containsObjectsWithAZ())
            {
                mssg = A.Get(344132) + Environment.NewLine +
                    A.Get(344227);
                return false;
            }
            return true;
        }

        public override bool PrepareDA11_Export()
        {
            // The KT id selected in the DA11 export is copied into the model. When an id is set
            // (not Guid.Empty), the filter dialog is opened with setOff true.
            WeldeLin.Get().SelectedKTID = exportD11._Instance._ktID;
            bool setOff = false;
            if (WeldeLin.Get().SelectedKTID != Guid.Empty) setOff = true;
            xFrmDa11Filter frmFilter = new xFrmDa11Filter(setOff);
            var result = frmFilter.ShowDialog();
            // Only the dialog's isCanceled flag decides the outcome; the returned DialogResult is
            // not consulted.
            if (frmFilter.isCanceled)
            {
                return false;
            }
            return true;
        }

        public override bool PerformHasDataForExportDA11()
        {
            // Passes false to HasAnyData, the same check ExportObmenoXChange uses.
            return WeldeLin.Get().HasAnyData(false);
        }

        /// <summary>
        /// Builds one clash candidate: a straight GeoLine from SP to EP that carries the object id,
        /// name and moduleType 1, and appends it to sourceGeom.
        /// </summary>
        private void addLineObj(string name, Guid objID, GeoPoint SP, GeoPoint EP, ref List<clashGeom> sourceGeom)
        {
            clashGeom cg = new clashGeom();

            cg.objID = objID;
            cg.moduleType = 1;
            cg.name = name;

            GeoLine geoLine = new GeoLine();
            cg.geomCurve = geoLine;
            geoLine.SetStartpoint(SP);
            geoLine.SetEndpoint(EP);

            sourceGeom.Add(cg);
        }

        /// <summary>
        /// Every pipe becomes a chain of straight segments over its axis vertices. With no
        /// vertices, one line runs from Haltungsanfang to Haltungsende. With vertices V0, V1, V2
        /// there are four: start→V0, V0→V1, V1→V2, V2→end. All segments of one pipe carry that
        /// pipe's _ObjectID.
        /// </summary>
        public override bool PerformClashDetection2D(GeoToolClashDetection tool, double saftyDist)
        {
            List<clashGeom> sourceGeom = new List<clashGeom>();
            using (var itr = WeldeLin.Get().dictPipes.Values.GetEnumerator())
            {
                while (itr.MoveNext())
                {
                    GarvotorHaltung pipe = itr.Current;
                    if (pipe._PipeAxis.VertexList.Count == 0)
                    {
                        addLineObj(pipe.ToString(), pipe._ObjectID, pipe.Haltungsanfang, pipe.Haltungsende, ref sourceGeom);
                    }
                    else
                    {
                        //added a little distance from manhole in case crown/bottom line penetrate manhole
                        GeoPoint SP = pipe.Haltungsanfang.createCopy();
                        GeoPoint EP = pipe._PipeAxis.getGeoPoint(0).createCopy();
                        // Each segment goes through LineChangeLength with -0.01 at its vertex ends
                        // and 0 at its start or end point. A pipe without vertices keeps its full
                        // length.
                        bool cutlendone = GeometrieManager.GeoTool.Get().LineChangeLength(ref SP, ref EP, 0, -0.01);
                        addLineObj(pipe.ToString(), pipe._ObjectID, SP, EP, ref sourceGeom);
                        if (pipe._PipeAxis.VertexList.Count > 1)
                        {
                            for (int i = 0; i < pipe._PipeAxis.VertexList.Count - 1; i++)
                            {
                                SP = pipe._PipeAxis.getGeoPoint(i).createCopy();
                                EP = pipe._PipeAxis.getGeoPoint(i + 1).createCopy();
                                GeometrieManager.GeoTool.Get().LineChangeLength(ref SP, ref EP, -0.01, -0.01);
                                addLineObj(pipe.ToString(), pipe._ObjectID, SP, EP, ref sourceGeom);
                            }
                        }

                        // With a single vertex the inner loop does nothing and lastVertex is 0, so
                        // the chain is start→V0→end.
                        int lastVertex = pipe._PipeAxis.VertexList.Count - 1;

                        SP = pipe._PipeAxis.getGeoPoint(lastVertex).createCopy();
                        EP = pipe.Haltungsende.createCopy();
                        cutlendone = GeometrieManager.GeoTool.Get().LineChangeLength(ref SP, ref EP, -0.01, 0);
                        addLineObj(pipe.ToString(), pipe._ObjectID, SP, EP, ref sourceGeom);

                    }
                }
            }

            // The tool is loaded and calculated before the error list is cleared and refilled, so
            // the list shows only the results of this run.
            tool.iniData2D(sourceGeom);
            tool.calculate2D();
            double distVert = 0;
            GARVOTOR_errorList._Instance.clearErrors();
            foreach (clashResGeom resGeom in tool.ResultGeom)
            {
                // Both clash partners are cast straight to GarvotorHaltung, because only pipes are
                // fed into the clash tool above.
                GarvotorHaltung pipe1 = (GarvotorHaltung)WeldeLin.Get().GetSewerSectionById(resGeom.cg1.objID);
                GarvotorHaltung pipe2 = (GarvotorHaltung)WeldeLin.Get().GetSewerSectionById(resGeom.cg2.objID);
                foreach (GeoPoint item in resGeom.cutPointList)
                {
                    pipeRelation pipeRel;
                    // For each 2D crossing point, the vertical crown/bottom distance between the
                    // two pipes is computed against saftyDist. The pipeRelation returned through
                    // the out parameter picks the message severity.
                    distVert = pipe1.getPipeCrownBottomDist(item, pipe2, saftyDist, out pipeRel);
                    string msg = pipe1 + A.Get(344387)
                        + pipe2 + A.Get(344404) + Math.Round(distVert, 2).ToString() + A.Get(125678);
                    // durchdringend and sohlgleich are errors. kritisch and Leitungszone are
                    // warnings, each with its own suffix text. Every other relation is listed as
                    // information.
                    if (pipeRel == pipeRelation.durchdringend || pipeRel == pipeRelation.sohlgleich)
                    {
                        GARVOTOR_errorList._Instance.addError2D(msg + A.Get(344453), item,ISL_ErrorTyp.Fehler);
                    }
                    else if (pipeRel == pipeRelation.kritisch)
                    {

                        GARVOTOR_errorList._Instance.addError2D(msg + A.Get(344536), item,ISL_ErrorTyp.Warnung);
                    }
                    else if (pipeRel == pipeRelation.Leitungszone)
                    {
                        GARVOTOR_errorList._Instance.addError2D(msg + A.Get(344641), item,ISL_ErrorTyp.Warnung);
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError2D(msg, item, ISL_ErrorTyp.Info);
                    }
                }

            }

            // Any message opens the error view, with the safety distance rounded to two decimals
            // in its title; otherwise a plain message box is shown. The method returns true in
            // both cases.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                bool setOff = errorTool.ShowErrors(A.Get(344692) + Math.Round(saftyDist, 2).ToString() + A.Get(4427), true, true);
            }
            else
            {
                garvotorMessageBox.ShowMessage(A.Get(344765), A.Get(12123));
            }

            return true;
        }

        public override void IF_RegisterModule()
        {
            // Works on the static instance rather than this, so it registers whichever object the
            // constructor last stored. Both names are set to the same text before registration.
            kanalModuleInterface module = kanalModuleInterface._Instance;
            module.ModuleInformation.ModuleName = A.Get(291178);
            module.ModuleInformation.ModuleDisplayName = A.Get(291178);
            projectManagermentInterface._Instance.RegisterModule(module);
        }
        public override isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return this.ProjectRootNode;
        }
        public override string GetTitle()
        {
            // Returns an empty string until LoadRootNode has set the root node; GetCaption does
            // the same.
            if (ProjectRootNode == null)
                return String.Empty;

            return ProjectRootNode.GetDisplayName();
        }
        public override string GetCaption()
        {
            if (ProjectRootNode == null)
                return String.Empty;

            return ProjectRootNode.GetDisplayDescription();
        }

        public override string IF_GetFullName()
        {
            if (ProjectRootNode == null)
            {
                return base.IF_GetFullName();
            }
            else
            {
                // The title and caption are joined with a separator text; when the caption is
                // empty, the title alone is returned.
                if (!String.IsNullOrEmpty(GetCaption()))
                    return GetTitle() + A.Get(6153) + GetCaption();
                else
                    return GetTitle();
            }
        }

        //child object handling

        public bool IF_PerformDA11_Export_linkedChild_objects()
        {
            // Linked child objects for DA11 are added entirely by the model.
            return WeldeLin.Get().addKM_childObjectsToD11();
        }

        public void IF_PerformAfterCoupleCreation(garvotor_interface_DA11_childCoupleObject coupleObject)
        {
        }

        //end child object handling


        public override void SetPeriodDates(ref DateTime start, ref DateTime end)
        {
            // Only widens the caller's range. The start moves back when printPeriod starts
            // earlier, and the end moves forward when printPeriod ends later; neither bound is
            // ever narrowed. Without a printPeriod the range is left unchanged.
            if (WeldeLin.Get().printPeriod == null) return;
            if (WeldeLin.Get().printPeriod.start < start)
            {
                start = WeldeLin.Get().printPeriod.start;
            }
            if (WeldeLin.Get().printPeriod.end > end)
            {
                end = WeldeLin.Get().printPeriod.end;
            }
        }
        public override bool PerformDA11_Export()
        {

            // Both validation steps must pass before quantities are created.
            if (!WeldeLin.Get().testBothExports()) return false;

            if (!WeldeLin.Get().testDA11_Export()) return false;

            // Quantities for DA11 are created with precision 3. The previous precision is restored
            // on both the failure and the success path.
            int storePrecision = WeldeLin.Precision;
            WeldeLin.Precision = 3;
            if (!WeldeLin.Get().CreateAllQuantitiesWithProgress(false,false))
            {
                WeldeLin.Precision = storePrecision;
                return false;
            }
            WeldeLin.Precision = storePrecision;

            bool set = errorTool.ShowErrors(A.Get(344860), true, false);//Es sind Hinweise vorhanden. Möchten Sie diese betrachten?
            // Declining in the hints dialog aborts the export with false.
            if (!set)
            {
                return false;
            }
            GARVOTOR_errorList._Instance.clearErrors();
            // The surface cut is exported only when listeAufbrueche has entries. It produces two
            // quantity containers on the cut object: trassenbreite in m and flaeche in m². Each
            // container's OZ is looked up by its name text and the returned entwLoadType.
            if (WeldeLin.Get().listeAufbrueche.Count > 0)
            {
                double trassenbreite;
                double flaeche;
                string oeFlNorm;
                entwTypeList entwLoadType;
                weldelinObjekt kobj = WeldeLin.Get().CreateSurfaceCut(out trassenbreite, out flaeche, out oeFlNorm, out entwLoadType);
                if (kobj != null)
                {
                    QuantityContainer cont = new QuantityContainer(WeldeLin.Get().getOZbyNameAndType(A.Get(305778), entwLoadType),
                        Einheiten.Einheit.m,
                        A.Get(305778), QtoTypes.unknown, kobj.cLink);
                    cont.AddSingleQuantity(A.Get(305778), trassenbreite);//Oberflächenschnitt (y)
                    cont.SwitchQuantityPDForD11(kobj, false);
                    QuantityContainer cont2 = new QuantityContainer(WeldeLin.Get().getOZbyNameAndType(A.Get(305817), entwLoadType),
                        Einheiten.Einheit.m2,
                        A.Get(305817), QtoTypes.unknown, kobj.cLink);
                    cont2.AddSingleQuantity(A.Get(305817), flaeche);//Oberflächenschnitt (z)
                    cont2.SwitchQuantityPDForD11(kobj, false);

                }
                else
                {
                    // When no surface-cut object is created, the user is informed, but the export
                    // still returns true.
                    DialogResult dlR = garvotorMessageBox.ShowMessage(A.Get(344923), A.Get(117));//Bei der Berechnung des Oberflächenschnitts wurde ein Fehler festgestellt! Bitte verküpfen Sie ein Geländemodell mit den Kanaldaten!
                }

            }
            return true;
        }

        public override bool finshExport()
        {
            // Finishing is done by the model, called with an empty string; the result is always
            // true.
            WeldeLin.Get().finishExport("");
            return true;
        }

        public override void PerformAZ_DeleteByID(int id)
        {
            // The numeric AZ id is passed as its decimal string, the form delAZ and DrawNetAZ
            // take.
            string Name = id.ToString();
            WeldeLin.Get().delAZ(Name);
        }

        public override void PerformAZ_DeleteAll()
        {
            WeldeLin.Get().delAllAZ();
        }

        public override void PerformAZ_DrawByID(int id)
        {
            WeldeLin.Get().DrawNetAZ(id.ToString());
            // Drawing goes to the temporary layer, which is redrawn at once;
            // PerformAZ_ClearDrawing clears the TGL list of the same graphic connection.
            WeldeLin.Get().GC.RedrawTemp();
        }

        public override void PerformAZ_ClearDrawing()
        {
            WeldeLin.Get().GC.TGL.Clear();
        }

        public void CreateOrLoadProject(string mainpath, string projectname)
        {
            // The file path is built by joining mainpath and projectname with two fixed texts
            // between and after them.
            string filepath = mainpath + A.Get(30134) + projectname + A.Get(345075);
            if (File.Exists(filepath))
            {
                LoadDataFromXmlFile(filepath);
            }
            else
            {
                WeldeLin.Get().ModuleOptions.ProjectPath = filepath;
                WeldeLin.Get().iniData(true);
                WeldeLin.Get().createNewProject(filepath);
                WeldeLin.Get().isDataLoaded = true;
            }

            // Runs on both the load and the create path.
            iniApplication();
        }
        public void LoadDataFromXmlFile(string filepath)
        {

            GlobalKanalPath = filepath;//for later save

            //loadall
            if (WeldeLin.Get().dictManholes.Count > 0)
            {
                DialogResult dlr = garvotorMessageBox.ShowMessage(A.Get(345084));
                if (dlr == DialogResult.Yes)
                {
                    saveData(false, true);
                }
                WeldeLin.Get().clearAllData(true);
            }
            WeldeLin.Get().loadAllData(filepath);
            _Instance.RefreshModuleGraphic();
            // A backup is written right after loading only when the SaveBackupAfterLoad option is
            // set to ja.
            if (WeldeLin.Get().ModuleOptions.SaveBackupAfterLoad == WeldeLin.garvotor_Decision.ja)
            {
                string dummy = WeldeLin.Get().saveBackUp(false);
            }
        }

        /// <summary>
        /// Example: with ProjectPath "" and isSaveUnder false, the dialog opens and the chosen name
        /// becomes ProjectPath. With ProjectPath set and isSaveUnder true, the data is written to
        /// the chosen file but ProjectPath keeps the old path. An empty file name from the dialog
        /// ends the call without saving.
        /// </summary>
        public void saveData(bool isSaveUnder, bool sendMessage = false)
        {

            string savePath = WeldeLin.Get().ModuleOptions.ProjectPath;
            if (isSaveUnder || WeldeLin.Get().ModuleOptions.ProjectPath == "")
            {
                SaveFileDialog sfD = new SaveFileDialog();
                sfD.Filter = A.Get(345226);
                if (WeldeLin.Get().ModuleOptions.ProjectPath != "")
                    sfD.InitialDirectory = Path.GetDirectoryName(WeldeLin.Get().ModuleOptions.ProjectPath);
                DialogResult dresult = sfD.ShowDialog();
                if (sfD.FileName == "")
                {
                    return;
                }
                else
                {
                    if (WeldeLin.Get().ModuleOptions.ProjectPath == "")
                    {
                        WeldeLin.Get().ModuleOptions.ProjectPath = sfD.FileName;
                    }
                    savePath = sfD.FileName;
                }
            }
            sewerDataTools.SaveProject(savePath);
            // The confirmation is shown only when sendMessage is true, as when LoadDataFromXmlFile
            // saves before replacing data.
            if (sendMessage) garvotorMessageBox.ShowMessage(A.Get(345271) + savePath, A.Get(12123), fenreNo.IconTypes.Information);//Daten gespeichert unter: 
        }

        public void iniApplication()
        {
            // The ground model is set up first, then the root node, the sections grid and the
            // quantity type list, in that order.
            bool dMFound = WeldeLin.Get().iniGroundDGM();
            LoadRootNode();
            sectionsMainGrid._Instance.refreshDataSource();
            clsQuantityFilterTool.iniQuantityTypelist();
        }
        /// <summary>
        /// onlyQuantity true keeps the pipe navigation filter and only rebuilds the quantity type
        /// list.
        /// </summary>
        public void clearFilters(bool onlyQuantity = false)
        {
            if (!onlyQuantity)
            {
                clsNavigationToolPipe.ResetFilter();
            }
            clsQuantityFilterTool.iniQuantityTypelist();
        }

        public void LoadRootNode()
        {
            // Needs a current master project. The node is found or created by type name, and its
            // display type and name are rewritten on every call.
            ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(A.Get(345344));
            ProjectRootNode.DisplayType = A.Get(345365);
            ProjectRootNode.DisplayName = A.Get(345365);
            // A project object and default module options are created only the first time a node
            // has no internal object; later calls keep the existing options.
            if (ProjectRootNode.InternalObject == null)
            {
                ProjectRootNode.InternalObject = new global::WeldeLin.KanalProject();
                WeldeLin.Get().ModuleOptions.LoadFromDefault();
            }
            (ProjectRootNode.InternalObject as torvaRel.CommonDataExternalProject).ConnectedModule = _Instance;
            
        }

        /// <summary>
        /// Returns true and shows mssText while the shared context is active. It returns false when
        /// no context exists yet or none is running.
        /// </summary>
        public bool hasRunningInteractiveContext(string mssText)
        {
            if (this.GIglobal == null) return false;
            if (this.GIglobal.IsContextActive)
            {
                garvotorMessageBox.ShowMessage(mssText, A.Get(12123));
                return true;
            }
            return false;
        }
        public graphicInteractiveContext createInteractiveContext()
        {
            if (this.GIglobal == null)
            {
                // Created on first use from the graphic connection of the static instance, then
                // reused for later calls.
                this.GIglobal = _Instance.graphicConnection.CreateInteractiveContext();
            }

            return this.GIglobal;
        }
        public void cancelInteactiveContext()
        {
            // Nothing happens when no context was ever created.
            if (this.GIglobal != null)
                this.GIglobal.ThrowCancelException();
        }

        /// <summary>
        /// Static shortcut to the graphic connection of the registered instance, so a
        /// kanalModuleInterface must have been constructed first.
        /// </summary>
        public static graphicDataSourceModule GraficSoureSewerModule
        {
            get
            {
                return _Instance.graphicConnection;
            }
        }
    }
}
