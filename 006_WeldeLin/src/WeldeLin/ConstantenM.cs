namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class ConstantenM
    {
        public static class Bilder
        {
            public const string WarnCancel = "WarnCancel";
        }
        public static class CommandIcons
        {
            public const string add = "add";
            public const string delete = "delete";
            public const string edit = "edit";
            public const string select_station = "select_station";
            public const string left_panel_objects = "left_panel_objects";
            public const string left_panel_properties = "left_panel_properties";
        }
        public static class Commands
        {
            public const string mnuSave = "mnuSave";
        }
    }
}
