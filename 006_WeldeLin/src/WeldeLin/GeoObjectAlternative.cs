namespace WeldeLin
{
    /// <summary>
    /// Art und Nummer einer alternativen Darstellung eines Objekts beim CalleVia-Export.
    /// </summary>
    public class GeoObjectAlternative
    {
        public string Kind { get; }
        public int Index { get; }

        private GeoObjectAlternative(string kind, int index)
        {
            Kind = kind;
            Index = index;
        }

        public static GeoObjectAlternative Create(string kind, int index) => new GeoObjectAlternative(kind, index);
    }
}
