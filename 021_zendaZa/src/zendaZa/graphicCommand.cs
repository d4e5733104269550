namespace zendaZa
{
    /// <summary>
    /// Commands of the graphic window's navigation menu.
    /// </summary>
    public static class graphicCommand
    {
        public enum menuModel
        {
            /// <summary>
            /// The command menu itself.
            /// </summary>
            menuCommand,
            /// <summary>
            /// The objects desk.
            /// </summary>
            cmdDesk
        }
    }
}
