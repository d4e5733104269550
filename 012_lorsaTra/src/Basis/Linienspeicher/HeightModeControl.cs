/*
 * Hosts an existing height-mode editor as the content of a modal message dialog and turns the
 * user's choice into a Z value for a point at given X and Y. showHeightModeDialog sets the edit
 * flag, builds the dialog arguments, and shows the dialog unless the stored mode skips the prompt.
 * Args_Showing then sizes and places the dialog form at the cursor. After the dialog, the mode
 * held in the static xctrlHeightMode.ZModeDialog picks which height source fills the ref
 * parameter.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using caltaBex;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace lorsaTra.Basis.Linienspeicher
{
    internal class HeightModeControl : XtraUserControl
    {
        /// <summary>
        /// The same editor instance is reused as dialog content on every call, so its flags and
        /// fields carry over between dialogs.
        /// </summary>
        private xctrlHeightMode xctrlHeightMode1 = new xctrlHeightMode();

        public HeightModeControl()
        {
            xctrlHeightMode1._isDialog = true;
            xctrlHeightMode1.setFocusOnFixHeightInputField();
            base.Controls.Add(xctrlHeightMode1);
            Dock = DockStyle.Top;
            base.Location = Cursor.Position;
        }

        private void Args_Showing(object sender, XtraMessageShowingArgs e)
        {
            e.Form.Text = "Heights";
            ((XtraForm)e.Form).CloseBox = false;
            ((Form)e.Form).StartPosition = FormStartPosition.Manual;
            ((Form)e.Form).Location = Cursor.Position;
            e.Form.Height = 120;
            e.Form.Width = 240;
            ((Form)e.Form).TopMost = true;
            // Widths depend on the edit flag: 280/290 outside edit mode and 330/340 in edit mode.
            // If neither branch matches, the form keeps the 240 set above.
            if (xctrlHeightMode1._isDialog && !xctrlHeightMode1._isEditMode)
            {
                xctrlHeightMode1.Width = 280;
                e.Form.Width = 290;
            }
            else if (xctrlHeightMode1._isDialog && xctrlHeightMode1._isEditMode)
            {
                xctrlHeightMode1.Width = 330;
                e.Form.Width = 340;
            }
            ((Control)e.Buttons[DialogResult.OK]).Text = "OK";
            xctrlHeightMode1.setFocusOnFixHeightInputField();
        }

        public baseModuleLineEdit.ZModeDef showHeightModeDialog(double xcoord, double ycoord, bool isEditMode, ref double zcoord)
        {
            // This must be set before the dialog is shown, because Args_Showing reads it to choose
            // the form width.
            xctrlHeightMode1._isEditMode = isEditMode;
            XtraDialogArgs args = new XtraDialogArgs(null, null, null, null, null, 0, DefaultBoolean.Default, default(MessageBeepSound));
            ((XtraBaseArgs)args).Showing += Args_Showing;
            ((XtraBaseArgs)args).Caption = "Heights";
            args.Content = xctrlHeightMode1;
            ((XtraBaseArgs)args).Buttons = new DialogResult[1]
            {
            DialogResult.OK
            };
            xctrlHeightMode1.setFocusOnFixHeightInputField();
            baseModuleLineEdit._Instance.SetUseHeightMode(enable: true);
            // The dialog is only shown when the stored mode is not ByPseudoHorizon; in that mode
            // the height is taken from the mesh straight away, with no prompt.
            if (xctrlHeightMode.ZModeDialog != baseModuleLineEdit.ZModeDef.ByPseudoHorizon)
            {
                // A height of zero counts as "no height yet", so the field is pre-filled only when
                // the caller passes a non-zero value.
                if (zcoord != 0.0)
                {
                    xctrlHeightMode1.setFixHeightValue(zcoord);
                }
                DialogResult dialogResult = XtraDialog.Show(args);
            }
            if (xctrlHeightMode.ZModeDialog == baseModuleLineEdit.ZModeDef.IsFix)
            {
                zcoord = xctrlHeightMode1.GetLineHeight();
            }
            else if (xctrlHeightMode.ZModeDialog == baseModuleLineEdit.ZModeDef.ByHorizon)
            {
                zcoord = baseModuleLineEdit._Instance.getHeightByHorizon(xcoord, ycoord);
            }
            else if (xctrlHeightMode.ZModeDialog == baseModuleLineEdit.ZModeDef.ByText)
            {
                zcoord = baseModuleLineEdit._Instance.getHeightByTextSelection();
            }
            else if (xctrlHeightMode.ZModeDialog == baseModuleLineEdit.ZModeDef.ByNeighborpoints)
            {
                // The proposed point, including the incoming zcoord, is wrapped as a line vertex
                // so the current line can interpolate its height from the neighbouring vertices.
                CommonDataNamedPoint point = new CommonDataNamedPoint(xcoord, ycoord, zcoord);
                CommonDataLineVertex commonDataLineVertex = new CommonDataLineVertex(point);
                zcoord = baseModuleLineEdit._Instance.GetCurrentLine().InterpolateNewPointHeight(commonDataLineVertex);
            }
            else if (xctrlHeightMode.ZModeDialog == baseModuleLineEdit.ZModeDef.ByPseudoHorizon)
            {
                GeoPoint3D geoPoint3D = new GeoPoint3D(xcoord, ycoord, zcoord);
                // The interpolation triangulation is built first, and CheckVertexZ is then called
                // with the point. The height is read back from the same point object afterwards.
                CommonDataPointSource.CreateInterpolationTriangulation();
                projectManagermentInterface._Instance.CurrentMasterProject.PointSource.CheckVertexZ(geoPoint3D, true);
                zcoord = geoPoint3D.Z;
            }
            else
            {
                // Any other mode value gives a height of 0.
                zcoord = 0.0;
            }
            // The mode is returned so the caller knows which source produced zcoord.
            return xctrlHeightMode.ZModeDialog;
        }


        #region Component Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HeightModeControl
            // 
            this.Name = "HeightModeControl";
            this.Size = new System.Drawing.Size(450, 283);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
