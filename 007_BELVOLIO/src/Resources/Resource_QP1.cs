/*
 * Offers a fixed set of internal, read-only static text properties under numbered names. Each
 * getter returns string.Empty directly, with no field, cache, file or culture lookup behind it, so
 * every read gives the same result and nothing can change it at run time.
 */
namespace BELVOLIO.Resources
{
    /// <summary>
    /// Numbered texts of the forms. The resource table is not part of the project, so every text
    /// is empty.
    /// </summary>
    internal static class Resource_QP1
    {
        /// <summary>
        /// The numbers run with gaps (62, 208, then 223 to 234), and a new text needs its own
        /// getter written here.
        /// </summary>
        internal static string str62 { get { return string.Empty; } }
        internal static string str208 { get { return string.Empty; } }
        internal static string str223 { get { return string.Empty; } }
        internal static string str224 { get { return string.Empty; } }
        internal static string str225 { get { return string.Empty; } }
        internal static string str226 { get { return string.Empty; } }
        internal static string str227 { get { return string.Empty; } }
        internal static string str228 { get { return string.Empty; } }
        internal static string str229 { get { return string.Empty; } }
        internal static string str230 { get { return string.Empty; } }
        internal static string str231 { get { return string.Empty; } }
        internal static string str232 { get { return string.Empty; } }
        internal static string str233 { get { return string.Empty; } }
        internal static string str234 { get { return string.Empty; } }
    }
}
