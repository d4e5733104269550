namespace solsaBex
{
    /// <summary>
    /// Marks objects whose tree node is not shown.
    /// </summary>
    public interface garvotor_interface_node_invisible
    {
    }
}
