namespace lorlaZa
{
    /// <summary>
    /// Scale of the plot being printed (1:n in X and Y); set by the print document and read by the
    /// title block when it fills in the scale fields.
    /// </summary>
    public static class PrintPreviewData
    {
        public static double MassstabValueX;
        public static double MassstabValueY;
    }
}
