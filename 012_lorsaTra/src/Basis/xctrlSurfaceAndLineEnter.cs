using System;
using System.Windows.Forms;

namespace MelreRen
{
    public class xctrlSurfaceAndLineEnter : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlSurfaceAndLineEnter()
        {
            Name = "xctrlSurfaceAndLineEnter";
        }

        public void AddCallbackOnChange(object object1)
        {
        }

        public void AddCallbackOnGroupChange(object object1)
        {
        }

        public void ClearChangeFlag()
        {
        }

        public ObreDex.GARVOTORStyleLine CurrentLineStyle { get; set; }

        public ObreDex.GARVOTORStyleSurface CurrentSurfaceStyle { get; set; }

        public ObreDex.GARVOTORStyleLine GetOrCreateLineStyle()
        {
            return default;
        }

        public ObreDex.GARVOTORStyleSurface GetOrCreateSurfaceStyle()
        {
            return default;
        }

        public bool LabelingFlag { get; set; }

        public bool SetControlVisibility(ixderen.LineDataFunctions.EditLineStyleSettings editLineStyleSettings1)
        {
            return default;
        }
    }
}
