namespace solsaBex
{
    /// <summary>
    /// Marks objects whose graphic is refreshed by their own module, not by the tree walk.
    /// </summary>
    public interface garvotor_interface_RefreshGraphicCalledByModule
    {
    }
}
