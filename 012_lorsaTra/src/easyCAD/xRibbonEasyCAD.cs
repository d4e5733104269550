/*
 * Hosts the easyCAD ribbon as a single form, created on first read of _Instance, and ties its
 * editors and buttons to drawing settings held by cadModuleFunctionUI._Instance and the model
 * behind cadDataConnection._Instance. PerformLoadData fills the catalogue, layer and line type
 * combos and then copies the current settings into the editors. The EditValueChanged handlers
 * write user edits back into those same shared settings, so the editors and the settings object
 * reflect each other. Button handlers either call a shared CAD function, open a dock panel or
 * dialog, or run an interactive pick through a graphic context that the handler opens and closes
 * itself.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaVex;
using torvaRel;
using lorsaTra.Basis;
using lorsaTra.Basis.Linienspeicher;
using DevExpress.XtraBars.Ribbon;
using ixderen;
using ixderen.LineDataFunctions;
using fennoNor.fenreNo;
using bradeNor;
using static lorlaVex.cadDataCircle2D;

using System;

namespace lorsaTra.easyCAD
{
   public sealed partial class xRibbonEasyCAD : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
   {
      /// <summary>
      /// Private, so the form can only be created through _Instance.
      /// </summary>
      private xRibbonEasyCAD()
      {
         InitializeComponent();
         // This call must follow InitializeComponent, because ribbonPageBetaFunctions does not
         // exist before then. It replaces the designer's Visible = false with a value read from
         // BetaINI.
         disableBetaFunctions();
      }

      /// <summary>
      /// setIcons sets this in its finally block, so it turns true once an icon load has been
      /// attempted, even if a GetImage call threw.
      /// </summary>
      public static bool IsIconsetLoaded = false;
      private static xRibbonEasyCAD instance = null;

      public event RibbonCloneableEventHandler BarItemsEnabledChanged;
      public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

      /// <summary>
      /// Lazy creation with no locking; the first caller builds the form, and every later read
      /// returns that same instance.
      /// </summary>
      public static xRibbonEasyCAD _Instance
      {
         get
         {
            if (instance == null)
            {
               instance = new xRibbonEasyCAD();
            }
            return instance;
         }
      }

      /// <summary>
      /// Captured once, when the type is initialised; the methods below call
      /// cadDataConnection._Instance directly instead of using this field.
      /// </summary>
      public static cadDataConnection CurrentCADConnection = cadDataConnection._Instance;

      private void xRibbonEasyCAD_Load(object sender, System.EventArgs e)
      {
      }

      public void setIcons()
      {
         try
         {
            // Each glyph is requested at 48×48 except the last, which is 16×16. Several buttons
            // share settings.png.
            barButtonItem_SymbolImport_Bitmaps.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("settings-user-521.png", true, 48, 48);
            barButtonItem_SymbolImport_DWG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("folder-2.png", true, 48, 48);
            barButtonItem_CREATE.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("settings-11-512.png", true, 48, 48);
            barButtonItem_LINIEN_ZEICHNEN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("compose-song.png", true, 48, 48);
            barButtonItem_RECHTECK_ZEICHNEN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("shading-42.png", true, 48, 48);
            barButtonItem_KREIS_3PUNKTE.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("filter-533.png", true, 48, 48);
            barButtonItem_KREIS_MITTELPUNKT.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("filter-555.png", true, 48, 48);
            barButtonItem_KREIS_2PUNKTE.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("filter-587.png", true, 48, 48);
            barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("image_489970.png", true, 48, 48);
            barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("download-626.png", true, 48, 48);
            barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("delete-646.png", true, 48, 48);
            barButtonItem_ERZEUGE_PARALLELE.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("settings.png", true, 48, 48);
            barButtonItem_ERZEUGE_FREIE_PARALLELE.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("settings.png", true, 48, 48);
            barButtonItem_TestTrimmen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("settings.png", true, 48, 48);
            barButtonItem_LINIEN_AENDERN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("edit-6-512.png", true, 16, 16);
         }
         finally
         {
            IsIconsetLoaded = true;
         }
      }

      private void disableBetaFunctions()
      {
         // The Beta page is shown only when NoFileExists returns false.
         ribbonPageBetaFunctions.Visible = !BetaINI.NoFileExists();
      }

      /// <summary>
      /// The steps must run in this order: the line type combo must hold its two items before
      /// LoadObjectData reads Items[0] and Items[1].
      /// </summary>
      public void PerformLoadData()
      {
         repositoryItemComboBox1.BeginInit();
         repositoryItemComboBox1.Items.Clear();
         // The catalogue combo is rebuilt from scratch, so catalogues removed since the last load
         // disappear from the list.
         foreach (torvaRel.CommonDataSymbolCatalogSelection tmpSELECTION in cadDataConnection.GetCatalogList())
         {
            int index = repositoryItemComboBox1.Items.Add(tmpSELECTION);
         }
         repositoryItemComboBox1.EndInit();
         // Selecting the first catalogue raises barEditItem_SYMBOL_KATALOG_EditValueChanged, which
         // refills the symbol combo. When there are no catalogues, the old selection is left in
         // place.
         if (repositoryItemComboBox1.Items.Count > 0)
         {
            barEditItem_SYMBOL_KATALOG.EditValue = repositoryItemComboBox1.Items[0];
         }
         LoadLayerSelection();
         // Item 0 is "durchgezogen" and item 1 is "strich". LoadObjectData and
         // barEditItem_LINETYPE_EditValueChanged both depend on this text and this order.
         repositoryItemComboBox3.BeginInit();
         repositoryItemComboBox3.Items.Clear();
         int i1 = repositoryItemComboBox3.Items.Add("durchgezogen");
         int i2 = repositoryItemComboBox3.Items.Add("strich");
         repositoryItemComboBox3.EndInit();
         LoadObjectData();
         LoadLinetypeData();
      }

      /// <summary>
      /// Rebuilds the layer combo from the model's global layer list and then shows the model's
      /// current layer. Assigning EditValue can raise barEditItem_OBJECTLAYER_EditValueChanged,
      /// which sets the matching layer as current again.
      /// </summary>
      public void LoadLayerSelection()
      {
         repositoryItemComboBox6.BeginInit();
         repositoryItemComboBox6.Items.Clear();
         foreach (cadDataLayerDefinition tmpLAYER in cadDataConnection._Instance.GetSimpleModel().GlobalLayerCollection.GetLayerList())
         {
            int index = repositoryItemComboBox6.Items.Add(tmpLAYER);
         }
         barEditItem_OBJECTLAYER.EditValue = cadDataConnection._Instance.GetSimpleModel().CurrentLayer;
         repositoryItemComboBox6.EndInit();
      }

      private void LoadObjectData()
      {
         // Solid maps to item 0 ("durchgezogen"). Every other LineTypeDef value maps to item 1
         // ("strich").
         if (cadModuleFunctionUI._Instance.LineTypeDef == cadDataCurveNamedLineSpecialVersion.LinetypeDef.Solid)
         {
            barEditItem_LINETYPE.EditValue = repositoryItemComboBox3.Items[0].ToString();
         }
         else
         {
            barEditItem_LINETYPE.EditValue = repositoryItemComboBox3.Items[1].ToString();
         }
         // The colour picker receives the shared LineColorDef. Its change handler later casts
         // EditValue back to Color.
         barEditItem_OBJEKT_FARBE.EditValue = cadModuleFunctionUI._Instance.LineColorDef;
      }

      private void LoadLinetypeData()
      {
         // The "#0.000" format always shows three decimals and at least one integer digit. For
         // example, 0.5 becomes "0.500" and 12.3456 becomes "12.346". The decimal separator
         // follows the current culture.
         barEditItem_LINIENBREITE.EditValue = string.Format("{0:#0.000}", cadModuleFunctionUI._Instance.LineWidth);
         barEditItem_STRICHLINIE_SEGMENLAENGE.EditValue = string.Format("{0:#0.000}", cadModuleFunctionUI._Instance.LineSegmentLength);
         barEditItem_STRICHLINIE_LUECKENLAENGE.EditValue = string.Format("{0:#0.000}", cadModuleFunctionUI._Instance.LineGapLength);
      }

      /// <summary>
      /// Inserts the selected symbol into the drawing, using the file path that cadDataConnection
      /// resolves for the catalogue and symbol pair.
      /// </summary>
      private void barButtonItem_CREATE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // Nothing is created unless both combos hold a value, because ToString is called on each
         // EditValue.
         if (barEditItem_SYMBOL_KATALOG.EditValue == null || barEditItem_SYMBOL_NAME.EditValue == null) return;
         CommonDataSymbolCatalogSelection currentCATALOG = new CommonDataSymbolCatalogSelection();
         // Nothing is created unless both combos hold a value, because ToString is called on each EditValue. When
         // the value is plain text rather than a selection object, the catalogue and symbol are
         // built from that text.
         currentCATALOG.DisplayName = currentCATALOG.CatalogName = barEditItem_SYMBOL_KATALOG.EditValue.ToString();
         CommonDataSymbolSelection currentSYMBOL = new CommonDataSymbolSelection(barEditItem_SYMBOL_NAME.EditValue.ToString());
         if (barEditItem_SYMBOL_KATALOG.EditValue is CommonDataSymbolCatalogSelection)
         {
            currentCATALOG = (CommonDataSymbolCatalogSelection)barEditItem_SYMBOL_KATALOG.EditValue;
         }
         if (barEditItem_SYMBOL_NAME.EditValue is CommonDataSymbolSelection)
         {
            currentSYMBOL = (CommonDataSymbolSelection)barEditItem_SYMBOL_NAME.EditValue;
         }
         string FILEPATH = cadDataConnection.GetSymbolFilePath(currentCATALOG, currentSYMBOL);
         cadModuleFunctionUI._Instance.PerformAddSymbolToDrawing(FILEPATH, currentCATALOG.CatalogName, currentSYMBOL.SymbolName);
      }

      /// <summary>
      /// Reloads everything after the bitmap import, so a newly created catalogue shows up in the
      /// combo. The DWG import below does not reload.
      /// </summary>
      private void barButtonItem_SymbolImport_Bitmaps_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadModuleFunctionUI._Instance.PerformCreateSymbolCatalogByFiles();
         PerformLoadData();
      }

      private void barButtonItem_SymbolImport_DWG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadModuleFunctionUI._Instance.PerformCreateSymbolCatalogByDWG();
      }

      private void barButtonItem_LINIEN_ZEICHNEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadModuleFunctionUI._Instance.PerformCreateCurve2D();
      }

      /// <summary>
      /// Runs whenever the catalogue changes. It refills the symbol combo from that catalogue and
      /// selects its first symbol. If the value is not a catalogue object, for example typed text,
      /// the list stays empty and the symbol is set to null.
      /// </summary>
      private void barEditItem_SYMBOL_KATALOG_EditValueChanged(object sender, System.EventArgs e)
      {
         repositoryItemComboBox2.BeginInit();
         repositoryItemComboBox2.Items.Clear();
         CommonDataSymbolCatalogSelection currentCATALOG = barEditItem_SYMBOL_KATALOG.EditValue as CommonDataSymbolCatalogSelection;
         if (currentCATALOG != null)
         {
            foreach (CommonDataSymbolSelection currentSELECTION in currentCATALOG.GetSymbolNames())
            {
               repositoryItemComboBox2.Items.Add(currentSELECTION);
            }
         }
         if (repositoryItemComboBox2.Items.Count > 0)
         {
            barEditItem_SYMBOL_NAME.EditValue = repositoryItemComboBox2.Items[0];
         }
         else
         {
            barEditItem_SYMBOL_NAME.EditValue = null;
         }
         repositoryItemComboBox2.EndInit();
      }

      private void barEditItem_SYMBOL_NAME_EditValueChanged(object sender, System.EventArgs e)
      {
      }

      /// <summary>
      /// Parsing uses the current culture. Unparseable text changes neither the setting nor the
      /// editor. On success, the width is read back from the property, so the editor shows whatever
      /// the setter kept.
      /// </summary>
      private void barEditItem_LINIENBREITE_EditValueChanged(object sender, System.EventArgs e)
      {
         double width;
         if (Double.TryParse(barEditItem_LINIENBREITE.EditValue.ToString(), out width))
         {
            cadModuleFunctionUI._Instance.LineWidth = width;
            // Reassigning the text raises this handler again. For example, typing "0.5" stores 0.5
            // and shows "0.500". The second pass parses "0.500", stores 0.5 and assigns identical
            // text, so it stops there.
            barEditItem_LINIENBREITE.EditValue = string.Format("{0:#0.000}", cadModuleFunctionUI._Instance.LineWidth);
         }
      }

      private void barEditItem_STRICHLINIE_SEGMENLAENGE_EditValueChanged(object sender, System.EventArgs e)
      {
         double length;
         // Works the same way as the line width handler: culture-dependent parse, store, read
         // back, and show with three decimals.
         if (Double.TryParse(barEditItem_STRICHLINIE_SEGMENLAENGE.EditValue.ToString(), out length))
         {
            cadModuleFunctionUI._Instance.LineSegmentLength = length;
            barEditItem_STRICHLINIE_SEGMENLAENGE.EditValue = string.Format("{0:#0.000}", cadModuleFunctionUI._Instance.LineSegmentLength);
         }
      }

      private void barEditItem_STRICHLINIE_LUECKENLAENGE_EditValueChanged(object sender, System.EventArgs e)
      {
         double length;
         // Works the same way as the segment length handler, but for the gap length.
         if (Double.TryParse(barEditItem_STRICHLINIE_LUECKENLAENGE.EditValue.ToString(), out length))
         {
            cadModuleFunctionUI._Instance.LineGapLength = length;
            barEditItem_STRICHLINIE_LUECKENLAENGE.EditValue = string.Format("{0:#0.000}", cadModuleFunctionUI._Instance.LineGapLength);
         }
      }

      private void barEditItem_LINETYPE_EditValueChanged(object sender, System.EventArgs e)
      {
         // The match is on the literal item text added in PerformLoadData; any other value,
         // including typed text, selects Strichlinie.
         if (barEditItem_LINETYPE.EditValue.ToString() == "durchgezogen")
         {
            cadModuleFunctionUI._Instance.LineTypeDef = cadDataCurveNamedLineSpecialVersion.LinetypeDef.Solid;
            return;
         }
         cadModuleFunctionUI._Instance.LineTypeDef = cadDataCurveNamedLineSpecialVersion.LinetypeDef.Strichlinie;
      }

      private void barEditItem_OBJEKT_FARBE_EditValueChanged(object sender, System.EventArgs e)
      {
         // The cast expects the picker to supply a System.Drawing.Color.
         cadModuleFunctionUI._Instance.LineColorDef = (System.Drawing.Color)barEditItem_OBJEKT_FARBE.EditValue;
      }

      /// <summary>
      /// Lets the user pick one line and opens the line editor on its internal line in CAD mode.
      /// </summary>
      private void barButtonItem_LINIEN_AENDERN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // Clears the change target first, so a cancelled pick leaves no previously chosen line as
         // the target.
         cadModuleFunctionUI._Instance.SetCurrentObjectForChange(null);
         cadDataCurveNamedLineSpecialVersion currentSELECTION = cadModuleFunctionUI._Instance.SelectLine("Linien zum ändern auswählen");
         if (currentSELECTION == null) return;
         cadModuleFunctionUI._Instance.SetCurrentObjectForChange(currentSELECTION);
         baseModuleLineEdit._Instance.SetCurrentLine(currentSELECTION.InternalLine);
         EditLineSettings currentSETTINGS = new EditLineSettings(currentSELECTION.InternalLine);
         // The surface style section is offered only when the line already has a SurfaceStyle and
         // is closed.
         currentSETTINGS.StyleSettings = new EditLineStyleSettings()
         {
            ShowLineStyle = true,
            ShowSurfaceStyle = currentSELECTION.InternalLine.SurfaceStyle != null && currentSELECTION.InternalLine.IsClosed()
         };
         currentSETTINGS.ShowArcFunctions = true;
         currentSETTINGS.IsCADMode = true;
         baseModuleLineEdit._Instance.EditLineCustom(currentSETTINGS, false, null);
      }

      /// <summary>
      /// Copies colour and line type from a picked line into the shared settings, then refreshes
      /// the editors that show them. A cancelled pick changes nothing.
      /// </summary>
      private void barButtonItem_OBJEKTDATEN_VON_OBJEKT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadDataCurveNamedLineSpecialVersion currentLine = cadModuleFunctionUI._Instance.SelectLine("Quellobjekt auswählen");
         if (currentLine != null)
         {
            cadModuleFunctionUI._Instance.LineColorDef = currentLine.LineColor;
            cadModuleFunctionUI._Instance.LineTypeDef = currentLine.LineType;
            LoadObjectData();
         }
      }

      /// <summary>
      /// Copies width, segment length, gap length and start offset from the picked line.
      /// LoadLinetypeData then shows the first three; the editors have no field for start offset.
      /// </summary>
      private void barButtonItem_LINIENDATEN_VON_LINIE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadDataCurveNamedLineSpecialVersion currentLine = cadModuleFunctionUI._Instance.SelectLine("Quell-Linie auswählen");
         if (currentLine != null)
         {
            cadModuleFunctionUI._Instance.LineWidth = currentLine.LineWidth;
            cadModuleFunctionUI._Instance.LineSegmentLength = currentLine.SegmentLength;
            cadModuleFunctionUI._Instance.LineGapLength = currentLine.GapLength;
            cadModuleFunctionUI._Instance.LineStartOffset = currentLine.StartOffset;
            LoadLinetypeData();
         }
      }

      /// <summary>
      /// The options dialog is modal. CreateParallelLine(false) runs once the dialog closes, and
      /// the dialog result is not checked.
      /// </summary>
      private void barButtonItem_ERZEUGE_PARALLELE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         xFrmParallelOptions _frmCustom = new xFrmParallelOptions();
         _frmCustom.ShowDialog();
         cadModuleFunctionUI._Instance.CreateParallelLine(false);
      }

      private void barButtonItem_ERZEUGE_FREIE_PARALLELE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // The free variant passes true and opens no options dialog first.
         cadModuleFunctionUI._Instance.CreateParallelLine(true);
      }

      private void barButtonItem_LINIEN_SETDATA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadModuleFunctionUI._Instance.PerformDataFromToLines();
      }

      private void barButtonItem_IMPORT_DWGDXF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
      }

      private void barButtonItem_EXPORT_DWGDXF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
      }

      private void barEditItem_OBJEKT_FARBE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
      }

      private void ribbonControl_Click(object sender, System.EventArgs e)
      {
      }

      private void barButtonItem_TestTrimmen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         CadModuleFunctionTrimming.PerformTrimFunction();
      }

      private void barButtonItem_BOESCHUNGSSCHRAFFUR_ANLEGEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // Each click docks a new instance of the creation control.
         MainForm._Instance.addControlToDockPanel("Böschungsschraffur", false, new xctrlBoeschungsschraffurAnlegen());
      }

      /// <summary>
      /// Opens the grip tool on one picked hatching in its own interactive context and closes that
      /// context. It then redraws the CAD model and refreshes the whole project graphic with
      /// recalculation.
      /// </summary>
      private void barButtonItem_BOESCHUNGSSCHRAFFUR_AENDERN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadDataBlockEmbankmentHatching currentHatching = selectEmbankmentHatching();
         if (currentHatching != null)
         {
            lorlaZa.graphicInteractiveContext TMPCONN = ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            lorlaZa.graphicInteractiveGripTool._Instance.PerformWithSingleObject(TMPCONN, currentHatching, false, null);
            TMPCONN.CloseContext();
            cadDataConnection._Instance.Redraw();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
         }
      }

      private void barButtonItem_BOESCHUNGSSCHRAFFUR_LOESCHEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         cadDataBlockEmbankmentHatching currentHatching = selectEmbankmentHatching();
      }

      /// <summary>
      /// Returns the hatching the user picked, or null if the pick was not confirmed with
      /// InputSelect or the picked object is not a hatching. The context is closed on both paths
      /// before returning.
      /// </summary>
      private cadDataBlockEmbankmentHatching selectEmbankmentHatching()
      {
         cadDataBlockEmbankmentHatching currentHatching = null;
         lorlaZa.graphicInteractiveContext currentGraphicContext = ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
         currentGraphicContext.DisplayText("Böschungsschraffur auswählen");
         // Restricts picking to embankment hatching objects. The type check below still guards the
         // cast.
         currentGraphicContext.AddSelectionByType(typeof(cadDataBlockEmbankmentHatching));
         if (currentGraphicContext.SelectObject() == lorlaZa.InputKind.InputSelect)
         {
            if (currentGraphicContext.SelectedObject is cadDataBlockEmbankmentHatching)
            {
               currentHatching = (cadDataBlockEmbankmentHatching)currentGraphicContext.SelectedObject;
            }
         }
         currentGraphicContext.CloseContext();
         return currentHatching;
      }

      private void barButtonItem_RECHTECK_ZEICHNEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         MainForm._Instance.addControlToDockPanel("Polygon zeichen", false, new xctrlVieleckZeichnen());
      }

      private void barButtonItem_KEIS_ZEICHNEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         MainForm._Instance.addControlToDockPanel("Kreis zeichnen", false, new xctrlKreisZeichnen());
      }

      private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
      }

      /// <summary>
      /// Docks a new circle control, puts it in instant draw mode and loads its values. It then
      /// sets the construction type and starts point picking, so PickPoints runs with the chosen
      /// type.
      /// </summary>
      private void StartDrawingCircle(ConstructionType constructType)
      {
         xctrlKreisZeichnen x = new xctrlKreisZeichnen();
         MainForm._Instance.addControlToDockPanel("Kreis zeichnen", false, x);
         x.SetInstantDrawMode(true);
         x.SetValues();
         x.Circle._ConstructType = constructType;
         x.PickPoints();
      }

      private void barButtonItem_KREIS_MITTELPUNKT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // The three circle buttons differ only in the construction type they pass in: MidPoint,
         // TwoPoint or ThreePoint.
         StartDrawingCircle(ConstructionType.MidPoint);
      }

      private void barButtonItem_KREIS_2PUNKTE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         StartDrawingCircle(ConstructionType.TwoPoint);
      }

      private void barButtonItem_KREIS_3PUNKTE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         StartDrawingCircle(ConstructionType.ThreePoint);
      }

      private void barButtonItem_TEST_FILTER_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         caltaBex.projectManagermentInterface.ModuleFilterClass obj = new caltaBex.projectManagermentInterface.ModuleFilterClass();

         // Applies the active filter and then clears every filtered flag before walking the list.
         // Only entries still marked IsFiltered after that reset take the branch.
         obj.PerformActiveFilter();
         obj.SetAllFilteredFalse();

         foreach (talbeNia.filterFramework.filterEntryBaseClass currentENTRY in obj.FilteredObjectList)
         {
            if (currentENTRY.IsFiltered)
            {
               string test = currentENTRY.Name;
               // The cast throws InvalidCastException if an entry's FilterConnectedTag does not
               // implement the identity interface.
               selbeLor.objectIdentityFramework.garvotor_interface_id_link uid = ((selbeLor.objectIdentityFramework.garvotor_interface_objectIdentity)currentENTRY.FilterConnectedTag).IDCreateNewLink();
            }
         }
      }

      private void barButtonItemCADSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // Saves all projects first, then updates the main form's save button state and resets its
         // timer.
         caltaBex.projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
         MainForm._Instance.updateButton(false);
         MainForm._Instance.resetTimer();
      }

      private void barButtonItem_LINIEN_VERBINDEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // Connecting, splitting and mirroring each run as self-contained CallFunction routines
         // from lorlaVex.FUNCTIONS.
         lorlaVex.FUNCTIONS.CadModuleFunctionConnectLines.CallFunction();
      }

      private void barButtonItem_LINIEN_TEILEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         lorlaVex.FUNCTIONS.CadModuleFunctionSplitLines.CallFunction();
      }

      private void barButtonItem_LINIEN_ABRUNDEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         MainForm._Instance.addControlToDockPanel("Linien abrunden", false, new xctrlEasyCADLinienAbrunden());
      }

      private void barButtonItem_SPIEGELN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         lorlaVex.FUNCTIONS.CadModuleFunctionMirrorObjects.CallFunction();
      }

      private void barButtonItemFahrbahnmarkierung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         MainForm._Instance.addControlToDockPanel("Fahrbahnmarkierung", false, new xctrlFahrbahnmarkierung());
      }

      private void butLineGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         MainForm._Instance.addControlToDockPanel("Linie zu Gruppe", false, new xCtrlToLineGroup());
      }

      private void barButtonItem_LAYERMANAGER_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // Shows the layer view modally inside a generic dialog.
         frmDialog _frmCustom = new frmDialog("Layerverwaltung", true, true, new xctrlEasyCADLayeransicht());
         DialogResult result = _frmCustom.ShowDialog();
      }

      private void barEditItem_OBJECTLAYER_EditValueChanged(object sender, System.EventArgs e)
      {
         // The layer is looked up by the text ToString gives for the value, whether that value is
         // a layer object from the list or typed text.
         string LAYERNAME = barEditItem_OBJECTLAYER.EditValue.ToString();
         cadDataLayerDefinition TARGETLAYER = cadDataConnection._Instance.GetSimpleModel().GlobalLayerCollection.GetLayerByName(LAYERNAME);
         // An unknown name creates a new layer, adds it to the global collection and makes it
         // current. For example, typing a name not in the list adds that layer and selects it.
         if (TARGETLAYER == null)
         {
            cadDataLayerDefinition NEWLAYER = new cadDataLayerDefinition(LAYERNAME);
            cadDataConnection._Instance.GetSimpleModel().GlobalLayerCollection.AddLayer(NEWLAYER);
            cadDataConnection._Instance.GetSimpleModel().SetCurrentLayer(NEWLAYER);
            // The reload assigns the model's current layer object to the editor, which can run
            // this handler once more. That second pass finds the layer by name and only sets it
            // current.
            this.LoadLayerSelection();
         }
         else
         {
            cadDataConnection._Instance.GetSimpleModel().SetCurrentLayer(TARGETLAYER);
         }
      }

      private void barButtonItem_LAYERSETZEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         // Assigns the current layer to each object the user picks, repeating until the user ends
         // the picking.
         lorlaZa.graphicInteractiveContext currentGraphicContext = ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
         cadDataLayerDefinition TARGETLAYER = cadDataConnection._Instance.GetSimpleModel().CurrentLayer;
         // The current layer is registered with the model before its object ID is read. Every pick
         // in the loop then reuses that single ID.
         cadDataConnection._Instance.GetSimpleModel().CallObjectRegistration(TARGETLAYER);
         int layerID = TARGETLAYER.objectID.InternalID;
         // Picks are limited to cadDataEntityBase objects, which is what makes the cast inside the
         // loop hold.
         currentGraphicContext.AddSelectionByType(typeof(cadDataEntityBase));
         while (true)
         {
            currentGraphicContext.DisplayText("Objekt mit Layer " + TARGETLAYER.Name + " belegt, neues Objekt auswählen");
            // Any input other than a confirmed selection, such as a cancel, ends the loop. The
            // context is then closed below.
            if (currentGraphicContext.SelectObject() != lorlaZa.InputKind.InputSelect)
            {
               break;
            }
            ((cadDataEntityBase)currentGraphicContext.SelectedObject).layerRefID.InternalID = layerID;
            currentGraphicContext.DisplayText("Layer zugewiesen");
            // Redraws after every single assignment, so each change shows before the next pick.
            cadDataConnection._Instance.Redraw();
         }
         currentGraphicContext.CloseContext();
      }
   }
}
