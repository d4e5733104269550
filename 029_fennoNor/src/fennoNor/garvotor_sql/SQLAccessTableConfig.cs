/*
 * Constant names for a SQL schema with a group table and a point table under "main", plus their
 * columns and three index names, all fixed at compile time.
 */
namespace fennoNor.garvotor_sql
{
	internal static class SQLAccessTableConfig
	{
		internal const string TABLE_MAIN = "main";
		internal const string COLUMN_ROWID = "ROWID";

		internal const string TABLE_GROUPS = "PointSourceTestGroup";
		internal const string FULLNAME_TABLE_GROUPS = "\"" + TABLE_MAIN + "\".\"" + TABLE_GROUPS + "\"";
		internal const string COLUMN_ID_BINARY = "ID";
		internal const string COLUMN_BINARY = "complete";

		internal const string TABLE_POINTS = "PointSourceTestPoint";
		internal const string FULLNAME_TABLE_POINTS = "\"" + TABLE_MAIN + "\".\"" + TABLE_POINTS + "\"";
		internal const string COLUMN_GROUP_ID_BINARY = "GroupID";

		internal const string INDEX_GROUP = "GroupIndex";
		internal const string INDEX_POINT = "PointIndex";
		internal const string INDEX_POINT_GROUP = "PointGroupIndex";
	}
}
