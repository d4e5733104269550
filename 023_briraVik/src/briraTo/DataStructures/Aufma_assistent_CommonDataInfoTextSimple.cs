using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;


namespace briraTo.DataStructures
{
  /// <summary>
  /// Die Klasse "CommonDataInfoTextSimple" wird abgeleitet, da wir als zusätzliche Methode die drawObject Methode nutzen wollen
  /// und so die Möglichkeit schaffen, dass die InfoTexte noch mehr genutzt werden können.
  /// </summary>
  public class Aufmaßassistent_CommonDataInfoTextSimple : CommonDataInfoTextSimple , SerializationInterface
  {
    #region Constructors
    public Aufmaßassistent_CommonDataInfoTextSimple()
    {
    }
		#endregion

		#region Serialization

		/// <summary>
		/// Diese Funktion ist zwingend erforderlich, soll aber nur in sehr wenigen Spezialfällen manuell ergänzt werden!
		/// Mit ihrer Hilfe werden alle Daten dieses Objektes in den internen
		/// Zwischenspeicher geschrieben. Soll von diesem Objekt abgeleitet werden
		/// und die Ableitung weitere Daten enthalten, so ist diese Funktion
		/// zwingend zu überschreiben. Die überschriebene Funktion muss dabei als
		/// erste Anweisung die gleichfalls überschriebene Funktion der direkten
		/// Vorgängerklasse aufrufen!
		/// </summary>
		/// <param name="cb">das zu nutzende Callback für internen Zwischenspeicher</param>
		public override void DefineSerializationData(SerializationCallback cb)
    {
      // The version entry must come before the base data, matching the order used when loading.
      cb.HandleVersion(1);
      base.DefineSerializationData(cb);
    }
    #endregion
    #region OverrideBasics
    public override bool drawObject(localDisplayList GL)
    {
      return base.drawObject(GL);
    }
    #endregion
  }
}
