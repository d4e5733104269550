/*
 * Keeps a two-way map between object Guids and small ints, so saved tables can refer to objects by
 * number. IniSaveMapper starts empty maps, and IniLoadMapper refills them from a dtIntID table in
 * a loaded DataSet. GetIntFromGuid numbers new Guids as it meets them, and AppandSaveMapper writes
 * all pairs out as dtIntID so a later load can rebuild them.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace WeldeLin
{
	public static class TC_ID_Mapping
	{
		static Dictionary<int, Guid> idMapperToObj;
		static Dictionary<Guid, int> idMapperFromObj;

		public static string GetLoadQuery(Guid objID)
		{
			int intID = GetIntFromGuid(objID);
			// A -1 result means no mapper exists, so the query matches the Guid text in quotes
			// instead.
			if (intID > -1)
				return "SELECT * FROM dtWerte WHERE OWNID = " + intID.ToString() + ";";
			else
				return "SELECT * FROM dtWerte WHERE OWNID = '" + objID.ToString() + "';";
		}

		public static int GetIntFromGuid(Guid objID)
		{
			if (idMapperFromObj == null)	//TC-File
				return -1;
			if (idMapperFromObj.ContainsKey(objID))
				return idMapperFromObj[objID];
			else
			{
				// The new number is the current entry count plus one. With three entries, the next
				// Guid gets 4.
				int count = idMapperFromObj.Values.Count + 1;
				Add(objID, count);
				return count;
			}
		}

		public static Guid GetGuidFromInt(int refID)
		{
			Guid objID = Guid.Empty;
			// An unknown int yields Guid.Empty.
			if (idMapperToObj.ContainsKey(refID))
				objID = idMapperToObj[refID];
			return objID;
		}

		public static bool IniLoadMapper(DataSet dsLoad)
		{
			if(dsLoad == null)
				throw new ArgumentNullException("DataSet");

			// Without a dtIntID table the method returns false and leaves the maps as they were.
			if (dsLoad.Tables.IndexOf("dtIntID") > -1)
			{
				// The maps are reset before filling, so only the loaded pairs remain.
				IniSaveMapper();
				foreach (DataRow row in dsLoad.Tables["dtIntID"].Rows)
				{
					int intId = (int)row[0];
					Guid objID = (Guid)row[1];
					Add(intId, objID);
				}
			}
			else
				return false;
			return true;
		}

		private static void Add(Guid objID, int intId)
		{
			Add(intId, objID);
		}

		private static void Add(int intId, Guid objID)
		{
			// Both dictionaries change together to stay inverse. A repeated int or Guid makes
			// Dictionary.Add throw ArgumentException.
			idMapperToObj.Add(intId, objID);
			idMapperFromObj.Add(objID, intId);
		}

		public static void IniSaveMapper()
		{
			idMapperToObj = new Dictionary<int, Guid>();
			idMapperFromObj = new Dictionary<Guid, int>();
		}

		public static void AppandSaveMapper(DataSet dsSave)
		{
			if (dsSave == null)
				throw new ArgumentNullException("DataSet");

			DataTable dt = new DataTable("dtIntID");
			DataColumn column = dt.Columns.Add("intID", typeof(int));
			column = dt.Columns.Add("ObjID", typeof(Guid));

			DataRow row;
			foreach (KeyValuePair<Guid, int> keyValue in idMapperFromObj)
			{
				row = dt.NewRow();
				row[0] = keyValue.Value;
				row[1] = keyValue.Key;
				dt.Rows.Add(row);
			}
			dsSave.Tables.Add(dt);
		}
	}
}
