namespace solsaBex
{
    /// <summary>
    /// Marks objects whose tree node shows no check box.
    /// </summary>
    public interface garvotor_interface_nocheckbox
    {
    }
}
