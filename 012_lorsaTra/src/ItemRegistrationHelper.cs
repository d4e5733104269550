namespace lorsaTra
{
    /// <summary>
    /// Registers the program's own bar items (MyBarButtonItem) with the ribbon.
    /// </summary>
    public static class ItemRegistrationHelper
    {
        /// <summary>
        /// The ribbon of the DevExpress stand-in takes any BarItem subclass as it is and keeps no
        /// list of item kinds per paint style, so there is nothing to enter here.
        /// </summary>
        public static void RegisterCustomItems()
        {
        }
    }
}
