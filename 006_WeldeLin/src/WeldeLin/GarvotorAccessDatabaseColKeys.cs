/*
 * Provides one static DataColumn instance per column, created once when the class is first
 * initialised and shared by every caller.
 */
using System.Data;

namespace WeldeLin
{
    /// <summary>
    /// Columns of the shoring station table; each column is named after its member.
    /// </summary>
    public static class GarvotorAccessDatabaseColKeys
    {
        /// <summary>
        /// A DataColumn can belong to only one DataTable at a time, so adding one of these shared
        /// instances to a second table throws an ArgumentException.
        /// </summary>
        public static readonly DataColumn DescriptionColumn = new DataColumn("DescriptionColumn");
        public static readonly DataColumn HaltungKey = new DataColumn("HaltungKey");
        public static readonly DataColumn LeftColumn = new DataColumn("LeftColumn");
        public static readonly DataColumn OZColumn = new DataColumn("OZColumn");
        public static readonly DataColumn RightColumn = new DataColumn("RightColumn");
        public static readonly DataColumn StationColumn = new DataColumn("StationColumn");
        public static readonly DataColumn ThicknessColumn = new DataColumn("ThicknessColumn");
    }
}
