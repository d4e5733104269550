using System;
using System.Collections.Generic;

namespace zendaZa
{
    /// <summary>
    /// The graphic window's navigation menu: the command menu holds the objects desk, whose
    /// folder of saved macros is shown after a macro is saved. InvokeMenuChange tells the window
    /// (MenuChanged) which entry to open.
    /// </summary>
    public class graphicInterface
    {
        public static graphicInterface Instance { get; } = new graphicInterface();

        public Menu IMenu { get; } = new Menu();

        public class Menu
        {
            private readonly Dictionary<graphicCommand.menuModel, graphicObject> _menus = new Dictionary<graphicCommand.menuModel, graphicObject>();

            public event EventHandler<graphicObject> MenuChanged;

            public Menu()
            {
                var desk = new graphicNavigationButton { _Command = graphicCommand.menuModel.cmdDesk };
                desk.ChildObjects.Add(new graphicNavigationButton { _Command = graphicCommand.menuModel.cmdDesk, _ActiveGroup = "tools-objectdesk-macro-save" });
                var commands = new graphicNavigationButton { _Command = graphicCommand.menuModel.menuCommand };
                commands.ChildObjects.Add(desk);
                _menus[graphicCommand.menuModel.menuCommand] = commands;
            }

            /// <summary>
            /// The menu of a command, null for a command without one.
            /// </summary>
            public graphicObject GetSelectObject(graphicCommand.menuModel command)
            {
                return _menus.TryGetValue(command, out var menu) ? menu : null;
            }

            public void InvokeMenuChange(graphicObject entry)
            {
                MenuChanged?.Invoke(this, entry);
            }
        }
    }
}
