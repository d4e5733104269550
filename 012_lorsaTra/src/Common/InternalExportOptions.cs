/*
 * Options for the internal export. The coordinate offset is fixed to OffsetDefault and hidden from
 * the grid, and KeepHierarchy, on by default, adds a visible switch for keeping the tree
 * structure.
 */
using solsaBex;
using ixderen;
using sytaTec;
using prirozo;
using System.ComponentModel;
using System.Windows.Forms;
using solvino.solsaBex;
using solvino;
using zendaZa;
using fennoNor.garvotor_common;

namespace lorsaTra.Common
{
    public class InternalExportOptions : CPIXMLExportOptions, solsaBex.IInternalExportOptions
    {
        public InternalExportOptions(Form uiOwner)
            :base(uiOwner)
        {
            // Sets the base default explicitly, since the offset can no longer be changed in the
            // grid.
            Offset = new OffsetDefault();
            KeepHierarchy = true;
        }

        [Browsable(false)]
        public override ICpixmlExportOffset Offset 
        { 
            get => base.Offset; 
            set => base.Offset = value; 
        }
        [Browsable(false)]
        public override OffsetTypes OffsetType
        {
            get => base.OffsetType;
            set => base.OffsetType = value;
        }

        [DisplayName("Baumstruktur beibehalten")]
        [Category("Sonstiges")]
        public bool KeepHierarchy { get; set; }


    }
}
