namespace zendaZa
{
    /// <summary>
    /// A button of the navigation menu: the command it stands for and the group of tools it opens.
    /// </summary>
    public class graphicNavigationButton : graphicObject
    {
        public graphicCommand.menuModel _Command;
        public string _ActiveGroup = "";
    }
}
