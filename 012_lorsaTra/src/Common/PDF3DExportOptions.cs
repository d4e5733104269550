/*
 * PDF 3D export options that fix the offset to OffsetToZero and keep the original IDs. Both offset
 * properties and DiscardIds are hidden from the grid, while QtoMode and the property filter keep
 * the base defaults of None and enabled.
 */
using solsaBex;
using System.ComponentModel;
using prirozo;
using System.Windows.Forms;
using fennoNor.garvotor_common;

namespace lorsaTra.Common
{
    public class PDF3DExportOptions : CPIXMLExportOptions, IPDF3DExportOptions
    {
        public PDF3DExportOptions(Form uiOwner)
            :base(uiOwner)
        {
            Offset = new OffsetToZero();
            DiscardIds = false;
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

        [Browsable(false)]
        public override bool DiscardIds
        {
            get => base.DiscardIds;
            set => base.DiscardIds = value;
        }
    }
}
