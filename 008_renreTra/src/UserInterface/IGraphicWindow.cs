namespace renreTra.UserInterface
{
    /// <summary>
    /// Interface to a graphic window within the pont cloud system. It is used of the components of a dock panel to 
    /// register and unregister themself to the point cloud system.
    /// </summary>
    public interface IGraphicWindow
    {
        /// <summary>
        /// Pair with UnregisterWindow so the window stops receiving system calls.
        /// </summary>
        void RegisterWindow();

        void UnregisterWindow();
    }
}
