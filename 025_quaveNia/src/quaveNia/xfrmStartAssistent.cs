/*
 * Shows a borderless start dialog with three radio-style check edits for the road cross-section
 * kind. It also shows a default pavement macro and its layers in a tree and a property grid, plus
 * two combos of lane widths taken from the main form's local axis. Each change of kind rebuilds
 * the tree and both combos through setDataSource, so grid edits are replaced by a fresh default
 * pavement. The caller reads _SelectedRQType, _IsCancel, _PropertyGridDefinedPavement and the two
 * width texts once the form closes.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using garvotor_Imagemanagement;
using veltaNia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace quaveNia
{
    public partial class xfrmStartAssistent : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The cross-section kind offered by the three check edits; only
        /// radioButtonsRQTyp_CheckedChanged assigns it, and only for a box that has just become
        /// checked.
        /// </summary>
        public enum RQType
        {
            einbahnigeStrasse,
            zweibahnigeStrasse,
            freierRQ
        }
        public RQType _SelectedRQType;
        /// <summary>
        /// Stays true unless the create button is clicked, so the cancel button and any other way
        /// of closing both report a cancel.
        /// </summary>
        public bool _IsCancel = true;
        /// <summary>
        /// Checking the one-lane box after InitializeComponent raises the CheckedChanged handler
        /// wired there, so the type is set and the tree, grid and combos are filled during
        /// construction.
        /// </summary>
        public xfrmStartAssistent()
        {
            InitializeComponent();
            setIcons();
            // SbAble einbähniger RQ intialisieren
            checkEditEinbahnigeStrasse.Checked = true;
        }
        private void setIcons()
        {
            but_RQAnlegen.ImageOptions.Image = Management._Instance.GetImage("GarvotorAutoPave.EasyRQ_30", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage("Lem.Close", true, 24, 24);

        }
        /// <summary>
        /// Returns the pavement held in the first top-level node, which is the only root
        /// setDataSource appends. Grid edits to it show up here, and the result is null when the
        /// tree is empty, for example after setDataSource failed before appending.
        /// </summary>
        public DisplayData.DisplayPavement _PropertyGridDefinedPavement
        {
            get
            {
                if (treeListDeckenmakros.Nodes.Count > 0)
                {
                    if (treeListDeckenmakros.Nodes[0].Tag is DisplayData.DisplayPavement)
                    {
                        return treeListDeckenmakros.Nodes[0].Tag as DisplayData.DisplayPavement;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the combo's current text, which is either the string form of a picked track
        /// width or whatever was typed; it is not parsed here.
        /// </summary>
        public string selectedFahrbahnBreiteLinks()
        {
            return comboBoxEditFahrbahnbreiteLinks.Text;
        }

        public string selectedFahrbahnBreiteRechts()
        {
            return comboBoxEditFahrbahnbreiteRechts.Text;
        }

        /// <summary>
        /// Drops all nodes and columns, then adds a single column whose field name matches the
        /// "Name" passed to the node-state calls in setDataSource.
        /// </summary>
        private void setTreeList()
        {
            // Spalte Name
            DevExpress.XtraTreeList.Columns.TreeListColumn tlc1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlc1.Caption = "Name";
            tlc1.FieldName = "Name";
            tlc1.Name = "tlc1";
            tlc1.Visible = true;
            tlc1.VisibleIndex = 0;
            //////////////////////////////////////
            treeListDeckenmakros.Nodes.Clear();
            treeListDeckenmakros.Columns.Clear();
            //////////////////////////////////////
            treeListDeckenmakros.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlc1 });
        }
        /// <summary>
        /// Node states are saved before the tree is cleared and reloaded after ExpandAll, so the
        /// reloaded states override the full expansion. Any exception is swallowed, which can leave
        /// the tree, grid or combos partly rebuilt.
        /// </summary>
        public void setDataSource()
        {
            try
            {
                Functions._Instance.saveNodeStates(treeListDeckenmakros.Nodes, "Name", true);
                setTreeList();
                //////////////////////////////////////////
                DisplayData.DisplayPavement disPav = getStandardPropGridPavement();
                //////////////////////////////////////////
                DevExpress.XtraTreeList.Nodes.TreeListNode headerNode1 = treeListDeckenmakros.AppendNode(new object[] { disPav }, null);
                headerNode1.Tag = disPav;
                foreach (DisplayData.DisplayPavementLayer lay in disPav._Layer)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode childNode1 = headerNode1.Nodes.Add(new object[] { lay });
                    childNode1.Tag = lay;
                }
                addTracksToCombo(comboBoxEditFahrbahnbreiteLinks);
                addTracksToCombo(comboBoxEditFahrbahnbreiteRechts);
                treeListDeckenmakros.ExpandAll();
                //////////////////////////////////////////
                Functions._Instance.loadNodeStates(treeListDeckenmakros.Nodes, "Name");
                //////////////////////////////////////////
                if (treeListDeckenmakros.Nodes.Count > 0)
                {
                    treeListDeckenmakros.FocusedNode = treeListDeckenmakros.Nodes[0];
                    // Calling the handler directly fills the grid with the new root pavement even
                    // when moving the focus raises no change event.
                    treeListDeckenmakros_FocusedNodeChanged(treeListDeckenmakros, new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(null, treeListDeckenmakros.FocusedNode));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Refills the combo with only those track widths whose TrackRelativID is Guid.Empty. The
        /// index returned by Add is not used.
        /// </summary>
        private void addTracksToCombo(DevExpress.XtraEditors.ComboBoxEdit currCombo)
        {
            currCombo.Properties.Items.Clear();
            foreach (AchsManager.Data.AxisTrackWidth atw in MainForm._Instance.LocalAxis.axisTrackWidths)
            {
                if (atw.TrackRelativID == System.Guid.Empty)
                {
                    int index = currCombo.Properties.Items.Add(atw);
                }
            }
        }

        /// <summary>
        /// Builds a fresh default macro on every call, with the three layers added in the order the
        /// tree lists them beneath the root.
        /// </summary>
        private DisplayData.DisplayPavement getStandardPropGridPavement()
        {
            DisplayData.DisplayPavement retVal = new DisplayData.DisplayPavement();
            retVal._Name = "Deckenmakro_P1";
            retVal._Achspunkt = "LA";
            retVal._Startpunkt = "LAA";
            retVal._Endpunkt = "LAE";
            retVal._Planumstyp = TallaZo.GARVOTOR_planumType.Planumsknick;
            retVal._Mindestneigung = 2.5;
            retVal._Knickneigung = 4;
            retVal._Knickabstand = 1;
            retVal._Planumsdicke = 0.7;
            /////////////////////////////////
            DisplayData.DisplayPavementLayer lay1 = new DisplayData.DisplayPavementLayer();
            lay1._Name = "Frostschutzschicht";
            lay1._Dicke = 0.04;
            lay1._KZ = 21;
            /////////////////////////////////
            DisplayData.DisplayPavementLayer lay2 = new DisplayData.DisplayPavementLayer();
            lay2._Name = "untere Tragschicht";
            lay2._Dicke = 0.08;
            lay2._KZ = 22;
            /////////////////////////////////
            DisplayData.DisplayPavementLayer lay3 = new DisplayData.DisplayPavementLayer();
            lay3._Name = "obere Tragschicht";
            lay3._Dicke = 0.10;
            lay3._KZ = 23;
            /////////////////////////////////
            retVal._Layer.AddRange(new DisplayData.DisplayPavementLayer[] { lay1, lay2, lay3 });
            /////////////////////////////////
            return retVal;
        }

        /// <summary>
        /// Setting SelectedObject to null first makes the grid rebind even when the same object is
        /// selected again. Nodes without a Tag leave the grid unchanged.
        /// </summary>
        private void treeListDeckenmakros_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                propertyGridControlDeckenmakro.SelectedObject = null;
                propertyGridControlDeckenmakro.SelectedObject = e.Node.Tag;
            }
        }

        /// <summary>
        /// Checking one box unchecks the other two, and each of those assignments re-enters this
        /// handler with Checked false, which skips every branch but still reaches setDataSource. A
        /// single click therefore rebuilds the data more than once. Unchecking the last checked box
        /// changes neither the type nor the group's enabled state. Choosing the free cross-section
        /// disables the macro group.
        /// </summary>
        private void radioButtonsRQTyp_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == checkEditEinbahnigeStrasse)
            {
                if (checkEditEinbahnigeStrasse.Checked)
                {
                    layoutControlGroupDeckenmakros.Enabled = true;
                    checkEditFreierRegelquerschnitt.Checked = false;
                    checkEditZweibahnigeStrasse.Checked = false;
                    _SelectedRQType = RQType.einbahnigeStrasse;
                }
            }
            else if (sender == checkEditZweibahnigeStrasse)
            {
                if (checkEditZweibahnigeStrasse.Checked)
                {
                    layoutControlGroupDeckenmakros.Enabled = true;
                    checkEditFreierRegelquerschnitt.Checked = false;
                    checkEditEinbahnigeStrasse.Checked = false;
                    _SelectedRQType = RQType.zweibahnigeStrasse;
                }
            }
            else if (sender == checkEditFreierRegelquerschnitt)
            {
                if (checkEditFreierRegelquerschnitt.Checked)
                {
                    layoutControlGroupDeckenmakros.Enabled = false;
                    checkEditZweibahnigeStrasse.Checked = false;
                    checkEditEinbahnigeStrasse.Checked = false;
                    _SelectedRQType = RQType.freierRQ;
                }
            }
            setDataSource();
        }

        /// <summary>
        /// Clears the cancel flag before closing so the caller treats the dialog's values as
        /// confirmed.
        /// </summary>
        private void but_RQAnlegen_Click(object sender, EventArgs e)
        {
            _IsCancel = false;
            Close();
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            _IsCancel = true;
            Close();
        }

        /// <summary>
        /// Runs after any cell edit while a pavement is selected. The two bend rows are hidden when
        /// Planumstyp is parallel and shown again for any other value; layer objects are not
        /// affected.
        /// </summary>
        private void propertyGridControlDeckenmakro_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (this.propertyGridControlDeckenmakro.SelectedObject != null)
            {
                if (this.propertyGridControlDeckenmakro.SelectedObject is DisplayData.DisplayPavement)
                {
                    if ((this.propertyGridControlDeckenmakro.SelectedObject as DisplayData.DisplayPavement)._Planumstyp == TallaZo.GARVOTOR_planumType.parallel)
                    {
                        this.propertyGridControlDeckenmakro.GetRowByFieldName("_Knickneigung").Visible = false;
                        this.propertyGridControlDeckenmakro.GetRowByFieldName("_Knickabstand").Visible = false;
                    }
                    else
                    {
                        this.propertyGridControlDeckenmakro.GetRowByFieldName("_Knickneigung").Visible = true;
                        this.propertyGridControlDeckenmakro.GetRowByFieldName("_Knickabstand").Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Empty callback, so custom property descriptors requested by the grid are left unchanged.
        /// </summary>
        public void _EventCustomPropertyDescriptors(DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs e)
        {
        }

        /// <summary>
        /// The callback is registered on Load, after the constructor has already bound the default
        /// pavement to the grid.
        /// </summary>
        private void xfrmStartAssistent_Load(object sender, EventArgs e)
        {
            this.propertyGridControlDeckenmakro.CallWhenCustomPropertyDescriptors = new garvotorPropertyGridControl.DoWhenCustomPropertyDescriptors(this._EventCustomPropertyDescriptors);
        }
    }
}
