/*
 * Declares enums for sides, main pavement slope forms, track kinds, kink sides, slope states and
 * track height modes.
 */
using System.Windows.Forms;
namespace ellaLio
{
    #region enums
    public enum sideDefs { left, right };
    public enum MainPavementSlopeTypes { leftUpper, rightUpper, roof }
    public enum trackTypes { main, secondary }
    public enum kinkSideDef { left, right }
    public enum slopeStateDef { constant, leftToRight, rightToLeft, roof }
    public enum trackTypesZ { slope, deltaZ, lineZ }
    #endregion enums
}
