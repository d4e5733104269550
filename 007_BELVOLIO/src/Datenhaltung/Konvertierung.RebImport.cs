/*
 * Imports a REB exchange file into the project data. The file under fileName is ordered first,
 * then optional vertical-point checks run. Any flagged points are logged to a dated error file and
 * shown in a dialog, whose choices decide how flagged record 66 lines are handled. Next, esf82.raw
 * is read line by line: record 11 lines become curveband positions, record 13 lines become
 * positions and surfaces, and record 66 lines are collected in a local DataTable. That table is
 * then written station by station and horizon by horizon through mainForm.TabV, after which the
 * project XML is stored, the tree is reloaded and the raw file is deleted.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Resources;
using System.Drawing.Printing;

namespace BELVOLIO.Datenhaltung
{
	/// <summary>
	/// konvertierung of the textfiles for diverse exchange formats 
	/// </summary>
	internal partial class Konvertierung
	{
		/// <summary>
		/// imports textfile/schaufel-format.REB (data exchange container)
		/// </summary>
		/// <param name="fileName">full qualified filename</param>
		public bool ImportDataFromREB(string fileName, ArrayList selectedDATypes, string actAxisSelected, System.Data.DataSet dataSet)
		{
			// The progress dialog runs as a marquee with no numeric range, so only its message
			// text shows how far the import has got.
			BELVOLIO.Visualisierung.ProgressDialog progressDialog = new BELVOLIO.Visualisierung.ProgressDialog();
			progressDialog.initializeProgressValues(0,0,0,System.Windows.Forms.ProgressBarStyle.Marquee); 
			progressDialog.setCounter(true, 0, 0);
			progressDialog.setHeaderText("REB Schaufel-Format");
			progressDialog.setMessageText("");
			progressDialog.Show();

			// variables for the import into the data set
			string stationValueTemp="";
			string stationValue="";
			string actAxisID="";
			string FH="";
			string horizonValue="";
			// positionID and lastPosition persist across record 13 lines. A record 13 line with
			// the same position code as the previous line reuses positionID instead of creating a
			// new position.
			string positionID=""; // ID of the position of the last record 13
			string surfaceID="";
			string lastPosition="";

			//warnings
			verticalValues.Clear();
			wrongOrderValues.Clear();
			wrongTypeValues.Clear();

			progressDialog.setMessageText("REB-Datei wird sortiert");
			// Runs before the vertical-point check and before esf82.raw is opened; fileName is
			// used as a folder, and the file read later is fileName + "\esf82.raw".
			orderREBFile(fileName, actAxisSelected);

			#region read vertical points from REB file
			// Vertical points are only looked up when record type "66" is among the selected
			// types; the loop stops at the first match, so a duplicate "66" entry has no extra
			// effect.
			foreach (object selectedDAItem in selectedDATypes) 
			{
				if( selectedDAItem.ToString() == "66")
				{
					progressDialog.setMessageText("Vertikale Messpunkte werden beim Import berücksichtigt!");

					retrieveVerticalPoints(fileName + @"\esf82.raw");

					break;
				}
			}
			#endregion

			#region prepare error and order list
			// When any warning list is non-empty after the steps above, a log file is written and
			// the user must choose how to treat the listed points before reading starts.
			if (verticalValues.Count >0 || wrongTypeValues.Count >0 || wrongOrderValues.Count>0)
			{
				// The log name combines the log folder, "error", the current short date with
				// slashes turned into dashes, and the extension DFQ. One file per day is kept, and
				// an existing one is replaced.
				string logPath = mainForm.LogDir + "\\error" + System.DateTime.Now.ToShortDateString().Replace("/", "-") + ".DFQ";
				if (File.Exists(logPath))
				{
					System.GC.Collect();
					File.Delete(logPath);
				}
				// The file was deleted just before if it existed, so Append here writes into a
				// fresh file.
				FileStream fs = new FileStream(logPath, FileMode.Append, FileAccess.Write);
				StreamWriter streamWriter = new StreamWriter(fs);
						
				streamWriter.WriteLine("meine Qualität - Messdatenimport : Problembehafteter Messpunkt im Projekt " + mainForm.ActProjectName + ":");

				if (wrongTypeValues.Count>0) 
				{
					streamWriter.WriteLine("----------"); 
					// Each warning list is flat, with four entries per point in the order station,
					// horizon, position, point. Hence the step of 4 and the offsets i+1 to i+3.
					for (int i = 0;i<wrongTypeValues.Count ;i+=4 )
					{
						streamWriter.WriteLine("Station : " + wrongTypeValues[i].ToString() +
							"       Horizont : " + wrongTypeValues[i+1].ToString() +
							"    Position : " + wrongTypeValues[i+2].ToString() + "    Punkt : " + wrongTypeValues[i+3].ToString());			
					}
					streamWriter.WriteLine("----------"); 
				}

				if (verticalValues.Count>0) 
				{
					streamWriter.WriteLine("--------"); 
					for (int i = 0;i<verticalValues.Count ;i+=4 )
					{
						streamWriter.WriteLine("Station : " + verticalValues[i].ToString() +
							"       Horizont : " + verticalValues[i+1].ToString() +
							"    Position : " + verticalValues[i+2].ToString() + "    Punkt : " + verticalValues[i+3].ToString());			
					}
					streamWriter.WriteLine("----------"); 
				}

				if (wrongOrderValues.Count>0) 
				{
					streamWriter.WriteLine("----------"); 
					for (int i = 0;i<wrongOrderValues.Count;i+=4 )
					{
						streamWriter.WriteLine("Station : " + wrongOrderValues[i].ToString() +
							"       Horizont : " + wrongOrderValues[i+1].ToString() +
							"    Position : " + wrongOrderValues[i+2].ToString() + "    Punkt : " + wrongOrderValues[i+3].ToString());			
					}
				}

				streamWriter.Close();
				fs.Close();
				// The dialog receives the three lists and this converter. Its radio-button choices
				// set handleVerticalPoints, handleErrorPoints and handleOrderPoints, which the
				// record 66 branch reads later.
				VerticalDialog newVerticalDialog = new VerticalDialog(verticalValues,wrongOrderValues,wrongTypeValues,this);
				System.Windows.Forms.DialogResult newResult =newVerticalDialog.ShowDialog();
				// On cancel, fixed fallback choices are stored, but the import still ends below
				// with false, so those values only matter to later callers of this instance.
				if (newVerticalDialog.IsCancelled)
				{
					handleVerticalPoints = "ignore";
					handleErrorPoints = "yes";
					handleOrderPoints  = "yes";
				}
				else
				{
					handleVerticalPoints = newVerticalDialog.CheckedVerticalRadiobutton;
					handleErrorPoints = newVerticalDialog.CheckedErrorRadiobutton;
					handleOrderPoints  = newVerticalDialog.CheckedOrderRadiobutton;
					handleOrderPointsCheckState = newVerticalDialog.CheckedOrdercheckBox;
				}
				if (newVerticalDialog.IsCancelled)
				{
					progressDialog.Close();
					return false;
				}
			}
			#endregion prepare error and order list
			
			//open text file
			verticalValues.Clear();
			wrongOrderValues.Clear();
			wrongTypeValues.Clear();
			StreamReader streamReader = null;
			posList.Clear();
			verticalValues.Clear();
			wrongOrderValues.Clear();
			wrongTypeValues.Clear();
			try 
			{
				// The raw file is read as UTF-8. If opening fails, the message only goes to the
				// console and streamReader stays null.
				streamReader = new StreamReader(fileName + @"\esf82.raw",System.Text.Encoding.UTF8);
			}
			catch (Exception excp) 
			{
				// Let the user know what went wrong.
				Console.WriteLine("Die Datei :" + fileName + " konnte nicht gelesen werden:" + excp.Message);
			}
			string hourDataLine = null;
			string dataLine = "";
			

			// counter variables
			int da11Count = 0;
			int da13Count = 0;
			int da66Count = 0;

			// posExist is set when a record 13 surface overlaps a stored range, and it triggers
			// the warning box after the import.
			bool posExist = false;
			bool posErrorCheck=false;
			bool check = false;
			Hashtable tabellenName = new Hashtable();

			// init variables of the records 11 and 13
			#region init variables Datensatzkennung 11
			string tmpSta = "";
			string tmpSta1 = "";
			string tmpHorMin = "";
			string tmpHorMax = "";
			string tmpX = "";
			string dataType = "";
			string tmpPos = "";
			string tmpSCBMin = "";
			string tmpSCBMax = "";
			string tmpSCBtype = "";
			string tmpSCBCode = "";
			string tmpSCBH = "";
			string tmpSCBV = "";
			string tmpSCBPH = "";
			string tmpSCBPV = "";
			string tmpSCBKenn = "";
			string tmpSCBHValue = "";
			string HH1 = "";
			string tmpSCBVValue = "";
			string VV2 = "";
			string tmpSCBPVValue = "";

			double tmpSCBMinD = 0;
			double tmpSCBMaxD = 0;
			double tmpSCBHD = 0;
			double tmpSCBVD = 0;
			double tmpSCBPHD = 0;
			double tmpSCBPVD = 0;

			// configWritten makes the configuration update for surface data happen at most once
			// per import.
			bool configWritten = false;
			// nr and graphNr start at -1, so the first station and the first horizon get index 0
			// after their first increment.
			int nr = -1;
			int graphNr = -1;
			#endregion

			// variables of the record 66
			#region init Hour Exchange Format Variables
			string CBV1="";
			string CBV2="";
			string CBV3="";
			string CBZKenn="";
			string CBS1="";
			string CBS2="";
			string CBS3="";
			string CBSKenn="";
			bool errorPointFlag = false;
			bool orderPointFlag = false;
			#endregion

			// Prepare DataTable for 66 Data Type.
			DataTable errorPointsTable = new DataTable();
			DataColumn nrColumn = errorPointsTable.Columns.Add("Distance", typeof(Double));
			DataColumn stationColumn = errorPointsTable.Columns.Add("Station" , typeof(string));
			errorPointsTable.Columns.Add("HorizonLong", typeof(System.String));
			errorPointsTable.Columns.Add("mP", typeof(System.String));
			DataColumn cbv1Column = errorPointsTable.Columns.Add("CBV1", typeof(Double));
			DataColumn cbv2Column = errorPointsTable.Columns.Add("CBV2", typeof(Double));
			//
			#region actAxisSelected
			if ( actAxisSelected != "" && actAxisSelected != mainForm.ActSelectedAxisName)
			{
				actAxisID = tabV.insertAxisToDataSet(actAxisSelected, false);
				if (actAxisID == "false") 
				{
					progressDialog.Close();
					if (streamReader != null)
						streamReader.Close();
					return false;
				}
			}
			else
			{
				actAxisID =mainForm.ActSelectedAxisID;
			}
			#endregion
			//
			try
			{
				string stationID=""; //ID of Consolidated Station ("Zusammengefasste Station")
				string horizonID=""; //ID of Consolidated Horizon ("Zusammengefasster Horizon")
				int pointNr = 0;
				string pointID = "";
				string nxScan = "";
				string nxGraph = "";

				// Every line is handled independently by its two-character record type in the
				// first two columns; lines of unselected types are read and skipped.
				while((hourDataLine = streamReader.ReadLine()) != null) 
				{
					#region read data			
					// Padding to 80 characters keeps the fixed-column Substring calls below in
					// range on short lines. For example, Substring(74,6) needs a length of at
					// least 80.
					dataLine = hourDataLine.PadRight(80,' ');
					dataType = dataLine.Substring(0 , 2);

					check = false;
					for (int i = 0 ; i<selectedDATypes.Count; i++)
					{
						if (selectedDATypes[i].ToString()== dataType)
						{
							check = true;
							break;
						}
					}
					if (check)
					{
						switch(dataType)
						{
							#region case "11"
							case "11":	//import 11
							
							progressDialog.setMessageText("Insert stations (Datatype 11)");

							tmpSta = "";
							tmpSta1 = "";
							tmpHorMin = "";
							tmpHorMax = "";
							tmpX = "";
							da11Count++;
							// The curveband data of the axis is reset only on the first record 11
							// of this run, before any insert, so the following inserts build on
							// the reset state.
							if (da11Count == 1)
							{
								mainForm.TabV.resetDataTypeInAxis(actAxisID,"curveband","REB Import");
							}
							// read Station DG 11
							tmpSta = dataLine.Substring(9,9);
							tmpSta = tmpSta.TrimStart();	
							tmpSta = tmpSta.Replace(".",",");
							Double tmpVal = Double.Parse(tmpSta)/1000;
							tmpSta = string.Format("{0}",Double.Parse(tmpVal.ToString()));
							
							// read Hormin DG 11
							tmpSta1 = dataLine.Substring(21,9);
							tmpSta1 = tmpSta1.TrimStart();	
							tmpSta1 = tmpSta1.Replace(".",",");
							tmpVal = Double.Parse(tmpSta1)/1000;
							tmpHorMin = string.Format("{0}",Double.Parse(tmpVal.ToString()));
							
							// read Hormax DG 11
							tmpSta1 = dataLine.Substring(30,10);
							tmpSta1 = tmpSta1.TrimStart();	
							tmpSta1 = tmpSta1.Replace(".",",");
							tmpVal = Double.Parse(tmpSta1)/1000;
							tmpHorMax = tmpVal.ToString();
							
							// read X coordinate DG 11, 
							tmpSta1 = dataLine.Substring(40,10);
							tmpSta1 = tmpSta1.TrimStart();	
							tmpSta1 = tmpSta1.Replace(".",",");

							// The X field may be blank. In that case a lone "," is passed on
							// instead of a number.
							if(tmpSta1 != "")
							{
								tmpVal = Double.Parse(tmpSta1)/1000;
								tmpX = tmpVal.ToString();
							}
							else
							{
								tmpX = ",";
							}

							mainForm.TabV.insertCurvebandPositionToDataset(actAxisID, tmpSta, tmpHorMin, tmpHorMax, tmpX);

							break;
							#endregion
							#region case "13"
                            case "13":	//import 13

							tmpPos = "";
							tmpSCBMin = "";
							tmpSCBMax = "";
							tmpSCBtype = "";
							tmpSCBCode = "";
							tmpSCBH = "";
							tmpSCBV = "";
							tmpSCBPH = "";
							tmpSCBPV = "";
							tmpSCBKenn = "";
							tmpSCBHValue = "";
							HH1 = "";
							tmpSCBVValue = "";
							VV2 = "";
							tmpSCBPVValue = "";

							tmpSCBHD = 0;
							tmpSCBVD = 0;
							tmpSCBPHD = 0;
							tmpSCBPVD = 0;

							da13Count++;
							if (da13Count == 1)
							{
								mainForm.TabV.resetDataTypeInAxis(actAxisID,"surface","REB Import");
							}

							// Columns 2 to 8 hold the position code. Consecutive lines with the
							// same code are treated as further surfaces of one position.
							tmpPos = dataLine.Substring(2 , 7);

							progressDialog.setMessageText("Insert stations Horizon " + tmpPos + " ...");

							// read start of the surface
							tmpSCBMin = dataLine.Substring(9,9);
							tmpSCBMin = tmpSCBMin.TrimStart();	
							tmpSCBMin = tmpSCBMin.Replace(".",",");
							tmpSCBMinD = Double.Parse(tmpSCBMin)/1000;
							tmpSCBtype = dataLine.Substring(18,1);
							tmpSCBCode = dataLine.Substring(19,1);
							// read end of the surface
							tmpSCBMax = dataLine.Substring(21,9);
							tmpSCBMax = tmpSCBMax.TrimStart();	
							tmpSCBMax = tmpSCBMax.Replace(".",",");
							tmpSCBMaxD = Double.Parse(tmpSCBMax)/1000;

							// These two-character fields get a dot turned into a comma only when
							// removing the dot leaves one character. For example, ".5" becomes
							// ",5", while "12" stays unchanged.
							tmpSCBH = dataLine.Substring(40 , 2);
							if(tmpSCBH.Replace(".", "").Length == 1)
								tmpSCBH = tmpSCBH.Replace(".", ",");
							tmpSCBV = dataLine.Substring(42 , 2);
							if(tmpSCBV.Replace(".", "").Length == 1)
								tmpSCBV = tmpSCBV.Replace(".", ",");

							tmpSCBPH = dataLine.Substring(44 , 6);
							tmpSCBPH = tmpSCBPH.TrimStart();	
							// The optional numeric fields are scaled by 1/1000 only when they
							// parse. A field that does not parse keeps its trimmed text and is
							// passed on as it is.
							if(double.TryParse(tmpSCBPH, out tmpSCBPHD))
							{
								tmpSCBPHD = tmpSCBPHD / 1000;
								tmpSCBPH = tmpSCBPHD.ToString();
							}

							tmpSCBPV = dataLine.Substring(50 , 2);

							tmpSCBKenn = dataLine.Substring(52,2);

							tmpSCBHValue = dataLine.Substring(54 , 6);
							tmpSCBHValue = tmpSCBHValue.TrimStart();
							
							if(double.TryParse(tmpSCBHValue, out tmpSCBHD))
							{
								tmpSCBHD = tmpSCBHD / 1000;
								tmpSCBHValue = tmpSCBHD.ToString();
							}

							HH1 = dataLine.Substring(60 , 2);

							tmpSCBVValue = dataLine.Substring(64 , 6);
							tmpSCBVValue = tmpSCBVValue.TrimStart();
							if(double.TryParse(tmpSCBVValue, out tmpSCBVD))
							{
								tmpSCBVD = tmpSCBVD / 1000;
								tmpSCBVValue = tmpSCBVD.ToString();
							}

							VV2 = dataLine.Substring(70 , 2);

							tmpSCBPVValue = dataLine.Substring(74 , 6);
							tmpSCBPVValue = tmpSCBPVValue.TrimStart();
							if(double.TryParse(tmpSCBPVValue, out tmpSCBPVD))
							{
								tmpSCBPVD = tmpSCBPVD / 1000;
								tmpSCBPVValue = tmpSCBPVD.ToString();
							}
								
							// On the first record 13 with any of the listed fields filled,
							// SCBHEIGHT and FDCREATEOPTION are set to "1", Configuration.xml is
							// saved and the surface grid entries are refreshed, once per import.
							if (!configWritten)
							{
								if(tmpSCBV != "" || tmpSCBPH != "" || tmpSCBtype != "" || tmpSCBKenn != "" || tmpSCBHValue != "" || tmpSCBCode != "" || tmpSCBVValue != "" || tmpSCBPVValue != "")
								{
									configWritten = true;
									mainForm.CfgDataSet.Tables["BConfiguration"].Rows[0]["SCBHEIGHT"] = "1";
									mainForm.FDCREATEOPTION = "1";
									mainForm.CfgDataSet.WriteXml(mainForm.ConfigDir + "/Configuration.xml");
									mainForm.setDgSurfaceEntries();
								}
							}
							
							// A new position code creates a position and its first surface.
							// posList is then restarted with that code and its raw start and end
							// texts as one triple.
							if (tmpPos != lastPosition)
							{
								if(tmpSCBH == "B")
								{
									break;
								}
								positionID = mainForm.TabV.insertPositionToDataSet(actAxisID,tmpPos, tmpPos ,"REB", "", "", "", "REB HZ");
								surfaceID = mainForm.TabV.insertSurfaceToDataSet(positionID,tmpSCBMinD.ToString(),tmpSCBMaxD.ToString(),tmpSCBH,tmpSCBV,tmpSCBtype,tmpSCBPH,tmpSCBPV,tmpSCBKenn,tmpSCBCode,tmpSCBHValue,HH1,tmpSCBVValue,VV2,tmpSCBPVValue);
								posList.Clear();
								posList.Add(tmpPos);
								posList.Add(tmpSCBMin);
								posList.Add(tmpSCBMax);
							}
							else
							{
								// For a repeated position, the new range is checked against the
								// stored triples. If the start or end lies strictly inside a
								// stored range, or the new range encloses it, the line is flagged.
								// Stored 1000–2000 vs new 1500–2500 is flagged; stored 1000–2000
								// vs new 2000–3000 is not, since 2000 is not strictly inside.
								posErrorCheck = false;
								for(int cx = 0 ; cx < posList.Count ; cx +=3)
								{
									if(posList[cx].ToString().Equals(tmpPos))
									{
										if((double.Parse(tmpSCBMin) > double.Parse(posList[cx+1].ToString())) && (double.Parse(tmpSCBMin) < double.Parse(posList[cx+2].ToString())) || 
											(double.Parse(tmpSCBMax) > double.Parse(posList[cx+1].ToString())) && (double.Parse(tmpSCBMax) < double.Parse(posList[cx+2].ToString())))
										{
											posErrorCheck = true;
											break;
										}
										else
										{
											if(double.Parse(tmpSCBMin) <= double.Parse(posList[cx+1].ToString()))
											{
												if(double.Parse(tmpSCBMax) >= double.Parse(posList[cx+2].ToString()))
												{
													posErrorCheck = true;
													break;
												}
											}
										}
									}
								}

								if(posErrorCheck)
								{
									// The break leaves the switch, not the read loop, so the
									// overlapping surface is skipped and reading continues; the
									// user is warned after the import.
									posExist = true;
									break;
								}

								// If a surface with this start already exists under the current
								// position, it is deleted first, so the insert below replaces it
								// instead of adding a second one.
								string valueX = mainForm.TabV.isItemExistingInParent("valB","HorMin",tmpSCBMin,"Position",positionID,"");

							    if(valueX != "" )
								{
								 mainForm.TabV.deleteSurfaceInDataSet(positionID,tmpSCBMinD.ToString(),tmpSCBMaxD.ToString());
								}
								string valueS = mainForm.TabV.insertSurfaceToDataSet(positionID,tmpSCBMinD.ToString(),tmpSCBMaxD.ToString(),tmpSCBH,tmpSCBV,tmpSCBtype,tmpSCBPH,tmpSCBPV,tmpSCBKenn,tmpSCBCode,tmpSCBHValue,HH1,tmpSCBVValue,VV2,tmpSCBPVValue);
							}
							lastPosition = tmpPos;
							break;
							#endregion
							#region case "66"
							case "66":	//import 66
							DA66LineCounter++;
			
							da66Count++;
							// The first record 66 line asks how existing data is handled
							// (handleDataStr). It then lets the user rename the horizons found in
							// the file, and cancelling either dialog ends the import with false.
							if (da66Count == 1)
							{
								progressDialog.setMessageText("");
								BELVOLIO.Visualisierung.ImportDA newIDialog = new BELVOLIO.Visualisierung.ImportDA();
								if (newIDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
								{
									System.Windows.Forms.Application.DoEvents();
									System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

									handleDataStr = newIDialog.HandleDataStr;

									// DataView for checking
									DataView checkDataView = new DataView(getDistinctHorizonsFromREB(fileName));
									// The import stops when the file yields no horizons, or only
									// one with a blank N value, because there is nothing to map.
									if (checkDataView.Count == 0 ||(checkDataView.Count == 1 && checkDataView[0]["N"].ToString().Trim() == ""))
									{
										 System.Windows.Forms.MessageBox.Show("keineCBExistiert","infoText", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
										 progressDialog.Close();
										 progressDialog.Dispose();
										 streamReader.Close();
										 return false;
									}
									// REBImportRenameHorizon
									BELVOLIO.Visualisierung.REBImportRenameHorizon rebImportRenameHorizonDialog = new BELVOLIO.Visualisierung.REBImportRenameHorizon(checkDataView);
									System.Windows.Forms.DialogResult dialogResult = rebImportRenameHorizonDialog.ShowDialog();
									if (!rebImportRenameHorizonDialog.IsCancelled)
									{
										// The hash table maps the two-character horizon codes from
										// the file to the names chosen by the user; only codes
										// present as keys are imported.
										tabellenName = rebImportRenameHorizonDialog.HorizonHashTable;
									}
									else
									{
										progressDialog.Dispose();
										return false;
									}


									isFirstLine = true;
								}
								else
								{
									progressDialog.Close();
									progressDialog.Dispose();
									streamReader.Close();
									return false;
								}
							}
							
							// read Horizon
							string cbvNo = dataLine.Substring(7, 2);
							if (tabellenName.ContainsKey( cbvNo ) )
							{
								// The horizon code from columns 7 and 8 is replaced by its mapped
								// name, and the distance from columns 9 to 17 is scaled by 1/1000
								// like the other stations.
								cbvNo = tabellenName[cbvNo].ToString();
								// read distance
								double tempValue = double.Parse(dataLine.Substring(9,9).Replace(".",","))/1000;

								// init variables Datensatzkennung 66
								#region init variables 66
								CBV1="";
								CBV2="";
								CBV3="";
								CBZKenn="";
								CBS1="";
								CBS2="";
								CBS3="";
								CBSKenn="";
								#endregion


								progressDialog.setMessageText("Insert errorpoints : Station : " + tempValue.ToString() + " : CB : " + cbvNo + " ...");
						
								#region read from REB-File : CBV1, CBV2, CBV3, CBZKenn, CBS1, CBS2, CBS3, CBSKenn
								CBV1 = dataLine.Substring(21,7);
								CBV1 = CBV1.TrimStart();	
								CBV1 = CBV1.Replace(".",",");

								CBV2 = dataLine.Substring(28,7);
								CBV2 = CBV2.TrimStart();	
								CBV2 = CBV2.Replace(".",",");

								CBV3 = dataLine.Substring(36,7);
								CBV3 = CBV3.TrimStart();	
								CBV3 = CBV3.Replace(".",",");

								CBZKenn = dataLine.Substring(43,7);
								CBZKenn = CBZKenn.TrimStart();	
								CBZKenn = CBZKenn.Replace(".",",");

								CBS1 = dataLine.Substring(51,7);
								CBS1 = CBS1.TrimStart();	
								CBS1 = CBS1.Replace(".",",");

								CBS2 = dataLine.Substring(58,7);
								CBS2 = CBS2.TrimStart();	
								CBS2 = CBS2.Replace(".",",");

								CBS3 = dataLine.Substring(66,7);
								CBS3 = CBS3.TrimStart();	
								CBS3 = CBS3.Replace(".",",");

								CBSKenn = dataLine.Substring(73,7);
								CBSKenn = CBSKenn.TrimStart();	
								CBSKenn = CBSKenn.Replace(".",",");
								#endregion

								#region handle Error or Order Points
								errorPointFlag = false;
								orderPointFlag = false;
								// discardStationHorizon holds pairs of station and horizon. With
								// "discard", any line at a listed station is dropped. With ",",
								// only a line matching both station and horizon is dropped. With
								// "ignore", the check stops at the first pair. The order-point
								// choices are applied in the same way only when
								// handleOrderPointsCheckState is false.
								for (int i = 0 ; i<discardStationHorizon.Count;i+=2 )
								{
									string errorStation = discardStationHorizon[i].ToString();
									string errorHorizon = discardStationHorizon[i+1].ToString();
								
								
									if (handleErrorPoints == "discard")
									{
										if (tempValue == System.Double.Parse(errorStation) )
										{
											errorPointFlag = true;
											break;
										}
									}

									if (handleErrorPoints == ",")
									{
										if (tempValue == System.Double.Parse(errorStation) )
										{
											if (System.Single.Parse(cbvNo) == System.Single.Parse(errorHorizon))
											{
												orderPointFlag = true;
												break;
											}
										}
									}

									if (handleErrorPoints == "ignore")
									{
										break;
									}

									if (!handleOrderPointsCheckState)
									{
										if (handleOrderPoints == "discard")
										{
											if (tempValue == System.Double.Parse(errorStation))
											{
												errorPointFlag = true;
												break;
											}
										}
									}

									if (!handleOrderPointsCheckState)
									{
										if (handleOrderPoints == ",")
										{
											if (tempValue == System.Double.Parse(errorStation))
											{
												if (System.Single.Parse(cbvNo) == System.Single.Parse(errorHorizon))
												{
													orderPointFlag = true;
													break;
												}
											}
										}
									}
								}
								#endregion

								// Both flags lead to the same result, which is that the line adds
								// no rows.
								if (!errorPointFlag && !orderPointFlag)
								{
									isFirstLine = false;
									// write Data into DataTable
									if (tempValue.ToString() != stationValueTemp)
									{
										// nr rises when the distance changes, and graphNr rises on
										// a new distance or a new horizon at the same distance.
										// For lines (10, A), (10, A), (10, B), (12, B), nr is 0,
										// 0, 0, 1 and graphNr is 0, 0, 1, 2.
										nr++;
										stationValueTemp = tempValue.ToString();
										graphNr++;
										FH = cbvNo;
									}
									else if (cbvNo != FH)
									{
										graphNr++;
										FH = cbvNo;
									}


									// Each line adds up to four rows, one per pair (CBV1, CBV2),
									// (CBV3, CBZKenn), (CBS1, CBS2) and (CBS3, CBSKenn). A pair is
									// added only when its first field is filled, and both values
									// are divided by 1000.
									if (CBV1 != "")
									{
										DataRow cbvRow = errorPointsTable.NewRow();
										cbvRow["Distance"] = tempValue;
										cbvRow["Station"] = nr.ToString();
										cbvRow["HorizonLong"] = cbvNo;
										cbvRow["mP"] = graphNr.ToString();
										cbvRow["CBV1"] = ( double.Parse(CBV1) / 1000 );
										cbvRow["CBV2"] = ( double.Parse(CBV2) / 1000 );
										errorPointsTable.Rows.Add(cbvRow);
									}

									if (CBV3 != "")
									{
										DataRow cbvRow = errorPointsTable.NewRow();
										cbvRow["Distance"] = tempValue;
										cbvRow["Station"] = nr.ToString();
										cbvRow["HorizonLong"] = cbvNo;
										cbvRow["mP"] = graphNr.ToString();
										cbvRow["CBV1"] = ( double.Parse(CBV3) / 1000 );
										cbvRow["CBV2"] = ( double.Parse(CBZKenn) / 1000 );
										errorPointsTable.Rows.Add(cbvRow);
									}

									if (CBS1 != "")
									{
										DataRow cbvRow = errorPointsTable.NewRow();
										cbvRow["Distance"] = tempValue;
										cbvRow["Station"] = nr.ToString();
										cbvRow["HorizonLong"] = cbvNo;
										cbvRow["mP"] = graphNr.ToString();
										cbvRow["CBV1"] = ( double.Parse(CBS1) / 1000 );
										cbvRow["CBV2"] = ( double.Parse(CBS2) / 1000 );
										errorPointsTable.Rows.Add(cbvRow);
									}

									if (CBS3 != "")
									{
										DataRow cbvRow = errorPointsTable.NewRow();
										cbvRow["Distance"] = tempValue;
										cbvRow["Station"] = nr.ToString();
										cbvRow["HorizonLong"] = cbvNo;
										cbvRow["mP"] = graphNr.ToString();
										cbvRow["CBV1"] = ( double.Parse(CBS3) / 1000 );
										cbvRow["CBV2"] = ( double.Parse(CBSKenn) / 1000 );
										errorPointsTable.Rows.Add(cbvRow);
									}
								}
							}
							
							break;
							#endregion
							default:
							break;
						}
					}
					#endregion
				}
			
				
				#region start the import in the Database
				// Rows are written in the order they were read. A station lookup or insert happens
				// only when the station index changes, and a horizon lookup only when mP changes,
				// so consecutive rows share their parent IDs.
				foreach ( DataRow cbvRow in errorPointsTable.Rows )
				{
					if (cbvRow["Station"].ToString() != nxScan)
					{
						stationID = mainForm.TabV.isItemExistingInParent("Distance","valK",cbvRow["Distance"].ToString(),"consStation",actAxisID,"Station");
						// keepOld and releaseOld both reuse an existing station; a missing station
						// is inserted under the axis. When handleDataStr matches neither and the
						// station exists, stationValue keeps its previous value.
						if (handleDataStr == "keepOld" && stationID  != "") 
						{
							stationValue= stationID;
						}	
						else if (handleDataStr == "releaseOld" && stationID  != "")
						{
							stationValue= stationID;
						}
						else if(stationID == "") 
						{
							stationValue = mainForm.TabV.insertStationToDataSet(string.Format("{0}",Double.Parse(cbvRow["Distance"].ToString())), "", "",actAxisID);
						}
						nxScan = cbvRow["Station"].ToString();
					}
					if (cbvRow["mP"].ToString() != nxGraph) 
					{
						horizonID = mainForm.TabV.isItemExistingInParent("HorizonLong","N", cbvRow["HorizonLong"].ToString(),"Station",stationValue,"mP");
						// keepOld reuses the horizon, releaseOld deletes it and inserts it again
						// empty under the station, and a missing horizon is inserted.
						if (handleDataStr == "keepOld" && horizonID != "") 
						{
							horizonValue =  horizonID;
						}	
						else if (handleDataStr == "releaseOld" && horizonID != "")
						{
							bool deleted = mainForm.TabV.deleteHorizonFromDataSet(horizonID);
							horizonValue =  mainForm.TabV.insertHorizonToDataSet(cbvRow["HorizonLong"].ToString(), stationValue);
						}
						else if (horizonID == "") 
						{
							horizonValue =  mainForm.TabV.insertHorizonToDataSet(cbvRow["HorizonLong"].ToString(), stationValue);
						}
						nxGraph = cbvRow["mP"].ToString();
					}
					// Each point is attached to the horizon chosen most recently, with the two
					// scaled values from the row.
					mainForm.TabV.insertPointToDataSet(horizonValue,cbvRow["CBV1"].ToString(),cbvRow["CBV2"].ToString(),out pointNr,out pointID, "", mainForm);
				}
				#endregion

			}
			catch(Exception excp)
			{
				// Any exception from parsing, reading or the data set calls ends the whole import
				// with false after an error box; rows already inserted are not rolled back here.
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Fehler" + excp.Message, "infoText", 
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				progressDialog.Close();
				progressDialog.Dispose();
				if (streamReader != null)
					streamReader.Close();
				return false;
			}
			#region open error message
			// The overlap warning is shown only after reading is done, because flagged record 13
			// lines were skipped without stopping the loop.
			if (posExist)
			{
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("posAlreadyExist", "attention", 
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			#endregion

			// After a successful import, the data is stored, the tree is rebuilt and expanded, and
			// esf82.raw is deleted once the reader has been closed.
			mainForm.renameEmptyPointMeanings("", "", new string[0]);
			mainForm.storeXMLFile();
		
			mainForm.setMessage(false,false,"","fileSaved", false);
			progressDialog.setMessageText("treeEstab");
			mainForm.loadTreeNodes();
			mainForm.expandTreeNodes("","");
			
			progressDialog.Close();
			progressDialog.Dispose();
			streamReader.Close();

			if (System.IO.File.Exists(fileName + @"\esf82.raw"))
			{
				System.IO.File.Delete(fileName + @"\esf82.raw");
			}
			return true;

		}

	
	}
}
