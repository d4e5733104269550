namespace elleRix.Geometry
{
    /// <summary>
    /// Prefix of a unit (IfcSIPrefix), None if the unit has none.
    /// </summary>
    public enum UnitPrefix
    {
        None,
        Kilo,
        Deci,
        Centi,
        Milli
    }
}
