namespace GraphicManager_EQPPLT
{
    /// <summary>
    /// Alignment numbers of GMGeomImage.Alignment (as the keys of a number pad: 4 left, 5 centre, 6 right).
    /// </summary>
    public static class GARVOTOR_TextAlignment
    {
        public const int CenterLeft = 4;
        public const int CenterCenter = 5;
        public const int CenterRight = 6;
    }
}
