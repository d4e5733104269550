using BELVOLIO.Visualisierung;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Datenhaltung {
	/// <summary>
	/// Datenbankzugriffe von easyQP
	/// </summary>
	public partial class Tabellenverwaltung {
		/// <summary>
		/// Legt in der vorhandenen Achse mit "actAxisname" für alle Punkte, deren Bahnzeichen sich in "stationNames" befindet, neue Stationen an.
		/// Dabei werden alle vorhandenen Horizonten automatisch beschnitten.
		/// </summary>
		/// <param name="actAxisname">Name der vorhandenen Achse</param>
		/// <param name="stationNames">Liste von Bahnzeichen im Bereich, welchem Sie Stationen anlegen möchten</param>
		public void insertStationRangeToDataSet(string actAxisname, ArrayList stationNames) {
			/* Initialisierung */
			string actAxisID = "";
			// This holds only the last created ID and is used only for the tree node added right
			// after each insert.
			string newStationID = "";

			//es soll geprüft werden ob im angegebenen Bereich bereits Stationen vorhanden sind
			ArrayList stationNamesWithConflicts = new ArrayList();

			// Sets the shared ds field, which the helper methods below use. This must happen
			// before any of them are called.
			ds = this.mainForm.MainDataSet;

			//herausfinden, welche ID die übergebene Achse hat
			for ( int i = 0 ; i < ds.Tables[ "Achse" ].Rows.Count ; i++ ) {
				// If no axis has this name, actAxisID stays empty and the filter "Achse_ID=" is
				// passed on with no value.
				if ( ds.Tables[ "Achse" ].Rows[ i ][ "Achsname" ].ToString() == actAxisname ) {
					actAxisID = ds.Tables[ "Achse" ].Rows[ i ][ "ID" ].ToString();
					break;
				}
			}

			//alle Stationen der Achse holen, aufsteigend sortieren
			DataTable stationTable = this.mainForm.createFilteredSortedDataTable( "Station" , "Achse_ID=" + actAxisID , "Bahnzeichen" , "" , null );

			//es soll geprüft werden ob im angegebenen Bereich bereits Stationen vorhanden sind

			for ( int i = 0 ; i < stationTable.Rows.Count ; i++ ) {
				for ( int j = 0 ; j < stationNames.Count ; j++ ) {
					// Bahnzeichen values are compared as numbers, so "12.5" and "12.500" count as
					// the same station.
					if ( double.Parse( stationTable.Rows[ i ][ "Bahnzeichen" ].ToString() ) == double.Parse( stationNames[ j ].ToString() ) ) {
						stationNamesWithConflicts.Add( double.Parse( stationNames[ j ].ToString() ) );
					}
				}
			}

			// Closing the dialog without Yes or No does nothing, and no station is created.
			if ( stationNamesWithConflicts.Count > 0 ) { //Konflikt
				DialogResult dlgRes = MessageBox.Show( "Der Bereich für die neue Station(en) enthält Stationen die bereits erstellt wurden. Sollen die bestehenden Stationen überschrieben werden?" , "Kontrolle" , MessageBoxButtons.YesNo , MessageBoxIcon.Exclamation );
				//soll die bestehende Station überschrieben werden
				if ( dlgRes == DialogResult.Yes ) { //Ja
					for ( int i = 0 ; i < stationNames.Count ; i++ ) {
						// On overwrite, every requested station is recreated, not only the
						// conflicting ones. An existing station is deleted first, together with
						// its tree node.
						string oldStationID = this.isItemExistingInParent( "Station" , "Bahnzeichen" , stationNames[ i ].ToString() , "ID" , actAxisID , "Station_ID" );
						if ( oldStationID != "" ) {
							this.deleteStationFromDataSet( oldStationID );
						}
						newStationID = this.insertStationToDataSet( stationNames[ i ].ToString() , "" , "" , actAxisID );
						mainForm.addNodeToTreeView( mainForm.ActSelectedAxisName + "->" , new string[] { mainForm.ActSelectedAxisName , string.Format( "{0:0.000}" , double.Parse( stationNames[ i ].ToString() ) ) , newStationID } , "Station" );
					}
					return;
				} else if ( dlgRes == DialogResult.No ) { //Nein
					// Each conflicting name removes only its first match in stationNames. This
					// changes the caller's list in place.
					for ( int i = 0 ; i < stationNamesWithConflicts.Count ; i++ ) {
						for ( int j = 0 ; j < stationNames.Count ; j++ ) {
							if ( ( double )stationNamesWithConflicts[ i ] == double.Parse( stationNames[ j ].ToString() ) ) {
								stationNames.RemoveAt( j );
								break;
							}
						}
					}

					//alle die verbleibenden Stationen ersten
					for ( int i = 0 ; i < stationNames.Count ; i++ ) {
						newStationID = this.insertStationToDataSet( stationNames[ i ].ToString() , "" , "" , actAxisID );
						mainForm.addNodeToTreeView( mainForm.ActSelectedAxisName + "->" , new string[] { mainForm.ActSelectedAxisName , string.Format( "{0:0.000}" , double.Parse( stationNames[ i ].ToString() ) ) , newStationID } , "Station" );
					}
					return;
				}
			} else {
				for ( int i = 0 ; i < stationNames.Count ; i++ ) {
					newStationID = this.insertStationToDataSet( stationNames[ i ].ToString() , "" , "" , actAxisID );
					mainForm.addNodeToTreeView( mainForm.ActSelectedAxisName + "->" , new string[] { mainForm.ActSelectedAxisName , string.Format( "{0:0.000}" , double.Parse( stationNames[ i ].ToString() ) ) , newStationID } , "Station" );
				}
			}
		}

		/// <summary>
		/// Löscht aus dem Datenset die spezifizierte Station (inklusive Horizonte und Punkte, welche in der Station enthalten sind).
		/// </summary>
		/// <param name="stationID">ID der Station, welche gelöscht werden soll</param>
		public bool deleteStationFromDataSet(string stationID) {
			bool returnValue;
			// Rows.Find requires a primary key on the table. An unknown ID returns false without
			// raising an error.
			DataRow foundRow = ds.Tables[ "Station" ].Rows.Find( stationID );
			string actStationName;
			if ( foundRow != null ) {
				try {
					actStationName = string.Format( "{0:0.000}" , double.Parse( foundRow[ "Bahnzeichen" ].ToString() ) );
					// The tree node is removed only after the row is gone, so a failed removal
					// leaves both in place.
					ds.Tables[ "Station" ].Rows.Remove( foundRow );
					mainForm.deleteNodeInTreeView( mainForm.ActSelectedAxisName + "->" + actStationName , "" , "Station" );
					returnValue = true;
				} catch {
					returnValue = false;
				}
			} else {
				return false;
			}
			return returnValue;
		}

		/// <summary>
		/// Ändert einen Horizonten im Dataset anhand der ID.
		/// </summary>
		/// <param name="horizonID">ID des Horizonten, welcher geändert werden soll.</param>
		/// <param name="horizonName">neuer Name des Horizonten.</param>
		public void editHorizonInDataSet(string horizonID, string horizonName) {
			// Find returns null for an unknown ID, so indexing it throws.
			ds.Tables[ "Horizont" ].Rows.Find( horizonID )[ "Horizontname" ] = horizonName;
		}

		/// <summary>
		/// Ändert einen Punkt im Dataset anhand der ID.
		/// </summary>
		/// <param name="pointID">ID des Punktes, welcher geändert werden soll.</param>
		/// <param name="pointName">neuer Name des Punktes.</param>
		/// <param name="yVal">neue y Koordinate des Punktes.</param>
		/// <param name="zVal">neue z Koordinate des Punktes.</param>
		/// <param name="pointMeaning">neue Bedeutung des Punktes.</param>
		public void editPointInDataSet(string pointID, string pointName, string yVal, string zVal, string pointMeaning) {
			// An unknown pointID gives null here, and the assignments below throw.
			DataRow rowToEdit = ds.Tables[ "Punkt" ].Rows.Find( pointID );
			rowToEdit[ "Punktnummer" ] = pointName;
			rowToEdit[ "y" ] = yVal;
			rowToEdit[ "z" ] = zVal;
			rowToEdit[ "Punktbedeutung" ] = pointMeaning;
		}

		/// <summary>
		/// Erstellt einen neuen Horizonten im Dataset im Format 'ID;Horizontname;Station_ID'.
		/// </summary>
		/// <param name="horizonName">Horizontname</param>
		/// <param name="stationID">zugehörige StationsID</param>
		/// <returns></returns>
		public string insertHorizonToDataSet(string horizonName, string stationID) {
			//Platziert den neuen Horizont auf die erste freie TableID
			DataRow newHorizonRow = ds.Tables[ "Horizont" ].NewRow();
			// The new row takes the ID returned by getTableIDValue for this table.
			newHorizonRow[ "Horizont_ID" ] = this.getTableIDValue( ds.Tables[ "Horizont" ] , "Horizont_ID" ).ToString();

			newHorizonRow[ "Horizontname" ] = horizonName;
			newHorizonRow[ "Station_ID" ] = stationID;

			ds.Tables[ "Horizont" ].Rows.Add( newHorizonRow );
			return newHorizonRow[ "Horizont_ID" ].ToString();
		}

		/// <summary>
		/// sucht nach der Bedeutung des Oberflächenpunktes.
		/// </summary>
		/// <param name="horizonName">Name des Horizonten, im zu holenden Oberflächenpunkt.</param>
		/// <returns></returns>
		public string getHorizonMeaningFromDataSet(string horizonName) {
			DataTable tempDataTable = this.mainForm.createFilteredSortedDataTable( "Oberflchenpunkt" , "Horizontname='" + horizonName + "'" , "" , "" , null );
			if ( tempDataTable.Rows.Count > 0 ) {
				// Only the first matching row counts, and its Bedeutung gets the prefix "Syst.".
				// An empty string means the horizon has no surface point.
				return "Syst." + tempDataTable.Rows[ 0 ][ "Bedeutung" ].ToString();
			} else {
				return "";
			}
		}

		/// <summary>
		/// Löscht aus dem Datenset den spezifizierten Horizonten (inklusive Punkten, welche im Horizont enthalten sind).
		/// </summary>
		/// <param name="horizonID">ID des Horizonten, welcher gelöscht werden soll.</param>
		public bool deleteHorizonFromDataSet(string horizonID) {
			bool returnValue;
			DataRow foundRow = ds.Tables[ "Horizont" ].Rows.Find( horizonID );
			if ( foundRow != null ) {
				try {
					ds.Tables[ "Horizont" ].Rows.Remove( foundRow );
					returnValue = true;
				} catch {
					returnValue = false;
				}
			} else {
				return false;
			}
			return returnValue;
		}

		/// <summary>
		/// Fügt den übergebenen Punkt in den spezifizierten Horizonten ein und gibt die Punktnumer zurück.
		/// Wenn 'pointMeaningMulticonstruction' Daten beinhaltet, so wird auf die PnktBedGen DB verzichtet und diese Angaben werden stattdessen verwendet.
		/// </summary>
		/// <param name="horizonID">ID des gewünschten Horizonten.</param>
		/// <param name="xValue">x-Wert des Punktes.</param>
		/// <param name="yValue">y-Wert des Punktes.</param>
		/// <param name="pointName">ausgegebener Wert, welcher dem Aufrufer die generierte Punktnummer mitgibt.</param>
		/// <param name="pointMeaning">ausgegebener Wert, welcher dem Aufrufer die generierte Punktbedeutung mitgibt.</param>
		/// <param name="pointMeaningMulticonstruction">Wenn 'pointMeaningMulticonstruction' Daten beinhaltet, so wird auf die PnktBedGen DB verzichtet und diese Angaben werden stattdessen verwendet.</param>
		public void insertPointToDataSet(string horizonID, string xValue, string yValue, out int pointName, out string pointMeaning, string pointMeaningMulticonstruction, Visualisierung.easyQP mainForm) {
			bool pointFound = false;
			bool pointCheckRes = true;
			int pointWithErrorIndex = -1;
			this.mainForm = mainForm;

			pointMeaning = "";
			pointName = -1;

			// Formatting a string with "{0:0.000}" leaves it unchanged. The values keep the
			// caller's text and culture.
			xValue = string.Format( "{0:0.000}" , xValue );
			yValue = string.Format( "{0:0.000}" , yValue );

			DataRow newPointRow = ds.Tables[ "Punkt" ].NewRow();
			newPointRow[ "ID" ] = this.getTableIDValue( ds.Tables[ "Punkt" ] , "ID" ).ToString();
			// "-1" marks the number as not yet assigned. sortPointViewHorizon assigns the real
			// number later.
			newPointRow[ "Punktnummer" ] = ( "-1" );
			if ( pointMeaningMulticonstruction != "" ) {
				newPointRow[ "Punktbedeutung" ] = pointMeaningMulticonstruction;
			} else {
				newPointRow[ "Punktbedeutung" ] = ( "-1" );
			}
			// The parameter called xValue is stored in column "y" and yValue in column "z". The
			// dataset uses y for the horizontal offset and z for the height.
			newPointRow[ "y" ] = xValue;
			newPointRow[ "z" ] = yValue;
			newPointRow[ "Horizont_ID" ] = horizonID;

			DataRow[] foundRows;
			// The rows are sorted by "x", while the coordinates are compared on "y" and "z". The
			// loop stops at the first unparsable row or the first exact coordinate match.
			foundRows = ds.Tables[ "Punkt" ].Select( "Horizont_ID=" + horizonID , "x" );

			//Die Logik der nächsten For-Schleife hängt davon ab, dass die Punkte korrekt aufsteigend sortiert sind
			//prüfen, ob bereits ein Punkt mit gleichen Koordinaten im Horizont vorhanden ist
			for ( int i = 0 ; i < foundRows.Length ; i++ ) {
				// A row whose y or z is missing or not numeric stops the search. The new
				// coordinates are then written into that row instead of adding a new one.
				if ( foundRows[ i ][ "y" ] == null || foundRows[ i ][ "z" ] == null || ( ( !double.TryParse( foundRows[ i ][ "y" ].ToString() , out double res ) ) || !double.TryParse( foundRows[ i ][ "z" ].ToString() , out res ) ) ) {
					pointCheckRes = false;
					pointWithErrorIndex = i;
					break;
				} else if ( double.Parse( foundRows[ i ][ "y" ].ToString() ) == double.Parse( xValue ) ) {
					if ( double.Parse( foundRows[ i ][ "z" ].ToString() ) == double.Parse( yValue ) ) {
						pointFound = true;
						pointName = int.Parse( foundRows[ i ][ "Punktnummer" ].ToString() );
						break;
					}
				}
			}

			//wenn ja, wird keine neue Zeile eingefügt
			if ( !pointFound ) {
				if ( pointCheckRes ) {
					ds.Tables[ "Punkt" ].Rows.Add( newPointRow );
				} else {
					if ( pointWithErrorIndex != -1 ) {
						foundRows[ pointWithErrorIndex ][ "y" ] = xValue;
						foundRows[ pointWithErrorIndex ][ "z" ] = yValue;
					}
				}
				// Renumbering runs in every branch that didn't find a match, so the point's number
				// comes from its position in the sorted horizon.
				pointName = this.sortPointViewHorizon( horizonID , xValue );
			}
			// A point meaning is only generated when none was supplied. If generation fails,
			// pointName is reported as -1 even though the row may already have been added.
			if ( pointMeaningMulticonstruction == "" ) {
				if ( !this.createPointMeaningDataRow( pointName.ToString() , xValue , yValue , "Horizont_ID=" + horizonID , out pointMeaning , mainForm ) ) {
					pointName = -1;
				}
			}
		}

		/// <summary>
		/// Löscht den spezifizierten Punkt aus dem Datenset.
		/// </summary>
		/// <param name="actSelectedHorizonID">ID des Horizonten, in dem der zu löschende Punkt enthalten ist.</param>
		/// <param name="pointMeaning">aktuelle Punktbedeutung des Punktes.</param>
		/// <param name="xPos">aktuelle x-Wert des Punktes.</param>
		/// <param name="yPos">aktuelle y-Wert des Punktes.</param>
		public void deletePointFromDataSet(string actSelectedHorizonID, string pointMeaning, string xPos, string yPos) {
			//Suche den Punkt über die Punktbedeutung, falls kein Punkt gefunden wird über den x-Wert suchen
			int pointName = 0;

			//Lösche den entsprechenden Punkt(e) im Dataset
			DataRow[] foundPoints1 = ds.Tables[ "Punkt" ].Select( "Horizont_ID='" + actSelectedHorizonID + "' AND Punktbedeutung='" + pointMeaning + "'" );
			if ( foundPoints1.Length == 0 ) {
				foundPoints1 = ds.Tables[ "Punkt" ].Select( "Horizont_ID='" + actSelectedHorizonID + "' AND x='" + xPos + "'" );
			}

			if ( foundPoints1.Length != 0 ) {
				ds.Tables[ "Punkt" ].Rows.Remove( foundPoints1[ 0 ] );
			}
			// This list is taken after the removal, so it holds the remaining points only.
			DataRow[] foundPoints2 = ds.Tables[ "Punkt" ].Select( "Horizont_ID='" + actSelectedHorizonID + "'" );
			//Die Zeilen mit den neuen aufsteigend sortierten Punktnummern updaten
			pointName = 1;
			// The remaining points are renumbered 1, 2, 3… in Select order with no gaps.
			for ( int i = 0 ; i < foundPoints2.Length ; i++ ) {
				foundPoints2[ i ][ "Punktnummer" ] = pointName.ToString();
				pointName++;
			}
		}

		/// <summary>
		/// Setzt den spezifizierten Datentyp (z.B. Flächen, GE-Positionen, usw.) der spezifizierten Achse zurück.
		/// </summary>
		/// <param name="axisID">ID der Achse, dessen Datentyp gelöscht werden soll.</param>
		/// <param name="dataTable">(Interner) Datentyp des zu löschenden Datentyps.</param>
		/// <param name="dataTableIDColumn">(Intern) Verknüpfungsspalte mit der Achse.</param>
		public void resetDataTypeInAxis(string axisID, string dataTable, string dataTableIDColumn) {
			DataRow[] rowsToDelete;
			rowsToDelete = ds.Tables[ dataTable ].Select( dataTableIDColumn + "='" + axisID + "'" );
			// Delete only marks the rows as deleted, and they are dropped on AcceptChanges. Rows
			// that were added and never committed are removed at once.
			for ( int i = rowsToDelete.Length - 1 ; i >= 0 ; i-- ) {
				rowsToDelete[ i ].Delete();
			}
		}

		/// <summary>
		/// Löscht die FB-Position aus dem Datenset.
		/// </summary>
		/// <param name="fbPositionID">ID der FB-Position, welche gelöscht werden soll.</param>
		public bool deleteFBPositionFromDataSet(string fbPositionID) {
			bool returnValue;
			DataRow foundRow = ds.Tables[ "FB_Position" ].Rows.Find( fbPositionID );
			if ( foundRow != null ) {
				try {
					ds.Tables[ "FB_Position" ].Rows.Remove( foundRow );
					returnValue = true;
				} catch {
					returnValue = false;
				}
			} else {
				return false;
			}
			return returnValue;
		}

		/// <summary>
		/// Löscht die GE-Position aus dem Datenset.
		/// </summary>
		/// <param name="gePositionID">ID der GE-Position, welche gelöscht werden soll.</param>
		public bool deleteGEPositionFromDataSet(string gePositionID) {
			bool returnValue;
			DataRow foundRow = ds.Tables[ "GE_Position" ].Rows.Find( gePositionID );
			if ( foundRow != null ) {
				try {
					ds.Tables[ "GE_Position" ].Rows.Remove( foundRow );
					returnValue = true;
				} catch {
					returnValue = false;
				}
			} else {
				return false;
			}
			return returnValue;
		}

		/// <summary>
		/// fügt einem neuen Horizont der spezifizierten Station die übergebene Punktfolge ein. 
		/// </summary>
		/// <param name="actSelectedHorizonID">Horizont (ID), in dem neue Punkte hinzugefügt werden sollen.</param>
		/// <param name="newHorizonPoints">Punktfolge, welche eingefügt werden soll.</param>
		public void insertPointsToNewHorizonDataset(string actSelectedHorizonID , PointF[] newHorizonPoints) {
			//Punkte der newView in die Liste schreiben, wobei die Punkte noch nicht sortiert werden, sondern nach Index
			this.actualHorizonNamedGeoPointList = new List<SurfaceTool.namedGeopoint>();
			SurfaceTool.namedGeopoint tmpNamedGeoPoint;

			for ( int i = 0 ; i < newHorizonPoints.Length ; i++ ) {
				// The coordinates are rounded to three decimals, matching the "0.000" format used
				// for stations and points elsewhere.
				tmpNamedGeoPoint = new SurfaceTool.namedGeopoint( "" , Math.Round( newHorizonPoints[ i ].X , 3 ) , Math.Round( newHorizonPoints[ i ].Y , 3 ) , "" );
				this.actualHorizonNamedGeoPointList.Add( tmpNamedGeoPoint );
			}

			//Liste der Punkte aufsteigend sortieren
			this.actualHorizonNamedGeoPointList.Sort( SurfaceTool.namedGeopoint.CompareGeoPointXValues );

			//Bezeichnung (ausgehend von Plus-Punkten) zuweisen
			int plusPntCounter = 1;
			int sortedPntIndex;
			int nullPntIndex;
			int sortedIndexExact;
			int actSortedIndex;
			nullPntIndex = -1;

			for ( int j = 0 ; j < this.actualHorizonNamedGeoPointList.Count ; j++ ) {
				actSortedIndex = j + 1;
				// Punktnummer follows the sorted order and starts at 1.
				this.actualHorizonNamedGeoPointList[ j ].Punktname = actSortedIndex.ToString();
				//hat der Punkt den Y-Wert 0.0, so ist es der Achsanfangspunkt und kann direkt bezeichnet werden
				if ( this.actualHorizonNamedGeoPointList[ j ].Y == 0.0 ) {
					this.actualHorizonNamedGeoPointList[ j ].Punktbezeichnung = "AP";
					//merken wo der Nullpunkt ist
					nullPntIndex = j;
					//handelt es sich um einen Plus Punkt so wird er aufsteigend durchnummeriert
				} else if ( this.actualHorizonNamedGeoPointList[ j ].Y > 0.0 ) {
					// If there is no point exactly on the axis, the first plus point marks the
					// boundary for the minus numbering that follows. With an AP it stays at the
					// AP's index, so the minus points are counted relative to it.
					if ( nullPntIndex == -1 ) {
						nullPntIndex = j;
					}
					this.actualHorizonNamedGeoPointList[ j ].Punktbezeichnung = "PPu" + plusPntCounter.ToString();
					plusPntCounter++;
				}
			}

			//alle Minus Punkte absteigend durchnummerieren
			sortedPntIndex = 0;
			sortedIndexExact = 0;
			// Points before index nullPntIndex lie left of the axis and are numbered by distance
			// from it, counting down: with nullPntIndex = 3 the indexes 0, 1, 2 become MPu3, MPu2,
			// MPu1.
			for ( int i = 0 ; i < nullPntIndex ; i++ ) {
				//Abstand des Punktes zum Nullpunkt im sortierten Feld
				sortedIndexExact = nullPntIndex - i;
				sortedPntIndex = sortedIndexExact;
				this.actualHorizonNamedGeoPointList[ i ].Punktbezeichnung = "MPu" + sortedPntIndex.ToString();
			}
			//falls es keinen Null- oder Plus-Punkt gibt, werden alle Punkte als Minus Punkte bezeichnet
			if ( nullPntIndex == -1 ) {
				for ( int j = 0 ; j < this.actualHorizonNamedGeoPointList.Count ; j++ ) {
					sortedIndexExact = this.actualHorizonNamedGeoPointList.Count - j;
					sortedPntIndex = sortedIndexExact;
					this.actualHorizonNamedGeoPointList[ j ].Punktbezeichnung = "MPu" + sortedPntIndex.ToString();
				}
			}

			//nun können die bereits bezeichneten Punkte in das Dataset übertragen werden
			for ( int j = 0 ; j < this.actualHorizonNamedGeoPointList.Count ; j++ ) {
				tmpNamedGeoPoint = this.actualHorizonNamedGeoPointList[ j ];
				DataRow newPointRow = ds.Tables[ "Punkt" ].NewRow();
				newPointRow[ "ID" ] = this.getTableIDValue( ds.Tables[ "Punkt" ] , "ID" ).ToString();
				newPointRow[ "Punktnummer" ] = tmpNamedGeoPoint.Punktname;
				newPointRow[ "Punktbedeutung" ] = tmpNamedGeoPoint.Punktbezeichnung;
				newPointRow[ "y" ] = tmpNamedGeoPoint.Y;
				newPointRow[ "z" ] = tmpNamedGeoPoint.Z;
				newPointRow[ "Horizont_ID" ] = actSelectedHorizonID;
				ds.Tables[ "Punkt" ].Rows.Add( newPointRow );
			}
		}

	}
}
