namespace quaveNia
{
    /// <summary>
    /// File filters of the open dialogs of the cross section editor.
    /// </summary>
    internal sealed class garvotor_FileDialogFilter
    {
        internal static readonly garvotor_FileDialogFilter RQProfileMakro = new garvotor_FileDialogFilter("Profilmakro(*.XML)|*.XML");
        internal static readonly garvotor_FileDialogFilter RQProfileOld = new garvotor_FileDialogFilter("Schnittstellendaten(*.XML)|*.XML");

        private garvotor_FileDialogFilter(string filterString)
        {
            FilterString = filterString;
        }

        internal string FilterString { get; }
    }
}
