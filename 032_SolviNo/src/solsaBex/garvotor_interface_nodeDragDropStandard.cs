namespace solsaBex
{
    /// <summary>
    /// Marks objects whose tree node uses the standard drag and drop.
    /// </summary>
    public interface garvotor_interface_nodeDragDropStandard
    {
    }
}
