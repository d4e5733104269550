// Stand-in for DevExpress (data-view area): asks the disabled-cell behaviors attached to a grid view or tree list whether a cell is disabled.
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;

namespace DevExpress.XtraGrid
{
    internal static class DisabledCells
    {
        /// <summary>The appearance of a disabled cell, or null when no behavior of the view disables it.</summary>
        internal static AppearanceObject Appearance(object view, object row, string fieldName, int recordId)
        {
            foreach (var b in BehaviorManager.GetBehaviors(view).OfType<DisabledCellBehavior>())
                if (b.IsCellDisabled(row, fieldName, recordId)) return b.Appearance;
            return null;
        }
    }
}
