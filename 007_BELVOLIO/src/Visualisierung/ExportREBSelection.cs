/*
 * Shows a modal dialog where the user picks an export type and then narrows the export to checked
 * positions, stations, horizons and points of the axis currently selected in the main form. On
 * load, each of the four DevExpress checked lists is bound to a table queried through the main
 * form, and every entry is checked. Checking entries in one list cascades into the others through
 * the checkItemsBy… helpers. Each helper gathers matching rows, deduplicates them with
 * DistinctHelper, re-checks the matching entries and removes the temporary table from MainDataSet
 * again. Around these changes made in code, ItemCheck handlers are detached and re-attached so the
 * cascade is not re-entered. After export, the checked entries are appended to the public lists
 * and IsCancelled becomes false, and the opener reads them from the properties once the form has
 * closed.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BELVOLIO.Fachkonzept;

namespace BELVOLIO.Visualisierung
{
  /// <summary>
  /// Fixed tool window with no control box. It is closed only through the export or cancel buttons,
  /// both of which set isCancelled first.
  /// </summary>
  public class ExportREBSelection : Form
  {
    #region Member

    /// <summary>
    /// True until the Load handler has filled and checked all four lists. While it is true, the
    /// ItemCheck handlers return at once, so the initial check-all does not start any cascade.
    /// </summary>
    private bool isLoad = true;
    /// <summary>
    /// Set to true only on the Berechnungsbericht export path when the Prüfdatei checkbox is
    /// visible and checked. Nothing in this form sets it back to false.
    /// </summary>
    private bool isPrüfdatei = false;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Filled only by buttonExport_Click, which appends to these lists and never clears them first.
    /// </summary>
    private List<string> positionList = new List<string>();
    private List<string> stationList = new List<string>();
    private List<string> horizontList = new List<string>();
    private List<string> pointList = new List<string>();
    /// <summary>
    /// Starts as true, so the result counts as cancelled unless the export button completes one of
    /// its two closing paths.
    /// </summary>
    private bool isCancelled = true;
    private DataTable dataTableTmpStations = new DataTable();
    private DataTable dataTableTmpPoints = new DataTable();
    /// <summary>
    /// Taken from the main dataset when the form is constructed. The position and station cascades
    /// pass this field by ref to DistinctHelper, whose named result tables are then removed from
    /// MainDataSet by name.
    /// </summary>
    private DataSet tmpDataset = easyQP.Get().MainDataSet;
    /// <summary>
    /// Assigned in the constructor. The Load handler and the station and horizon cascades query
    /// data through it.
    /// </summary>
    private easyQP mainForm;
    private Label labelHorizont;
    private Button buttonExport;
    /// <summary>
    /// Cancel button labelled "Abbrechen", wired to button2_Click_1.
    /// </summary>
    private Button button2;
    private Label labelMessage;
    private Label labelStations;
    private CheckBox checkBoxSelectAll;
    private Label labelPoints;
    private DevExpress.XtraEditors.LabelControl labelControlPositionen;
    private CheckBox checkBoxCheckAllPositions;
    private CheckBox checkBoxSelectAllStations;
    private CheckBox checkBoxCheckAllHorizons;
    /// <summary>
    /// Holds three fixed entries. Its text decides which lists are enabled and whether the export
    /// button collects any selection at all.
    /// </summary>
    private ComboBox comboBoxREBSelection;
    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxStationen;
    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxHorizonte;
    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxPoints;
    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxPositionen;
    private CheckBox checkBoxPrüfdatei;
    #endregion

    public ExportREBSelection()
    {
      InitializeComponent();
      // Assigned after InitializeComponent, but before Load runs, which uses mainForm for the
      // station, horizon and point queries.
      this.mainForm = easyQP.Get();
    }

    #region Properties
    /// <summary>
    /// Trimmed combo text, for example "Ruhepotential - Messdurchgang", so a caller can branch on
    /// the chosen export type after the dialog closes.
    /// </summary>
    public string CurrentExportType
    {
      get
      {
        return this.comboBoxREBSelection.Text.Trim();
      }
    }
    /// <summary>
    /// After export, holds the display texts of the checked positions, for example "3 - S1 / H2",
    /// not the bare Positionsnummer stored as the item value.
    /// </summary>
    public List<string> PositionList
    {
      get
      {
        return this.positionList;
      }
      set
      {
        this.positionList = value;
      }
    }
    /// <summary>
    /// After export, holds the ID values of the checked stations, not the Stationskennung text
    /// shown in the list.
    /// </summary>
    public List<string> StationList
    {
      get
      {
        return this.stationList;
      }
      set
      {
        this.stationList = value;
      }
    }
    /// <summary>
    /// After export, holds the Horizont_filt strings of the checked horizons. Display and value are
    /// the same column for this list.
    /// </summary>
    public List<string> HorizontList
    {
      get
      {
        return this.horizontList;
      }
      set
      {
        this.horizontList = value;
      }
    }
    /// <summary>
    /// After export, holds the Punktnummer strings of the checked points.
    /// </summary>
    public List<string> PointList
    {
      get
      {
        return this.pointList;
      }
      set
      {
        this.pointList = value;
      }
    }
    public DataTable DataTableTmpPoints
    {
      get
      {
        return this.dataTableTmpPoints;
      }
      set
      {
        this.dataTableTmpPoints = value;
      }
    }
    public DataTable DataTableTmpStations
    {
      get
      {
        return this.dataTableTmpStations;
      }
      set
      {
        this.dataTableTmpStations = value;
      }
    }
    /// <summary>
    /// Read-only. It changes only through the two button handlers.
    /// </summary>
    public bool IsCancelled
    {
      get
      {
        return isCancelled;
      }
    }
    public bool IsPrüfdatei
    {
      get
      {
        return isPrüfdatei;
      }
      set
      {
        isPrüfdatei = value;
      }
    }
    #endregion

    #region Control Events

    /// <summary>
    /// Chooses between two ways to close. For Berechnungsbericht, or empty combo text, it closes at
    /// once without collecting any list entries. For the other types, it copies every checked entry
    /// into the four public lists first.
    /// </summary>
    private void buttonExport_Click(object sender, EventArgs e)
    {
      if(this.comboBoxREBSelection.Text == "Berechnungsbericht" || this.comboBoxREBSelection.Text == "")
      {
        // The checkbox becomes visible only once Berechnungsbericht has been chosen in the combo
        // box, so its Checked state is ignored until then.
        if(this.checkBoxPrüfdatei.Visible)
        {
          if (this.checkBoxPrüfdatei.Checked)
            this.isPrüfdatei = true;
        }

        this.isCancelled = false;
        this.Close();
        return;
      }


      // An exception thrown while collecting is swallowed. The form then stays open, isCancelled
      // keeps its value, and the lists keep whatever was appended before the failure.
      try
      {
        // Positions use GetItemText, so the composite display string built in the Load handler is
        // stored.
        for (int i = 0; i < this.checkedListBoxPositionen.ItemCount; i++)
        {
          if (this.checkedListBoxPositionen.GetItemChecked(i))
            this.positionList.Add(this.checkedListBoxPositionen.GetItemText(i).ToString());
        }

        // Stations use GetItemValue, which is the ID column bound as ValueMember.
        for (int i = 0; i < this.checkedListBoxStationen.ItemCount; i++)
        {
          if (this.checkedListBoxStationen.GetItemChecked(i))
            stationList.Add(this.checkedListBoxStationen.GetItemValue(i).ToString());
        }

        for (int i = 0; i < this.checkedListBoxHorizonte.ItemCount; i++)
        {
          if (this.checkedListBoxHorizonte.GetItemChecked(i))
            this.horizontList.Add(this.checkedListBoxHorizonte.GetItemText(i).ToString());
        }

        // Every checked point is exported, whether checked by the user, by select-all or by the
        // horizon cascade.
        for (int i = 0; i < this.checkedListBoxPoints.ItemCount; i++)
        {
          if (this.checkedListBoxPoints.GetItemChecked(i))
            this.pointList.Add(this.checkedListBoxPoints.GetItemText(i).ToString());
        }
        this.isCancelled = false;
        this.Close();

      }

      catch (Exception)
      {

      }
    }
    /// <summary>
    /// Marks the result as cancelled before closing, so the opener ignores the lists.
    /// </summary>
    private void button2_Click_1(object sender, EventArgs e)
    {
      this.isCancelled = true;
      this.Close();
    }

    #endregion

    #region LoadEvents

    /// <summary>
    /// Load datasets for the checkboxes and sets all boxes as checked
    /// </summary>
    private void ExportREBSelection_Load(object sender, EventArgs e)
    {
      // Holds the display text being built for the current position row; it is reset at the start
      // of each row.
      string displayPosition = "";
      DataTable positions = new DataTable();
      // Two string columns: "text" is shown to the user and "value" holds the Positionsnummer.
      DataColumn dblPositionCol = positions.Columns.Add("text", typeof(String));
      DataColumn dblPositionCol1 = positions.Columns.Add("value", typeof(String));

      // Only positions of the current axis are loaded, sorted by number and then by both names,
      // which sets the order of the list.
      foreach (DataRow actPos in easyQP.Get().createFilteredSortedDataTable("Lageposition", "Messgerät_fk = " + easyQP.Get().ActSelectedAxisID + " ORDER BY [Positionsnummer], [Bezeichnung1], [Bezeichnung2]", "", "", null).Rows)
      {
        // Builds "Nr - Bezeichnung1 / Bezeichnung2", leaving out empty parts. For example,
        // Positionsnummer 3, Bezeichnung1 S1 and Bezeichnung2 H2 give "3 - S1 / H2", and an empty
        // Bezeichnung2 gives "3 - S1". checkItemsByPositionSelection later parses this text back.
        displayPosition = actPos["Positionsnummer"].ToString();
        if (actPos["Bezeichnung1"].ToString() != "")
          displayPosition = displayPosition + " - " + actPos["Bezeichnung1"].ToString();
        if (actPos["Bezeichnung2"].ToString() != "")
          displayPosition = displayPosition + " / " + actPos["Bezeichnung2"].ToString();

        DataRow drPos = positions.NewRow();
        drPos["text"] = displayPosition;
        drPos["value"] = actPos["Positionsnummer"].ToString();
        positions.Rows.Add(drPos);
      }

      // The data source is bound before the display and value members are set, and the items are
      // checked only after binding, because ItemCount is 0 until then.
      this.checkedListBoxPositionen.DataSource = positions;

      this.checkedListBoxPositionen.DisplayMember = "text";
      this.checkedListBoxPositionen.ValueMember = "value";


      for (int i = 0; i < this.checkedListBoxPositionen.ItemCount; i++)
        this.checkedListBoxPositionen.SetItemChecked(i, true);


      // Stations of the current axis sorted by ID. Stationskennung is shown and ID is the value
      // that gets exported.
      DataTable stations = this.mainForm.createFilteredSortedDataTable("Station", "Messgerät_fk = " + this.mainForm.ActSelectedAxisID + " ORDER BY [ID]", "ID", "", null);
      this.checkedListBoxStationen.DataSource = stations;
      this.checkedListBoxStationen.DisplayMember = "Stationskennung";
      this.checkedListBoxStationen.ValueMember = "ID";

      // All stations are checked on load.
      for (int i = 0; i < this.checkedListBoxStationen.ItemCount; i++)
        this.checkedListBoxStationen.SetItemChecked(i, true);

      // Horizons are read from the full station table.
      DataTable horizons = this.mainForm.TabV.getHorizonsOfCurrentStationSelection(stations);
      // Horizont_filt is both display and value. The station cascade compares horizon entries by
      // item text, the position cascade compares them by item value.
      this.checkedListBoxHorizonte.DataSource = horizons;
      this.checkedListBoxHorizonte.DisplayMember = "Horizont_filt";
      this.checkedListBoxHorizonte.ValueMember = "Horizont_filt";
      for(int i = 0; i < this.checkedListBoxHorizonte.ItemCount; i++)
        this.checkedListBoxHorizonte.SetItemChecked(i, true);

      // Points of the current axis. Punktnummer is both display and value, and the horizon cascade
      // matches it by item text.
      DataTable Points = this.mainForm.TabV.getPointsOfCurrentAxis(this.mainForm.ActSelectedAxisID);
      this.checkedListBoxPoints.DataSource = Points;
      this.checkedListBoxPoints.DisplayMember = "Punktnummer";
      this.checkedListBoxPoints.ValueMember = "Punktnummer";

      for (int i = 0; i < this.checkedListBoxPoints.ItemCount; i++)
        this.checkedListBoxPoints.SetItemChecked(i, true);
      // Cleared only now, so user checks from here on start the cascades.
      this.isLoad = false;
    }

    #endregion

    #region Select and Deselect Checkboxes
    /// <summary>
    /// The ItemCheck handlers are detached during the loop. Toggling all positions therefore does
    /// not run checkItemsByPositionSelection, unlike checking a single position in Ruhepotential
    /// mode.
    /// </summary>
    private void checkBoxCheckAllPositions_CheckedChanged(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      this.disableEvents();
      for (int i = 0; i < this.checkedListBoxPositionen.ItemCount; i++)
      {
        this.checkedListBoxPositionen.SetItemChecked(i, this.checkBoxCheckAllPositions.Checked);
      }
      this.enableEvents();
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sets every station to the checkbox state, then runs the station cascade once rather than
    /// once per item.
    /// </summary>
    private void checkBoxSelectAllStations_CheckedChanged(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      this.disableEvents();
      for (int i = 0; i < this.checkedListBoxStationen.ItemCount; i++)
      {
        this.checkedListBoxStationen.SetItemChecked(i, this.checkBoxSelectAllStations.Checked);
      }
      this.checkItemsByStationSelection();
      this.enableEvents();
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sets every horizon, then recomputes the checked points once for the new horizon set.
    /// </summary>
    private void checkBoxCheckAllHorizons_CheckedChanged(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      this.disableEvents();
      for (int i = 0; i < this.checkedListBoxHorizonte.ItemCount; i++)
      {
        this.checkedListBoxHorizonte.SetItemChecked(i, this.checkBoxCheckAllHorizons.Checked);
      }
      this.checkItemsByHorizonSelection();
      this.enableEvents();
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// No events are detached here, because the points list has no ItemCheck handler and changing
    /// its checks starts no cascade.
    /// </summary>
    private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      for (int i = 0; i < this.checkedListBoxPoints.ItemCount; i++)
      {
        this.checkedListBoxPoints.SetItemChecked(i, this.checkBoxSelectAll.Checked);
      }
      this.Cursor = Cursors.Default;
    }
    #endregion

    #region Item-Check Events
    /// <summary>
    /// Position checks drive the other lists only in Ruhepotential mode. In the other modes, the
    /// stations, horizons and points stay as the user left them.
    /// </summary>
    private void checkedListBoxPositionen_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      if (this.isLoad)
        return;

      if(this.comboBoxREBSelection.Text == "Ruhepotential")
        this.checkItemsByPositionSelection();

    }

    /// <summary>
    /// Any station check change recomputes the horizons and then the points.
    /// </summary>
    private void checkedListBoxStationen_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      if (this.isLoad)
        return;

      this.checkItemsByStationSelection();
    }

    /// <summary>
    /// Any horizon check change recomputes the checked points from the checked stations and
    /// horizons.
    /// </summary>
    private void checkedListBoxHorizonte_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      if (this.isLoad)
        return;

      this.checkItemsByHorizonSelection();

    }
    #endregion

    #region Select Box Events
    /// <summary>
    /// Enables export as soon as any type is chosen. It then enables or disables the lists to match
    /// that type.
    /// </summary>
    private void comboBoxREBSelection_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With empty text, nothing else is changed and the export button keeps its previous state.
      if (this.comboBoxREBSelection.Text != "")
        this.buttonExport.Enabled = true;
      else
        return;

      // The calculation report uses no selection, so every list and select-all box is disabled and
      // only the Prüfdatei option appears.
      if (this.comboBoxREBSelection.Text == "Berechnungsbericht")
      {
        this.checkedListBoxPositionen.Enabled = false;
        this.checkedListBoxStationen.Enabled = false;
        this.checkedListBoxHorizonte.Enabled = false;
        this.checkedListBoxPoints.Enabled = false;
        this.checkBoxCheckAllHorizons.Enabled = false;
        this.checkBoxCheckAllPositions.Enabled = false;
        this.checkBoxSelectAllStations.Enabled = false;
        this.checkBoxSelectAll.Enabled = false;
        this.checkBoxPrüfdatei.Visible = true;
      }
      else if (this.comboBoxREBSelection.Text == "Ruhepotential")
      {
        // Only positions can be edited here. The cascade runs at once so that stations, horizons
        // and points match the positions already checked.
        this.checkedListBoxPositionen.Enabled = true;
        this.checkedListBoxStationen.Enabled = false;
        this.checkedListBoxHorizonte.Enabled = false;
        this.checkedListBoxPoints.Enabled = false;
        this.checkBoxCheckAllHorizons.Enabled = false;
        this.checkBoxCheckAllPositions.Enabled = true;
        this.checkBoxSelectAllStations.Enabled = false;
        this.checkBoxSelectAll.Enabled = false;

        this.checkItemsByPositionSelection();
      }
      else
      {
        // Any other type, such as "Ruhepotential - Messdurchgang", enables every list. The
        // Prüfdatei checkbox stays visible once shown, but buttonExport_Click reads it only on the
        // Berechnungsbericht path.
        this.checkedListBoxPositionen.Enabled = true;
        this.checkedListBoxStationen.Enabled = true;
        this.checkedListBoxHorizonte.Enabled = true;
        this.checkedListBoxPoints.Enabled = true;
        this.checkBoxCheckAllHorizons.Enabled = true;
        this.checkBoxCheckAllPositions.Enabled = true;
        this.checkBoxSelectAllStations.Enabled = true;
        this.checkBoxSelectAll.Enabled = true;
      }
    }
    #endregion


    #region Check Other Checkboxes
    /// <summary>
    /// Re-derives the station and horizon checks from the checked positions. Each position's
    /// display text is split back into a station and a horizon, and the first Messpunkt matching
    /// both is looked up. For each valid Messdurchgang of that Messpunkt, the run ID and its
    /// non-blank Uebergabepunkt 1–5 keys are collected, together with the Stationsbezeichnung of
    /// Punkt rows whose ID equals the run ID. Both collections are deduplicated and re-checked in
    /// their lists, and the points cascade runs last.
    /// </summary>
    private void checkItemsByPositionSelection()
    {
      this.disableEvents();

      DataRow dr;
      DataTable x;
      DataTable distinctHorizonteOfCurrentPositionSelectionTable = new DataTable();
      DataColumn currentPositionColHorizonteOfCurrentPositionSelection = distinctHorizonteOfCurrentPositionSelectionTable.Columns.Add("Messdurchgang_fk", typeof(String));
      DataTable distinctPunkteOfCurrentPositionSelectionTable = new DataTable();
      DataTable tableWithAllPunkte = new DataTable();
      DataColumn currentPositionColPunkte = tableWithAllPunkte.Columns.Add("Punktnummer", typeof(String));
      DataTable distinctStationsOfCurrentPositionSelectionTable = new DataTable();

      //Alle Messdurchgänge raussuchen

       string currentPosition = "";    // in der Positionstabelle befindet sich in der Spalte "Positionsnummer" die aktuelle Position 
       string currentStationSelection = "";    // Station geht raus, wenn Position ausgewaehlt wurde
       string currentHorizonSelection = "";   //Horizont geht raus, wenn Position ausgewaehlt wurde

       // Zur aktuellen Positionsauswahl auf der Checkliste alle Messpunkt raussuchen



      foreach (DataRowView currentSelectedPosition in this.checkedListBoxPositionen.CheckedItems)
      {
        // Trace: "3 - S1 / H2" is cut at " / " to "3 - S1", then split at " - " into station "3"
        // and horizon "S1". A plain "3" becomes station "3" with an empty horizon.
        currentPosition = currentSelectedPosition["text"].ToString();
        currentStationSelection = "";
        currentHorizonSelection = "";
        var commaIndex = currentPosition.IndexOf(" / ");
        if (commaIndex != -1)
        {
          currentPosition = currentPosition.Substring(0, commaIndex).Trim();
        }



        if (currentPosition.Contains(" - "))
        {
          // Aufteilung Position in Station und Horizont
          commaIndex = currentPosition.IndexOf(" - ");
          currentStationSelection = currentPosition.Substring(0, commaIndex).Trim();
          currentHorizonSelection = currentPosition.Substring(commaIndex + " - ".Length).Trim();
        }
        else if (commaIndex != -1)
        {
          
            
            currentStationSelection = currentPosition.Substring(0, commaIndex).Trim();
           

        }
        else
        {
          currentStationSelection = currentPosition;
        }
        // Selektierten Messpunkt rausfinden
        DataTable currentPoints = easyQP.Get().createFilteredSortedDataTable("Messpunkt", "Messgerät_fk = " + easyQP.Get().ActSelectedAxisID + " AND Stationskennung = '" + currentStationSelection + "' AND Horizont = '" + currentHorizonSelection + "'", "", "", null);

        // A position without a matching Messpunkt adds nothing to either collection.
        if (currentPoints.Rows.Count != 0)
        {
          // Messpunkt und Uebergabepunkt raussuchen
          DataTable currentMessdurchgang = easyQP.Get().createFilteredSortedDataTable("Messdurchgang", "Messpunkt_ID_fk = " + currentPoints.Rows[0]["ID"].ToString() + " AND gueltig = true", "", "", null);


          for (int i = 0; i < currentMessdurchgang.Rows.Count; i++)
          {
              //Alle Messdurchgänge herausfinden
              // Messpunkt ID
            if (currentMessdurchgang.Rows[i]["ID"].ToString().Trim() != "")
            {
              dr = distinctHorizonteOfCurrentPositionSelectionTable.NewRow();
              dr["Messdurchgang_fk"] = int.Parse(currentMessdurchgang.Rows[i]["ID"].ToString());
              distinctHorizonteOfCurrentPositionSelectionTable.Rows.Add(dr);
            }
            // Uebergabepunkt 3
            if (currentMessdurchgang.Rows[i]["ID_Uebergabepunkt3_fk"].ToString().Trim() != "")
              {
                dr = distinctHorizonteOfCurrentPositionSelectionTable.NewRow();
                dr["Messdurchgang_fk"] = int.Parse(currentMessdurchgang.Rows[i]["ID_Uebergabepunkt3_fk"].ToString());
                distinctHorizonteOfCurrentPositionSelectionTable.Rows.Add(dr);
              }
              // Uebergabepunkt 4
              if (currentMessdurchgang.Rows[i]["ID_Uebergabepunkt4_fk"].ToString().Trim() != "")
              {
                dr = distinctHorizonteOfCurrentPositionSelectionTable.NewRow();
                dr["Messdurchgang_fk"] = int.Parse(currentMessdurchgang.Rows[i]["ID_Uebergabepunkt4_fk"].ToString());
                distinctHorizonteOfCurrentPositionSelectionTable.Rows.Add(dr);
              }
              //Uebergabepunkt 1
              if (currentMessdurchgang.Rows[i]["ID_Uebergabepunkt1_fk"].ToString().Trim() != "")
              {
                dr = distinctHorizonteOfCurrentPositionSelectionTable.NewRow();
                dr["Messdurchgang_fk"] = int.Parse(currentMessdurchgang.Rows[i]["ID_Uebergabepunkt1_fk"].ToString());
                distinctHorizonteOfCurrentPositionSelectionTable.Rows.Add(dr);
              }
              //Uebergabepunkt 2
              if (currentMessdurchgang.Rows[i]["ID_Uebergabepunkt2_fk"].ToString().Trim() != "")
              {
                dr = distinctHorizonteOfCurrentPositionSelectionTable.NewRow();
                dr["Messdurchgang_fk"] = int.Parse(currentMessdurchgang.Rows[i]["ID_Uebergabepunkt2_fk"].ToString());
                distinctHorizonteOfCurrentPositionSelectionTable.Rows.Add(dr);
              }
              //Uebergabepunkt 5
              if (currentMessdurchgang.Rows[i]["ID_Uebergabepunkt5_fk"].ToString().Trim() != "")
              {
                dr = distinctHorizonteOfCurrentPositionSelectionTable.NewRow();
                dr["Messdurchgang_fk"] = int.Parse(currentMessdurchgang.Rows[i]["ID_Uebergabepunkt5_fk"].ToString());
                distinctHorizonteOfCurrentPositionSelectionTable.Rows.Add(dr);
              }
              //Punkttabelle raussuchen
              x = easyQP.Get().createFilteredSortedDataTable("Punkt", "Messgerät_fk = " + easyQP.Get().ActSelectedAxisID + " AND ID = " + currentMessdurchgang.Rows[i]["ID"].ToString() + " AND gueltig = true", "Punktnummer", "", null);

              for (int j = 0; j < x.Rows.Count; j++)
              {
                dr = tableWithAllPunkte.NewRow();
                dr["Punktnummer"] = x.Rows[j]["Stationsbezeichnung"].ToString();
                tableWithAllPunkte.Rows.Add(dr);
              }
          }
        }
      }
      
      DataSet tmpDataset = easyQP.Get().MainDataSet;
      // The field dataset is passed by ref. The local tmpDataset declared just before it is not
      // the one handed to the helper.
      AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref this.tmpDataset);

      // Deduplicates the collected station names into a table named in MainDataSet. That table is
      // removed again further down.
      distinctStationsOfCurrentPositionSelectionTable = dh.SelectDistinct("distinctStationsOfCurrentSelectionTable", tableWithAllPunkte, "Punktnummer");


      // Everything is unchecked first, so only stations found for the current positions end up
      // checked.
      for (int i = 0; i < this.checkedListBoxStationen.ItemCount; i++)
      {
        this.checkedListBoxStationen.SetItemChecked(i, false);
      }

      foreach (DataRow drow in distinctStationsOfCurrentPositionSelectionTable.Rows)
      {
        for (int j = 0; j < this.checkedListBoxStationen.ItemCount; j++)
        {
          // Compares the shown Stationskennung with the collected name. The break means only the
          // first list entry with that text is checked.
          if (this.checkedListBoxStationen.GetItemText(j).ToString() == drow["Punktnummer"].ToString())
          {
            this.checkedListBoxStationen.SetItemChecked(j, true);
            break;
          }
        }
      }

      // The temporary table is removed by name so it does not remain in the shared MainDataSet
      // after this call.
      if (easyQP.Get().MainDataSet.Tables.Contains("distinctStationsOfCurrentSelectionTable"))
        easyQP.Get().MainDataSet.Tables.Remove("distinctStationsOfCurrentSelectionTable");
      // Deduplicates the collected run and Uebergabepunkt IDs before they are matched against the
      // horizon list.
      distinctPunkteOfCurrentPositionSelectionTable = dh.SelectDistinct("distinctPunkteOfCurrentPositionSelectionTable", distinctHorizonteOfCurrentPositionSelectionTable, "Messdurchgang_fk");
      for (int i = 0; i < this.checkedListBoxHorizonte.ItemCount; i++)
      {
        this.checkedListBoxHorizonte.SetItemChecked(i, false);
      }

      foreach (DataRow drow in distinctPunkteOfCurrentPositionSelectionTable.Rows)
      {
        for (int j = 0; j < this.checkedListBoxHorizonte.ItemCount; j++)
        {
          // Compares the horizon item value (Horizont_filt) with the collected ID string. A
          // horizon is checked only if the two strings are equal.
          if (this.checkedListBoxHorizonte.GetItemValue(j).ToString() == drow["Messdurchgang_fk"].ToString())
          {
            this.checkedListBoxHorizonte.SetItemChecked(j, true);
            break;
          }
        }
      }

      if (easyQP.Get().MainDataSet.Tables.Contains("distinctPunkteOfCurrentPositionSelectionTable"))
        easyQP.Get().MainDataSet.Tables.Remove("distinctPunkteOfCurrentPositionSelectionTable");
      // Runs while the ItemCheck handlers are still detached, so the resulting point checks start
      // no further cascade.
      this.checkItemsByHorizonSelection();
      this.enableEvents();
    }
    /// <summary>
    /// Enables the horizon and point lists when at least one station is checked, and disables them
    /// otherwise. The passed table is not read.
    /// </summary>
    private void setItemsByStationSelection(DataTable currentHorizonTable)
    {
      if (this.checkedListBoxStationen.CheckedItems.Count == 0)
      {
        this.checkedListBoxHorizonte.Enabled = false;
        this.checkedListBoxPoints.Enabled = false;

        return;
      }
      else
      {
        this.checkedListBoxHorizonte.Enabled = true;
        this.checkedListBoxPoints.Enabled = true;

        return;
      }
    }

    /// <summary>
    /// Rebuilds the horizon checks from the checked stations. For each checked station, the
    /// Horizont_filt rows carrying its Stationskennung are queried and collected, duplicates are
    /// removed, and the horizon list is re-checked. It then updates list enabling and finally the
    /// point checks.
    /// </summary>
    private void checkItemsByStationSelection()
    {
      this.disableEvents();

      DataRow dr;
      DataTable x = new DataTable();
      DataTable allHorizons = new DataTable();
      DataColumn currentHorizon = allHorizons.Columns.Add("Horizont_filt", typeof(String));
      DataTable horizonsInPoints = new DataTable();


      // CheckedIndices lets the station's display text be read by index for the filter.
      foreach (int index in this.checkedListBoxStationen.CheckedIndices)
      {
        // Each checked station's displayed Stationskennung is used in this filter.
        x = mainForm.createFilteredSortedDataTable("Horizont_filt", "Stationskennung = '" + this.checkedListBoxStationen.GetItemText(index).ToString() + "'", "Horizont_filt", "", null);

        // Stations without Horizont_filt rows add nothing. If no checked station has any, every
        // horizon ends up unchecked.
        if (x.Rows.Count > 0)
        {
          foreach (DataRow drHorizont in x.Rows)
          {
            dr = allHorizons.NewRow();
            dr["Horizont_filt"] = drHorizont["Horizont_filt"].ToString();
            allHorizons.Rows.Add(dr);
          }
        }
      }

      //Duplikate raussuchen
      DataSet tmpDataset = easyQP.Get().MainDataSet;
      AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref this.tmpDataset);
      // Deduplicates the horizon strings into a temporary table, which is removed from MainDataSet
      // after matching.
      horizonsInPoints = dh.SelectDistinct("distinctHorizons", allHorizons, "Horizont_filt");
      #region Horizont 

      // Clears all horizon checks, so horizons not found for the checked stations stay unchecked.
      for (int i = 0; i < this.checkedListBoxHorizonte.ItemCount; i++)
      {
        this.checkedListBoxHorizonte.SetItemChecked(i, false);
      }

      foreach (DataRow drow in horizonsInPoints.Rows)
      {
        for (int j = 0; j < this.checkedListBoxHorizonte.ItemCount; j++)
        {
          if (this.checkedListBoxHorizonte.GetItemText(j).ToString() == drow["Horizont_filt"].ToString())
          {
            this.checkedListBoxHorizonte.SetItemChecked(j, true);
            break;
          }
        }
      }

      if (easyQP.Get().MainDataSet.Tables.Contains("distinctHorizons"))
        easyQP.Get().MainDataSet.Tables.Remove("distinctHorizons");
      #endregion

      //Alte Auswahl entfernen 
      setItemsByStationSelection(horizonsInPoints);
      //Neue Auswahl treffen
      this.checkItemsByHorizonSelection();
      // Re-attaches the ItemCheck handlers detached at the start of this method.
      this.enableEvents();
    }

    /// <summary>
    /// Recomputes which points are checked. Every checked station is paired with every checked
    /// horizon, and each pair triggers one Messpunkt query; for example, 3 stations and 4 horizons
    /// give 12 queries. For the first matching Messpunkt, the Punktnummer of all its Messdurchgang
    /// rows is collected without filtering on gueltig, then deduplicated and re-checked. It
    /// detaches no events, because it changes only the points list, which has no ItemCheck handler.
    /// </summary>
    private void checkItemsByHorizonSelection()
    {
      DataRow dr;
      DataTable x = new DataTable();
      DataTable tmp = new DataTable();
      DataTable allPoints = new DataTable();
      DataColumn currentPoint = allPoints.Columns.Add("Punktnummer", typeof(String));
      DataTable distinctPoints = new DataTable();

      foreach (DataRowView currentSelectedStation in this.checkedListBoxStationen.CheckedItems)
      {
        foreach (DataRowView currentSelectedHorizon in this.checkedListBoxHorizonte.CheckedItems)
        {
          tmp = mainForm.createFilteredSortedDataTable("Messpunkt", "Stationskennung = '" + currentSelectedStation["Stationskennung"].ToString() + "'" + " AND Horizont = '" + currentSelectedHorizon["Horizont_filt"].ToString() + "'", "", "", null);

          if (tmp.Rows.Count != 0)
          {
            // Rows are sorted by AktuellesDatum descending. After deduplication only which
            // Punktnummer values occur matters, not their order.
            x = mainForm.createFilteredSortedDataTable("Messdurchgang", "Messpunkt_ID_fk = " + tmp.Rows[0]["ID"].ToString(), "AktuellesDatum DESC", "", null);
            if (x.Rows.Count > 0)
            {
              foreach (DataRow drPunkt in x.Rows)
              {
                dr = allPoints.NewRow();
                dr["Punktnummer"] = drPunkt["Punktnummer"].ToString();
                allPoints.Rows.Add(dr);
              }
            }
          }
        }
      }

      //Duplikate raussuchen
      DataSet tmpDataset = easyQP.Get().MainDataSet;
      // Here the local dataset variable is passed by ref, unlike in the other two cascades.
      AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref tmpDataset);
      distinctPoints = dh.SelectDistinct("distinctPoints", allPoints, "Punktnummer");
      // Enabling of the points list is updated before the checks are rewritten.
      setItemsByHorizonSelection(distinctPoints);

      // Unchecks all points, so only points reached through a checked station and horizon pair
      // stay checked.
      for (int i = 0; i < this.checkedListBoxPoints.ItemCount; i++)
      {
        this.checkedListBoxPoints.SetItemChecked(i, false);
      }

      foreach (DataRow drow in distinctPoints.Rows)
      {
        for (int j = 0; j < this.checkedListBoxPoints.ItemCount; j++)
        {
          if (this.checkedListBoxPoints.GetItemText(j).ToString() == drow["Punktnummer"].ToString())
          {
            this.checkedListBoxPoints.SetItemChecked(j, true);
            break;
          }
        }
      }

      // Removes the temporary distinct table by name from the shared dataset.
      if (easyQP.Get().MainDataSet.Tables.Contains("distinctPoints"))
        easyQP.Get().MainDataSet.Tables.Remove("distinctPoints");
    }

    /// <summary>
    /// With no horizon checked, the points list is disabled. Otherwise it is enabled only while the
    /// horizon list itself is enabled, so in Ruhepotential mode it keeps its current state.
    /// </summary>
    private void setItemsByHorizonSelection(DataTable distinctPointsTable)
    {
      if (this.checkedListBoxHorizonte.CheckedItems.Count == 0)
      {
        this.checkedListBoxPoints.Enabled = false;

        return;
      }
      else
      {
        if(this.checkedListBoxHorizonte.Enabled)
          this.checkedListBoxPoints.Enabled = true;

        return;
      }
    }

    #endregion
    #region Item-Check Event Helper

    /// <summary>
    /// Removing a freshly created delegate works because delegate removal matches by target and
    /// method. The points list is not touched, since it has no ItemCheck handler.
    /// </summary>
    private void disableEvents()
    {
      this.checkedListBoxPositionen.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxPositionen_ItemCheck);
      this.checkedListBoxStationen.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxStationen_ItemCheck);
      this.checkedListBoxHorizonte.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxHorizonte_ItemCheck);
    }

    /// <summary>
    /// Each call adds one more subscription per list, whether or not a handler is already attached.
    /// </summary>
    private void enableEvents()
    {
      this.checkedListBoxPositionen.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxPositionen_ItemCheck);
      this.checkedListBoxStationen.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxStationen_ItemCheck);
      this.checkedListBoxHorizonte.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxHorizonte_ItemCheck);
    }
    #endregion
    #region Checkbox manual deselect
    /// <summary>
    /// With CheckOnClick and MultiExtended selection, every selected position is forced to checked.
    /// ItemCheck is detached meanwhile, so this starts no cascade.
    /// </summary>
    private void checkedListBoxPositionen_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.disableEvents();
      for (int i = 0; i < this.checkedListBoxPositionen.SelectedIndices.Count; i++)
      {
        this.checkedListBoxPositionen.SetItemChecked(this.checkedListBoxPositionen.SelectedIndices[i], true);
      }
      this.enableEvents();
    }

    /// <summary>
    /// Forces every selected station to checked without running the station cascade.
    /// </summary>
    private void checkedListBoxStationen_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.disableEvents();
      for (int i = 0; i < this.checkedListBoxStationen.SelectedIndices.Count; i++)
      {
        this.checkedListBoxStationen.SetItemChecked(this.checkedListBoxStationen.SelectedIndices[i], true);
      }
      this.enableEvents();
    }

    /// <summary>
    /// Forces every selected horizon to checked without recomputing the points.
    /// </summary>
    private void checkedListBoxHorizonte_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.disableEvents();
      for (int i = 0; i < this.checkedListBoxHorizonte.SelectedIndices.Count; i++)
      {
        this.checkedListBoxHorizonte.SetItemChecked(this.checkedListBoxHorizonte.SelectedIndices[i], true);
      }
      this.enableEvents();
    }

    /// <summary>
    /// Forces every selected point to checked. Detaching events has no effect on this list, which
    /// has no ItemCheck handler.
    /// </summary>
    private void checkedListBoxPoints_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.disableEvents();
      for (int i = 0; i < this.checkedListBoxPoints.SelectedIndices.Count; i++)
      {
        this.checkedListBoxPoints.SetItemChecked(this.checkedListBoxPoints.SelectedIndices[i], true);
      }
      this.enableEvents();
    }
    #endregion

    #region Componentn Initialize
    /// <summary>
    /// Disposes the designer component container, if one was created, before the base form cleans
    /// up its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls. The export button and all four lists start disabled, the
    /// select-all boxes start checked but disabled, and the Prüfdatei option starts hidden.
    /// Choosing a combo entry is therefore the first step before anything can be edited or
    /// exported.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelHorizont = new System.Windows.Forms.Label();
      this.buttonExport = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.labelMessage = new System.Windows.Forms.Label();
      this.labelStations = new System.Windows.Forms.Label();
      this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
      this.labelPoints = new System.Windows.Forms.Label();
      this.labelControlPositionen = new DevExpress.XtraEditors.LabelControl();
      this.checkBoxCheckAllPositions = new System.Windows.Forms.CheckBox();
      this.checkBoxSelectAllStations = new System.Windows.Forms.CheckBox();
      this.checkBoxCheckAllHorizons = new System.Windows.Forms.CheckBox();
      this.comboBoxREBSelection = new System.Windows.Forms.ComboBox();
      this.checkedListBoxStationen = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.checkedListBoxHorizonte = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.checkedListBoxPoints = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.checkedListBoxPositionen = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.checkBoxPrüfdatei = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxStationen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxHorizonte)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxPoints)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxPositionen)).BeginInit();
      this.SuspendLayout();
      // 
      // labelHorizont
      // 
      this.labelHorizont.AutoSize = true;
      this.labelHorizont.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelHorizont.ForeColor = System.Drawing.Color.Black;
      this.labelHorizont.Location = new System.Drawing.Point(410, 42);
      this.labelHorizont.Name = "labelHorizont";
      this.labelHorizont.Size = new System.Drawing.Size(63, 15);
      this.labelHorizont.TabIndex = 14;
      this.labelHorizont.Text = "Horizonte:";
      this.labelHorizont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // buttonExport
      // 
      this.buttonExport.Enabled = false;
      this.buttonExport.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonExport.ForeColor = System.Drawing.Color.Black;
      this.buttonExport.Location = new System.Drawing.Point(232, 496);
      this.buttonExport.Margin = new System.Windows.Forms.Padding(0);
      this.buttonExport.Name = "buttonExport";
      this.buttonExport.Size = new System.Drawing.Size(171, 28);
      this.buttonExport.TabIndex = 16;
      this.buttonExport.Text = "Export aufrufen";
      this.buttonExport.UseVisualStyleBackColor = true;
      this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
      // 
      // button2
      // 
      this.button2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.button2.ForeColor = System.Drawing.Color.Black;
      this.button2.Location = new System.Drawing.Point(413, 496);
      this.button2.Margin = new System.Windows.Forms.Padding(0);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(171, 28);
      this.button2.TabIndex = 17;
      this.button2.Text = "Abbrechen";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new System.EventHandler(this.button2_Click_1);
      // 
      // labelMessage
      // 
      this.labelMessage.AutoSize = true;
      this.labelMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.labelMessage.Location = new System.Drawing.Point(0, 528);
      this.labelMessage.Name = "labelMessage";
      this.labelMessage.Size = new System.Drawing.Size(0, 13);
      this.labelMessage.TabIndex = 18;
      // 
      // labelStations
      // 
      this.labelStations.AutoSize = true;
      this.labelStations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelStations.Location = new System.Drawing.Point(9, 271);
      this.labelStations.Name = "labelStations";
      this.labelStations.Size = new System.Drawing.Size(58, 15);
      this.labelStations.TabIndex = 21;
      this.labelStations.Text = "Stationen";
      // 
      // checkBoxSelectAll
      // 
      this.checkBoxSelectAll.AutoSize = true;
      this.checkBoxSelectAll.Checked = true;
      this.checkBoxSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSelectAll.Enabled = false;
      this.checkBoxSelectAll.Location = new System.Drawing.Point(678, 467);
      this.checkBoxSelectAll.Name = "checkBoxSelectAll";
      this.checkBoxSelectAll.Size = new System.Drawing.Size(124, 17);
      this.checkBoxSelectAll.TabIndex = 25;
      this.checkBoxSelectAll.Text = "Alle auswählen/Nein";
      this.checkBoxSelectAll.UseVisualStyleBackColor = true;
      this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
      // 
      // labelPoints
      // 
      this.labelPoints.AutoSize = true;
      this.labelPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelPoints.Location = new System.Drawing.Point(410, 271);
      this.labelPoints.Name = "labelPoints";
      this.labelPoints.Size = new System.Drawing.Size(47, 15);
      this.labelPoints.TabIndex = 23;
      this.labelPoints.Text = "Punkte";
      // 
      // labelControlPositionen
      // 
      this.labelControlPositionen.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControlPositionen.Location = new System.Drawing.Point(12, 42);
      this.labelControlPositionen.Name = "labelControlPositionen";
      this.labelControlPositionen.Size = new System.Drawing.Size(82, 15);
      this.labelControlPositionen.TabIndex = 26;
      this.labelControlPositionen.Text = "Positionen (Nr.)";
      // 
      // checkBoxCheckAllPositions
      // 
      this.checkBoxCheckAllPositions.AutoSize = true;
      this.checkBoxCheckAllPositions.Checked = true;
      this.checkBoxCheckAllPositions.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxCheckAllPositions.Enabled = false;
      this.checkBoxCheckAllPositions.Location = new System.Drawing.Point(12, 238);
      this.checkBoxCheckAllPositions.Name = "checkBoxCheckAllPositions";
      this.checkBoxCheckAllPositions.Size = new System.Drawing.Size(143, 17);
      this.checkBoxCheckAllPositions.TabIndex = 28;
      this.checkBoxCheckAllPositions.Text = "Alle auswählen/Keine";
      this.checkBoxCheckAllPositions.UseVisualStyleBackColor = true;
      this.checkBoxCheckAllPositions.CheckedChanged += new System.EventHandler(this.checkBoxCheckAllPositions_CheckedChanged);
      // 
      // checkBoxSelectAllStations
      // 
      this.checkBoxSelectAllStations.AutoSize = true;
      this.checkBoxSelectAllStations.Checked = true;
      this.checkBoxSelectAllStations.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSelectAllStations.Enabled = false;
      this.checkBoxSelectAllStations.Location = new System.Drawing.Point(12, 467);
      this.checkBoxSelectAllStations.Name = "checkBoxSelectAllStations";
      this.checkBoxSelectAllStations.Size = new System.Drawing.Size(138, 17);
      this.checkBoxSelectAllStations.TabIndex = 32;
      this.checkBoxSelectAllStations.Text = "Alle auswählen/Keine";
      this.checkBoxSelectAllStations.UseVisualStyleBackColor = true;
      this.checkBoxSelectAllStations.CheckedChanged += new System.EventHandler(this.checkBoxSelectAllStations_CheckedChanged);
      // 
      // checkBoxCheckAllHorizons
      // 
      this.checkBoxCheckAllHorizons.AutoSize = true;
      this.checkBoxCheckAllHorizons.Checked = true;
      this.checkBoxCheckAllHorizons.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxCheckAllHorizons.Enabled = false;
      this.checkBoxCheckAllHorizons.Location = new System.Drawing.Point(663, 238);
      this.checkBoxCheckAllHorizons.Name = "checkBoxCheckAllHorizons";
      this.checkBoxCheckAllHorizons.Size = new System.Drawing.Size(139, 17);
      this.checkBoxCheckAllHorizons.TabIndex = 33;
      this.checkBoxCheckAllHorizons.Text = "Alle auswählen/Keine";
      this.checkBoxCheckAllHorizons.UseVisualStyleBackColor = true;
      this.checkBoxCheckAllHorizons.CheckedChanged += new System.EventHandler(this.checkBoxCheckAllHorizons_CheckedChanged);
      // 
      // comboBoxREBSelection
      // 
      this.comboBoxREBSelection.FormattingEnabled = true;
      this.comboBoxREBSelection.Items.AddRange(new object[] {
            "Berechnungsbericht",
            "Ruhepotential",
            "Ruhepotential - Messdurchgang"});
      this.comboBoxREBSelection.Location = new System.Drawing.Point(12, 16);
      this.comboBoxREBSelection.Name = "comboBoxREBSelection";
      this.comboBoxREBSelection.Size = new System.Drawing.Size(790, 21);
      this.comboBoxREBSelection.TabIndex = 35;
      this.comboBoxREBSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxREBSelection_SelectedIndexChanged);
      // 
      // checkedListBoxStationen
      // 
      this.checkedListBoxStationen.CheckOnClick = true;
      this.checkedListBoxStationen.Enabled = false;
      this.checkedListBoxStationen.Location = new System.Drawing.Point(12, 287);
      this.checkedListBoxStationen.Name = "checkedListBoxStationen";
      this.checkedListBoxStationen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.checkedListBoxStationen.Size = new System.Drawing.Size(391, 174);
      this.checkedListBoxStationen.TabIndex = 36;
      this.checkedListBoxStationen.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxStationen_ItemCheck);
      this.checkedListBoxStationen.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxStationen_SelectedIndexChanged);
      // 
      // checkedListBoxHorizonte
      // 
      this.checkedListBoxHorizonte.CheckOnClick = true;
      this.checkedListBoxHorizonte.Enabled = false;
      this.checkedListBoxHorizonte.Location = new System.Drawing.Point(413, 58);
      this.checkedListBoxHorizonte.Name = "checkedListBoxHorizonte";
      this.checkedListBoxHorizonte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.checkedListBoxHorizonte.Size = new System.Drawing.Size(389, 174);
      this.checkedListBoxHorizonte.TabIndex = 37;
      this.checkedListBoxHorizonte.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxHorizonte_ItemCheck);
      this.checkedListBoxHorizonte.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxHorizonte_SelectedIndexChanged);
      // 
      // checkedListBoxPoints
      // 
      this.checkedListBoxPoints.CheckOnClick = true;
      this.checkedListBoxPoints.Enabled = false;
      this.checkedListBoxPoints.Location = new System.Drawing.Point(413, 287);
      this.checkedListBoxPoints.Name = "checkedListBoxPoints";
      this.checkedListBoxPoints.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.checkedListBoxPoints.Size = new System.Drawing.Size(389, 174);
      this.checkedListBoxPoints.TabIndex = 38;
      this.checkedListBoxPoints.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxPoints_SelectedIndexChanged);
      // 
      // checkedListBoxPositionen
      // 
      this.checkedListBoxPositionen.CheckOnClick = true;
      this.checkedListBoxPositionen.Enabled = false;
      this.checkedListBoxPositionen.Location = new System.Drawing.Point(12, 58);
      this.checkedListBoxPositionen.Name = "checkedListBoxPositionen";
      this.checkedListBoxPositionen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.checkedListBoxPositionen.Size = new System.Drawing.Size(391, 174);
      this.checkedListBoxPositionen.TabIndex = 39;
      this.checkedListBoxPositionen.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxPositionen_ItemCheck);
      this.checkedListBoxPositionen.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxPositionen_SelectedIndexChanged);
      // 
      // checkBoxPrüfdatei
      // 
      this.checkBoxPrüfdatei.AutoSize = true;
      this.checkBoxPrüfdatei.Checked = true;
      this.checkBoxPrüfdatei.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxPrüfdatei.Location = new System.Drawing.Point(413, 467);
      this.checkBoxPrüfdatei.Name = "checkBoxPrüfdatei";
      this.checkBoxPrüfdatei.Size = new System.Drawing.Size(121, 17);
      this.checkBoxPrüfdatei.TabIndex = 40;
      this.checkBoxPrüfdatei.Text = "Prüfdatei erstellen";
      this.checkBoxPrüfdatei.UseVisualStyleBackColor = true;
      this.checkBoxPrüfdatei.Visible = false;
      // 
      // ExportREBSelection
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(814, 541);
      this.ControlBox = false;
      this.Controls.Add(this.checkBoxPrüfdatei);
      this.Controls.Add(this.checkedListBoxPositionen);
      this.Controls.Add(this.checkedListBoxPoints);
      this.Controls.Add(this.checkedListBoxHorizonte);
      this.Controls.Add(this.checkedListBoxStationen);
      this.Controls.Add(this.comboBoxREBSelection);
      this.Controls.Add(this.checkBoxCheckAllHorizons);
      this.Controls.Add(this.checkBoxSelectAllStations);
      this.Controls.Add(this.checkBoxCheckAllPositions);
      this.Controls.Add(this.labelControlPositionen);
      this.Controls.Add(this.checkBoxSelectAll);
      this.Controls.Add(this.buttonExport);
      this.Controls.Add(this.button2);
      this.Controls.Add(this.labelPoints);
      this.Controls.Add(this.labelStations);
      this.Controls.Add(this.labelMessage);
      this.Controls.Add(this.labelHorizont);
      this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ForeColor = System.Drawing.Color.Black;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximumSize = new System.Drawing.Size(1200, 1200);
      this.Name = "ExportREBSelection";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Export Auswahl";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.ExportREBSelection_Load);
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxStationen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxHorizonte)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxPoints)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxPositionen)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
      #endregion
    }
}
