/*
 * Keeps the shared lists of axes and axis groups on the partial Data class, and builds axes from
 * D50 text files and LandXML files. Lookups and deletions scan listOfAxes one by one. Deleting an
 * axis also removes track width items on other axes that point to its AidName. Slope loading needs
 * a set order: loadTrackSlopeItems must fill the shared buffer, keyed by slope GUID, before
 * loadTrackSlope hands each slope its grouped items. Imported gradients pass through the shared
 * error list, and showErrors lets the user reject them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using velriZa;
using solvino;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using fennoNor;
using System.Drawing.Drawing2D;
using solsaBex;
using talneRa;
using static fennoNor.Extensions.Generic.EnumerableExtensions;



namespace AchsManager
{
	public sealed partial class Data
	{
		#region Methoden

		/// <summary>
		/// Numeric text is cast straight to the enum; any other text is parsed as an enum name. If
		/// that parse fails, Enum.TryParse sets the result to its default, so the method returns 0.
		/// </summary>
		private IAxisStation.StationOrigins ConvertTextToOrigin(string originText)
		{
			IAxisStation.StationOrigins result = 0;

			int numericalResult;
			bool res1 = int.TryParse(originText, out numericalResult);

			if ( res1 )
			{
				result = (IAxisStation.StationOrigins)numericalResult;;
			}
			else
			{
				bool res2 = Enum.TryParse<IAxisStation.StationOrigins>(originText, out result);
			}

			return result;
		}

		/// <summary>
		/// Numeric text is cast as it stands. Otherwise only the exact, case-sensitive words
		/// "front" and "back" are recognised, and any other text gives the value -1 cast to the
		/// enum.
		/// </summary>
		private IStation.AxisDirections ConvertTextToDirection(string directionText)
		{
			int numericalResult;
			bool res1 = int.TryParse(directionText, out numericalResult);

			if ( res1 )
			{
                return (IStation.AxisDirections)numericalResult;
			}
			else
			{
				if (directionText == "front" ) { return IStation.AxisDirections.front; }
				if (directionText == "back" ) { return IStation.AxisDirections.back; }
			}
            return (IStation.AxisDirections)(-1);
		}

		/// <summary>
		/// Does nothing until loadTrackSlopeItems has set buffer. Rows match the axis when
		/// ThaCodeLeft equals its AxisID.
		/// </summary>
		private void loadTrackSlope(DataSet saveDataSet, AxisObject tempAxis)
		{
			if ( buffer != null )
			{
				foreach (DataRow slopeRow in saveDataSet.Tables["ThHachBrNgn"].Rows)
				{
					if ( slopeRow["ThaCodeLeft"].ToString() == tempAxis.AxisID)
					{
                        AxisTrackSlope tempSlope = new AxisTrackSlope();
                        
						// Grunddaten laden
						tempSlope.slopeName = slopeRow["SlopeName"].ToString();
						Guid.TryParse(slopeRow["SlopeID"].ToString(), out tempSlope.slopeID);
						// int.Parse and bool.Parse throw on malformed text, and the exception
						// leaves this method.
						int typeInt = int.Parse(slopeRow["SlopeType"].ToString());
						tempSlope.slopeType = (AxisTrackSlope.slopeTypes) typeInt;
						tempSlope.isMain = bool.Parse(slopeRow["isMain"].ToString());
						tempSlope.isleft = bool.Parse(slopeRow["isLeft"].ToString());

                        // Each slope is attached to the axis first and then gets the items grouped
                        // under its GUID in buffer.
                        tempAxis.axisTrackSlopes.Add(tempSlope);

						tempSlope.addItems(buffer[tempSlope.slopeID]);
					}
				}
			}
		}

		/// <summary>
		/// Replaces buffer on every call where the table check passes, so items from an earlier
		/// load are dropped.
		/// </summary>
		private void loadTrackSlopeItems(DataSet saveDataSet)
		{
			if ( saveDataSet.Tables.IndexOf("ThHachBrNgn") > -1 )
			{
				buffer = new Dictionary<Guid, LoadBuffer>();

				AxisTrackSlopeItem tempItem;
				Guid slopeID;
				LoadBuffer tempBuffer;

				foreach (DataRow slopeRow in saveDataSet.Tables["ThHachBrNgnPt"].Rows)
				{
					tempItem = new AxisTrackSlopeItem();
					// Rows whose SlopeID is not a valid GUID are skipped.
					if ( Guid.TryParse(slopeRow["SlopeID"].ToString(), out slopeID) )
					{
						tempItem.slopeID = slopeID;
						// Commas become dots before parsing with the invariant culture, so the
						// stored values read alike under any current culture. A value that
						// still fails to parse leaves the field at 0.
						double.TryParse(slopeRow["Value"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tempItem.value);
						double.TryParse(slopeRow["Station"].ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tempItem.station);

						// Items are grouped per slope GUID, keeping row order. The first item of a
						// slope creates its LoadBuffer entry.
						if ( buffer.ContainsKey(slopeID) )
						{
							buffer[slopeID].itemList.Add(tempItem);
						}
						else
						{
							tempBuffer = new LoadBuffer();
							tempBuffer.itemList.Add(tempItem);
							buffer.Add(slopeID, tempBuffer);
						}
					}
				}
			}
		}

		/// <summary>
		/// liefert den höchsten aktuell verwendeten Achswert zurück
		/// </summary>
		public int getHighestAxisID()
		{
			// Starting at 1 sets a floor, so the result is never below 2. Despite the name, the
			// value returned is one past the highest ID, meaning the next free one. Example: IDs 3
			// and 7 give 8, and an empty list gives 2.
			int maximum = 1;

			foreach(AxisObject axis in listOfAxes)
			{
				if ( axis.IntAxisID > maximum ) 
				{
					maximum = axis.IntAxisID;
				}
			}
			maximum = maximum + 1;
			return maximum;
		}

		/// <summary>
		/// liefert das Achsgruppenobjekt mit der übergebenen GUID zurück
		/// </summary>
		public AxisGroup GetAxisGroupByGuid(Guid groupGuid)
		{
            // Matches a group whose GroupName equals the GUID's string form, or returns null if
            // none does.
            return listOfAxisGroups.FirstOrDefault(a => a.GroupName ==  groupGuid.ToString());
		}

		/// <summary>
		/// liefert das Achsobjekt mit der übergebenen ID zurück
		/// </summary>
		public AxisObject getAxisObjectByID(int axisID)
		{
			foreach ( AxisObject a in listOfAxes )
			{
				if(a.IntAxisID == axisID)
				{
					return a;
				}
			}
			return null;
		}

		public AxisObject getAxisObjectByGuid( Guid axisGuid )
		{
			foreach ( AxisObject a in listOfAxes )
			{
				if( a.ID == axisGuid )
				{
					return a;
				}
			}
			return null;
		}


		/// <summary>
		/// liefert das Achsobjekt mit dem übergebenen AidName zurück
		/// </summary>
		public AxisObject getAxisObjectByAidNameString(string aidName)
		{
			foreach ( AxisObject a in listOfAxes )
			{
				if(a.AidName == aidName)
				{
					return a;
				}
			}
			return null;
		}

		/// <summary>
		/// öberprüft ob der Achsgruppennamename bereits vergeben ist
		/// </summary>
		public bool checkForValidAxisGroupName(string axisGroupName)
		{
			// Both sides are trimmed, so names that differ only in outer spaces count as taken.
			// Returns false when the name is already in use.
			foreach (AxisGroup  ag in listOfAxisGroups )
			{
				if (ag.GroupName.Trim() == axisGroupName.Trim())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Entfernen der Achsgruppe aus der globalen Liste
		/// </summary>
		public bool DeleteAxisGroupFromGlobalList(AxisGroup group)
		{
            if ( group == null ) return false;
            // Every axis in the group is detached by resetting its group GUID to Guid.Empty before
            // the group itself is removed.
            listOfAxes.Where(a => a.AxisGroupGUID == group.AxisGroupGUID).
                ForEach(a => a.AxisGroupGUID = Guid.Empty);
            
            bool success = listOfAxisGroups.Remove(group);
            
            return true;
		}

		


		/// <summary>
		/// Ändern einer Achsgruppe aus der globalen Liste, wenn vorhanden
		/// wenn nicht wird false geliefert
		/// </summary>
		public bool editAxisGroupFromGlobalList(string axisGroupNameOld, string axisGroupNameNew)
		{
			foreach (AxisGroup ag in this.listOfAxisGroups)
			{
				// Only the stored name is trimmed, so the old name passed in must already be
				// trimmed. Only the first match is renamed.
				if (ag.GroupName.Trim() == axisGroupNameOld)
				{
					ag.GroupName = axisGroupNameNew;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Achsgruppe zur Liste aller Achsgruppen hinzufügen
		/// </summary>
		public void addAxisGroupToGlobalList(string axisGroupName)
		{
			try
			{
				// Any exception from building or adding the group is swallowed, and the caller
				// gets no signal.
				this.listOfAxisGroups.Add(new AxisGroup(axisGroupName));
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// überprüft, ob die ID der Achse noch nicht vorhanden ist.
		/// </summary>
		public bool checkForValidAxisID(string axisID)
		{
			foreach (AxisObject a in listOfAxes)
			{
				// Compares trimmed IDs and returns false when the ID is already used.
				if (a.AxisID.Trim() == axisID.Trim())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// löscht die Achse aus der Liste
		/// </summary>
		public bool deleteAxisFromGlobalList(string axisName)
		{
            foreach (AxisObject a in listOfAxes)
				{
					// The stored AidName is trimmed but the argument is not. Removing the axis
					// inside the foreach works because the method returns right after the removal.
					if (a.AidName.Trim() == axisName)
					{
						foreach(AxisObject ac in _Instance.listOfAxes)
						{
							if (ac.AxisID != a.AxisID)
							{
								// Scans the track widths of every other axis for items of type
								// isAxis that point to the deleted axis's AidName.
								foreach(AxisTrackWidth atw in ac.axisTrackWidths)
								{
				                    for ( int i=0;i<atw.TrackWidthItemList.Count;i++ )
				                    {
					                    AxisTrackWidthItem tempItem = atw.TrackWidthItemList[i];
					                    //Wenn es ein Achsverweis ist
					                    if (tempItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
					                    {
						                    //Wenn der Achsverweis auf die zu löschende Achse zeigt, diesen Item löschen
						                    if (tempItem.Value.ToString() == a.AidName)
						                    {
							                    // After a deletion the next item moves into slot i.
							                    // The i-- below makes the loop check that slot again
							                    // instead of skipping it.
							                    atw.deleteTrackWidthItem(tempItem.TrackWidthItemGuid);
							                    //Da die Liste sich verkürzt muss die Schleife um eins runterzählen, sonst scheitert sie.
							                    i--;
						                    }
					                    }
				                    }
								}
							}
						}
						this.listOfAxes.Remove(a);
						return true;
					}
				}
			return false;
		}

		/// <summary>
		/// löscht die Achse aus der Liste anhand der ID
		/// </summary>
		public bool deleteAxisFromGlobalListByID(string axisID)
		{
			foreach (AxisObject a in listOfAxes)
			{
				// Matches on the trimmed AxisID. The cleanup of references still compares item
				// values with the AidName.
				if (a.AxisID.Trim() == axisID)
				{
					foreach(AxisObject ac in _Instance.listOfAxes)
					{
						if (ac.AxisID != a.AxisID)
						{
							foreach(AxisTrackWidth atw in ac.axisTrackWidths)
							{
				                for ( int i=0;i<atw.TrackWidthItemList.Count;i++ )
				                {
					                AxisTrackWidthItem tempItem = atw.TrackWidthItemList[i];
					                //Wenn es ein Achsverweis ist
					                if (tempItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
					                {
						                //Wenn der Achsverweis auf die zu löschende Achse zeigt, diesen Item löschen
						                if (tempItem.Value.ToString() == a.AidName)
						                {
							                atw.deleteTrackWidthItem(tempItem.TrackWidthItemGuid);
							                //Da die Liste sich verkürzt muss die Schleife um eins runterzählen, sonst scheitert sie.
							                i--;
						                }
					                }
				                }
							}
						}
					}
					this.listOfAxes.Remove(a);
					
					// The graphics selection moves to the first remaining axis, or to null when
					// the list is now empty, so it never points at the removed axis.
					if ( this.listOfAxes.Count == 0)
					{
						Graphics._Instance.currentSelectedAxisObject = null;
					}
					else
					{
						Graphics._Instance.currentSelectedAxisObject = this.listOfAxes[0];
					}

					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// löscht den Trackwidth-Eintrag
		/// </summary>
		public bool deleteAxisTrackWidthItemByLine(string lineName, string LinegroupName)
		{
			// Does not stop at the first match. It removes every 3D line item on any axis whose
			// line name and group name both match, and returns true if at least one was removed.
			bool deleteItem = false;

			foreach(AxisObject ac in _Instance.listOfAxes)
			{
				foreach(AxisTrackWidth atw in ac.axisTrackWidths)
				{
					for ( int i=0;i<atw.TrackWidthItemList.Count;i++ )
					{
						AxisTrackWidthItem tempItem = atw.TrackWidthItemList[i];
						//Wenn es ein 3D-Linienverweis ist
						if (tempItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
						{
							//Wenn der Verweis auf die zu löschende Linie zeigt, diesen Item löschen
							if (tempItem.Value == lineName)
							{
								if ( tempItem.ParentValue == LinegroupName)
								{
									atw.deleteTrackWidthItem(tempItem.TrackWidthItemGuid);
									
										deleteItem = true;
									//Da die Liste sich verkürzt muss die Schleife um eins runterzählen, sonst scheitert sie.
									i--;
								}
							}
						}
					}
				}
			}

			return deleteItem;
		}

		/// <summary>
		/// überprüft ob die Datei ein gültiges D50 Format entspricht.
		/// </summary>
		public bool checkForValidD50ImportFile(string fileName)
		{
			string line = null;
			StreamReader file = null;
			try
			{
				// A file that cannot be opened counts as invalid.
				file = new StreamReader(fileName, Encoding.GetEncoding("ISO-8859-1"));
			}
			catch(Exception ex)
			{
				return false;
			}

			while ((line = file.ReadLine()) != null)
			{
				if( line.Trim() != "")
				{
					if ( line.Trim().Length >= 3)
					{
						try
						{
							// Only lines starting with "  PT" are checked. For these, columns
							// 50–59 and 60–69 must parse as numbers under the current culture. Any
							// exception marks the file invalid, and a file with no PT lines
							// passes.
							if ( line.Substring(0,4) == "  PT")
							{
								double rechtsWert = double.Parse(line.Substring(50,10).Trim()) / 1000;
								double hochWert = double.Parse(line.Substring(60,10).Trim()) / 1000 ;
							}
						}
						catch(Exception ex)
						{
							return false;
						}
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// lädt die Achsdaten aus einer D50 datei
		/// </summary>
		public void importD50AxisData(string fileName, string axisID, string axisName)
		{
			string line = null;
			//Gobal neue Achse erstellen
			AxisObject newAxis = new AxisObject();
			newAxis.AxisID = axisID;
			newAxis.AxisName = axisName;
			newAxis.ID = Guid.NewGuid();
			newAxis.IntAxisID = int.Parse(axisID);
			newAxis.AidName = axisID + "_" + axisName;
			// The axis is added before the file is opened. If opening fails, it stays in the list
			// with no stations.
			this.listOfAxes.Add(newAxis);

			StreamReader file = null;
			try
			{
				file = new StreamReader(fileName, Encoding.GetEncoding("ISO-8859-1"));
			}
			catch(Exception ex)
			{
				return;
			}

			while ((line = file.ReadLine()) != null)
			{
				if( line.Trim() != "")
				{
					if ( line.Trim().Length >= 3)
					{
						try
						{
							// Fixed columns, in thousandths: station at 9–17, radius 30–39,
							// parameter 40–49, easting 50–59, northing 60–69. Example: "
							// 1234567" in a field becomes 1234.567.
							if (line.Substring(0,4) == "  PT")
							{
								AxisStation axisCenterLineStation = new AxisStation();
								axisCenterLineStation.StationValue = double.Parse(line.Substring(9,9).Trim()) / 1000;
								axisCenterLineStation.RadiusValue = double.Parse(line.Substring(30,10).Trim()) / 1000;
								// A blank parameter field means no parameter and is stored as 0
								// instead of failing the parse.
								if (line.Substring(40,10).Trim() == "")
								{
									axisCenterLineStation.ParameterValue = 0;
								}
								else
								{
									axisCenterLineStation.ParameterValue = double.Parse(line.Substring(40,10).Trim()) / 1000;
								}
								axisCenterLineStation.RechtsValue = double.Parse(line.Substring(50,10).Trim()) / 1000;
								axisCenterLineStation.HochValue = double.Parse(line.Substring(60,10).Trim()) / 1000 ;
								axisCenterLineStation.StationType = "";
						
								newAxis.AddStation(axisCenterLineStation);
								
							}
						}
						catch(Exception ex)
						{
						}
					}
				}
			}
			// Derived axis data is computed once, after every station has been added.
			newAxis.calculateData();
			file.Close();
		}


		/// <summary>
		/// läd die Achsdaten aus einer XML datei als Axis und fügt das Axis Objekt der Liste hinzu
		/// </summary>
		public void importXMLAxisData(string fileName)
		{
			// Clears earlier messages so that showErrors during this import reports only problems
			// from this file.
			GARVOTOR_errorList._Instance.clearErrors();
			List<Achse> listOfAxes = LandXML._Instance.LoadXMLDocumentAxis(fileName);

			foreach ( Achse achse in listOfAxes )
			{
				// The next free ID is taken after each previous axis is added, so IDs go up.
				// Example: with a highest ID of 4, two imported axes get 5 and 6.
				achse._ID = getHighestAxisID().ToString();
				this.addXMLAxis(achse);
			}
		}

		private void addXMLAxis(Achse axis)
		{
			AxisObject newAxis = new AxisObject();
			newAxis.AxisID = axis._ID;
			newAxis.IntAxisID = int.Parse(axis._ID);
			newAxis.AxisName = axis._Name;
			newAxis.AidName = axis._ID + "_" + axis._Name;
			AxisStation axisCenterLineStation = null;

			// Each LandXML element becomes one station at its start point. Line, arc and clothoid
			// are mapped to the station type strings. Other element types leave the type unset.
			foreach (Achse.Element element in axis._ListElemente)
			{
				axisCenterLineStation = new AxisStation();
				axisCenterLineStation.StationValue = element._StartStation;
				axisCenterLineStation.RadiusValue = element._StartRadius;
				axisCenterLineStation.RadiusBEValue = element._EndRadius;
				axisCenterLineStation.ParameterValue = element._Parameter;
				axisCenterLineStation.ArcValue = element._StartRadius;
				axisCenterLineStation.WinkelValue = element._Startwinkel;
				axisCenterLineStation.RechtsValue = element._Startpunkt.X;
				axisCenterLineStation.HochValue = element._Startpunkt.Y;
				if (element._ElementType == Achse.Element.ElementType.Linie)
				{
					axisCenterLineStation.StationType = "Gerade";
				}
				else if (element._ElementType == Achse.Element.ElementType.Kurve)
				{
					axisCenterLineStation.StationType = "Kreisbogen";
				}
				else if (element._ElementType == Achse.Element.ElementType.Klothoide)
				{
					axisCenterLineStation.StationType = "Uebergangsbogen";
				}
				newAxis.AddStation(axisCenterLineStation);
			}
			// Geometry is set up before the axis joins the global list and before any gradient is
			// attached.
			System.Data.DataTable testAGradiante = newAxis.initializeGeometry();
			Data._Instance.listOfAxes.Add(newAxis);

			AxisGradient axisGradient_ = null;
			bool simpleLineGradient = false;


			foreach (Achse.Gradiente gradientT in axis._Gradienten)
			{
				simpleLineGradient = false;
				axisGradient_ = new AxisGradient();
				axisGradient_.GradientName = gradientT._PlanName;
				foreach(Achse.Gradiente.GradientenElement element in gradientT._ElementListe)
				{
					// An element with a positive length and rounding below 0.001 in size is a
					// plain tangent point. It is added with half its length. Example: a length of
					// 200 is passed as 100.
					if (element._Length > 0 && Math.Abs(element._Ausrundung) < 0.001) 
					{
						simpleLineGradient = true;
						axisGradient_.AddPointByLength(element._Station, element._Hoehe, element._Length/2 , "");
					} 
					else 
					{
						axisGradient_.addPoint(element._Station, element._Hoehe, element._Ausrundung);
					}
				}

				// A single tangent point switches the whole gradient out of radius mode and adds
				// an info message.
				if (simpleLineGradient) 
				{
					GARVOTOR_errorList._Instance.addInfo("Die Geom. für das Höhenmodell " + gradientT._PlanName + " liegen in Normalform vor!");
					axisGradient_.IsRadiusModus = false;
				} 
				else 
				{
					axisGradient_.IsRadiusModus = true;
				}

				// Any messages from the gradient check are shown by showErrors. The gradient is
				// attached unless the user cancels that dialog.
				axisGradient_.testGradianData(false);
				if (showErrors("Neue Gradiente"))
				{
					newAxis.axisGradients.Add(axisGradient_);
				}
			}

			// Runs after every gradient is attached, so derived data includes them.
			newAxis.calculateData();
		}

		/// <summary>
		/// zeigt die Fehlermeldungen die in der Fehlerliste stehen an.
		/// </summary>
		public bool showErrors(string HeaderText)
		{
			// With no queued messages this returns true and shows nothing. Otherwise it shows a
			// modal dialog and clears the list, and returns false only when the dialog ends with
			// Cancel.
			if (GARVOTOR_errorList._Instance.hasMessages)
			{
				Form fMessg = (Form)new frmErrorMessg("Hinweis zum Achsen Modul", HeaderText, false);
				fMessg.ShowDialog();
				GARVOTOR_errorList._Instance.clearErrors();
				if (fMessg.DialogResult == DialogResult.Cancel)
					return false;
			}
			return true;
		}

		#endregion

	}
}
