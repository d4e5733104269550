/*
 * Holds the texts as internal, read-only, expression-bodied properties, visible only inside their
 * own assembly. Every getter returns string.Empty. Because they are properties without setters, no
 * caller can assign a text, and each read runs the getter again.
 */
namespace braleVex.weldelinModule.Functions.devExpress
{
    /// <summary>
    /// Texts of the quick capture window. The resource table is not part of the project, so every
    /// text is empty.
    /// </summary>
    internal static class R
    {
        /// <summary>
        /// None of these takes arguments, so no text can carry a value; any number or name shown
        /// with them has to be joined in by the caller.
        /// </summary>
        internal static string DN => string.Empty;
        internal static string I950 => string.Empty;
        internal static string S242 => string.Empty;
        internal static string S_Error => string.Empty;
        internal static string S_NewNumberCapt => string.Empty;
        internal static string St_ActValueError => string.Empty;
        internal static string St_ActZLessPreview => string.Empty;
        internal static string St_C => string.Empty;
        internal static string St_CIsEpmty => string.Empty;
        internal static string St_CIsOk => string.Empty;
        internal static string St_CNot => string.Empty;
        internal static string St_CNumber => string.Empty;
        internal static string St_CPipe => string.Empty;
        internal static string St_CPipeType => string.Empty;
        internal static string St_CSelManhole => string.Empty;
        internal static string St_CSelNumber => string.Empty;
        internal static string St_CUserChange => string.Empty;
        internal static string St_DeckelTiefeThanBottom => string.Empty;
        internal static string St_DepthBOD => string.Empty;
        internal static string St_EnterZBottom => string.Empty;
        internal static string St_EnterZDeckel => string.Empty;
        internal static string St_ErrInitForm => string.Empty;
        internal static string St_Info => string.Empty;
        internal static string St_LetschooseHorizon => string.Empty;
        internal static string St_MustSel_EOS => string.Empty;
        internal static string St_SelBOD => string.Empty;
        internal static string St_SelGril => string.Empty;
        internal static string St_SelManhole => string.Empty;
        /// <summary>
        /// The lower-case members work exactly like the St_ ones and are read the same way.
        /// </summary>
        internal static string height => string.Empty;
        internal static string id => string.Empty;
        internal static string mName => string.Empty;
        internal static string manufacturer => string.Empty;
        internal static string material => string.Empty;
        internal static string oz => string.Empty;
        internal static string width => string.Empty;
        internal static string wst => string.Empty;
        internal static string wstK => string.Empty;
        internal static string wstS => string.Empty;
    }
}
