/*
 * Group-editing texts are read through one shared instance. Each property is computed on every
 * read and nothing is stored, so all callers always get the same values.
 */
namespace lorsaTra
{
    /// <summary>
    /// Texts of the group editing of the volume filter. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal class Localization
    {
        /// <summary>
        /// The instance is created once when the type is initialised; callers use it instead of
        /// constructing their own.
        /// </summary>
        internal static readonly Localization _Instance = new Localization();

        internal string GroupChildOptions => string.Empty;
        internal string GroupConvert => string.Empty;
        internal string GroupConvertToAutomaticGroup => string.Empty;
        internal string GroupConvertToManualGroup => string.Empty;
        internal string GroupConvertingToParent => string.Empty;
        internal string GroupConvertingToParentOption => string.Empty;
        internal string GroupConvertingToParentOption2 => string.Empty;
        internal string GroupCreateChild => string.Empty;
        internal string GroupDeleteHierarchically => string.Empty;
        internal string GroupDeleteHierarchicallyComplete => string.Empty;
        internal string GroupDeleteHierarchicallyRecursive => string.Empty;
        internal string GroupDirectoryOptions => string.Empty;
        internal string GroupDisableHierarchically => string.Empty;
        internal string GroupEnableHierarchically => string.Empty;
        internal string GroupFaultDetection => string.Empty;
        internal string GroupGroupEditOptions => string.Empty;
        internal string GroupRemoveEmptyChildren => string.Empty;
        internal string GroupResetCell => string.Empty;
        internal string GroupsResetAutoColumn => string.Empty;
    }
}
