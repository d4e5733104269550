namespace elleRix.Geometry
{
    /// <summary>
    /// Name of a unit of measurement (IfcSIUnitName).
    /// </summary>
    public enum UnitName
    {
        Metre,
        SquareMetre,
        CubicMetre,
        Radian
    }
}
