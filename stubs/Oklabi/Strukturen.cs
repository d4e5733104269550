// Stand-in for the native OKLABI library: the native objects that the managed wrapper (003) holds by pointer.
// Each one is a small block of unmanaged memory that carries only the handle of the stand-in's own object
// (see Module1), so the wrapper's pointer casts between them stay valid.
namespace Oklabi
{
  public struct OklabiObjekt    { public int griff; }
  public struct Datenbestand    { public int griff; }
  public struct Version         { public int griff; }
  public struct FblVersion      { public int griff; }
  public struct Fachobjekt      { public int griff; }
  public struct AnyType         { public int griff; }
  public struct Koordinate      { public int griff; }
  public struct Objektartfilter { public int griff; }
  public struct Eingabe         { public int griff; }
  public struct Ausgabe         { public int griff; }
  public struct Ausnahme        { public int griff; }
  public struct Transformierer  { public int griff; }
  public struct Verarbeiter     { public int griff; }
  /// <summary>
  /// Native list of texts (metadata, object type names).
  /// </summary>
  public struct bs              { public int griff; }
}
