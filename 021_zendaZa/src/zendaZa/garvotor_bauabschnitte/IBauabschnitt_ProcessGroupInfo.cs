namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Marks the information of a process group; named by the global alias in GlobalUsings.cs.
    /// </summary>
    public interface IBauabschnitt_ProcessGroupInfo
    {
    }
}
