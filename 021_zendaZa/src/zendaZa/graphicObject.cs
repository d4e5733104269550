using System.Collections.Generic;

namespace zendaZa
{
    /// <summary>
    /// An entry of the graphic window's navigation menu, with the entries below it.
    /// </summary>
    public class graphicObject
    {
        public List<graphicObject> ChildObjects { get; } = new List<graphicObject>();
    }
}
