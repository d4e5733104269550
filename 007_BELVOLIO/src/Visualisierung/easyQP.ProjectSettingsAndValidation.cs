using System;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using System.Data;
using System.Linq;


namespace BELVOLIO.Visualisierung {
    #region easyQP
    /// <summary>
    /// Verordnung QP
    /// </summary>
    public partial class easyQP:System.Windows.Forms.Form {

      #region datagrid-control projecdt horzion definition
      /// <summary>
      /// shows the trimmed value in the first column
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dgSettingsHorizonte_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
        try {

          switch (e.ColumnIndex) {
            // trim the value of the first column...
            case (0):
              // Throws when the cell value is null; the empty catch ignores this, and the cell
              // keeps its default formatting.
              string nicestring = e.Value.ToString().Trim();
              e.Value = nicestring;
              break;
          }

        } catch {
        }
      }
      #endregion
      #region save project settings
      #region ordinal mask config (OZ-Maske)
      /// <summary>
      /// saves the ordinal mask definition string into the XML-file and into the DataSEt-instance
      /// The maskstring is stored at Row 0 column 2 in the project definition table "Projekt"
      /// </summary>
      private void saveProjectSettingsOZMaske() {
        // The mask is written only when lboProjectName is empty. Otherwise nothing is stored, and
        // isOrdinalMaskDefined stays as it was.
        if (this.lboProjectName == "") {
          this.ds.Tables[ctProjekt]
              .Rows[0][ctSetProjektOrdinalMask] = this.textBoxMaskMask.Text;
          this.isOrdinalMaskDefined = true;
          // save into XML-file...
          storeXMLFile();
        }
      }
      #endregion
      #region horzion definition 
      /// <summary>
      /// saves changes within the styles and scales of the defined horizons
      /// </summary>
      private void saveProjectSettingsHorizontDefinition() {
        // save current table row...
        ((CurrencyManager)this.BindingContext[this.dgSettingsHorizonte.DataSource, this.dgSettingsHorizonte.DataMember]).EndCurrentEdit();
        // perform save and reload datasets...
        this.storeXMLFile();
        // EndCurrentEdit above pushes the grid cell still being edited into the DataSet before
        // storeXMLFile writes it out, and the tree is then rebuilt from the saved data.
        this.loadTreeNodes();
        // expand all with reload all definitions...
        this.expandTreeNodes("", "");
      }

      #endregion
      #region adress definition
      /// <summary>
      /// saves the adress definitions for the project in the XML file
      /// </summary>
      private void saveProjectSettingsAdressDefinition() {
        // anything changed...
        bool anythingChanged = false;

        // check strings for change...
        if (this.maskedTextBoxProjektFirmname.Text.Trim() != this.settingsAdressProjektName ||
            this.maskedTextBoxProjektStreetname.Text.Trim() != this.settingsAdressProjektStreet ||
            this.maskedTextBoxProjektPostalCode.Text.Trim() != this.settingsAdressProjektPLZ ||
            this.maskedTextBoxProjektCityname.Text.Trim() != this.settingsAdressProjektCity ||
            this.settingsAdressProjectLogoFileChanged) {
          anythingChanged = true;
        }

        // has changed...
        if (anythingChanged) {
          if (anythingChanged) {
            // savethe new Firmname...
            if (this.ds.Tables[ctProjektSettings].Rows.Count == 0) {
              // The settings table may be empty in a new project. A row is added first so that
              // Rows[0] exists for the assignments below.
              this.ds.Tables[ctProjektSettings].Rows.Add(
                  this.ds.Tables[ctProjektSettings].NewRow());
            }
            // The values are compared trimmed but stored exactly as typed.
            this.ds.Tables[ctProjektSettings].Rows[0][ctSetProjektFirmname] =
                this.maskedTextBoxProjektFirmname.Text;
            this.ds.Tables[ctProjektSettings].Rows[0][ctSetTiefbauamtStreetname] =
                this.maskedTextBoxProjektStreetname.Text;
            this.ds.Tables[ctProjektSettings].Rows[0][ctSetTiefbauamtPostalCode] =
                this.maskedTextBoxProjektPostalCode.Text;
            this.ds.Tables[ctProjektSettings].Rows[0][ctSetTiefbauamtCityname] =
                this.maskedTextBoxProjektCityname.Text;

            // copy logo bitmap-file to project dir... if it changed..
            if (this.settingsAdressProjektLogoFile != "" && this.settingsAdressProjectLogoFileChanged) {
              // delete all previously stored logo files...
              var dirInfo = new DirectoryInfo(ActProjectDirName);
              FileInfo[] filesInDirInfo = dirInfo.GetFiles();
              for (int i = 0; i < filesInDirInfo.Length; i++) {
                // compare the file name without its extension
                if (filesInDirInfo[i].Name.Substring(0, filesInDirInfo[i].Name.Length - 4)
                  == "ProjektLogoDocumentation") {
                  // first clear image from picture box...
                  if (this.settingsAdressProjectBitmap != null) {
                    // The bitmap shown in the picture box keeps its file open. It is disposed and
                    // the box refreshed before the delete so the file can be removed.
                    this.settingsAdressProjectBitmap.Dispose();
                  }
                  // make sure picture box releases the file...
                  this.pictureBoxProjektLogo.Refresh();
                  // delete file...
                  filesInDirInfo[i].Delete();
                }
              }

              // A load or save failure only shows a message. The dataset still records the chosen
              // logo path, and the changed flag is reset.
              try {
                // load the selected image...
                var bitmap = Image.FromFile(this.settingsAdressProjektLogoFile, true);

                // necessary to destroy the palette used int he original BMP
                // - with st constructor
                Bitmap noPaletteBitmap = new Bitmap(bitmap);

                // redraw the whole bitmap on a white background
                var gr = Graphics.FromImage(noPaletteBitmap);
                gr.Clear(Color.White);
                gr.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);

                // then make sure, destination file has the .jpg extension...
                noPaletteBitmap.Save(this.ActProjectDirName + "\\" + "ProjektLogoDocumentation.jpg",
                    System.Drawing.Imaging.ImageFormat.Jpeg);

                // release the source image
                bitmap.Dispose();
              } catch (Exception ex) {
                // tell the user about it...
                var result = MessageBox.Show(ex.Message + ", Projekt-Logo-Datei kann nicht aus Datei \'PJLogo.jpg\' geladen werden, soll die Datei abgeschaltet werden ?", "Fehler beim Einlesen der Firmen-Logo-Datei");
              }


              // save on dataset
              this.MainDataSet.Tables[ctProjektSettings].Rows[0][ctBackgroundLogoFile] =
                  this.settingsAdressProjektLogoFile;

              // recycle changed-flag...
              this.settingsAdressProjectLogoFileChanged = false;
            }

            // perform save and reload dataset...
            this.storeXMLFile();
          }
        }

      }
      #endregion
      #region Macrostuff

      #region switching tabbed pages

      /// <summary>
      /// saves the settings of the given project settings page
      /// </summary>
      /// <param name="actualPage"></param>
      private void saveTabControlProjectSettings(TabPage actualPage) {
        // Only the four listed pages save anything. Other pages are ignored.
        switch (actualPage.Name.ToString()) {
          // Project config page
          case ("tabPageProject"):
            this.changeActProjectFile();
            break;
          // OZ - mask page...
          case ("tabPageOZMaske"):
            this.saveProjectSettingsOZMaske();
            break;
          // Store selected horizontangulation defintions
          case ("tabPageHorizontDefinition"):
            this.saveProjectSettingsHorizontDefinition();
            break;
          // address definitions
          case ("tabPageAdress"):
            this.saveProjectSettingsAdressDefinition();
            break;
        }
      }
      #endregion
      #region move within rec.Segment ...

      /// <summary>
      /// previous segment
      /// redraws the complete segmente, but handles just
      /// the findElement for one...
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void toolStripButtonPreviousSegment_Click(object sender, EventArgs e) {
        // decrement...
        this.makroSegmentIndex--;
        // draw it
        drawMacroValues(false);
      }

      /// <summary>
      /// next segment
      /// redraws the complete segmente, but handles just
      /// the findElement for one...
      /// </summary>
      private void toolStripButtonNextSegment_Click(object sender, EventArgs e) {
        // increment...
        this.makroSegmentIndex++;
        // draw it
        drawMacroValues(false);
      }
      #endregion

      /// <summary>
      /// 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void toolStripButtonSaveChangesMakro_Click(object sender, EventArgs e) {
      }
      /// <summary>
      /// redraws the macro and zooms to all
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void toolStripButtonMakroZoomAll_Click(object sender, EventArgs e) {
        drawMacroValues(true);
      }


      /// <summary>
      /// deletes the actual macro file
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonDrawMakroDelete_Click(object sender, EventArgs e) {
        // delete the configuration...
        if (MessageBox.Show("Makro '" + this.actMacroName + "' wirklich löschen ?",
            "Achtung !", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
            == DialogResult.Yes) {

          // delete file
          if (File.Exists(this.macroDir +"\\" + actMacroName + ".xml")) {
            File.Delete(this.macroDir + "\\" + actMacroName + ".xml");
            // then set new macro names base array
            string[] xmlFileNames = this.getXMLFileNames(this.macroDir, true);
            // The macro combo box is refilled only when not recording. While recording, the file
            // is deleted but the displayed list is left as it is.
            if (xmlFileNames.Length > 0 && !this.isRecordingMacro) {
              // set dummy macro record
              this.graphicControlMain.SetCBRecordingDataSource(xmlFileNames);
              // The first entry shown after refilling becomes the current macro, because the
              // deleted one no longer exists.
              this.actMacroName = this.graphicControlMain.CBRecordingText;
              this.propertySettings.Name = actMacroName;

              // redraw the points...
              this.drawMacroValues(true);
            } else if (xmlFileNames.Length == 0){
              // otherwise clear textfield and reinitialize the project view...
              this.graphicControlMain.CBRecordingText = "";
              // With no macro files left, the view falls back to the current horizon and station,
              // with 0 as the last argument.
              this.horizonSelected(this.actSelectedHorizonID,
                  this.actSelectedHorizonName, this.actSelectedStationID, 0);
            }
            
          }
        }


      }
      /// <summary>
      /// renames the database macro file...
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void buttonDrawMakroRename_Click(object sender, EventArgs e) {
        // open the dialog..
        CreateMacro createMacroDialog = new CreateMacro(this, true, actMacroName);
        DialogResult result = createMacroDialog.ShowDialog();

        // if not aborted...
        if (!createMacroDialog.HasAborted) {
          // rename physiczally...
          try {
            // determine sources/destination
            string sourceFilename = this.macroDir + "\\" + actMacroName + ".xml";
            // The new name comes from the dialog as typed. A failed move, for example when the
            // target already exists, is swallowed, but the current macro name is still switched to
            // the new name.
            string destinationFilename = this.macroDir + "\\" + createMacroDialog.MacroName + ".xml";
            // move it...
            File.Move(sourceFilename, destinationFilename);
          } catch (Exception) {}

          // store changed macro name
          this.actMacroName = createMacroDialog.MacroName;
          this.propertySettings.Name = actMacroName;

          // and set new macro names
          string[] xmlFileNames = this.getXMLFileNames(this.macroDir, true);
          // As with delete, the list and text are refreshed only when no recording is running.
          if (xmlFileNames.Length > 0 && !this.isRecordingMacro) {
            // and display the new macroname...
            this.graphicControlMain.SetCBRecordingDataSource(xmlFileNames);
            this.graphicControlMain.CBRecordingText = actMacroName;
          }
        }

        // naturally clean-up stuff...
        createMacroDialog.Dispose();
      }
      #endregion

      #endregion

      #region public interface
      /// <summary>
      /// refreshes the datasources of the filtering combobox
      /// such that all actual defined values are shown...
      /// </summary>
      public void refreshPointDataSource() {
      }

      /// <summary>
      /// checks if the choosen point meaning is already used for another horizon
      /// => opens a dialog why does the actual horizon have the same pointmeaning
      /// the other has...
      /// </summary>
      /// <param name="actualPointMeaning">ausgewählte Punktbedeutung</param>
      /// <param name="actualHorizonName">der gewählte Horizont-Name</param>
      /// <param name="checkList">check survey
      /// stations of the module. Should
      /// be null if next check-list shouldn't be specified</param>
      /// <returns>leerstring wenn keine doppelbedeutung, sonst ModulName,
      /// HorizontName</returns>
      public string checkForMultiplePointMeanings(string actualPointMeaning, string actualHorizonName, ArrayList checkList) {
        // results ...
        bool foundMatch = false;
        // Stays "" when no match is found, which callers treat as "no double meaning".
        string refModuleHorizont = "";
        // for each of the checked module of the master tree...
        // rather quick and dirty...
        DataTable dtActModuleHorizont;
        DataTable stationsWithPseudoMeaning = new DataTable();

        // define the list to search:
        ArrayList list;
        if (checkList != null) {
          list = checkList;
        } else {
          list = this.getCheckedStationsTreeView();
        }

        // and search it:
        for (int iModule = 0; iModule < list.Count; iModule += 2) {
          if (foundMatch) {
            break;
          }

          // fetch all horzions from the module...
          dtActModuleHorizont = createFilteredSortedDataTable(ctModuleHorizons,
              "(" + ctModulId + " = " + list[iModule + 1]
              + ") AND (" + ctFreeMeaning + " = '"
              + (actualHorizonName ?? "").Replace("'", "''") + "')", ctModuleHorizonsSort, "", null);

          // Only a module with exactly one horizon of this name is checked. A module with none or
          // with several such horizons is skipped.
          if (dtActModuleHorizont.Rows.Count == 1) {
            // fetch all meanings for this specific horiz...
            stationsWithPseudoMeaning = createFilteredSortedDataTable(ctPointMeanings,
                "(" + ctHorizontId + " = '" + dtActModuleHorizont.Rows[0][ctHorizontId].ToString()
                + "')", ctPointMeaningsSort, "", null);

            // check meanings if any contains mult too...
            for (int iMeaning = 0; iMeaning < stationsWithPseudoMeaning.Rows.Count; iMeaning++) {
              // found matching meaning...
              if (stationsWithPseudoMeaning.Rows[iMeaning][ctPointMeaning]
                  .ToString().Trim() == actualPointMeaning.Trim()) {
                // Everything from the last "(" onward is cut from the display text. For example,
                // "Modul A (12)" gives "Modul A ", followed by ", Horizont " and the horizon name.
                int index = list[iModule].ToString().LastIndexOf("(");
                if (index != -1) {
                  refModuleHorizont = list[iModule].ToString().Substring(0, index)
                        + ", Horizont " + actualHorizonName;
                } else {
                  refModuleHorizont = list[iModule].ToString() + ", Horizont " + actualHorizonName;
                }
                foundMatch = true;
                break;
              }
            } // search all point meanings in this station
          }
        } // check all modules

        // module and horizon of the match, empty if none found
        return refModuleHorizont;
      }

      /// <summary>
      /// validates enterd ordinal position-expression in respect to
      /// the actual defined ordinal mask ...
      /// </summary>
      /// <param name="enteredOrdinal"></param>
      /// <returns>empty string if invalid, correctly expanded string if valid...</returns>
      public string validateOrdinalByMaskString(string enteredOrdinal) {
        // necessary data strings ...
        string retValue =  "" ;

        // any characters entered ...
        enteredOrdinal.ToString();

        // convert to string... split the enterd expression...
        string[] enteredOrdinals = enteredOrdinal.Split(new char[] { Convert.ToChar(".") });
        string[] definedMasks = this.ds.Tables[ctProjekt].Rows[0][ctSetProjektOrdinalMask].ToString().Split(new char[] { Convert.ToChar(".") });

        // empty mask no matter the position string is valid...
        if (definedMasks.Length == 1) {
          if (definedMasks[0].ToString().Trim() == "") {
            return enteredOrdinal;
          }
        }

        // only one UI ?
        if (definedMasks.Length == 1) {

          #region single unit ordinal...
          if (definedMasks[0].ToString().Trim() != "") {
            // define 'index of you'...
            int index = -1;
            string maskNicklet = "";
            string actDefString = "";
            // split up the defined mask by comparing the structur...
            while (definedMasks[0].ToString().Length > 0) {
              // fetch one character
              actDefString = definedMasks[0].ToString().Substring(0, 1);
              // get the deviding index for next chracter
              index = definedMasks[0].ToString().LastIndexOf(actDefString);

              // check if there was at least 1 chracter available
              if (index != -1) {
                // something found attach...
                maskNicklet = maskNicklet +
                    definedMasks[0].ToString().Substring(0, index + 1) + ".";
                definedMasks[0] = definedMasks[0].ToString().Remove(0, index + 1);
              }
            }

            // The run loop always appends "." after each group, so the trailing dot is removed
            // before splitting again.
            if (maskNicklet.EndsWith(".")) {
              maskNicklet = maskNicklet.Remove(maskNicklet.Length - 1, 1);
            }

            definedMasks = maskNicklet.Split(new char[] { Convert.ToChar(".") });

            // now attach the mask expression by parts ... we've got now
            // splitted the string ...
            // check the complete definedMaks against the entered ordinal mask...
            if (definedMasks.Length >= enteredOrdinals.Length) {
              for (int i = 0; i < enteredOrdinals.Length; i++) {
                if (i == 0) {
                  // A mask whose last group contains " REB" may be left off: if the entered part
                  // count differs from the group count, that last group is dropped and the loop
                  // restarts at 0, because i = -1 is incremented by continue. With three groups
                  // where the third is "... REB" and two entered parts, the parts are matched
                  // against the first two groups.
                  if (definedMasks[definedMasks.Length - 1].Contains(" REB") && enteredOrdinals.Length != definedMasks.Length) {
                    string[] tmp = new string[definedMasks.Length - 1];
                    for (int k = 0; k < definedMasks.Length - 1; k++) {
                      tmp[k] = definedMasks[k];
                    }
                    definedMasks = tmp;
                    i = -1;
                    continue;
                  }
                }

                if (enteredOrdinals[enteredOrdinals.Length - 1 - i].ToString().Length
                  <= definedMasks[definedMasks.Length - 1 - i].ToString().Length) {

                  // add when ordinal isn't empty
                  if (retValue != "") {
                    retValue = enteredOrdinals[enteredOrdinals.Length - 1 - i].ToString().PadLeft(
                      definedMasks[definedMasks.Length - 1 - i].ToString().Length, ' ') + "." + retValue;
                  } else {
                    retValue = enteredOrdinals[enteredOrdinals.Length - 1 - i].ToString().PadLeft(
                      definedMasks[definedMasks.Length - 1 - i].ToString().Length, ' ');
                  }

                } else {
                  return "";
                }
              }

              return retValue;
            } else {
              return "";
            }
          }
          #endregion
        }

        // multiple units ? early check...
        if (definedMasks.Length >= enteredOrdinals.Length) {
          #region multi unit ordinal

          for (int i = 0; i < enteredOrdinals.Length; i++) {
            if (i == 0) {
              if (definedMasks[definedMasks.Length - 1].Contains(" REB") && enteredOrdinals.Length != definedMasks.Length) {
                string[] tmp = new string[definedMasks.Length - 1];
                for (int k = 0; k < definedMasks.Length - 1; k++) {
                  tmp[k] = definedMasks[k];
                }
                definedMasks = tmp;
                i = -1;
                continue;
              }
            }

            if (enteredOrdinals[enteredOrdinals.Length - 1 - i].ToString().Length
              <= definedMasks[definedMasks.Length - 1 - i].ToString().Length) {

              // add when ordinal isn't empty
              if (retValue != "") {
                retValue = enteredOrdinals[enteredOrdinals.Length - 1 - i].ToString().PadLeft(
                  definedMasks[definedMasks.Length - 1 - i].ToString().Length, ' ') + "."
                    + retValue;
              } else {
                retValue = enteredOrdinals[enteredOrdinals.Length - 1 - i].ToString().PadLeft(
                  definedMasks[definedMasks.Length - 1 - i].ToString().Length, ' ');
              }

            } else {
              return "";
            }
          }

          return retValue;
          #endregion
        } else {
          return "";
        }
      }

      /// <summary>
      /// checkx if a fers TExt is a proper numeric input string...
      /// </summary>
      /// <param name="validateText"></param>
      /// <returns></returns>
      public string validateNumericInput(string validateText) {
        // TryParse uses the current culture, so the decimal separator follows the user's locale
        // settings.
        double zahl=0.0;
        string retValue = "";
        // final result...
        if (validateText.Trim() == "") {
          // An empty or all-blank entry counts as valid and returns no message. Only unparsable
          // text returns the error string.
          retValue = "";
        } else {
          if (!Double.TryParse(validateText , out zahl)) {
            retValue = "Ungültige Eingabe! Numerischer Wert erwartet.";
          } else {
            retValue = "";
          }
        }

        return retValue;
      }
      #endregion

      #region private datageneration stuff
      /// <summary>
      /// interprets the color-attribute string for a position point in the graphic area
      /// allowed strings are 20 colornames or the colors are interpreted with the garvotor convention of
      /// KACodeToColor (Color.FromArgb())
      /// => Converts BaseColors into the garvotor ColorCodes (Color.FromArgb() Prefixed by "$")
      /// </summary>
      /// <param name="colorString">String describing the color</param>
      /// <param name="brushString">String describing the hatch style</param>
      /// <param name="isColor">flag determining if a brush or color should be returned</param>
      /// <returns></returns>
      private object getPositionHorizonColor(string colorString, string brushString, bool isColor) {
        // basecolor is black...
        Color drawSymbolColor = Color.Black;
        HatchBrush drawSymbolBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, Color.Black);

        #region In case of a simple color
        // The return type is object: a Color when isColor is set, otherwise a HatchBrush. Callers
        // must cast to match the flag.
        if (isColor) {
          // convert from kacode
          if (colorString.Substring(0, 1) == "$") {
            drawSymbolColor = Color.FromArgb(Int32.Parse(colorString.Substring(1, colorString.Length - 1)));
          } else {
            drawSymbolColor = Color.FromName(colorString);
          }
          return drawSymbolColor;
        }
        #endregion

        #region In case of an hatching brush
        // When brushString is empty, the default black Cross brush is returned.
        if (brushString != "") {
          HatchStyle tmpHatchStyle = HatchStyle.Horizontal;

          // The first character of the code is ignored, and the remaining characters select the
          // style. Any unlisted code falls back to DiagonalCross.
          switch (brushString.Substring(1)) {
            #region match the HatchStyle
            case "000":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
              break;
            case "002":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Vertical;
              break;
            case "004":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;
              break;
            case "005":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
              break;
            case "006":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Cross;
              break;
            case "009":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
              break;
            case "011":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent05;
              break;
            case "012":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent10;
              break;
            case "013":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent20;
              break;
            case "014":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent30;
              break;
            case "035":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.DashedHorizontal;
              break;
            case "059":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.ZigZag;
              break;
            case "0LC":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.LargeConfetti;
              break;
            case "060":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.DiagonalBrick;
              break;
            case "064":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.DottedGrid;
              break;
            case "076":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.DashedUpwardDiagonal;
              break;
            case "086":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Divot;
              break;
            case "115":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.LargeCheckerBoard;
              break;
            case "130":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent70;
              break;
            case "157":
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.Plaid;
              break;
            #endregion
            #region if nothing found , perform a default HatchStyl
            default:
              tmpHatchStyle = System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
              break;
              #endregion
          }

          // in every case a hatchBrush is to be drawn, no color...
          // attention: draws black on white
          drawSymbolBrush = new System.Drawing.Drawing2D.HatchBrush(tmpHatchStyle, Color.Black,Color.White);
        }
        #endregion

        // default
        return drawSymbolBrush;
      }


      /// <summary>
      /// Casts REB-ordinates from numerical values do REBString-Values
      /// Must have a defined scheme respecting the mask....
      /// </summary>
      /// <param name="actPosOrdinal">actual editable point Ordinal</param>
      /// <returns></returns>
      private bool castREBOrdinals(string actPosOrdinal) {
        bool retVal = false;
        // do thhe switcheroo only if there is a certain ordinal available ...
        for (int i = 0; i < this.ds.Tables[ctPositions].Rows.Count; i++) {
          // the correct ordinal...
          if (actPosOrdinal.Trim() != "") {
            if (ds.Tables[ctPositions].Rows[i][ctPointOrdinal].ToString() == actPosOrdinal) {
              // calculte the composit ordinate...
              string composite
                = ds.Tables[ctPositions].Rows[i][ctPointOrdinal].ToString().Replace(".", "").Replace(" ", "0")
                .PadLeft(7, '0');

              // cut it down to 7 if more then 7, should not happen, but nontheless...
              int length = composite.Length;
              // A code longer than 7 keeps only its last 7 digits, so the low-order parts win.
              if (length > 7) {
                composite = ds.Tables[ctPositions].Rows[i][ctPointOrdinal].ToString().Replace(".", "").Replace(" ", "0")
                  .PadLeft(7, '0').Substring(length - 7);
              }

              // then set the found composite value...
              ds.Tables[ctPositions].Rows[i][ctCastedRebOrdinal] = composite;

              // and refelect the change
              retVal = true;
            }
          }
        }

        return retVal;
      }


      /// <summary>
      /// retrieves all different point meanings, that can occur in the configuration
      /// xml-file, that was read. the information is used as base for generating
      /// the checkboxes for the point meanings in the consoletoolbar...
      /// </summary>
      /// <returns>An arraylist containing all found point declaration strings inside
      /// the configuration XML-file.</returns>
      internal ArrayList retrievePositionMeanings() {
        // make return value...
        ArrayList retValue = new ArrayList();

        // base string...
        for (int i = 0; i < this.dsCfg.Tables[ctPositions].Rows.Count; i++) {
          // add one item...
          retValue.Add(dsCfg.Tables[ctPositions].Rows[i][ctSetPointMeaning].ToString().Trim());
        }

        // for each point meaninig that was read inside the configuration file, check if it
        // was already added per row-string previously...
        DataTable dt = new DataTable();
        // Meanings used by the selected axis are added after the configured ones. Only names not
        // already present are added.
        dt = this.createFilteredSortedDataTable(ctPositions,
            "(" + ctActHorizontId + " = '" + this.actSelectedAxisID + "')"
            , "", "", null);

        // add all records found in database table...
        for (int row = 0; row < dt.Rows.Count; row++) {
          bool sameMeaningFound = false;
          string firstTableMeaning = dt.Rows[row][ctSetPointMeaning].ToString();
          // compare to all visited meanings...
          for (int arrayRow = 0; arrayRow < retValue.Count; arrayRow ++) {
            // The comparison uses the trimmed value, but the untrimmed value is what gets added.
            if (retValue[arrayRow].ToString() == firstTableMeaning.Trim()) {
              sameMeaningFound = true;
              break;
            }
          } // search in string-list

          // not there, add it
          if (!sameMeaningFound) {
            retValue.Add(firstTableMeaning);
          }
        } // basestrings loop

        // sort and  return the found point strings...
        retValue.Sort();
        return retValue;
      }
      #endregion
    }
    #endregion
}
