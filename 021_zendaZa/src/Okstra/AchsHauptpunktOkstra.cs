/*
 * Creates an ObjektOkstra of one fixed kind. initialisiereWerte then wraps the rechts and hoch
 * values as a GeoPunkt and stores it as a single property of the inner object.
 */
using Oklabi_NET;
namespace Okstra
{
	public class AchsHauptpunktOkstra : ObjektOkstra
	{
		public AchsHauptpunktOkstra() : base(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22340))
		{
		}

		internal void initialisiereWerte(double rechts, double hoch)
		{
            GeoPunkt geopunkt = GeoPunkt.Erzeuge(Koordinate.Erzeuge(rechts, hoch));
            AnyType wert = AnyType.Erzeuge(GeoPunkt.Erzeuge(Koordinate.Erzeuge(rechts, hoch)));
			this.InternalObjekt.Setze(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22311), wert);
		}
	}
}
