using Teigha.DatabaseServices;
using Teigha.GraphicsInterface;

namespace telnoVex
{
    /// <summary>
    /// Draw context that entities without an own conversion are drawn into.
    /// </summary>
    public class DbDumper
    {
        public class WorldDrawDumper : WorldDraw
        {
            public WorldDrawDumper(Database database, int indent)
            {
            }
        }
    }
}
