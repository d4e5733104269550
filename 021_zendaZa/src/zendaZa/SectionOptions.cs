/*
 * Holds the settings for the pass-point line generator: two local pass points, the alternate and
 * symmetric-rotation flags, and a transversal offset. reset() sets them back to null, false and
 * zero.
 */
using solvino;

namespace zendaZa
{
  /// <summary>
  /// Optionen für den Pass-Point-Line-Generator
  /// </summary>
  public class SectionOptions
  {
    public GARVOTOR_PassPoint p1Local = null;
    public GARVOTOR_PassPoint p2Local = null;
    public bool isAlternate = false;
    public bool RotationSymmetrical = false;
    public double  OffsetTransversal = 0;
    public SectionOptions()
    {
    }

    public void reset()
    {
      this.p1Local = null;
      this.p2Local = null;
      this.isAlternate = false;
      this.RotationSymmetrical = false;
      this.OffsetTransversal = 0;
    }
  }
}
