// Stand-in for DevExpress: the enumerable helper of DevExpress.Utils.Extensions that the program calls.
using System.Collections.Generic;

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>The item as a sequence of one.</summary>
        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }
    }
}
