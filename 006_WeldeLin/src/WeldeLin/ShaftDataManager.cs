/*
 * Converts the entry shafts of all manholes to and from one DataTable, as used when a file is
 * saved and loaded. FillDataTables walks the manhole dictionary and writes one row per shaft,
 * replacing each Guid with a small int from TC_ID_Mapping. LoadData turns those rows back into
 * EntryShaft objects in a static list, mapping the ints back to Guids. SetManholeShafts then hands
 * each manhole the shafts whose parent Guid matches its own, so it only finds shafts after
 * LoadData has filled the list. The ID mapper has to be set up first so the ints resolve to Guids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GeometrieManager;
using solvino;
using zendaZa;
using System.Windows.Forms;

namespace WeldeLin
{
	public static class ShaftDataManager
	{
		public const string SHAFT_TABLENAME = "dtEntryShafts";
		public const string COLUMN_MANHOLEID = "ManholeID";
		public const string COLUMN_ISSTANDARD = "IsStandard";
		public const string COLUMN_OWNID = "OwnID";
		public const string COLUMN_DESCRIPTION = "Description";
		public const string COLUMN_UPPERDIAMETER = "UpperDiameter";
		public const string COLUMN_LOWERDIAMETER = "LowerDiameter";
		public const string COLUMN_CENTERCOVERX = "CenterCoverX";
		public const string COLUMN_CENTERCOVERY = "CenterCoverY";
		public const string COLUMN_CENTERCOVERZ = "CenterCoverZ";
		public const string COLUMN_CENTERSHAFTX = "CenterShaftX";
		public const string COLUMN_CENTERSHAFTY = "CenterShaftY";
		public const string COLUMN_PARTS = "Parts";

		/// <summary>
		/// Holds the shafts from the most recent LoadData until SetManholeShafts distributes them.
		/// </summary>
		private static List<EntryShaft> entryShafts = new List<EntryShaft>();

		public static void FillDataTables(out DataTable dtEntryShafts)
		{
			dtEntryShafts = CreateTable();
			foreach (KeyValuePair<string, GarvotorSchacht> keyValue in WeldeLin.Get().dictManholes)
			{
				GarvotorSchacht manhole = keyValue.Value;
				// Manholes of the fiktiv type get no rows at all, not even for their standard
				// shaft.
				if (manhole.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					//save standard shaft
					SaveData(dtEntryShafts, manhole.StandardShaft, manhole._ObjectID, true);

					foreach (EntryShaft entryShaft in manhole.EntryShafts)
						SaveData(dtEntryShafts, entryShaft, manhole._ObjectID, false);
				}
			}
		}

		private static void SaveData(DataTable dtEntryShafts, EntryShaft shaft, Guid parentID, bool isStandard)
		{
			DataRow dr = dtEntryShafts.NewRow();
			// Before the mapper is initialised every Guid becomes -1. After that, a Guid seen for
			// the first time is given the next free number.
			dr[COLUMN_MANHOLEID] = TC_ID_Mapping.GetIntFromGuid(parentID);
			dr[COLUMN_ISSTANDARD] = isStandard;
			dr[COLUMN_OWNID] = TC_ID_Mapping.GetIntFromGuid(shaft.Id);
			dr[COLUMN_DESCRIPTION] = shaft.Description;
			dr[COLUMN_UPPERDIAMETER] = shaft.UpperDiameter;
			dr[COLUMN_LOWERDIAMETER] = shaft.LowerDiameter;
			dr[COLUMN_CENTERCOVERX] = shaft.CenterCover.X;
			dr[COLUMN_CENTERCOVERY] = shaft.CenterCover.Y;
			dr[COLUMN_CENTERCOVERZ] = shaft.CenterCover.Z;
			dr[COLUMN_CENTERSHAFTX] = shaft.CenterShaft.X;
			dr[COLUMN_CENTERSHAFTY] = shaft.CenterShaft.Y;
			dtEntryShafts.Rows.Add(dr);
		}

		private static DataTable CreateTable()
		{
			DataTable dtEntryShafts = new DataTable();
			dtEntryShafts.TableName = SHAFT_TABLENAME;
			dtEntryShafts.Columns.Add(COLUMN_MANHOLEID, typeof(int));
			dtEntryShafts.Columns.Add(COLUMN_ISSTANDARD, typeof(bool));
			dtEntryShafts.Columns.Add(COLUMN_OWNID, typeof(int));
			dtEntryShafts.Columns.Add(COLUMN_DESCRIPTION, typeof(string));
			dtEntryShafts.Columns.Add(COLUMN_UPPERDIAMETER, typeof(double));
			dtEntryShafts.Columns.Add(COLUMN_LOWERDIAMETER, typeof(double));
			dtEntryShafts.Columns.Add(COLUMN_CENTERCOVERX, typeof(double));
			dtEntryShafts.Columns.Add(COLUMN_CENTERCOVERY, typeof(double));
			dtEntryShafts.Columns.Add(COLUMN_CENTERCOVERZ, typeof(double));
			dtEntryShafts.Columns.Add(COLUMN_CENTERSHAFTX, typeof(double));
			dtEntryShafts.Columns.Add(COLUMN_CENTERSHAFTY, typeof(double));
			return dtEntryShafts;
		}

		public static void LoadData(DataTable dtEntryShafts, int kdbVersionFile)
		{
			entryShafts.Clear();
			foreach (DataRow row in dtEntryShafts.Rows)
			{
				bool isStandard;
				// A failed parse leaves the default: false for the flag and 0 for the ID. A refID
				// of 0 maps to Guid.Empty unless 0 is in the mapper.
				Boolean.TryParse(row[COLUMN_ISSTANDARD].ToString(), out isStandard);
				int refID;
				Int32.TryParse(row[COLUMN_MANHOLEID].ToString(), out refID);
				Guid parentId = TC_ID_Mapping.GetGuidFromInt(refID);
				Guid shaftId;
				// Files with a version below 913 do not use the OwnID column, so every shaft from
				// them gets a fresh random Guid.
				if (kdbVersionFile < 913)
				{
					shaftId = System.Guid.NewGuid();
				}
				else
				{
					// refID is reused here, now holding OwnID instead of the manhole ID.
					if (Int32.TryParse(row[COLUMN_OWNID].ToString(), out refID))
						shaftId = TC_ID_Mapping.GetGuidFromInt(refID);
					else
					{
						shaftId = System.Guid.NewGuid();
						GARVOTOR_errorList._Instance.addError(string.Format("Der Schacht konnte dem Bauwerk {0} nicht zugewiesen werden", parentId));
					}
				}
				double upperDiameter;
				// An unparsable value becomes 0. A DBNull value gives an empty string, so it also
				// becomes 0.
				Double.TryParse(row[COLUMN_UPPERDIAMETER].ToString(), out upperDiameter);
				double lowerDiameter;
				Double.TryParse(row[COLUMN_LOWERDIAMETER].ToString(), out lowerDiameter);
				double xCenterCover;
				Double.TryParse(row[COLUMN_CENTERCOVERX].ToString(), out xCenterCover);
				double yCenterCover;
				Double.TryParse(row[COLUMN_CENTERCOVERY].ToString(), out yCenterCover);
				double zCenterCover;
				Double.TryParse(row[COLUMN_CENTERCOVERZ].ToString(), out zCenterCover);
				double xCenterShaft;
				Double.TryParse(row[COLUMN_CENTERSHAFTX].ToString(), out xCenterShaft);
				double yCenterShaft;
				Double.TryParse(row[COLUMN_CENTERSHAFTY].ToString(), out yCenterShaft);
				GeoPoint3D centerCover = new GeoPoint3D(xCenterCover, yCenterCover, zCenterCover);
				GeoPoint centerShaft = new GeoPoint(xCenterShaft, yCenterShaft);
				EntryShaft entryShaft = new EntryShaft(parentId, shaftId, row[COLUMN_DESCRIPTION].ToString(), upperDiameter, lowerDiameter, centerCover, centerShaft);
				entryShaft.IsStandard = isStandard;
				// The list is cleared at the start of each load, so only this table's shafts
				// remain.
				entryShafts.Add(entryShaft);
			}
		}

		public static void SetManholeShafts(GarvotorSchacht manhole)
		{
			// Shafts are matched by parent Guid. A shaft whose manhole ID did not resolve has
			// Guid.Empty and matches only a manhole with that ID. If several matching rows are
			// flagged standard, the last one in list order is kept.
			foreach (EntryShaft shaft in entryShafts.Where(s => s.ParentId.Equals(manhole.GetID().GetGUID())).ToList())
			{
				if (shaft.IsStandard)
					manhole.StandardShaft = shaft;
				else
					manhole.AddEntryShaft(shaft);
			}
		}
	}
}
