/*
 * Lets the user choose how an export is written, and exposes those choices through read-only
 * properties that the caller reads after the hosting form closes. Load fills the phase, sort and
 * format combos and only then sets _isLoaded, so handlers fired while filling return early.
 * CallOnFormShown then asks about the A-Z segment, sets the start number controls and replays the
 * format change. comboFomat_SelectedIndexChanged resets the controls, applies per-format rules,
 * maps the choice into _fileMode, _reb_Mode and _gaeb_Mode, and rechecks sort mode and the DOS
 * option against them. The OK button validates the phase and start number, saves the phase and
 * clears IsCanceled before closing the parent form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using sytaTec;
using solvino;
using fennoNor;
using fenreNo;


namespace callator
{
  public partial class xCtrlExportOptions : DevExpress.XtraEditors.XtraUserControl, garvotorFormShownInterface
  {
    #region Constants
    /// <summary>
    /// Caption and tooltip title of checkBoxOnlyResults when results are shown instead of position
    /// end sums; the designer uses it directly, and the end-sum handler sets the same text.
    /// </summary>
    private const string ONLY_RESULT_TEXT_RESULT = "Nur Ergebnisse";
    private const string ONLY_RESULT_TEXT_POSITION_ENDSUM = "Positionsendmengen";
    #endregion

    #region Fields
    /// <summary>
    /// Target file family chosen in SetModes; TestCode, IsAllowSortMode and the OK confirmation
    /// branch on it.
    /// </summary>
    private fileTypeMode _fileMode;
    /// <summary>
    /// Start page, row and index. OK fills it from the three numbering controls and
    /// TrySetPageNumReadOnly fills it from a string; SetStartNummerCtrl uses its page number as the
    /// page spinner's minimum.
    /// </summary>
    private garvotor_PageLineNumber _startNr = new garvotor_PageLineNumber();
    /// <summary>
    /// Items for the format combo: Load puts its EnumValues into comboFormat, and ExportMode casts
    /// the selected item back to OwnEnumValue.
    /// </summary>
    private OwnEnumValues _enumList =
      new OwnEnumValues(typeof(fileExportModes));
    /// <summary>
    /// These defaults stay in force until SetModes or TryDisableRebModeCombo overwrite them;
    /// formats that set only _fileMode leave both at their previous value.
    /// </summary>
    private exportREB_Mode _reb_Mode = exportREB_Mode.D11_09;
    private exportGAEB_Mode _gaeb_Mode = exportGAEB_Mode.X31;
    /// <summary>
    /// Set as the last step of Load; until then every handler that checks it returns without
    /// acting.
    /// </summary>
    private bool _isLoaded;
    /// <summary>
    /// Cleared briefly by EnableAndSetCheckBox and SetCheckCode so that checkBoxCode_CheckedChanged
    /// skips TestCode while code changes check states; other CheckedChanged handlers still run.
    /// </summary>
    private bool _execEvent = true;
    /// <summary>
    /// Once IgnoreAZ sets it, SetCheckAZ never asks again.
    /// </summary>
    private bool _ignoreAZ = false;
    /// <summary>
    /// Mirrors the enabled state that SetPageNumCtrls gives the page spinner; when false, OK skips
    /// start number validation and the confirmation message.
    /// </summary>
    private bool _useGlobalPageNum = true;
    /// <summary>
    /// Starts true, so closing by Cancel or by the form's own close button reports a cancel; only a
    /// successful OK clears it.
    /// </summary>
    private bool _isCanceled = true;
    #endregion

    public xCtrlExportOptions()
    {
      InitializeComponent();
    }

    #region public properties

    /// <summary>
    /// Fixed at three; no control affects it.
    /// </summary>
    public int Precision
    {
      get
      {
        return 3;
      }
    }

    public bool IsCanceled
    {
      get
      {
        return this._isCanceled;
      }
      set
      {
        this._isCanceled = value;
      }
    }

    public bool OnlyResults
    {
      get
      {
        return this.checkBoxOnlyResults.Checked;
      }
    }

    /// <summary>
    /// Inverse of the end-sum check, so true means position end sums are exported. That check is
    /// forced on and disabled while sort mode index 0 is selected.
    /// </summary>
    public bool OnlyPositionEndSum
    {
      get
      {
        return !this.checkEdit_OnlyResultPositionEndSum_old.Checked;
      }
    }

    /// <summary>
    /// Guid.Empty from the filter control means no cost unit filter, which is how the OK
    /// confirmation treats it.
    /// </summary>
    public System.Guid CostUnitId
    {
      get
      {
        return this.xCtrlFilterCrit1.CostUnitId;
      }
    }

    public Guid LocationId
    {
      get
      {
        return this.xCtrlFilterCrit1.LocationId;
      }
    }

    public garvotor_PageLineNumber StartNr
    {
      get
      {
        return this._startNr;
      }
    }

    public bool IsCreateAz
    {
      get
      {
        return checkBoxAZ.Checked;
      }
    }

    public fileTypeMode FileMode
    {
      get
      {
        return this._fileMode;
      }
    }

    public exportREB_Mode Reb_Mode
    {
      get
      {
        return _reb_Mode;
      }
    }

    public exportGAEB_Mode Gaeb_Mode
    {
      get
      {
        return _gaeb_Mode;
      }
    }

    /// <summary>
    /// Reads the enum value stored in the selected OwnEnumValue item; the item comes from
    /// _enumList, which Load placed in the combo.
    /// </summary>
    public fileExportModes ExportMode
    {
      get
      {
        OwnEnumValue OwnValue =
          (OwnEnumValue)comboFormat.SelectedItem;

        return (fileExportModes)(object)OwnValue.EnumerationValue;
      }
    }

    public bool IsCtlg
    {
      get
      {
        return this.checkCtlg.Checked;
      }
    }

    public bool IsDOS
    {
      get
      {
        return this.checkBoxCode.Checked;
      }
    }

    /// <summary>
    /// This and IsLVMengen are fixed at false; no control of this panel changes them.
    /// </summary>
    public bool IsFilePerObject
    {
      get
      {
        return false;
      }
    }

    public bool IsLVMengen
    {
      get
      {
        return false;
      }
    }

    public bool IsPagePerObject
    {
      get
      {
        return this.checkBoxPagePerObj.Checked;
      }
    }

    /// <summary>
    /// Index 0 gives false; any other index, including -1 for no selection, gives true.
    /// </summary>
    public bool IsSortPerOZ
    {
      get
      {
        if (comboSortMode.SelectedIndex == 0)
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }

    public bool IsVOB
    {
      get
      {
        return this.checkBoxVOB.Checked;
      }
    }

    public string HeaderText
    {
      get
      {
        return this.textBoxHeaderText.Text;
      }
    }

    #endregion


    #region localMethods


    /// <summary>
    /// Writes the selected phase into the shared Leistungsverzeichnis instance at once. The phase
    /// handler calls it as well as OK, so the choice is kept even if the dialog is later cancelled.
    /// </summary>
    private void SavePhase()
    {
      Leistungsverzeichnis.Instance.ProjektPhase =
        (Leistungsverzeichnis.Projektphasen)comboBoxPhase.SelectedItem;
    }

    /// <summary>
    /// Parses pageNumString into _startNr and checks that the line text box currently holds a valid
    /// row string. Only then does it copy page, row letter and index into the three controls and
    /// make them read-only; if either check fails it returns false without touching the controls.
    /// </summary>
    public bool TrySetPageNumReadOnly(string pageNumString)
    {
      int rowValue;
      List<string> messages;

      if (!_startNr.setValuesByStr(pageNumString, out messages))
      {
        return false;
      }

      if (!garvotor_PageLineNumber.testRowString(
        this.textBoxLine.Text, out rowValue))
      {
        return false;
      }


      nudPageNumber.Value = _startNr.PageNumber;
      // Converts the zero-based row index to a letter by adding the code of 'A': row 0 gives A,
      // row 2 gives C.
      textBoxLine.Text = ((char)(this._startNr.RowIndex + 65)).ToString();
      nUD_Index.EditValue = _startNr.CharCounter;

      nudPageNumber.ReadOnly = true;
      this.textBoxLine.ReadOnly = true;
      this.nUD_Index.ReadOnly = true;

      return true;
    }

    /// <summary>
    /// Rejects values outside the enum. Otherwise it fixes the REB variant and locks the format
    /// combo so that a later format change cannot replace it; _fileMode is not changed here.
    /// </summary>
    public bool TryDisableRebModeCombo(exportREB_Mode rebMode)
    {
      if (!Enum.IsDefined(typeof(exportREB_Mode), rebMode))
      {
        return false;
      }

      _reb_Mode = rebMode;

      this.comboFormat.Enabled = false;

      return true;
    }
    #endregion

    #region OKButtonClick

    /// <summary>
    /// Checks run in order, and any failure returns with the form left open: split OZ rows without
    /// A-Z, missing phase, row text, start number values, then the final confirmation.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Only asked when OZ rows exist and the A-Z box is unchecked; answering No aborts the
      // export.
      if (zendaZa.ozLineRowTools.hasOzLineRows())
      {
        if (!checkBoxAZ.Checked)  // normal mode
        {
          DialogResult dlgRes2 = garvotorMessageBox.ShowMessage(
            "Mindestens eine OZ ist in Zeilen aufgeteilt." + Environment.NewLine +
              "Der Export unterstützt keine Zeilennummerierung." + Environment.NewLine +
                "Wollen Sie trotzdem exportieren?",
                  "Fragezeile Export",
                    new DialogResult[] { DialogResult.Yes, DialogResult.No },
                      IconTypes.Frage,
                        new DynamicLocalizer(Localizer.Active)
                        {
                          [StringId.XtraMessageBoxYesButtonText] = "ja_wei",
                          [StringId.XtraMessageBoxNoButtonText] = "nein_nicht",
                        });

          if (dlgRes2 == DialogResult.No)
          {
            return;
          }
        }
      }


      if (this.comboBoxPhase.Text == "")
      {
        DialogResult dlgResPhase = garvotorMessageBox.ShowMessage(
          "Es wurde keine Phase ausgewählt",
            "Fehler");

        return;
      }


      // For the Ausschreibung phase, or when page numbering is disabled, no start number is needed
      // and this whole block is skipped.
      if (this.comboBoxPhase.Text != "Ausschreibung" &&
            this._useGlobalPageNum)
      {
        int rowNumber;
        if (!garvotor_PageLineNumber.testRowString(this.textBoxLine.Text,
              out rowNumber))
        {
          DialogResult dlgResLine = garvotorMessageBox.ShowMessage(
            "In Zeile muss entweder A-Z oder ein Strich stehen.", "Fehler");

          return;
        }

        string garvoTorErrmsg;
        // Stores page, row and index into _startNr; on rejection setValues supplies the reason in
        // garvoTorErrmsg.
        if (!_startNr.setValues(
          (int)nudPageNumber.Value, rowNumber,
            (int)nUD_Index.Value, out garvoTorErrmsg))
        {
          DialogResult dlgSLMsg = garvotorMessageBox.ShowMessage(garvoTorErrmsg, "Fehler");

          return;
        }

        // Excel exports and exports numbered by OZ skip the summary. Otherwise the user sees the
        // start page, chosen options and filters, and only a No result stops the export.
        if (_fileMode != fileTypeMode.EXCEL)
        {
          if (!exportD11._Instance.isLineNumberByOZ)
          {
            string m1 = "Beginnen Sie die Nummerierung bei " +
              Environment.NewLine + Environment.NewLine +
                "Seite " + _startNr.ToString();

            if (checkBoxOnlyResults.Checked)
            {
              m1 = m1 + Environment.NewLine + "ohne Mengenermittlung";
            }

            if (checkBoxPagePerObj.Checked)
            {
              m1 = m1 + Environment.NewLine + "eine Seite pro Obj.";
            }

            if (checkBoxAZ.Checked)
            {
              m1 = m1 + Environment.NewLine + "Schreiben eines neuen A-Z-Segmentes.";
            }
            else
            {
              m1 = m1 + Environment.NewLine + "Schreiben alter A-Z-Segmente, wenn vorhanden.";
            }

            // Filters are listed only when set; a lookup that finds nothing appends an empty name,
            // because ?.ToString() yields null and concatenating null adds nothing.
            if (this.xCtrlFilterCrit1.CostUnitId != Guid.Empty)
            {
              m1 = m1 + Environment.NewLine + "Kostenträger: " +
                Kostentraeger._Instance.FindKostentraeger(
                  xCtrlFilterCrit1.CostUnitId)?.ToString();
            }

            if (this.xCtrlFilterCrit1.LocationId != Guid.Empty)
            {
              m1 = m1 + Environment.NewLine + "Baumaßnahme: " +
                Garvotor_Locations.Instance.GetLocationByID(
                  this.xCtrlFilterCrit1.LocationId)?.ToString();
            }

            DialogResult isDlg1 = garvotorMessageBox.ShowMessage(m1);

            if (isDlg1 == DialogResult.No)
            {
              return;
            }
          }
        }
      }

      // Only reached when every check passed; IsCanceled is cleared before closing so the caller
      // reads false.
      this.SavePhase();

      this.IsCanceled = false;
      this.ParentForm.Close();
    }


    #endregion

    /// <summary>
    /// Leaves IsCanceled at its default of true.
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.ParentForm.Close();
    }

    /// <summary>
    /// Skips TestCode while _execEvent is false, which the helpers set during programmatic changes.
    /// </summary>
    private void checkBoxCode_CheckedChanged(
      object sender, EventArgs e)
    {
      if (_execEvent)
      {
        this.TestCode();
      }
    }

    public void FillComboLocations()
    {
      this.xCtrlFilterCrit1.fillComboLocations();
    }

    public void FillComboCostUnit()
    {
      this.xCtrlFilterCrit1.fillComboCostUnit();
    }

    /// <summary>
    /// Proposes the next free page number, then decides whether manual numbering applies. If the
    /// A-Z segment is chosen and the export has OZ line rows, the numbering controls are disabled.
    /// </summary>
    private void SetStartNummerCtrl()
    {
      this.nudPageNumber.Value =
        GARVOTOR_Abrechnungszeitraume._Instance.getNextNewPageNumber();
      this.nudPageNumber.Properties.MinValue = _startNr.PageNumber;

      if (IsLineNumberByOZ())
      {
        this.SetPageNumCtrls(false);
      }
      else
      {
        this.SetPageNumCtrls(true);
      }
    }

    /// <summary>
    /// Enables or disables page, line, index, sort mode and page-per-object together and records
    /// the choice in _useGlobalPageNum. Format index 4, the one Load selects for ON_XML projects,
    /// always disables line, index and sort mode, forces sort index 0 and checks page-per-object;
    /// there only the page spinner follows the argument.
    /// </summary>
    private void SetPageNumCtrls(bool isEnabeld)
    {
      this.nudPageNumber.Enabled = isEnabeld;
      _useGlobalPageNum = isEnabeld;

      if (this.comboFormat.SelectedIndex == 4)
      {
        this.nUD_Index.Enabled =
          false;
        this.textBoxLine.Enabled =
          false;
        this.comboSortMode.Enabled =
          false;
        // Once loaded, setting the index fires comboSortMode_SelectedIndexChanged, which
        // re-applies its own enable rules.
        this.comboSortMode.SelectedIndex = 0;
        this.checkBoxPagePerObj.Enabled =
          false;
        this.checkBoxPagePerObj.Checked =
          true;
      }
      else
      {
        this.nUD_Index.Enabled =
          isEnabeld;
        this.textBoxLine.Enabled =
          isEnabeld;
        this.comboSortMode.Enabled =
          isEnabeld;
        this.checkBoxPagePerObj.Enabled =
          isEnabeld;
      }
    }

    /// <summary>
    /// True only when the A-Z box is checked and the shared exportD11 instance reports OZ line
    /// rows.
    /// </summary>
    private bool IsLineNumberByOZ()
    {
      if (!checkBoxAZ.Checked)
      {
        return false;
      }

      exportD11 expObj =
        exportD11._Instance;

      return expObj.hasOzLineRows;
    }

    private void SetComboPhase()
    {
      this.comboBoxPhase.SelectedItem =
        Leistungsverzeichnis.Instance.ProjektPhase;

      this.comboBoxPhase.Enabled = true;
    }

    /// <summary>
    /// Lets the host suppress the A-Z question. Unchecking fires checkBoxAZ_CheckedChanged, which
    /// refreshes the numbering controls if the control is already loaded.
    /// </summary>
    public void IgnoreAZ()
    {
      this._ignoreAZ = true;
      this.checkBoxAZ.Checked = false;
      this.checkBoxAZ.Enabled = false;
    }

    /// <summary>
    /// Asks whether to write the A-Z segment, but only after Load, when not ignored, and when the
    /// project phase is known. For Abrechnung the box and the Yes button read Mengenermittlung; for
    /// any other known phase the box reads grafische Auswertung. Yes checks the box, whose handler
    /// then refreshes the numbering controls; No leaves the box as it was.
    /// </summary>
    private void SetCheckAZ()
    {
      if (!_isLoaded || _ignoreAZ)
      {
        return;
      }

      if (Leistungsverzeichnis.Instance.ProjektPhase !=
        Leistungsverzeichnis.Projektphasen.Unbekannt)
      {
        string caption1 = "Grafische Auswertung";
        string message = "Das aktuelle Projekt hat laut der Angaben im Leistungsverzeichnis eine Projektphase." + Environment.NewLine +
            "Möchten Sie grafische Auswertungen (Mengenermittlungen) erstellen" + Environment.NewLine +
              "(Schlüssel 05 + Bearbeitungsnummer)?";

        if (Leistungsverzeichnis.Instance.ProjektPhase ==
          Leistungsverzeichnis.Projektphasen.Abrechnung)
        {
          caption1 = "Mengenermittlung";
          this.checkBoxAZ.Text = "Mengenermittlung(05)";
        }
        else
        {
          this.checkBoxAZ.Text = "grafische Auswertung";
        }

        this.checkBoxAZ.Enabled = true;

        DialogResult dlgRes = garvotorMessageBox.ShowMessage(message, "Export",
          new DialogResult[] { DialogResult.Yes, DialogResult.No },
          IconTypes.Frage, new DynamicLocalizer(Localizer.Active)
            {
              [StringId.XtraMessageBoxYesButtonText] = caption1,
              [StringId.XtraMessageBoxNoButtonText] = "keine_Auswertung",
            });

        if (dlgRes == DialogResult.Yes)
        {
          this.checkBoxAZ.Checked = true;
        }
      }
    }

    /// <summary>
    /// Saves the phase, disables page numbering for Ausschreibung and enables it otherwise, then
    /// may prompt again about the A-Z segment.
    /// </summary>
    private void comboBoxPhase_SelectedIndexChanged(
      object sender, EventArgs e)
    {
      if (!_isLoaded)
      {
        return;
      }

      this.SavePhase();

      if (this.comboBoxPhase.Text == "Ausschreibung")
      {
        this.SetPageNumCtrls(false);
      }
      else
      {
        this.SetPageNumCtrls(true);
      }

      this.SetCheckAZ();
    }

    /// <summary>
    /// Called from CallOnFormShown after Load, so _isLoaded is already true and SetCheckAZ can
    /// prompt.
    /// </summary>
    public void SetExportOptions()
    {
      this.SetCheckAZ();

      SetStartNummerCtrl();
    }

    /// <summary>
    /// Page-per-object is only offered together with results only; unchecking results also unchecks
    /// it.
    /// </summary>
    private void checkBoxOnlyResults_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxOnlyResults.Checked)
      {
        this.checkBoxPagePerObj.Enabled = true;
      }
      else
      {
        this.checkBoxPagePerObj.Enabled = false;
        this.checkBoxPagePerObj.Checked = false;
      }
    }

    private void SetPageNumberEnabled(bool isEnAbled)
    {
      this.nudPageNumber.Enabled = isEnAbled;
      this.textBoxLine.Enabled = isEnAbled;
      this.nUD_Index.Enabled = isEnAbled;
    }

    /// <summary>
    /// Maps the chosen format onto the file family and, for REB and GAEB, onto the variant. OE,
    /// ONRE and EXCEL set only _fileMode; an unknown value changes nothing.
    /// </summary>
    private void SetModes(fileExportModes selectedEnum)
    {
      switch (selectedEnum)
      {
        case fileExportModes.REB2009:
          _fileMode = fileTypeMode.REB;
          _reb_Mode = exportREB_Mode.D11_09;
          return;

        case fileExportModes.REB1979:
          _fileMode = fileTypeMode.REB;
          _reb_Mode = exportREB_Mode.D11_79;
          return;

        case fileExportModes.X31:
          _fileMode = fileTypeMode.GAEB;
          _gaeb_Mode = exportGAEB_Mode.X31;
          return;

        case fileExportModes.GAEB23004:
          _fileMode = fileTypeMode.GAEB;
          _gaeb_Mode = exportGAEB_Mode.D12;
          return;

        case fileExportModes.OE:
          _fileMode = fileTypeMode.iTwoOE;
          return;

        case fileExportModes.ONRE:
          _fileMode = fileTypeMode.ONRE;
          return;

        case fileExportModes.EXCEL:
          this._fileMode = fileTypeMode.EXCEL;
          return;

        default:
          return;
      }
    }

    /// <summary>
    /// A sort mode other than index 0 is allowed only for REB 2009 and GAEB X31.
    /// </summary>
    private bool IsAllowSortMode()
    {
      if ((this._fileMode == fileTypeMode.REB) &&
            (this._reb_Mode == exportREB_Mode.D11_09))
      {
        return true;
      }
      else
      {
        if (this._fileMode == fileTypeMode.GAEB)
        {
          if (this._gaeb_Mode == exportGAEB_Mode.X31)
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Updates the DOS option's tooltip, colour and error text for REB exports only; other formats
    /// leave its look as it was. REB 2009 with the option checked shows it green with its own
    /// tooltip, and REB 1979 with it unchecked shows an error hint.
    /// </summary>
    private void TestCode()
    {
      if (this._fileMode == fileTypeMode.REB)
      {
        checkBoxCode.ToolTip = "Farbige Darstellung von Lang- und Kurztext im DOS";
        checkBoxCode.ErrorText = "";
        checkBoxCode.ForeColor = Color.Black;

        if (this._reb_Mode == exportREB_Mode.D11_09)
        {
          if (this.checkBoxCode.Checked)
          {
            checkBoxCode.ForeColor = Color.FromArgb(101, 179, 58);
            checkBoxCode.ToolTip = "Die Mengenermittlung nach REB (OZ-Ergebnis) wird als Kommentar der Mengenermittlung ausgegeben.";

            return;
          }
        }

        if (this._reb_Mode == exportREB_Mode.D11_79)
        {
          if (!this.checkBoxCode.Checked)
          {
            checkBoxCode.ErrorText = "(Wenn die Datei auf Papier ausgegeben werden soll, muss diese Option gesetzt werden.)";
          }
        }
      }
    }

    /// <summary>
    /// Populates the combos before _isLoaded is set, so the index changes made here do not run the
    /// handlers' full logic. Format index 4 is chosen for ON_XML projects and index 2 otherwise,
    /// each with its matching preset; SetModes then brings the mode fields in line with that
    /// selection.
    /// </summary>
    private void xCtrlExportOptions_Load(object sender, EventArgs e)
    {
      foreach (object listIndex in
        Enum.GetValues(typeof(Leistungsverzeichnis.Projektphasen)))
      {
        Leistungsverzeichnis.Projektphasen phase =
          (Leistungsverzeichnis.Projektphasen)listIndex;

        // Unbekannt is not offered, so the combo holds one item fewer than the enum.
        if (phase != Leistungsverzeichnis.Projektphasen.Unbekannt)
        {
          int eee = comboBoxPhase.Properties.Items.Add(phase);
        }
      }

      SetComboPhase();
      this.comboBoxPhase.Enabled = true;

      this.comboSortMode.SelectedIndex = 0;

      this.comboFormat.Properties.Items.Clear();
      this.comboFormat.Properties.Items.AddRange(_enumList.EnumValues);

      if (Leistungsverzeichnis.Instance.OZMask.GAEBType == Leistungsverzeichnis.GAEBType.ON_XML)
      {
        this.comboFormat.SelectedIndex = 4;
        this.SetForOeNorm();
      }
      else
      {
        this.comboFormat.SelectedIndex = 2;
        this.SetForX31();
      }

      this.SetModes(this.ExportMode);
      _isLoaded = true;
    }

    /// <summary>
    /// Changing the A-Z choice can switch numbering by OZ on or off, so the start number controls
    /// are recomputed.
    /// </summary>
    private void checkBoxAZ_CheckedChanged(
      object sender, EventArgs e)
    {
      if (!_isLoaded)
      {
        return;
      }

      SetStartNummerCtrl();
    }

    /// <summary>
    /// Validates the new sort mode first, which may reset it to index 0 and rerun this handler.
    /// Index 0 offers results only and fixes the end-sum check on. Any other index forces results
    /// only and page-per-object on, and lets the user choose between results and end sums.
    /// </summary>
    private void comboSortMode_SelectedIndexChanged(
      object sender, EventArgs e)
    {
      if (!_isLoaded)
      {
        return;
      }

      this.TestSortMode();

      if (this.comboSortMode.SelectedIndex == 0)
      {
        this.checkBoxOnlyResults.Enabled = true;
        this.checkBoxPagePerObj.Text = "eine Seite pro OZ";
        this.checkEdit_OnlyResultPositionEndSum_old.Checked = true;
        this.checkEdit_OnlyResultPositionEndSum_old.Enabled = false;
      }
      else
      {
        this.checkBoxOnlyResults.Enabled = false;
        this.checkBoxOnlyResults.Checked = true;
        this.checkBoxPagePerObj.Checked = true;
        this.checkBoxPagePerObj.Text = "eine Seite pro Kosten, Menge usw.";
        this.checkEdit_OnlyResultPositionEndSum_old.Enabled = true;
      }
    }

    /// <summary>
    /// Resetting SelectedIndex re-enters comboSortMode_SelectedIndexChanged with index 0, which
    /// then applies the index-0 settings.
    /// </summary>
    private void TestSortMode()
    {
      if (this.comboSortMode.SelectedIndex > 0)
      {
        if (!this.IsAllowSortMode())
        {
          garvotorMessageBox.ShowMessage("Bei Ausgabe nach GAEB oder REB (2009) sind " +
            "die Blätter nach Ordnungszahlen zu sortieren.", "System");

          this.comboSortMode.SelectedIndex = 0;
        }
      }
    }

    /// <summary>
    /// Suppresses checkBoxCode_CheckedChanged while changing state; setChecked defaults to false,
    /// so a call without it unchecks the box.
    /// </summary>
    private void EnableAndSetCheckBox(CheckEdit localCheck, bool isEnabled,
      bool setChecked = false)
    {
      this._execEvent = false;
      localCheck.Enabled = isEnabled;
      localCheck.Checked = setChecked;
      this._execEvent = true;
    }

    private void SetCheckCode(bool isEnabeld)
    {
      this._execEvent = false;
      this.checkBoxCode.Checked = isEnabeld;
      this._execEvent = true;
    }

    /// <summary>
    /// Resets the options to a baseline, then applies the rules of the chosen format.
    /// SetStartNummerCtrl comes before SetModes because it works from the combo index, while
    /// TestSortMode and TestCode must come after SetModes because they read _fileMode and the
    /// variants. CallOnFormShown also calls this handler directly to apply the initial format.
    /// </summary>
    private void comboFomat_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_isLoaded)
      {
        return;
      }

      this.SetPageNumberEnabled(true);
      this.EnableAndSetCheckBox(checkBoxCode, true, false);
      this.EnableAndSetCheckBox(checkBoxVOB, true, false);
      this.EnableAndSetCheckBox(checkBoxOnlyResults, true, false);
      this.SetCheckCode(false);
      this.checkCtlg.Enabled = false;

      fileExportModes selectedEnum = this.ExportMode;
      this.textBoxLine.Enabled = true;
      this.nUD_Index.Enabled = true;
      this.EnableAndSetCheckBox(checkBoxPagePerObj, true, false);

      // Attaches the format's explanatory tooltip to labelMsg, or removes it, before the label
      // text is set.
      ChangeToolTip(selectedEnum, this.labelMsg);

      switch (selectedEnum)
      {
        case fileExportModes.REB2009:
          this.labelMsg.ForeColor = Color.Black;
          this.labelMsg.Text = "";
          SetComboPhase();
          break;

        case fileExportModes.REB1979:
          this.labelMsg.ForeColor = Color.Red;
          this.labelMsg.Text = "Achten Sie bitte auf die verlängerten \r\n" +
            "Lang- und Kurztexte und den doppelten \r\n" +
            "Zeilenabstand bestimmter Zeilenarten!";
          // Checked silently; TestCode at the end shows the matching hint.
          SetCheckCode(true);
          SetComboPhase();
          break;

        case fileExportModes.X31:
          SetForX31();
          break;

        case fileExportModes.GAEB23004:
          this.textBoxHeaderText.ReadOnly = false;
          this.EnableAndSetCheckBox(checkBoxCode, false, false);
          this.EnableAndSetCheckBox(checkBoxVOB, false, false);
          this.EnableAndSetCheckBox(checkBoxOnlyResults, false, false);
          this.labelMsg.ForeColor = Color.Red;
          this.labelMsg.Text = "Das Format 2300/4 ist nur für die Vergabe" + Environment.NewLine +
            "zulässig.  Verwenden Sie ggf. X31.";
          // Selects the last phase in the list and locks it. Since the control is loaded, this
          // fires the phase handler, which saves the phase and may ask about the A-Z segment.
          this.comboBoxPhase.SelectedIndex = this.comboBoxPhase.Properties.Items.Count - 1;
          this.comboBoxPhase.Enabled = false;
          break;

        case fileExportModes.EXCEL:
          this.EnableAndSetCheckBox(checkBoxCode, false, false);
          this.EnableAndSetCheckBox(checkBoxVOB, false, false);
          this.EnableAndSetCheckBox(checkBoxOnlyResults, false, false);
          this.labelMsg.ForeColor = Color.Black;
          this.labelMsg.Text = "Die Excel-Datei kann aus mehreren " +
            "Blättern bestehen, je nach Filterkriterien und Drucklay-out.";
          // SetStartNummerCtrl below runs SetPageNumCtrls, which sets the enabled state of the
          // numbering controls again.
          this.SetPageNumberEnabled(false);
          break;

        case fileExportModes.OE:
          SetForOeNorm();
          this.labelMsg.ForeColor = Color.Red;
          this.labelMsg.Text = "Die Option Ordnungszahlen in Zeilen aufteilen wird übernommen. " +
            "Es sind generell zwei Zeilennummern möglich.";
          // Shows at once, at the cursor, the tooltip set earlier by ChangeToolTip.
          this.ShowSuperToolTip(this.labelMsg);
          break;

        case fileExportModes.ONRE:
          SetForOeNorm();
          this.labelMsg.ForeColor = Color.Red;
          this.labelMsg.Text =
            "Die Adresse des AN und des AG wird aus der Datenbank übernommen. " +
            "Je nach Kontrolle der Daten sollten die Adressen angepasst werden.";
          this.ShowSuperToolTip(this.labelMsg);
          // Asks for a client address if the project has none.
          this.TestAndSetClientAddress();
          break;
      }

      this.SetStartNummerCtrl();
      this.SetModes(selectedEnum);

      this.TestSortMode();

      this.TestCode();
    }

    /// <summary>
    /// Only OE and ONRE get a tooltip; every other format clears it.
    /// </summary>
    private void ChangeToolTip(fileExportModes exportMode,
      DevExpress.XtraEditors.BaseControl control)
    {
      switch (exportMode)
      {
        case fileExportModes.OE:
          control.SuperTip =
            CreateSuperToolTip_OE();
          break;

        case fileExportModes.ONRE:
          control.SuperTip =
            CreateSuperToolTip_ONRE();
          break;

        case fileExportModes.REB2009:
        case fileExportModes.EXCEL:
        default:
          control.SuperTip = null;
          break;
      }
    }

    private void ShowSuperToolTip(DevExpress.XtraEditors.BaseControl control)
    {
      ShowSuperToolTip(control.SuperTip, control);
    }

    /// <summary>
    /// Shows the tip through toolTipController1, anchored at the cursor and placed below and to the
    /// left.
    /// </summary>
    private void ShowSuperToolTip(DevExpress.Utils.SuperToolTip tip, Control control)
    {
      ToolTipControllerShowEventArgs e =
        new ToolTipControllerShowEventArgs();

      e.SuperTip = tip;
      e.ToolTipType = ToolTipType.SuperTip;
      e.ToolTipAnchor = ToolTipAnchor.Cursor;
      e.ToolTipLocation = ToolTipLocation.BottomLeft;

      this.toolTipController1.ShowHint(e, control);
    }

    private SuperToolTip CreateSuperToolTip_OE()
    {
      return CreateSuperToolTip(
        "Option: Ordnungszahlen in Zeilen aufteilen",
        "Ein Angebot, bei dem die OZ in Zeilen aufgeteilt sind, führt im "+
        "Allgemeinen zur Ausschreibung, da das Angebot wegen der fehlenden "+
        "OZ-Zuordnungsmöglichkeit vergaberechtlich nicht zuschlagsfähig ist.");
    }

    private SuperToolTip CreateSuperToolTip_ONRE()
    {
      return CreateSuperToolTip(
        "Adressdaten von AN und AG",
        "Um die Adresse des Auftraggeber wurde der in den Projektinformationen angegebene Kunde gelegt. "+
        "Bei der Übernahme des Auftraggeber handelt es sich um den ersten Client des Kunden. Hier ist " +
        "von einem Anpassungsbedarf auszugehen. "+
        "Die Adresse des Auftragnehmers stammt aus den Firmendaten, die bei der Insbelderenn hinterlegt wurden. " +
        "Durch die Übernahme von ggf. veralteten Stammdaten müssen die Grunddaten des Angebots überarbeitet " +
        "werden. Ebenso können z.B. in der Praxis andere Anschriften gelten z.B. die als Rechnungsadresse.");
    }

    /// <summary>
    /// Builds a two-item tooltip, title first and then the body; the returned indexes are not used.
    /// </summary>
    private SuperToolTip CreateSuperToolTip(string title, string content)
    {
      SuperToolTip superToolTip1 = new SuperToolTip();
      ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
      ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();

      toolTipTitleItem1.Text = title;
      toolTipItem1.Text = content;

      int i1 = superToolTip1.Items.Add(toolTipTitleItem1);
      int i2 = superToolTip1.Items.Add(toolTipItem1);

      return superToolTip1;
    }

    /// <summary>
    /// Opens the customer address dialog only when the project has no client; AddressSelected runs
    /// when the user picks one.
    /// </summary>
    private void TestAndSetClientAddress()
    {
      if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.Client == null)
      {
        DialogResult dlgRes = garvotorMessageBox.ShowMessage(
          "Es ist noch kein Auftraggeber angegeben worden. Falls es den AG noch nicht gibt, " +
          "wird er anhand ihrer Angaben angelegt.", "Hinweis");

        zendaZa.AddressTool.StartAddressDialog(
          OrganizationRelation.Customer, new EventHandler(AddressSelected), false);
      }
    }

    /// <summary>
    /// Copies name, zip, city, street and phone number of the picked address into a new
    /// Organization, sets it as the project client, then saves the project.
    /// </summary>
    private void AddressSelected(object sender, EventArgs e)
    {
      CondensedAddress addr = ((xCtrlAddresses)sender).SelectedAddress;

      WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.Client =
        new Organization()
        {
          OrganizationName = addr.OrganizationName,
          PostalZip = addr.PostalZip,
          City = addr.City,
          StreetName = addr.StreetName,
          GlobalCallNumber = addr.CallNumber
        };

      WelvaNix.Projekt.SaveCurrentProject();
    }

    #region gestraffte Änderung der Ctrl-Visibilities

    /// <summary>
    /// Preset used for ON_XML projects on load and for OE and ONRE. Results only is checked and
    /// locked, DOS and VOB are off and locked, line and index are disabled, and page-per-object is
    /// checked. Checking results fires its own handler, which enables page-per-object before this
    /// method checks it.
    /// </summary>
    private void SetForOeNorm()
    {
      this.EnableAndSetCheckBox(checkBoxCode, false, false);
      this.EnableAndSetCheckBox(checkBoxVOB, false, false);
      this.EnableAndSetCheckBox(checkBoxOnlyResults, false, true);
      this.labelMsg.ForeColor = Color.Black;
      this.labelMsg.Text = "";
      this.textBoxLine.Enabled = false;
      this.nUD_Index.Enabled = false;
      this.EnableAndSetCheckBox(checkBoxPagePerObj, true, true);
    }

    /// <summary>
    /// Enables the catalog option, which the baseline reset disables for other formats, and
    /// re-selects the saved phase.
    /// </summary>
    private void SetForX31()
    {
      this.labelMsg.ForeColor = Color.Black;
      this.labelMsg.Text = "Ausgabe im Format GAEB X31.";
      this.checkCtlg.Enabled = true;
      this.SetComboPhase();
    }

    #endregion

    /// <summary>
    /// Runs after the form is shown, when _isLoaded is already true. SetExportOptions may prompt
    /// about the A-Z segment; then the format handler is invoked as if the user had chosen the
    /// preselected format.
    /// </summary>
    public void CallOnFormShown()
    {
      this.SetExportOptions();
      comboFomat_SelectedIndexChanged(comboFormat, System.EventArgs.Empty);
    }

    /// <summary>
    /// Switches the results option caption between the same two texts that the constants hold.
    /// </summary>
    private void checkEdit_OnlyResultPositionEndSum_CheckedChanged(object sender, EventArgs e)
    {
      if (checkEdit_OnlyResultPositionEndSum_old.Checked)
      {
        this.checkBoxOnlyResults.Text = "Nur Ergebnisse";
      }
      else
      {
        this.checkBoxOnlyResults.Text = "Positionsendmengen";
      }
    }
  }
}
