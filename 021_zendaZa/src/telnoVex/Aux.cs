using Teigha.DatabaseServices;
using Teigha.GraphicsSystem;

namespace telnoVex
{
    /// <summary>
    /// Helpers that find the active viewport and view of a drawing.
    /// </summary>
    public static class Aux
    {
        public static ObjectId active_viewport_id(Database database)
        {
            return database.CurrentViewportTableRecordId;
        }

        public static View activeTopView(Database database, LayoutHelperDevice device)
        {
            return device.ActiveView;
        }
    }
}
