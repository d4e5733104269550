using System.Resources;

namespace lorsaTra
{
    /// <summary>
    /// Resource texts of the DGM ribbon ("resource.&lt;key&gt;"); the table is not part of the
    /// project, so every text is null; only the two items of a combo box, which refuses null, are here (empty).
    /// </summary>
    internal static class Module1
    {
        internal static readonly ResourceManager resMan = new ResourceManager("lorsaTra.Module1", typeof(Module1).Assembly);
    }
}
