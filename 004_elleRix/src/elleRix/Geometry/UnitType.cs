namespace elleRix.Geometry
{
    /// <summary>
    /// The physical property a unit measures (IfcUnitEnum).
    /// </summary>
    public enum UnitType
    {
        LengthUnit,
        AreaUnit,
        VolumeUnit,
        PlaneAngleUnit
    }
}
