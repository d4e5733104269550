/*
 * Edits a wall's panels on a working copy of wall.panels. Selecting a panel in the list on the
 * left fills the fields from it. New and Change write the fields into a panel only when the height
 * is valid: New appends a fresh panel to the copy, and Change edits the selected panel in place.
 * Delete removes the selected panel from the copy. OK assigns the copy to the wall, builds the
 * segments from it when it is not empty, and closes the parent form with OK. Cancel closes with
 * Cancel and keeps the wall's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObreDex;
using zendaZa;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// The panels of a wall (WallElement.panels): each with name, material, height and whether it
    /// is the fixed one, compensates, or is repeated up to the outermost layer. OK hands the list
    /// to the wall and divides the wall into its panel segments (Parameter_SegmentCube.createSegments),
    /// as a loaded compound does.
    /// </summary>
    public class xCtrlPanels : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBoxControl listBoxPanels = new ListBoxControl { Dock = DockStyle.Left, Width = 200, Name = "listBoxPanels" };
        private readonly PanelControl panelEdit = new PanelControl { Dock = DockStyle.Fill, Name = "panelEdit" };
        private readonly TextEdit textEditName = new TextEdit { Dock = DockStyle.Top, Name = "textEditName" };
        private readonly ComboBoxEdit comboBoxMaterial = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboBoxMaterial" };
        private readonly TextEdit textEditHeight = new TextEdit { Dock = DockStyle.Top, Name = "textEditHeight" };
        private readonly CheckEdit checkEditFix = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditFix" };
        private readonly CheckEdit checkEditCompensate = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditCompensate" };
        private readonly CheckEdit checkEditRepeat = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditRepeat", Text = "bis zur äußersten Schicht ausfüllen" };
        private readonly PanelControl panelPanelButtons = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelPanelButtons" };
        private readonly SimpleButton butNew = new SimpleButton { Name = "butNew", Text = "Neu", Dock = DockStyle.Left, Width = 90 };
        private readonly SimpleButton butEdit = new SimpleButton { Name = "butEdit", Text = "Ändern", Dock = DockStyle.Left, Width = 90 };
        private readonly SimpleButton butDel = new SimpleButton { Name = "butDel", Text = "Löschen", Dock = DockStyle.Left, Width = 90 };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };

        private readonly WallElement wall;
        /// <summary>
        /// A shallow copy made by ToList. Adding or removing panels here leaves wall.panels alone
        /// until OK, but the WallPanel objects themselves are shared with the wall, so Change
        /// affects them directly.
        /// </summary>
        private readonly List<WallPanel> panels;

        public xCtrlPanels(zendaZa.WallElement wallElement1)
        {
            Name = "xCtrlPanels";
            Width = 520;
            Height = 300;
            wall = wallElement1;
            panels = wall.panels.ToList();
            comboBoxMaterial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (GARVOTORMaterial material in StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
                comboBoxMaterial.Properties.Items.Add(material);
            panelPanelButtons.Controls.Add(butDel);
            panelPanelButtons.Controls.Add(butEdit);
            panelPanelButtons.Controls.Add(butNew);
            panelEdit.Controls.Add(panelPanelButtons);
            panelEdit.Controls.Add(checkEditRepeat);
            panelEdit.Controls.Add(checkEditCompensate);
            panelEdit.Controls.Add(checkEditFix);
            panelEdit.Controls.Add(textEditHeight);
            panelEdit.Controls.Add(comboBoxMaterial);
            panelEdit.Controls.Add(textEditName);
            panelButtons.Controls.Add(butOK);
            panelButtons.Controls.Add(butCancel);
            Controls.Add(panelEdit);
            Controls.Add(listBoxPanels);
            Controls.Add(panelButtons);

            // SetControls ignores null, so losing the selection leaves the last values in the
            // fields, ready to be used for a new panel.
            listBoxPanels.SelectedIndexChanged += (s, e) => SetControls(listBoxPanels.SelectedItem as WallPanel);
            butNew.Click += (s, e) =>
            {
                var panel = new WallPanel();
                // An invalid height adds nothing; the fields keep their text and the height field
                // shows the error.
                if (!WriteValues(panel)) return;
                panels.Add(panel);
                RefreshPanels(panel);
            };
            butEdit.Click += (s, e) =>
            {
                // Change needs a selected panel and a valid height. The panel object itself is
                // changed, then reselected after the refresh.
                if (listBoxPanels.SelectedItem is WallPanel panel && WriteValues(panel))
                    RefreshPanels(panel);
            };
            butDel.Click += (s, e) =>
            {
                if (listBoxPanels.SelectedItem is WallPanel panel)
                    panels.Remove(panel);
                // The list is refreshed without a selection even when nothing was deleted.
                RefreshPanels(null);
            };
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };
            RefreshPanels(null);
        }

        /// <summary>
        /// Rebuilds the list box from the working list. Reselecting the given panel raises
        /// SelectedIndexChanged, which refills the fields from that panel.
        /// </summary>
        private void RefreshPanels(WallPanel select)
        {
            listBoxPanels.Items.Clear();
            foreach (var panel in panels)
                listBoxPanels.Items.Add(panel);
            if (select != null)
                listBoxPanels.SelectedItem = select;
        }

        private void SetControls(WallPanel panel)
        {
            if (panel == null)
                return;
            textEditName.Text = panel.ObjectName;
            comboBoxMaterial.SelectedItem = panel.myMaterial;
            // The height is shown with 3 decimals by garvotorFormat, while WriteValues reads it
            // back with double.TryParse in the current culture.
            textEditHeight.Text = fennoNor.garvotorFormat.format(panel.height, 3);
            checkEditFix.Checked = panel.isFix;
            checkEditCompensate.Checked = panel.isCompensate;
            checkEditRepeat.Checked = panel.doRepeat;
        }

        /// <summary>
        /// A height that does not parse, or is below 0.01, is refused with a message on the field.
        /// </summary>
        private bool WriteValues(WallPanel panel)
        {
            textEditHeight.ErrorText = "";
            // The check runs before any assignment, so a refused height leaves every property of
            // the panel unchanged.
            if (!double.TryParse(textEditHeight.Text, out double height) || height < 0.01)
            {
                textEditHeight.ErrorText = "Höhe: gültiger Wert erforderlich";
                return false;
            }
            panel.ObjectName = textEditName.Text;
            // With no material chosen, the panel keeps the material it already has.
            if (comboBoxMaterial.SelectedItem != null)
                panel.myMaterial = (GARVOTORMaterial)comboBoxMaterial.SelectedItem;
            panel.height = height;
            panel.isFix = checkEditFix.Checked;
            panel.isCompensate = checkEditCompensate.Checked;
            panel.doRepeat = checkEditRepeat.Checked;
            return true;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The wall gets the working list itself. An empty list is stored too, but
            // createSegments is only called when there is at least one panel.
            wall.panels = panels;
            if (panels.Count > 0)
                wall.ParamCubeDef.createSegments(panels);
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }
    }
}
