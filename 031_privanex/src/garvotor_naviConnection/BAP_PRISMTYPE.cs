namespace garvotor_naviConnection
{
    /// <summary>
    /// Prism type set on the total station.
    /// </summary>
    public enum BAP_PRISMTYPE
    {
        BAP_USER1
    }
}
