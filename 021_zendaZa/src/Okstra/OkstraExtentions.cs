/*
 * Extension methods on Fachobjekt that wrap a value in AnyType and pass it on. The Add methods go
 * through FuegeHinzu and the Set methods go through Setze.
 */
using Oklabi_NET;

namespace Okstra
{
    public static class OkstraExtentions
    {
        public static void AddOkstraRelation(this Fachobjekt fachObjekt, OkstraElement element, Fachobjekt other)
        {
            // Resolves the property name from the element through the OKSTRA singleton's
            // DictionarySubItem. The other methods here take the name directly as a string.
            string propertyName = OKSTRA.Instance.DictionarySubItem[element];
            fachObjekt.FuegeHinzu(propertyName, AnyType.Erzeuge(other));
        }

        public static void AddOkstraProperty(this Fachobjekt fachObjekt, string element, Fachobjekt other)
        {
            fachObjekt.FuegeHinzu(element, AnyType.Erzeuge(other));
        }

        public static void SetOkstraProperty(this Fachobjekt fachObjekt, string element, Fachobjekt other)
        {
            fachObjekt.Setze(element, AnyType.Erzeuge(other));
        }
        public static void SetOkstraProperty(this Fachobjekt fachObjekt, string element, double other)
        {
            fachObjekt.Setze(element, AnyType.Erzeuge(other));
        }
    }
}
