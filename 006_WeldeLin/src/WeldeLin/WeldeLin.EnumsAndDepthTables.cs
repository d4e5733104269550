/*
 * Keeps quantity formulas on manholes, pipes, connectors and connector end manholes linked to rows
 * of depth tables, and builds the pipe sequence of the current longitudinal profile. Formulas find
 * their row by matching depths within 0.002 m, and a Guid in the row's "ID" column records the
 * match. Rows get IDs from refreshDepthTable or, when first matched, from getRowID, so existing
 * IDs stay stable. findSection walks downstream from one manhole to another, and addPipeToSection
 * gives each pipe stations that continue from the previous pipe in CurrentProfile._PipeSection.
 * Static nested classes hold the objects being dragged and move and redraw them on each mouse
 * move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor;
using zendaZa;
using solvino;
using System.Data;
using System.Windows.Forms;
using gardeZo;
using System.Xml.Serialization;
using GeometrieManager;
using lorlaZa;
using solsaBex;
using torvaRel;
using fenreNo;

namespace WeldeLin
{
	public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase
	{
		public enum depthType
		{
			pit,
			cover,
			coverAndPit,
			fill,
			crit,
			dummy
		}
		public enum supportType
		{
			zehntel,
			fuenftel,
			dicke,
			liste,
			ba2,
			halb,
			staub
		}
		public enum coverType
		{
			liste,
			geometrie,
			pool,
			keine,
			standard,
			nurUmmantelung
		}
		public enum manHoleMoveMode
		{
			onePointOffsetManhole,
			onePointOffsetMiddle,
			onePointCenterManhole,
			onePointCenterMiddle,
			twoPoints
		}

		public enum garvotor_GefaelleEinheit
		{
			Prozent,
			Promille
		}
		public enum manholetexPos
		{
			no,
			vertikal,
			horizontal
		}
		public enum garvotor_Decision
		{
			nein,
			ja

		}
		/// <summary>
		/// Every manhole, pipe and connector is processed; a connector that has an end manhole is
		/// processed twice, once as Anschluss and once for that manhole as SchachtAnschluss, which
		/// can select a different depth column.
		/// </summary>
		void refreshOZLinkIDs()
		{
			foreach (GarvotorSchacht manhole in dictManholes.Values)
			{
				bool found = refreshOZLinkID(manhole, sewerObjectType.Schacht);
			}
			foreach (GarvotorHaltung pipe in dictPipes.Values)
			{
				refreshOZLinkID(pipe, sewerObjectType.Haltung);
			}
			foreach (GarvotorHausanschluss con in dictConnectors.Values)
			{
				bool found = refreshOZLinkID(con, sewerObjectType.Anschluss);
				if (con.endManhole != null)
				{
					found = refreshOZLinkID(con.endManhole, sewerObjectType.SchachtAnschluss);
				}
			}
		}
		/// <summary>
		/// Formulas with bisTiefe above 0.001 m are bound to a depth row; each one still lacking a
		/// row ID is looked up, reported if no row matches, and then removed by the second loop.
		/// Always returns false.
		/// </summary>
		bool refreshOZLinkID(weldelinObjekt kO, sewerObjectType sewerObjType)
		{
			foreach (garvotorOzLink item in kO.OzList)
			{
				// Formulas at depth 0.001 m or less are neither looked up nor removed.
				if (item.bisTiefe > 0.001)
				{
					// A formula that already has a row ID keeps it; the formulas after it are still linked.
					if (item.rowID != Guid.Empty)
					{
						continue;
					}
					DataTable soilTable = getSignificantDepthTable(item.typ, sewerObjType);
					item.rowID = getRowID(soilTable, item.bisTiefe, sewerObjType, item.typ);
					if (item.rowID == Guid.Empty)
					{
						GARVOTOR_errorList._Instance.addError("Mindestens eine Mengen-Formel des Objektes " + kO.ToString() +
							" vom Typ " + item.typ.ToString() + " hat eine gewählte Tiefe von " + item.bisTiefe.ToString() +
							" m, in der keine Zeile der \"Aushub\"-Tabelle zugeordnet werden kann.\n" +
							"Die Formel wurde von der Mengenermittlung gelöscht. Ihr letztes Ergebnis kann nicht angezeigt werden!");
					}
				}
			}
			// Runs backwards so that RemoveAt does not shift entries that have not been checked
			// yet; removal comes after the error pass, so the message is already written.
			for (int i = kO.OzList.Count - 1; i > -1; i--)
			{
				if (kO.OzList[i].bisTiefe > 0.001)
				{
					if (kO.OzList[i].rowID == Guid.Empty)
					{
						kO.OzList.RemoveAt(i);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The column is "Tiefe" except for connectors and connector manholes with Aushub or
		/// Aushub_Anschluss, which use "Tiefe von (m)"; for example Haltung with Verbau gives
		/// "Tiefe".
		/// </summary>
		public String getDepthColName(sewerObjectType sewerObjType, isl_mengenTypen mengentyp)
		{
			String depthName = "Tiefe";
			if (sewerObjType == sewerObjectType.Anschluss || sewerObjType == sewerObjectType.SchachtAnschluss)
			{
				switch (mengentyp)
				{
					case isl_mengenTypen.Aushub:
					case isl_mengenTypen.Aushub_Anschluss:
						depthName = "Tiefe von (m)";
						break;
				}
			}
			return depthName;
		}
		/// <summary>
		/// Gives IDs to the rows of the soil, cover and connector depth tables; the connector table
		/// is read through "Tiefe von (m)".
		/// </summary>
		void refreshDepthTables()
		{
			refreshDepthTable(dtSoilPositions, sewerObjectType.Haltung, isl_mengenTypen.Aushub);
			refreshDepthTable(dtCoverPositions, sewerObjectType.Haltung, isl_mengenTypen.Verbau);
			refreshDepthTable(dtConnectorDepth, sewerObjectType.Anschluss, isl_mengenTypen.Aushub_Anschluss);
		}

		/// <summary>
		/// Rows whose "ID" cell is empty or not a Guid get a new one, and existing IDs are kept so
		/// links already stored in formulas stay valid. Reading row[depthName] throws if the table
		/// lacks that column.
		/// </summary>
		void refreshDepthTable(DataTable tempTable, sewerObjectType sewerObjType, isl_mengenTypen massType)
		{
			Guid id = Guid.Empty;
			double depth;
			string depthName = getDepthColName(sewerObjType, massType);
			foreach (DataRow row in tempTable.Rows)
			{
				bool success = double.TryParse(row[depthName].ToString(), out depth);
				Guid.TryParse(row["ID"].ToString(), out id);
				if (id == Guid.Empty)
				{
					id = Guid.NewGuid();
					row["ID"] = id;
				}
			}
		}

		/// <summary>
		/// Returns the ID of the first row within 0.002 m of depth, creating and storing one if the
		/// row has none, so this lookup can change the table. Returns Guid.Empty when the depth
		/// column is absent or nothing matches.
		/// </summary>
		Guid getRowID(DataTable tempTable, double depth, sewerObjectType sewerObjType, isl_mengenTypen mengentyp)
		{
			Guid id = Guid.Empty;
			double depthRow;
			var depthColName = getDepthColName(sewerObjType, mengentyp);
			if (tempTable.Columns.IndexOf(depthColName) < 0)
			{
				return Guid.Empty;
			}
			foreach (DataRow row in tempTable.Rows)
			{
				// A cell that does not parse leaves depthRow at 0, so such a row acts as depth 0.
				bool success = double.TryParse(row[depthColName].ToString(), out depthRow);
				// For example 1.500 matches a row at 1.501 (difference 0.001) but not one at 1.503
				// (difference 0.003).
				if (Math.Abs(depth - depthRow) < 0.002)
				{
					Guid.TryParse(row["ID"].ToString(), out id);
					if (id == Guid.Empty)
					{
						id = Guid.NewGuid();
						row["ID"] = id;
					}
					break;
				}
			}
			return id;
		}

		/// <summary>
		/// Returns null for an unknown pavement name. The message appears only while
		/// ShowErrorMissingPavement is true, and it is cleared after the first message, so later
		/// misses are silent.
		/// </summary>
		public garvotor_interface_oberbauten3D_oberbau getPavmentByName(String name)
		{
			garvotor_interface_oberbauten3D_oberbau oberbau = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetPavementByName(name);
			if (oberbau == null)
			{
				if (ShowErrorMissingPavement)
				{
					garvotorMessageBox.ShowMessage("Der Oberbau" + name + " für einen Graben konnte nicht gefunden werden", "Fehlende Randbedingung", null);
					ShowErrorMissingPavement = false;
				}
			}
			return oberbau;
		}

		public void CalcKombiCutPoints()
		{
			foreach (GarvotorSchacht manhole in dictManholes.Values)
			{
				// Only Kombi manholes get axis cut points.
				if (manhole.entwaesserungsType == entwTypeList.Kombi)
				{
					manhole.CreateAxisCutPoints();
				}
			}
		}

		/// <summary>
		/// Auslesen der Bauwerksbreite und hinzufügen zur Haltung
		/// </summary>
		/// <param name="dtPitWidth"></param>
		/// <param name="locPipe"></param>
		void loadPitWidth(DataTable dtPitWidth, GarvotorHaltung locPipe)
		{
			// The pipe number is put into the filter expression without quotes, so it must form a
			// valid DataTable expression value. A pipe with no rows keeps its current pit list,
			// because createPitList is only reached when rows exist.
			DataRow[] rows = dtPitWidth.Select("Haltungsnummer = " + locPipe.Nummer + "");
			if (rows.Length == 0)
			{
				return;
			}
			double widthWork = 0;
			locPipe.createPitList();
			pitWidthStation thisStation = null;
			foreach (DataRow row in rows)
			{
				thisStation = new pitWidthStation("");
				thisStation.Decription = row["Beschreibung"].ToString();
				// Cells that fail to parse leave widthWork at 0, so a station, left width or right
				// width can silently become 0.
				bool success = double.TryParse(row["H-Station (m)"].ToString(), out widthWork);
				thisStation.Station = widthWork;
				success = double.TryParse(row["Breite links (m)"].ToString(), out widthWork);
				thisStation.LeftWidth = widthWork;
				success = double.TryParse(row["Breite rechts (m)"].ToString(), out widthWork);
				thisStation.RightWidth = widthWork;
				bool added = locPipe.ListOfPitWidth.addStation(thisStation);
			}
		}

		public DataTable getPositions(DataSet dsLoad)
		{
			// Copy() takes structure and data, so removing the Nummer and Haltung columns leaves
			// dsLoad unchanged.
			DataTable workTable = dsLoad.Tables["DepthData"].Copy();
			if (workTable.Columns.Contains("Nummer"))
			{
				workTable.Columns.Remove("Nummer");
			}
			if (workTable.Columns.Contains("Haltung"))
			{
				workTable.Columns.Remove("Haltung");
			}
			return workTable;
		}


		/// <summary>
		/// Adds counter identical fittings at the middle of the connector, for example counter 2
		/// and HaLaenge2D 6 m give two fittings at station 3; a counter of 0 or less adds none.
		/// </summary>
		void addBoegenFormOldData(GarvotorHausanschluss ha, int counter, String bezeichnung)
		{
			formstuecke thisFs;
			for (int i = 0; i < counter; i++)
			{
				thisFs = new formstuecke();
				thisFs.Bezeichnung = bezeichnung;
				thisFs.Durchmesser = ha.Durchmesser;
				thisFs.Station = ha.HaLaenge2D / 2;
				ha.FormstuckList.Add(thisFs);
			}
		}

		/// <summary>
		/// Fittings are added to all connectors first, so the later rows of dtFormstuecke, read
		/// from their first two columns, can assign positions to them.
		/// </summary>
		public void setFormstueckOZs()
		{
			foreach (GarvotorHausanschluss con in dictConnectors.Values)
			{
				addFormStuecke(con, true);
			}
			foreach (DataRow row in dtFormstuecke.Rows)
			{
				setOZtoFormstueck(row[0].ToString(), row[1].ToString());
			}
		}

		/// <summary>
		/// Clears the destination and copies only columns whose names exist in both tables;
		/// destination-only columns keep their defaults.
		/// </summary>
		private void copyTable(DataTable dtSource, DataTable dtDest)
		{
			dtDest.Clear();
			DataRow newRow;
			string w;
			foreach (DataRow dr in dtSource.Rows)
			{
				newRow = dtDest.NewRow();
				for (int i = 0; i < dtSource.Columns.Count; i++)
				{
					w = dtSource.Columns[i].ColumnName;
					if (dtDest.Columns.IndexOf(w) > -1)
					{
						newRow[w] = dr[w];
					}
				}
				dtDest.Rows.Add(newRow);
			}
		}

		/// <summary>
		/// Method to copy data from a datatable with pipes to another table in proper format
		/// </summary>
		/// <param name="dtSource"></param>
		/// <param name="dtDest"></param>
		/// 
		private void copyPipeTable(DataTable dtSource, DataTable dtDest)
		{
			dtDest.Clear();
			DataRow newRow;
			string w;
			int roundedPipes = 0;
			foreach (DataRow dr in dtSource.Rows)
			{
				if (dtSource.Columns.IndexOf("Durchmesser Neu (mm)") > -1)
				{
					if (dr["Durchmesser Neu (mm)"].ToString() == string.Empty)
					{
						roundedPipes++;
						continue;
					}
				}
				newRow = dtDest.NewRow();
				for (int i = 0; i < dtSource.Columns.Count; i++)
				{
					w = dtSource.Columns[i].ColumnName;
					if (w == "Schachtdeckeltyp")
					{
						// These three destination columns are written without checking that they
						// exist, so dtDest must contain them; the frame type is always set to the
						// same value.
						newRow["Deckeltyp"] = dr[w];
						newRow["Deckeltyp Deckel"] = dr[w];
						newRow["Deckeltyp Rahmen"] = "000 Rechteck";
					}
					else if (w == "Durchmesser Alt (mm)")
					{
						// The old diameter fills three destination columns that differ in
						// spelling, including the new-diameter column.
						newRow["Durchmesser Alt (mm)"] = dr[w];
						newRow["Durchmesser alt (mm)"] = dr[w];
						newRow["Durchmesser neu (mm)"] = dr[w];
					}
					else if (dtDest.Columns.IndexOf(w) > -1)
					{
						if (w == "Durchmesser (mm)" || w == "Durchmesser Neu (mm)")
						{
							// Rounds half away from zero, for example 149.5 becomes 150 and 150.4
							// becomes 150; double.Parse throws on an empty or non-numeric cell.
							int runde = (int)Math.Round(double.Parse(dr[w].ToString()), MidpointRounding.AwayFromZero);
							newRow[w] = runde;
						}
						else
						{
							newRow[w] = dr[w];
						}
					}
				}
				dtDest.Rows.Add(newRow);
			}
			if (roundedPipes > 0)
			{
				DialogResult dr1 = garvotorMessageBox.ShowMessage("Es wurden " + roundedPipes.ToString() + " Haltungen aus der Liste gelöscht, da die Haltungen zu kurz sind." +
					"Dies ist meist das Resultat einer Runde ", "Hinweis", default(IconTypes), null);
			}
		}


		/// <summary>
		/// Methode zum Hinzufügen einer Haltung zur aktuellen Lagebild
		/// </summary>
		/// <param name="locPipe"></param>
		public void addPipeToSection(GarvotorHaltung locPipe, bool createGeom = true)
		{
			// Stations are cumulative along the profile. The first pipe starts at 0 plus the
			// building length of a polygonal start manhole. A later pipe starts at the previous
			// pipe's last station plus the building length between the two pipes; for example a
			// previous end of 40.0, a building length of 1.2 and a pipe length of 25 give 41.2 to
			// 66.2.
			GarvotorHaltungProfile thisPipeProfile = new GarvotorHaltungProfile();
			if (createGeom)
			{
				bool success = locPipe.CreatePipeGeom();
			}
			thisPipeProfile.Sewer = locPipe;
			double buildingLength = 0;

			if (CurrentProfile._PipeSection.Count == 0)
			{
				if (locPipe.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
				{
					buildingLength = locPipe.getBuildingLentgh(true);
				}
				thisPipeProfile._FirstStatInprofile = 0.0d + buildingLength;
				thisPipeProfile._LastStatInprofile = thisPipeProfile.Sewer.Haltungslaenge + buildingLength;
			}
			else
			{
				if (locPipe.Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
				{
					buildingLength = locPipe.Manhole1.getBuildinglength(CurrentProfile._PipeSection[CurrentProfile._PipeSection.Count - 1].Sewer, locPipe);
				}
				thisPipeProfile._FirstStatInprofile = CurrentProfile._PipeSection[CurrentProfile._PipeSection.Count - 1]._LastStatInprofile + buildingLength;
				thisPipeProfile._LastStatInprofile = thisPipeProfile._FirstStatInprofile + thisPipeProfile.Sewer.Haltungslaenge;
			}
			CurrentProfile._PipeSection.Add(thisPipeProfile);
		}

		/// <summary>
		/// Methode zum löschen eines temporären Lageplans
		/// </summary>
		public void clearTempSTrang()
		{
			CurrentProfile._PipeSection.Clear();
		}

		/// <summary>
		/// Methode zum Suchen der Haltungen, die zwischen den beiden Punkten liegen
		/// </summary>
		/// <param name="startManhole"></param>
		/// <param name="endDrain"></param>
		/// <returns></returns>
		public bool findSection(GarvotorSchacht startManhole, GarvotorSchacht endDrain)
		{
			// Any earlier profile is discarded. A pipe shared by both manholes is accepted
			// directly, whichever end is which. Otherwise each outgoing pipe of the start manhole
			// is tried by walking downstream until a pipe ends at a manhole with endDrain's
			// number.
			CurrentProfile._PipeSection.Clear();
			GarvotorHaltung pipe = null;
			GarvotorHaltung firstPipe = null;
			GarvotorSchacht locManhole = null;
			List<GarvotorHaltung> connectedPipes = null;
			if (isOnlyOnePipe(startManhole, endDrain, out pipe))
			{
				addPipeToSection(pipe);
				return true;
			}
			string drainDirection = "Einzellinie";
			if (!isInFlowDirection)
			{
				drainDirection = "Fließrichtung umgekehrt";
			}
			string errorMessage = "";
			// Only pipes whose Manhole1 is the start manhole count as outgoing.
			connectedPipes = startManhole.ConnectedPipeList.Where(s => s.Manhole1.Equals(startManhole)).ToList();
			if (connectedPipes.Count == 0)
			{
				garvotorMessageBox.ShowMessage("Der ausgewähte Schacht ist kein Anfangsschacht in der Auswahl-Richtung " + drainDirection, "Hinweis", null);
				return false;
			}
			bool foundError = false;
			foreach (GarvotorHaltung item in connectedPipes)   //schauen, ob der Schacht im passenden Fließverlauof nur eine Leitung anbindet
			{
				firstPipe = pipe = item;
				foundError = false;
				while (pipe.Manhole2.Nummer != endDrain.Nummer)
				{
					locManhole = pipe.Manhole2;
					// A count above 1 means a branch and 0 leaves pipe null; either case rejects
					// this candidate.
					if (GetNextPipeByManhole(locManhole, out pipe) > 1)
					{
						foundError = true;
						errorMessage = string.Format("Der Schacht {0} ",
							locManhole) + "bindet mehr als eine Leitung an.";
						break;

					}
					if (pipe == null)
					{
						foundError = true;
						errorMessage = string.Format("Der Schacht {0} hat keine Ausgehende Leitung im Fließverlauf ",
							locManhole) + drainDirection;
						break;
					}
					try
					{
						locManhole = pipe.Manhole2;
					}
					catch { }
				}
				// The first candidate that completes without error is kept in firstPipe. If every
				// candidate fails, the message comes from the last one tried.
				if (!foundError)
				{
					break;
				}
			}
			if (foundError)
			{
				DialogResult dr = garvotorMessageBox.ShowMessage("Die ausgewählten Schächte sind durch kein durchgehendes Kanalband verbunden." +
					errorMessage, "Hinweis", null);
				return false;
			}
			
			// The walk is repeated for the chosen candidate, this time adding each pipe to the
			// profile in downstream order.
			pipe = firstPipe;
			locManhole = pipe.Manhole2;
			addPipeToSection(pipe);
			
			while (pipe.Manhole2.Nummer != endDrain.Nummer)
			{
				if (GetNextPipeByManhole(locManhole, out pipe) > 1)
				{
					DialogResult dr = garvotorMessageBox.ShowMessage(string.Format("Der Schacht {0} bindet mehr als eine Leitung an.",
						locManhole), "Pruefung Linienband", null);
					return false;
				}
				if (pipe != null)
				{
					addPipeToSection(pipe);
				}
				else
				{
					DialogResult dr = garvotorMessageBox.ShowMessage(string.Format("Der Schacht {0} ",
						locManhole) + "\nhat keine Ausgehende Leitung im Fließverlauf " + drainDirection, "Pruefung Linienband", null);
					return false;
				}
				try
				{
					locManhole = pipe.Manhole2;
				}
				catch { }
			}
			return true;
		}

		/// <summary>
		/// Methode um zu prüfen ob es zwischen den beiden Startschächten nur eine Leitung gibt
		/// </summary>
		/// <param name="drain1"></param>
		/// <param name="drain2"></param>
		/// <param name="hFound"></param>
		/// <returns></returns>
		bool isOnlyOnePipe(GarvotorSchacht drain1, GarvotorSchacht drain2, out GarvotorHaltung hFound)
		{
			// Compares every pipe of drain1 with every pipe of drain2 and returns the first one
			// that both share.
			hFound = null;
			foreach (GarvotorHaltung hal1 in drain1.ConnectedPipeList)
			{
				foreach (GarvotorHaltung hal2 in drain2.ConnectedPipeList)
				{
					if (hal1.Equals(hal2))
					{
						hFound = hal1;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Methode zur Auswahl der nächsten Haltung entsprechend der Fließrichtung
		/// </summary>
		/// <param name="manhole"></param>
		/// <param name="nextSewerSection"></param>
		/// <returns></returns>
		int GetNextPipeByManhole(GarvotorSchacht manhole, out GarvotorHaltung nextSewerSection)
		{
			// Counts the pipes that start at manhole; when there are several, nextSewerSection
			// holds the last one found.
			int counter = 0;
			nextSewerSection = null;
			foreach (GarvotorHaltung hal in manhole.ConnectedPipeList)
			{
				if (hal.Manhole1.Equals(manhole))
				{
					nextSewerSection = hal;
					counter++;
				}
			}
			return counter;
		}

		DisplayOption GetDisplayOptionFromTable(DataTable table, string columnName)
		{
			// Reads only the first row, so the table must have at least one row.
			return GetDisplayOptionFromText(table.Rows[0][columnName].ToString());
		}

		garvotor_GefaelleEinheit GetSlopeUnitFromTable(DataTable table, string columString)
		{
			return GetSlopeUnitFromText(table.Rows[0][columString].ToString());
		}

		/// <summary>
		/// Static fields must be set before dragging starts. Unless stopDragging is set, the shaft
		/// centre, cover centre and standard shaft centre follow the cursor. The manhole is redrawn
		/// on every move, and while counter is above 0 myPipe is rebuilt and drawn too, so myPipe
		/// must then be set.
		/// </summary>
		public class DrawDragManhole
		{
			public static GarvotorSchacht myManhole;
			public static GarvotorHaltung myPipe;
			public static int counter = 0;
			public static bool stopDragging = false;
			public static void MouseMove(lorlaZa.graphicInteractiveContext.DraggingData dragging)
			{
				if (!stopDragging)
				{
					dragging.DGL.AddAdaptiveModes(false, false);
					((GeoPoint)myManhole.Schachtmitte).X = dragging.World.X;
					((GeoPoint)myManhole.Schachtmitte).Y = dragging.World.Y;
					((GeoPoint)myManhole.Deckelmitte).X = dragging.World.X;
					((GeoPoint)myManhole.Deckelmitte).Y = dragging.World.Y;
					myManhole.StandardShaft.CenterShaft.X = dragging.World.X;
					myManhole.StandardShaft.CenterShaft.Y = dragging.World.Y;
				}
				WeldeLin.Get().drawStandardManhole(dragging.DGL, myManhole, false, true);
				if (counter > 0)
				{
					bool success = myPipe.CreatePipeGeom();
					WeldeLin.Get().drawStandardPipe(dragging.DGL, myPipe, false, false);
				}
			}
		}
		/// <summary>
		/// Draws myConnector's text at the cursor on each move; isEnd is not read here.
		/// </summary>
		private class DrawDragConnText
		{
			public static GarvotorHausanschluss myConnector;
			public static bool isEnd;

			public static void MouseMove(lorlaZa.graphicInteractiveContext.DraggingData dragging)
			{
				dragging.DGL.AddAdaptiveModes(false, false);
				WeldeLin.Get().drawManualConnectorText(dragging.DGL, myConnector, dragging.World.X, dragging.World.Y);
			}
		}

		/// <summary>
		/// Moves the connector's end point to the cursor and redraws it on each move.
		/// </summary>
		private class DrawDraggingConnector
		{
			public static GarvotorHausanschluss myConnector;
			public static void MouseMove(lorlaZa.graphicInteractiveContext.DraggingData dragging)
			{
				((GeoPoint)myConnector.EndPoint).X = dragging.World.X;
				((GeoPoint)myConnector.EndPoint).Y = dragging.World.Y;
				WeldeLin.Get().drawConnctor(dragging.DGL, myConnector, false, true);
			}
		}
	}
}
