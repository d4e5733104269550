using System;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using solvino.garvotor_common;
using fennoNor.garvotor_common;

namespace lorsaTra;

public partial class MainForm : garvotorRibbonBase, IMainForm, IFormRoot
{
    /// <summary>
    /// The start-up work (licence, modules, project) runs once the window exists.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        InitializeAsyncComponent();
    }

    /// <summary>
    /// Tells the subscribers of DockPanelRightHidden when the right panel is hidden.
    /// </summary>
    private void dockPanelRight_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
    {
        if (e.Visibility == DockVisibility.Hidden)
        {
            aac?.Invoke();
        }
    }

    /// <summary>
    /// Moving the zoom bar below its last value zooms the plan out one step per unit.
    /// </summary>
    private void iZoomTrackBar_EditValueChanged(object sender, EventArgs e)
    {
        int value = Convert.ToInt32((sender as BaseEdit)?.EditValue ?? iZoomTrackBar.EditValue);
        if (trackbarEventActive)
        {
            for (int i = value; i < oldTrackbarValue; i++)
            {
                lorlaZa.graphicDataSource.StandardDataSourceModule.ZoomOut();
            }
        }
        oldTrackbarValue = value;
    }

    void IMainForm.HideSidePanelRight()
    {
        clearControlsDockPanel(false);
    }
}
