/*
 * Keeps shared icon names as string constants, each value spelling its own constant name, so every
 * caller passes the same text.
 */
namespace garvotor_Imagemanagement
{
    /// <summary>
    /// Names of icons that are asked for in several places.
    /// </summary>
    public static class ImageRegistry
    {
        /// <summary>
        /// A const is compiled into each calling assembly, so a changed value takes effect only
        /// after those callers are rebuilt.
        /// </summary>
        public const string Add = "Add";
        public const string Apply = "Apply";
        public const string AssignVoParams = "AssignVoParams";
        /// <summary>
        /// Size suffixes stay in the text only; Management.GetImage takes its size from its width
        /// and height arguments.
        /// </summary>
        public const string BidItem16x16 = "BidItem16x16";
        public const string Category_16x16 = "Category_16x16";
        public const string Clear = "Clear";
        public const string EditProfile_16x16 = "EditProfile_16x16";
        public const string Geometry = "Geometry";
        public const string Hide = "Hide";
        public const string InterpolateZero = "InterpolateZero";
        public const string MoveVertical = "MoveVertical";
        public const string Options_32 = "Options_32";
        public const string Remove_16x16 = "Remove_16x16";
        public const string Search = "Search";
        public const string SelectStation = "SelectStation";
        public const string Trash = "Trash";
        public const string TreeView_16x16 = "TreeView_16x16";
        public const string TriangleEditor = "TriangleEditor";
    }
}
