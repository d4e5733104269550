/*
 * Handles the easyQP form's station commands, the macro recorder, the help, options and info
 * dialogs, and the project settings tab pages. Station handlers either open a modal dialog or ask
 * for confirmation. They then change the shared data set through helpers, store it with
 * storeXMLFile and set IsSurfaceCalculated to false so the mosaic views are recalculated. Recorder
 * handlers switch the toolbar states and read a macro name. They set isRecordingMacro or
 * isRecorderActive, and playback returns early while isRecorderActive is set. Settings handlers
 * load data for each tab when it is selected, and validate, paint and delete rows of the horizon
 * grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;
using BELVOLIO.Visualisierung;
using DevExpress.XtraEditors;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : System.Windows.Forms.Form
	{
		

		/// <summary>
		/// Opens CreateStation modally on the form and the data set. Once it closes, the handler
		/// reads the names it collected and flags a surface recalculation only if at least one name
		/// came back.
		/// </summary>
		void StationNew_Click(object sender, EventArgs e)
		{
			CreateStation	addStation			= new CreateStation(this,ds);
			addStation.ShowDialog();
			
			// Read before Dispose, because the dialog object is released on the next line.
			System.Collections.ArrayList	newStationNames	= addStation.StationNames;
			addStation.Dispose();
			
			//geänderte Mosaiksichten neu berechnen
			if (newStationNames.Count > 0)
			{
				IsSurfaceCalculated = false;
			}
		}
		
		void StationCopy_Click(object sender, EventArgs e)
		{
			
			String stationID = "";
			// Resolves the station to copy from the tree selection. A profile base node yields its
			// parent station's value, a station node yields its own value, and any other node type
			// leaves without opening the dialog.
			if (getNodeType(tvQuerprofil.SelectedNode) == c_NODE_TYPE_PROFILBASE)
			{
				stationID = getNodeVal(tvQuerprofil.SelectedNode.Parent);
				String stationkey = tvQuerprofil.SelectedNode.Parent.Text;
			}
			else
			if (getNodeType(tvQuerprofil.SelectedNode) == c_NODE_TYPE_STATION)
			{
				stationID = getNodeVal(tvQuerprofil.SelectedNode);
				String stationkey = tvQuerprofil.SelectedNode.Text;
			}
			else
			{
				return;
			}
			
			// The copy dialog receives only the form and the resolved station ID.
			CCopyStation	copyStation			= new CCopyStation(this,stationID);			
			DialogResult	res					= copyStation.ShowDialog();
		}
		
		
		/// <summary>
		/// lösche selektierte Stationen
		/// </summary>
		/// <param name="selectedStation">Parameter selectedStationsList (ArrayList), falls true</param>
		private void deleteStations(System.Collections.ArrayList selectedStation)
		{
			string			stationKey	= "";
			string			stationID	= "";
			// Starts as the currently selected station ID for the single-selection case; the
			// multi-selection branch below overwrites it.
			string			innerMostID	= actSelectedStationID;
			string			message		= "";
			// Node whose children are scanned further down; for level 3 and level 4 selections it
			// is moved up to the node that holds the stations.
			TreeNode		node		= tvQuerprofil.SelectedNode;
			
			//falls einzelne Station selektiert wurde...
			if (selectedStation.Count == 0)
			{
				if (tvQuerprofil.SelectedNode == null)
				{
					return;
				}
				
				//selektierte Station gefunden...
				if (tvQuerprofil.SelectedNode.Level == 3)
				{
					int f = tvQuerprofil.SelectedNode.Text.LastIndexOf(" (");
					if (f != -1)
					{
						stationKey = tvQuerprofil.SelectedNode.Text.Substring(0,f);
					}
					else
					{
						stationKey = tvQuerprofil.SelectedNode.Text;
					}
					
					stationID	= getNodeVal(tvQuerprofil.SelectedNode);
					node		= tvQuerprofil.SelectedNode.Parent;
				}
				
				//bzw. Baulose-Gruppe selektiert (dort liegen auch die Stationen)
				if (tvQuerprofil.SelectedNode.Level == 4)
				{
					// Level 4: the station is the parent, so its key is taken from the full path
					// (separated by backslashes). Trace: "A\B\K12 (3)\Los1" loses its last segment
					// to give "A\B\K12 (3)", the " (" suffix is cut to give "A\B\K12", and the
					// text after the last backslash gives "K12".
					string	filterWithActuatorSettings	= tvQuerprofil.SelectedNode.FullPath;
					int		length						= filterWithActuatorSettings.LastIndexOf("\\");
					int		idxBracketOpen				= filterWithActuatorSettings.Substring(0,length).LastIndexOf(" (");
					
					if (idxBracketOpen != -1)
					{
						filterWithActuatorSettings	= filterWithActuatorSettings.Substring(0,length).Substring(0,idxBracketOpen);
					}
					else
					{
						filterWithActuatorSettings	= filterWithActuatorSettings.Substring(0,length);
					}
					
					length						= filterWithActuatorSettings.LastIndexOf("\\");
					stationKey					= filterWithActuatorSettings.Substring(length+1,filterWithActuatorSettings.Length-(length+1));
					stationID					= getNodeVal(tvQuerprofil.SelectedNode.Parent);
					// Grandparent, so the scan below runs over the station's siblings.
					node						= tvQuerprofil.SelectedNode.Parent.Parent;
				}
				
				// If the selection is neither level 3 nor level 4, stationKey and stationID stay
				// empty and this prompt shows an empty key.
				message							= "Wollen Sie die Station mit dem Schlüssel \""+stationKey+"\" wirklich löschen?";
			}
			else
			{
				// In multi-selection mode the last list element, which is the ID of the last (key,
				// ID) pair, takes the place of the tree selection.
				innerMostID		= selectedStation[selectedStation.Count-1].ToString();
				message			= "Wollen Sie die Stationen wirklich löschen?";
			}
			
			for (int i=0; i<node.Nodes.Count; i++)
			{
				if (getNodeVal(node.Nodes[i]) == innerMostID)
				{
					if (i < (node.Nodes.Count-1))
					{
						string	nextKey		= node.Nodes[i+1].Name;
					}
					else
					if (i == (node.Nodes.Count-1))
					{
						if (node.Nodes.Count > 1)
						{
							string	prevKey		= node.Nodes[i-1].Name;
						}
						else
						{
							string	thisNodeKey		= node.Name;
						}
					}
				}
			}
			
			
			//falls alles so lief, wie vorgesehen, Stationen aus DB löschen..
			if(MessageBox.Show(message,"Stationen löschen",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				//löschen von evt. selektierten (unterselektierter nodes)
				if (selectedStation.Count == 0)
				{
					// Single mode deletes by the ID taken from the tree, and clears the undo/redo
					// lists by the key parsed from the node text.
					bool	deleted		= tabV.deleteStationFromDataSet(stationID);
					
					//wurde eine Station in der DB gelöscht, wird diese auch aus den URedo-Listen entfernt...
					clearRedoUndoListStationValues(stationKey);
				}
				else
				{
					bool	deleted						= false;
					// Steps by two: element i is a station key and element i+1 its ID. A list [K1,
					// 7, K2, 9] deletes IDs 7 and 9 and clears keys K1 and K2 from the undo/redo
					// lists.
					for (int i=0; i < selectedStation.Count; i+=2)
					{
						deleted			= tabV.deleteStationFromDataSet(selectedStation[i+1].ToString());
						
						//wurde eine Station in der DB gelöscht, wird diese auch aus den URedo-Listen entfernt...
						clearRedoUndoListStationValues(selectedStation[i].ToString());
					}
				}
				
				// Stored once after all deletions, and only when the user answered Yes.
				storeXMLFile();
				
				//geänderte Mosaiksichten neu berechnen
				IsSurfaceCalculated = false;
			}
		}
		
		void StationDelete_Click(object sender, EventArgs e)
		{
			// An empty list selects the single-station path in deleteStations.
			deleteStations(new System.Collections.ArrayList());
		}
		
		/// <summary>
		/// Neuanlage von Stationen basierend auf Sollkrümmung etc.
		/// </summary>
		void StationCurvebandCreate_Click(object sender, EventArgs e)
		{
			// Lets pending window messages run before the wait cursor is shown for the station
			// check; the default cursor is set back once checkCurvebandStationsToEnter returns.
			Application.DoEvents();
			this.Cursor			= Cursors.WaitCursor;
			
			//neue Stationen einfügen
			checkCurvebandStationsToEnter();
			
			this.Cursor			= Cursors.Default;
		}
		
		/// <summary>
		/// Stationen seit letztem Neuzeichnen anzeigen bzw. ausblenden
		/// </summary>
		void StationLast_Click(object sender, EventArgs e)
		{
			getStations(SHOW);
		}

		
		/// <summary>
		/// konstruktive Toolbar aktivieren
		/// Parameter: state gibt den zu schaltenden Kontext an zwischen off, Konstruktion und Regestration
		/// </summary>
		/// <param name="state"></param>
		private void activateConstructionToolbar(int state)
		{
			// The state is passed through unchanged; PerformRecorderStart uses 0 here to switch
			// the construction bar off.
			graphicControlMain.ActivateConstructionBar(state);
		}

		
		/// <summary>
		/// Recorderschaltflächen aktivieren
		/// Parameter: state gibt den zu schaltenden Kontext an zwischen off, On und Rec...
		/// </summary>
		/// <param name="state"></param>
		private void activateRecorderToolbar(int state)
		{
			graphicControlMain.ActivateRecorderBar(state);
		}
		
		
		/// <summary>
		/// Recorder = C#-Videorecorder...
		/// </summary>
		void RecorderStart_Click(object sender, EventArgs e)
		{
			PerformRecorderStart();
		}
		
		
		/// <summary>
		/// Recorder C#-Videorecorder...
		/// </summary>
		public void PerformRecorderStart()
		{
			// These toolbar changes run before the name dialog, so they also stay in effect when
			// the user aborts it.
			activateRecorderToolbar(1);

			activateConstructionToolbar(0);
			graphicControlMain.EnableConstructionButtons("3");
			
			enableToolStripButtons("3",c_STATION_BUTTON_ENABLE, ref buttonArray, ref menuItemArray, true);
			
			//Checkboxen freigeben
			enablePointGrid();

			//Abfrage des MakroNamen (default = "Unbenannt1") und Information, dass aufgezeichnet wird
			CreateMacro	GetMacroName	= new CreateMacro(this, false, "");
			// Modal; HasAborted and MacroName are read only after the dialog has closed.
			GetMacroName.ShowDialog();
			if ( GetMacroName.HasAborted == false)
			{
				
				//Information, dass aufgezeichnet wird
				isRecordingMacro	= true;
				actMacroName		= GetMacroName.MacroName;
				dgPoints.Enabled	= false;
				
				graphicControlMain.SetRecordingText(C_STR_INFORM_RECORDINGTOFILE + actMacroName);
				
				//Macroaufzeichnung --> changed - Standardstationen mit checkboxen
				handleStationCheckboxes("");
				
				//Stationstree nicht checkbar!
				if (isMultiConstructionEnabled)
				{
					// With multi-construction enabled, the tree checkboxes are switched off for
					// the recording.
					tvQuerprofil.CheckBoxes	= false;
				}
				
				//nur "Stop" erlauben
				miRStart.Enabled		= false;
				miRStop.Enabled			= true;
				
				//den Macrozeilencounter hochalten, wenn der Zeilencounter hochgesetzt wird, kommt die Zeile in die Datei
				xmlV.MacroCommandCounter	= 0;
			}
			// Disposed only after MacroName has been read.
			GetMacroName.Dispose();
		}
		
		void RecorderPlay_Click(object sender, EventArgs e)
		{
			PerformRecorderPlay();
		}

		/// <summary>
		/// Recorder C#-Videorecorder...
		/// </summary>
		public void PerformRecorderPlay()
		{
			//Fokus setzen aufs ProfilTreeView, verhindert das only Doppelklickfeuern bei Button.click
			bool			hasFocus		= tvQuerprofil.Focus();
			// Macro path built from the recording text of the graphic control; the text
			// "Unbenannt1" gives "\Macros\Unbenannt1.xml".
			string			macroFilename	= "\\Macros\\" + graphicControlMain.CBRecordingText + ".xml";
			
			//falls ein Macro läuft, macht starten von RecorderPlay auch Probleme; verläuft hingegen das Macro ohne Probleme, wird das Makro auch zuende ausgeführt
			if (isRecorderActive)
			{
				return;
			}
			
			// Clears any construction in progress, then sets isRecorderActive before playback
			// starts so further clicks return at the guard above.
			isConstructing			= false;
			constructionString		= "";
			
			isRecorderActive		= true;
			
			// Passes the macro path directly to the recorder, with null as the first argument.
			Recorder.CallFunction(null, macroFilename);
		}
		
		
		/// <summary>
		/// Recorder = C#-Videorecorder...
		/// </summary>
		void RecorderPlayStations_Click(object sender, EventArgs e)
		{
			PerformRecorderPlayStations();
		}

		/// <summary>
		/// Recorder = C#-Videorecorder...
		/// </summary>
		public void PerformRecorderPlayStations()
		{
			//Fokus setzen aufs ProfilTreeView, verhindert das only Doppelklickfeuern bei Button.click
			bool			hasFocus		= tvQuerprofil.Focus();
			string			macroFilename	= "\\Macros\\" + graphicControlMain.CBRecordingText + ".xml";
			
			//falls ein Macro läuft, macht starten von RecorderPlay auch Probleme; verläuft hingegen das Macro ohne Probleme, wird das Makro auch zuende ausgeführt
			if (isRecorderActive)
			{
				return;
			}

			// Unlike PerformRecorderPlay, the path goes to the RecorderRange constructor here, and
			// the static CallFunction below receives only null.
			RecorderRange	macroRecorderRange	= new RecorderRange(macroFilename);
			
			isConstructing			= false;
			constructionString		= "";
			
			isRecorderActive		= true;
			
			RecorderRange.CallFunction(null);
		}
		

		/// <summary>
		/// Recorder = C#-Videorecorder...
		/// </summary>
		void RecorderStop_Click(object sender, EventArgs e)
		{
			// Stopping the recorder goes through the same abort routine.
			PerformAbortRecording();
		}
		
		/// <summary>
		/// Optionen-Dialog öffnen
		/// </summary>
		void Optionen_Click(object sender, EventArgs e)
		{
			// The options dialog receives the form, both data sets and the configuration
			// directory.
			Optionen	cfg							= new Optionen(this,ds,dsCfg, configDir);
			DialogResult dlgResult					= cfg.ShowDialog();
		}
		
		void OpenLastProject_Click(object sender, EventArgs e)
		{
			// The clicked menu item's text is passed as the project to load, so the sender must be
			// a MenuItem.
			loadProjektClick(((MenuItem)sender).Text);
		}
		
		/// <summary>
		/// Informationsdialog öffnen
		/// </summary>
		void Info_Click(object sender, EventArgs e)
		{
			Information				aboutInfo		= new Information();
			DialogResult dlgResult					= aboutInfo.ShowDialog ();
		}
		
		/// <summary>
		/// Hilfe-Datei oeffnen
		/// </summary>
		void Hilfe_Click(object sender, EventArgs e)
		{
			// Help page path below the program's startup directory; any exception from starting it
			// is shown to the user and written to the console with its stack trace.
			ProcessStartInfo psi 					= new ProcessStartInfo(Application.StartupPath + "\\help\\Help_easyQP.htm");
			try
			{
				Process myProc						= Process.Start(psi);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Hilfe-Datei konnte nicht geöffnet werden!\n" + ex.Message);
				Console.WriteLine(ex.StackTrace + "\n" + ex.Message);
			}
		}
		
		/// <summary>
		/// TabPage mit neuem Reiter aktivieren..
		/// </summary>
		void tabControlProjektSettings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Dispatches on the name of the selected tab page; each branch returns, so at most one
			// branch runs per selection.
			string					selectedTabPageName		= tabControlProjektSettings.SelectedTab.Name.ToString();
			
			if (selectedTabPageName == c_TAB_SETTINGS_DEFINITIONS)
			{
				// Fits the tab control to the mask group box plus 20 pixels.
				tabControlProjektSettings.Height	= groupBoxMask.Height + 20;
				
				// Guarantees the DGM table has a first row; an empty table gets one blank new row.
				if (ds.Tables[c_DB_TABLE_DGM].Rows.Count == 0)
				{
					ds.Tables[c_DB_TABLE_DGM].Rows.Add(ds.Tables[c_DB_TABLE_DGM].NewRow());
				}

				
				return;
			}

			if (selectedTabPageName == c_TAB_SETTINGS_ADRESSPROJEKT)
			{
				// Address fields and the logo button are enabled only while a project directory is
				// set; an empty name disables them.
				if (ActProjectDirName != "")
				{
					buttonSettingsAdressProjektLogo.Enabled		= true;
					maskedTextBoxProjektFirmname.Enabled		= true;
					maskedTextBoxProjektStreetname.Enabled		= true;
					maskedTextBoxProjektPostalCode.Enabled		= true;
					maskedTextBoxProjektCityname.Enabled		= true;
					
					// Only the first row of the maps table is used; each value goes both to its
					// text box and to the matching settings field.
					DataTable		resultTable				= createFilteredSortedDataTable(c_DB_TABLE_MAPS,"", "", "", null);
					
					if (resultTable.Rows.Count > 0)
					{
						maskedTextBoxProjektFirmname.Text		= resultTable.Rows[0][c_DB_MAPS_NAME_COL].ToString();
						settingsAdressProjektName				= resultTable.Rows[0][c_DB_MAPS_NAME_COL].ToString();
						
						maskedTextBoxProjektStreetname.Text		= resultTable.Rows[0][c_DB_MAPS_STRASSE_COL].ToString();
						settingsAdressProjektStreet				= resultTable.Rows[0][c_DB_MAPS_STRASSE_COL].ToString();
						
						maskedTextBoxProjektPostalCode.Text		= resultTable.Rows[0][c_DB_MAPS_PLZ_COL].ToString();
						settingsAdressProjektPLZ				= resultTable.Rows[0][c_DB_MAPS_PLZ_COL].ToString();
						
						maskedTextBoxProjektCityname.Text		= resultTable.Rows[0][c_DB_MAPS_ORT_COL].ToString();
						settingsAdressProjektCity				= resultTable.Rows[0][c_DB_MAPS_ORT_COL].ToString();
						
						// Old and current logo paths start out equal.
						settingsAdressProjektLogoFileOld		= resultTable.Rows[0][c_DB_MAPS_IMAGE_PATH_COL].ToString();
						settingsAdressProjektLogoFile			= resultTable.Rows[0][c_DB_MAPS_IMAGE_PATH_COL].ToString();
						
						//ProjektLogo suchen...
						try
						{
							string				searchString				= "";
							DirectoryInfo		aktVerzeichnis				= new DirectoryInfo(ActProjectDirName);
							FileInfo[]			dateien						= aktVerzeichnis.GetFiles();
							
							// Finds a file whose name minus its last four characters equals
							// PROJEKTLOGO_NAME, such as "logo.png" giving "logo". The last match
							// wins.
							for (int i = 0; i < dateien.Length; i ++)
							{
								if (dateien[i].Name.Substring(0,dateien[i].Name.Length-4) == PROJEKTLOGO_NAME)
								{
									searchString		= ActProjectDirName + "\\" + dateien[i].Name;
								}
							}
							
							// If no file matched, searchString is still empty and creating the
							// bitmap throws, so the catch below clears the picture; names shorter
							// than four characters also throw inside the loop and end up there.
							settingsAdressProjectBitmap	= new System.Drawing.Bitmap(searchString);
							pictureBoxProjektLogo.SizeMode = PictureBoxSizeMode.Zoom;
							pictureBoxProjektLogo.Image	= settingsAdressProjectBitmap;
						}
						catch
						{
							// Disposes any image still shown before clearing the picture box.
							if (pictureBoxProjektLogo.Image != null)
							{
								pictureBoxProjektLogo.Image.Dispose();
							}
							
							pictureBoxProjektLogo.Image	= null;
							pictureBoxProjektLogo.Refresh();
						}
					}
				}
				else
				{
					buttonSettingsAdressProjektLogo.Enabled		= false;
					maskedTextBoxProjektFirmname.Enabled		= false;
					maskedTextBoxProjektStreetname.Enabled		= false;
					maskedTextBoxProjektPostalCode.Enabled		= false;
					maskedTextBoxProjektCityname.Enabled		= false;
				}
				
				return;
			}
			
			if (selectedTabPageName == c_TAB_SETTINGS_HORIZON)
			{
				// Builds a new view on every selection of this tab, sorted ascending by horizon
				// and bound to the grid.
				dataViewHorizonSettings			= new DataView(ds.Tables[c_DB_TABLE_HORIZONT]);
				dataViewHorizonSettings.Sort	= c_DGSETTINGSHORIZONTE_COLUMN_NAME_HORIZONT + " ASC"; 
				dgSettingsHorizonte.DataSource	= dataViewHorizonSettings; 
				dgSettingsHorizonte.DefaultCellStyle	= defaultStyle;
				dgSettingsHorizonte.AutoGenerateColumns	= false;
				
				//sichtbarkeit der Spalte "Index" ausschalten: die "Auswahl"-Checkbox darf in diesem Datagrid nicht angezeigt werden.
				dgSettingsHorizonte.Columns[c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX].Visible	= false;
				
				return;
			}
			
			if (selectedTabPageName == c_TAB_SETTINGS_NIVEAU)
			{
				// An empty level table gets a blank row and returns before the text box is filled,
				// so the text box is updated only once a row exists.
				if (ds.Tables[c_DB_TABLE_NIVEAU].Rows.Count == 0)
				{
					ds.Tables[c_DB_TABLE_NIVEAU].Rows.Add(ds.Tables[c_DB_TABLE_NIVEAU].NewRow());
					return;
				}
				
				//von der DB finale Einstellung holen
				textBoxDGM.Text				= ds.Tables[c_DB_TABLE_NIVEAU].Rows[0][c_DB_NIVEAU_COLUMN_NAME_STEP_NIVEAU].ToString();
			}
		}
		
		
		#region Projekt settings page
		void textBoxProjectLibero_TextChanged(object sender, EventArgs e)
		{

		}
		
		
		/// <summary>
		/// hier wird der Aufruf der Projektkonfiguration von LIBero gesteuert
		/// </summary>
		void buttonProjectLibero_Click(object sender, EventArgs e)
		{

			// Sets the serialization directory to the project directory before the connector
			// dialog opens. Afterwards the data is stored and the mask controls are refreshed.
			sytaTec.SerializationContainer._Instance._DirectoryPath	= projDir;
			pelveNo.GaebFormConnector.ShowDialog();
			
			storeXMLFile();

			setMaskControlsByProjectValue();
			
			// Checked after every dialog run, so the update menu item follows whether the LV file
			// exists in the project directory.
			if (System.IO.File.Exists(projDir + "\\" + c_FILENAME_LVXML))
			{
				miLVAktualisieren.Enabled	= true;
			}
			else
			{
				miLVAktualisieren.Enabled	= false;
			}

		}
		
		
		
		/// <summary>
		/// Adressdaten definieren bzw. übernehmen
		/// </summary>
		void buttonSettingsAdresseOK_Click(object sender, EventArgs e)
		{
			saveProjectSettingsAdressDefinition();
		}

		/// <summary>
		/// Dialog öffnen, aktuelle Ordner anzeigen bzw. Dateifilter (images only) voreinstellen
		/// </summary>
		void buttonSettingsAdressProjektLogo_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog	openFileDialog		= new OpenFileDialog())
			{
				// Starts the dialog in the folder of the current logo, which is the part of the
				// path before its last backslash.
				if (settingsAdressProjektLogoFile != "")
				{
					int				lastApe				= settingsAdressProjektLogoFile.LastIndexOf("\\");
					openFileDialog.InitialDirectory		= settingsAdressProjektLogoFile.Substring(0,lastApe);
				}
				
				openFileDialog.Title			= C_STR_SHOW_PROJECTLOGO;
	  			openFileDialog.Filter 			= C_IMAGEFILE_FILTER;			            
				
				DialogResult					dlgResult			= openFileDialog.ShowDialog();
				
				// An empty file name means the dialog was cancelled, which leads to the flag reset
				// at the end.
				if (openFileDialog.FileName.ToString() != "")
				{
					try
					{
						//falls das schon gewählte Bild angewählt wurde...
						if (openFileDialog.FileName == ActProjectDirName + "\\" + PROJEKTLOGO_EXTENSION)
						{
							return;
						}
						
						pictureBoxProjektLogo.SizeMode = PictureBoxSizeMode.Zoom;
						// An image that fails to load is ignored, leaving the picture, the path
						// and the flag as they were.
						pictureBoxProjektLogo.Image					= new System.Drawing.Bitmap(openFileDialog.FileName);
						pictureBoxProjektLogo.Refresh();
						
						settingsAdressProjektLogoFile				= openFileDialog.FileName;
						// Marks that a new logo file was chosen.
						settingsAdressProjectLogoFileChanged		= true;
					}
					catch
					{
					}
					
					return;
				}
				
				//falls Fenster geschlossen, kein Bild aktiv...
				settingsAdressProjectLogoFileChanged = false;
			}
		}

		/// <summary>
		/// Horizonteinstellungen übernehmen
		/// </summary>
		void buttonsettingsHorizonteOK_Click(object sender, EventArgs e)
		{
			// The horizon definition is saved only after the user confirms.
			if(MessageBox.Show(C_STR_SAVE_HORIZON,"Horizonte und Istlagenanbindung definieren",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				saveProjectSettingsHorizontDefinition();
			}
		}

		#endregion Projekt settings page
		
		#region Settings Page
		
		#region General Settings....
		
		/// <summary>
		/// Projektdatei editieren ...
		/// </summary>
		void buttonSettingsDA00_Click(object sender, EventArgs e)
		{
			changeActProjectFile();
		}
		#endregion General Settingts....

		/// <summary>
		/// DataGridView Settings horizonte
		/// </summary>
		void dgSettingsHorizonte_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			System.Drawing.SolidBrush	brush;
			// Only the colour column of existing rows is custom painted; every other cell keeps
			// the default painting.
			System.Drawing.Brush		aktPen			= new SolidBrush(dgSettingsHorizonte.GridColor);
			
			//Auswahl des Closest-Horizon-ComboBox.
			if (e.ColumnIndex > -1)
			{
				if (e.RowIndex > -1)
				{
					if (!dgSettingsHorizonte.Rows[e.RowIndex].IsNewRow)
					{
						if (e.RowIndex >= 0)
						{
							if (dgSettingsHorizonte.Columns[c_DGSETTING_HORIZONT_COLUMN_NAME_COLOR].Index == e.ColumnIndex)
							{
								// A value starting with the HTML colour marker holds an integer
								// ARGB after the marker; "-16777216" is 0xFF000000, which is
								// opaque black. An empty rest gives black.
								if (e.Value.ToString().Substring(0,1) == c_STR_COLORIDENTIFIER_HTML)
								{
									string			colorcode			= e.Value.ToString().Substring(1,e.Value.ToString().Length-1).Trim();
									
									if (colorcode != "")
									{
										brush		= new SolidBrush(Color.FromArgb(Int32.Parse(colorcode)));
									}
									else
									{
										brush		= new SolidBrush(Color.Black);
									}
								}
								else
								{
									try
									{
										// Any other value is treated as a colour name; if that
										// throws, black is used.
										brush		= new SolidBrush(Color.FromName(e.Value.ToString()));
									}
									catch
									{
										brush		= new SolidBrush(Color.Black);
									}
								}
								
								System.Drawing.Rectangle	aktRect;
								
								aktRect		= new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
								// Fills the whole cell and redraws the bottom and right grid lines
								// in the grid colour. Handled is set so the default painting,
								// including the cell text, is skipped.
								e.Graphics.FillRectangle(brush, aktRect);
								
								using (Pen gridLinePen = new Pen(aktPen))
								{
									e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,e.CellBounds.Bottom-1, e.CellBounds.Right-1, e.CellBounds.Bottom-1);
									e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right-1, e.CellBounds.Top, e.CellBounds.Right-1, e.CellBounds.Bottom);
									
									e.Handled	= true;
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Eventlistening...
		/// </summary>
		void dgSettingsHorizonte_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			
		}

		
		/// <summary>
		/// abfangen Dateneingabe für Sollhorizontekrümmung
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void dgSettingsHorizonte_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			int					result;
			DataGridViewCell	aktCell										= dgSettingsHorizonte[e.ColumnIndex,e.RowIndex];
			
			//nur falls in Editmodus...
			if (aktCell.IsInEditMode)
			{
				//Eingabe in die Zelle muss abgefangen werden .. falls leer...
				if (e.FormattedValue.ToString().Trim() == "")
				{
					// An empty value is an error only in the Index column; in other columns the
					// error text is cleared.
					if (dgSettingsHorizonte.Columns[aktCell.ColumnIndex].Name == c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX)
					{
						aktCell.ErrorText			= "Die Datenzelle in Spalte \"Index\" darf nicht leer sein!";
					}
					else
					{
						aktCell.ErrorText			= null;
					}
				}
				else
				if (!Int32.TryParse(e.FormattedValue.ToString(), out result))
				{
					// A value that is not an integer is likewise an error only in the Index
					// column.
					if (dgSettingsHorizonte.Columns[aktCell.ColumnIndex].Name == c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX)
					{
						aktCell.ErrorText		    = "Die Datenzelle in Spalte \"Index\" muss als Eingabe eine Zahl enthalten!";
					}
					else
					{
						aktCell.ErrorText			= null;
					}
				}
				else
				{
					if (dgSettingsHorizonte.Columns[aktCell.ColumnIndex].Name == c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX)
					{
						// Values below 10 or above 89 are rejected, so 10 and 89 are accepted
						// while 9 and 90 are not.
						if (Int32.Parse(e.FormattedValue.ToString()) < 10 || Int32.Parse(e.FormattedValue.ToString()) > 89)
						{
							aktCell.ErrorText		= "Der Wert in Spalte \"Index\" muss einen Wert von größer 10 und kleiner 89 enthalten!";
						}
						else
						{
							//Ist immer noch eine gültige Zahl (größer/gleich 10 und kleiner/gleich 89);
							//muss noch mit allen bereits vergebenen Werten verglichen werden!
							bool		hasErrorFound		= false;
							
							// Compares the trimmed text with every other row, so "12" and " 12"
							// count as the same value while "012" and "12" do not.
							for (int i=0; i<dgSettingsHorizonte.Rows.Count; ++i)
							{
								//don't check with itselft as compare variable...
								if (i != e.RowIndex)
								{
									//compare value with allr ows, if no equality is found, turn errortext off...
									if (dgSettingsHorizonte[c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX,i].Value != null)
									{
										if (dgSettingsHorizonte[c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX,i].Value.ToString().Trim() == e.FormattedValue.ToString().Trim())
										{
											aktCell.ErrorText			= "Der Wert in Spalte \"Index\" darf nur einmal vorkommen! (Wert ist bereits vergeben)";
											hasErrorFound				= true;
											
											break;
										}
									}
								}
							}
							
							if (!hasErrorFound)
							{
								aktCell.ErrorText			= null;
							}
						}
					}
					else
					{
						aktCell.ErrorText			= null;
					}
				}
			}
		}

		void dgSettingsHorizonte_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			
			// Reset for each row; rows with an empty Index value and the new-row placeholder are
			// skipped.
			hasSettingsHorizontErrors					= false;
			
			if (dgSettingsHorizonte[c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX,e.RowIndex].Value == null)
			{
				return;
			}

			if (dgSettingsHorizonte.Rows[e.RowIndex].IsNewRow)
			{
				return;
			}
			
			
			// Any cell still carrying error text marks the whole row as wrong.
			foreach(DataGridViewCell cell in dgSettingsHorizonte.Rows[e.RowIndex].Cells)
			{
				if (!String.IsNullOrEmpty(cell.ErrorText))
				{
					hasSettingsHorizontErrors			= true;
				}
			}
			
			if (hasSettingsHorizontErrors)
			{
				dgSettingsHorizonte.Rows[e.RowIndex].ErrorText		= "Die Zeilendaten in der aktuellen Zeile sind nicht korrekt!";
				dgSettingsHorizonteUnsolvedErrorIndex				= e.RowIndex;
				// Cancel keeps the user in the faulty row and records its index; a clean row
				// clears both the index and the row error.
				e.Cancel											= true;					
			}
			else
			{
				dgSettingsHorizonteUnsolvedErrorIndex				= -1;
				dgSettingsHorizonte.Rows[e.RowIndex].ErrorText		= null;
			}
		}
		
		/// <summary>
		/// default values bei neuer Zeile...
		/// </summary>
		void dgSettingsHorizonte_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			// A new row takes its colour from the first horizon row, or "255" when the table is
			// empty; the grid's colour column gets only the HTML colour marker.
			string			defaultBaulosColor		= "255";
			
			if (ds.Tables[c_DB_TABLE_HORIZONT].Rows.Count > 0)
			{
				defaultBaulosColor	= ds.Tables[c_DB_TABLE_HORIZONT].Rows[0][c_DB_HORIZONT_COLUMN_NAME_COLOR].ToString();
			}
			
			e.Row.Cells[c_DB_HORIZONT_COLUMN_NAME_COLOR].Value			= defaultBaulosColor;
			e.Row.Cells[c_DGSETTING_HORIZONT_COLUMN_NAME_COLOR].Value	= C_STR_COLORIDENTIFIER_HTML;
		}
		
		void dgSettingsHorizonte_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape clears the row and cell error texts, so RowValidating no longer finds errors
			// and lets the user leave the row.
			if (e.KeyCode == Keys.Escape)
			{
				dgSettingsHorizonte.CurrentRow.ErrorText = null;  
				
				for (int i = 0; i < dgSettingsHorizonte.CurrentRow.Cells.Count; i++)
				{  
					dgSettingsHorizonte.CurrentRow.Cells[i].ErrorText = null;
				}
			}
			else
			if (e.KeyCode == Keys.Delete)
			{
				// Delete asks for confirmation, then removes the first table row whose Index text
				// equals the current grid row's Index and stores the data; the grid follows
				// through its bound view.
				if (!dgSettingsHorizonte.CurrentRow.IsNewRow)
				{
					string	horizonttext		= dgSettingsHorizonte.CurrentRow.Cells[c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX].Value.ToString();
					
					if (MessageBox.Show(C_STR_DELETE_HORIZON_PART1 + horizonttext + C_STR_DELETE_HORIZON_PART2, "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						string	removeString		= dgSettingsHorizonte.CurrentRow.Cells[c_DGSETTING_HORIZONT_COLUMN_NAME_INDEX].Value.ToString();
						
						for (int i=0; i<ds.Tables[c_DB_TABLE_HORIZONT].Rows.Count; i++)
						{
							if (ds.Tables[c_DB_TABLE_HORIZONT].Rows[i][c_DB_HORIZONT_COLUMN_NAME_INDEX].ToString() == removeString)
							{
								ds.Tables[c_DB_TABLE_HORIZONT].Rows.RemoveAt(i);
								break;
							}
						}
						
						storeXMLFile();
					}
				}
			}
		}
								
		#endregion //Settings Page
	}
}
