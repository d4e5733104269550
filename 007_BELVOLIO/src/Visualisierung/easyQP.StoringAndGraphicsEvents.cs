/*
 * Handles saving the project DataSet as XML and the form's events for loading projects, renaming
 * horizons, marking sections and redrawing or measuring in the graphics view. storeBackupXMLFile
 * builds a time-stamped path and passes it to storeXMLFile, which writes every table without
 * schema. Most event handlers end by calling drawGraphics with a horizon ID, a flag and an
 * argument array whose contents select what is highlighted. The measuring routine is static and
 * keeps its two-click state in fields of the instance returned by Get(), so the first and second
 * click can arrive in different loop passes.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using GeometrieManager;

using lorlaZa;
using gardeZo;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : System.Windows.Forms.Form
	{
		/***<summary>
		 * Methode zur Speicherung des aktuellen Projektes im gewünschten, oder im Default-Verzeichnis.
		 * </summary>***/
		public void storeBackupXMLFile()
		{
			string user = "Backup";
			// The path is projDir\Backup\<date>_<time>_<project file>. Slashes in the culture's
			// short date and colons in the short time become underscores, because neither is
			// allowed in a Windows file name. Silent mode is passed, so a failed write, for
			// example if the Backup folder does not exist, shows no message.
			storeXMLFile(projDir +@"\" +user+@"\"+DateTime.Now.ToShortDateString().Replace(@"/","_")+"_"+DateTime.Now.ToShortTimeString().Replace(@":","_")+"_"+actProjFileName,true);
		}
		/***<summary>
		 * Methode zur Speicherung des aktuellen Projektes im gewünschten, oder im Default-Verzeichnis.
		 * </summary>***/
		public void storeXMLFile(String filename, bool silentMode = false)
		{
			try
			{
				// A null table entry ends the save before anything is written, and no message is
				// shown even outside silent mode.
				foreach (DataTable dt in ds.Tables)
				{
					
					if (dt == null)
					{
						return;
					}
				}
				// IgnoreSchema writes only the rows without an inline XSD, and an existing file at
				// that path is replaced.
				ds.WriteXml(filename, XmlWriteMode.IgnoreSchema);
				
			}
			catch (Exception  ex)
			{
				// Failures are reported only when not silent; the backup path always suppresses
				// them.
				if(!silentMode)MessageBox.Show("Problem beim Sichern des DataSets \n"+ex.Message,"Warning",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		
		}

		
		/**
		 * Neue Projektdatei laden (Schnittstelle zu alter Ebene)
		 * 
		 **/
		private void tbBNewOldDir_Click(object sender, System.EventArgs e)
		{
			string projFile = "";
			// The surface drawing is reset before the dialog, so it stays reset even if the user
			// cancels.
			resetSurfaceDraw();
			// The last project path stored under the key easyQPLastProjectPath in easyQPinit.dat
			// becomes the dialog's start folder; if none is stored, the default projects folder
			// under projDir is used.
			if (verV.getElementOfFile(@"easyQPinit.dat", @"easyQPLastProjectPath") == "")
			{
				projFile = projDir+@"\Projekte_VELDARIX\"; 
			}
			else
			{
				projFile = verV.getElementOfFile(@"easyQPinit.dat", @"easyQPLastProjectPath");
			}
			
			FolderBrowserDialog fd = new FolderBrowserDialog();
			fd.SelectedPath = projFile;
			
			DialogResult dr = fd.ShowDialog();
			if (dr == DialogResult.Cancel) 
			{
				return;
			}
			string selectedFolder = fd.SelectedPath;
			
			// Picking the folder of the project already open asks for confirmation first, since
			// reloading may overwrite unsaved data.
			if (selectedFolder == ActProjectDirName) 
			{
				if (MessageBox.Show("Achtung: Diese Datei wird bereits benutzt!\nErneutes Laden bzw. Überschreiben der Daten\nkann zum Verlust der aktuellen Projektdaten führen!\nFortfahren mit dem Laden der Datei?","ErneutesLaden",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) return;
			}
			string projname = "";
			if(selectedFolder != "")
			{
				// The project name is the last path segment, e.g. C:\Proj\Bridge gives C:, Proj,
				// Bridge and so the name Bridge. A bare drive root yields one segment and is
				// rejected.
				string[] subtring = selectedFolder.Split(new string[]{@"\"},50,StringSplitOptions.RemoveEmptyEntries);
				if(subtring.Length > 1)
					projname = subtring[subtring.Length-1];
				else
				{
					MessageBox.Show("Achtung: Ungültige Projektdatei!\nBitte verwenden Sie eine gültige Datei!","Warnung",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					return;	
				}
			}
			else
			{
				return;
				
			}
			newProjektClick(selectedFolder, projname);
			// These run only after newProjektClick has loaded the folder; the DGM text box is
			// cleared for the new project.
			isFirstZoomAllCalled = 1;
			textBoxDGM.ResetText();
		}

		private void tableLayoutPanelDA67_Leave(object sender, System.EventArgs e)
		{	
			// On leaving the panel, the seven text box values are written into the dataset for the
			// currently selected axis (only the X value is trimmed), and the project is then
			// saved.
			this.tabV.insertControlValuesToDataset(tbCKWX.Text.ToString().Trim(),tbCKWY.Text.ToString(),tbCKWZ.Text.ToString(),tbCKOAY.Text.ToString(),tbCKOAZ.Text.ToString(),tbCKOEL.Text.ToString(),tbCKWF.Text.ToString(),this.actSelectedAxisID);
			storeXMLFile();
		}

		private void miKMRenameHor_Click(object sender, System.EventArgs e)
		{
			// The old name is captured before any dialog opens, because the dialogs receive this
			// form and the selected horizon may change meanwhile.
			string oldHorName = actSelectedHorizonName;
			
			CreateDialog name = new CreateDialog("Neuer Name des Horizontes",this);
			DialogResult result = name.ShowDialog();
			// Two dialogs follow: the new name, then the scope of the rename. Cancelling the
			// second still reaches the reset and redraw at the end of this block.
			if(!name.IsCancelled)
			{			
				DataTable dt = new DataTable();
				AddHorizonDialog ah = new AddHorizonDialog(oldHorName,"",this,true);
				DialogResult result1 =  ah.ShowDialog();
				if(!ah.IsCancelled)
				{
					String selection = ah.AddHorizonSelection;
					// The length check comes after both dialogs because only the first two
					// characters of the name are used as the horizon number.
					if(name.TextboxValue.Length < 2)
					{
						MessageBox.Show("Der angegebene Name ist zu kurz!", "Fehler beim Benamen des Horizontes", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// The scope is chosen by the dialog's literal text: the current station only,
					// the checked stations, or (any other text) all stations after checking every
					// station box.
					if(selection == "Nur diesen Horizont bearbeiten")
					{
						
						// The new horizon number is the first two characters of the entered name.
						// A name shorter than two characters is rejected above.
						dt = createFilteredSortedDataTable("TLHorizonte","StationID = '"+this.actSelectedStationID+"' AND HorizontNr = '"+name.TextboxValue.Substring(0,2).Replace("'","''")+"'","", "",null);
						//überprüfen ob im aktuellen Station schon neuer Name vergeben
						if(dt.Rows.Count == 1)
						{
							MessageBox.Show("Der angegebene Name wird schon verwendet!", "Fehler beim Benamen des Horizontes", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						
						//hole Horizont aus dem aktuellen Station mit dem namen oldhorizontname
						dt = createFilteredSortedDataTable("TLHorizonte","StationID = '"+actSelectedStationID+"' AND SchnittAebene = '"+oldHorName+"'", "", "",null);
						if(dt.Rows.Count == 1)
						{
							tabV.editHorizonInDataSet(dt.Rows[0]["ID"].ToString(),name.TextboxValue.Substring(0,2));
							editNodeInTreeView(ActSelectedAxisName+"|"+this.actSelectedStationName,oldHorName,name.TextboxValue.Substring(0,2),"TLHorizonte");						
						}
					}
					else
					{
						ArrayList pairs = new ArrayList();
						ArrayList stations;                
						if(selection == "ausgewaehlte Stationen")
						{
							// The returned list alternates station name and station ID, which is
							// why the loop steps by two and reads the ID at i+1.
							stations = getCheckedStationsTreeView();
						}
						else
						{
							handleStationCheckboxes("checkAll");
							stations = getCheckedStationsTreeView();
						}
						// A station that already has the new number is skipped and recorded for
						// the error dialog; the other stations are renamed independently, so a
						// rename can partly succeed.
						for(int i=0;i<stations.Count;i+=2)
						{
							//bereits existiert ein Horiz. mit der angegebenen Horiz.Nr. (z.B. ME5000) auf der akt. Station ?
							dt = createFilteredSortedDataTable("TLHorizonte","StationID = '"+stations[i+1].ToString()+"' AND HorizontNr = '"+name.TextboxValue.Substring(0,2).Replace("'","''")+"'","", "",null);
							//wenn ja, -> Paerchen fuer die Fehlermeldung bilden
							if(dt.Rows.Count == 1)
							{
								// Each conflict adds six entries: station name, station ID, old
								// horizon name, two empty fields and the message text, in the
								// layout initializeConstructionErrorDialog reads.
								pairs.Add(stations[i].ToString());
								pairs.Add(stations[i+1].ToString());
								pairs.Add(oldHorName);
								pairs.Add("");
								pairs.Add("");
								pairs.Add("ID connectable Station unchecked!");
							}
							else
							{
								//hole Horizont aus der aktuellen Station mit dem namen oldhorizontname
								dt = createFilteredSortedDataTable("TLHorizonte","StationID = '"+stations[i+1].ToString()+"' AND SchnittAebene = '"+oldHorName+"'", "", "",null);
								if(dt.Rows.Count == 1)
								{
									tabV.editHorizonInDataSet(dt.Rows[0]["ID"].ToString(),name.TextboxValue.Substring(0,2));
									editNodeInTreeView(ActSelectedAxisName+"|"+stations[i].ToString(),oldHorName,name.TextboxValue.Substring(0,2),"TLHorizonte");						
								}
							}
						}//end for
						if(pairs.Count > 0)
						{
							//selbiger Horizont in den gewaehlten Stationen vorhanden -> zeige Meldung
							initializeConstructionErrorDialog(pairs);
						}
					}
				}
				// Horizon checks are reset with a list holding one empty string, then the view is
				// redrawn with no horizon and an empty point array.
				setCheckedHorizonItems(new System.Collections.Generic.List<string> {""}, false);
				object[] nc = new GeoPoint[0];
				drawGraphics("",false,nc);
			}
		}
		/// <summary>
		/// Set coordinate text of statusbar
		/// </summary>
		public void setCoordText(string xc, string yc)
		{
			toolStripStatusLabelX.Text = xc;
			toolStripStatusLabelY.Text = yc;
		}
		private void miKMSelectStationSections_Click(object sender, System.EventArgs e)
		{
			// The dialog's SectionTable holds ranges; horizons of the selected axis whose numbers
			// fall inside any range get checked.
			CreateSectionMarking csm = new CreateSectionMarking(this);
			csm.ShowDialog();
			if(!csm.IsCancelled)
			{
				if(csm.SectionTable.Rows.Count > 0)
				{
					if(csm.IsStationDemarkingActive)
					{
						// Demarking clears all station checkboxes first; the loops below only ever
						// set Checked to true, never false.
						this.handleStationCheckboxes("clearAll");
					}
					for(int j=0;j<csm.SectionTable.Rows.Count;j++)
					{
						// AGMin and AGMax are unboxed directly, so the columns must hold doubles
						// or the cast throws.
						double agMin = (double)csm.SectionTable.Rows[j]["AGMin"];
						double agMax = (double)csm.SectionTable.Rows[j]["AGMax"];
						//Achsen
						for(int i=0;i<rootNode.Nodes.Count;i++)
						{
							//betroffene Achse ?
							if(rootNode.Nodes[i].Text == ActSelectedAxisName)
							{
								//Stationen
								for(int k=0;k<rootNode.Nodes[i].Nodes.Count;k++)
								{
									//ist Knoten eine Station?
									if(this.getNodeType(rootNode.Nodes[i].Nodes[k]) == "Station")
									{
										//Horizonte
										for (int l=0;l<rootNode.Nodes[i].Nodes[k].Nodes.Count;l++)
										{
											// A horizon node's text may carry a suffix, e.g. 12.5
											// (ME) is read as 12.5 and checked for a range 10 to
											// 15, since both bounds are inclusive. Text that is
											// not a number in the current culture makes
											// double.Parse throw.
											int inPos = rootNode.Nodes[i].Nodes[k].Nodes[l].Text.IndexOf(" ("); 
											double number;
											if(inPos != -1)
											{
												number = double.Parse(rootNode.Nodes[i].Nodes[k].Nodes[l].Text.Substring(0,inPos).Trim());
											}
											else
											{
												number = double.Parse(rootNode.Nodes[i].Nodes[k].Nodes[l].Text.Trim());
											}
											if(number >=  agMin && number <= agMax)
											{
												rootNode.Nodes[i].Nodes[k].Nodes[l].Checked = true;
											}
										}
									}
								}
							}
						}
					}//end for
				}
			}
		}
		/// <summary>
		/// dialogue to select dgm filename
		/// </summary>
		private void buttonDGMFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog od = new OpenFileDialog())
			{
				od.Title = "Dgm Datei auswählen";
				od.Filter = "DGM Datei (*.dgm)|*.dgm|Alle Dateien (*.*)|*.*";
				od.InitialDirectory = projDir;
				File.Exists(projDir+@"\"+actProjName+@".dgm");
				od.Multiselect = false;
				if (od.ShowDialog() == DialogResult.OK)
				{
					// Only the default branch exists, so any filter index stores the chosen file
					// as the DGM file and shows it in the text box.
					switch (od.FilterIndex)
					{
						default:
							this.dgmProjectFile = od.FileName;
							this.textBoxDGM.Text = this.dgmProjectFile;
							break;
					}
				}
			}
    }

		private void dgPoints_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// useGridEvents lets other code suppress this handler, e.g. while the grid is being
			// filled.
			if(!useGridEvents)
				return;
			try
			{

				// A missing current row, an empty cell or an unparsable value throws, and the
				// empty catch below discards it, leaving the previous selection unchanged.
				if(dgPoints.CurrentRow.Index > -1)
				{
					actualSelectedRowIndexInPointGrid = dgPoints.CurrentRow.Index;
					String xValue;
					String yValue;
					xValue = dgPoints["X",this.actualSelectedRowIndexInPointGrid].Value.ToString();
					yValue = dgPoints["Y",this.actualSelectedRowIndexInPointGrid].Value.ToString();

					//wert in der aktuellen Zeile zwischenspeichern
					actRowClickedXVal = float.Parse(xValue);
					actRowClickedYVal = float.Parse(yValue);

					if(!xValue.Equals(""))
					{
						if(!yValue.Equals(""))
						{
							//neuer Bezugspunkt -> Koordinatenvektor
							this.actSelectedPoint = new PointF((float)Math.Round(float.Parse(xValue),3),(float)Math.Round(float.Parse(yValue),3));

							//drawGraphics aus ActSelectedHorizonID ,false,ActSelectedX, ActSelectedY
							object[] PreviewArgs = new object[3];
							// A three-element array of pen, brush and GeoPoint makes drawGraphics
							// draw the selected point as a red preview on the current horizon.
							PreviewArgs[0] = easyQP.previewPenPointRed;
							PreviewArgs[1] = easyQP.previewBrush;
							PreviewArgs[2] = new GeoPoint(actSelectedPoint.X,actSelectedPoint.Y);
							drawGraphics(this.actSelectedHorizonID,false,PreviewArgs);
						}
					}
					
		
				}
			}
			catch(Exception )
			{
			}

		}

		private void pbMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
   			
		}

		private void pbMousUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//linksklick
			if ((e.Button & System.Windows.Forms.MouseButtons.Left) > 0) 
			{
				// The redraw depends on constructionID: with no construction drawGraphics gets
				// true, clearSurfaces redraws only the station's surfaces, and any other
				// construction gets false. pbGraphics_paint uses the same three cases.
				if(this.constructionID=="")
				{
					object[] args = new GeoPoint[0];
					drawGraphics(this.actSelectedHorizonID,true,args);
				}
                else if (this.constructionID == "clearSurfaces")
                {
                    this.drawSurfacesForActStation();
                }
                else
				{
					object[] args = new GeoPoint[0];
					this.drawGraphics(this.actSelectedHorizonID,false,args);
				}

			}
		}

		private void pbGraphics_paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(this.constructionID=="")
			{

				object[] args = new GeoPoint[0];
				drawGraphics(this.actSelectedHorizonID,true,args);
			}
            else if (this.constructionID == "clearSurfaces")
            {
                this.drawSurfacesForActStation();
            }
            else
			{
				object[] args = new GeoPoint[0];
				this.drawGraphics(this.actSelectedHorizonID,false,args);
			}
		}

		private void pbgraphics_resize(object sender, System.EventArgs e)
		{
			this.resetComboBoxDelP();
			
		}

		private void tbBCConnectHorizons_Click(object sender, System.EventArgs e)
		{
			PerformConnectHorizons();
		}
		/// <summary>
		/// method that starts the Dialog ConnectHorizontsDialog
		/// </summary>
		public void PerformConnectHorizons()
		{
			// Message and construction state are cleared before the modal dialog so no half-built
			// construction stays active; the dialog result is not used.
			this.setMessage(true,false,"","",false);
			this.isConstructing=false;
			this.constructionString = "";

			ConnectHorizonsDialog chd = new ConnectHorizonsDialog(this);
			DialogResult diag = chd.ShowDialog();
		}

		private void checkedListBoxShowHorizons_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//tritt ein, wenn aktuelle Achse per klick aufhört druntergelegt zu werden;
			//gleiche Horizonte müssen auch auf gleicher Achse sein, deshalb muss der aktuelle Horizont zunächst gelöscht werden und erst im Anschluss 
			//wird eine Neuzeichnung durchgeführt
			bool itemInBox=false;
			for(int i=0;i < this.checkedListBoxShowHorizons.Items.Count;i++)
			{
				if(this.actSelectedHorizonName != "")
				{
					// Items and the selected name are compared by their first two characters, the
					// horizon number, so both must be at least two characters long or Substring
					// throws.
					if(this.checkedListBoxShowHorizons.Items[i].ToString().Substring(0,2) == this.actSelectedHorizonName.Substring(0,2))
					{
						// If the selected horizon's item was just unchecked, the selection is
						// cleared and the station is reselected in the tree instead of redrawing;
						// during macro recording the tree is not touched.
						if(this.checkedListBoxShowHorizons.GetItemCheckState(i) == CheckState.Unchecked)
						{
							this.actSelectedHorizonName = "";
							if(!IsRecordingMacro)
							{
								this.selectStationInTree(this.actSelectedStationID);
							}
							itemInBox = true;
							break;
						}
					}
				}
			}
			if(!itemInBox)
			{
				String hName = "";
				object[] args = new GeoPoint[0];
				drawGraphics(hName,false,args);
			}		
		}

		private void tbBZoomFull_Click(object sender, System.EventArgs e)
		{
			// An empty argument array with true redraws the whole view with no highlight, as the
			// no-construction case does on paint.
			object[] args = new object[0];
			this.drawGraphics("",true,args);
		}

		//methode zur messung von distanzen
		public static void runFunctionPerformMeasure()
		{
			graphicInteractiveContext ic;
			
			ic = Get().gcMain.CreateInteractiveContext();

			//Selektionsradius laden
			ic.SetSelectionRadius((double.Parse(Get().CfgDataSet.Tables["lkad4al"].Rows[0]["ClicksRadius"].ToString())));
			ic.UseSelectionByLayer("Measure_0");
			ic.UseSelectionByLayer("Measure_1");
			// Each pick is handled in this loop until SelectObject returns something other than a
			// selection, so several measurements can be made before the context closes.
			while (ic.SelectObject() == InputKind.InputSelect)
			{
				//dispatching the datastring with delimiter '|'
				String[] strings = ((String)ic.SelectedObject).Split('|');
				//the firrst element of the dispatches substring contains an information, wether its an measuretools result
				if(strings[0].ToString() == "MeasureGraphic")
				{
					//catch the first point?
					if(!Get().hasCaughtFirstMeasurePoint)
					{
						Get().hasCaughtFirstMeasurePoint = true;
						//now cache the first point data
						Get().measureFirstReferencePoint = new PointF(float.Parse(strings[3].ToString()),float.Parse(strings[4].ToString()));
						Get().measureFirstReferencePointHorID = strings[1].ToString();
						Get().measureFirstReferencePointHorName = strings[2].ToString();
						Get().measureFirstReferencePointMeaning = strings[5].ToString();
						Get().setMessage(false,true,"Messung","Klicken Sie den zweite Punkt!",false);
					}
					else
					{
						Get().hasCaughtFirstMeasurePoint = false;
						//store the information about the second point 
						Get().measureSecondReferencePoint = new PointF(float.Parse(strings[3].ToString()),float.Parse(strings[4].ToString()));
						Get().measureSecondReferencePointHorID = strings[1].ToString();
						Get().measureSecondReferencePointHorName = strings[2].ToString();
						Get().measureSecondReferencePointMeaning = strings[5].ToString();
						
						//calculate the distance
						GeoTool geo = new GeoTool();
						PointF p1 = easyQP.GlobalInstance.measureFirstReferencePoint;
						PointF p2 = easyQP.GlobalInstance.measureSecondReferencePoint;
						// The distance is rounded to three decimals; dX and dY are signed as
						// second minus first and not rounded, e.g. points (1,2) and (4,6) give dX
						// 3 and dY 4.
						double dist = Math.Round(geo.CoordDistance2D(p1.X,p1.Y,p2.X,p2.Y),3);
						//draw a vector between the points
						Pen penDash = new Pen(Color.Red,3.0f);
						penDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						penDash.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
						penDash.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
						object[] measureEndLineArgs = new object[3];
						measureEndLineArgs[0] = penDash;
						measureEndLineArgs[1] = Brushes.Red;
						// The dotted arrow starts at the cached first point and ends at the
						// coordinates parsed again from the current selection string.
						measureEndLineArgs[2] = new GeoLine(p1.X,p1.Y,double.Parse(strings[3].ToString()),double.Parse(strings[4].ToString()));
						Get().drawGraphics(Get().ActSelectedHorizonID,false,measureEndLineArgs);
						//calculate distance in x and y
						double xDist = p2.X - p1.X;
						double yDist = p2.Y - p1.Y;
						//write the results to label
						Get().setMessage(false,true,"Messung","Distanz "+Get().measureFirstReferencePointMeaning+" ("+Get().measureFirstReferencePointHorName+") - "+Get().measureSecondReferencePointMeaning+" ("+Get().measureSecondReferencePointHorName+") = "+String.Format("{0}",dist)+" m  / dX = "+String.Format("{0}",xDist)+"  dY = "+String.Format("{0}",yDist)+" ",false);
						//reset the measure values
						Get().measureFirstReferencePoint = new PointF();
						Get().measureFirstReferencePointHorID = "";
						Get().measureFirstReferencePointHorName = "";
						Get().measureFirstReferencePointMeaning = "";
					}
				}
			}
			// The interactive context is closed only after the loop ends.
			ic.CloseContext();
		}
    }
}
