namespace WeldeLin
{
    /// <summary>
    /// Aufzählungen der Zeichenroutinen.
    /// </summary>
    public static class garvotor_enum
    {
        /// <summary>
        /// Richtung, in die mehrfache Linien versetzt werden; ClosedX zeichnet Kreuze.
        /// </summary>
        public enum DrawMultipleLineOffsetDirection
        {
            X,
            Y,
            ClosedX
        }
    }
}
