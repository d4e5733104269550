/*
 * Two single-method interfaces; each method takes one argument and returns bool.
 */
namespace valneDor
{
  public interface IBauablaufplanung
  {
    bool IGetBauablaufplanungDaten(IBauablaufplanungDaten BauablaufplanungDaten);
  }

  public interface IDatenArt11OrtId
  {
    bool IDatenArt11OrtIdExport(string OrtId);
  }
}
