using System;
using System.Windows.Forms;
using ixderen.LineDataFunctions;
using LineDataFunctions = ixderen.LineDataFunctions;

namespace MelreRen
{
    /// <summary>
    /// The style editor of the line panels: the line style editor (xctrlLineEnter, with labelling
    /// and "apply to group") above the surface style editor (xctrlSurfaceEnter); the panel's
    /// style settings say which of them show.
    /// </summary>
    public class xctrlSurfaceAndLineEnter : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly xctrlLineEnter xctrlLineEnter1 = new xctrlLineEnter { Name = "xctrlLineEnter1", Dock = DockStyle.Top };
        private readonly xctrlSurfaceEnter xctrlSurfaceEnter1 = new xctrlSurfaceEnter { Name = "xctrlSurfaceEnter1", Dock = DockStyle.Fill };

        public xctrlSurfaceAndLineEnter()
        {
            Name = "xctrlSurfaceAndLineEnter";
            Controls.Add(xctrlSurfaceEnter1);
            Controls.Add(xctrlLineEnter1);
        }

        public void AddCallbackOnChange(LineDataFunctions.OnChange callback)
        {
            xctrlLineEnter1.OnChange += callback;
            xctrlSurfaceEnter1.OnChange += callback;
        }

        public void AddCallbackOnGroupChange(LineDataFunctions.OnChange callback)
        {
            xctrlLineEnter1.OnGroupChange += callback;
        }

        public void ClearChangeFlag()
        {
            xctrlLineEnter1.ClearChangeFlag();
            xctrlSurfaceEnter1.ClearChangeFlag();
        }

        public ObreDex.GARVOTORStyleLine CurrentLineStyle { get => xctrlLineEnter1.CurrentLineStyle; set => xctrlLineEnter1.CurrentLineStyle = value; }

        public ObreDex.GARVOTORStyleSurface CurrentSurfaceStyle { get => xctrlSurfaceEnter1.CurrentSurfaceStyle; set => xctrlSurfaceEnter1.CurrentSurfaceStyle = value; }

        public ObreDex.GARVOTORStyleLine GetOrCreateLineStyle()
        {
            return xctrlLineEnter1.GetOrCreateLineStyle();
        }

        public ObreDex.GARVOTORStyleSurface GetOrCreateSurfaceStyle()
        {
            return (ObreDex.GARVOTORStyleSurface)xctrlSurfaceEnter1.GetOrCreateSurfaceStyle();
        }

        public bool LabelingFlag { get => xctrlLineEnter1.LabelingFlag; set => xctrlLineEnter1.LabelingFlag = value; }

        /// <summary>
        /// Shows the line and the surface style editor as the settings ask; true when either shows.
        /// </summary>
        public bool SetControlVisibility(EditLineStyleSettings editLineStyleSettings1)
        {
            xctrlLineEnter1.Visible = editLineStyleSettings1.ShowLineStyle;
            xctrlLineEnter1.SetControlVisibility(editLineStyleSettings1.AllowLabeling, editLineStyleSettings1.AllowLinegroupEditing);
            xctrlSurfaceEnter1.Visible = editLineStyleSettings1.ShowSurfaceStyle;
            return editLineStyleSettings1.ShowLineStyle || editLineStyleSettings1.ShowSurfaceStyle;
        }
    }
}
