/*
 * Holds the single store of section profiles, keyed by each profile's _Description. It answers
 * which section a pipe belongs to, and it runs bulk operations across all sections: clearing soil
 * points, rebuilding horizon profiles and removing text rows. fillDataTables writes every section
 * into four DataTables, and createObjectsFromTables rebuilds sections from them. The tables are
 * linked by the sectionID column. Text row values use a composite key of section ID, "||" and the
 * text row's internal name. On load, pipes are resolved by name through
 * WeldeLin.Get().GetSewerSectionByName.
 */
using fennoNor;
using System;
using System.Collections.Generic;
using System.Data;
using solsaBex;
using solvino;

namespace WeldeLin
{
	public sealed class GARVOTOR_SectionList
	{
		// Appended to the names of eccentric manhole parts (rings, adjusting rings).
		public const string const_component_eccentricSuffix = " exzentrisch";

		#region singleton
		/// <summary>
		/// Created lazily by _Instance; the private constructor means this is the only instance
		/// that code outside the class can reach.
		/// </summary>
		private static GARVOTOR_SectionList instance;
		#endregion

		/// <summary>
		/// The key is the section's _Description at the moment it was added. delSection looks up
		/// the current _Description, so a section renamed after adding can no longer be removed
		/// through it.
		/// </summary>
		Dictionary<string, ISL_SectionProfile> dictOfSections = new Dictionary<string, ISL_SectionProfile>();

		private GARVOTOR_SectionList()
		{
		}

		#region getInstance
		/// <summary>
		/// The first read creates the instance, and every later read returns that same object
		/// together with its dictionary.
		/// </summary>
		public static GARVOTOR_SectionList _Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new GARVOTOR_SectionList();
				}
				return instance;
			}
		}
		#endregion

		/// <summary>
		/// With isOld, this clears each pipe's ListeProfilStation and sets the old ground level of
		/// both manholes to 0.0. Otherwise it clears only ListeProfilStationNeu and leaves manhole
		/// levels untouched.
		/// </summary>
		public void delAllSoilPoints(bool isOld)
		{
			if (isOld)
			{
				foreach (ISL_SectionProfile locProfile in dictOfSections.Values)
				{
					foreach (GarvotorHaltungProfile locH in locProfile._PipeSection)
					{
						locH.Sewer.ListeProfilStation.Clear();
						locH.Sewer.Manhole1.GroundLevelOld = 0.0;
						locH.Sewer.Manhole2.GroundLevelOld = 0.0;
					}
				}
			}
			else
			{
				foreach (ISL_SectionProfile locProfile in dictOfSections.Values)
				{
					foreach (GarvotorHaltungProfile locH in locProfile._PipeSection)
					{
						locH.Sewer.ListeProfilStationNeu.Clear();
					}
				}
			}
		}

		/// <summary>
		/// Passes the same arguments unchanged to clsHorizonTools.createHorizonProfiles, once for
		/// each stored section.
		/// </summary>
		public void refreshSoilHor(bool isManholeMove, bool isNewSoilElevation, isl_interface_dgmHorizon ActHorizon , isl_interface_dgmHorizon NewHorizon, bool _LevelOutHor , double _MaxDiff)
		{
			foreach (ISL_SectionProfile locSection in dictOfSections.Values)
			{
				clsHorizonTools.createHorizonProfiles(locSection, isManholeMove, isNewSoilElevation, ActHorizon , NewHorizon, _LevelOutHor, _MaxDiff);
			}
		}

		/// <summary>
		/// Returns the live dictionary rather than a copy, so adds or removes made through it
		/// change the store directly.
		/// </summary>
		public Dictionary<string, ISL_SectionProfile> _ListOfSections {
			get { return dictOfSections; }
		}

		public bool hasSections {
			get {
				if (dictOfSections.Count > 0) return true;
				else return false;
			}
		}

		public void clearSectionList()
		{
			dictOfSections.Clear();
		}

		/// <summary>
		/// valueType is used as the TextRows key; sections that lack that key are skipped without
		/// error.
		/// </summary>
		public void deleteRowByValueType(string valueType)
		{
			foreach (ISL_SectionProfile locSection in dictOfSections.Values)
			{
				if (locSection.TextRows.ContainsKey(valueType)) locSection.TextRows.Remove(valueType);
			}
		}

		/// <summary>
		/// Dictionary.Add throws on a duplicate description or a null key; the catch turns either
		/// case into a false return and leaves the dictionary unchanged.
		/// </summary>
		public bool addSection(ISL_SectionProfile locSection)
		{
			try 
			{
				dictOfSections.Add(locSection._Description, locSection);
			} 
			catch
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Returns false when no section is stored under this description; otherwise removes it and
		/// returns true.
		/// </summary>
		public bool delSection(ISL_SectionProfile locSection)
		{
			if (dictOfSections.ContainsKey(locSection._Description)) dictOfSections.Remove(locSection._Description);
			else return false;
			return true;
		}



		/// <summary>
		/// is pipe in a section?
		/// </summary>
		/// <param name="locH">the pipe</param>
		/// <returns>a section, null if not</returns>
		public ISL_SectionProfile isPipeInAnySection(GarvotorHaltung locH)
		{
			// Returns the first match in dictionary enumeration order; membership is tested by
			// pipe Nummer through isPipeInThisSection.
			foreach (ISL_SectionProfile locSection in dictOfSections.Values)
			{
				if (isPipeInThisSection(locSection, locH))return locSection;
			}
			return null;
		}

		/// <summary>
		/// picks a section and return the objekt if selected by the KanalEditor
		/// </summary>
		/// <returns>the section or null if not possible to pick</returns>
		public ISL_SectionProfile picSection()
		{
			// The selection is cast to GarvotorHaltung; the result is null when the picked pipe
			// belongs to no stored section.
			GarvotorHaltung locSewer = (GarvotorHaltung)WeldeLin.Get().SelectSingleObject(true, SewerObjetsFilterTypes.pipes);
			return getSectionOfPipe(locSewer);
		}

		/// <summary>
		/// Matches with Equals on the Sewer object itself, whereas isPipeInThisSection compares
		/// Nummer values.
		/// </summary>
		public ISL_SectionProfile getSectionOfPipe(GarvotorHaltung locH)
		{
			foreach (ISL_SectionProfile locSection in dictOfSections.Values)
			{
				foreach (GarvotorHaltungProfile locHP in locSection._PipeSection)
				{
					if (locHP.Sewer.Equals(locH)) return locSection;
				}
			}
			return null;
		}

		/// <summary>
		/// is the pipe in this section?
		/// </summary>
		/// <param name="s">the section</param>
		/// <param name="locH">the pipe</param>
		/// <returns></returns>
		public bool isPipeInThisSection(ISL_SectionProfile s, GarvotorHaltung locH)
		{
			// A match on Nummer is enough; station ranges in the profile play no part.
			foreach (GarvotorHaltungProfile p in s._PipeSection)
			{
				if (locH.Nummer.Equals(p.Sewer.Nummer))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// test, if all pipes are in sections
		/// </summary>
		/// <returns></returns>
		public bool areAllPipesInSections()
		{
			// Compares only totals. For example, three sections holding 2, 3 and 1 pipes give 6,
			// which returns true when dictPipes holds 6 pipes.
			int numOfPipesInSect = 0;
			foreach (ISL_SectionProfile s in dictOfSections.Values)
			{
				numOfPipesInSect = numOfPipesInSect + s._PipeSection.Count;
			}
			if (numOfPipesInSect == WeldeLin.Get().dictPipes.Count) return true;
			else return false;
		}

		/// <summary>
		/// For each pipe of locSection whose Nummer already appears in any stored section, this
		/// adds one error naming that section. If locSection is itself stored, all of its own pipes
		/// are reported against it.
		/// </summary>
		public void testEntrys(ISL_SectionProfile locSection)
		{
			foreach (ISL_SectionProfile s in dictOfSections.Values)
			{
				foreach (GarvotorHaltungProfile pLoc in s._PipeSection)
				{
					foreach (GarvotorHaltungProfile p in locSection._PipeSection)
					{
						if (p.Sewer.Nummer.Equals(pLoc.Sewer.Nummer))
						{
							GARVOTOR_errorList._Instance.addError("GARVOTOR_SectionList - testEntrys - Die Haltung " + p.Sewer.Nummer + " wurde im Abschnitt " + s._Description +" " +"gefunden.");
						}
					}
				}
			}
		}

		#region import/export from and to DataTable
		/// <summary>
		/// Expects the table layout that fillDataTables produces. Each section row becomes a
		/// profile, and then its pipes and text rows are attached before the profile is added.
		/// </summary>
		public void createObjectsFromTables(DataTable dtSections, DataTable dtPipeSectionList, DataTable dtTextRowSection, DataTable dtTextRowValues)
		{
			foreach (System.Data.DataRow row in dtSections.Rows)
			{
				ISL_SectionProfile locSection = new ISL_SectionProfile();
				locSection._Description = row["sectionID"].ToString();
				locSection._PlanHeader = row["planHeader"].ToString();
				// Double.Parse throws on empty or non-numeric cells, which stops the load;
				// sections added before that point stay in the store.
				locSection._Scale = Double.Parse(row["scale"].ToString());
				locSection._Higthfactor = Double.Parse(row["higthFactor"].ToString());
                locSection.BufferZone = Double.Parse(row["bufferZoneManholes"].ToString());


				// Single quotes are doubled for the Select filter expression, so a section ID A'1
				// becomes the filter sectionID = 'A''1'.
				foreach (DataRow r in dtPipeSectionList.Select("sectionID = '" + locSection._Description.Replace("'", "''") + "'"))
				{
					GarvotorHaltungProfile pipe = new GarvotorHaltungProfile();
					// Pipes are resolved by their stored Nummer through the sewer lookup;
					// firstStat and lastStat restore the pipe's station range within the profile.
					pipe.Sewer = WeldeLin.Get().GetSewerSectionByName(r["pipeID"].ToString());
					pipe._FirstStatInprofile = Double.Parse(r["firstStat"].ToString());
					pipe._LastStatInprofile = Double.Parse(r["lastStat"].ToString());
					locSection._PipeSection.Add(pipe);
				}

				// fillDataTables adds columns to the text row table only when some section has
				// text rows, so this check stops Select from failing on a table with no columns.
				if (dtTextRowSection != null && dtTextRowSection.Columns.Contains("sectionID"))
				{
					foreach (DataRow r in dtTextRowSection.Select("sectionID = '" + locSection._Description.Replace("'", "''") + "'"))
					{
						string  type = r["type"].ToString();
						// Only these four type strings are recognised; a row with any other type
						// is ignored.
						if (type == "Profil")
						{
							ELRILIN.garvotor_textRowProfile t = new ELRILIN.garvotor_textRowProfile();
							t._InternalName = r["name"].ToString();
							createTextRowProfileValues(dtTextRowValues, t, locSection._Description);
							locSection.addTextRow(t);
						}
						if (type == "TextAtStat")
						{
							ELRILIN.garvotor_textRowTextAtStat t = new ELRILIN.garvotor_textRowTextAtStat();
							t._InternalName = r["name"].ToString();
							createTextRowTextAtStatValues(dtTextRowValues, t, locSection._Description);
							locSection.addTextRow(t);
						}
						if (type == "TextBetweenStat")
						{
							ELRILIN.garvotor_textRowTextbetweenStations t = new ELRILIN.garvotor_textRowTextbetweenStations();
							t._InternalName = r["name"].ToString();
							createTextRowTextbetweenStationsValues(dtTextRowValues, t, locSection._Description);
							locSection.addTextRow(t);
						}
						if (type == "ValueAtStat")
						{
							ELRILIN.garvotor_textRowValueAtStat t = new ELRILIN.garvotor_textRowValueAtStat();
							t._InternalName = r["name"].ToString();
							createTextRowValueAtStatValues(dtTextRowValues, t, locSection._Description);
							locSection.addTextRow(t);
						}
					}
				}

				// Runs after all text rows are attached, so positions and properties are computed
				// over the complete set.
				locSection.updatePositionOftextRows();
				locSection.updateTextRowPropertys();
				// The return value is not checked; when two section rows share a sectionID, only
				// the first one is stored.
				bool ok = this.addSection(locSection);
			}
		}
		private void createTextRowProfileValues(DataTable dtTextRowValues, ELRILIN.garvotor_textRowProfile tR, string sectionID)
		{
			if (dtTextRowValues != null)
			{
				// Values are found by the composite key; section S1 with text row R1 matches rows
				// whose sectionID is S1||R1.
				foreach (DataRow r in dtTextRowValues.Select("sectionID = '" + (sectionID + "||" + tR._InternalName).Replace("'", "''") + "'"))
				{
					Double locStat;
					// A cell that fails to parse leaves locStat at 0, and the point is still
					// added.
					Double.TryParse(r["station"].ToString(), out locStat);

					Double locVal;
					Double.TryParse(r["val"].ToString(), out locVal);

					// The result of addProfilePoint is not checked, so a point it rejects is
					// skipped silently.
					bool ok = tR._Profile.addProfilePoint(locStat, locVal);
				}
			}	
		}
		private void createTextRowTextAtStatValues(DataTable dtTextRowValues, ELRILIN.garvotor_textRowTextAtStat tR, string sectionID)
		{
			if (dtTextRowValues != null)
			{
				foreach (DataRow r in dtTextRowValues.Select("sectionID = '" + (sectionID + "||" + tR._InternalName).Replace("'", "''") + "'"))
				{
					Double locStat;
					Double.TryParse(r["station"].ToString(), out locStat);

					tR.addObject(locStat, r["val2"].ToString());
				}
			}
		}
		private void createTextRowTextbetweenStationsValues(DataTable dtTextRowValues, ELRILIN.garvotor_textRowTextbetweenStations tR, string sectionID)
		{
			if (dtTextRowValues != null)
			{
				// Each row supplies a start station, an end station and a text; a cell that fails
				// to parse becomes 0.
				DataRow[] rows = dtTextRowValues.Select("sectionID = '" + (sectionID + "||" + tR._InternalName).Replace("'", "''") + "'");
				string s = "sectionID = '" + sectionID + "||" + tR._InternalName + "'";
				double sLoc;
				double eLoc;
				foreach (DataRow r in rows)
				{
					bool ok1 = double.TryParse(r["station"].ToString(), out sLoc);
					bool ok2 = double.TryParse(r["stationEnd"].ToString(), out eLoc);
					tR.addObject(sLoc, eLoc, r["val2"].ToString(),false);
				}
			}
		}
		private void createTextRowValueAtStatValues(DataTable dtTextRowValues, ELRILIN.garvotor_textRowValueAtStat tR, string sectionID)
		{
			if (dtTextRowValues != null)
			{
				foreach (DataRow r in dtTextRowValues.Select("sectionID = '" + (sectionID + "||" + tR._InternalName).Replace("'", "''") + "'"))
				{
					Double locStat;
					Double.TryParse(r["station"].ToString(), out locStat);

					Double locVal;
					Double.TryParse(r["val"].ToString(), out locVal);

					tR.addValue(locStat, locVal);
				}
			}
		}

		/// <summary>
		/// Every call replaces all four out tables with new ones. The section and pipe tables
		/// always get their columns, while the two text row tables get columns only once a section
		/// with text rows is reached.
		/// </summary>
		public void fillDataTables(out DataTable dtSections, out DataTable dtPipeSectionList, out DataTable dtTextRowSection, out DataTable dtTextRowValues)
		{
			dtPipeSectionList = new DataTable();
			dtSections = new DataTable();
			dtTextRowSection = new DataTable();
			dtTextRowValues = new DataTable();

			createSectTable(ref dtSections);
			createSectListTable(ref dtPipeSectionList);

			foreach (ISL_SectionProfile locSection in dictOfSections.Values)
			{
				DataRow row = dtSections.NewRow();
				row["sectionID"] = locSection._Description;
				row["planHeader"] = locSection._PlanHeader;
				row["scale"] = locSection._Scale;
				row["higthFactor"] = locSection._Higthfactor;
                row["bufferZoneManholes"] = locSection.BufferZone;
				dtSections.Rows.Add(row);
				foreach (GarvotorHaltungProfile HP in locSection._PipeSection)
				{
					// Pipe profiles without a Sewer are left out, since the pipe ID written here
					// is the sewer's Nummer.
					if (HP.Sewer != null)
					{
						DataRow row2 = dtPipeSectionList.NewRow();
						row2["sectionID"] = locSection._Description;
						row2["pipeID"] = HP.Sewer.Nummer;
						row2["firstStat"] = HP._FirstStatInprofile;
						row2["lastStat"] = HP._LastStatInprofile;
						dtPipeSectionList.Rows.Add(row2);
					}
				}
				if (locSection.TextRows.Count > 0)
				{
					// These calls repeat for every section that has text rows; the column-count
					// guard in each helper makes the repeats do nothing.
					createTextRowTable(ref dtTextRowSection);
					createTextRowValTable(ref dtTextRowValues);
					foreach (ELRILIN.garvotor_textRow tRow in locSection.TextRows.Values)
					{
						DataRow trRow = dtTextRowSection.NewRow();
						trRow["sectionID"] = locSection._Description;
						trRow["name"] = tRow._InternalName;
						// Independent if checks, not else-if. A row whose class matches none of
						// the four keeps an empty type cell, and createObjectsFromTables then
						// skips that row.
						if (tRow is ELRILIN.garvotor_textRowProfile)
						{
							trRow["type"] = "Profil";
							saveProfile((ELRILIN.garvotor_textRowProfile)tRow, locSection._Description, dtTextRowValues);
						}
						if (tRow is ELRILIN.garvotor_textRowTextAtStat)
						{
							trRow["type"] = "TextAtStat";
							saveTextAtStation((ELRILIN.garvotor_textRowTextAtStat)tRow, locSection._Description, dtTextRowValues);
						}
						if (tRow is ELRILIN.garvotor_textRowTextbetweenStations)
						{
							trRow["type"] = "TextBetweenStat";
							saveValBetweenStat((ELRILIN.garvotor_textRowTextbetweenStations)tRow, locSection._Description, dtTextRowValues);
						}
						if (tRow is ELRILIN.garvotor_textRowValueAtStat)
						{
							trRow["type"] = "ValueAtStat";
							saveValAtStation((ELRILIN.garvotor_textRowValueAtStat)tRow, locSection._Description, dtTextRowValues);
						}
						dtTextRowSection.Rows.Add(trRow);
					}
				}
			}
		}
		private void saveValBetweenStat(ELRILIN.garvotor_textRowTextbetweenStations tBs, string sectionID, DataTable dtTextRowValues)
		{
			foreach (ELRILIN.garvotor_segment s in tBs._ObjectList)
			{
				DataRow tRrow = dtTextRowValues.NewRow();
				// The key has the same form the loaders filter on: section ID, then "||", then the
				// row's internal name.
				tRrow["sectionID"] = sectionID + "||" + tBs._InternalName;
				tRrow["station"] = s._StartStation;
				tRrow["stationEnd"] = s._EndStation;
				tRrow["val2"] = s._Value;
				dtTextRowValues.Rows.Add(tRrow);
			}
		}
		private void saveProfile(ELRILIN.garvotor_textRowProfile tP, string sectionID, DataTable dtTextRowValues)
		{
			foreach (ELRILIN.garvotor_profilePoint pP in tP._Profile._PointList)
			{
				DataRow tRrow = dtTextRowValues.NewRow();
				tRrow["sectionID"] = sectionID + "||" + tP._InternalName;
				tRrow["station"] = pP.station;
				tRrow["val"] = pP.higth;
				dtTextRowValues.Rows.Add(tRrow);
			}
		}
		private void saveTextAtStation(ELRILIN.garvotor_textRowTextAtStat tTs, string sectionID, DataTable dtTextRowValues)
		{
			foreach (ELRILIN.garvotor_objectAtStation oAs in tTs._ObjectList)
			{
				DataRow tRrow = dtTextRowValues.NewRow();
				tRrow["sectionID"] = sectionID + "||" + tTs._InternalName;
				tRrow["station"] = oAs._Station;
				tRrow["val2"] = oAs._Name;
				dtTextRowValues.Rows.Add(tRrow);
			}
		}
		private void saveValAtStation(ELRILIN.garvotor_textRowValueAtStat tVs, string sectionID, DataTable dtTextRowValues)
		{
			foreach (ELRILIN.garvotor_ValueAtStaion vAs in tVs._ObjectList)
			{
				DataRow tRrow = dtTextRowValues.NewRow();
				tRrow["sectionID"] = sectionID + "||" + tVs._InternalName;
				tRrow["station"] = vAs.Station;
				tRrow["val"] = vAs.Val;
				dtTextRowValues.Rows.Add(tRrow);
			}
		}
		private void createSectTable(ref DataTable dtSections)
		{
			// An early return when columns already exist makes repeated calls on the same table
			// safe.
			if (dtSections.Columns.Count > 0) return;
			
			dtSections.TableName = "section";
			DataColumn dColDescription = dtSections.Columns.Add("sectionID", System.Type.GetType("System.String"));
			dtSections.Columns.Add("planHeader", System.Type.GetType("System.String"));
			DataColumn dColScale = dtSections.Columns.Add("scale", System.Type.GetType("System.Double"));
			DataColumn dColHigthFac = dtSections.Columns.Add("higthFactor", System.Type.GetType("System.Double"));
			dtSections.Columns.Add("bufferZoneManholes", System.Type.GetType("System.Double"));
		}
		private void createSectListTable(ref DataTable dtPipeSectionList)
		{
			if (dtPipeSectionList.Columns.Count > 0) return;
			
			dtPipeSectionList.TableName = "sectionList";
			DataColumn dColsectionid = dtPipeSectionList.Columns.Add("sectionID", System.Type.GetType("System.String"));
			DataColumn dColpipeID = dtPipeSectionList.Columns.Add("pipeID", System.Type.GetType("System.String"));
			dtPipeSectionList.Columns.Add("firstStat", System.Type.GetType("System.Double"));
			DataColumn dColLastStat = dtPipeSectionList.Columns.Add("lastStat", System.Type.GetType("System.Double"));
		}
		private void createTextRowTable(ref DataTable dtTextRowSection)
		{
			if (dtTextRowSection.Columns.Count > 0) return;
			
			dtTextRowSection.TableName = "textRows";
			DataColumn dColsecID = dtTextRowSection.Columns.Add("sectionID", System.Type.GetType("System.String"));
			DataColumn dColtype = dtTextRowSection.Columns.Add("type", System.Type.GetType("System.String"));
			DataColumn dColname = dtTextRowSection.Columns.Add("name", System.Type.GetType("System.String"));
		}
		private void createTextRowValTable(ref DataTable dtTextRowValues)
		{
			if (dtTextRowValues.Columns.Count > 0) return;
			
			// All four text row kinds share this table: val holds numbers, val2 holds text, and
			// stationEnd is filled only for between-station rows.
			dtTextRowValues.TableName = "textRowValues";
			dtTextRowValues.Columns.Add("sectionID", System.Type.GetType("System.String"));
			DataColumn dColStation = dtTextRowValues.Columns.Add("station", System.Type.GetType("System.Double"));
			dtTextRowValues.Columns.Add("stationEnd", System.Type.GetType("System.Double"));
			dtTextRowValues.Columns.Add("val", System.Type.GetType("System.Double"));
			DataColumn dColVal = dtTextRowValues.Columns.Add("val2", System.Type.GetType("System.String"));
		}
		#endregion
	}
}
