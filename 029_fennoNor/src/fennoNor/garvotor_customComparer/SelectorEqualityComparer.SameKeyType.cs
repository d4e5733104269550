/*
 * Same-type form of the comparer: passes the identity selector t => t to the base along with the
 * equality and hash delegates.
 */
namespace fennoNor.garvotor_customComparer
{
    public class SelectorEqualityComparer<T> : SelectorEqualityComparer<T, T>
    {
        public SelectorEqualityComparer(System.Func<T, T, bool> equals, System.Func<T, int> hashCode)
            : base(t => t, equals, hashCode)
        {
        }
    }
}
