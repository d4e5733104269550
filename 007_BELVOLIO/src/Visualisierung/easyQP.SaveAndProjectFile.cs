/*
 * Edits and saves the cross-profile data held in the shared DataSet ds. Two rename routines walk
 * the stations, then each station's horizons sorted by order number, then the points of each
 * horizon, and rewrite the meaning column of every point row with the same name. In that scheme
 * the first row gets the side meaning or a dash number, the last row gets the center meaning and
 * the rows in between get plus numbers. Both rename routines and the save action end with
 * storeXMLFile. The root-name handler calls it only when it accepts a change, and it keeps the
 * tree's root node, the root table row and actProjName in step.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using fennoNor;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// The easy Querprofil main class.
    /// </summary>
    public partial class easyQP: Form
    {
        #region ToolbarMedthods

        #region Bearbeiten

        #region renameEmptyAndAutomaticPointMeanings
        /// <summary>
        /// Switches all automatic and empty point meanings to proper key strings.
        /// </summary>
        /// <param name="stationID">An empty string (default) for all stations or the name of a special certain station.</param>
        /// <param name="horizonName">An empty string (default) for all horizons in the given or all stations or the name of a special certain horizon.</param>
        /// <param name="isAllPointRename">'True' for setting point names to left (aaa-soll) right (aa) side of profile and 'False' (default) for setting to auto naming -n to n (last at middle).</param>
        public void renameEmptyAndAutomaticPointMeanings(string stationID, string horizonName, bool isAllPointRename)
        {
            // When stationID is given, this table only drives the outer loop: the body ignores the
            // row and breaks after one pass. With no stations in the table nothing is renamed, but
            // the file is still stored.
            DataTable dt = createFilteredSortedDataTable(GD.TB_STATION, "", "", "", null);
            DataTable dt2 = new DataTable();
            DataTable dtHor = new DataTable();
            DataRow[] drPoints;
            // Receives the parsed number only; the result of the test, not the value, decides
            // whether a row is renamed.
            double realvalue = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (stationID == "")
                {
                    // Horizons of the current station, sorted by order number.
                    dt2 = createFilteredSortedDataTable(GD.TB_HORIZONTE, GD.CN_STATIONNAME + "='" + dt.Rows[i][GD.CN_NAME].ToString() + "'", GD.CN_ORDERNUMBER, "", null);
                }
                else
                {
                    // A fixed station filter, so every outer pass would return the same horizons;
                    // the break at the end of the loop limits it to one pass.
                    dt2 = createFilteredSortedDataTable(GD.TB_HORIZONTE, GD.CN_STATIONNAME + "='" + stationID + "'", GD.CN_ORDERNUMBER, "", null);
                }
                for (int k = 0; k < dt2.Rows.Count; k++)
                {
                    if (horizonName == "")
                    {
                        dtHor = createFilteredSortedDataTable(GD.TB_PUNKTE, GD.CN_HORIZONTNAME + "='" + dt2.Rows[k][GD.CN_HORIZONTNAME].ToString() + "'", GD.CN_NAME, "", null);
                    }
                    else
                    {
                        // Builds the horizon key from stationID, '$' and horizonName, so a
                        // horizonName given without a stationID matches keys that start with '$'.
                        dtHor = createFilteredSortedDataTable(GD.TB_PUNKTE, GD.CN_HORIZONTNAME + "='" + stationID + "$" + horizonName + "'", GD.CN_NAME, "", null);
                    }
                    for (int m = 0; m < dtHor.Rows.Count; m++)
                    {
                        // Collects every row in the whole point table with this point name, not
                        // only rows of this horizon. They are sorted by order number, so index 0
                        // is the lowest. If several dtHor rows share a name, the same group is
                        // processed again for each of them.
                        drPoints = ds.Tables[GD.TB_PUNKTE].Select(GD.CN_NAME + " = '" + dtHor.Rows[m][GD.CN_NAME].ToString() + "'", GD.CN_ORDERNUMBER + " asc");
                        for (int i1 = 0; i1 < drPoints.Length; i1++)
                        {
                            // Full mode overwrites every row. With 5 rows, index 0 gets the side
                            // meaning and indexes 1 to 4 get -4, -3, -2, -1, which is the dash
                            // followed by Length minus the index.
                            if (isAllPointRename == true)
                            {
                                if (i1 == 0)
                                {
                                    drPoints[i1][GD.CN_MEANING] = GD.CN_SIDEPOINTLASTMEANING;
                                }
                                else
                                {
                                    drPoints[i1][GD.CN_MEANING] = GD.CN_DASH + (drPoints.Length - i1).ToString();
                                }
                            }
                            else
                            {
                                // A row is renamed only if its meaning is empty or automatic: it
                                // must start with '-' or '+' and the rest must parse as a double.
                                // '-3' is renamed. 'A1' is left alone, and so is a lone '-',
                                // because Substring(1) gives an empty string that does not parse.
                                if (drPoints[i1][GD.CN_MEANING].ToString().Trim() != "")
                                {
                                    if (!(drPoints[i1][GD.CN_MEANING].ToString().Trim().Substring(0, 1) == GD.CN_DASH))
                                    {
                                        if (!(drPoints[i1][GD.CN_MEANING].ToString().Trim().Substring(0, 1) == GD.CN_PLUS))
                                        {
                                            continue;
                                        }
                                    }
                                    // Check for number after '-/+'
                                    if (!(double.TryParse(drPoints[i1][GD.CN_MEANING].ToString().Trim().Substring(1), out realvalue)))
                                    {
                                        // Not a number
                                        continue;
                                    }
                                }
                                // Uses the same numbering as full mode, but only for rows that
                                // passed the test. Manual meanings keep their place, and the
                                // numbers still count all rows of the group.
                                if (i1 == 0)
                                {
                                    drPoints[i1][GD.CN_MEANING] = GD.CN_SIDEPOINTLASTMEANING;
                                }
                                else
                                {
                                    drPoints[i1][GD.CN_MEANING] = GD.CN_DASH + (drPoints.Length - i1).ToString();
                                }

                            }
                        }

                        // Selects the group again and walks it with the plus scheme. In lenient
                        // mode the '-n' meanings just written count as automatic, so this pass
                        // replaces them.
                        drPoints = ds.Tables[GD.TB_PUNKTE].Select(GD.CN_NAME + " = '" + dtHor.Rows[m][GD.CN_NAME].ToString() + "'", GD.CN_ORDERNUMBER + " asc");
                        for (int i2 = 0; i2 < drPoints.Length; i2++)
                        {
                            if (isAllPointRename == true)
                            {
                                // In full mode, 5 rows become +1, +2, +3, +4 and then center on
                                // the highest order number, which replaces everything the first
                                // pass wrote.
                                if (i2 == (drPoints.Length - 1))
                                {
                                    drPoints[i2][GD.CN_MEANING] = GD.CN_CENTERPOINTMEANING;
                                }
                                else
                                {
                                    drPoints[i2][GD.CN_MEANING] = GD.CN_PLUS + (i2 + 1).ToString();
                                }
                            }
                            else
                            {
                                // Check if value is empty or checks automatic
                                if (drPoints[i2][GD.CN_MEANING].ToString().Trim() != "")
                                {
                                    if (!(drPoints[i2][GD.CN_MEANING].ToString().Trim().Substring(0, 1) == GD.CN_PLUS))
                                    {
                                        if (!(drPoints[i2][GD.CN_MEANING].ToString().Trim().Substring(0, 1) == GD.CN_DASH))
                                        {
                                            continue;
                                        }
                                    }
                                    // Check for number after '-/+'
                                    if (!(double.TryParse(drPoints[i2][GD.CN_MEANING].ToString().Trim().Substring(1), out realvalue)))
                                    {
                                        // Not a number
                                        continue;
                                    }
                                }
                                // Same plus and center rule as full mode, applied only to meanings
                                // that are empty or automatic.
                                if (i2 == (drPoints.Length - 1))
                                {
                                    drPoints[i2][GD.CN_MEANING] = GD.CN_CENTERPOINTMEANING;
                                }
                                else
                                {
                                    drPoints[i2][GD.CN_MEANING] = GD.CN_PLUS + (i2 + 1).ToString();
                                }
                            }
                        }

                        // The third pass looks only at the first row by order number. In
                        // full-rename mode it gets the side-point meaning back when there is more
                        // than one point, so with 5 points the final result is side, +2, +3, +4, center.
                        drPoints = ds.Tables[GD.TB_PUNKTE].Select(GD.CN_NAME + " = '" + dtHor.Rows[m][GD.CN_NAME].ToString() + "'", GD.CN_ORDERNUMBER + " asc");
                        // A group with a single row keeps the center meaning in full mode, because
                        // the side meaning is put back only when there are two or more rows.
                        if (drPoints.Length > 0)
                        {
                            if (isAllPointRename == true)
                            {
                                if (drPoints.Length > 1)
                                {
                                    drPoints[0][GD.CN_MEANING] = GD.CN_SIDEPOINTLASTMEANING;
                                }
                            }
                            else
                            {
                                // In lenient mode, a first row whose meaning is still blank gets
                                // the center meaning.
                                if (drPoints[0][GD.CN_MEANING].ToString().Trim() == "")
                                {
                                    drPoints[0][GD.CN_MEANING] = GD.CN_CENTERPOINTMEANING;
                                }
                            }
                        }
                    }

                    // If changing horizon name, break through
                    if (horizonName != "")
                    {
                        // With a named horizon the point filter does not depend on the loop index,
                        // so one horizon pass is enough.
                        break;
                    }
                }

                // If changing station name, break through
                if (stationID != "")
                {
                    // With a named station the horizon filter does not depend on the station row,
                    // so one station pass is enough.
                    break;
                }
            }
            // Saves all meaning changes; nothing is written to the file before this call.
            storeXMLFile();
        }
        #endregion renameEmptyAndAutomaticPointMeanings

        #region renameEmptyPointMeanings
        /// <summary>
        /// Switches empty point meanings to proper key strings.
        /// </summary>
        /// <param name="stationID">An empty string (default) for all stations or the name of a special certain station.</param>
        /// <param name="horizonName">An empty string (default) for all horizons in the given or all stations or the name of a special certain horizon.</param>
        /// <param name="existingHorMeanings">An empty string (default) or existing horizon meanings string array.</param>
        public void renameEmptyPointMeanings(string stationID, string horizonName, string[] existingHorMeanings)
        {
            // Walks stations, horizons and points with the same filters and early breaks as
            // renameEmptyAndAutomaticPointMeanings. Here it only fills blank meanings or copies in
            // given ones, and existing non-blank meanings stay as they are.
            DataTable dt = createFilteredSortedDataTable(GD.TB_STATION, "", "", "", null);
            DataTable dt2 = new DataTable();
            DataTable dtHor = new DataTable();
            DataRow[] drPoints;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (stationID == "")
                {
                    dt2 = createFilteredSortedDataTable(GD.TB_HORIZONTE, GD.CN_STATIONNAME + "='" + dt.Rows[i][GD.CN_NAME].ToString() + "'", GD.CN_ORDERNUMBER, "", null);
                }
                else
                {
                    dt2 = createFilteredSortedDataTable(GD.TB_HORIZONTE, GD.CN_STATIONNAME + "='" + stationID + "'", GD.CN_ORDERNUMBER, "", null);
                }
                for (int j = 0; j < dt2.Rows.Count; j++)
                {
                    if (horizonName == "")
                    {
                        dtHor = createFilteredSortedDataTable(GD.TB_PUNKTE, GD.CN_HORIZONTNAME + "='" + dt2.Rows[j][GD.CN_HORIZONTNAME].ToString() + "'", GD.CN_NAME, "", null);
                    }
                    else
                    {
                        dtHor = createFilteredSortedDataTable(GD.TB_PUNKTE, GD.CN_HORIZONTNAME + "='" + stationID + "$" + horizonName + "'", GD.CN_NAME, "", null);
                    }
                    for (int k = 0; k < dtHor.Rows.Count; k++)
                    {
                        // Copying given meanings needs a named horizon and a non-empty array. The
                        // array is applied by position, and only when its length equals the number
                        // of rows with this point name. Three meanings for three rows are copied;
                        // three meanings for four rows copy nothing and leave the group unchanged.
                        if (horizonName != "" && existingHorMeanings.Length != 0)
                        {
                            // No sort expression is passed here, so the positions do not follow
                            // the order number as they do in the other routine.
                            drPoints = ds.Tables[GD.TB_PUNKTE].Select(GD.CN_NAME + "='" + dtHor.Rows[k][GD.CN_NAME].ToString() + "'");
                            if (drPoints.Length == existingHorMeanings.Length)
                            {
                                for (int l = 0; l < drPoints.Length; l++)
                                {
                                    drPoints[l][GD.CN_MEANING] = existingHorMeanings[l].ToString();
                                }
                            }
                        }
                        else
                        {
                            // To first set of points
                            drPoints = ds.Tables[GD.TB_PUNKTE].Select(GD.CN_NAME + "='" + dtHor.Rows[k][GD.CN_NAME].ToString() + "'");
                            for (int l = 0; l < drPoints.Length; l++)
                            {
                                // Fills only blank meanings. With 4 blank rows this gives the side
                                // meaning, then -3, -2, -1.
                                if (drPoints[l][GD.CN_MEANING].ToString().Trim() == "")
                                {
                                    if (l == 0)
                                    {
                                        drPoints[l][GD.CN_MEANING] = GD.CN_SIDEPOINTLASTMEANING;
                                    }
                                    else
                                    {
                                        drPoints[l][GD.CN_MEANING] = GD.CN_DASH + (drPoints.Length - l).ToString();
                                    }
                                }
                            }

                            // To second set of points
                            drPoints = ds.Tables[GD.TB_PUNKTE].Select(GD.CN_NAME + "='" + dtHor.Rows[k][GD.CN_NAME].ToString() + "'");
                            // The second pass fills any meaning that is still blank with a plus
                            // number (index + 1), or with center at the last index.
                            for (int l = 0; l < drPoints.Length; l++)
                            {
                                if (drPoints[l][GD.CN_MEANING].ToString().Trim() == "")
                                {
                                    if (l == (drPoints.Length - 1))
                                    {
                                        drPoints[l][GD.CN_MEANING] = GD.CN_CENTERPOINTMEANING;
                                    }
                                    else
                                    {
                                        drPoints[l][GD.CN_MEANING] = GD.CN_PLUS + (l + 1).ToString();
                                    }
                                }
                            }

                            drPoints = ds.Tables[GD.TB_PUNKTE].Select(GD.CN_NAME + "='" + dtHor.Rows[k][GD.CN_NAME].ToString() + "'");
                            // A first row that is still blank gets the center meaning.
                            if (drPoints.Length > 0)
                            {
                                if (drPoints[0][GD.CN_MEANING].ToString().Trim() == "")
                                {
                                    drPoints[0][GD.CN_MEANING] = GD.CN_CENTERPOINTMEANING;
                                }
                            }
                        }
                    }

                    // If changing horizon name, break through
                    if (horizonName != "")
                    {
                        break;
                    }
                }

                // If changing station name, break through
                if (stationID != "")
                {
                    break;
                }
            }
            // Saves all changes made by the loops above.
            storeXMLFile();
        }
        #endregion renameEmptyPointMeanings

        #endregion Bearbeiten

        #region Allgemein
        /// <summary>
        /// Save actual project (.000.xml page.
        /// </summary>
        /// <param name="exitApp">True if asked for exit program or starting new document handling, false for other</param>
        private void saveProjekt(bool exitApp)
        {
            // When isNullDS is set, the application is asked to exit.
            if (isNullDS)
            {
                Application.Exit();
            }

            storeXMLFile();
            // Restores the default cursor once the store has returned.
            this.Cursor = Cursors.Default;
        }

        #endregion Allgemein

        #region TreeViewEvents
        /// <summary>
        /// By changing the nodetext for project.
        /// The project table (root name) always must equal with .XML-file name.
        /// </summary>
        private void changeActProjectFile()
        {
            // The root node's text is the last accepted project name; tbRootName holds the edited
            // one.
            string oldName = tvQuerprofil.Nodes[0].Text;
            if (oldName != tbRootName.Text)
            {
                System.Windows.Forms.DialogResult dialogResult = MessageBox.Show("Sie haben den Bezeichner des Wurzelknotens geändert! Soll die Namens-Änderung übernommen werden?", "Bezeichnung übernehmen?",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // An empty name is refused. The text box keeps its empty text and the node
                    // keeps the old name.
                    if (tbRootName.Text == "")
                    {
                        System.Windows.Forms.DialogResult dialogResult_1_tree = System.Windows.Forms.MessageBox.Show("Der Name des Wurzele darf nicht leer sein!", "Name für Querprofil angeben",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The new name is compared with actProjName, not with the node text. If the
                    // box matches actProjName but the node differs, nothing is written or renamed.
                    if (tbRootName.Text != actProjName)
                    {
                        // Change the  name of '.000.xml'
                        ds.Tables[GD.TB_CUTLINE_ROOT].Rows[0][GD.CN_NAME] = tbRootName.Text;
                        // The construction project and customer boxes are written to the root row
                        // together with the new name.
                        ds.Tables[GD.TB_CUTLINE_ROOT].Rows[0][GD.CN_CONSTRUCTIONPROJECT] = tRootBaustelle.Text;
                        ds.Tables[GD.TB_CUTLINE_ROOT].Rows[0][GD.CN_CUSTOMER] = tRootAuftraggeber.Text;
                        // ... and stored all tables into file
                        try
                        {
                            // A failed store is only reported, not undone: actProjName and the
                            // node text are still switched to the new name below.
                            storeXMLFile();
                        }
                        catch (Exception e1)
                        {
                            Console.WriteLine("StackTrace (error data): " + e1.StackTrace + "\n" + "Message (error title): " + e1.Message);
                            System.Windows.Forms.DialogResult dialogResult_2_tree = System.Windows.Forms.MessageBox.Show("Beim Speichern der neuen Bezeichnung ist ein Fehler aufgetreten! ({1})", "Fehler beim Speichern der Bezeichnung",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }

                        // ...lastly set actProjName to new project name!
                        actProjName = tbRootName.Text;

                        // Access to version information of application
                        System.Version versionInfo = new Version(FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion);
                        string ToolVersion = "BQ3D.NET" + " v. " + versionInfo.Major.ToString() + "." + versionInfo.Minor.ToString() + "." + versionInfo.Build.ToString() + "." + versionInfo.Revision.ToString();
                        tvQuerprofil.Nodes[0].Text = tbRootName.Text;
                        return;
                    }
                }
                else
                {
                    // Declining puts the old node text back into the box.
                    tbRootName.Text = oldName;
                    return;
                }
            }
            //If any property changed, not the project root name,
            //but store to XML-file!
            else
            {
                // The name is unchanged, so only the construction project and customer are copied
                // into the root row and then saved.
                ds.Tables[GD.TB_CUTLINE_ROOT].Rows[0][GD.CN_CONSTRUCTIONPROJECT] = tRootBaustelle.Text;
                ds.Tables[GD.TB_CUTLINE_ROOT].Rows[0][GD.CN_CUSTOMER] = tRootAuftraggeber.Text;
                storeXMLFile();
            }
        }
        #endregion TreeViewEvents

        #endregion ToolbarMedthods
    }
}
