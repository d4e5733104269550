/*
 * Builds CPIXML models of the sewer network held by WeldeLin.Get(): manholes, pipes and house
 * connections become triangle volumes carrying properties, materials and optional quantity
 * results. Each of the three public Export methods follows the same path. It starts the progress
 * bar, creates a CpixmlExportTool, and fills it through the matching prepare method. Any exception
 * is shown in a message box, the progress bar is stopped, and the tool's output is then written
 * under a root node named after the project file. The prepare methods walk dictManholes, dictPipes
 * and dictConnectors in that order, keep only objects that pass the cost-bearer filter, and build
 * missing 3D geometry on demand before reading it. The private helpers take the tool, the parent
 * part and the options, and add one element kind each.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using ixderen;
using prirozo;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using solvino.solsaBex;
using static lorlaZa.graphicDataSourceModule;
using sytaTec;
using gardeZo;
using selneVo;
using fennoNor;

namespace WeldeLin
{
    public static class clsCPITools
    {
        /// <summary>
        /// Filters objects by cost bearer: an empty ktId exports every object, otherwise only
        /// objects whose significant cost-bearer ID equals ktId are exported.
        /// </summary>
        private static bool isCPiExport(Guid ktId, Guid objID)
        {
            if (ktId == Guid.Empty)
                return true;
            if (ktId.Equals(objID))
                return true;

            return false;

        }

        /// <summary>
        /// Lazily converts each tool property of the object into a CPIXML property with the
        /// option's prefix; properties that fail TryConvertFromToolProperty are skipped silently,
        /// so the result may be shorter than the source list or empty.
        /// </summary>
        private static IEnumerable<CpixmlExportTool.PropertyBaseCpixml> GetPropertysCPI(weldelinObjekt pipe,
            ICPIXMLExportOptions options)
        {
            foreach (var toolProperty in pipe.GetGarvotorPropertyList())
            {
                CpixmlExportTool.PropertyBaseCpixml resultProperty;

                if (CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(toolProperty, out resultProperty, options.PropertyPrefix))
                    yield return resultProperty;
            }
        }

        /// <summary>
        /// Maps the existing flag to the German status text written as the IST-DATUM property:
        /// "bestehend" for existing objects, "geplant" for all others.
        /// </summary>
        public static string GetStatus(weldelinObjekt kO)
        {      
            if (kO.IsExisting)
         return "bestehend"; 
         else
            return "geplant";
           
        }
        /// <summary>
        /// Adds the manhole as its own root part with a single volume built from its calculation
        /// cylinder, so the manhole appears as one solid and not as separate components.
        /// </summary>
        private static void AddSimpleCylinder(GarvotorSchacht s, CpixmlExportTool tool, ICPIXMLExportOptions options)
        {
            CpixmlExportTool.Part cpiManhole = tool.NewRoot("Schacht: " + s.Nummer);
            cpiManhole.GlobalID = s._ObjectID;

            CpixmlExportTool.Volume Volume = cpiManhole.NewVolume();
            Volume.Name = cpiManhole.Name;

            // Passing true here differs from AddManholeAsCylinder, which asks for the cylinder
            // with false.
            var cuttingCylinderForAccounting = s.getCalcualtionZylinder(true);

           
            Volume.AddTriangles(cuttingCylinderForAccounting.TriangleContainer);
            Volume.Material = tool.AddOrGetTempMaterialByColor(cuttingCylinderForAccounting.PartColor);
            Volume.PropertySet.UnionWith(GetPropertysCPI(s, options));

            // Quantities are attached only when a QTO mode is set; the same list feeds both the
            // REB results and the generated QTO properties, so both describe identical values.
            if (options.QtoMode != QtoExportModes.None)
            {
                var rebResults = s.GetQuantities().ToList();
                Volume.AddRebResults(rebResults);
                Volume.PropertySet.UnionWith(options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, rebResults));
            }
        }

        /// <summary>
        /// Writes the network export with caller-supplied options; because the output call sits
        /// after the try block, a failure during preparation still writes whatever parts were built
        /// before the exception.
        /// </summary>
        public static void ExportCPIXMLNet(string filename, Guid ktId, SimpleCPIXMLExportOptions options)
        {
            WeldeLin.Get().GC.StartProgressBar("Exportiere daten...");

            var tool = new CpixmlExportTool(Leistungsverzeichnis.Instance.OZMask);

            try
            {
                // Exceptions from preparation, such as the one thrown for an unconstructible house
                // connection, end here as an error message; the remaining objects of that run are
                // not added.
                prepareCPIXMLNet(tool, ktId, options);
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message, "Fehler");
            }
            finally
            {
                WeldeLin.Get().GC.StopProgressBar();
            }

            // The root node name is "Kanal" plus the project file name without extension, e.g. a
            // project "Netz.prj" gives "KanalNetz"; the success message is shown only when
            // PerformOutputWithRootnode returns true.
            if (tool.PerformOutputWithRootnode("Kanal" + Path.GetFileNameWithoutExtension(WeldeLin.Get().ModuleOptions.ProjectPath), "VCMDoc", filename))
            {
                var result = garvotorMessageBox.ShowMessage("Das Projekt wurde erfolgreich als Kanal_REB im cpixml Format exportiert.", "Export Kanal");
            }
        }

        /// <summary>
        /// Fills the tool with one root per manhole, pipe and house connection; when a QTO mode is
        /// set, quantities for the whole project are calculated first so later GetQuantities calls
        /// read them.
        /// </summary>
        public static void prepareCPIXMLNet(CpixmlExportTool tool, Guid ktId, ICPIXMLExportOptions options)
        {

            if (options.QtoMode != QtoExportModes.None)
            {
                var result = WeldeLin.Get().CreateAllQuantitiesWithProgress(true, true);
            }
            // Manholes of type fiktiv pass the cost filter but get no volume.
            foreach (GarvotorSchacht s in WeldeLin.Get().dictManholes.Values)
            {
                if (isCPiExport(ktId, s.GetSignificantCostBearerID(false)))
                {
                    if (s.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                    {
                        AddSimpleCylinder(s, tool, options);
                    }
                }
            }

            // Counter for reinforcement bar names; it is reset to 1 for each pipe that has bars,
            // so numbering restarts per pipe.
            int i = 0;
            foreach (GarvotorHaltung p in WeldeLin.Get().dictPipes.Values)
            {
                if (isCPiExport(ktId, p.GetSignificantCostBearerID(false)))
                {
                    CpixmlExportTool.Part cpiPipe = tool.NewRoot("Haltung: " + p.Nummer);
                    cpiPipe.GlobalID = p._ObjectID;

                    // Pipes without symbolic 3D objects get them built here, so a pipe is only
                    // missing from the model when the build produces none.
                    if (p.SymbolicObjects3D.Count < 1) p.CreateREB_Pipe3D();

                    // Each segment becomes its own volume, and each of these volumes receives the
                    // full property set and the full quantity list of the whole pipe.
                    foreach (var pipeSegment in p.SymbolicObjects3D)
                    {
                        var Volume = cpiPipe.NewVolume();
                        Volume.Name = cpiPipe.Name;
                        Volume.AddTriangles(pipeSegment.TriangleContainer);
                        Volume.Material = tool.AddOrGetTempMaterialByColor(pipeSegment.PartColor);

                        Volume.PropertySet.UnionWith(GetPropertysCPI(p, options));

                        if (options.QtoMode != QtoExportModes.None)
                        {
                            var reblist = p.GetQuantities().ToList();
                            Volume.AddRebResults(reblist);
                            Volume.PropertySet.UnionWith(options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, reblist));
                        }
                    }


                    // Reinforcement bars are grouped in a composite child part; with a second pipe
                    // but no calculation cylinders no child is created.
                    if (p.SecondPipe != null && p.SecondPipe.CalcCylinders3D.Count > 0)
                    {
                        var crPart = cpiPipe.NewChild("Bewehrungsstabstahl");
                        crPart.Composite = true;

                        i = 1;
                        foreach (var stahl in p.SecondPipe.CalcCylinders3D)
                        {
                            var Volume = crPart.NewVolume();
                            Volume.Name = "Bewehrungsstab " + (i++).ToString();
                            Volume.AddTriangles(stahl.TriangleContainer);
                            Volume.GlobalID = Guid.NewGuid();
                            // Every bar gets the material of the first bar's color, so all bars of
                            // one pipe share one material.
                            Volume.Material = tool.AddOrGetTempMaterialByColor(p.SecondPipe.CalcCylinders3D[0].PartColor);
                        }
                    }
                }
            }

            // House connections are filtered by GetSignificantCostID(0) here, while
            // prepareGeoExport and PrepareCPIXML_REB use GetSignificantCostBearerID(false).
            foreach (GarvotorHausanschluss hA in WeldeLin.Get().dictConnectors.Values)
            {
                if (isCPiExport(ktId, hA.GetSignificantCostID(0)))
                {
                    CpixmlExportTool.Part cpiConnector = tool.NewRoot("Hausanschluss: " + hA.Nummer);
                    cpiConnector.GlobalID = hA._ObjectID;
                    addPipeToCOnnector(hA, cpiConnector, options);

                    // The end manhole is added as a separate root through AddSimpleCylinder, not
                    // as a child of the connection part.
                    if (hA.endManhole != null)
                    {
                        AddSimpleCylinder(hA.endManhole, tool, options);
                    }
                }
            }
        }

        /// <summary>
        /// Merges all calculation cylinders of a house connection into one volume under the given
        /// part, with material, properties and, in QTO mode, quantities.
        /// </summary>
        private static void addPipeToCOnnector(GarvotorHausanschluss hA, CpixmlExportTool.Part parent, ICPIXMLExportOptions options)
        {
            // Geometry is built once when missing; if it is still empty afterwards the thrown
            // exception aborts the calling prepare method.
            if (hA.CalcCylinders3D.Count < 1)
                hA.createREB_Pipe3D(true);
            if (hA.CalcCylinders3D.Count < 1)
                throw new Exception("Hausanschluss konnte nicht konstruiert werden.");

            var Volume = parent.NewVolume();
            Volume.Name = parent.Name;
            foreach (var pipeSegment in hA.CalcCylinders3D)
            {
                Volume.AddTriangles(pipeSegment.TriangleContainer);
            }
            // The material comes from the first segment's color and is registered through the
            // part's owning tool, so connections with differently colored segments still get a
            // single material.
            Volume.Material = parent.Owner.AddOrGetTempMaterialByColor(hA.CalcCylinders3D[0].PartColor);
            Volume.PropertySet.UnionWith(GetPropertysCPI(hA, options));
            if (options.QtoMode != QtoExportModes.None)
            {
                var rebList = hA.GetQuantities().ToList();               
                Volume.AddRebResults(rebList);
                Volume.PropertySet.UnionWith(options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, rebList));
            }
        }


        /// <summary>
        /// Writes the geometric export with default options built from the OZ mask; root node name
        /// is "Kanal_" plus the project file name without extension.
        /// </summary>
        public static void ExportCPIXML_GEO(string filename, Guid ktId)
        {
            WeldeLin.Get().GC.StartProgressBar("Exportiere daten...");

            var tool = new CpixmlExportTool(Leistungsverzeichnis.Instance.OZMask);
            var options = new SimpleCPIXMLExportOptions(Leistungsverzeichnis.Instance.OZMask);

            try
            {
                prepareGeoExport(tool, ktId, options);
            }
            catch (Exception ex)
            {
                var result = garvotorMessageBox.ShowMessage(ex.Message, "Fehler");
            }
            finally
            {
                WeldeLin.Get().GC.StopProgressBar();
            }

            if (tool.PerformOutputWithRootnode("Kanal_" + Path.GetFileNameWithoutExtension(WeldeLin.Get().ModuleOptions.ProjectPath), "VCMDoc", filename))
            {
                var result = garvotorMessageBox.ShowMessage("Das Projekt wurde erfolgreich als Kanal_REB im cpixml Format exportiert.", "Export Kanal");
            }
        }

        /// <summary>
        /// Fills the tool with detailed geometry: manholes as component parts plus excavation,
        /// pipes as single pipe segments plus bars, excavation and backfill, and house connections
        /// with their excavation and end manhole.
        /// </summary>
        public static void prepareGeoExport(CpixmlExportTool tool, Guid ktId, ICPIXMLExportOptions options)
        {
            foreach (GarvotorSchacht s in WeldeLin.Get().dictManholes.Values)
            {
                if (isCPiExport(ktId, s.GetSignificantCostBearerID(false)))
                {
                    // Manholes without any 3D parts are skipped completely, including their
                    // excavation bodies.
                    if (s.AllParts3D.Count == 0)
                        continue;

                    CpixmlExportTool.Part cpiManhole = tool.NewRoot("Schacht: " + s.Nummer);
                    cpiManhole.GlobalID = s._ObjectID;

                    // Global manhole properties go onto the root part, so the component volumes
                    // below it do not repeat them.
                    addGlobalPropertysToObject(s, cpiManhole, options);

                    // The 3D presentation is refreshed before AllParts3D is read, so the exported
                    // components reflect the current manhole data.
                    s.Refresh3DPresentation();

                    AddManholePartContainer(cpiManhole, s, options);

                    // Excavation bodies go in a non-composite child "Aushub"; each volume takes
                    // the excavation object's ID, unlike parts and bars, which get new GUIDs on
                    // every export.
                    var earthContainer = cpiManhole.NewChild("Aushub");
                    earthContainer.GlobalID = Guid.NewGuid();

                    foreach (VolumenObjektSewer vols in s.AushubObjekte)
                    {
                        var Volume = earthContainer.NewVolume();
                        Volume.Name = "GRUND-" + vols.GeoVolume._Name;
                        Volume.GlobalID = vols.ID;
                        vols.setCPIPropertyAndTriangles(Volume, options);
                    }
                }
            }

            int i = 0;
            foreach (GarvotorHaltung p in WeldeLin.Get().dictPipes.Values)
            {
                if (isCPiExport(ktId, p.GetSignificantCostBearerID(false)))
                {
                    // Only pipes with symbolic 3D objects are exported, and only those raise the
                    // counter i used by the warning below.
                    if (p.SymbolicObjects3D.Count == 0)
                        continue;

                    i++;
                    CpixmlExportTool.Part cpiPipe = tool.NewRoot("Haltung: " + p.Nummer);
                    cpiPipe.GlobalID = p._ObjectID;
                    // Pipe properties are set once on the root part rather than on each segment
                    // volume, unlike prepareCPIXMLNet.
                    cpiPipe.PropertySet.UnionWith(GetPropertysCPI(p, options));

                    // Single pipe segments are built on demand when none exist.
                    if (p.PipeList3D.Count == 0)
                        p.CreateSinglePipes3D();

                    // The warning is asked only for the first exported pipe (i equals 1);
                    // answering anything but Yes returns from the whole method, so no later pipes
                    // and no house connections are added, while already-built parts are still
                    // written by the caller.
                    if (p.PipeList3D.Count == 0 && i == 1)
                    {
                        if (garvotorMessageBox.ShowMessage("Leitung konnte nicht korrekt berechnet werden." + Environment.NewLine +
                                                      "Weiter mit dem Export?") != DialogResult.Yes)
                            return;
                    }


                    int pipeCount = 0;
                    // Segments are numbered from 1 in iteration order, e.g. three segments become
                    // Rohrsegment_1, Rohrsegment_2 and Rohrsegment_3 inside the composite part
                    // "Haltungsrohr".
                    if (p.PipeList3D.Count > 0)
                    {
                        var MainPipeContainer = cpiPipe.NewChild("Haltungsrohr");
                        MainPipeContainer.Composite = true;
                        foreach (var pipe in p.PipeList3D)
                        {
                            pipeCount++;
                            var Volume = MainPipeContainer.NewVolume();
                            Volume.Name = "Rohrsegment_" + pipeCount;
                            Volume.AddTriangles(pipe.TriangleContainer);
                            Volume.GlobalID = Guid.NewGuid();
                            pipe.setCPIPropertyPipeGeo(Volume, p, options);
                        }
                    }

                    if (p.SecondPipe != null && p.SecondPipe.CalcCylinders3D.Count > 0)
                    {
                        var crPart = cpiPipe.NewChild("Bewehrungsstabstahl");
                        crPart.Composite = true;

                        // The counter is reused for bar names starting at 1; the post-increment
                        // names the first bar "Bewehrungsstab 1".
                        pipeCount = 1;
                        foreach (var stahl in p.SecondPipe.CalcCylinders3D)
                        {
                            var Volume = crPart.NewVolume("Bewehrungsstab " + pipeCount++);
                            Volume.AddTriangles(stahl.TriangleContainer);
                            Volume.GlobalID = Guid.NewGuid();
                            Volume.Material = tool.AddOrGetTempMaterialByColor(p.SecondPipe.CalcCylinders3D[0].PartColor);
                        }
                    }

                    // Excavation (GRUND-) and backfill (FUELL-) bodies are direct volumes of the
                    // pipe root, not of a separate child part.
                    foreach (VolumenObjektSewer vols in p.AushubObjekte)
                    {
                        var Volume = cpiPipe.NewVolume("GRUND-" + vols.GeoVolume._Name);
                        Volume.GlobalID = vols.ID;
                        vols.setCPIPropertyAndTriangles(Volume, options);
                    }
                    foreach (VolumenObjektSewer vols in p.VerfuellObjekte)
                    {
                        var Volume = cpiPipe.NewVolume("FUELL-" + vols.GeoVolume._Name);
                        Volume.GlobalID = vols.ID;
                        vols.setCPIPropertyAndTriangles(Volume, options);
                    }
                }
            }

            // Connections are added even without excavation bodies; addPipeToCOnnector throws when
            // no geometry can be built, which ends the whole export run.
            foreach (GarvotorHausanschluss hA in WeldeLin.Get().dictConnectors.Values)
            {
                if (isCPiExport(ktId, hA.GetSignificantCostBearerID(false)))
                {
                    CpixmlExportTool.Part cpiConnector = tool.NewRoot("Hausanschluss: " + hA.Nummer);
                    cpiConnector.GlobalID = hA._ObjectID;
                    addPipeToCOnnector(hA, cpiConnector, options);

                    foreach (VolumenObjektSewer vols in hA.AushubObjekte)
                    {
                        var Volume = cpiConnector.NewVolume("GRUND-" + vols.GeoVolume._Name);
                        Volume.GlobalID = vols.ID;
                        vols.setCPIPropertyAndTriangles(Volume, options);
                    }
                    // The end manhole becomes its own root with global properties and components,
                    // mirroring the manhole loop above, but it is not checked for AllParts3D.
                    if (hA.endManhole != null)
                    {
                        var cpiManhole = tool.NewRoot("Schacht: " + hA.endManhole.Nummer);
                        cpiManhole.GlobalID = hA.endManhole._ObjectID;
                        addGlobalPropertysToObject(hA.endManhole, cpiManhole, options);
                        // Components are rebuilt only when standard parts exist; otherwise the
                        // existing AllParts3D is exported as is.
                        if (hA.endManhole.StandardParts.Count > 0)
                            hA.endManhole.CreateParts3D();

                        AddManholePartContainer(cpiManhole, hA.endManhole, options);


                        foreach (VolumenObjektSewer vols in hA.endManhole.AushubObjekte)
                        {
                            var Volume = cpiManhole.NewVolume("GRUND-" + vols.GeoVolume._Name);
                            vols.setCPIPropertyAndTriangles(Volume, options);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Creates a composite child "Bauteile" with a fresh GUID under the given part and fills it
        /// with one volume per manhole component.
        /// </summary>
        private static void AddManholePartContainer(CpixmlExportTool.Part parent, GarvotorSchacht s, ICPIXMLExportOptions options)
        {
            var earthContainer = parent.NewChild("Bauteile");
            earthContainer.GlobalID = Guid.NewGuid();
            earthContainer.Composite = true;
            AddAllManholeParts(earthContainer, s, options);
        }

        /// <summary>
        /// Writes the manhole's attribute data as prefixed properties on the given entity: cover
        /// position and height, sole height, depth, status, drainage type, nominal width and shape.
        /// </summary>
        private static void addGlobalPropertysToObject(GarvotorSchacht s, CpixmlExportTool.Entity cpiObj, ICPIXMLExportOptions options)
        {
            cpiObj.AddPropertyString("sachdaten.ROHRART", s.Nummer, options.PropertyPrefix);
            cpiObj.AddPropertyDouble("sachdaten.EIGENSCHAFTEN.rechtswert", Math.Round(s.Deckelmitte.X, 3), options.PropertyPrefix);
            cpiObj.AddPropertyDouble("sachdaten.EIGENSCHAFTEN.hochwert", Math.Round(s.Deckelmitte.Y, 3), options.PropertyPrefix);
            cpiObj.AddPropertyDouble("sachdaten.GELAENDEHOEHE", Math.Round(s.Deckelmitte.Z, 3), options.PropertyPrefix);
            cpiObj.AddPropertyDouble("sachdaten.SOHLHOEHE", Math.Round(s.Schachtmitte.Z, 3), options.PropertyPrefix);
            // Depth is rounded to centimetres and tagged Meter, while coordinates and heights
            // above keep three decimals.
            cpiObj.AddPropertyDouble("sachdaten.LAENGE", Math.Round(s.Schachttiefe, 2), options.PropertyPrefix, "Meter");
            cpiObj.AddPropertyString("EIGENSCHAFTEN.IST-DATUM",  GetStatus(s), options.PropertyPrefix);
            cpiObj.AddPropertyString("sachdaten.ROHRART", "Schacht", options.PropertyPrefix);
            cpiObj.AddPropertyString("EIGENSCHAFTEN.ROHR-TYP", s.entwaesserungsType.ToString(), options.PropertyPrefix);
            // The base diameter is multiplied by 1000 and rounded to a whole number tagged
            // Millimeter, e.g. 1.0 becomes 1000 and 0.8 becomes 800.
            cpiObj.AddPropertyDouble("EIGENSCHAFTEN.LICHTE-WEITE", Math.Round(s.BasisDurchmesser * 1000, 0), options.PropertyPrefix, "Millimeter");

            // Any type other than polygonal or fiktiv is written as "Rund".
            var manholeType = "Rund";
            if (s.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                manholeType = "Polygon";
            else if (s.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                manholeType = "Fiktiv";

            cpiObj.AddPropertyString("EIGENSCHAFTEN.CISBAU_SCHACHTART", manholeType, options.PropertyPrefix);
        }

        /// <summary>
        /// Adds one volume per manhole component with REB attributes counting one piece each.
        /// </summary>
        private static void AddAllManholeParts(CpixmlExportTool.Part parent, GarvotorSchacht s, ICPIXMLExportOptions options)
        {
            foreach (var seweragePart in s.AllParts3D)
            {
                // Components whose triangulation produced no used triangles are reported in a
                // message box and skipped, one box per failed component; the remaining components
                // are still exported.
                if (seweragePart.TriangleContainer.GetUsedTriangleList().Count == 0)
                {
                    var dr = garvotorMessageBox.ShowMessage("Dreiecksberechnung fehlgeschlagen bei Schacht:" + s + "Bauteil:" + seweragePart.Description +
                                                        ". Baustein wird nicht im CPIXML Modell exportiert.", "Hinweis");
                    continue;
                }

                var Volume = parent.NewVolume(s + "Bauteil:" + seweragePart.Description);
             

                // The pipe number prefers the pipe where the quantity was calculated, then the
                // first connected pipe, and stays empty when the manhole has neither.
                string pipeNr = "";
                if (s.QuantityCalculatedAtPipeLink != null)
                    pipeNr = s.QuantityCalculatedAtPipeLink.Nummer;
                else if (s.ConnectedPipeList.Count > 0)
                    pipeNr = s.ConnectedPipeList[0].Nummer;

                // The REB result counts the component as 1 piece; the unit is looked up in the
                // bill of quantities by the component's OZ with piece as fallback, and the CPI OZ
                // and short text come from the same OZ.
                var attrs = new CpixmlExportTool.AttribData
                {
                    Nummer = s.Nummer,
                    Name = "SchachtteilBauwerk",
                    Bezeichnung = Volume.Name,
                    Haltungsnummer = pipeNr,
                    Typ = "Schacht",
                    EntwaesserungsTyp = s.entwaesserungsType.ToString(),
                    ParentID = s._ObjectID.ToString(),
                    Abrechnungszeitraum = s.AzID,
                    Entstehung = "IST-Aufmaß",
                    Kostenträger = Kostentraeger._Instance.FindBasis(s.GetSignificantCostBearerID(false)).Name,
                    FinalizationData = s.TotalFinalizationReal
                }
                    .AddRebResult("Menge", "Stueck", 1, WeldeLin.Get().GetUnitFromLV(seweragePart.OZ, Einheit.Stck),
                        Leistungsverzeichnis.GetCPI_OZ(seweragePart.OZ), WeldeLin.Get().GetShortTextByOZ(seweragePart.OZ));

                // Only components that are pipe3D objects with a non-empty channel type get the
                // Gerinnetyp property.
                var partAsPipe = seweragePart as pipe3D;
                if (partAsPipe != null && partAsPipe.GerinneTyp != string.Empty)
                    Volume.AddPropertyString("Gerinnetyp:", partAsPipe.GerinneTyp, options.PropertyPrefix);

                // Material is registered through the parent's owning tool so identical colors map
                // to one shared material.
                Volume.Material = parent.Owner.AddOrGetTempMaterialByColor(seweragePart.PartColor);
                Volume.AddAttributes(attrs, true, options);
                Volume.AddTriangles(seweragePart.TriangleContainer);
                Volume.GlobalID = Guid.NewGuid();
            }
        }

        /// <summary>
        /// Creates a named composite child with a fresh GUID; every call adds a new child, even
        /// when a child with the same name already exists under the parent.
        /// </summary>
        private static CpixmlExportTool.Part AddObjectToContainer(CpixmlExportTool.Part parentContainer, string name)
        {
            var container = parentContainer.NewChild(name);
            container.GlobalID = Guid.NewGuid();
            container.Composite = true;
            return container;
        }

        /// <summary>
        /// Exports a round manhole as a single accounting cylinder inside its own composite
        /// container, with its height as the REB quantity.
        /// </summary>
        private static void AddManholeAsCylinder(GarvotorSchacht s, CpixmlExportTool.Part fill, ICPIXMLExportOptions options)
        {
            var container = AddObjectToContainer(fill, "Schacht: " + s.Nummer + " Volumenkörper");

            // Passing false here differs from AddSimpleCylinder, which requests the cylinder with
            // true.
            var cuttingCylinderForAccounting = s.getCalcualtionZylinder(false);

            var Volume = container.NewVolume(cuttingCylinderForAccounting.Description);
            Volume.GlobalID = Guid.NewGuid();
            Volume.Material = fill.Owner.AddOrGetTempMaterialByColor(cuttingCylinderForAccounting.PartColor);

            // Height is cover Z minus manhole-centre Z, e.g. 102.345 minus 99.845 gives 2.5, later
            // written rounded to three decimals.
            var height = s.Deckelmitte.Z - s.Schachtmitte.Z;
            // With those values the text becomes "102.345 Oberkante Sohle 99.845" and, after the
            // dot-to-comma replacement below, "102,345 Oberkante Sohle 99,845 m".
            var description = string.Format("{0:0.000}", s.Deckelmitte.Z) + " Oberkante Sohle " + string.Format("{0:0.000}", s.Schachtmitte.Z);

            var pipeNr = "";
            if (s.QuantityCalculatedAtPipeLink != null)
                pipeNr = s.QuantityCalculatedAtPipeLink.Nummer;

            // Unlike AddAllManholeParts, the pipe number here has no fallback to the first
            // connected pipe.
            var attributes = new CpixmlExportTool.AttribData
            {
                Nummer = s.Nummer,
                Name = "SchachtBauwerk",
                Bezeichnung = cuttingCylinderForAccounting.Description,
                Haltungsnummer = pipeNr,
                Typ = "Schacht",
                EntwaesserungsTyp = s.entwaesserungsType.ToString(),
                ParentID = s._ObjectID.ToString(),
                Abrechnungszeitraum = s.AzID,
                Entstehung = "IST-Aufmaß",
                Kostenträger = Kostentraeger._Instance.FindBasis(s.GetSignificantCostBearerID(false)).Name,
                FinalizationData = s.TotalFinalizationReal
            }
                .AddRebResult("Menge", description.Replace(".", ",") + " m", Math.Round(height, 3),
                    WeldeLin.Get().GetUnitFromLV(cuttingCylinderForAccounting.OZ, Einheit.Stck),
                    Leistungsverzeichnis.GetCPI_OZ(cuttingCylinderForAccounting.OZ),
                    WeldeLin.Get().GetShortTextByOZ(cuttingCylinderForAccounting.OZ));

            Volume.AddAttributes(attributes, true, options);
            Volume.AddPropertyDouble("Bauteilhoehe", cuttingCylinderForAccounting.partHeight, options.PropertyPrefix, "Millimeter");
            Volume.AddPropertyDouble("EIGENSCHAFTEN.LICHTE-WEITE", cuttingCylinderForAccounting.diameter, options.PropertyPrefix, "Millimeter");
            Volume.AddTriangles(cuttingCylinderForAccounting.TriangleContainer);
        }

        /// <summary>
        /// Writes the accounting (REB) export: no QTO properties, property prefix taken from the
        /// company prefix in the internal options, root node "Kanal_REB_" plus the project file
        /// name.
        /// </summary>
        public static void ExportCPIXML_REB(string filename, Guid ktId)
        {
            WeldeLin.Get().GC.StartProgressBar("Exportiere daten...");

            var tool = new CpixmlExportTool(Leistungsverzeichnis.Instance.OZMask);
            var options = new SimpleCPIXMLExportOptions(Leistungsverzeichnis.Instance.OZMask)
            {
                QtoMode = QtoExportModes.None,
                PropertyPrefix = baseModuleInterface._Instance._InternalOptions.CompanyPrefix
            };

            try
            {
                PrepareCPIXML_REB(ref tool, ktId, options);
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message, "Fehler");
            }
            finally
            {
                WeldeLin.Get().GC.StopProgressBar();
            }

            if (tool.PerformOutputWithRootnode("Kanal_REB_" + Path.GetFileNameWithoutExtension(WeldeLin.Get().ModuleOptions.ProjectPath), "VCMDoc", filename))
            {
                var result = garvotorMessageBox.ShowMessage("Das Projekt wurde erfolgreich als Kanal_REB im cpixml Format exportiert.", "Export Kanal");
            }
        }

        /// <summary>
        /// Sorts the model into two roots: "Umbau" holds excavation bodies, and "Erneuerung" holds
        /// backfill, manhole bodies, pipes, bars and connections.
        /// </summary>
        public static void PrepareCPIXML_REB(ref CpixmlExportTool tool, Guid ktId, ICPIXMLExportOptions options)
        {
            var UmbauContainer = tool.NewRoot("Umbau");
            UmbauContainer.GlobalID = Guid.NewGuid();

            var ErneuerungContainer = tool.NewRoot("Erneuerung");
            ErneuerungContainer.GlobalID = Guid.NewGuid();

            // Quantities are calculated only when the project has none yet; the filters are
            // cleared first, so the calculation runs without them.
            if (!WeldeLin.Get().hasMassesProjekt())
            {
                kanalModuleInterface._Instance.clearFilters(false);
                WeldeLin.Get().CreateAllQuantitiesWithProgress(true, true);
            }

            foreach (GarvotorSchacht s in WeldeLin.Get().dictManholes.Values)
            {
                if (isCPiExport(ktId, s.GetSignificantCostBearerID(false)))
                {
                    var manholeRepairElement = AddObjectToContainer(UmbauContainer, "Schacht: " + s.Nummer);

                    // Each calculated volume of each excavation object becomes one volume tagged
                    // EXKAVATION with the object's accounting period; backfill below is tagged
                    // VERFUELLUNG the same way.
                    foreach (var vols in s.AushubObjekte)
                    {
                        foreach (var aufmass in vols.CalcVolumes)
                        {
                            var Volume = manholeRepairElement.NewVolume("GRUND-" + vols.GeoVolume._Name);
                            Volume.GlobalID = Guid.NewGuid();
                            aufmass.setCPIPropertyAndTriangels(vols, Volume, s.AzID, "EXKAVATION");
                        }
                    }

                    // The fill container is created for every exported manhole, even when it has
                    // no backfill objects, since the round-manhole components may be added to it
                    // below.
                    var manholeFillContainer = AddObjectToContainer(ErneuerungContainer, "Schacht: " + s.Nummer);
                    foreach (var vols in s.VerfuellObjekte)
                    {
                        foreach (var aufmass in vols.CalcVolumes)
                        {
                            var Volume = manholeFillContainer.NewVolume("FÜLL-" + vols.GeoVolume._Name);
                            Volume.GlobalID = Guid.NewGuid();
                            aufmass.setCPIPropertyAndTriangels(vols, Volume, s.AzID, "VERFUELLUNG");
                        }
                    }

                    // Manholes without 3D parts keep their excavation and backfill but get no
                    // body.
                    if (s.AllParts3D.Count == 0)
                        continue;

                    // Standard parts count only when at least one has a non-empty Ordnungszahl;
                    // otherwise the manhole is exported as a cylinder.
                    var hasStdparts = false;
                    if (s.StandardParts.Count > 0)
                    {
                        foreach (var bauteil in s.StandardParts)
                        {
                            if (bauteil.Ordnungszahl != string.Empty)
                                hasStdparts = true;
                        }
                    }

                    // Polygonal manholes are exported part by part, and round ones as components
                    // or cylinder; other types such as fiktiv get no body here.
                    if (s.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                        AddSpecialBuilding(ErneuerungContainer, s, options);
                    else if (s.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                    {
                        if (hasStdparts)
                        {
                            s.CreateParts3D();
                            AddManholePartContainer(manholeFillContainer, s, options);
                        }
                        else
                        {
                            AddManholeAsCylinder(s, ErneuerungContainer, options);
                        }
                    }
                }
            }


            foreach (GarvotorHaltung p in WeldeLin.Get().dictPipes.Values)
            {
                if (isCPiExport(ktId, p.GetSignificantCostBearerID(false)))
                {
                    var pipeRepairContainer = AddObjectToContainer(UmbauContainer, "Haltung: " + p.Nummer);

                    foreach (var vols in p.AushubObjekte)
                    {
                        foreach (var aufmass in vols.CalcVolumes)
                        {
                            var Volume = pipeRepairContainer.NewVolume("GRUND-" + vols.GeoVolume._Name);
                            Volume.GlobalID = Guid.NewGuid();
                            aufmass.setCPIPropertyAndTriangels(vols, Volume, p.AzID, "EXKAVATION");
                        }
                    }

                    // Symbolic segments are built on demand before the segment loop reads them.
                    if (p.SymbolicObjects3D.Count == 0)
                        p.CreateREB_Pipe3D();

                    int pipeCount = 0;
                    double filllength = 0;
                    string teilstrecke = "";
                    // pipeCount is the zero-based index of the current segment, used to pick its
                    // section OZ.
                    foreach (pipe3D pipe in p.SymbolicObjects3D)
                    {
                        // Each segment gets its own new container "Rohr: " plus the pipe number
                        // under Erneuerung, so a pipe with three segments yields three containers
                        // of that name.
                        var Volume = AddObjectToContainer(ErneuerungContainer, "Rohr: " + p.Nummer).NewVolume("Rohr");
                        Volume.GlobalID = Guid.NewGuid();
                        Volume.Material = tool.AddOrGetTempMaterialByColor(p.SymbolicObjects3D[0].PartColor);

                        // Without section data every segment uses the pipe's OZ and its whole pipe
                        // length, so that length is repeated per segment.
                        if (p.pst == null)
                        {
                            teilstrecke = p.PipeOZ;
                            filllength = p.Rohrlaenge;
                        }
                        else
                        {
                            filllength = pipe.totalLength;
                            // With section data segment k uses limitList[k].prevOZ except the
                            // last, which uses lastSectionOz; e.g. for three segments indices 0
                            // and 1 read limitList[0] and limitList[1], index 2 reads
                            // lastSectionOz.
                            if (pipeCount < p.SymbolicObjects3D.Count - 1)
                                teilstrecke = p.pst.limitList[pipeCount].prevOZ;
                            else
                                teilstrecke = p.pst.lastSectionOz;
                        }

                        // The REB quantity is the segment or pipe length in metres, with its text
                        // formatted to three decimals and a comma, e.g. 12.5 gives "12,500 m".
                        var attributes = new CpixmlExportTool.AttribData
                        {
                            Nummer = p.Nummer,
                            Name = "Rohr",
                            Bezeichnung = "Haltung: " + p.Nummer,
                            Haltungsnummer = p.Nummer,
                            Typ = "Rohr",
                            EntwaesserungsTyp = p.EntwaesserungsType.ToString(),
                            ParentID = p._ObjectID.ToString(),
                            Abrechnungszeitraum = p.AzID,
                            Entstehung = "IST-Aufmaß",
                            Kostenträger = Kostentraeger._Instance.FindBasis(p.GetSignificantCostBearerID(false)).Name,
                            FinalizationData = p.TotalFinalizationReal
                        }
                            .AddRebResult("Menge", string.Format("{0:0.000}", filllength).Replace(".", ",") + " m", filllength, WeldeLin.Get().GetUnitFromLV(teilstrecke, Einheit.Stck),
                                Leistungsverzeichnis.GetCPI_OZ(teilstrecke), WeldeLin.Get().GetShortTextByOZ(teilstrecke));

                        Volume.AddAttributes(attributes, true, options);
                        Volume.AddPropertyString("Material", p.Material, options.PropertyPrefix);
                        Volume.AddPropertyDouble("Breite", p.Breite, options.PropertyPrefix);
                        Volume.AddPropertyDouble("Hoehe", p.Hoehe, options.PropertyPrefix);
                        Volume.AddPropertyDouble("Rohr", filllength, options.PropertyPrefix, "Meter");

                        Volume.AddTriangles(pipe.TriangleContainer);
                        pipeCount++;
                    }

                    // Each reinforcement bar goes into its own container named "Stabstaehle"
                    // followed by the pipe's ToString text, all with the first bar's color.
                    if (p.SecondPipe != null)
                    {
                        foreach (var stahl in p.SecondPipe.CalcCylinders3D)
                        {
                            var Volume = AddObjectToContainer(ErneuerungContainer, "Stabstaehle" + p).NewVolume("Stabstaehle");
                            Volume.GlobalID = Guid.NewGuid();
                            Volume.Material = tool.AddOrGetTempMaterialByColor(p.SecondPipe.CalcCylinders3D[0].PartColor);
                            Volume.AddTriangles(stahl.TriangleContainer);
                        }
                    }

                    var pipeFillContainer = AddObjectToContainer(ErneuerungContainer, "Haltung: " + p.Nummer);
                    foreach (var vols in p.VerfuellObjekte)
                    {
                        foreach (var aufmass in vols.CalcVolumes)
                        {
                            var Volume = pipeFillContainer.NewVolume("FUELL-" + vols.GeoVolume._Name);
                            Volume.GlobalID = Guid.NewGuid();
                            aufmass.setCPIPropertyAndTriangels(vols, Volume, p.AzID, "VERFUELLUNG");
                        }
                    }
                }
            }

            // A connection whose cost-bearer station lies beyond 0.001 is written twice, once for
            // the public and once for the private part.
            foreach (GarvotorHausanschluss hA in WeldeLin.Get().dictConnectors.Values)
            {
                if (isCPiExport(ktId, hA.GetSignificantCostBearerID(false)))
                {
                    // Calculation cylinders are built when missing because WriteCalcCylinder reads
                    // them for material and triangles.
                    if (hA.CalcCylinders3D.Count == 0)
                        hA.createREB_Pipe3D(true);

                    WriteCalcCylinder(tool, hA, false, options);
                    if (hA.KostentraegerStation > 0.001)
                        WriteCalcCylinder(tool, hA, true, options);
                    var connectorContainer = AddObjectToContainer(UmbauContainer,"Hausanschluss: " + hA.Nummer);
                    foreach (var vols in hA.AushubObjekte)
                    {
                        foreach (var aufmass in vols.CalcVolumes)
                        {
                            var Volume = connectorContainer.NewVolume("GRUND-" + vols.GeoVolume._Name);
                            Volume.GlobalID = Guid.NewGuid();
                            aufmass.setCPIPropertyAndTriangels(vols, Volume, hA.AzID, "EXKAVATION");
                        }
                    }

                    var connectorFillContainer = AddObjectToContainer(ErneuerungContainer,"Hausanschluss: " + hA.Nummer);
                    foreach (var vols in hA.VerfuellObjekte)
                    {
                        foreach (var aufmass in vols.CalcVolumes)
                        {
                            var Volume = connectorFillContainer.NewVolume("FÜLL-" + vols.GeoVolume._Name);
                            Volume.GlobalID = Guid.NewGuid();
                            aufmass.setCPIPropertyAndTriangels(vols, Volume, hA.AzID, "VERFUELLUNG");
                        }
                    }

                    // The end manhole is always written as a single cylinder under Erneuerung,
                    // whatever its standard parts.
                    if (hA.endManhole != null)
                        AddManholeAsCylinder(hA.endManhole, ErneuerungContainer, options);
                }
            }
        }

        /// <summary>
        /// Exports each 3D part of a polygonal manhole as its own volume inside a composite
        /// container, counted as 1 piece and carrying the building height.
        /// </summary>
        private static void AddSpecialBuilding(CpixmlExportTool.Part parentContainer, GarvotorSchacht s, ICPIXMLExportOptions options)
        {
            var fillContainer = AddObjectToContainer(parentContainer, "Schacht: " + s.Nummer + " Volumenkörper");
                foreach (var seweragePart in s.AllParts3D)
                {
                    var Volume = fillContainer.NewVolume(seweragePart.Description);
                    // Height is building top minus manhole-centre Z rounded to three decimals,
                    // e.g. 104.2 minus 100.0 gives 4.2, tagged Meter.
                    Volume.AddPropertyDouble("Bauteilhoehe", Math.Round(s._BuildingTop - s.Schachtmitte.Z, 3), options.PropertyPrefix, "Meter");
                    Volume.GlobalID = Guid.NewGuid();
                    Volume.AddTriangles(seweragePart.TriangleContainer);

                // The pipe number comes only from the quantity-calculation pipe and is empty
                // otherwise; the REB result counts the part as 1 piece by its OZ.
                var attrs = new CpixmlExportTool.AttribData
                {
                    Nummer = s.Nummer,
                    Name = "Polygon",
                    Bezeichnung = Volume.Name,
                    Haltungsnummer = s.QuantityCalculatedAtPipeLink != null ? s.QuantityCalculatedAtPipeLink.Nummer : "",
                    Typ = "Polygon",
                    EntwaesserungsTyp = s.entwaesserungsType.ToString(),
                    ParentID = s._ObjectID.ToString(),
                    Abrechnungszeitraum = s.AzID,
                    Entstehung = "IST-Aufmaß",
                    Kostenträger = Kostentraeger._Instance.FindBasis(s.GetSignificantCostBearerID(false)).Name,
                    FinalizationData = s.TotalFinalizationReal
                }
                    .AddRebResult("Menge", "Stueck", 1, WeldeLin.Get().GetUnitFromLV(seweragePart.OZ, Einheit.Stck),
                        Leistungsverzeichnis.GetCPI_OZ(seweragePart.OZ), WeldeLin.Get().GetShortTextByOZ(seweragePart.OZ));
                    Volume.Material = parentContainer.Owner.AddOrGetTempMaterialByColor(seweragePart.PartColor);
                    Volume.AddAttributes(attrs, true, options);
                }
            
           
        }

        /// <summary>
        /// Writes one cost-bearer half of a house connection as a new root part; calling it for
        /// public and private creates two roots with the same name.
        /// </summary>
        private static void WriteCalcCylinder(CpixmlExportTool tool, GarvotorHausanschluss conn, bool isPrivate, ICPIXMLExportOptions options)
        {
            CpixmlExportTool.Part cpiConnector = tool.NewRoot("Hausanschluss: " + conn.Nummer);
            cpiConnector.GlobalID = Guid.NewGuid();
            string name;
            // The volume name gets a suffix only for split connections, e.g. "Rohr@Öffentlich" and
            // "Rohr@PR", and a user-entered length adds "(@Strl)".
            var length = GetLengthAndName(conn, isPrivate, out name);

            var Volume = cpiConnector.NewVolume(name);
            Volume.GlobalID = Guid.NewGuid();
            Volume.Material = tool.AddOrGetTempMaterialByColor(conn.CalcCylinders3D[0].PartColor);

            string pipeId = "";
            string pipeNumber = "";
            // Parent ID and pipe number stay empty when the connection has no linked pipe.
            if (conn.Haltung != null) {
                pipeId = conn.Haltung._ObjectID.ToString();
                pipeNumber = conn.Haltung.Nummer;
            }

            // The cost bearer is resolved for the requested half, and the quantity is the
            // significant length of that half in metres with the OZ from GetPipeOZ(true).
            var attributes = new CpixmlExportTool.AttribData
            {
                Nummer = conn.Nummer,
                Name = conn.Nummer,
                Bezeichnung = conn.Bezeichnung,
                Haltungsnummer = pipeNumber,
                Typ = "Hausanschluss",
                ParentID = pipeId,
                Abrechnungszeitraum = conn.AzID,
                Entstehung = "IST-Aufmaß",
                Kostenträger = Kostentraeger._Instance.FindBasis(conn.GetSignificantCostBearerID(isPrivate)).Name,
                FinalizationData = conn.TotalFinalizationReal
            }
                .AddRebResult("Menge", garvotorFormat.format(length, 3) + " m", length, Einheit.m, Leistungsverzeichnis.GetCPI_OZ(conn.GetPipeOZ(true)),
                    WeldeLin.Get().GetShortTextByOZ(conn.GetPipeOZ(true)));
            Volume.AddPropertyString("Material", conn.Material, options.PropertyPrefix);
            Volume.AddPropertyDouble("Breite", conn.Durchmesser, options.PropertyPrefix);
            Volume.AddPropertyDouble("Hoehe", conn.Durchmesser, options.PropertyPrefix);
            // Only segments whose private flag matches the requested half contribute triangles;
            // the cast assumes every calculation cylinder is a pipe3D.
            foreach (var seg in conn.CalcCylinders3D)
            {
                if (((pipe3D)(seg)).isPrivateKT == isPrivate)
                    Volume.AddTriangles(seg.TriangleContainer);
            }
        }

        /// <summary>
        /// Returns the significant length of the requested half and builds the volume name through
        /// the out parameter, starting from "Rohr".
        /// </summary>
        private static double GetLengthAndName(GarvotorHausanschluss conn, bool isPrivatePart, out string pipeName)
        {
            pipeName = "Rohr";

            double length = conn.GetSignificantLength(isPrivatePart);

            // The 0.001 threshold decides whether the connection is treated as split into public
            // and private parts, matching the check in PrepareCPIXML_REB.
            if (conn.KostentraegerStation > 0.001)
            {
                if (isPrivatePart)
                    pipeName += "@PR";
                else
                    pipeName += "@Öffentlich";
            }
               

            // The user-length marker is appended after the cost-bearer suffix, e.g.
            // "Rohr@PR(@Strl)".
            if (conn.isUserLenght)
                pipeName += "(@Strl)";

            return length;
        }


    }
}
