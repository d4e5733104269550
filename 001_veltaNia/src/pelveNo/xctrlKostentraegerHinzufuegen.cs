namespace pelveNo
{
    /// <summary>
    /// Name and colour of a new cost carrier; the same entry as for a new cost carrier group.
    /// </summary>
    public class xctrlKostentraegerHinzufuegen : xctrlKostentraegergruppeHinzufuegen
    {
    }
}
