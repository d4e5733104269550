namespace briraVik.Properties {
    /// <summary>
    /// Resource texts of the GM stationed areas, the easyDGM display modes and the easyOD point
    /// position. The texts are not part of the project, so every entry is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("briraVik.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string GMSideLine => ResourceManager.GetString("GMSideLine");

        internal static string GMSideLine2 => ResourceManager.GetString("GMSideLine2");

        internal static string Position_Modify => ResourceManager.GetString("Position_Modify");

        internal static string S_Caption_Warning => ResourceManager.GetString("S_Caption_Warning");

        internal static string S_ExistingAxisLine => ResourceManager.GetString("S_ExistingAxisLine");

        internal static string S_NewAxisLine => ResourceManager.GetString("S_NewAxisLine");

        internal static string briraVik_gmStationedArea_CheckStation_Die_Station_ => ResourceManager.GetString("briraVik_gmStationedArea_CheckStation_Die_Station_");

        internal static string briraVik_gmStationedArea_CheckStation_Mindestabstand_ => ResourceManager.GetString("briraVik_gmStationedArea_CheckStation_Mindestabstand_");

        internal static string briraVik_gmStationedArea_CheckStation__ist_bereits_vorhanden_ => ResourceManager.GetString("briraVik_gmStationedArea_CheckStation__ist_bereits_vorhanden_");

        internal static string briraVik_gmStationedArea_GetEdgeLineStations_ => ResourceManager.GetString("briraVik_gmStationedArea_GetEdgeLineStations_");

        internal static string briraVik_gmStationedArea_RemoveStation_Achtung => ResourceManager.GetString("briraVik_gmStationedArea_RemoveStation_Achtung");

        internal static string briraVik_gmStationedArea_RemoveStation_Achtung_ => ResourceManager.GetString("briraVik_gmStationedArea_RemoveStation_Achtung_");

        internal static string briraVik_gmStationedArea_RemoveStation_Die_Station_ => ResourceManager.GetString("briraVik_gmStationedArea_RemoveStation_Die_Station_");

        internal static string briraVik_gmStationedArea_RemoveStation_Wollen_Sie_die_Station_ => ResourceManager.GetString("briraVik_gmStationedArea_RemoveStation_Wollen_Sie_die_Station_");

        internal static string briraVik_gmStationedArea_RemoveStation__wirklich_entfernen_ => ResourceManager.GetString("briraVik_gmStationedArea_RemoveStation__wirklich_entfernen_");

        internal static string messageCanMoveStationByMouse => ResourceManager.GetString("messageCanMoveStationByMouse");

        internal static string messageLineOnBoundaryUpdated => ResourceManager.GetString("messageLineOnBoundaryUpdated");

        internal static string messageSelectLineOnBoundary => ResourceManager.GetString("messageSelectLineOnBoundary");

        internal static string messageSelectStationOnArea => ResourceManager.GetString("messageSelectStationOnArea");
    }
}
