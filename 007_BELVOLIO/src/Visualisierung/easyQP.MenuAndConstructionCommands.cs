/*
 * Handles the main easyQP form's menu and toolbar commands: switching, creating, opening, saving
 * and copying project files, printing, REB import, deleting axes, horizons and points,
 * interpolation, undo/redo, station navigation and the point-construction tools. The construction
 * tools are split into private click handlers that forward to public Perform methods. Most of
 * those methods first redraw the active horizon through drawGraphics, then start a construction
 * routine, then call enablePointGrid. Handlers that change data persist it afterwards through
 * storeXMLFile or saveProjekt. They share form state: the active axis, station and horizon
 * selection, the data set ds and the isFirstZoomAllCalled flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using DevExpress.XtraBars;
using BELVOLIO.Visualisierung;
namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : Form
	{
		/// <summary>
		/// Loads a project picked from the recently-used list. The menu item's Tag holds the folder
		/// and its trimmed Text holds the file name, joined with a backslash: Tag "D:\work\P1" and
		/// Text " P1.easyQP " give "D:\work\P1\P1.easyQP".
		/// </summary>
		private void miRUF_Click(object sender, EventArgs e)
		{
			// Any loaded project is saved before the switch, so its changes are written before
			// another project replaces it.
			if (IsProjectLoaded)
			{
				saveProjekt(exitApp: false);
			}
			string text = ((ToolStripMenuItem)sender).Tag.ToString();
			text = text + "\\" + ((ToolStripMenuItem)sender).Text.ToString().Trim();
			// A stale entry is not loaded. The same name and folder are passed to
			// enableRecentlyUsedMenuItems with deleteNonExistentEntry set, to drop it from the
			// list.
			if (!File.Exists(text))
			{
				MessageBox.Show("Die ausgewählte easyQP-Datei wurde nicht gefunden und wird daher aus der Liste der zuletzt geöffneten Projekte gelöscht.", "Programmhinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				enableRecentlyUsedMenuItems(((ToolStripMenuItem)sender).Text.ToString().Trim(), ((ToolStripMenuItem)sender).Tag.ToString(), deleteNonExistentEntry: true);
			}
			else
			{
				loadProjektClick(text);
				// Set to 1 after every load, the same value New_Click and Open_Click use.
				isFirstZoomAllCalled = 1;
			}
		}

		private void AxisNew_clicked(object sender, EventArgs e)
		{
			bool status = newAxisClick();
		}

		/// <summary>
		/// The axis comes from the tree when the selected node's type is "Achse"; otherwise the
		/// stored active axis name and ID are used.
		/// </summary>
		private void DeleteAxis_Click(object sender, EventArgs e)
		{
			string axisName = "";
			string axisID = "";
			if (getNodeType(tvQuerprofil.SelectedNode) == "Achse")
			{
				axisName = tvQuerprofil.SelectedNode.Text;
				axisID = getNodeVal(tvQuerprofil.SelectedNode);
			}
			else
			{
				axisName = actSelectedAxisName;
				axisID = actSelectedAxisID;
			}
			// Two confirmations are needed: a Yes/No question, then an OK/Cancel warning that
			// stations and profiles go with the axis. Any other answer ends the command with
			// nothing changed.
			if (MessageBox.Show("Soll die Achse '" + axisName + "' gelöscht werden?", "Achse löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return;
			}
			if (MessageBox.Show("Die Achse und alle zugehörigen Stationen mit Querprofilen werden gelöscht und können nicht mehr wiederhergestellt werden!", "Achse löschen", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
			{
				// The data set deletion runs first. Only when it succeeds are the tree node
				// removed and the XML file rewritten, so a failure leaves tree and file untouched.
				if (!tabV.deleteAxisInDataSet(axisID))
				{
					MessageBox.Show("Fehler beim Löschen der Achse '" + axisName + "'!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				deleteNodeInTreeView(actSelectedAxisName, "", "Achse");
				storeXMLFile();
			}
		}

		/// <summary>
		/// Clears the surface drawing and the DGM text box, then starts a new project with empty
		/// arguments.
		/// </summary>
		private void New_Click(object sender, EventArgs e)
		{
			resetSurfaceDraw();
			newProjektClick("", "");
			isFirstZoomAllCalled = 1;
			textBoxDGM.ResetText();
		}

		/// <summary>
		/// Saves a loaded project, clears the surface drawing, then calls loadProjektClick with an
		/// empty path, where the recent-file handler passes a full file path.
		/// </summary>
		private void Open_Click(object sender, EventArgs e)
		{
			if (IsProjectLoaded)
			{
				saveProjekt(exitApp: false);
			}
			resetSurfaceDraw();
			loadProjektClick("");
			isFirstZoomAllCalled = 1;
		}

		/// <summary>
		/// After the regular save, a backup copy of the XML data is also written.
		/// </summary>
		private void Save_Click(object sender, EventArgs e)
		{
			saveProjekt(exitApp: false);
			storeBackupXMLFile();
		}

		/// <summary>
		/// Copies the current project into a new folder and loads the copy. The target is built
		/// from the chosen parent folder and the name from CreateProject: parent "D:\work" and name
		/// "P1" give folder "D:\work\P1" and file "D:\work\P1\P1.easyQP".
		/// </summary>
		private void SaveAs_Click(object sender, EventArgs e)
		{
			string startFolder = "";
			// The "workdir" entry of system.xml is used when it is non-empty; otherwise the
			// project directory is used.
			startFolder = ((!(verV.getElementOfFile("system.xml", "workdir") != "")) ? projDir : verV.getElementOfFile("system.xml", "workdir"));
			// A configured work directory that no longer exists falls back to the project
			// directory as well.
			if (!Directory.Exists(startFolder))
			{
				startFolder = projDir;
			}
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = startFolder;
			folderBrowserDialog.ShowDialog();
			// An empty selection ends the command before any dialog for the name is shown.
			if (folderBrowserDialog.SelectedPath == "")
			{
				return;
			}
			CreateProject createProject = new CreateProject(this, false);
			createProject.IsProjectCopy = true;
			createProject.ShowDialog();
			if (createProject.IsCancelled)
			{
				return;
			}
			string projektName = createProject.ProjektName;
			string projectFileName = createProject.ProjektName + ".easyQP";
			string projectFolder = folderBrowserDialog.SelectedPath + "\\" + createProject.ProjektName;
			string projectFilePath = folderBrowserDialog.SelectedPath + "\\" + createProject.ProjektName + "\\" + projectFileName;
			// Re-opens the name dialog until the derived folder does not exist yet or the user
			// cancels. All four path values are recomputed from the new name on each pass.
			while (Directory.Exists(projectFolder) && !createProject.IsCancelled)
			{
				MessageBox.Show("Das ausgewählte Projektverzeichnis existiert bereits und kann nicht neu angelegt werden. Bitte geben Sie einen anderen Projektnamen ein.");
				createProject.ShowDialog();
				projektName = createProject.ProjektName;
				projectFileName = createProject.ProjektName + ".easyQP";
				projectFolder = folderBrowserDialog.SelectedPath + "\\" + createProject.ProjektName;
				projectFilePath = folderBrowserDialog.SelectedPath + "\\" + createProject.ProjektName + "\\" + projectFileName;
			}
			if (createProject.IsCancelled)
			{
				return;
			}
			// The folder is created before registration and before the same-location check below.
			Directory.CreateDirectory(projectFolder);
			// For a file name verV does not know yet, a new project entry is written and the first
			// Versionen row is marked activated. For a known name, the entry is updated only when
			// its stored directory differs from the chosen folder, and the update's result becomes
			// the activation value. Both branches need ds.Tables["Versionen"] to have at least one
			// row.
			if (verV.checkForNewFileName(projectFileName))
			{
				verV.updateActiveDirectory(folderBrowserDialog.SelectedPath);
				verV.writeNewProjectEntry(folderBrowserDialog.SelectedPath, projectFileName);
				ds.Tables["Versionen"].Rows[0]["Aktiviert"] = "true";
				// With hasVersionTag set, the version column receives the running executable's
				// file version.
				if (hasVersionTag)
				{
					ds.Tables["Versionen"].Rows[0]["Version"] = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString();
				}
			}
			else
			{
				verV.updateActiveDirectory(projectFolder);
				if (verV.getElementOfFile(projectFileName, "directory") != folderBrowserDialog.SelectedPath)
				{
					ds.Tables["Versionen"].Rows[0]["Aktiviert"] = verV.updateExistingFileEntry(folderBrowserDialog.SelectedPath, projectFileName, "ja");
				}
				if (hasVersionTag)
				{
					ds.Tables["Versionen"].Rows[0]["Version"] = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString();
				}
			}
			// Copying a file onto itself is refused. This compares the full path of the current
			// project file with the target path.
			if (projDir + "\\" + actProjFileName == projectFilePath)
			{
				MessageBox.Show("Der Projekt-Speicherort entspricht dem vorhandenen Speicherort '" + projectFilePath + "'!", "Projektspeichern nicht möglich...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The current project file is copied with overwrite. backup.xml follows only if it
			// exists beside it. The copy is then loaded so it becomes the active project.
			File.Copy(projDir + "\\" + actProjFileName, projectFilePath, overwrite: true);
			if (File.Exists(projDir + "\\" + "backup.xml"))
			{
				File.Copy(projDir + "\\" + "backup.xml", projectFolder + "\\" + "backup.xml", overwrite: true);
			}
			loadProjektClick(projectFilePath);
		}

		/// <summary>
		/// Gives the tree view focus before the list print starts.
		/// </summary>
		private void PrintL_Click(object sender, EventArgs e)
		{
			tvQuerprofil.Focus();
			printListClick();
		}

		private void PrintHL_Click(object sender, EventArgs e)
		{
			printHorizonListClick();
		}

		/// <summary>
		/// The surface dialog is modal; controls are re-enabled once it closes.
		/// </summary>
		private void PrintSurface_Click(object sender, EventArgs e)
		{
			FlächenQuerprofil flächenQuerprofil = new FlächenQuerprofil(this);
			flächenQuerprofil.ShowDialog();
			enableControlsForExecution();
		}

		private void PrintP_Click(object sender, EventArgs e)
		{
			printProfileClick();
		}

		/// <summary>
		/// Imports data from a REB file into the project. The start folder is chosen as in
		/// SaveAs_Click. While the import runs, controls are disabled and a wait cursor is shown.
		/// Every path after that point restores both and calls setMessage before leaving.
		/// </summary>
		private void REBImport_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Title = "REB-Datei auswählen";
				openFileDialog.Filter = "REB-Dateien (*.reb)|*.reb|Alle Dateien (*.*)|*.*";
				if (verV.getElementOfFile("system.xml", "workdir") == "")
				{
					openFileDialog.InitialDirectory = projDir;
				}
				else
				{
					openFileDialog.InitialDirectory = verV.getElementOfFile("system.xml", "workdir");
					if (!Directory.Exists(openFileDialog.InitialDirectory))
					{
						openFileDialog.InitialDirectory = projDir;
					}
				}
				openFileDialog.Multiselect = false;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					disableControlsForExecution();
					base.Cursor = Cursors.WaitCursor;
					// An empty list of data types means nothing readable was found. That path
					// shows a message and returns early, without storeXMLFile.
					ArrayList daTypes = konv.retrieveDATypesFromREB(openFileDialog.FileName);
					if (daTypes.Count > 0)
					{
						REBImport rEBImport = new REBImport(daTypes, konv.getDistinctAxisFromREB(openFileDialog.FileName));
						rEBImport.ShowDialog();
						if (!rEBImport.IsCancelled && rEBImport.SelDATypeList.Count > 0)
						{
							// A selection of exactly the single type "Profile" is imported through
							// ImportDataFromNonREB. Any other selection goes through
							// ImportDataFromREBNew into ds.
							if (rEBImport.SelDATypeList.Count == 1 && rEBImport.SelDATypeList[0].ToString() == "Profile")
							{
								konv.ImportDataFromNonREB(openFileDialog.FileName, rEBImport.SelDATypeList);
							}
							else
							{
								// The question is asked only when the dialog reports an axis and
								// it differs from the trimmed active axis name. Answering No
								// disposes the dialog, restores the UI and returns without
								// importing or storing.
								if (rEBImport.ActAxisSelected != "" && rEBImport.ActAxisSelected != actSelectedAxisName.Trim() && MessageBox.Show("Die Import-Datei bezieht sich auf eine andere Achse als die aktuell aktive Achse. Soll die Datei geöffnet werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								{
									rEBImport.Dispose();
									enableControlsForExecution();
									base.Cursor = Cursors.Default;
									setMessage(true, false, "", "", false);
									return;
								}
								bool status = konv.ImportDataFromREBNew(openFileDialog.FileName, rEBImport.SelDATypeList, rEBImport.ActAxisSelected, ds);
							}
							// After an import the surface list is rebuilt and table values are
							// reformatted.
							retrieveSurfaceVirtualList();
							formatTableValues();
							Cursor.Current = Cursors.Default;
						}
						rEBImport.Dispose();
					}
					else
					{
						MessageBox.Show("Die REB-Datei enthält keine lesbaren Daten!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						enableControlsForExecution();
						base.Cursor = Cursors.Default;
						setMessage(true, false, "", "", false);
						return;
					}
					enableControlsForExecution();
					base.Cursor = Cursors.Default;
					setMessage(true, false, "", "", false);
				}
				// Runs after the dialog closes, whether or not a file was imported, except on the
				// two early returns above.
				storeXMLFile();
			}
		}

		private void Close_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ConstructionAbsolut_Click(object sender, EventArgs e)
		{
			PerformConstructionAbsolut();
		}

		/// <summary>
		/// Starts absolute point construction without the horizon redraw that most Perform methods
		/// do first.
		/// </summary>
		public void PerformConstructionAbsolut()
		{
			constAbsolutePoint();
			enablePointGrid();
		}

		private void ConstructionRelativ_Click(object sender, EventArgs e)
		{
			PerformConstructionRelativ();
		}

		/// <summary>
		/// Redraws the active horizon with false and an empty GeoPoint array, then starts relative
		/// construction. The later Perform methods that call drawGraphics use the same three
		/// arguments and order; only the local names differ.
		/// </summary>
		public void PerformConstructionRelativ()
		{
			string horizonID = actSelectedHorizonID;
			bool isReset = false;
			GeometrieManager.GeoPoint[] previewPoints = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, isReset, previewPoints);
			constRelativePoint();
			enablePointGrid();
		}

		private void ConstructionPolar_Click(object sender, EventArgs e)
		{
			PerformConstructionPolar();
		}

		/// <summary>
		/// Same redraw-then-construct sequence, starting polar point construction.
		/// </summary>
		public void PerformConstructionPolar()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constPolarPoint();
			enablePointGrid();
		}

		private void ConstructionNA_Click(object sender, EventArgs e)
		{
			PerformConstructionNA();
		}

		/// <summary>
		/// Same sequence for the constNAPoint routine.
		/// </summary>
		public void PerformConstructionNA()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constNAPoint();
			enablePointGrid();
		}

		private void ConstructionNH_Click(object sender, EventArgs e)
		{
			PerformConstructionNH();
		}

		/// <summary>
		/// Same sequence for the constNHPoint routine.
		/// </summary>
		public void PerformConstructionNH()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constNHPoint();
			enablePointGrid();
		}

		private void ConstructionNL_Click(object sender, EventArgs e)
		{
			PerformConstructionNL();
		}

		/// <summary>
		/// Same sequence for the constNLinePoint routine.
		/// </summary>
		public void PerformConstructionNL()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constNLinePoint();
			enablePointGrid();
		}

		private void ConstructionNHZ_Click(object sender, EventArgs e)
		{
			PerformConstructionNHZ();
		}

		/// <summary>
		/// Same sequence for the constNHorPoint routine.
		/// </summary>
		public void PerformConstructionNHZ()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constNHorPoint();
			enablePointGrid();
		}

		private void ConstructionHL_Click(object sender, EventArgs e)
		{
			PerformConstructionHL();
		}

		/// <summary>
		/// Starts the horizontal-line construction directly, without a redraw.
		/// </summary>
		public void PerformConstructionHL()
		{
			constHorLiniePoint();
			enablePointGrid();
		}

		private void ConstructionNN_Click(object sender, EventArgs e)
		{
			PerformConstructionNN();
		}

		/// <summary>
		/// Same redraw-then-construct sequence for constNNPoint.
		/// </summary>
		public void PerformConstructionNN()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constNNPoint();
			enablePointGrid();
		}

		/// <summary>
		/// The HA menu entry is wired to PerformConstructionAH.
		/// </summary>
		private void ConstructionHA_Click(object sender, EventArgs e)
		{
			PerformConstructionAH();
		}

		public void PerformConstructionAH()
		{
			constHAPoint();
			enablePointGrid();
		}

		private void ConstructionNNP_Click(object sender, EventArgs e)
		{
			PerformConstructionNNP();
		}

		/// <summary>
		/// Same redraw-then-construct sequence for constPunkte.
		/// </summary>
		public void PerformConstructionNNP()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constPunkte();
			enablePointGrid();
		}

		private void ConstructionParallel_Click(object sender, EventArgs e)
		{
			PerformConstructionParallel();
		}

		/// <summary>
		/// Redraws the horizon, then starts the parallel construction.
		/// </summary>
		public void PerformConstructionParallel()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constParallel();
			enablePointGrid();
		}

		private void ConstructionOffset_Click(object sender, EventArgs e)
		{
			PerformConstructionOffset();
		}

		/// <summary>
		/// Redraws the horizon, then starts constExtend, which this menu entry labels as offset.
		/// </summary>
		public void PerformConstructionOffset()
		{
			string horizonID = actSelectedHorizonID;
			bool writeCSVData = false;
			GeometrieManager.GeoPoint[] pArray = new GeometrieManager.GeoPoint[0];
			drawGraphics(horizonID, writeCSVData, pArray);
			constExtend();
			enablePointGrid();
		}

		private void ConstructionCopy_Click(object sender, EventArgs e)
		{
			PerformConstructionCopy();
		}

		/// <summary>
		/// Copy construction runs without a redraw, as does PerformConstructionVerticalMM below.
		/// </summary>
		public void PerformConstructionCopy()
		{
			constCopy();
			enablePointGrid();
		}

		public void PerformConstructionVerticalMM()
		{
			constVerticalMM();
			enablePointGrid();
		}

		private void DeletePoint_Click(object sender, EventArgs e)
		{
			PerformDeletePoint();
		}

		/// <summary>
		/// Instead of a dedicated routine, the status message, isConstructing and
		/// constructionString ("ALL") are set first, and then runFunctionPerform is called.
		/// </summary>
		public void PerformDeletePoint()
		{
			setMessage(false, true, "Löschen eines Punktes läuft …", "", false);
			isConstructing = true;
			constructionString = "ALL";
			runFunctionPerform();
		}

		/// <summary>
		/// getCheckedStationsTreeView returns pairs: the even index holds the station name and the
		/// odd index its station ID. With checked pairs ["10.000","S1","20.000","S2"] and active
		/// station S1, S2 gives otherStationCount 1. The horizon is then deleted by name in both
		/// checked stations. If no other station is checked, only the active horizon is deleted, by
		/// its ID.
		/// </summary>
		private void DeleteHorizon_Click(object sender, EventArgs e)
		{
			string horizonName = actSelectedHorizonName;
			ArrayList checkedStationsTreeView = getCheckedStationsTreeView();
			string stationID = ActSelectedStationID;
			int otherStationCount = 0;
			for (int i = 0; i < checkedStationsTreeView.Count; i += 2)
			{
				if (checkedStationsTreeView[i + 1].ToString() != stationID)
				{
					otherStationCount++;
				}
			}
			if (otherStationCount > 0)
			{
				for (int j = 0; j < checkedStationsTreeView.Count; j += 2)
				{
					stationID = checkedStationsTreeView[j + 1].ToString();
					// Finds the rows whose pointmeaning equals the horizon name in this station.
					// The first row's pointmeaningid identifies the horizon to delete; stations
					// without it are skipped.
					DataTable dataTable = createFilteredSortedDataTable("station", "stationid = '" + stationID + "' and pointmeaning = '" + horizonName + "'", "point", "", null);
					if (dataTable.Rows.Count > 0)
					{
						// Only the first pair passes true as the last argument, and later pairs
						// pass false. The first failed deletion stops the loop, and the tree is
						// then reloaded as a whole.
						if (j == 0)
						{
							if (!deleteSelHorizon(true, true, dataTable.Rows[0]["pointmeaningid"].ToString(), true, true))
							{
								break;
							}
						}
						else if (!deleteSelHorizon(true, true, dataTable.Rows[0]["pointmeaningid"].ToString(), true, false))
						{
							break;
						}
					}
				}
				loadTreeNodes();
			}
			else
			{
				if (!deleteSelHorizon(true, true, actSelectedHorizonID, false, true))
				{
					return;
				}
				string stationName = "";
				// When the selected node is of type "station", the station name comes from its
				// parent node; otherwise from the node's own text.
				stationName = ((!(getNodeType(tvQuerprofil.SelectedNode) == "station")) ? tvQuerprofil.SelectedNode.Text : tvQuerprofil.SelectedNode.Parent.Text);
				// Tree keys join names with ".Achse.", as in axis.Achse.station.Achse.horizon.
				deleteNodeInTreeView(ActSelectedAxisName + ".Achse." + stationName + ".Achse." + actSelectedHorizonName, "", "station");
			}
			storeXMLFile();
			setCheckedHorizonItems(new List<string> { "" }, false);
			// After saving and clearing the checked horizons, the active station node is found by
			// its key anywhere in the tree and reselected, if it exists.
			TreeNode[] foundNodes = tvQuerprofil.Nodes.Find(actSelectedAxisName + ".Achse." + actSelectedStationName, searchAllChildren: true);
			if (foundNodes.Length != 0)
			{
				tvQuerprofil.SelectedNode = foundNodes[0];
			}
		}

		/// <summary>
		/// Opens the interpolation dialog only when the active axis has a horizon ID seen more than
		/// once. With no points at all, a warning is shown.
		/// </summary>
		private void Interpolate_Click(object sender, EventArgs e)
		{
			if (ds.Tables["Point"].Rows.Count <= 0)
			{
				fenreNo.Message.ShowMessageBox("Sie haben noch keine Punkte angelegt, daher können auch keine Punkte interpoliert werden!", "Warnung", fenreNo.IconTypes.Warnung);
				return;
			}
			ArrayList horizonIDs = new ArrayList();
			int repeatedHorizonCount = 0;
			DataTable pointTable = createFilteredSortedDataTable("Point", "axisid like '" + ActSelectedAxisID + "'", "horizon", "", null);
			DataTable stationTable = new DataTable();
			for (int i = 0; i < pointTable.Rows.Count; i++)
			{
				// Each point row of the axis looks up all station rows of its station. It collects
				// pointmeaningid values, and the counter grows whenever an ID already in
				// horizonIDs is met again, whether from another station or from the same station
				// reached through a further point row.
				stationTable = createFilteredSortedDataTable("station", "stationid = '" + pointTable.Rows[i]["stationid"].ToString() + "'", "point", "", null);
				for (int j = 0; j < stationTable.Rows.Count; j++)
				{
					bool isKnownHorizon = false;
					for (int k = 0; k < horizonIDs.Count; k++)
					{
						if (horizonIDs[k].ToString() == stationTable.Rows[j]["pointmeaningid"].ToString())
						{
							isKnownHorizon = true;
							break;
						}
					}
					if (isKnownHorizon)
					{
						repeatedHorizonCount++;
					}
					else
					{
						horizonIDs.Add(stationTable.Rows[j]["pointmeaningid"].ToString());
					}
				}
			}
			if (repeatedHorizonCount > 0)
			{
				// Pending UI messages are processed before the modal dialog opens.
				Application.DoEvents();
				Interpolation interpolation = new Interpolation(this);
				// The last chosen horizon is handed in and read back, so the next dialog opening
				// starts with it.
				interpolation.LastSelectedHorizon = interpolationLastHorizonValue;
				interpolation.ShowDialog();
				interpolationLastHorizonValue = interpolation.LastSelectedHorizon;
			}
			else
			{
				fenreNo.Message.ShowMessageBox("Die zugehörige Achse erhält keine Profile", "Warnung", fenreNo.IconTypes.Warnung);
			}
		}

		/// <summary>
		/// Undoes the last change for each checked station, or for the active station when none is
		/// checked. Only even indices (station names) are read. The text up to the last dot is
		/// parsed with double.Parse under the current culture and formatted with "F3", and the
		/// result is the key for handleUndoClick. A name without a dot is parsed whole, and text
		/// that is not a number throws a FormatException.
		/// </summary>
		private void Undo_Click(object sender, EventArgs e)
		{
			ArrayList checkedStationsTreeView = getCheckedStationsTreeView();
			if (checkedStationsTreeView.Count > 0)
			{
				for (int i = 0; i < checkedStationsTreeView.Count; i += 2)
				{
					int lastDotIndex = checkedStationsTreeView[i].ToString().LastIndexOf('.');
					if (lastDotIndex != -1)
					{
						handleUndoClick(double.Parse(checkedStationsTreeView[i].ToString().Substring(0, lastDotIndex)).ToString("F3"));
					}
					else
					{
						handleUndoClick(double.Parse(checkedStationsTreeView[i].ToString()).ToString("F3"));
					}
				}
			}
			else
			{
				handleUndoClick(double.Parse(actSelectedStationName).ToString("F3"));
			}
			enablePointGrid();
		}

		/// <summary>
		/// Mirrors Undo_Click with the same key building, calling handleRedoClick for each station
		/// instead.
		/// </summary>
		private void Redo_Click(object sender, EventArgs e)
		{
			ArrayList checkedStationsTreeView = getCheckedStationsTreeView();
			if (checkedStationsTreeView.Count > 0)
			{
				for (int i = 0; i < checkedStationsTreeView.Count; i += 2)
				{
					int lastDotIndex = checkedStationsTreeView[i].ToString().LastIndexOf('.');
					if (lastDotIndex != -1)
					{
						handleRedoClick(double.Parse(checkedStationsTreeView[i].ToString().Substring(0, lastDotIndex)).ToString("F3"));
					}
					else
					{
						handleRedoClick(double.Parse(checkedStationsTreeView[i].ToString()).ToString("F3"));
					}
				}
			}
			else
			{
				handleRedoClick(double.Parse(actSelectedStationName).ToString("F3"));
			}
			enablePointGrid();
		}

		/// <summary>
		/// Station navigation passes "first", "prev" or "next" to getStations.
		/// </summary>
		private void StationFirst_Click(object sender, EventArgs e)
		{
			getStations("first");
		}

		private void StationPrev_Click(object sender, EventArgs e)
		{
			getStations("prev");
		}

		private void StationNext_Click(object sender, EventArgs e)
		{
			getStations("next");
		}
	}
}
