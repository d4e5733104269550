/*
 * Lets the user map each unit string of a Leistungsverzeichnis to a value of the Einheiten.Einheit
 * enum. Load builds two columns and one node per Einheit_Zuweisung, and each node's Tag holds that
 * assignment object itself. A combo box edit writes the new enum straight into the object and into
 * every PositionStufe of the list whose old unit matches. OK rebuilds the assignment lists from
 * the node tags and closes the parent form, while Cancel only sets the flag and closes. Changes
 * written during editing stay on those objects whichever button closes the form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using solvino;
using garvotor_Imagemanagement;
using sytaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace pelveNo
{
    public partial class xctrlEinheitenZuordnen : XtraUserControl
    {
        #region Variablen

        private readonly Leistungsverzeichnis _lv;
        private readonly Einheiten _Einheit;


        /// <summary>
        /// Starts true, so the result reads as cancelled unless but_OK_Click gets through its loop.
        /// </summary>
        public bool _IsCancel = true;

        /// <summary>
        /// While true, BeforeFocusNode refuses to move focus to another row; CellValueChanged
        /// resets it to false on every edit.
        /// </summary>
        private bool _HasColumnError = false;

        /// <summary>
        /// Kept as a field because CellValueChanged compares e.Column against it to react only to
        /// edits of the mapped unit.
        /// </summary>
        private TreeListColumn treeListColumnME;

        #endregion

        #region Konstruktor

        public xctrlEinheitenZuordnen(Leistungsverzeichnis lv)
        {
            this.InitializeComponent();
            this.setIcons();
            this._lv = lv;
            // Can be null; setDataSource then adds no nodes and leaves the label texts as they
            // are.
            this._Einheit = this._lv.EinheitenZuweisung;
        }
        #endregion

        #region General

        private void xctrlEbenenZuordnen_Load(object sender, EventArgs e)
        {
            this.setDataSource();
        }

        private void setIcons()
        {
            this.but_OK.ImageOptions.Image = Management._Instance.GetImage("check_24x24.png", true, 24, 24);
            this.but_Cancel.ImageOptions.Image = Management._Instance.GetImage("cross.svg.png", true, 24, 24);
        }


        private void setDataSource()
        {
            RepositoryItemComboBox riComboboxKostenbestimmend = new RepositoryItemComboBox();
            // The items are the boxed enum values themselves, so the cell value is an Einheit
            // whose ToString gives the enum name that CellValueChanged parses back.
            riComboboxKostenbestimmend.Items.AddRange(Enum.GetValues(typeof(Einheiten.Einheit)));
            // Blocks typing, so only enum values from the list can reach the cell.
            riComboboxKostenbestimmend.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The handler sends TAB, which moves focus out of the editor and posts the chosen
            // value, so CellValueChanged fires right after a pick.
            riComboboxKostenbestimmend.SelectedValueChanged += RiComboBoxEinheit_SelectedValueChanged;
            riComboboxKostenbestimmend.Click += RiComboBoxEinheit_Click;

            TreeListColumn treeListColumnGAEB = new TreeListColumn();
            treeListColumnGAEB.Caption = "GAEB Einheit";
            treeListColumnGAEB.FieldName = "Old_Einheit";
            treeListColumnGAEB.OptionsColumn.ReadOnly = true;
            treeListColumnGAEB.Name = "treeListColumnGAEB";
            treeListColumnGAEB.Visible = true;
            treeListColumnGAEB.VisibleIndex = 0;

            this.treeListColumnME = new TreeListColumn();
            this.treeListColumnME.Caption = "GARVOTOR Einheit";
            this.treeListColumnME.FieldName = "GARVOTOR_Einheit";
            this.treeListColumnME.Name = "treeListColumnME";
            this.treeListColumnME.Visible = true;
            this.treeListColumnME.VisibleIndex = 1;
            this.treeListColumnME.ColumnEdit = riComboboxKostenbestimmend;

            this.treeListEinheiten.Columns.AddRange(new TreeListColumn[] { treeListColumnGAEB, this.treeListColumnME });


            #region Nodes laden
            if (this._Einheit != null)
            {
                foreach (Einheiten.Einheit_Zuweisung zuweisung in this._Einheit._AllEinheitZuweisungen)
                {
                    // The array entries fill the columns in order: the read-only GAEB string
                    // first, then the enum.
                    TreeListNode nodeSet = this.treeListEinheiten.AppendNode(new object[] { zuweisung._Old_Einheit, zuweisung._GARVOTOR_Einheit }, null);
                    // The Tag is the same object held in _AllEinheitZuweisungen, so edits made
                    // through the node change the stored assignment directly.
                    nodeSet.Tag = zuweisung;

                }
            }


            #endregion


            if (this._Einheit != null)
            {
                this.lbl_UnbekannteEinheiten.Text = "unbekannt: " + this._Einheit._UnknownEinheitZuweisungen.Count.ToString();
                this.lbl_ZugeordneteEinheiten.Text = "Zuordnungen: " + this._Einheit._AllocatedEinheitZuweisungen.Count.ToString();
            }


        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is emptied first and refilled from the nodes. Entries set to keine go
                // to _UnknownEinheitZuweisungen instead, so for example three rows with one left
                // at keine give two entries here and one added to the unknown list.
                this._Einheit._AllEinheitZuweisungen.Clear();
                foreach (TreeListNode node in this.treeListEinheiten.Nodes)
                {
                    Einheiten.Einheit_Zuweisung zuweisung = null;
                    if (node.Tag != null)
                    {
                        if (node.Tag is Einheiten.Einheit_Zuweisung)
                        {
                            zuweisung = node.Tag as Einheiten.Einheit_Zuweisung;
                            if (zuweisung._GARVOTOR_Einheit == Einheiten.Einheit.keine)
                            {
                                this._Einheit._UnknownEinheitZuweisungen.Add(zuweisung);
                            }
                            else
                            {
                                this._Einheit._AllEinheitZuweisungen.Add(zuweisung);
                            }
                            
                        }
                    }
                }
                _IsCancel = false;

                // Passes false so the parent form closes as accepted.
                Functions.CloseParentForm(this, _IsCancel);
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and the form stays open; _IsCancel is only
                // set after the loop finishes.
                DialogResult result = MessageBox.Show("Beim Setzen der Einheiten ist was schief gelaufen!\r\nFehler:" + ex.Message, "Einheiten setzen", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            _IsCancel = true;
            Functions.CloseParentForm(this, _IsCancel);
        }

        private void RiComboBoxEinheit_Click(object sender, EventArgs e)
        {
            this.treeListEinheiten.ClearColumnErrors();
        }

        private void RiComboBoxEinheit_SelectedValueChanged(object sender, EventArgs e)
        {
            SendKeys.Send("{TAB}");
        }


        private void treeListEinheiten_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            this._HasColumnError = false;

            this.treeListEinheiten.ClearColumnErrors();

            if (e.Node.Tag is Einheiten.Einheit_Zuweisung)
            {
                Einheiten.Einheit_Zuweisung zuweisung = e.Node.Tag as Einheiten.Einheit_Zuweisung;
                if (e.Column == this.treeListColumnME)
                {
                    // A copy of the assignment taken before the field is overwritten; only its
                    // _Old_Einheit is read later, to find matching stufen.
                    Einheiten.Einheit_Zuweisung old_Zuweisung = new Einheiten.Einheit_Zuweisung();
                    old_Zuweisung._GARVOTOR_Einheit = zuweisung._GARVOTOR_Einheit;
                    old_Zuweisung._Old_Einheit = zuweisung._Old_Einheit;

                    // Round-trips the cell value through its name, so e.Value must be an Einheit
                    // or a string that names a member, or Enum.Parse throws.
                    Einheiten.Einheit temp_GarvotorEinheit = (Einheiten.Einheit)Enum.Parse(typeof(Einheiten.Einheit), e.Value.ToString());
                    zuweisung._GARVOTOR_Einheit = temp_GarvotorEinheit;
                    

                    this.lbl_UnbekannteEinheiten.Text = "unbekannt: " + this._Einheit._UnknownEinheitZuweisungen.Count.ToString();
                    this.lbl_ZugeordneteEinheiten.Text = "Zuordnungen: " + this._Einheit._AllocatedEinheitZuweisungen.Count.ToString();

                    // Starts from each top-level stufe; checkStufe goes down through all children.
                    foreach (PositionStufe currentStufe in this._lv.PositionsStufen)
                    {
                        checkStufe(currentStufe, old_Zuweisung._Old_Einheit, temp_GarvotorEinheit);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first over a stufe and all its descendants. Every stufe whose unit string equals
        /// oldEinheit gets selectedEinheit, so choosing a value for "m2" updates all stufen with
        /// old unit "m2" at any depth.
        /// </summary>
        private void checkStufe(PositionStufe currentStufe, string oldEinheit, Einheiten.Einheit selectedEinheit)
        {
            if (currentStufe.Einheit._Old_Einheit == oldEinheit)
            {
                currentStufe.Einheit._GARVOTOR_Einheit = selectedEinheit;

            }
            foreach (PositionStufe child in currentStufe.Children)
            {
                checkStufe(child, oldEinheit, selectedEinheit);
            }
        }

        private void treeListEinheiten_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (this._HasColumnError) e.CanFocus = false;
        }

        private void treeListEinheiten_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag is Einheiten.Einheit_Zuweisung)
                {
                    // Rows still mapped to keine are painted light red to mark units without a
                    // match.
                    if ((e.Node.Tag as Einheiten.Einheit_Zuweisung)._GARVOTOR_Einheit == Einheiten.Einheit.keine)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                    }
                }
            }
        }
        #endregion

    }
}
