using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teigha.DatabaseServices;

namespace telnoVex
{
    /// <summary>
    /// Shows the properties of the entity picked last in the drawing. The control created last is
    /// the one the drawing window fills.
    /// </summary>
    public class ControlDrawingPropertyDevEx : XtraUserControl
    {
        public static ControlDrawingPropertyDevEx _Instance;

        private readonly PropertyGrid propertyGrid;

        public ControlDrawingPropertyDevEx()
        {
            propertyGrid = new PropertyGrid();
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.ToolbarVisible = false;
            Controls.Add(propertyGrid);
            _Instance = this;
        }

        public void SetPropertyObject(Entity entity)
        {
            propertyGrid.SelectedObject = entity;
        }
    }
}
