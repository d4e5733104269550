using System.Collections.Generic;

namespace brisaVia
{
  /// <summary>
  /// Hilfsklasse für interne Übergabe
  /// </summary>
  public class quantityBuffer
  {
    /// <summary>
    /// neue Instanz von quantityBuffer anlegen.
    /// </summary>
    public quantityBuffer()
    { }

    /// <summary>
    /// List of supply pit quantities that is handed over internally; clearQuantitys empties it but
    /// keeps the same list instance.
    /// </summary>
    public List<da11SupplyPit> mengenliste = new List<da11SupplyPit>();

    /// <summary>
    /// Löschen der Mengenliste
    /// </summary>
    public void clearQuantitys()
    {
      mengenliste.Clear();
    }
  }
}
