using System.Collections.Generic;
using System.Linq;
using ObreDex;
using sytaTec;

namespace lorsaTra
{
    /// <summary>
    /// The editor of the links between the BOQ codes (OZ) of the project's bill of quantities and
    /// the GM styles: 001's style assigning grid, one row per position; a style chosen in a row is
    /// written into the position's style link at once.
    /// </summary>
    public class xCtrlBoqCodeStyleConnection : veltaNia.garvotor_styleManagement.UserInterface.xctrlStyleAssigningGrid
    {
        public xCtrlBoqCodeStyleConnection(object object1)
        {
            Name = "xCtrlBoqCodeStyleConnection";
            List<GARVOTORStyle> styles = torvaRel.CommonDataStyleConnection._Instance.GetGMStyles();
            SetColumns(Leistungsverzeichnis.Instance.GetAllPositions()
                .Select(p => new KeyValuePair<PositionStufe, List<GARVOTORStyle>>(p, styles)).ToList());
        }

        public bool IsSaved { get; set; }
    }
}
