namespace garvotor_Imagemanagement
{
    /// <summary>
    /// Names of the icons given to the icon service (Management.GetImage) and to the tree nodes.
    /// </summary>
    public static class IconNames
    {
        public const string _world = "_world";
        public const string _icon_ruler_pen = "_icon_ruler_pen";
        public const string _icon_verticalVolume = "_icon_verticalVolume";
        public const string CheckAll = "CheckAll";
        public const string CheckNone = "CheckNone";
        public const string CheckInvert = "CheckInvert";
        public const string ok = "ok";
        public const string failed = "failed";
        public const string apply = "apply";
        public const string cancel = "cancel";
    }
}
