/*
 * Converts a fixed-width REB text file, whose records carry a two-character type id in columns
 * 0-1, into an indented .belvolio XML project file and returns that file's path. REBToXML first
 * runs orderREBFile and retrieveVerticalPoints, logs what they collected in groups of four values,
 * and lets a VerticalDialog choose how vertical and error points are handled or abort the import.
 * It then reads the file line by line and dispatches on the id: 01 opens the project, 67 writes
 * filter settings, 50 writes points, 66 writes instrument stations and horizons, 68 buffers
 * measurements and flushes them per horizon and station, and 99 finishes. Open XML groups are
 * closed through Stored/Terminated flag pairs kept on the class, and projectFilePath keeps each
 * output file inside its base directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;



namespace BELVOLIO.Datenhaltung
{
	internal partial class Konvertierung
	{
		/// <summary>
		/// Builds the output path by plain concatenation and resolves both it and the base with
		/// Path.GetFullPath. A name with '..' segments or a rooted path that lands outside the base
		/// raises an IOException instead of returning. Example: base 'C:\proj' and name 'a' give
		/// 'C:\proj/a.belvolio', which resolves under 'C:\proj\' and is returned unchanged.
		/// </summary>
		private static string projectFilePath(string baseDir, string name)
		{
			string path = baseDir + "/" + name + ".belvolio";
			// The trailing separator makes the prefix test end at a directory boundary, so a base
			// of "C:\proj" does not accept "C:\proj2\x.belvolio".
			string baseFull = Path.GetFullPath(baseDir + "/");
			if (!Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
			{
				throw new IOException("Der Projektname '" + name + "' ergibt keine Datei im Projektverzeichnis.");
			}
			return path;
		}

		/// <summary>
		/// Returns the path of the written .belvolio file. An empty string means the user cancelled the
		/// vertical-point dialog or the input could not be read.
		/// </summary>
		public string REBToXML(string fileName, string projektName)
		{
			// Hilfsvariablen
			bool hasDoubleTiles = false;
			// Ensures the empty failedTSMeasurements marker for the 'verbleiben' mode is written
			// at most once.
			bool isFirstHorizonCreated = false;
			// Each counter reaches 1 on the first accepted line of its record type, and that line
			// opens the type's group element (50 opens points, 67 opens filterSettings, 66 opens
			// observations).
			int DA50LineCounter				= 0;
			int DA67LineCounter				= 0;
			int DA68LineCounter				= 0;
			// Counts 68 lines that survive the discard check; the first one opens
			// failedTSMeasurements.
			int measurementLineCounter		= 0;
			// Counts every line read; only the value 1 is used, to detect whether the file starts
			// with a 01 header.
			int tileLineCounter			= 0;
			// Current and previous station and horizon of 68 lines; comparing them shows where a
			// horizon or station group ends so the buffered points can be flushed.
			string sStation					= "";
			string newDA68TileNumber			= "";
			string oldDA68TileNumber			= "";
			string oldDA68Station				= "";
			string oldStation					= "";       
			string newProjektName			= "";
			string line				= null;

			// Liste zurücksetzen
			verticalValues.Clear();
			wrongOrderValues.Clear();
			wrongTypeValues.Clear();
			posList.Clear();

			XmlTextWriter myWriter = null;

			#region Prüfung der Vertikalpunkte
			// Both calls run before the file is read; the three lists tested next are checked only
			// after them.
			this.orderREBFile(fileName, "");
			this.retrieveVerticalPoints(fileName);
			if(verticalValues.Count>0||wrongTypeValues.Count>0||wrongOrderValues.Count > 0) 
			{
				// One log per day: the short date with '/' replaced by '-' becomes the file name,
				// since '/' is a path separator. An existing log for the same day is deleted
				// first, so it holds only the latest import's entries.
				string logPath = this.mainForm.LogDir + "/"+DateTime.Now.ToShortDateString().Replace("/", "-")+".txt";
				if(File.Exists(logPath))
				{
					GC.Collect();
					File.Delete(logPath);
				}
				// FileMode.Append on a path that was just deleted creates a fresh file.
				FileStream fs = new FileStream(logPath, FileMode.Append, FileAccess.Write);
				StreamWriter logfile = new StreamWriter(fs); 
				logfile.WriteLine("Logfile für Vertikalpunkte, Datenquelle : " + this.mainForm.ActProjectName + ".reb" );
				if(wrongTypeValues.Count>0)
				{
					logfile.WriteLine("Falsches Punktart bei:");
					// Each entry spans four consecutive list items (station, horizon, point id,
					// point type), so the index advances by 4 and the list length must be a
					// multiple of 4.
					for(int i=0;i<wrongTypeValues.Count;i+=4)
					{
						logfile.WriteLine("Station " + wrongTypeValues[i].ToString() + " Horizont " + wrongTypeValues[i+1].ToString() + " PointID " + wrongTypeValues[i+2].ToString() + " Punktart " + wrongTypeValues[i+3].ToString() );
					}
					logfile.WriteLine();
				}
				if(verticalValues.Count>0)
				{
					logfile.WriteLine("Vertikalpunkte aufgetreten bei:");
					for(int i=0;i<verticalValues.Count;i+=4)
					{
						logfile.WriteLine("Station " + verticalValues[i].ToString() + " Horizont " + verticalValues[i+1].ToString() + " PointID " + verticalValues[i+2].ToString() + " Punktart " + verticalValues[i+3].ToString() );
					}
					logfile.WriteLine();
				}
				if(wrongOrderValues.Count>0)
				{
					logfile.WriteLine("Vertikalpunkte an falscher Stelle aufgetreten bei:");
					for(int i=0;i<wrongOrderValues.Count;i+=4)
					{
						logfile.WriteLine("Station " + wrongOrderValues[i].ToString() + " Horizont " + wrongOrderValues[i+1].ToString() + " PointID " + wrongOrderValues[i+2].ToString() + " Punktart " + wrongOrderValues[i+3].ToString());
					}
				}
				logfile.Close();
				fs.Close();
				// Notepad is started without waiting; the modal dialog below then blocks until the
				// user decides.
				Process.Start("notepad.exe",logPath);

				// The dialog receives the three lists and this converter. Its radio-button choices
				// become handleVerticalPoints and handleErrorPoints, and the 68-record branch
				// reads handleErrorPoints when deciding which measurements to drop.
				VerticalDialog frm = new VerticalDialog(this.verticalValues, this.wrongOrderValues, this.wrongTypeValues, this);
				DialogResult res = frm.ShowDialog();
				// On cancel the handling fields still get fixed values, which remain on the object
				// after the return below.
				if(frm.IsCancelled)
				{
					this.handleVerticalPoints = "verbleiben";
					this.handleErrorPoints	  = "umziehen";
				}
				else
				{
					this.handleVerticalPoints = frm.CheckedVerticalRadiobutton;
					this.handleErrorPoints	  = frm.CheckedErrorRadiobutton;
				}
				if(frm.IsCancelled==true) 
				{
					// Abbruch ganzen Importvorgang
					return "";
				}
			}
			this.verticalValues.Clear();
			this.wrongOrderValues.Clear();
			this.wrongTypeValues.Clear();
			#endregion 

			// If opening fails only a console message is written. myReader stays null, the first
			// ReadLine below throws, and the outer catch shows the error box and returns an empty
			// string.
			StreamReader myReader = null;
			try
			{
				myReader = new StreamReader(fileName, Encoding.UTF8);
			}
			catch(Exception e)
			{
				Console.WriteLine("Die Datei '" + fileName + "' konnte nicht geöffnet werden, oder ist nicht vorhanden! Fehler: " + e.Message);
			}

			try
			{
				while((line = myReader.ReadLine()) != null)
				{
					// Padding to 80 characters keeps the fixed-column Substring calls from running
					// past the end of a short line; longer lines keep their extra characters,
					// which 66 records read as a tile number from column 80.
					line = line.PadRight(80, ' ');

					if(line != "")
					{
						tileLineCounter++;

						// Headerbestimmung und verspeichern
						string id = line.Substring(0,2);
						// Erste Zeile muss DA01 sein
						if (tileLineCounter == 1)
						{
							// A file whose first line is not a 01 record still gets a project
							// header built from that line, named from column 20 on with
							// projektName as fallback, and placed under projDir. The same line is
							// then handled again by the switch according to its own id.
							if(id != "01")
							{
								// Projektname setzen
								newProjektName = line.Substring(20).Trim();

								if (newProjektName == "")
								{
									newProjektName = projektName;
								}
								// An existing file only produces a console note; the XmlTextWriter
								// below overwrites it.
								if ( File.Exists(this.mainForm.ActProjectDirName + "/" + newProjektName + ".belvolio") ) 
								{
									Console.WriteLine( "Datei  <"+mainForm.ActProjectDirName + ".belvolio>  existiert schon!");
								}
								try
								{
									// If projectFilePath throws or the file cannot be created, the
									// error is only printed and myWriter stays null. The next
									// element write then throws into the outer catch, or, with no
									// further records, the null check after the loop returns an
									// empty string.
									myWriter = new XmlTextWriter(projectFilePath(projDir, newProjektName), null);
									myWriter.Formatting = Formatting.Indented;
									myWriter.WriteStartDocument( );

									myWriter.WriteStartElement("project");
									// The name attribute is the raw header text, even when blank;
									// only the file name falls back to projektName.
									myWriter.WriteAttributeString( "name",  null, line.Substring(20).Trim());
									myWriter.WriteAttributeString( "tmpFlag",  null, "0");
									myWriter.WriteAttributeString( "appVersion",  null, FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString());

									myWriter.WriteStartElement("tiles");
									myWriter.WriteAttributeString( "Importsource",  null, "RAM");
								}
								catch (Exception ex)
								{
									Console.WriteLine( "Die Datei '" + projDir + "' konnte nicht geöffnet werden! Fehler: " + ex.Message);
								}

							}
						}
						
						// Every recognised case ends with continue; unknown ids reach default and
						// are ignored.
						switch (id)
						{
							case ("01"):
								#region Zeile 01
								// Projektname setzen
								newProjektName = line.Substring(20).Trim();

								if (newProjektName == "")
								{
									newProjektName = projektName;
								}
								if ( File.Exists(this.mainForm.ActProjectDirName + "/" + newProjektName + ".belvolio") ) 
								{
									Console.WriteLine( "Datei  <"+ projDir + ".belvolio>  existiert schon!");
								}
								try
								{
									// A 01 header creates the writer under ActProjectDirName. If
									// the first line was not 01 and a 01 line follows, this
									// replaces the writer created above.
									myWriter = new XmlTextWriter(projectFilePath(this.mainForm.ActProjectDirName, newProjektName), null);
									myWriter.Formatting = Formatting.Indented;
									myWriter.WriteStartDocument( );

									myWriter.WriteStartElement("project");
									myWriter.WriteAttributeString( "name",  null, line.Substring(20).Trim() );
									myWriter.WriteAttributeString( "tmpFlag",  null, "0");
									myWriter.WriteAttributeString( "appVersion",  null, FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString());
									myWriter.WriteStartElement("tiles");
									myWriter.WriteAttributeString( "Importsource",  null, "RAM");
								}
								catch(Exception e)
								{
									Console.WriteLine( "Die Datei '" + projDir + "' konnte nicht geöffnet werden! Fehler: " + e.Message);
								}
								continue;
								#endregion
							case ("67"):
								#region Zeile 67
								// Only one 67 record is converted: once the first has been
								// written, any later 67 line is counted as invalid and skipped.
								has67Stored = true;
								if(has67Terminated)
								{
									hasInvaliDataLines=true;
									continue;
								}
								else 
								{
									// Before the filter settings, the group still open is closed:
									// the one tracked by has66Stored needs three end tags, the one
									// tracked by has68Stored one. Only the first matching branch
									// runs.
									if(has66Stored&&!has66Terminated)
									{
										// Rundsatz schließen
										myWriter.WriteEndElement();
										// Horizont schließen
										myWriter.WriteEndElement();
										// Station schließen
										myWriter.WriteEndElement();
										has66Terminated = true;
									}
									else if(has68Stored&&!has68Terminated)
									{
										// TS-Messung schließen
										myWriter.WriteEndElement();
										has68Terminated = true;
									}
									DA67LineCounter++;
									// DA67LineCounter can only reach 1 here, because
									// has67Terminated blocks a second 67 line, so filterSettings
									// is opened and closed once.
									if (DA67LineCounter == 1)
									{
										// neue Filterinformationen 
										myWriter.WriteStartElement("filterSettings");
									}
									// Each value is a fixed-width column; '.' is turned into ','
									// so the current culture parses it with a comma decimal
									// separator, and the result is divided by 1000. Example: '
									// 12500' becomes 12.5. An empty char array passed to TrimStart
									// trims leading white space.
									double tmp = double.Parse(line.Substring(9,9).TrimStart(new char[] {}).Replace(".",",")) / 1000;
									myWriter.WriteAttributeString( "distFrom",  null, tmp.ToString());
									tmp = double.Parse(line.Substring(21, 7).TrimStart(new char[] {}).Replace(".",",")) / 1000;
									myWriter.WriteAttributeString( "distTo",  null, tmp.ToString());
									tmp = double.Parse(line.Substring(28, 7).TrimStart(new char[] {}).Replace(".", ",")) / 1000;
									myWriter.WriteAttributeString( "azimFrom",  null, tmp.ToString());
									tmp = double.Parse(line.Substring(36, 7).TrimStart(new char[] {}).Replace(".", ",")) / 1000;
									myWriter.WriteAttributeString( "azimTo",  null, tmp.ToString());
									// zenFrom, angle and zenTo go through float.Parse, so they
									// carry single precision before the division.
									tmp = float.Parse(line.Substring(43, 7).TrimStart(new char[] {}).Replace(".", ",")) / 1000;
									myWriter.WriteAttributeString( "zenFrom",  null, tmp.ToString());
									tmp = float.Parse(line.Substring(51, 7).TrimStart(new char[] {}).Replace(".", ",")) / 1000;
									myWriter.WriteAttributeString( "angle",  null, tmp.ToString());
									tmp = float.Parse(line.Substring(65, 8).TrimStart(new char[] {}).Replace(".", ",")) / 1000;
									myWriter.WriteAttributeString( "zenTo",  null, tmp.ToString());
									myWriter.WriteEndElement();
									has67Terminated = true;
								}
								continue;
								#endregion
							case ("50"):
								#region Zeile 50
								// 50 records must form one block: once another record has closed
								// the points group, later 50 lines are counted as invalid and
								// skipped.
								if (has50Terminated)
								{
									hasInvaliDataLines=true;
									continue;
								}
								else 
								{
									has50Stored = true;
									// Closes a still-open group with a single end tag before the
									// point is written; only one of the two branches runs.
									if(has66Stored && !has66Terminated)
									{
										// Horizont schließen
										myWriter.WriteEndElement();
										has66Terminated = true;
									}
									else if(has68Stored && !has68Terminated)
									{
										// TS-Messung schließen
										myWriter.WriteEndElement();
										has68Terminated = true;
									}
									DA50LineCounter++;
									// The points group stays open after this line and is closed by
									// the next 66 or 68 record.
									if (DA50LineCounter == 1)
									{
										// neue Punktgruppe
										myWriter.WriteStartElement("points");
									}
									myWriter.WriteStartElement("point");
									{
										// y and x are column values divided by 1000 and written
										// with at least one integer digit and exactly three
										// decimals, e.g. '  1234567' gives 1234.567 with the
										// culture's decimal separator.
										double tmp = double.Parse(line.Substring(9,9).TrimStart(new char[] {}).Replace(".",",")) / 1000;
										myWriter.WriteAttributeString( "y",  null, string.Format("{0:#0.000}",double.Parse(tmp.ToString())));
									}
									{
										double tmp = double.Parse(line.Substring(21,9).TrimStart(new char[] {}).Replace(".",",")) / 1000;
										myWriter.WriteAttributeString( "x",  null, string.Format("{0:#0.000}",double.Parse(tmp.ToString())));
									}
									{
										// z and desc are written with ToString, so they keep
										// whatever decimals the division produces instead of
										// three; desc is parsed as float.
										double tmp = double.Parse(line.Substring(30,10).TrimStart(new char[] {}).Replace(".",",")) / 1000;
										myWriter.WriteAttributeString( "z",  null, tmp.ToString());
									}
									{
										double tmp = float.Parse(line.Substring(40,10).TrimStart(new char[] {}).Replace(".",",")) / 1000;
										myWriter.WriteAttributeString( "desc", null, tmp.ToString());
									}
					
									myWriter.WriteEndElement();
								}
								continue;
								#endregion
							case ("66"):
								#region Zeile 66
								bool isAlreadyStored		= false;
								string tmpStation			= "";
								string tmpDistance			= "";
								string tmpHeight			= "";
								string tmpReflector			= "";
								string tmpTileNumber		= ".";
								// Once another record has closed the 66 group, later 66 lines are
								// counted as invalid and skipped.
								if (has68Terminated)
								{
									hasInvaliDataLines=true;
									continue;
								}
								// Station, distance and height stay raw, undivided strings; they
								// are what posList stores and compares.
								tmpStation		= line.Substring(2,7).Trim();
								tmpDistance		= line.Substring(9,9).Trim();
								tmpHeight		= line.Substring(21,9).Trim();

								// Only text past column 80 counts as tile number; a line of 80
								// characters or fewer gets '.'.
								if(line.Length>80)
								{
									tmpTileNumber = line.Substring(80).Trim();
								}
								else
								{
									tmpTileNumber = ".";
								}

								// posList holds triples (station, distance, height) of earlier
								// accepted 66 lines. A new line on the same station is a duplicate
								// when its distance or height lies strictly between a stored pair,
								// or when its range encloses the stored one. Example: stored
								// 100/200; new 150/250 overlaps and new 50/250 encloses, both
								// rejected; new 200/300 only touches and is accepted.
								for (int i = 0;i<posList.Count;i+=3)
								{
									if(posList[i].ToString()==tmpStation)
									{
										// Lage testen
										if( ( double.Parse(tmpDistance) > double.Parse(posList[i+1].ToString()) && 
											double.Parse(tmpDistance) < double.Parse(posList[i+2].ToString()) ) ||
											(double.Parse(tmpHeight) > double.Parse(posList[i+1].ToString()) &&
											double.Parse(tmpHeight) < double.Parse(posList[i+2].ToString())) )
										{
											isAlreadyStored = true;
											break;
										}
										else if(double.Parse(tmpDistance)<=double.Parse(posList[i+1].ToString()))
										{
											if( double.Parse(tmpHeight) >= double.Parse(posList[i+2].ToString()))
											{
												isAlreadyStored = true;
												break;
											}
										}
									}
								}
								// Duplicates are not written; hasDoubleTiles produces one notice
								// after the loop.
								if (isAlreadyStored == true)
								{
									hasDoubleTiles = true;
									continue;
								}
								else
								{
									// Only accepted lines enter posList, so rejected lines never
									// block later ones.
									posList.Add(tmpStation);
									posList.Add(tmpDistance);
									posList.Add(tmpHeight);
									has68Stored = true;
									if(has50Stored && !has50Terminated)
									{
										// Punktgruppe schließen
										myWriter.WriteEndElement();
										has50Terminated = true;
									}
									else if(has66Stored && !has66Terminated)
									{
										// TS-Messung schließen
										myWriter.WriteEndElement();
										has66Terminated = true;
									}
									DA68LineCounter++;
									// The first accepted 66 line opens observations, which stays
									// open until a 68 record closes it together with the last
									// instStation.
									if(DA68LineCounter == 1)
									{
										myWriter.WriteStartElement("observations");
									}
									tmpReflector = line.Substring(2,7);

									// A new instStation starts whenever columns 2-8 change,
									// compared untrimmed. The previous instStation is closed
									// first, except on the first accepted 66 line, when none is
									// open yet.
									if (oldStation != tmpReflector)
									{
										oldStation = tmpReflector;
										if(DA68LineCounter != 1)
										{
											// vorherige Station schließen
											myWriter.WriteEndElement();
										}
										// neuen Stationsdurchschlag starten
										myWriter.WriteStartElement("instStation");
										myWriter.WriteAttributeString( "name",  null, tmpReflector);
										myWriter.WriteAttributeString( "number",  null, tmpReflector);
										myWriter.WriteAttributeString( "description",  null, tmpTileNumber);
										myWriter.WriteAttributeString( "wdFlag" ,null, ".");
										myWriter.WriteAttributeString( "orfitFlag" ,null, ".");
										myWriter.WriteAttributeString( "orfitFlagW" ,null, ".");
									}
									// tmpReflector is reused for each field: azim from columns
									// 9-17 and zenLo from 21-29, both divided by 1000 and written
									// with three decimals.
									tmpReflector = line.Substring(9,9);
									tmpReflector = tmpReflector.TrimStart(new char[] {});
									tmpReflector = tmpReflector.Replace(".", ",");
									
									double ftmpStation = double.Parse(tmpReflector) / 1000; 
									// Horizontschluss schreiben in XML										
									myWriter.WriteStartElement("horiz");
									myWriter.WriteAttributeString("azim", null, string.Format("{0:#0.000}",double.Parse(ftmpStation.ToString())));
									
									tmpReflector = line.Substring(21,9);
									tmpReflector = tmpReflector.TrimStart(new char[] {});
									tmpReflector = tmpReflector.Replace(".",",");
									ftmpStation = double.Parse(tmpReflector) / 1000; 
									myWriter.WriteAttributeString("zenLo", null, string.Format("{0:#0.000}",double.Parse(ftmpStation.ToString())));

									// opname is the two characters at columns 40-41, with '01'
									// used when both are blank.
									tmpReflector = line.Substring(40,2);
									if (tmpReflector == "  ")
									{
										tmpReflector = "01";
									}
									myWriter.WriteAttributeString("opname", null, tmpReflector.Substring(tmpReflector.Length-2,2));
									myWriter.WriteAttributeString("instHeight",null,line.Substring(50,2));
									// instHeight and both reflector heights are copied as raw
									// two-character text; after padding every line is long enough
									// for both.
									if(line.Length > 61)
									{
										myWriter.WriteAttributeString("reflectHeight1",null,line.Substring(60,2));
									}
									if(line.Length>71)
									{
										myWriter.WriteAttributeString("reflectHeight2",null,line.Substring(70,2));
									}
									myWriter.WriteEndElement();
								}
								continue;
								#endregion
							case ("68"):
								#region Zeile 68
								double doubleTmpReflector = 0;
								string stmpReflector	= "";
								string stmpStation		= "";
								string stmpIH			= "";
								string stmpRH1			= "";
								string stmpRH2			= "";
								string stmpDistance2		= "";
								string stmpHeight		= "";
								string stmpDescription	= "";
								string stmpTileNumber	= "";
								// Once another record has closed the 68 group, later 68 lines are
								// counted as invalid and skipped.
								if (has66Terminated)
								{
									hasInvaliDataLines=true;
									continue;
								}
								has66Stored = true;
								// Closes the points group, or with two end tags the open
								// instStation and observations left by 66 records.
								if(has50Stored && !has50Terminated)
								{
									// Punktgruppe schließen
									myWriter.WriteEndElement();
									has50Terminated = true;
								}
								else if(has68Stored && !has68Terminated)
								{
									// Station und Beobachtungen schließen
									myWriter.WriteEndElement();
									myWriter.WriteEndElement();
									has68Terminated = true;
								}
								// DA66LineCounter counts every 68 line that gets this far,
								// including ones discarded below; reaching List66.Count marks the
								// last line and triggers the final flush.
								DA66LineCounter++;
								// Columns 7-8 hold the horizon number and columns 9-17 the station
								// number; the station text is parsed without the '.' to ','
								// replacement.
								stmpReflector = line.Substring(7,2);
								// The station number is rounded to three decimals and then stored
								// as a double. Comparisons against the discard list use this
								// rounded value.
								doubleTmpReflector = Math.Round(double.Parse(line.Substring(9,9)) / 1000, 3);
								stmpStation		= line.Substring(21,7).TrimStart(new char[] {}).Replace(".",",");
								stmpIH			= line.Substring(28,7).TrimStart(new char[] {}).Replace(".",",");
								stmpRH1			= line.Substring(36,7).TrimStart(new char[] {}).Replace(".",",");
								stmpRH2			= line.Substring(43,7).TrimStart(new char[] {}).Replace(".",",");
								stmpDistance2	= line.Substring(51,7).TrimStart(new char[] {}).Replace(".",",");
								stmpHeight		= line.Substring(58,7).TrimStart(new char[] {}).Replace(".",",");
								stmpDescription	= line.Substring(66,7).TrimStart(new char[] {}).Replace(".",",");
								stmpTileNumber	= line.Substring(73,7).TrimStart(new char[] {}).Replace(".",",");

								bool hasTileAlreadyOccured = false;
								bool hasTileLineAlreadyOccured = false;
								int count = 0;
								// discardStationHorizon holds (station, horizon) pairs. With
								// handleErrorPoints '0' every line on a listed station is dropped;
								// with ',' only lines whose station and horizon both match one
								// pair; any other setting drops nothing. Stations compare as
								// rounded doubles, horizons as floats.
								while(count<discardStationHorizon.Count)
								{
									string stationNumber	= discardStationHorizon[count].ToString();
									string horizonNumber	= discardStationHorizon[count+1].ToString();

									// handle Stationspunkte
									if(handleErrorPoints == "0")
									{
										if(doubleTmpReflector==double.Parse(stationNumber))
										{
											hasTileAlreadyOccured = true;
											break;
										}
									}
									else if(handleErrorPoints == ",")
									{
										// auch Messungen zum Stationspunkt ausschließen
										if(doubleTmpReflector==double.Parse(stationNumber))
										{
											if(float.Parse(stmpReflector)==float.Parse(horizonNumber))
											{
												hasTileLineAlreadyOccured = true;
												break;
											}
										}
									}
									count+=2;
								}
								// Messungen auf Stationspunkten werden nicht einlesen
								if(hasTileAlreadyOccured || hasTileLineAlreadyOccured)
								{
									continue;
								}
								// In the 'verbleiben' mode an empty failedTSMeasurements element
								// is written once, before the first kept measurement.
								if(handleErrorPoints == "verbleiben" && !isFirstHorizonCreated)
								{
									myWriter.WriteStartElement("failedTSMeasurements");
									myWriter.WriteEndElement();
									isFirstHorizonCreated = true;
								}
								measurementLineCounter++;
								isFirstLine=false;
							
								// isFirstLine is true only on the line that opens
								// failedTSMeasurements, telling the new-station branch that no
								// station or horizon inside it is open yet.
								if (measurementLineCounter == 1)
								{
									// Räume TS-Messungen, die nicht verwendet werden können (Stationspunkte)
									myWriter.WriteStartElement("failedTSMeasurements");
									isFirstLine=true;
								}
								// Columns 7-8 are compared with the previous line's horizon; in
								// both branches oldDA68TileNumber ends up holding the previous
								// line's horizon.
								if(newDA68TileNumber == stmpReflector)
								{
									oldDA68TileNumber = newDA68TileNumber;
									isNewHorizon = false;
								}
								else
								{
									oldDA68TileNumber = newDA68TileNumber;
									newDA68TileNumber = stmpReflector;
									isNewHorizon = true;
								}
								// The station is compared as text of the rounded value;
								// oldDA68Station changes only on a station change, so it keeps the
								// finished station for the flush.
								if (sStation == doubleTmpReflector.ToString())
								{
									isNewStation = false;
								}
								else
								{
									oldDA68Station = sStation;
									sStation = doubleTmpReflector.ToString();
									isNewStation = true;
								}
								// normaler Punkt der weiter in die Punktliste ergänzt wird
								if (isNewStation == false && isNewHorizon == false)
								{
									addPointsToPointList(stmpStation, stmpIH, stmpRH1, stmpRH2, stmpDistance2, stmpHeight, stmpDescription, stmpTileNumber);
								}
								// Punkt der mit einem neuen Horizont beginnt bis der Gruppenwechsel einsetzt
								// alten Horizontdurchlauf Filtern
								else if (isNewStation == false && isNewHorizon == true)
								{
									// Flushes the finished horizon's buffer through
									// insertPointsToXMLStream with the station in three decimals,
									// then restarts the buffer with the current line and swaps the
									// open failedHorizMeasurements for one carrying the new
									// horizon.
									insertPointsToXMLStream	(myWriter, oldDA68TileNumber, string.Format("{0:#0.000}",double.Parse(sStation.ToString())), true, false);
									// Liste neu beschreiben
									pointList.Clear();
									addPointsToPointList(stmpStation, stmpIH, stmpRH1, stmpRH2, stmpDistance2, stmpHeight, stmpDescription, stmpTileNumber); 
									// Horizontgruppe beenden
									myWriter.WriteEndElement();	
									myWriter.WriteStartElement("failedHorizMeasurements");
									myWriter.WriteAttributeString("instHorizon", null, newDA68TileNumber);
								}
								// Punkt mit neuem Stationshorizont der direkt die Messwerte 
								// beginnt und somit den Gruppenwechsel vornimmt
								// alten Stationsdurchschlag Filtern
								else if (isNewStation == true)
								{
									// On the very first kept line there is no previous station or
									// horizon, so both fall back to the current line's values
									// before the flush.
									if(oldDA68Station == "")
									{
										oldDA68Station = doubleTmpReflector.ToString();
									}
									if(oldDA68TileNumber == "")
									{
										oldDA68TileNumber = stmpReflector;
									}
									insertPointsToXMLStream(myWriter, oldDA68TileNumber, string.Format("{0:#0.000}", double.Parse(oldDA68Station.ToString())), true, false);
									pointList.Clear();
									addPointsToPointList(stmpStation, stmpIH, stmpRH1, stmpRH2, stmpDistance2, stmpHeight, stmpDescription, stmpTileNumber);
									if(!isFirstLine)
									{
										// Horizonte und Stationsdurchlauf schließen
										myWriter.WriteEndElement();
										myWriter.WriteEndElement();
									}
									//neue Station anfangen
									myWriter.WriteStartElement("failedStationMeasurements");
									myWriter.WriteAttributeString("instStation", null, string.Format("{0:#0.000}",double.Parse(doubleTmpReflector.ToString())));
									myWriter.WriteStartElement("failedHorizMeasurements");
									myWriter.WriteAttributeString("instHorizon", null, newDA68TileNumber);
								}
								// Every line except the one whose count equals List66.Count ends
								// here; on that line the buffer is flushed once more with the
								// current horizon and station so the last group is written.
								if(DA66LineCounter != List66.Count)
								{
									continue;
								}
								// Filtern des letzten Durchlaufs
								insertPointsToXMLStream(myWriter, stmpReflector, string.Format("{0:#0.000}",double.Parse(doubleTmpReflector.ToString())), true, false);
								continue;
								#endregion
							case ("99"):
								#region Zeile 99
								// has99Node records that checkForEmptyNodes already ran, so it is
								// not called again after the loop.
								has99Node = true;
								checkForEmptyNodes(myWriter);
								continue;
								#endregion
							default:
								break;
						}
					}
				}
			}
			catch
			{
				// Any exception in the loop, such as a parse failure, a missing reader or a null
				// writer, ends the import: the box is shown, both streams are closed and an empty
				// string is returned, while any partly written .belvolio file is not removed.
				DialogResult res = MessageBox.Show("Fehler beim Einlesen der Ausgangsdaten!\r\rBitte versuchen Sie die Datei dagegen nochmals zu exportieren!", "Fehler in der Verarbeitung", MessageBoxButtons.OK, MessageBoxIcon.Error);

				if (myWriter != null)
				{
					myWriter.Close();
				}
				if (myReader != null)
				{
					myReader.Close();
				}
				return "";
			}
			
			// No line created a writer, so nothing was written and an empty string is returned.
			if (myWriter == null)
			{
				if (myReader != null)
				{
					myReader.Close();
				}
				return "";
			}
			// A file without a 99 record still gets the checkForEmptyNodes pass here.
			if(!has99Node)
			{
				checkForEmptyNodes(myWriter);
			}
			// Invalid and duplicate lines were skipped during the loop; each kind produces one
			// notice here.
			if(hasInvaliDataLines)
			{
				MessageBox.Show("Invalid data rows. What is to do?", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if(hasDoubleTiles)
			{
				DialogResult res = MessageBox.Show("Tile and extrasetup points must be separated!\r Data line(s) gets ignored.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			// The returned path is built from ActProjectDirName and the last project name taken
			// from a header line.
			myWriter.Close();
			myReader.Close();
			return mainForm.ActProjectDirName + @"/" + newProjektName + ".belvolio";
		}
	}
}
