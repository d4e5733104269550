/*
 * Shows the entries of GARVOTOR_Abrechnungszeitraume._Instance._AZList in a flat DevExpress tree
 * list and writes edited cells back into those entries. setDataSource or setTreeListData rebuilds
 * the view: columns are recreated, then one root node per entry is appended with the entry in its
 * Tag, then column widths are fitted. The ShowingEditor handler decides per row and column which
 * cells may be edited, based on the entry's position among its neighbours. CellValueChanged parses
 * the new value into the matching property. Focusing or clicking a row notifies
 * GARVOTOR_Abrechnungszeitraume.IF._Instance and asks it to draw the focused entry by its number.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using sytaTec;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace pelveNo
{
    public partial class xctrlAbrechnungszeitraeume : DevExpress.XtraEditors.XtraUserControl
    {


        //columns

        TreeListColumn treeListColumnNummer;
        /// <summary>
        /// The handlers compare FocusedColumn and e.Column with these fields by reference. They
        /// must therefore be the instances most recently added to the tree, which
        /// setTreeListColumns replaces on every rebuild.
        /// </summary>
        TreeListColumn treeListColumnBezeichnung;
        TreeListColumn treeListColumnVonBlatt;
        TreeListColumn treeListColumnBisBlatt;
        TreeListColumn treeListColumnVonDatum;
        TreeListColumn treeListColumnBisDatum;
        TreeListColumn treeListColumnInUse;



        /// <summary>
        /// Builds only the designer layout; the tree has no columns until setDataSource or
        /// setTreeListData runs.
        /// </summary>
        public xctrlAbrechnungszeitraeume()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Replaces all columns with seven new ones in the same order as the values from
        /// GetValueRow, since AppendNode assigns an object array to columns by position.
        /// </summary>
        private void setTreeListColumns()
        {
            RepositoryItemDateEdit ridVonDatum = new RepositoryItemDateEdit();
            RepositoryItemDateEdit ridBisDatum = new RepositoryItemDateEdit();


            // Runs before the nodes are cleared further down, so it still sees the previous rows.
            Functions._Instance.saveNodeStates(treeListAZ.Nodes, "Nummer", true);


            //Nr
            treeListColumnNummer = new TreeListColumn();
            treeListColumnNummer.Caption = "Nr";
            treeListColumnNummer.FieldName = "Nr";
            treeListColumnNummer.Width = 30;
            treeListColumnNummer.OptionsColumn.FixedWidth = true;
            treeListColumnNummer.Name = "TreeListColumnAZNummer";
            treeListColumnNummer.Visible = true;
            treeListColumnNummer.VisibleIndex = 0;
            treeListColumnNummer.OptionsColumn.AllowSort = false;


            //Bezeichnung
            treeListColumnBezeichnung = new TreeListColumn();
            treeListColumnBezeichnung.Caption = "Bezeichnung";
            treeListColumnBezeichnung.FieldName = "Bezeichnung";
            treeListColumnBezeichnung.MinWidth = 40;
            treeListColumnBezeichnung.Name = "TreeListColumnAZBezeichnung";
            treeListColumnBezeichnung.Visible = true;
            treeListColumnBezeichnung.VisibleIndex = 1;
            treeListColumnBezeichnung.OptionsColumn.AllowSort = false;

            //VonBlatt
            treeListColumnVonBlatt = new TreeListColumn();
            treeListColumnVonBlatt.Caption = "Von Blatt";
            treeListColumnVonBlatt.FieldName = "Von_Blatt";
            treeListColumnVonBlatt.Width = 45;
            treeListColumnVonBlatt.OptionsColumn.FixedWidth = true;
            treeListColumnVonBlatt.Name = "TreeListColumnAZVonBlatt";
            treeListColumnVonBlatt.Visible = true;
            treeListColumnVonBlatt.VisibleIndex = 2;
            treeListColumnVonBlatt.OptionsColumn.AllowSort = false;

            //BisBlatt
            treeListColumnBisBlatt = new TreeListColumn();
            treeListColumnBisBlatt.Caption = "Bis Blatt";
            treeListColumnBisBlatt.FieldName = "Bis_Blatt";
            treeListColumnBisBlatt.Width = 45;
            treeListColumnBisBlatt.OptionsColumn.FixedWidth = true;
            treeListColumnBisBlatt.Name = "TreeListColumnAZBisBlatt";
            // Bis Blatt stays in the column set, keeping the value positions aligned, but it is
            // not shown.
            treeListColumnBisBlatt.Visible = false;
            treeListColumnBisBlatt.VisibleIndex = -1;
            treeListColumnBisBlatt.OptionsColumn.AllowSort = false;

            //VonDatum
            treeListColumnVonDatum = new TreeListColumn();
            treeListColumnVonDatum.Caption = "Von Datum";
            treeListColumnVonDatum.FieldName = "Von_Datum";
            treeListColumnVonDatum.Width = 45;
            treeListColumnVonDatum.OptionsColumn.FixedWidth = true;
            treeListColumnVonDatum.Name = "TreeListColumnVonDatum";
            treeListColumnVonDatum.Visible = true;
            treeListColumnVonDatum.VisibleIndex = 4;
            // Only this column gets a date editor; CellValueChanged still turns its value into a
            // string and parses it with DateTime.TryParse.
            treeListColumnVonDatum.ColumnEdit = ridVonDatum;
            treeListColumnVonDatum.OptionsColumn.AllowSort = false;

            //BisDatum
            treeListColumnBisDatum = new TreeListColumn();
            treeListColumnBisDatum.Caption = "Bis Datum";
            treeListColumnBisDatum.FieldName = "Bis_Datum";
            treeListColumnBisDatum.Width = 45;
            treeListColumnBisDatum.OptionsColumn.FixedWidth = true;
            treeListColumnBisDatum.Name = "TreeListColumnBisDatum";
            treeListColumnBisDatum.Visible = true;
            treeListColumnBisDatum.VisibleIndex = 5;
            treeListColumnBisDatum.OptionsColumn.AllowSort = false;


            //InUse
            string strInUse = "Benutzt";
            treeListColumnInUse = new TreeListColumn();
            treeListColumnInUse.Caption = strInUse;
            // Caption and field name match the text GetValueRow puts into rows whose entry is in
            // use; other rows hold an empty string.
            treeListColumnInUse.FieldName = "Benutzt";
            treeListColumnInUse.Width = 15;
            treeListColumnInUse.OptionsColumn.FixedWidth = true;
            treeListColumnInUse.Name = "TreeListColumnAZInUse";
            treeListColumnInUse.Visible = true;
            treeListColumnInUse.VisibleIndex = 6;
            treeListColumnInUse.OptionsColumn.AllowSort = false;


            // This removes every row and column, so a call to this method must be followed by
            // appending nodes, as setTreeListData does.
            treeListAZ.Nodes.Clear();
            treeListAZ.Columns.Clear();


            treeListAZ.Columns.AddRange(new TreeListColumn[]
            {
                treeListColumnNummer,
                treeListColumnBezeichnung,
                treeListColumnVonBlatt,
                treeListColumnBisBlatt,
                treeListColumnVonDatum,
                treeListColumnBisDatum,
                treeListColumnInUse
            });
        }

        /// <summary>
        /// Public entry point that does exactly what setTreeListData does.
        /// </summary>
        public void setDataSource()
        {
            setTreeListData();
        }

        /// <summary>
        /// Order matters: rebuilding the columns clears the nodes, so nodes are appended
        /// afterwards, and widths are fitted last to the new contents.
        /// </summary>
        public void setTreeListData()
        {
            setTreeListColumns();

            setTreeNodesFromAbrechnungszeitraumen(GARVOTOR_Abrechnungszeitraume._Instance._AZList, null);

            Functions._Instance.setBestTreeListColumnsWidth(treeListAZ);
        }


        /// <summary>
        /// Appends one root node per entry in list order; an empty list leaves the tree empty.
        /// </summary>
        private void setTreeNodesFromAbrechnungszeitraumen(List<GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum> listAZ, DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {

            foreach (GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum az in listAZ)
            {
                object[] val = GetValueRow(az);


                if (parentNode == null)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = treeListAZ.AppendNode(GetValueRow(az), null);

                    // ShowingEditor, CellValueChanged and HighlightAZ cast this Tag back to the
                    // entry, so every row depends on it being set.
                    node.Tag = az;


                }
            }
        }

        /// <summary>
        /// Returns seven values in the column order of setTreeListColumns. An entry with IsInUse
        /// true ends in the text Benutzt, and any other entry ends in an empty string.
        /// </summary>
        private object[] GetValueRow(GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum az)
        {
            string inUse = "";

            if (az.IsInUse) inUse = "Benutzt";


            return new object[]
                {
                                                                        az.Nummer,
                                                                        az.Bezeichnung,
                                                                        az.Von_Blatt,
                                                                        az.Bis_Blatt,
                                                                        az.Von_Datum,
                                                                        az.Bis_Datum,
                                                                        inUse,
                };
        }

        /// <summary>
        /// Example with entries A, B, C: A may edit only Von Blatt and Von Datum, and B may edit
        /// nothing. C may edit everything except Von Blatt and Von Datum, which leaves Bis Datum
        /// and Benutzt among the shown columns. With a single entry, every shown column except
        /// Nummer and Bezeichnung opens.
        /// </summary>
        private void treeListAZ_ShowingEditor(object sender, CancelEventArgs e)
        {

            GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum tag = treeListAZ.FocusedNode.Tag as GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum;

            // A single entry has no neighbour whose range depends on it, so no position rule
            // applies.
            if (GARVOTOR_Abrechnungszeitraume._Instance._AZList.Count == 1)
            {

                e.Cancel = false; //only one AZ

            }
            else
            {

                if (GARVOTOR_Abrechnungszeitraume._Instance.GetNextAZ(tag) != null) //there are more AZ => nodes depend on each other
                {


                    if (GARVOTOR_Abrechnungszeitraume._Instance.GetPrevAZ(tag) == null) //first node, so you can edit the blatt start
                    {

                        if (treeListAZ.FocusedColumn == treeListColumnVonBlatt || treeListAZ.FocusedColumn == treeListColumnVonDatum)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // An entry with both a previous and a next neighbour is fully locked.
                        e.Cancel = true;
                    }


                }
                else if (tag == GARVOTOR_Abrechnungszeitraume._Instance.GetLastAZ()) //last row
                {

                    // The last entry's start cannot be changed; its other columns keep the default
                    // e.Cancel, so their editors open.
                    if (treeListAZ.FocusedColumn == treeListColumnVonBlatt || treeListAZ.FocusedColumn == treeListColumnVonDatum)
                    {
                        e.Cancel = true;
                    }

                }
            }


            //bezeichnung and nummer is not editable
            if (treeListAZ.FocusedColumn == treeListColumnNummer || treeListAZ.FocusedColumn == treeListColumnBezeichnung)
            {
                // This check comes after the position rules, so it overrides any earlier e.Cancel
                // = false.
                e.Cancel = true;
            }

        }



        /// <summary>
        /// Writes the edited value into the focused row's entry, choosing the property by comparing
        /// e.Column with the column fields. A failed or null parse still writes the out default: 0
        /// for sheets and DateTime.MinValue for dates. For example, 12 in Von Blatt sets Von_Blatt
        /// to 12, and abc sets it to 0. Edits in other columns are not copied back.
        /// </summary>
        private void treeListAZ_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum az = null;

            if (treeListAZ.FocusedNode.Tag is GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum)
            {
                az = treeListAZ.FocusedNode.Tag as GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum;
            }


            if (e.Column == treeListColumnVonBlatt)
            {
                int blatt = 0;
                bool blTryParse = int.TryParse(e.Value?.ToString(), out blatt);

                az.Von_Blatt = blatt;
            }
            else if (e.Column == treeListColumnBisBlatt)
            {
                int blatt = 0;
                bool blTryParse = int.TryParse(e.Value?.ToString(), out blatt);

                az.Bis_Blatt = blatt;
            }
            else if (e.Column == treeListColumnVonDatum)
            {
                DateTime datum;
                // DateTime.TryParse uses the current culture, the same one ToString used to
                // produce the string.
                bool blTryParse = DateTime.TryParse(e.Value?.ToString(), out datum);

                az.Von_Datum = datum;
            }
            else if (e.Column == treeListColumnBisDatum)
            {
                DateTime datum;
                bool blTryParse = DateTime.TryParse(e.Value?.ToString(), out datum);

                az.Bis_Datum = datum;
            }
        }

        /// <summary>
        /// Handles focus moves made by keyboard or code; mouse clicks also reach HighlightAZ
        /// through treeListAZ_Click.
        /// </summary>
        private void treeListAZ_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {

            HighlightAZ();

        }

        /// <summary>
        /// First notifies the IF instance, then asks it to draw the entry with the focused row's
        /// Nummer if a row is focused. Any exception from either call is swallowed, so a row
        /// without an entry in its Tag draws nothing and raises no error.
        /// </summary>
        private void HighlightAZ()
        {
            try
            {
                GARVOTOR_Abrechnungszeitraume.IF._Instance.PerformSelectedAZChanged();

                if (treeListAZ.FocusedNode != null)
                {
                    GARVOTOR_Abrechnungszeitraume.IF._Instance.drawTemp((treeListAZ.FocusedNode.Tag as GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum).Nummer);
                }
            }
            catch { }
        }

        private void treeListAZ_Click(object sender, EventArgs e)
        {


            // Also runs when the click does not move focus. A click that does move focus reaches
            // HighlightAZ twice, once from here and once from the focus handler.
            HighlightAZ();

        }
    }
}
