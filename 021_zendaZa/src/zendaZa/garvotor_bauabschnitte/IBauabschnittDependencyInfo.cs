namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Marks a dependency between schedule items; named by the global alias in GlobalUsings.cs.
    /// </summary>
    public interface IBauabschnittDependencyInfo
    {
    }
}
