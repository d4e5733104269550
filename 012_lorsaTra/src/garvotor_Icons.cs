/*
 * Holds icon file names, either as compile-time constants grouped by use or as read-only
 * properties of a lazily created Management singleton. The constants are copied into the calling
 * code at compile time, while the Management names are read at run time through _Instance.
 */
namespace lorsaTra
{
    /// <summary>
    /// Names of the program's icons, handed to garvotor_Imagemanagement.Management.GetImage.
    /// The icon files are not part of the project; the names follow the icons' own names.
    /// </summary>
    public static class garvotor_Icons
    {
        public static class Action
        {
            public const string Refresh = "Refresh.png";
        }

        public static class Calculation
        {
            public const string Calculator = "Calculator.png";
        }

        public static class Geometry
        {
            public const string Line = "Line.png";
        }

        public sealed class Management
        {
            private static Management _instance;

            /// <summary>
            /// Created on first access and reused afterwards; every property returns a fixed name,
            /// so the instance holds no other state.
            /// </summary>
            public static Management _Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        _instance = new Management();
                    }
                    return _instance;
                }
            }

            public string Icon_Close { get; } = "Close.png";
            public string Icon_ExportDXF { get; } = "ExportDXF.png";
            public string Icon_ProfileSection { get; } = "ProfileSection.png";
            public string Icon_ProfileSectionWizzard { get; } = "ProfileSectionWizzard.png";
            public string Icon_ProfileSectionedit { get; } = "ProfileSectionedit.png";
            public string Icon_Save { get; } = "Save.png";
            public string _Zoom_Extents { get; } = "Zoom_Extents.png";
        }
    }
}
