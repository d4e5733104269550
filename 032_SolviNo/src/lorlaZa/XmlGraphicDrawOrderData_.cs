using System.Collections.Generic;
using System.ComponentModel;
using lorlaZa;
using solsaBex;
using System.Linq;

namespace lorlaZa
{
    /// <summary>
    /// The numeric values are fixed and may be stored, so do not renumber the members.
    /// </summary>
    public enum DrawOrderPriorities
    {
        NotRearrangable = 0,    //always in Layer-List or is a child of an other known Entry. (eg. ModuleCutControlDivisionLayer and BackgroundDisplaylist) // Never manualy selectable
        BaseModule = 1,         //is always on the same level as the control cut
        AmModule = 2,           //section that overlay the BaseModule
        ControlCut = 3,         // Control or Cut
        CurrentModule = 4,
        BackgroundLayer = 5     //Layer coming from Background
    }



    /// <summary>
    /// Selects whether the own node, its parent node or both are shown.
    /// </summary>
    public enum DrawOrderNodeDisplayTypes
    {
        [Description("Zeigt nur die eigene Node")]
        OwnNode = 0,
        [Description("Zeigt nur eine übergeordnete Node")]
        RootNode = 1,
        [Description("Zeigt sowohl eine übergeordnete Node, sowie die eigene Node als Child")]
        Both = 2
    }

}
