using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using lorlaZa;
using torvaRel;
using fenreNo;
using GeometrieManager;
using DevExpress.XtraVerticalGrid.Rows;

namespace WeldeLin
{
    /// <summary>
    /// Zentrales Objekt mit allen Haltungen, HAltungspunkten, Schächten et cetera. (Realisiert als Singleton)
    /// </summary>
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {

        /// <summary>
        /// Sortieren der Layer
        /// </summary>
        public void sortlayers()
        {
            DataSetHelper dh = new DataSetHelper();
            dh.sortDataTable(ref dtLayers, "", TableAttributNames.Z_Order);
        }

        /// <summary>
        /// Methode, die dictionaries und andere Listen leert.
        /// Neuberechnung notwendig
        /// </summary>
        /// <param name="allData">zusätzlich mit sämtlichen Tabellen?</param>
        public void clearAllData(bool allData = true)
        { 
            // The object dictionaries and derived lists are always cleared; the tables follow only
            // when allData is true, so a partial clear keeps user settings, layers and quantity
            // tables.
            dictManholes.Clear();
            dictPipes.Clear();
            dictConnectors.Clear();
            listeAufbrueche.Clear();
            grabensohle.PL.Clear();
            formStueckListe.Clear();
            if (allData)
            {
                userFormulas.Clear();
                dtCoverPositions.Clear();
                dtSoilPositions.Clear();
                dtCoverPositionsManhole.Clear();
                dtSoilPositionsManhole.Clear();
                dtManholeDepth.Clear();
                dtConnectorDepth.Clear();
                dtLayers.Clear();
                dtProfileTextRows.Clear();
            }
            ///Clear global sections
            GARVOTOR_SectionList._Instance.clearSectionList();
            ///Neuberechnung der Netzlängen (auch im gestarteten Datensatzzustand)
            calcNetLength();
            ///GUI Refresh hier für die globale Sections-Liste notwendig
            braleVex.weldelinModule.Functions.userControls.sectionsMainGrid._Instance.refreshDataSource();
            // The graphic context may not exist yet, for example before the drawing module has
            // started, so the redraw is skipped when it is null.
            if (GC != null)
            {
                GC.GL.Clear();
                GC.RedrawAll();
            }
        }

        /// <summary>Fügt die Spezialpositionen für Zonenmodell in die Liste ein</summary>
        public void addSpecialPositionsPipeZone()
        {
            // With separate cover, both the cover pipe area and the support area are needed, so
            // both rows are checked together.
            if (isSeparateCover)
            {
                TestAndAppendRow(EntityMeasurands.Coverage_PipeArea);
                TestAndAppendRow(EntityMeasurands.SupportArea);
            }
            if (isSeparateSupport)
            {
                TestAndAppendRow(EntityMeasurands.Support_PipeArea);
            }
        }


        /// <summary>Fügt die Spezialpositionen in die Liste ein</summary>
        public void addSpecialPositions()
        {
            
            // Each call only adds rows that are still missing, so this can run on an existing
            // project without duplicating positions.
            TestAndAppendRow(EntityMeasurands.Player);
            TestAndAppendRow(EntityMeasurands.CBDuct);

            TestAndAppendRow(EntityMeasurands.ManholeRings);
            TestAndAppendRow(EntityMeasurands.ManholeCover);

            TestAndAppendRow(EntityMeasurands.ManholeBaseArea);
            TestAndAppendRow(EntityMeasurands.ManholeBase);
            TestAndAppendRow(EntityMeasurands.ManholeCone);
            TestAndAppendRow(EntityMeasurands.ManholeSealings);
            TestAndAppendRow(EntityMeasurands.ManholeSteps);
            TestAndAppendRow(EntityMeasurands.ManholeBenching);
            TestAndAppendRow(EntityMeasurands.ManholeSurface);
            TestAndAppendRow(EntityMeasurands.ManholeConnectors);
            TestAndAppendRow(EntityMeasurands.ManholeIgnores);
            TestAndAppendRow(EntityMeasurands.ConcretCover);
            TestAndAppendRow(EntityMeasurands.ConcretCoverManhole);
            TestAndAppendRow(EntityMeasurands.Support_Manhole);

            TestAndAppendRow(EntityMeasurands.ExcavationCircumference);
            TestAndAppendRow(EntityMeasurands.GroundForcedoffContainment);

            TestAndAppendRow(EntityMeasurands.Manhole_Pipingloss_NW);
            TestAndAppendRow(EntityMeasurands.Manhole_Pipingloss_NE);
            TestAndAppendRow(EntityMeasurands.Manhole_Pipingloss_SW);
            TestAndAppendRow(EntityMeasurands.Manhole_Pipingloss_SE);
        }

        private void TestAndAppendRow(string rowName)
        {
            // Positions are matched by their text, so a row is added only when no row with this
            // name exists yet; calling this repeatedly never creates duplicates.
            if (dtPositions.Select(FilterTexts.FILTER_POSITIONTEXT + rowName + "')").Length == 0)
            {
                // The deprecated concrete cover position still gets appended after the notice,
                // because the append below runs for every missing name.
                if (rowName == EntityMeasurands.ConcretCover)
                {
                    DialogResult hide = garvotorMessageBox.ShowMessage($"Es handelt sich um eine deprechierte Position.{Environment.NewLine}" +
                        $"Diese wird durch Pos.-NR. 19.25.06.15 oder 19.25.06.16 gesetzt." +
                        $"{Environment.NewLine}{Environment.NewLine}" +
                        $"Sollte der Wert ungeschert sein -> obige Pos.-Nr. im Plugin-Manager hinzufügen.", "Hinweis");
                }
                appendDataRow(rowName, dtPositions);
            }
        }

        /// <summary>
        /// Demotabelle für die Positionen erstellen
        /// </summary>
        public void FillEmptyTableBillOfQuantities()
        {
            // Demo rows are written only into an empty table, so a loaded or user-edited positions
            // list is never extended or duplicated here.
            if (dtPositions.Rows.Count > 0) return;
            appendDataRow(EntityMeasurands.Ao2, dtPositions);
            appendDataRow(EntityMeasurands.Ao1, dtPositions);
            appendDataRow(EntityMeasurands.Bedding_PipeArea, dtPositions);
            appendDataRow(EntityMeasurands.Bedding_Manhole, dtPositions);
            appendDataRow(EntityMeasurands.ManholeSteps, dtPositions);
            appendDataRow(EntityMeasurands.ManholeBenching, dtPositions);
            appendDataRow(EntityMeasurands.ManholeConnectors, dtPositions);
            appendDataRow(EntityMeasurands.ManholeSurface, dtPositions);
            appendDataRow(EntityMeasurands.ManholeBaseArea, dtPositions);
            appendDataRow(EntityMeasurands.ManholeBase, dtPositions);
            appendDataRow(EntityMeasurands.ManholeCone, dtPositions);
            appendDataRow(EntityMeasurands.ManholeSealings, dtPositions);
            appendDataRow(EntityMeasurands.ManholeIgnores, dtPositions);
            appendDataRow(EntityMeasurands.ConcretCover, dtPositions);
            appendDataRow(EntityMeasurands.ConcretCoverManhole, dtPositions);
            appendDataRow(EntityMeasurands.Trench_Piping, dtPositions);
            appendDataRow(EntityMeasurands.Trench_Manhole, dtPositions);
            appendDataRow(EntityMeasurands.Manhole20, dtPositions);
            appendDataRow(EntityMeasurands.Player, dtPositions);
            appendDataRow(EntityMeasurands.CBDuct, dtPositions);
            appendDataRow(EntityMeasurands.Ground_Piping, dtPositions);
            appendDataRow(EntityMeasurands.Ground_Manhole, dtPositions);
            appendDataRow(EntityMeasurands.Manhole50, dtPositions);

            appendDataRow(EntityMeasurands.Container, dtPositions);
            appendDataRow(EntityMeasurands.ExcavationCircumference, dtPositions);
            appendDataRow(EntityMeasurands.GroundForcedoffContainment, dtPositions);
            appendDataRow(EntityMeasurands.Support_Manhole, dtPositions);

            appendDataRow(EntityMeasurands.Manhole_Pipingloss_NW, dtPositions);
            appendDataRow(EntityMeasurands.Manhole_Pipingloss_NE, dtPositions);
            appendDataRow(EntityMeasurands.Manhole_Pipingloss_SW, dtPositions);
            appendDataRow(EntityMeasurands.Manhole_Pipingloss_SE, dtPositions);
        }

        /// <summary>
        /// Prüft, ob ein Rohr mit den entsprechenden Werten bereits vorhandne ist. True = Rohr vorhanne
        /// </summary>
        /// <param name="material">The material.</param>
        /// <param name="durchmesser">The durchmesser.</param>
        /// <returns>
        ///   <c>true</c> if [is pipe type available] [the specified material]; otherwise, <c>false</c>.
        /// </returns>
        public bool exitsPipeType(string material, double durchmesser)
        {
            // The material is escaped for the filter syntax, while the diameter is appended
            // through the current culture's number formatting, so the match depends on how the
            // table column compares that text.
            string filter = FilterTexts.FILTER_MATERIAL_TEXT + escapeFilterValue(material) +
                    FilterTexts.FILTER_DURCHMESSER_TEXT + durchmesser + "')";

            if (Get().dtOptionsPipeList.Select(filter).Length < 1) return false;
            return true;
        }


        /// <summary>
        /// Füge ein neues Material hinzu
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="kuerzel">The kuerzel.</param>
        public void addMAterial(string name, string kuerzel)
        {
            // Names are unique in the materials table; a duplicate is rejected with a message and
            // nothing is added, while the short code is not checked.
            if (dtOptionsMaterials.Select(FilterTexts.FILTER_MATERIAL_TEXT + escapeFilterValue(name) + "')").Length != 0)
            {
                DialogResult hide = garvotorMessageBox.ShowMessage("Fehler beim Einfügen - Bezeichnung existiert bereits!");
                return;
            }


            appendDataRowTwoVal(name, kuerzel, dtOptionsMaterials);
        }

        /// <summary>
        /// bearbeite Material:
        /// bei erfolgreichem ändern muss:
        ///  1. Änderung in Datentabelle
        ///  2. Änderung in allen Materialfeldern (MAterialNameInt)
        /// </summary>
        /// <param name="nameOld">The name old.</param>
        /// <param name="nameNew">The name new.</param>
        /// <param name="kuerzel">The kuerzel.</param>
        public void editMaterial(string nameOld, string nameNew, string kuerzel)
        {
            // Only the first matching row is renamed; the escaping keeps a name containing an
            // apostrophe from breaking the filter expression.
            DataRow[] dataRows = dtOptionsMaterials.Select(FilterTexts.FILTER_MATERIAL_TEXT + escapeFilterValue(nameOld) + "')");
            //Prüfe,ob das gesuchte Material im Projekt nun tatsächlich gefunden wurde,
            //wenn nein => Fehlerausgabe 
            if (dataRows.Length == 0)
            {
                DialogResult hide = garvotorMessageBox.ShowMessage("Fehler beim Ändern!");
                return;
            }

            // The table row is changed before the pipes and house connections, so the new name
            // already exists in the options when the objects are switched to it.
            dataRows[0]["Bezeichnung"] = nameNew;
            dataRows[0]["Kuerzel"] = kuerzel;

            int cnt = 0;

            foreach (GarvotorHaltung haltung in dictPipes.Values)
            {
                // The comparison is exact and case sensitive, so objects whose material differs
                // only in case or spacing keep the old name.
                if (haltung.Material == nameOld) { haltung.Material = nameNew; cnt++; }
            }

            foreach (GarvotorHausanschluss connector in dictConnectors.Values)
            {
                if (connector.Material == nameOld) { connector.Material = nameNew; cnt++; }
            }

            // The confirmation appears only when objects were changed; renaming an unused material
            // succeeds silently.
            if (cnt > 0) garvotorMessageBox.ShowMessage("Das Material wurde erfolgreich geändert!\nMaterial " + nameOld + " wurden " + cnt.ToString() + " mal vorgefunden!\nMaterial in " + nameNew + " geändert!", "Information", IconTypes.Information);
        }

        /// <summary>
        /// Fügt in den Reiter Materialien die Standardwerte als Datenwerte hinzu
        /// </summary>
        public void fillMaterialTable()
        {
            // Rows are appended without a duplicate check, so calling this on a filled table
            // repeats every default entry.
            appendDataRowTwoVal("Beton B35", "B 35", dtOptionsMaterials);
            appendDataRowTwoVal("Bitumen", "Bit", dtOptionsMaterials);
            appendDataRowTwoVal("Faserbeton B65", "B 65", dtOptionsMaterials);
            appendDataRowTwoVal("Glasfiber HSM 350", "HSM", dtOptionsMaterials);
            appendDataRowTwoVal("Gusseisen", "Gusseisen", dtOptionsMaterials);
            appendDataRowTwoVal("Hexa", "Hexa", dtOptionsMaterials);

            appendDataRowTwoVal("PP-A", "PT1 PS1", dtOptionsMaterials);
            appendDataRowTwoVal("PP-B", "PT2-6 PS2-6", dtOptionsMaterials);
            appendDataRowTwoVal("PP-GF NW 0-5 TS", "NW 0-5 TS", dtOptionsMaterials);
            appendDataRowTwoVal("PP-GF NW 4-10 KS", "NW 4-10 KS", dtOptionsMaterials);
            appendDataRowTwoVal("PVC A", "PT1 PS1 PVC", dtOptionsMaterials);
            appendDataRowTwoVal("PVC-U NW 0-5 TS", "NW 00-5 TS", dtOptionsMaterials);
            appendDataRowTwoVal("PVC B", "PT3-6 PS3-6", dtOptionsMaterials);
            appendDataRowTwoVal("PVC-U NW 4-10 KS", "NW 04-10 KS", dtOptionsMaterials);
            appendDataRowTwoVal("PVC-HM A", "PS1 PT1", dtOptionsMaterials);
            appendDataRowTwoVal("PVC-HM B", "PS 2 PT 2", dtOptionsMaterials);
            // This entry repeats the "PVC-HM A" row above, so the default table holds that name
            // twice.
            appendDataRowTwoVal("PVC-HM A", "PS1 PT1", dtOptionsMaterials);

            appendDataRowTwoVal("PE-HD A-H", "PT1 PS1 H", dtOptionsMaterials);
            appendDataRowTwoVal("PE-HD B-H", "PT2 PS2 H", dtOptionsMaterials);
            appendDataRowTwoVal("PE-HD C-H", "PT3 PS3 H", dtOptionsMaterials);
            appendDataRowTwoVal("PE-HD D-H", "PT4 PS4 H", dtOptionsMaterials);

            appendDataRowTwoVal("Steinzeug MT21", "STZ", dtOptionsMaterials);


        }

        /// <summary>
        /// Holt einen passenden Datensatz aus der gegebenen LV-Stufe mit passenden OZ
        /// </summary>       
        public void getLV_Row(string OZ, List<sytaTec.PositionStufe> LV, out string kurzText, out double EP)
        {
            // Defaults are set first so that the out values are defined when no position matches:
            // an empty short text and a unit price of 0.
            kurzText = "";
            EP = 0.0;

            foreach (sytaTec.PositionStufe item in LV)
            {
                // The first matching OZ wins; later entries with the same OZ are ignored.
                if (item.ValueOZ.Equals(OZ))
                {
                    
                    EP = item.Einzelpreis;
                    kurzText = item.Kurztext;
                    return;
                }
            }
        }

        /// <summary>
        /// Fügt eine Zeile hinzu
        /// </summary>
        private void appendDataRow(string locValue, DataTable dtLoc)
        {
            DataRow addRow = dtLoc.NewRow();
            // Only the first column is set, so the table's first column must hold the name and
            // every other column must accept its default value.
            addRow[0] = locValue;
            dtLoc.Rows.Add(addRow);
        }

        private void appendDataRowTwoVal(string locValue1, string locValue2, DataTable dtLoc)
        {
            DataRow addRow = dtLoc.NewRow();
            addRow[0] = locValue1;
            addRow[1] = locValue2;

            dtLoc.Rows.Add(addRow);
        }

        /// <summary>
        /// Maskiert Hochkommata eines Wertes für Filterausdrücke
        /// </summary>
        private static string escapeFilterValue(string value)
        {
            // Doubling apostrophes is the quoting rule of DataTable.Select; for example "O'Neil"
            // becomes "O''Neil". A null value stays null.
            return value?.Replace("'", "''");
        }


        /// <summary>
        /// löscht die Geometrieliste main
        /// </summary>
        public void clearMGL()
        {
            // Unlike clearAllData these methods assume the graphic context is set and do not check
            // for null.
            GC.MGL.Clear();
            GC.RedrawModule();
        }

        /// <summary>
        /// löscht die Liste der temporären Grafiken
        /// </summary>
        public void clearTempGrafic()
        {
            GC.TGL.Clear();
            GC.RedrawTemp();
        }

        /// <summary>
        /// löscht alle grafische daten in der geometrieliste und in der TMP-Liste 
        /// (Darstellung stark performanceorientiert)
        /// </summary>
        public void clearNet()
        {
            GC.GL.Clear();
            GC.TGL.Clear();
            GC.RedrawAll();        
        }

        /// <summary>
        /// zeichnet das Netz basierend auf der gewählten Option im temporären Modus (sehr schnell)
        /// </summary>
        public void drawNetTempMode()
        {
            // The temporary mode flag is passed as true; RedrawAll has to follow, because
            // drawNetData only fills the lists.
            drawNetData(GC,true);
            GC.RedrawAll();
        }

        /// <summary>
        /// zeichnet das Netz basierend auf der gewählten Option (langsamer)
        /// </summary>
        public void DrawNet()
        {
            drawNetData(GC,false);
            GC.RedrawAll();
        }

        /// <summary>
        /// zeichnet das Netz basierend auf der gewählten Option (schneller ohne Redraw ohne nebeneffekte auf GC)
        /// </summary>
        public void drawNetWithoutRedrawAll()
        {
            // The caller has to trigger the redraw itself once all changes are done, which saves
            // repeated redraws in batch work.
            drawNetData(GC, false);
        }


        /// <summary>
        /// Aktualisiert das Model mit den veränderten Vermessungspunkte
        /// </summary>
        public void RefreshModelByPoints(Dictionary<Guid, CommonDataNamedPoint> changedPoints)
        {
            string UserMessageText = "Achtung, Änderungen an Schächten: ";
            foreach (KeyValuePair<Guid, CommonDataNamedPoint> item in changedPoints)
            {
                // Every changed point is listed, including points that belong to no manhole, and
                // the text ends with a trailing comma before the question.
                UserMessageText += item.Value.Code + @" (" + item.Value.Name + @") , ";
            }
            UserMessageText += Environment.NewLine + "führen. Wollen Sie die Änderungen übernehmen?";
            if (garvotorMessageBox.ShowMessage(UserMessageText, "Daten mit Import synchronisieren?", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
            {
                foreach (GarvotorSchacht item in dictManholes.Values)
                {
                    // Manholes without a linked survey point are never moved by an import.
                    if (item.SurveyPointID == Guid.Empty) continue; //nicht gecotroll
                    if (!changedPoints.ContainsKey(item.SurveyPointID)) continue; //nicht enthalten
                    // Only manholes whose survey point is in the changed set are moved; the net is
                    // redrawn once after all moves, and only when the user confirms.
                    item.MoveManholeByPoints((CommonDataNamedPoint)changedPoints[item.SurveyPointID]);
                }
                DrawNet();
            }
        }

        /// <summary>
        /// Neuberechnung der aktuellen Darstellungsform basierend auf den Nutzereinstellungen
        /// </summary>
        /// <param name="s">The s.</param>
        public void Refresh3DmanholeByViewOptions(GarvotorSchacht s)
        {
            // Any display type other than detailed parts or symbolic parts leaves the manhole's 3D
            // data unchanged.
            if (draw3DType == draw3DTypes.partsDetail)
            {
                s.Refresh3DPresentation();
            }
            else if (draw3DType == draw3DTypes.parts)
            {
                s.CreateSymbolic3D(); 
            }
        }

        /// <summary>
        /// Methode, die eine Änderung der Darstellungsform für die gesamte 3D-Daregestellung vornimmt
        /// </summary>
        /// <param name="prevoiusSelection">The previous .</param>
        public void Refresh3DRepresentation(draw3DTypes prevoiusSelection)
        {
            // Nothing is rebuilt when the type did not change, because rebuilding every manhole
            // and pipe is expensive.
            if (this.draw3DType == prevoiusSelection) return;

            foreach (GarvotorSchacht manhole in dictManholes.Values)
            {
                Refresh3DmanholeByViewOptions(manhole);
            }

            foreach (GarvotorHaltung haltung in dictPipes.Values)
            {
                haltung.Refresh3DRepresentation();
            }
        }

        /// <summary>
        /// Methode zur Aktualisierung der Zeichnung (nach Einstellung) auslösen
        /// </summary>
        public void refreshDrawing()
        {
            GC.RedrawModule();
        }

        /// <summary>
        /// Erzeugen ein Daten für die Darstellungen im Viewer
        /// - notwednig, weil auf alle 3D-Daten verwiesen werden muss!
        /// </summary>
        public void open3DViewerExternal()
        {
            ViewerDataContainer viewerTemp = new ViewerDataContainer();

            foreach (GarvotorHaltung item in dictPipes.Values)
            {
                foreach (VolumenObjektSewer vObject in item.AushubObjekte)
                {                  
                    // Object names combine the pipe number and the volume name, so the external
                    // viewer can tell objects apart.
                    viewerTemp.AddObject(vObject.GeoVolume, "Haltung_" + item.Nummer + @"_" + vObject.GeoVolume._Name,vObject.GeoVolume._Color,true);
                }
            }

            foreach (GarvotorSchacht manhole in dictManholes.Values)
            {
                // Every manhole is added once, including manholes that are only end points.
                foreach (VolumenObjektSewer vObject in manhole.AushubObjekte)
                {                   
                    viewerTemp.AddObject(vObject.GeoVolume, "Schacht_" + manhole.Nummer + @"_" + vObject.GeoVolume._Name, vObject.GeoVolume._Color, true);
                }
            } 

            caltaBex.projectManagermentUI._Instance.PerformDisplayExternal3D(viewerTemp, false);
        }
               
        /// <summary>
        /// Hilfsfunktion, um die lokalen Volumendaten in einen Generischen Zeichencontainer aufzunehmen
        /// </summary>
        private void addLocalVolumes(lorlaZa.graphicDataSourceModule gc, List<VolumenObjektSewer> listOfVolumes)
        {
            // Detailed mode draws every partial calculation volume, while the other modes draw one
            // object per volume.
            if (Get().draw3DType == draw3DTypes.partsDetail)
            {
                foreach (VolumenObjektSewer vObject in listOfVolumes)
                        {
                            foreach (VolumeCalcObjects vCalcObject in vObject.CalcVolumes)
                            {
                                vCalcObject.drawMe(gc.GL);
                           }
                        }
            }
            else
            {                   
                foreach (VolumenObjektSewer volume in listOfVolumes)
                {
                    bool b = volume.drawObject(gc.GL);
                }    
            }             
        }    
    }
}
