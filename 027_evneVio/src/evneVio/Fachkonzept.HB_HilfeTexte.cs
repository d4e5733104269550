namespace evneVio
{
    public partial class Fachkonzept
    {
        /// <summary>
        /// Message texts and default names of the building module.
        /// </summary>
        public static class HB_HilfeTexte
        {
            public const string HinweisBoxCaption = "Hinweis";
            public const string HBGruendungName = "Gründung";
            public const string MessageBoxGeschossversatzFoundationMissing = "Für den Geschossversatz fehlt die Gründung (Bodenplatte).";
        }
    }
}
