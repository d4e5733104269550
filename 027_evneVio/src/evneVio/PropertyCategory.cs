/*
 * String constants used as property category names.
 */
namespace evneVio
{
    public static class PropertyCategory
    {
        public const string IDENTITY = "Identifikation";
        public const string DATA = "Objektdaten";
        public const string DEPICTION = "Darstellung";
        public const string MESH = "Dreiecksvermaschung";
    }
}
