using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using lorsaTra.Bauteile3D;
using priteRia;
using fennoNor;
using ixderen.LineDataFunctions;
using ixderen;
using lorlaZa;
using caltaBex;
using caldero;
using torviVik;
using torvaRel;
using zendaZa.torvaRel;
using gardeZo;
using zendaZa;
using garbeTec;

namespace lorsaTra
{
  /// <summary>
  /// Benutzeroberflaeche zur Bauteil 3d Erstellung
  /// </summary>
  public partial class xCtrlPavement3D : XtraUserControl
  {
    #region private data
    /// <summary>
    /// das lokale Bauteil in dem alle Aenderungen gesammelt werden
    /// </summary>
    private Pavement3D localPavement = null;
    /// <summary>
    /// das Objekt wurde bearbeitet
    /// </summary>
    private bool hasEdit = false;
    /// <summary>
    /// steuert, ob Events bearbeitet werden
    /// </summary>
    private bool fireEvents = false;
    /// <summary>
    /// der aktuelle Rahmen
    /// </summary>
    private PavementSideShape currentBorder = null;
    /// <summary>
    /// wird zur Unterscheidung von bestehend und neu verwendet
    /// </summary>
    private bool isNewPavement = false;
    /// <summary>
    /// die zum Zeitpunkt geoeffnet gespeicherten Daten des Bauteil
    /// es wird nur das allernoetigste gesichert. Alle anderen Aenderungen muessen per Hand zurück genommen werden
    /// wenn kein speichern erfolgt ist
    /// </summary>
    private Pavement3D backupPavement = null;
    /// <summary>
    /// es muss festgehalten werden, ob gespeichert wurde, wenn nicht dann wird
    /// vom backup geladen
    /// </summary>
    private bool isSaved = false;
    #endregion private data

    #region public static data
    /// <summary>
    /// registriert ein Control aus der Gruppe der Kontollen der 3d Bauteile Editiert
    /// es gibt einen popup und das geht nicht dass mehrere Kontrolle gleichzeitig offen sind
    /// (sonst gehen ja lock verloren und die Daten koennen defekt zurück gespeichert werden.
    /// Anzeige erfolgt obwohl ein Control bereits geöffnet ist
    /// </summary>
    /// <param name="subControl">das Control</param>
    public static void _RegisterSubCtrl(XtraUserControl subControl)
    {
      // Only one sub-control slot exists for the whole class, so registering a second control
      // replaces the first. _IsOtherOpen is the check that prevents two editors from holding the
      // same data at once.
      openSubControl = subControl;
    }
    /// <summary>
    /// de-registriert ein Control aus der Gruppe der Kontollen der 3d Bauteile Editiert
    /// es gibt einen popup und das geht nicht dass mehrere Kontrolle gleichzeitig offen sind
    /// (sonst gehen ja lock verloren und die Daten koennen defekt zurück gespeichert werden.
    /// Anzeige erfolgt obwohl ein Control bereits geöffnet ist
    /// </summary>
    public static void _DeRegisterSubCtrl()
    {
      // This clears the slot unconditionally, whichever control is currently registered.
      openSubControl = null;
    }
    /// <summary>
    /// testet auf bereits einem geöffnetes Bauteil Editier Control
    /// zeigt gegebenfalls einen Hinweis an
    /// </summary>
    /// <returns>bereits ein weiteres offen</returns>
    public static bool _IsOtherOpen()
    {
      // An empty slot means nothing is open and no message is shown. Otherwise the user is told,
      // and true tells the caller to abort its action.
      if (openSubControl == null)
        return false;
      DialogResult dlgRes = garvotorMessageBox.ShowMessage(localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.CONTFORM_SUCHE,
        localization.LocalInterface.StringTable.ERROR_TITLE);
      return true;
    }
    /// <summary>
    /// das offene X-Control
    /// </summary>
    private static XtraUserControl openSubControl = null;
    #endregion public static data

    #region c'tor
    /// <summary>
    /// der c'tor
    /// </summary>
    /// <param name="pavement">das Bauelement das angezeigt werden soll</param>
    /// <param name="isNew">es ist ein neues Bauteil und muss noch in den 3d-Koerperspeicher eingefügt werden</param>
    public xCtrlPavement3D(Pavement3D pavement, bool isNew)
    {
      // All three sub-controls get the same Pavement3D instance as this panel. Edits made in the
      // tabs therefore land directly in localPavement and are covered by the same backup and
      // restore.
      InitializeComponent();
      localPavement = pavement;
      isNewPavement = isNew;
      xCtrlPavement3DBreaklines1.LocalPavement = pavement;
      xCtrlPAvement3DHoles1.LocalPavement = pavement;
      xCtrlPavement3DTracks1.LocalPavement = pavement;
      // This runs after InitializeComponent, because the designer sets the two beta layout items
      // to Never and this call may override that.
      EnableBetaFunctions();
    }
    #endregion c'tor

    #region persönliche Ereignisse

    /// <summary>
    /// Ereignis: ControlClosed
    /// </summary>
    public event System.EventHandler ControlClosed;


    /// <summary>
    /// Ruft bei Eintritt des Ereignisses ControlClosed in der abgeleiteten Klasse das Ereignis aus.
    /// </summary>
    protected virtual void OnControlClosedEvent(EventArgs e)
    {
      // The handler is copied-free but null-checked, so raising the event with no subscribers is a
      // no-op.
      if (ControlClosed != null)
        ControlClosed(this, e);
    }
    #endregion persönliche Ereignisse

    #region Eintritt/Austritt
    /// <summary>
    /// Ereignis: wird geladen
    /// fügt die entsprechenden Eintrade in die ComboListen hinzu
    /// bzw. stellt den entsprechenden Eintrag in der Combobox dar
    /// </summary>
    /// <param name="sender">der auslösende Sender</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void xCtrlPavemet3D_Load(object sender, EventArgs e)
    {
      // The layer definitions must be in the combo before any SelectedItem is set below, otherwise
      // the assignment finds no matching item.
      foreach (GARVOTOR_Oberbau c in GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values)
      {
        comboLayerDef.Properties.Items.Add(c);
      }
      // fireEvents is still false here, so setting SelectedItem does not call SetLayerDef on data
      // that is only being displayed.
      if (!isNewPavement)
      {
        if (localPavement != null)
        {
          if (localPavement.LayerDef != null)
            comboLayerDef.SelectedItem = localPavement.LayerDef;
        }
      }
      else // it is a new Pavement
      {
        // The default name is based on the number of pavements in the standard group plus one. For
        // example, 3 existing pavements give the suffix 4. With no group yet, the suffix is 1.
        PavementGroup pg = projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.GetGroupByName(PavementGroup.StandardGroupName) as PavementGroup;
        int pCounter = 1;
        if (pg != null)
        {
          pCounter = pg.Pavements.Count + 1;
        }
        textEditName.Text = localization.Bauteile3D.xCtrlPavement3D.StringTable.DEFAULT_NAME + pCounter.ToString();        
        // A new pavement has no layer definition yet, so the combo is flagged at once.
        SetErrorToCombo();
      }
      if (localPavement != null)
      {
        // The backup must be taken before SetAfterLoad and CalculateSurface modify the pavement,
        // so that cancel can restore the state as it was when the panel opened.
        if (!isNewPavement) // it is not new so backup is necessary
        {
          CreateBackup();
          // An existing pavement already has borders, so calculation, save, cross-profile and
          // preview are enabled straight away. For a new pavement these buttons stay disabled
          // until lines are added.
          EnabelSpecialButtons(true); // communikations buttons are enabled
          if (localPavement.PavementSideDescription.BorderList.Count > 0)
            currentBorder = localPavement.PavementSideDescription.BorderList[0];
        }
        SetAfterLoad();
        // zunaechst werden alle Geometiedaten erzeugt
        bool st = this.localPavement.CalculateSurface();
        // primaere Linien stehen zur Verfügung
        this.localPavement.Show2D();
      }
      // Events are enabled only at the end of loading, so none of the programmatic changes above
      // count as user edits.
      fireEvents = true;
    }

    /// <summary>
    /// zeigt eventuelle Kontrollelemente
    /// </summary>
    private void EnableBetaFunctions()
    {
      // The two extra buttons become visible only when the beta marker file exists. Otherwise they
      // keep the designer's Never visibility.
      if (fennoNor.fenreNo.BetaINI.FileExists())
      {
        this.lci_butCreate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        this.lci_butGM.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      }
    }
    /// <summary>
    /// ist ein Sicherung notwendig.
    /// es werden alle Daten die sofort gespeichert werden müssen gesichert
    /// das erfolgt mittels Kopieren. So kann rasch der alt Wert hergestellt werden
    /// </summary>
    private void CreateBackup()
    {
      // The backup is a separate instance filled by a deep copy, so later edits to localPavement
      // do not reach it.
      this.backupPavement = new Pavement3D();
      SerializationTool.DeepCopyInsideFromTo(this.localPavement, this.backupPavement);
    }
    /// <summary>
    /// es wird die für die Wartung notwendige Datenobjekte des Pavements zurück gesetzt
    /// </summary>
    private void RestoreBackup()
    {
      // The copy goes in place into the existing localPavement object rather than replacing the
      // reference. The sub-controls and the body store keep pointing to the same instance.
      SerializationTool.DeepCopyInsideFromTo(this.backupPavement,this.localPavement);
    }
    /// <summary>
    /// Austritt
    /// </summary>
    /// <param name="sender">auslösende Sender</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void butClose_Click(object sender, EventArgs e)
    {
      // Closing is refused while a gap editor is open, since that editor still works on a border
      // of this pavement.
      if (_IsOtherOpen())
        return;
      if (!this.isSaved)
      {
        string cdmg = localization.Pavement3D.StringTable.MSGBOX_CHANGE_CLOSE;
        // A new pavement gets its own question, because cancelling it discards the whole body
        // rather than just reverting changes.
        if (this.isNewPavement)
          cdmg = localization.Pavement3D.StringTable.MSGBOX_CANCEL_NEW_PAVEMENT;
        // Answering No keeps the panel open with all edits intact.
        if (garvotorMessageBox.ShowMessage(cdmg, (IWin32Window)null) == System.Windows.Forms.DialogResult.No)
          return;
        // A new pavement has no backup and was never stored, so there is nothing to restore.
        if (!this.isNewPavement)
          this.RestoreBackup();

      }
      // Listeners are notified before the hosting form closes, while the control is still alive.
      this.OnControlClosedEvent(e);
      this.ParentForm.Close();
    }

    #endregion Eintritt/Austritt

    #region Linienedit
    /// <summary>
    /// fügt Linien hinzu
    /// </summary>
    /// <param name="sender">auslösende Control</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void butAdd_Click(object sender, EventArgs e)
    {
      List<CommonDataNamedLine> LinesToPick = new List< CommonDataNamedLine>();
      // If picking is aborted, the pavement and the list are left untouched.
      if (!TC_Pavement3D.PickLines(out LinesToPick))
        return;
      // Null entries in the picked list are skipped.
      foreach (var line in LinesToPick)
      {
        if (line != null)
        {
          localPavement.PavementSideDescription.AddBorderLine(localPavement, line);
        }
      }
      // The list is rebound and hasEdit is set before drawing, so that the next calculation
      // rebuilds the geometry.
      RefreshPrimaryList();
      this.localPavement.Show2D();
      this.EnabelSpecialButtons(true);
    }
    /// <summary>
    /// Aktualisiert die Linienliste
    /// </summary>
    private void RefreshPrimaryList()
    {
      // Setting the data source to null first forces the list box to rebind. Reassigning the same
      // BorderList instance alone would not show added or removed entries.
      this.listBoxPrimaryLines.DataSource = null;
      if (localPavement!=null)
        this.listBoxPrimaryLines.DataSource = this.localPavement.PavementSideDescription.BorderList;
      // This marks the geometry as dirty. RefreshGeom rebuilds it only when this flag is set.
      this.hasEdit = true;
    }
    /// <summary>
    /// editiert eine Linie
    /// </summary>
    /// <param name="sender">auslösende Sender</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void butEdit_Click(object sender, EventArgs e)
    {
      // Editing requires a current line. currLine is set by SetAfterLoad or SetCurrentLine.
      if (localPavement.currLine == null)
      {
        DialogResult dlgRes = garvotorMessageBox.ShowMessage(localization.Bauteile3D.xCtrlPavement3D.StringTable.NO_BORDER_CHOOSE,
          localization.LocalInterface.StringTable.ERROR_TITLE);
        return;
      }
      hasEdit = true;
      // The button toggles between two modes. In edit mode the line editor replaces the list and
      // all other actions are locked, until the button is pressed again.
      if (this.layoutControlLineEdit.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
      {
        layoutControlLineEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        layoutControlLineList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        this.EnableButtons(false);
        this.butEdit.Text = localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.STOP_EDITIEREN;
      }
      else
      {
        layoutControlLineEdit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        layoutControlLineList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        this.EnableButtons(true);
        this.butEdit.Text = localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.LINIE_EDITIEREN;
      }
    }
    /// <summary>
    /// De|Aktiviert die Kontrollelemente außer Linieanzeigge
    /// </summary>
    /// <param name="isEnabled">Aktiviert</param>
    private void EnableButtons(bool isEnabled)
    {
      this.xtraTabControlSub.Enabled = isEnabled;
      this.butAdd.Enabled = isEnabled;
      this.butDel.Enabled = isEnabled;
      this.butGap.Enabled = isEnabled;
      // This also switches the buttons that need a calculated body, so they are locked during line
      // editing as well.
      EnabelSpecialButtons(isEnabled);
      this.butClose.Enabled = isEnabled;
      this.layoutGroupMeta.Enabled = isEnabled;
    }
    /// <summary>
    /// gibt die Buttons aktiv die die Datenbank anfordern
    /// diese auch wenn Vorschau gewählt wurde
    /// </summary>
    /// <param name="isEnabled">aktiviert</param>
    private void EnabelSpecialButtons(bool isEnabled)
    {
      this.butCal.Enabled = isEnabled;
      this.butSave.Enabled = isEnabled;
      this.butCrossProfile.Enabled = isEnabled;
      this.butPreview.Enabled = isEnabled;
    }
    /// <summary>
    /// Rekonstuiert Paveement
    /// oder setzt die Flags neu
    /// </summary>
    /// <param name="reDraw">neu zeichnen</param>
    private void RefreshGeom(bool reDraw)
    {
      // The rebuild is skipped when nothing changed. The flag is reset so repeated calculations do
      // not rebuild again.
      if (hasEdit)
      {
        this.localPavement.RefreshGeom(reDraw);
        hasEdit = false;
      }
    }
    #endregion Linienedit

    #region Kalkulation
    /// <summary>
    /// eine Vorschau des Körpers (ohne Ansichtssetzung und Zeichnen)
    /// es werden nur Linien erzeugt
    /// </summary>
    /// <param name="sender">ausloesende Objekt</param>
    /// <param name="e">die Ereignisargumente</param>
    private void butPreview_Click(object sender, EventArgs e)
    {
      if (this.localPavement != null)
      {
        // The preview only collects the triangles already stored in VolumeStorage. It shows
        // nothing new until a calculation has filled that storage.
        ViewerDataContainer currTest = new ViewerDataContainer();
        foreach (var vol in this.localPavement.VolumeStorage)
        {
          // ohne neue Generation!
          ViewerDataContainer InsertTest =
            currTest.AddTriangles(vol.Object3D._Container.EnumerateAllTriangles(), vol.Object3D._Name, vol.Object3D._Material, true);
        }

        // The viewer is modal, so the panel is blocked while it is open.
        currTest.ShowDialog();
      }
    }
    /// <summary>
    /// Komponente aktivieren
    /// </summary>
    private void activateCtrls()
    {
      this.layoutControlGroupMain.Enabled = true;
      this.xtraTabControlSub.Enabled = true;
    }
    /// <summary>
    /// ruft in allen notwendigen Control auf Aktualisierungen auf
    /// </summary>
    private void RefreshCtrs()
    {
      RefreshPrimaryList();
      this.xCtrlPavement3DTracks1.RefreshList();
      this.xCtrlPAvement3DHoles1.RefreshList();
    }
    /// <summary>
    /// erzeugt den Default-Layer-Def wenn vorhanden. Wenn mehrere Layerdefs vorhanden sind
    /// wird der erste genommen
    /// </summary>
    /// <returns></returns>
    private bool TestLayerDef()
    {
      if (localPavement == null)
        return false;
      if (localPavement.LayerDef == null)
      {
        // A layer definition is chosen automatically only when exactly one exists. With zero or
        // several, the user must pick one and the combo shows an error.
        if (this.comboLayerDef.Properties.Items.Count == 1)
        {
          localPavement.LayerDef = this.comboLayerDef.Properties.Items[0] as GARVOTOR_Oberbau;
          return true;
        }
        SetErrorToCombo();
        return false;
      }      
      return true;
    }
    /// <summary>
    /// setzt Meldung im Combo LayerDef
    /// </summary>
    private void SetErrorToCombo()
    {
      comboLayerDef.ErrorText = localization.Bauteile3D.xCtrlPavement3D.StringTable.CHOOSE_LAYERDEF;
    }
    /// <summary>
    /// bei Ändernerung des LayerDef
    /// </summary>
    /// <param name="sender">ausloessender Sender</param>
    /// <param name="e">Ereignis argumente</param>
    private void comboLayerDef_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Programmatic selection changes, during load or the reset below, must not trigger
      // SetLayerDef.
      if (fireEvents)
      {
        string errMsg;
        if (!localPavement.SetLayerDef(comboLayerDef.SelectedItem as GARVOTOR_Oberbau,out errMsg))
        {
          DialogResult dlgRes = garvotorMessageBox.ShowMessage(errMsg,
            localization.LocalInterface.StringTable.ERROR_TITLE);
          // kreuz gehen
          this.fireEvents = false;
          comboLayerDef.SelectedIndex = -1;
          this.fireEvents = true;
          SetErrorToCombo();
        }
        else
          comboLayerDef.ErrorText = "";
      }
    }
    /// <summary>
    /// Re-Kalkulation anfordern
    /// es werden je nach Auswahl Volumen und/oder Liniengruppen berechnet
    /// </summary>
    /// <param name="sender">ausloesende Control</param>
    /// <param name="e">die Ereignis argumente</param>
    private void butCal_Click(object sender, EventArgs e)
    {
      // r1175
      if (!TestLayerDef())
        return;
      string backMsg = "";
      // Haken, ob Volumen und/oder Linien generiert werden
      if (!checkVolumes.Checked && !checkLineGroup.Checked)
      {
        garvotorMessageBox.ShowMessage(localization.Bauteile3D.LocalStrings.CHK_ONE_GENERATE,
          localization.LocalInterface.StringTable.ERROR_TITLE);
        checkVolumes.ErrorText = localization.LocalInterface.StringTable.REQUIRED;
        checkLineGroup.ErrorText = localization.LocalInterface.StringTable.REQUIRED;
        return;
      }      
      // zerstört, wenn Reihenfolge falsch
      List<CommonDataNamedLine> ret = TC_Pavement3D.TestOrientation(this.localPavement.PavementSideDescription.GetLineList()); 
      // wiederherstellen der Intrplolations (im Zweiten Schritt)
      if (this.localPavement.LayerDefID != System.Guid.Empty)
        localPavement.RefreshLayerDef();

      // moegliche Lang Oparation soll angezeigt werden
      baseModuleInterface._Instance.graphicConnection.StartProgressBar(localization.LocalInterface.StringTable.CALCULATING,
        localization.LocalInterface.StringTable.INFO_TITLE, MainForm._Instance, null);
      // The progress bar is started before the try block and stopped on both the error path and
      // the normal path, so it never stays open after an exception.
      try
      {
        // Pending edits are rebuilt without redrawing, since CalculateSurface and Show2D follow
        // and draw anyway.
        RefreshGeom(false);//45#8
        bool FlagGeneration = localPavement.CalculateSurface();// r1211
        localPavement.Show2D();
        int ibr, ilr;
        // ibr and ilr are counts that feed the status text. For example, ibr 2 and ilr 1 give the
        // volumes message, a " - " separator, the wrong-groups message, and then the OK text.
        if (this.localPavement.Calculate3D(out ibr, out ilr, checkVolumes.Checked, checkLineGroup.Checked))
        {
          if (checkVolumes.Checked)
          {
            if (ibr > 0)
              backMsg = string.Format(localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.ERZ_VOL, ibr);
            if (ilr > 0)
            {
              // The separator is added only when both parts are present.
              if (ibr > 0)
                backMsg += " - ";
              backMsg += string.Format(localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.FALSCH_GR, ilr);
            }
          }
          else if (!checkVolumes.Checked) // wenn nur Linien
          {
            if (checkLineGroup.Checked)
              backMsg = localization.Bauteile3D.LocalStrings.ORI_CHANGE_TOWARDS_TO_LG;
          }
          // The OK text is appended only when Calculate3D succeeds. A false result leaves backMsg
          // empty, which clears the status label.
          backMsg += localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.CAL_O_K;
          // wird benoetigt, somit es aktuell bleibt
          projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }
      }
      catch (Exception ex)
      {
        baseModuleInterface._Instance.graphicConnection.StopProgressBar();
        DialogResult dlgRes = garvotorMessageBox.ShowMessage(ex.Message,
           localization.LocalInterface.StringTable.WARNING_TITLE);
        return;
      }
      baseModuleInterface._Instance.graphicConnection.StopProgressBar();
      labelCalculationStatus.Text = backMsg;
    }
    
    #endregion Kalkulation

    #region Graphische Routinen
    /// <summary>
    /// markiert eine Linie zwischen
    /// </summary>
    /// <param name="sender">ausloesende Control</param>
    /// <param name="e">die Ereignis argumente</param>
    private void listBoxPrimaryLines_SelectedIndexChanged(object sender, EventArgs e)
    {
      // This ignores selection changes while events are disabled, for example while the data
      // source is rebound.
      if (fireEvents)
      {
        currentBorder = listBoxPrimaryLines.SelectedItem as PavementSideShape;
        SetCurrentLine();
      }
    }
    /// <summary>
    /// setzt die gewählte Linie als aktuell
    /// </summary>
    private void SetCurrentLine()
    {
      if (currentBorder != null)
      {
        localPavement.currLine = currentBorder.OriginalLine;
        baseModuleLineEdit._Instance.SetCurrentLine(this.currentBorder.OriginalLine);
        // The temporary highlight layer is cleared first, so that only the newly chosen border
        // stays highlighted. RedrawTemp then shows the result.
        baseModuleInterface._Instance.GC.TGL.Clear();
        baseModuleInterface._Instance.GC.TGL.StartHighlightMode(false);
        baseModuleInterface._Instance.GC.TGL.AddLineWidth(0.05);

        localPavement.currLine.drawObjectHighlight(baseModuleInterface._Instance.GC.TGL, false, true, true);
        baseModuleInterface._Instance.GC.TGL.StopHighlightMode();
        baseModuleInterface._Instance.GC.RedrawTemp();
      }
    }
    /// <summary>
    /// wenn ein neues Border hinzu kommt
    /// wird immer die Linie angezeigt
    /// </summary>
    /// <param name="sender">ausloesende Control</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void listBoxPrimaryLines_Click(object sender, EventArgs e)
    {
      // When the list holds exactly one entry, clicking it does not change the selected index, so
      // SelectedIndexChanged would not fire. The single border is therefore set as current here.
      if (listBoxPrimaryLines.Items.Count == 1)
      {
        currentBorder = listBoxPrimaryLines.Items[0] as PavementSideShape;
        SetCurrentLine();
      }
    }
    #endregion Graphische Routinen

    #region curr selektions
    /// <summary>
    /// testet auf einen aktuell selektierten BorderShape
    /// </summary>
    /// <returns>testet</returns>
    private bool TestCurrentBorder()
    {
      if (currentBorder == null)
      {
        DialogResult dlgRes = garvotorMessageBox.ShowMessage(localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.BORD_CHOOSE,
          localization.LocalInterface.StringTable.ERROR_TITLE);
        return false;
      }
      return true;
    }
    /// <summary>
    /// Gaps soll eingegeben werden
    /// Der ctrl wird gestartet
    /// </summary>
    /// <param name="sender">auslősende Object</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void butGap_Click(object sender, EventArgs e)
    {
      if (TestCurrentBorder())
      {
        // Only one gap editor may be open at a time. It is registered in the static slot, which
        // blocks other sub-editors and closing this panel.
        if (_IsOtherOpen())
          return;
        // The gap editor is opened modeless and works directly on currentBorder.
        xCtrlPavement3DGap p3d = new xCtrlPavement3DGap(currentBorder,false);
        // register control
        _RegisterSubCtrl(p3d);
        garvotorForm frm = new garvotorForm(localization.Bauteile3D.ESC.StringTable.ERROR_CAPTION_MISSED, false, false, true);
        frm.AddControl(p3d);
        frm.Show();
      }
    }
    

   
    /// <summary>
    /// löscht eine Border-Line
    /// </summary>
    /// <param name="sender">ausloesende Control</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void butDel_Click(object sender, EventArgs e)
    {
      if (TestCurrentBorder())
      {
        // currentBorder is not cleared after deletion, so it can still point to the removed
        // border.
        bool ret = localPavement.PavementSideDescription.DelBorderline(currentBorder);
        RefreshPrimaryList();
      }
    }
    #endregion curr Selektions

    #region privates Locale
    private void RefreshUI()
    {
      // common3DKoerper
      CommonData3DKoerperTool.RefreshNodeData(); // reload all data
      xctrl3DKoerperSpeicher._Instance.ReloadNodes();// ok
    }
    /// <summary>
    /// speichert das Pavement; ein neues Pavement wird in die Standardgruppe
    /// des 3d-Koerperspeichers eingefügt (die Gruppe wird bei Bedarf angelegt)
    /// </summary>
    /// <param name="sender">ausloesende Sender</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void butSave_Click(object sender, EventArgs e)
    {
      // r1175
      if (!TestLayerDef())
        return;
      // esitert die Gruppe für ein
      PavementGroup pavGroup = projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.GetGroupByName(
        PavementGroup.StandardGroupName) as PavementGroup;
      // The standard group is created on first save if it does not exist yet.
      if (pavGroup == null)
        pavGroup = projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.
          AddGroup(new PavementGroup() { Name = PavementGroup.StandardGroupName }) as PavementGroup;
      if (isNewPavement)
      {
        // das Pavement darf nicht bereits in der Gruppe gespeichert sein
        if (PavementIsStored(this.localPavement, pavGroup))
        {
          DialogResult dlgRes = garvotorMessageBox.ShowMessage(localization.Bauteile3D.xCtrlPavement3DBreaklines.StringTable.STORE_BAUTEIL_USED,
            localization.LocalInterface.StringTable.ERROR_TITLE);
          return;
        }
        // Hinzufügen eines neuen Pavements
        else
        {
          pavGroup.AddPavement(localPavement);
          butSave.Text = localization.LocalInterface.StringTable.OK;
          // After the first save the pavement counts as existing, so later saves skip the adding
          // step.
          this.isNewPavement = false;
          pavGroup.GetDrawDataBuffer().Redraw();
          RefreshUI();
        }
      }
      Pavement3D per = xctrl3DKoerperSpeicher._Instance.GetCurrentPavement();
      // The backup is dropped and isSaved is set, so closing afterwards keeps the saved state
      // instead of restoring.
      this.backupPavement = null;
      isSaved = true;
      projectManagermentInterface.PerformGraphicRefresh();
    }
    /// <summary>
    /// testet, ob das Pavement bereits in der Gruppe enthalten ist
    /// </summary>
    /// <param name="current">das Pavement</param>
    /// <param name="pGroup">die Gruppe</param>
    /// <returns>das Pavement ist bereits gespeichert</returns>
    private bool PavementIsStored(Pavement3D current, PavementGroup pGroup)
    {

      // Membership is tested with Equals on each group object. The result is false for an empty
      // group.
      foreach (ICommonDataObjectNodeAddable cmn in pGroup.GetObjects())

        if (cmn.Equals(current))
          return true;
      return false;

    }
    #endregion privates Locale
    /// <summary>
    /// die aktuellen Daten werden für Anzeige gesetzt
    /// </summary>
    private void SetAfterLoad()
    {
      this.textEditName.Text = this.localPavement.PavementName;
      this.activateCtrls();
      // sicherstellen dass nur geschlossene Border vorhanden sind
      localPavement.PavementSideDescription.TestData();
      if (localPavement.PavementSideDescription.BorderList.Count > 0)
        localPavement.currLine = localPavement.PavementSideDescription.BorderList[0].OriginalLine;
      this.RefreshCtrs();
      if (isNewPavement)
      {
        butSave.Text = localization.LocalInterface.StringTable.SAVE_BUT;
      }
    }
    /// <summary>
    /// wenn Volumschecken, dann sind keine Fehler sichtbar
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void checkVolumes_CheckedChanged(object sender, EventArgs e)
    {
      // Checking either box clears the required marks on both; unchecking leaves them unchanged.
      if (checkVolumes.Checked)
      {
        checkVolumes.ErrorText = "";
        checkLineGroup.ErrorText = "";
      }
    }
    /// <summary>
    /// wenn Linien Checken, dann sind keine Fehler sichtbar
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void checkLineGroup_CheckedChanged(object sender, EventArgs e)
    {
      if (checkLineGroup.Checked)
      {
        checkVolumes.ErrorText = "";
        checkLineGroup.ErrorText = "";
      }
    }
    /// <summary>
    /// zeigt ein dbCtrl mit den Querprofildaten für Debuggingzwecke
    /// </summary>
    /// <param name="sender">ausloesende Object</param>
    /// <param name="e">die Ereignis Argumente</param>
    private void butCrossProfile_Click(object sender, EventArgs e)
    {
      if (TestCurrentBorder())
      {
        garvotorForm dbForm = new garvotorForm(localization.Bauteile3D.LocalStrings.DB_CP_CTRL_CAPTION, false, true, true);
        xCtrlPavement3DDebugCP dbCtrl = new xCtrlPavement3DDebugCP(currentBorder.GetSideProfiles());
        dbForm.AddControl(dbCtrl);
        DialogResult dgr = dbForm.ShowDialog();        
      }
    }

    private void textEditName_EditValueChanged(object sender, EventArgs e)
    {
      // Every keystroke is written straight into the pavement name. Cancelling an existing
      // pavement undoes this through the backup.
      if (localPavement != null)
        localPavement.PavementName = this.textEditName.Text;
    }
    /// <summary>
    /// Pavement aus netzen erzeugen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void butCreate_Click(object sender, EventArgs e)
    {
      xCtrlPavement3DFilter ctrl = new xCtrlPavement3DFilter(TC_Pavement3D.GetGroupList());

      garvotorForm form = new garvotorForm(localization.Bauteile3D.Breaklines3d.StringTable.DB_APP_FILTER, false, false, true);
      form.AddControl(ctrl);
      DialogResult dlgRes = form.ShowDialog();
      // Cancel in the filter dialog ends the action before a layer definition is enforced.
      if (form.DialogResult == DialogResult.Cancel)
        return;
      // wird comboltalyer gesetzt
      if (!TestLayerDef())
        return;

      Pavement3D newPav;

      if (TC_Pavement3D.CreateByPersistentVolumes(ctrl.CurrentGroup,(comboLayerDef.SelectedItem as GARVOTOR_Oberbau) ?? localPavement.LayerDef,out newPav))
      {
        // Events are off while localPavement is replaced, so the list rebinding does not trigger
        // selection handlers against a half-switched state.
        this.fireEvents = false;
        localPavement = newPav;
        xCtrlPavement3DBreaklines1.LocalPavement = newPav;
        xCtrlPAvement3DHoles1.LocalPavement = newPav;
        xCtrlPavement3DTracks1.LocalPavement = newPav;
        if (!isNewPavement)
          CreateBackup();
        RefreshPrimaryList();
        RefreshCtrs();
        activateCtrls();
        this.fireEvents = true;
      }
      
    }
    /// <summary>
    /// Geometrie dem GeometryManager anbieten für Replication
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void butGM_Click(object sender, EventArgs e)
    {   
      calvaTec.DataStructures.ContainerTool.addToProject(new calvaTec.DataStructures.GmObjectContainer(localPavement));                  
    }
  }
}
