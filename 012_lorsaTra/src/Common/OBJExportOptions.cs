/*
 * OBJ export options: geometry is moved to zero, no QTO attributes are written, IDs are kept and
 * the property filter dialog is off. QtoMode and DiscardIds are hidden from the grid, while the
 * offset stays editable.
 */
using solsaBex;
using System.ComponentModel;
using System.Windows.Forms;

namespace lorsaTra.Common
{
    public class OBJExportOptions : CPIXMLExportOptions, IOBJExportOptions
    {
        public OBJExportOptions(Form uiOwner)
            :base(uiOwner)
        {
            Offset = new OffsetToZero();
            QtoMode = QtoExportModes.None;
            DiscardIds = false;

            FilterEnabled = false;

        }

        [Browsable(false)]
        public override QtoExportModes QtoMode
        {
            get => base.QtoMode;
            set => base.QtoMode = value;
        }

        [Browsable(false)]
        public override bool DiscardIds
        {
            get => base.DiscardIds;
            set => base.DiscardIds = value;
        }
    }
}
