/*
 * Edits the position lists of a part. A choice box offers the volume list and, for a full part,
 * the top, base and lateral lists, and the list box shows the positions of the chosen list.
 * Positions confirmed in the embedded picker are appended to that list, except ones already in it,
 * and the delete button removes the selected one. Every change goes directly into the list objects
 * taken from the part, so there is no OK or undo step. Closing the picker closes the parent form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using sytaTec;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// The bill-of-quantities positions of a part (Parameter_Base): for its volume, top, base and
    /// lateral areas, the positions chosen in the position picker are added to the part's list, the
    /// selected one removed. The part's quantity list (GetQuantityList) writes a formula per
    /// position. A proxy volume's quantities are by volume only, so it gets the volume list only.
    /// </summary>
    public class xCtrlObj3D_LV : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ComboBoxEdit comboPosType = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboPosType" };
        private readonly ListBoxControl listBoxPositions = new ListBoxControl { Dock = DockStyle.Fill, Name = "listBoxPositions" };
        private readonly SimpleButton butDelPosition = new SimpleButton { Name = "butDelPosition", Text = "OZ entfernen", Dock = DockStyle.Bottom, Height = 30 };
        private readonly PanelControl panelLists = new PanelControl { Dock = DockStyle.Fill, Name = "panelLists" };
        private readonly talneRa.xctrlSelectPosition xctrlSelectPosition1 = new talneRa.xctrlSelectPosition
        {
            Name = "xctrlSelectPosition1",
            Dock = DockStyle.Right,
            Width = 500,
            AllowItemDrag = false,
            AllowItemDrop = false,
            CloseButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.Simple,
            ConfirmButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.Simple,
            DataShowMode = talneRa.xctrlSelectPosition.DataControlTypes.Grid,
            MultiSelect = false,
        };

        private readonly zendaZa.Parameter_Base paramDef;

        public xCtrlObj3D_LV(zendaZa.Parameter_Base parameter_Base1)
            : this(parameter_Base1, true)
        {
        }

        public xCtrlObj3D_LV(zendaZa.ProxyVolume proxyVolume1)
            : this(proxyVolume1, false)
        {
        }

        /// <summary>
        /// The public constructors decide whether the area lists are offered. A proxy volume only
        /// gets the volume entry, so CurrentList can then only be its volume list.
        /// </summary>
        private xCtrlObj3D_LV(zendaZa.Parameter_Base parameter, bool withAreas)
        {
            Name = "xCtrlObj3D_LV";
            Width = 800;
            Height = 500;
            paramDef = parameter;
            comboPosType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // PosList keeps the list object the part's property returns, so every addition and
            // removal through CurrentList is made on that object.
            comboPosType.Properties.Items.Add(new PosList("Volumen", parameter.volumePos));
            if (withAreas)
            {
                comboPosType.Properties.Items.Add(new PosList("Oberseite", parameter.UpperAreaPos));
                comboPosType.Properties.Items.Add(new PosList("Unterseite", parameter.LowerAreaPos));
                comboPosType.Properties.Items.Add(new PosList("Seitenflächen", parameter.LateralAreaPos));
            }
            panelLists.Controls.Add(listBoxPositions);
            panelLists.Controls.Add(butDelPosition);
            panelLists.Controls.Add(comboPosType);
            Controls.Add(panelLists);
            Controls.Add(xctrlSelectPosition1);

            comboPosType.SelectedIndexChanged += (s, e) => RefreshPositions();
            butDelPosition.Click += butDelPosition_Click;
            xctrlSelectPosition1.SelectionConfirmed += xctrlSelectPosition1_PositionChosen;
            xctrlSelectPosition1.SelectionClosed += (s, e) => ParentForm.Close();
            // The index is set after the handler is attached, so SelectedIndexChanged fires and
            // the volume list is shown at once.
            comboPosType.SelectedIndex = 0;
        }

        /// <summary>
        /// Null when nothing is chosen or the part's property gave null; the handlers below then do
        /// nothing.
        /// </summary>
        private List<PositionStufe> CurrentList => (comboPosType.SelectedItem as PosList)?.Positions;

        private void RefreshPositions()
        {
            listBoxPositions.Items.Clear();
            if (CurrentList != null)
                foreach (var pos in CurrentList)
                    listBoxPositions.Items.Add(pos);
        }

        private void xctrlSelectPosition1_PositionChosen(object objSender, talneRa.xctrlItemGrid.ItemEventArgs e)
        {
            if (CurrentList == null)
                return;
            // OfType skips items that are not positions. Contains uses PositionStufe equality, so
            // a position already in the list is not added a second time.
            foreach (PositionStufe pos in e.Items.OfType<PositionStufe>())
                if (!CurrentList.Contains(pos))
                    CurrentList.Add(pos);
            RefreshPositions();
        }

        private void butDelPosition_Click(object sender, EventArgs e)
        {
            // The click is ignored unless a list is chosen and a position is selected in it.
            if (CurrentList == null || !(listBoxPositions.SelectedItem is PositionStufe pos))
                return;
            CurrentList.Remove(pos);
            RefreshPositions();
        }

        /// <summary>
        /// One of the part's position lists, as the choice box shows it.
        /// </summary>
        private sealed class PosList
        {
            public PosList(string caption, List<PositionStufe> positions)
            {
                Caption = caption;
                Positions = positions;
            }

            public string Caption { get; }

            public List<PositionStufe> Positions { get; }

            /// <summary>
            /// The choice box shows this caption for the item.
            /// </summary>
            public override string ToString() => Caption;
        }
    }
}
