/*
 * Turns the surface-definition inputs on the form into a parameter table, looks up the section's
 * FANAME in the FDEFINITION data, and passes both to MB.calculateEllingPointsAndSurface so that
 * drawFD can show the resulting surface or clear the drawing. FDCREATEOPTION decides which
 * controls feed the table. With "BREITEETONE" it reads the advanced combo and text boxes. With any
 * other value it reads the simple ones and leaves the remaining parameters empty. A companion
 * method blanks the station and advanced inputs, and another reports whether the error provider
 * flags any input of the active mode.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BELVOLIO.Fachkonzept;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {
        /// <summary>
        /// Rebuilds the preview from the current inputs. isReset is passed to drawFD on the
        /// advanced path and after the calculation, while the simple path's early exits pass false.
        /// </summary>
        private void checkAndDrawGraphicsFD(bool isReset)
        {
            // Both branches add the same 13 keys once each, so the calculation always gets a table
            // of the same shape. Hashtable.Add would throw if a key were added twice.
            Hashtable surfaceParams = new Hashtable();
            // With either station blank, nothing is drawn and the previous drawing stays. The
            // lookup below uses only the from-station, but the to-station must still be filled.
            if (comboBoxFDVonStation.Text == "" || comboBoxFDBisStation.Text == "")
                return;
            if (FDCREATEOPTION == "BREITEETONE")
            {
                // A blank upper or lower value clears the drawing through drawFD(null) instead of
                // leaving an outdated surface on screen.
                if (comboBoxFDHO1Advanced.Text.Trim() == "")
                {
                    drawFD((Surface)null, isReset);
                    return;
                }
                if (comboBoxFDHU1Advanced.Text.Trim() == "")
                {
                    drawFD((Surface)null, isReset);
                    return;
                }
                // Values longer than three characters lose their leading zeros, and shorter ones
                // are kept as typed. For example, "0012" becomes "12", "012" stays "012", and
                // "0000" becomes an empty string.
                if (comboBoxFDHO1Advanced.Text.Length > 3)
                    surfaceParams.Add("UFOengstelleVon", comboBoxFDHO1Advanced.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else {
          if (comboBoxFDHO1Advanced.Text == "") return;
                    surfaceParams.Add("UFOengstelleVon", comboBoxFDHO1Advanced.Text);
        }
                if (comboBoxFDHO2Advanced.Text.Length > 3)
                    surfaceParams.Add("UFOengstelleBis", comboBoxFDHO2Advanced.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UFOengstelleBis", comboBoxFDHO2Advanced.Text);
                surfaceParams.Add("UFKrzFOehe", comboBoxFDKFOAdvanced.Text);
                double deltaZUpper = 0.0;
                // Commas are turned into dots before parsing with the invariant culture, so "1,5"
                // and "1.5" both give 1.5. ToString then formats with the current culture, so any
                // comma it produces is replaced again and "1.5" is stored. Blank or unparsable
                // input is stored as an empty string.
                if (maskedTextBoxDeltaZFDHO.Text.Trim() != "" && double.TryParse(maskedTextBoxDeltaZFDHO.Text.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out deltaZUpper))
                    surfaceParams.Add("ASDeltaZ", deltaZUpper.ToString().Replace(",", "."));
                else
                    surfaceParams.Add("ASDeltaZ", "");
                if (comboBoxFDHU1Advanced.Text.Length > 3)
                    surfaceParams.Add("UFUengstelleVon", comboBoxFDHU1Advanced.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UFUengstelleVon", comboBoxFDHU1Advanced.Text);
                if (comboBoxFDHU2Advanced.Text.Length > 3)
                    surfaceParams.Add("UFUengstelleBis", comboBoxFDHU2Advanced.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UFUengstelleBis", comboBoxFDHU2Advanced.Text);
                surfaceParams.Add("UFKrzFTiefe", comboBoxKFUAdvanced.Text);
                double deltaZLower = 0.0;
                if (maskedTextBoxDeltaZFDHU.Text.Trim() != "" && double.TryParse(maskedTextBoxDeltaZFDHU.Text.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out deltaZLower))
                    surfaceParams.Add("UASDeltaZ", deltaZLower.ToString().Replace(",", "."));
                else
                    surfaceParams.Add("UASDeltaZ", "");
                if (comboBoxFDHLAdvanced.Text.Length > 3)
                    surfaceParams.Add("UAFengstelleVon", comboBoxFDHLAdvanced.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UAFengstelleVon", comboBoxFDHLAdvanced.Text);
                // The left width uses the same parse-and-normalise rule as the delta Z values, and
                // a blank or invalid entry becomes an empty string.
                double widthLeft = 0.0;
                if (textBoxFDHLmAdvanced.Text.Trim() != "" && double.TryParse(textBoxFDHLmAdvanced.Text.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out widthLeft))
                    surfaceParams.Add("UABreite", widthLeft.ToString().Replace(",", "."));
                else
                    surfaceParams.Add("UABreite", "");
                if (comboBoxFDHRAdvanced.Text.Length > 3)
                    surfaceParams.Add("UEAengstelleVon", comboBoxFDHRAdvanced.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UEAengstelleVon", comboBoxFDHRAdvanced.Text);
                double widthRight = 0.0;
                if (textBoxFDHRmAdvanced.Text.Trim() != "" && double.TryParse(textBoxFDHRmAdvanced.Text.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out widthRight))
                    surfaceParams.Add("UEABreite", widthRight.ToString().Replace(",", "."));
                else
                    surfaceParams.Add("UEABreite", "");
                surfaceParams.Add("Achsbezeichnung", actSelectedPosName);
            }
            else
            {
                if (comboBoxFDHOSimple.Text.Trim() == "")
                {
                    drawFD((Surface)null, false);
                    return;
                }
                if (comboBoxFDHUSimple.Text.Trim() == "")
                {
                    drawFD((Surface)null, false);
                    return;
                }
                if (comboBoxFDHOSimple.Text.Length > 3)
                    surfaceParams.Add("UFOengstelleVon", comboBoxFDHOSimple.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else {
          if (comboBoxFDHOSimple.Text == "") return;
                    surfaceParams.Add("UFOengstelleVon", comboBoxFDHOSimple.Text);
        }
                // Simple mode supplies only the from-values of the four positions. The to-values,
                // the cross-fall values, delta Z and the widths are added as empty strings so that
                // the key set matches the advanced branch.
                surfaceParams.Add("UFOengstelleBis", "");
                surfaceParams.Add("UFKrzFOehe", "");
                surfaceParams.Add("ASDeltaZ", "");
                if (comboBoxFDHUSimple.Text.Length > 3)
                    surfaceParams.Add("UFUengstelleVon", comboBoxFDHUSimple.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UFUengstelleVon", comboBoxFDHUSimple.Text);
                surfaceParams.Add("UFUengstelleBis", "");
                surfaceParams.Add("UFKrzFTiefe", "");
                surfaceParams.Add("UASDeltaZ", "");
                if (comboBoxFDHLSimple.Text.Length > 3)
                    surfaceParams.Add("UAFengstelleVon", comboBoxFDHLSimple.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UAFengstelleVon", comboBoxFDHLSimple.Text);
                surfaceParams.Add("UABreite", "");
                if (comboBoxFDHRSimple.Text.Length > 3)
                    surfaceParams.Add("UEAengstelleVon", comboBoxFDHRSimple.Text.TrimStart(new char[1]
                    {
            '0'
                    }));
                else
                    surfaceParams.Add("UEAengstelleVon", comboBoxFDHRSimple.Text);
                surfaceParams.Add("UEABreite", "");
                surfaceParams.Add("Achsbezeichnung", actSelectedPosName);
            }
            // Selects the FDEFINITION rows of the current axis whose FTrmVon equals the
            // from-station, sorted by FTrmVon. Single quotes are doubled so that a quote inside a
            // value cannot end the filter's string literal. A null axis ID becomes an empty
            // comparison value.
            DataTable filteredSortedDataTable = createFilteredSortedDataTable("FDEFINITION", "Achsbezeichnung" + "='" + (actSelectedAxisID ?? "").Replace("'", "''") + "' AND " + "FTrmVon" + "='" + comboBoxFDVonStation.Text.Trim().Replace("'", "''") + "'", "FTrmVon", "", null);
            // If no definition row matches, the method returns without calling drawFD, so the
            // previous drawing is left unchanged.
            if (filteredSortedDataTable.Rows.Count <= 0)
                return;
            // Only the first row's FANAME is used, even when several rows match the filter.
            ArrayList results = MB.calculateEllingPointsAndSurface(filteredSortedDataTable.Rows[0]["FANAME"].ToString(), surfaceParams, ds);
            if (results.Count > 0)
            {
                // Each result entry is itself an ArrayList whose first element is drawn as a
                // Surface. Any further results and elements are ignored.
                ArrayList firstResult = (ArrayList)results[0];
                drawFD((Surface)firstResult[0], isReset);
            }
            else
                drawFD((Surface)null, isReset);
        }

        /// <summary>
        /// Blanks the two stations and the advanced-mode inputs. The simple-mode combo boxes and
        /// both delta Z boxes keep their text.
        /// </summary>
        private void clearControlsFD()
        {
            comboBoxFDVonStation.Text = "";
            comboBoxFDBisStation.Text = "";
            comboBoxFDHO1Advanced.Text = "";
            comboBoxFDHO2Advanced.Text = "";
            comboBoxFDHU1Advanced.Text = "";
            comboBoxFDHU2Advanced.Text = "";
            comboBoxFDHLAdvanced.Text = "";
            comboBoxFDHRAdvanced.Text = "";
            textBoxFDHLmAdvanced.Text = "";
            textBoxFDHRmAdvanced.Text = "";
        }

        /// <summary>
        /// Returns true when the error provider holds a non-empty message for any checked control
        /// of the active mode. GetError returns an empty string for a control that has no error
        /// set.
        /// </summary>
        private bool checkErrorProviderFDForErrors()
        {
            if (FDCREATEOPTION == "BREITEETONE")
            {
               // Advanced mode checks the two stations and the six advanced combo boxes. The width
               // text boxes and the delta Z boxes are not checked.
               if (this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDVonStation) != "" || this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDBisStation) != "" || (this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHO1Advanced) != "" || this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHO2Advanced) != "") || (this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHU1Advanced) != "" || this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHU2Advanced) != "" || (this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHLAdvanced) != "" || this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHRAdvanced) != "")))
                  return true;
               return false;
            }
            // Any other mode checks the two stations and the four simple combo boxes.
            if (this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDVonStation) != "" || this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDBisStation) != "" || (this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHOSimple) != "" || this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHUSimple) != "") || (this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHLSimple) != "" || this.errorProviderSurfaceDefinition.GetError((Control)this.comboBoxFDHRSimple) != ""))
              return true;
            return false;
        }
  }
}
