// Stand-in for the global state of the host CAD program's wrapper: its CAD default layer and the
// project whose planning variants the host holds. Without a host CAD program the planning
// variant table is empty.
using System.Data;

namespace GarvotorComp
{
    public static class fs_GS
    {
        /// <summary>Layer "0", the layer every drawing of a CAD program has.</summary>
        public static string garvotor_CADDefaultLayerName => "0";

        public static garvotor_Projekt garvotor_PROJEKT { get; } = new garvotor_Projekt();
    }

    public class garvotor_Projekt
    {
        public garvotor_PlanungsVarianten get_planungsVarianten { get; } = new garvotor_PlanungsVarianten();
    }

    public class garvotor_PlanungsVarianten
    {
        public garvotor_PlanungsVariantenDB get_DB { get; } = new garvotor_PlanungsVariantenDB();

        /// <summary>The row as it is shown: a detached copy of the row.</summary>
        public DataRow CreateDisplayRow(DataRow row, string prefix)
        {
            DataRow displayRow = row.Table.NewRow();
            displayRow.ItemArray = row.ItemArray;
            return displayRow;
        }
    }

    public class garvotor_PlanungsVariantenDB
    {
        private readonly DataTable table = new DataTable("PlanungsVarianten");

        /// <summary>The rows that meet the criteria: without a host CAD program the table holds no rows.</summary>
        public DataRow[] Select(object criteria)
        {
            return table.Select();
        }

        public DataRow NewRow()
        {
            return table.NewRow();
        }
    }
}
