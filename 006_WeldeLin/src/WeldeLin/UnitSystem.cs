namespace WeldeLin
{
    /// <summary>
    /// Maßsystem, nach dem Zeichenmaße (z.B. Schraffurmaße) bestimmt werden.
    /// </summary>
    public enum UnitSystem
    {
        Metric
    }
}
