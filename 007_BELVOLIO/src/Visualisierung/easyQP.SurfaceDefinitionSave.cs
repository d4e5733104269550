/*
 * Validates and saves the surface definition entered on the easyQP form, then reloads the surface
 * grid. The save handler first detaches the form's change handlers, then marks every bad input on
 * errorProviderSurfaceDefinition. It stops early when checkErrorProviderFDForErrors reports an
 * error. Otherwise it either edits the selected SURFACE row in ds or inserts a new one through
 * tabV, depending on fdExecutionString. FDCREATEOPTION chooses between the advanced control set
 * (two upper and two lower axes, offsets, left and right with distances) and the simple set (one
 * control of each kind). The two activate methods attach or detach the change handlers, so calls
 * with true and false have to come in pairs.
 */
namespace BELVOLIO.Visualisierung
{
	using System;
	using System.Data;
	using DataExport;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Resources;
	using DevExpress.XtraBars;
	using System.Security.Cryptography;
	using DevExpress.XtraEditors;

	/// <summary>
	/// Zusammenfassung für easyQP.
	/// </summary>
	public partial class easyQP : System.Windows.Forms.Form
	{
		/// <summary>
		/// Save handler for the surface definition. It collects all input errors first and writes
		/// to the data set only if none are left. Every exit path, including the early return on
		/// errors, calls activateFDEvents(true) again, balancing the detach at the start.
		/// </summary>
		private void toolStripButtonFDSave_Click(object sender, System.EventArgs e)
		{
			//solange kein Kreuzen bzw. Durchfallen
			activateFDEvents(false);
			// Removes the error marks left by the previous save attempt. Otherwise old errors
			// would still count in checkErrorProviderFDForErrors and block this save.
			errorProviderSurfaceDefinition.Clear();
			// The duplicate and range checks need both stations, because they are parsed as
			// numbers here. An empty station field is flagged further down instead.
			double vonStation = 0;
			double bisStation = 0;
			// Set to false when a non-empty station text fails to parse. The range query further
			// down runs only while this stays true, because vonStation and bisStation are only
			// meaningful then.
			bool stationsValid = true;
			// An empty field skips the parse and leaves the value at 0 without an error here. A
			// non-numeric text such as "abc" gets the invalid-station message on its own combo
			// box.
			if (comboBoxFDVonStation.Text.ToString() != "" && !double.TryParse(comboBoxFDVonStation.Text.ToString(), out vonStation))
			{
				errorProviderSurfaceDefinition.SetError(comboBoxFDVonStation, "Ungültige Stationsangabe!");
				errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDVonStation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
				stationsValid = false;
			}
			if (comboBoxFDBisStation.Text.ToString() != "" && !double.TryParse(comboBoxFDBisStation.Text.ToString(), out bisStation))
			{
				errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "Ungültige Stationsangabe!");
				errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDBisStation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
				stationsValid = false;
			}
			if (comboBoxFDVonStation.Text.ToString() != "")
			{
				// Axis duplicate checks and the station range check run only when both stations
				// are filled and numeric. Missing stations are reported once, by the
				// required-field checks below.
				if (comboBoxFDBisStation.Text.ToString() != "" && stationsValid)
				{

					// This is an else-if chain, so at most one of these duplicate-axis messages is
					// set per save, and the first rule that matches wins.
					if (FDCREATEOPTION == "advanced")
					{
						if (comboBoxFDHO1Advanced.Text != "" && comboBoxFDHO2Advanced.Text != "" && comboBoxFDHO1Advanced.Text == comboBoxFDHO2Advanced.Text)
						{
							errorProviderSurfaceDefinition.SetError(comboBoxFDHO1Advanced, "Der Achsenname darf im Querschnitt nur einmal vorkommen!");
							errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHO1Advanced, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
						}
						else if (comboBoxFDHU1Advanced.Text != "" && comboBoxFDHU2Advanced.Text != "" && comboBoxFDHU1Advanced.Text == comboBoxFDHU2Advanced.Text)
						{
							errorProviderSurfaceDefinition.SetError(comboBoxFDHU1Advanced, "Der Achsenname darf im Querschnitt nur einmal vorkommen!");
							errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHU1Advanced, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
						}
						else if ((comboBoxFDHO1Advanced.Text != "" && comboBoxFDHU1Advanced.Text != "" && comboBoxFDHO1Advanced.Text == comboBoxFDHU1Advanced.Text)
							|| (comboBoxFDHO1Advanced.Text != "" && comboBoxFDHU2Advanced.Text != "" && comboBoxFDHO1Advanced.Text == comboBoxFDHU2Advanced.Text))
						{
							errorProviderSurfaceDefinition.SetError(comboBoxFDHO1Advanced, "Obere Hochachse und untere Hochachse dürfen nicht identisch sein!");
							errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHO1Advanced, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
						}
						else if (comboBoxFDHU1Advanced.Text != "")
						{
							if (comboBoxFDHO2Advanced.Text != "")
							{
								if (comboBoxFDHU1Advanced.Text == comboBoxFDHO2Advanced.Text)
								{
									errorProviderSurfaceDefinition.SetError(comboBoxFDHU1Advanced, "Obere Hochachse und untere Hochachse dürfen nicht identisch sein!");
									errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHU1Advanced, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
								}
							}
						}
					}

					if (FDCREATEOPTION == "simple")
					{
						// Simple mode has only one upper and one lower axis. Identical non-empty
						// texts mark the upper combo box.
						if (comboBoxFDHOSimple.Text != "")
						{
							if (comboBoxFDHUSimple.Text != "")
							{
								if (comboBoxFDHOSimple.Text == comboBoxFDHUSimple.Text)
								{
									errorProviderSurfaceDefinition.SetError(comboBoxFDHOSimple, "Obere Hochachse und untere Hochachse dürfen nicht identisch sein!");
									errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHOSimple, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
								}
							}
						}
					}
					// Looks up SUP_ELEMENT rows of the axis ActSelectedAxisID whose Station is at
					// or below each entered station. For example, when the from-station lies below
					// every station stored for that axis, the first table has no rows.
					DataTable dTGefundeneStationen1 = createFilteredSortedDataTable("SUP_ELEMENT", 
								"SurfaceLinkID = '" + ActSelectedAxisID + "' AND Station <= '" + vonStation.ToString() + "'",
								"Station", "", null);
					DataTable dTGefundeneStationen2 = createFilteredSortedDataTable("SUP_ELEMENT",
							"SurfaceLinkID = '" + ActSelectedAxisID + "' AND Station <= '" + bisStation.ToString() + "'",
							"Station", "", null);
					if (FDCREATEOPTION == "advanced")
					{
						// If either lookup is empty, the range error is set on upper axis 1.
						// SetError on the same control replaces any duplicate-axis message put
						// there above, so the range message is the one shown.
						if (dTGefundeneStationen1.Rows.Count == 0 || dTGefundeneStationen2.Rows.Count == 0)
						{
							if (comboBoxFDHO1Advanced.Text.Trim() != " ")
							{
								errorProviderSurfaceDefinition.SetError(comboBoxFDHO1Advanced, "Achse passt nicht in den Stationsbereich!");
								errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHO1Advanced, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
							}
						}
					}
					if (FDCREATEOPTION == "simple")
					{
						if (dTGefundeneStationen1.Rows.Count == 0 || dTGefundeneStationen2.Rows.Count == 0)
						{
							if (comboBoxFDHOSimple.Text.Trim() != " ")
							{
								errorProviderSurfaceDefinition.SetError(comboBoxFDHOSimple, "Achse passt nicht in den Stationsbereich!");
								errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHOSimple, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
							}
						}
					}
				}
			}
			// Required-field checks run independently of the checks above. An empty station
			// therefore always gets "Eingabe ist erforderlich!" even though the duplicate and
			// range checks were skipped.
			if (comboBoxFDVonStation.Text.Trim() == "") {
				errorProviderSurfaceDefinition.SetError(comboBoxFDVonStation, "Eingabe ist erforderlich!");
				errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDVonStation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			}
			if (comboBoxFDBisStation.Text.Trim() == "") {
				errorProviderSurfaceDefinition.SetError(comboBoxFDBisStation, "Eingabe ist erforderlich!");
				errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDBisStation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			}
			if (FDCREATEOPTION == "advanced")
			{
				if (comboBoxFDHO1Advanced.Text.Trim() == "")
				{
					errorProviderSurfaceDefinition.SetError(comboBoxFDHO1Advanced, "Eingabe ist erforderlich!");
					errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHO1Advanced, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
				}
			}
			// Lower axis 1 is required in advanced mode. Upper axis 2 and lower axis 2 have no
			// required check, so they may stay empty.
			if (FDCREATEOPTION == "advanced")
			{
				if (comboBoxFDHU1Advanced.Text.Trim() == "")
				{
					if (comboBoxFDHO1Advanced.Text.Trim() != " ")
					{
						errorProviderSurfaceDefinition.SetError(comboBoxFDHU1Advanced, "Eingabe ist erforderlich!");
						errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHU1Advanced, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
					}
				}
			}
			if (FDCREATEOPTION == "simple")
			{
				if (comboBoxFDHOSimple.Text.Trim() == "")
				{
					errorProviderSurfaceDefinition.SetError(comboBoxFDHOSimple, "Eingabe ist erforderlich!");
					errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHOSimple, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
				}
			}
			if (FDCREATEOPTION == "simple")
			{
				if (comboBoxFDHUSimple.Text.Trim() == "")
				{
					if (comboBoxFDHOSimple.Text.Trim() != " ")
					{
						errorProviderSurfaceDefinition.SetError(comboBoxFDHUSimple, "Eingabe ist erforderlich!");
						errorProviderSurfaceDefinition.SetIconAlignment(comboBoxFDHUSimple, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
					}
				}
			}
			// The return value decides whether any error is set on the form. With errors, nothing
			// is written and the form keeps its current state and error icons.
			if(checkErrorProviderFDForErrors()){
				activateFDEvents(true);
				return;
			}
			// fdExecutionString selects the path. "UPDATE" edits an existing row, and any other
			// value inserts a new surface.
			if(fdExecutionString == "UPDATE"){
				if(FDCREATEOPTION == "advanced") {
					// The row is located by primary key, taken from the first grid column of the
					// row at fdDGSurfaceSelectedRowIndex. That index must still point to the
					// surface being edited.
					DataRow tblRow = ds.Tables["SURFACE"].Rows.Find(dgSurface[0, fdDGSurfaceSelectedRowIndex].Value.ToString());
					tblRow["StationVon"] = comboBoxFDVonStation.Text.Trim();
					tblRow["StationBis"] = comboBoxFDBisStation.Text.Trim();
					tblRow["SurfaceHO1"] = comboBoxFDHO1Advanced.Text.Trim();
					tblRow["SurfaceHO2"] = comboBoxFDHO2Advanced.Text.Trim();
					// Offsets and distances are stored with a dot as decimal separator. For
					// example, "0,25" typed in the masked box is written as "0.25".
					tblRow["deltaZ_HO"] = maskedTextBoxDeltaZFDHO.Text.Trim().Replace(",",".");
					tblRow["SurfaceHOF"] = comboBoxFDKFOAdvanced.Text.Trim();
					tblRow["SurfaceHU1"] = comboBoxFDHU1Advanced.Text.Trim();
					tblRow["SurfaceHU2"] = comboBoxFDHU2Advanced.Text.Trim();
					tblRow["deltaZ_HU"] = maskedTextBoxDeltaZFDHU.Text.Trim().Replace(",",".");
					tblRow["SurfaceHUF"] = comboBoxKFUAdvanced.Text.Trim();
					tblRow["SurfaceHL1"] = comboBoxFDHLAdvanced.Text.Trim();
					tblRow["deltaHHL1"] = textBoxFDHLmAdvanced.Text.Trim().Replace(",",".");
					tblRow["SurfaceHR1"] = comboBoxFDHRAdvanced.Text.Trim();
					tblRow["deltaHHR1"] = textBoxFDHRmAdvanced.Text.Trim().Replace(",",".");
				} else {
					// The simple update writes only the six columns the simple controls cover. The
					// advanced-only columns of the row (second axes, offsets, distances) keep
					// their previous values.
					DataRow tblRow = ds.Tables["SURFACE"].Rows.Find(dgSurface[0, fdDGSurfaceSelectedRowIndex].Value.ToString());
					tblRow["StationVon"] = comboBoxFDVonStation.Text.Trim();
					tblRow["StationBis"] = comboBoxFDBisStation.Text.Trim();
					tblRow["SurfaceHO1"] = comboBoxFDHOSimple.Text.Trim();
					tblRow["SurfaceHU1"] = comboBoxFDHUSimple.Text.Trim();
					tblRow["SurfaceHL1"] = comboBoxFDHLSimple.Text.Trim();
					tblRow["SurfaceHR1"] = comboBoxFDHRSimple.Text.Trim();
				}
			}else{
				if(FDCREATEOPTION == "advanced") {
					// The new surface is attached to actSelectedPosID. Offset and distance texts
					// get the same comma-to-dot conversion as on the update path, while axis texts
					// are passed untrimmed.
					string updString = tabV.insertSurfaceToDataSet(actSelectedPosID,
						comboBoxFDVonStation.Text, comboBoxFDBisStation.Text,
						comboBoxFDHO1Advanced.Text, comboBoxFDHO2Advanced.Text, comboBoxFDKFOAdvanced.Text, maskedTextBoxDeltaZFDHO.Text.Trim().Replace(",","."),
						comboBoxFDHU1Advanced.Text, comboBoxFDHU2Advanced.Text, comboBoxKFUAdvanced.Text, maskedTextBoxDeltaZFDHU.Text.Trim().Replace(",","."),
						comboBoxFDHLAdvanced.Text, textBoxFDHLmAdvanced.Text.Trim().Replace(",","."),
						comboBoxFDHRAdvanced.Text, textBoxFDHRmAdvanced.Text.Trim().Replace(",","."));
				} else {
					// Simple mode has no second axes, offsets or distances, so empty strings are
					// passed in those positions.
					string updString = tabV.insertSurfaceToDataSet(actSelectedPosID,
						comboBoxFDVonStation.Text, comboBoxFDBisStation.Text,
						comboBoxFDHOSimple.Text, "", "", "",
						comboBoxFDHUSimple.Text, "", "", "",
						comboBoxFDHLSimple.Text, "",
						comboBoxFDHRSimple.Text, "");
				}	
				// Called only on the insert path, after the row has been added through tabV.
				storeXMLFile();
			}

			// Resetting the mode means a later save without a new mode choice takes the insert
			// path, because only "UPDATE" selects editing.
			fdExecutionString = "";
			retrieveSurfaceVirtualList();
			// Rebuilds the filtered surface table for the current position and rebinds the grid to
			// it. ResumeBinding lets the matching currency manager track the grid again.
			if(FDCREATEOPTION == "advanced"){
				enableControlsFDAdvanced("advanced", "InsertUpdate", ref fdControlArrayToolStrip, ref fdControlArrayAdvanced);
				createFilteredSortedDataTableSurf("HORIZONTAL_SURFACE", "SURFACE", " BST_GUID = '" + actSelectedPosID + "'", "XML_File", "", null);
				dgSurface.DataSource = dataTableFlächeAdvanced;
				myFDCurrencyManagerAdvanced.ResumeBinding();
			} else {
				// Simple mode rebinds the grid to dataTableFlächeSimple built from
				// HORIZONTAL_SURFACE_SIMPLE, instead of the advanced table.
				enableControlsFDSimple("advanced", "InsertUpdate", ref fdControlArrayToolStrip, ref fdControlArraySimple);
				createFilteredSortedDataTableSurf("HORIZONTAL_SURFACE_SIMPLE", "SURFACE", " BST_GUID = '" + actSelectedPosID + "'", "XML_File", "", null);
				dgSurface.DataSource = dataTableFlächeSimple;
				myFDCurrencyManagerSimple.ResumeBinding();
			}
			// Clears the error marks a second time. Rebinding the grid and refreshing the lists
			// can leave marks on controls, and a successful save should show none.
			errorProviderSurfaceDefinition.Clear();
			activateFDEvents(true);
		}

		#region activate/deactivate Events for FD Grid Control
		/// <summary>
		/// Attaches (true) or detaches (false) the change handlers of the station and advanced axis
		/// controls. Attaching twice without a detach in between would run each handler twice per
		/// change.
		/// </summary>
		private void activateFDEvents(bool isActivate) {

			if (isActivate){
				comboBoxFDVonStation.SelectedIndexChanged += new System.EventHandler(comboBoxFDVonStation_SelectedIndexChanged_1);
				comboBoxFDBisStation.SelectedIndexChanged += new System.EventHandler(comboBoxFDBisStation_SelectedIndexChanged);
				comboBoxFDHO1Advanced.SelectedIndexChanged  += new System.EventHandler(comboBoxFDHO1_SelectedIndexChanged);
				comboBoxFDHO2Advanced.SelectedIndexChanged  += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHU1Advanced.SelectedIndexChanged  += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHU2Advanced.SelectedIndexChanged  += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHLAdvanced.SelectedIndexChanged += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHRAdvanced.SelectedIndexChanged += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				textBoxFDHLmAdvanced.TextChanged += new System.EventHandler(textBoxFDHLmAdvanced_TextChanged);
				textBoxFDHRmAdvanced.TextChanged += new System.EventHandler(textBoxFDHRmAdvanced_TextChanged);
				maskedTextBoxDeltaZFDHO.TextChanged += new System.EventHandler(maskedTextBoxDeltaZFDHO_TextChanged);
				maskedTextBoxDeltaZFDHU.TextChanged += new System.EventHandler(maskedTextBoxDeltaZFDHU_TextChanged);
			}
			else {
				// Removal works with a new delegate instance because delegates compare equal by
				// target and method. So each line removes the handler added by the matching line
				// above.
				comboBoxFDVonStation.SelectedIndexChanged -= new System.EventHandler(comboBoxFDVonStation_SelectedIndexChanged_1);
				comboBoxFDBisStation.SelectedIndexChanged -= new System.EventHandler(comboBoxFDBisStation_SelectedIndexChanged);
				comboBoxFDHO1Advanced.SelectedIndexChanged  -= new System.EventHandler(comboBoxFDHO1_SelectedIndexChanged);
				comboBoxFDHO2Advanced.SelectedIndexChanged  -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHU1Advanced.SelectedIndexChanged  -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHU2Advanced.SelectedIndexChanged  -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHLAdvanced.SelectedIndexChanged -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHRAdvanced.SelectedIndexChanged -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				textBoxFDHLmAdvanced.TextChanged -= new System.EventHandler(textBoxFDHLmAdvanced_TextChanged);
				textBoxFDHRmAdvanced.TextChanged -= new System.EventHandler(textBoxFDHRmAdvanced_TextChanged);
				maskedTextBoxDeltaZFDHO.TextChanged -= new System.EventHandler(maskedTextBoxDeltaZFDHO_TextChanged);
				maskedTextBoxDeltaZFDHU.TextChanged -= new System.EventHandler(maskedTextBoxDeltaZFDHU_TextChanged);
			}
		}

		/// <summary>
		/// Same pattern for the station combo boxes and the simple axis combo boxes. The upper axis
		/// gets the same handler as upper axis 1 in advanced mode, and no text box handlers are
		/// involved.
		/// </summary>
		private void activateFDEventsSimple(bool isActivate) {

			if (isActivate){
				comboBoxFDVonStation.SelectedIndexChanged += new System.EventHandler(comboBoxFDVonStation_SelectedIndexChanged_1);
				comboBoxFDBisStation.SelectedIndexChanged += new System.EventHandler(comboBoxFDBisStation_SelectedIndexChanged);
				comboBoxFDHOSimple.SelectedIndexChanged  += new System.EventHandler(comboBoxFDHO1_SelectedIndexChanged);
				comboBoxFDHUSimple.SelectedIndexChanged  += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHLSimple.SelectedIndexChanged += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHRSimple.SelectedIndexChanged += new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
			}else{
				comboBoxFDVonStation.SelectedIndexChanged -= new System.EventHandler(comboBoxFDVonStation_SelectedIndexChanged_1);
				comboBoxFDBisStation.SelectedIndexChanged -= new System.EventHandler(comboBoxFDBisStation_SelectedIndexChanged);
				comboBoxFDHOSimple.SelectedIndexChanged  -= new System.EventHandler(comboBoxFDHO1_SelectedIndexChanged);
				comboBoxFDHUSimple.SelectedIndexChanged  -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHLSimple.SelectedIndexChanged -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
				comboBoxFDHRSimple.SelectedIndexChanged -= new System.EventHandler(comboBoxFDH_SelectedIndexChanged);
			}
		}
		#endregion		
	}
}
