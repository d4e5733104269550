/*
 * Creates a new axis from a dialog and writes it into the data set. It also keeps a recently used
 * project list in step with its menu items and the config XML, and rebinds the position and
 * surface editor controls to their data tables. newAxisClick takes the dialog's results and hands
 * the axis, its station names and the curve band segments between neighbouring stations to tabV.
 * It then stores the XML and rebuilds the tree. The binding methods clear old bindings, call
 * createFilteredSortedDataTableSurf, bind the controls and grid to one table, and keep the
 * CurrencyManager for that table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using BELVOLIO.Datenhaltung;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;


namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows CreateAxis modally and copies its results, including actSelectedAxisName, before
        /// looking at any outcome. It returns true only when the form's isCancelled flag is set and
        /// insertAxisToDataSet returned a non-empty path. The other outcomes return false.
        /// </summary>
        public bool newAxisClick()
        {
            CreateAxis newCreateAxisForm = new CreateAxis(this);
            DialogResult result = newCreateAxisForm.ShowDialog();
            actSelectedAxisName = newCreateAxisForm.AxisName;

            string axisName = newCreateAxisForm.AxisName;
            bool isCancelled = newCreateAxisForm.isCancelled;
            ArrayList csNames = newCreateAxisForm.StationNames;
            string StationVon = newCreateAxisForm.VonStation;
            string StationBis = newCreateAxisForm.BisStation;
            

            // wurde abgebrochen?
            if (isCancelled)
            {
                // Achse mit zu den Verzeichnissen hinzufügen
                string axisPath = tabV.insertAxisToDataSet(axisName, newCreateAxisForm.ISACS);

                // An empty path from insertAxisToDataSet means no axis entry exists to hang
                // station data on, so nothing else is written and the tree is left as it was.
                if (axisPath == "")
                {
                    return false;
                }
                else
                {
                    // Station names go in first; the loop below then adds one curve band entry per
                    // adjacent pair of ACS stations under the returned axis path.
                    tabV.insertStationRangeToDataSet(axisName, csNames);

                    // Runs Count - 1 times because each pass pairs station i with station i + 1.
                    // Four stations give three entries (0–1, 1–2, 2–3); zero or one station gives
                    // none. Left and right heights come from the start station i only, and every
                    // dot is replaced by a comma before the value is passed on.
                    for (int i = 0; i < newCreateAxisForm.DvACSStations.Count - 1; i++)
                    {
                        tabV.insertCurvebandPositionToDataset(axisPath, 
                            newCreateAxisForm.DvACSStations[i][ISACSH[ISACSTableColumn.STATION_LABEL]].ToString().Replace(".",","),
                            newCreateAxisForm.DvACSStations[i + 1][ISACSH[ISACSTableColumn.STATION_LABEL]].ToString().Replace(".", ","),
                            newCreateAxisForm.DvACSStations[i][ISACSHLEFT[ISACSTableColumn.STATION_LEFT_HEIGHT]].ToString().Replace(".", ","),
                            newCreateAxisForm.DvACSStations[i][ISACSHRIGHT[ISACSTableColumn.STATION_RIGHT_HEIGHT]].ToString().Replace(".", ","));
                    }
                    
                    // tab_config.xml speichern
                    storeXMLFile();

                    // The tree is reloaded after the XML is stored so it shows the inserted axis;
                    // expandTreeNodes is called with empty strings for both arguments.
                    loadTreeNodes();

                    expandTreeNodes("", "");

                    return true;
                }
            }
            else
            {
                // On this branch nothing is inserted. The toolbars are reactivated with the values
                // 2 and 1, the "localProj"/"axis" buttons and menu items are enabled, and the
                // method returns false.
                activateRecorderToolbar(2);
                activateConstructionToolbar(1);
                enableToolStripButtons("localProj", "axis", ref buttonArray, ref menuItemArray, true);

                return false;
            }
        }


        /// <summary>
        /// Methode updated die Liste der zuletzt verwendeten Dateien und setzt den Namen und die Pfade der dazugehörigen MenuItems
        /// </summary>
        private void enableRecentlyUsedMenuItems(string actualProjektName, string actualProjektPath, bool deleteNonExistentEntry)
        {
            // With an empty name or path the list is left as it is. The menu items and
            // tab_compress are still rewritten from the current list below.
            if (actualProjektName != "")
            {
                if (actualProjektPath != "")
                {
                    // recentlyUsedList(0) = Bezeichnung der zuletzt verwendeten Datei
                    // recentlyUsedList(1) = Pfad und Dateiname
                    if (recentlyUsedList.Contains(actualProjektName))
                    {
                        // recentlyUsedList holds name/path pairs, with the name at an even index
                        // and its path right after, so RemoveRange(index, 2) drops both. When
                        // deleteNonExistentEntry is true the pair is only removed; otherwise it is
                        // reinserted at the front, making it the newest entry.
                        int index = recentlyUsedList.IndexOf(actualProjektName);
                        recentlyUsedList.RemoveRange(index, 2);
                        if (!deleteNonExistentEntry)
                        {
                            recentlyUsedList.Insert(0, actualProjektName);
                            recentlyUsedList.Insert(1, actualProjektPath);
                        }
                    }
                    else
                    {
                        // Ten elements are five pairs. Each Remove call is given the current last
                        // element, so the last name/path pair is taken out before the new pair
                        // goes in at positions 0 and 1, and the list stays at ten.
                        if (recentlyUsedList.Count == 10)
                        {
                            recentlyUsedList.Remove(recentlyUsedList[recentlyUsedList.Count - 1]);
                            recentlyUsedList.Remove(recentlyUsedList[recentlyUsedList.Count - 1]);
                        }
                        recentlyUsedList.Insert(0, actualProjektName);
                        recentlyUsedList.Insert(1, actualProjektPath); 
                    }
                }
            }

            // Reads the first row of tab_settings, so that table must hold at least one row. The
            // value is copied into flo_dummy of every tab_compress row written below.
            string settingsFileName = "";
            settingsFileName = dsCfg.Tables["tab_settings"].Rows[0]["flo_dummy"].ToString();

            // überschreiben der Zeilen in tab_config
            dsCfg.Tables["tab_compress"].Clear();

            // Writes one tab_compress row per menu slot, whether or not the slot has an entry.
            // With 3 pairs and 5 menu items, items 0–2 are shown and filled, items 3–4 are hidden,
            // and their rows keep "COMPRESS" in both tab and eintrag.
            for (int i = 0; i < menuItemArrayRUF.Length; i++)
            {
                DataRow myDataRow4 = dsCfg.Tables["tab_compress"].NewRow();
                myDataRow4["tab"] = "COMPRESS";
                myDataRow4["eintrag"] = "COMPRESS";

                // Einträge der Liste in die Menüeinträge und die Zieltabelle übernehmen
                if (i < recentlyUsedList.Count / 2)
                {
                    menuItemArrayRUF[i].Visible = true;
                    // Slot i takes the name at i * 2 for its Text and the path at i * 2 + 1 for
                    // its Tag. For example, slot 2 reads list elements 4 and 5.
                    menuItemArrayRUF[i].Text = recentlyUsedList[i * 2].ToString().Trim();
                    menuItemArrayRUF[i].Tag = recentlyUsedList[i * 2 + 1].ToString().Trim();
                    myDataRow4["tab"] = recentlyUsedList[i * 2].ToString().Trim();
                    myDataRow4["eintrag"] = recentlyUsedList[i * 2 + 1].ToString().Trim();
                }
                else
                {
                    menuItemArrayRUF[i].Visible = false;
                }

                myDataRow4["flo_dummy"] = settingsFileName;
                dsCfg.Tables["tab_compress"].Rows.Add(myDataRow4);
            }

            // Writes the whole dsCfg data set to the TAB_CONFIG file in configDir, not only
            // tab_compress.
            dsCfg.WriteXml(configDir + "\\" + Datenhaltung.DATAFILENAMES.TAB_CONFIG);
        }

        /// <summary>
        /// Existing bindings are cleared first because WinForms rejects a second binding to the
        /// same "Text" property of a control. Exceptions are caught without action, so the method
        /// returns normally even if rebinding stops partway.
        /// </summary>
        public void setDataBindingsPos()
        {
            try
            {
                // DataBindings löschen
                maskedTextBoxPosOZ.DataBindings.Clear();
                maskedTextBoxPosREBOZ.DataBindings.Clear();
                maskedTextBoxPosComment.DataBindings.Clear();
                comboBoxPosMeaning.DataBindings.Clear();
                maskedTextBoxBerechnungsnummer.DataBindings.Clear();

                // Datatables für die Surfaces erzeugen
                createFilteredSortedDataTableSurf("", "", "", "", "", null);

                // Datenbindungen neu aufbauen
                Binding myBindingPosOZ = maskedTextBoxPosOZ.DataBindings.Add("Text", dataTablePositionen, "Arc");
                Binding myBindingPosREBOZ = maskedTextBoxPosREBOZ.DataBindings.Add("Text", dataTablePositionen, "Reboz");
                maskedTextBoxPosComment.DataBindings.Add("Text", dataTablePositionen, "Comment");
                Binding myBindingPosMeaning = comboBoxPosMeaning.DataBindings.Add("Text", dataTablePositionen, "Str_Balance_Counterweight");
                Binding myBindingCalcId = maskedTextBoxBerechnungsnummer.DataBindings.Add("Text", dataTablePositionen, "Calculation_Id");

                dgPositionen.AutoGenerateColumns = false;
                // AutoGenerateColumns is false, so the grid shows only the columns it already
                // defines. The CurrencyManager below is looked up with the same object the grid
                // uses as DataSource, so the grid and the bound text boxes share one current row.
                dgPositionen.DataSource = dataTablePositionen;

                //beides wichtig, geht nur noch so
                myPosCurrencyManager = (CurrencyManager)this.BindingContext[dgPositionen.DataSource];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// All sixteen surface controls are cleared whatever the mode, so switching between
        /// "Advanced" and simple leaves no binding to the other table. Any other FDCreateOption
        /// value takes the simple branch.
        /// </summary>
        public void setDataBindingsFD()
        {
            try
            {
                // DataBindings löschen
                comboBoxFDVonStation.DataBindings.Clear();
                comboBoxFDBisStation.DataBindings.Clear();
                comboBoxFDHO1Advanced.DataBindings.Clear();
                comboBoxFDHO2Advanced.DataBindings.Clear();
                comboBoxFDHU1Advanced.DataBindings.Clear();
                comboBoxFDHU2Advanced.DataBindings.Clear();
                comboBoxFDHLAdvanced.DataBindings.Clear();
                comboBoxFDHRAdvanced.DataBindings.Clear();
                maskedTextBoxDeltaZFDHO.DataBindings.Clear();
                maskedTextBoxDeltaZFDHU.DataBindings.Clear();
                textBoxFDHLmAdvanced.DataBindings.Clear();
                textBoxFDHRmAdvanced.DataBindings.Clear();

                comboBoxFDHOSimple.DataBindings.Clear();
                comboBoxFDHUSimple.DataBindings.Clear();
                comboBoxFDHLSimple.DataBindings.Clear();
                comboBoxFDHRSimple.DataBindings.Clear();

                // Datatables für die Surfaces erzeugen
                //hier soll auch der dgSurface erzeugt und gefüllt werden, bei angewählter advanced-Ansicht
                if (FDCreateOption == "Advanced")
                {
                    // Both branches make the same createFilteredSortedDataTableSurf call. The mode
                    // only decides which table and which controls get bound.
                    createFilteredSortedDataTableSurf("Kante", "Position", "", "Abstand", "", null);

                    // Datenbindungen neu aufbauen
                    Binding myBindingVonStation = comboBoxFDVonStation.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.STATION_VON]);
                    Binding myBindingBisStation = comboBoxFDBisStation.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.STATION_BIS]);
                    Binding myBindingHO1Advanced = comboBoxFDHO1Advanced.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_O1]);
                    Binding myBindingHO2Advanced = comboBoxFDHO2Advanced.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_O2]);
                    Binding myBindingHU1Advanced = comboBoxFDHU1Advanced.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_U1]);
                    Binding myBindingHU2Advanced = comboBoxFDHU2Advanced.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_U2]);
                    Binding myBindingHLAdvanced = comboBoxFDHLAdvanced.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_L]);
                    Binding myBindingHRAdvanced = comboBoxFDHRAdvanced.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_R]);
                    Binding myBindingDeltaZFDHO = maskedTextBoxDeltaZFDHO.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_SLOPE_RT]);
                    Binding myBindingDeltaZFDHU = maskedTextBoxDeltaZFDHU.DataBindings.Add("Text", dataTableFlächeAdvanced, ISACBH[ISACBTableColumn.CS_SURF_SLOPE_RB]);
                    // The two radius boxes are bound by literal column names rather than through
                    // ISACBH.
                    Binding myBindingHLmAdvanced = textBoxFDHLmAdvanced.DataBindings.Add("Text", dataTableFlächeAdvanced, "RadiusInL");
                    Binding myBindingHRmAdvanced = textBoxFDHRmAdvanced.DataBindings.Add("Text", dataTableFlächeAdvanced, "RadiusOutR");

                    dgSurface.AutoGenerateColumns = false;

                    dgSurface.DataSource = dataTableFlächeAdvanced;

                    //beides wichtig, geht nur noch so
                    myFDCurrencyManagerAdvanced = (CurrencyManager)this.BindingContext[dataTableFlächeAdvanced];
                    // The position is reset to 0 after rebinding, so the controls and grid start
                    // on the first row of the advanced table.
                    myFDCurrencyManagerAdvanced.Position = 0;
                }
                else
                {
                    // Simple mode binds six controls. The six advanced-only controls and the
                    // delta-Z boxes stay unbound after the clear above.
                    createFilteredSortedDataTableSurf("Kante", "Position", "", "Abstand", "", null);
                    
                    // Datenbindungen neu aufbauen
                    Binding myBindingVonStation = comboBoxFDVonStation.DataBindings.Add("Text", dataTableFlächeSimple, ISACBH[ISACBTableColumn.STATION_VON]);
                    Binding myBindingBisStation = comboBoxFDBisStation.DataBindings.Add("Text", dataTableFlächeSimple, ISACBH[ISACBTableColumn.STATION_BIS]);
                    Binding myBindingHOSimple = comboBoxFDHOSimple.DataBindings.Add("Text", dataTableFlächeSimple, ISACBH[ISACBTableColumn.CS_SURF_O1]);
                    Binding myBindingHUSimple = comboBoxFDHUSimple.DataBindings.Add("Text", dataTableFlächeSimple, ISACBH[ISACBTableColumn.CS_SURF_U1]);
                    Binding myBindingHLSimple = comboBoxFDHLSimple.DataBindings.Add("Text", dataTableFlächeSimple, ISACBH[ISACBTableColumn.CS_SURF_L]);
                    Binding myBindingHRSimple = comboBoxFDHRSimple.DataBindings.Add("Text", dataTableFlächeSimple, ISACBH[ISACBTableColumn.CS_SURF_R]);

                    dgSurface.AutoGenerateColumns = false;
                    
                    dgSurface.DataSource = dataTableFlächeSimple;

                    //beides wichtig, geht nur noch so
                    myFDCurrencyManagerSimple = (CurrencyManager)this.BindingContext[dataTableFlächeSimple];
                    // As in the advanced branch, the CurrencyManager is taken for the same table
                    // object as dgSurface.DataSource, and its position is reset to the first row.
                    myFDCurrencyManagerSimple.Position = 0;
                }
            }
            catch
            {
            }
        }
    }
}
