using System.Collections.Generic;
using System.Linq;
using lorlaZa;

namespace lorsaTra.easyBAP.NegativeCut
{
    /// <summary>
    /// Several drawables shown as one leaf of the viewer tree: drawing the leaf draws each of them.
    /// </summary>
    public sealed class GroupedDrawable : garvotor_interface_drawable
    {
        private readonly IReadOnlyList<garvotor_interface_drawable> _items;

        public GroupedDrawable(IEnumerable<garvotor_interface_drawable> items)
        {
            _items = items.ToList();
        }

        public bool drawObject(localDisplayList GL)
        {
            bool drawn = true;
            foreach (var item in _items)
            {
                drawn &= item.drawObject(GL);
            }
            return drawn;
        }
    }
}
