/*
 * Context-menu handlers for the station tree view of the easyQP form. Removing a tag shortens the
 * selected node's text at its first underscore, renames the node, blanks its strICT value in
 * statTable and saves the XML file. The delete items hand deleteStations either an empty list or
 * the names of the checked stations, and the check and expand items turn the clicked item into an
 * action string for handleStationCheckboxes. Save-as and load write and restore which station
 * nodes of the current axis are checked, as XML files in a CheckStateStorage subfolder of the
 * project directory named after the axis.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;


using veltaNia;
using zendaZa;
using DevExpress.Data.Extensions;
using System.IO;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : System.Windows.Forms.Form
	{
        private void miKMRemoveStationTag_Click(object sender, System.EventArgs e)
        {
            // The colour depends only on whether the node has children, and it is set before the
            // underscore test, so it changes even when nothing else does.
            if (tvQuerprofil.SelectedNode.Nodes.Count > 0)
            {
                tvQuerprofil.SelectedNode.ForeColor = Color.Black;
            }
            else
            {
                tvQuerprofil.SelectedNode.ForeColor = Color.Red;
            }

            // Any exception here is swallowed; since the text is shortened before the row lookup,
            // a failing lookup leaves the node renamed while the table and file stay unchanged.
            try
            {
                int t_index = tvQuerprofil.SelectedNode.Text.IndexOf("_");
                // A text such as "12+300_ABC" becomes "12+300"; a text with no underscore is left
                // as it is and nothing is saved.
                if (t_index != -1)
                {
                    tvQuerprofil.SelectedNode.Text = tvQuerprofil.SelectedNode.Text.Substring(0, t_index);
                    // The name is rebuilt as axis name, "||", shortened text, e.g. "A1||12+300".
                    tvQuerprofil.SelectedNode.Name = actSelectedAxisName + "||" + tvQuerprofil.SelectedNode.Text;

                    String nName = getNodeVal(tvQuerprofil.SelectedNode);
                    // Rows.Find returns null when no row has this key, and the indexer then
                    // throws, so storeXMLFile is skipped.
                    this.ds.Tables["statTable"].Rows.Find(nName)["strICT"] = "";
                    this.storeXMLFile();
                }
            }
            catch (Exception)
            {
            }
        }

        private void miKMDeleteStation_Click(object sender, System.EventArgs e)
        {
            // An empty list is passed here, while the multiple-delete handler passes the checked
            // station names.
            deleteStations(new ArrayList());
        }

        private void miKMDeleteMultipleStations_Click(object sender, System.EventArgs e)
        {
            ArrayList t_chkStationNames = this.getCheckedStationsTreeView();
            this.deleteStations(t_chkStationNames);
        }

        private void miKMCheckSelect_Click(object sender, System.EventArgs e)
        {
            // A sender matching none of the items leaves the empty string, which is still passed
            // on.
            String t_checkTvAction = "";
            if (sender == miKMCheckAlleStationen)
            {
                t_checkTvAction = "TV_CHECK_ALL";
            }
            else if (sender == miKMUnCheckAlleStationen)
            {
                t_checkTvAction = "TV_UNCHECK_ALL";
            }
            else if (sender == miKMCheckSwitch)
            {
                t_checkTvAction = "TV_CHECK_ALL_SWITCH";
            }
            else if (sender == miKMMinimizeStations)
            {
                t_checkTvAction = "TV_COLLAPSE";
            }
            else if (sender == miKMExpandSelectedStations)
            {
                t_checkTvAction = "TV_EXPAND";
            }
            this.handleStationCheckboxes(t_checkTvAction);
        }

        private void miKMCheckSaveAs_Click(object sender, System.EventArgs e)
        {
            CreateDialog t_cd = new CreateDialog("", this);
            DialogResult dr = t_cd.ShowDialog();
            // Cancelling returns before any table or folder is created.
            if (t_cd.IsCancelled)
            {
                return;
            }

            // The header table holds one row with the axis name; the body table holds one row per
            // station with its text (in a column also named AxisName) and its checked flag. The
            // load handler reads exactly these table and column names.
            DataSet t_ds = new DataSet();
            DataTable t_headTable = new DataTable();
            t_headTable.TableName = "checkStateHeader";
            DataColumn t_headerAxisName = new DataColumn("AxisName", typeof(System.String));
            t_headTable.Columns.Add(t_headerAxisName);

            t_ds.Tables.Add(t_headTable);

            DataRow t_headdr = t_headTable.NewRow();
            t_headdr["AxisName"] = actSelectedAxisName;
            t_headTable.Rows.Add(t_headdr);

            DataTable t_bodyTable = new DataTable();
            t_bodyTable.TableName = "checkStateBody";
            DataColumn t_boddyStationName = new DataColumn("AxisName", typeof(System.String));
            t_bodyTable.Columns.Add(t_boddyStationName);
            DataColumn t_boddyStationChecked = new DataColumn("StationChecked", typeof(System.Boolean));
            t_bodyTable.Columns.Add(t_boddyStationChecked);
            t_ds.Tables.Add(t_bodyTable);

            // Only the axis node whose text equals actSelectedAxisName is walked, and within it
            // only children of type QUPNODETYPE_DBSTATION; their child nodes are the stations
            // recorded.
            for (int i = 0; i < this.rootNode.Nodes.Count; i++)
            {
                if (rootNode.Nodes[i].Text == this.actSelectedAxisName)
                {
                    for (int j = 0; j < this.rootNode.Nodes[i].Nodes.Count; j++)
                    {
                        if (getNodeType(rootNode.Nodes[i].Nodes[j]) == "QUPNODETYPE_DBSTATION")
                        {
                            for (int k = 0; k < this.rootNode.Nodes[i].Nodes[j].Nodes.Count; k++)
                            {
                                DataRow newRow = t_bodyTable.NewRow();
                                newRow["AxisName"] = this.rootNode.Nodes[i].Nodes[j].Nodes[k].Text;
                                newRow["StationChecked"] = this.rootNode.Nodes[i].Nodes[j].Nodes[k].Checked;
                                t_bodyTable.Rows.Add(newRow);
                            }
                        }
                    }
                }
            }
            string t_actSelectedAxisName = this.ActSelectedAxisName;
            // For an axis name such as "A1 || X" the folder becomes "_A1"; a name without "||" is
            // used whole.
            if (actSelectedAxisName.Contains("||"))
            {
                int i = actSelectedAxisName.IndexOf("||");
                t_actSelectedAxisName = "_" + actSelectedAxisName.Substring(0, i).Trim();
            }
            // The folder is created on first save; WriteXml then replaces any existing file of the
            // same name.
            if(!Directory.Exists(this.actProjDirName + "\\CheckStateStorage\\" +t_actSelectedAxisName))
            {
                DirectoryInfo di = Directory.CreateDirectory(this.actProjDirName + "\\CheckStateStorage\\" + t_actSelectedAxisName);
            }
            t_ds.WriteXml(this.actProjDirName + "\\CheckStateStorage\\" + t_actSelectedAxisName +"\\" + t_cd.TextboxValue.Trim() + ".xml");
        }

        private void miKMCheckLoad_Click(object sender, System.EventArgs e)
        {
            string t_actSelectedAxisName = this.ActSelectedAxisName;
            // Same folder derivation as the save handler, so templates saved for an axis are found
            // here again.
            if (actSelectedAxisName.Contains("||"))
            {
                int i = actSelectedAxisName.IndexOf("||");
                t_actSelectedAxisName = "_" + actSelectedAxisName.Substring(0, i).Trim();
            }

            if (Directory.Exists(this.actProjDirName + "\\CheckStateStorage\\" + t_actSelectedAxisName))
            {
                string[] filenames = this.getXMLFileNames(this.actProjDirName + "\\CheckStateStorage\\" + t_actSelectedAxisName, false);
                // An empty folder gets the same message as a missing folder below.
                if (filenames.Length == 0)
                {
                    DialogResult result1 = MessageBox.Show("Es sind keine Stationsauswahlvorlagen zur Trasse vorhanden!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    LoadCheckState t_cs = new LoadCheckState(filenames);
                    DialogResult dr = t_cs.ShowDialog();
                    if (!t_cs.IsCancelled)
                    {
                        DataSet t_ds = new DataSet();
                        // Read errors, a missing table or an empty header are swallowed, so the
                        // tree may be left partly updated.
                        try
                        {
                            t_ds.ReadXml(this.ActProjectDirName + "\\CheckStateStorage\\" + t_actSelectedAxisName + "\\" + t_cs.SelectedFileName + ".xml");
                            for (int i = 0; i < rootNode.Nodes.Count; i++)
                            {
                                // The axis is taken from the file's header, not from the current
                                // selection, so stations are matched against the axis that was
                                // saved.
                                string io = t_ds.Tables["checkStateHeader"].Rows[0]["AxisName"].ToString();
                                if (rootNode.Nodes[i].Text == io)
                                {
                                    for (int j = 0; j < rootNode.Nodes[i].Nodes.Count; j++)
                                    {
                                        if (getNodeType(rootNode.Nodes[i].Nodes[j]) == "QUPNODETYPE_DBSTATION")
                                        {
                                            for (int k = 0; k < rootNode.Nodes[i].Nodes[j].Nodes.Count; k++)
                                            {
                                                // The first body row whose text equals the station's
                                                // text decides its state and the break ends the
                                                // search; stations without a matching row keep their
                                                // current check state.
                                                for (int l = 0; l < t_ds.Tables["checkStateBody"].Rows.Count; l++)
                                                {
                                                    if (t_ds.Tables["checkStateBody"].Rows[l]["AxisName"].ToString() == rootNode.Nodes[i].Nodes[j].Nodes[k].Text)
                                                    {
                                                        // The flag is compared as text, matching the "True"
                                                        // that a Boolean value gives when converted to a
                                                        // string.
                                                        if (t_ds.Tables["checkStateBody"].Rows[l]["StationChecked"].ToString() == "True")
                                                        {
                                                            rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                DialogResult result1 = MessageBox.Show("Es sind keine Stationsauswahlvorlagen zur Trasse vorhanden!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        private void miKMPointPosition_Click(object sender, System.EventArgs e)
        {
            // The handler only calls the static CallFunction of RetrievePositionDialog and does
            // nothing else.
            RetrievePositionDialog.CallFunction();
        }
       
	}
}
