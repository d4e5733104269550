/*
 * Sets the field-name mappings that bind a DevExpress GanttControl to its task and dependency
 * data. SetMapping names the key, parent, text, date, duration and baseline fields and toggles
 * baseline display. SetDependencyMapping names the predecessor, successor, type and lag fields.
 * The mappings are only names, so the bound records must expose properties with exactly these
 * names.
 */
using System;
using DevExpress.XtraGantt;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;


namespace lorsaTra
{
    /// Die TC_GanttHelper-Klasse übernimmt die Mappings der Ganttkollektion 
    class TC_GanttHelper
    {
        // Feldnamen zum Setzen der Feldnamen der Bauabschnitte. 
        internal static readonly string DurationFieldName = "Duration";
        /// <summary>
        /// These are exposed as fields so that other code can address the same columns without
        /// repeating the literals.
        /// </summary>
        internal static readonly string StartDateFieldName = "Start";
        internal static readonly string ParentFieldName = "ParentGUID";

        /// Setzt das Mapping eines Gantt-Diagramms. 
        public static void SetMapping(GanttControl gantt, solsaBex.IGanttDataSourceEntry data,
                                                         bool showBaselines = false)
        {
            // The key together with ParentGUID lets the tree list build the task hierarchy.
            // Records whose ParentGUID matches another record's GUIDbauab become its children.
            gantt.TreeListMappings.KeyFieldName = "GUIDbauab";
            gantt.TreeListMappings.ParentFieldName = ParentFieldName;

            gantt.ChartMappings.TextFieldName = "SymbolName";

            gantt.ChartMappings.StartDateFieldName = StartDateFieldName;
            gantt.ChartMappings.FinishDateFieldName = "Finish";
            gantt.ChartMappings.DurationFieldName = DurationFieldName;

            gantt.ChartMappings.BaselineStartDateFieldName = "BaselineStart";
            gantt.ChartMappings.BaselineFinishDateFieldName = "BaselineFinish";

            // Baselines stay hidden unless the caller passes true.
            gantt.OptionsView.ShowBaselines = showBaselines;
        }

        public static void SetDependencyMapping(GanttControl gantt, solsaBex.IGanttDependencySourceEntry data)
        {
            gantt.DependencyMappings.PredecessorFieldName = "Predecessor";
            gantt.DependencyMappings.SuccessorFieldName = "Successor";
            gantt.DependencyMappings.TypeFieldName = "Type";
            gantt.DependencyMappings.LagFieldName = "Lag";
        }



    }
}
