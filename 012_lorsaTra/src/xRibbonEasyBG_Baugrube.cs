/*
 * Hosts the pit module's ribbon as one shared form. Its button handlers act on the pit and polygon
 * selected in xctrlEasyBGBaugruben._Instance, change data through Baugrube.Data._Instance, and
 * then refresh the tree, the module graphic or a 3D preview. setRibbonItems decides, for each
 * BGRibbonSettings value, which bar items are enabled and passes the affected items as a set to
 * BarItemsEnabledChanged. Polygon editing takes two steps: the edit handler builds a line from the
 * selected polygon's segments, registers EditLineObjectCallback and starts the line editor, and
 * that callback later rebuilds the segments and clears the edit flags. isPolygonEdit and
 * isPolygonShift are shared between those handlers and setRibbonItems, which reads them to choose
 * the restricted ribbon state. Long calculations run between StartProgressBar and StopProgressBar,
 * and their errors are shown in a message box.
 */
using lorsaTra.easyBG;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using static ixderen.LineDataFunctions.baseModuleLineEdit;

namespace lorsaTra
{
    /// <summary>
    /// Zeigt das Start-Bändchen des Moduls
    /// </summary>
    public sealed class xRibbonEasyBG_Baugrube : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Ribbon states that setRibbonItems knows. Each value picks one fixed set of enabled and
        /// disabled items, except PolygonEdit, which also depends on isPolygonEdit and
        /// isPolygonShift.
        /// </summary>
        public enum BGRibbonSettings{Nothing, Pit, Polygon, Embankment, PolygonEdit, Segment}

        //--------------------------------------------------------------------------------------------
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

        /// <summary>
        /// Private, so the only instance is the one created through _Instance.
        /// </summary>
        private xRibbonEasyBG_Baugrube()
        {
            this.InitializeComponent();
        }

        // Singleton
        private static xRibbonEasyBG_Baugrube instance;
        /// <summary>
        /// Created on the first read of _Instance and reused afterwards. Handlers that call
        /// _Instance.setRibbonItems therefore update this same form.
        /// </summary>
        public static xRibbonEasyBG_Baugrube _Instance => instance ??= new xRibbonEasyBG_Baugrube();
        //---------------------------------------------------------------------------------------

        bool isPolygonEdit = false;
        bool isPolygonShift = false;
        /// <summary>
        /// Line built from the selected polygon's segments and handed to the line editor. It is
        /// replaced on every edit start.
        /// </summary>
        CommonDataNamedLineBG line = null;

        /// <summary>
        /// Collects every item that this state should switch on or off into two lists, then applies
        /// both lists in one step. An item named in neither list keeps its previous state. For
        /// example, iFunktionenPolygonEditierenBeenden is only set in the PolygonEdit case, so its
        /// Enabled value carries over when switching to Pit or Polygon.
        /// </summary>
        public void setRibbonItems(BGRibbonSettings indicator)
        {
            var listenabled = new List<DevExpress.XtraBars.BarItem>();
            var listdisabled = new List<DevExpress.XtraBars.BarItem>();
            
            switch (indicator)
            {
                case BGRibbonSettings.Nothing:
                    listenabled.Add(iBaugrubeAnlegenBG);
                    listdisabled.Add(iBaugrubenLöschenBG);
                    listdisabled.Add(barButtonItem_CALCULATE_VOLUME);
                    listdisabled.Add(barButtonVorschauBaugrubeBG);
                    // Every case enables the complete preview only when at least one pit exists,
                    // because that preview covers the whole pit list and not only the selection.
                    if(Baugrube.Data._Instance.listOfBG.Count > 0)
                    {
                        listenabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    else
                    {
                        listdisabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }

                    listdisabled.Add(barButtonItemBaugrubeDGMSpeichernBG);
                    listdisabled.Add(barButtonItemBaugrubeDGMSpeichernKOMPLETT);
                    listdisabled.Add(iFunktionenPolygonAnlegenBG);
                    listdisabled.Add(iFunktionenInneresPolygonAnlegen);
                    listdisabled.Add(iFunktionenPolygonLöschenBG);
                    listdisabled.Add(iFunktionenPolygonEditieren);
                    listdisabled.Add(iFunktionenPolygonVerschieben);
                    listdisabled.Add(iFunktionenBoeschungAnlegenBG);
                    listdisabled.Add(iFunktionenBoeschungLoeschenBG);

                    // The shift buttons and the shift value field are disabled here. In every
                    // other state outside an active edit or shift they are enabled, although their
                    // ribbon group is hidden in InitializeComponent.
                    listdisabled.Add(barButtonItemBGMinus);
                    listdisabled.Add(barButtonItemBGPlus);
                    listdisabled.Add(barEditItemBGShiftValue);
                    break;
                // Pit selected: pit functions, DGM saving and creating a new polygon are allowed,
                // while the polygon-specific and slope actions stay off until a polygon is
                // selected.
                case BGRibbonSettings.Pit:
                    listenabled.Add(iBaugrubeAnlegenBG);
                    listenabled.Add(iBaugrubenLöschenBG);
                    listenabled.Add(barButtonItem_CALCULATE_VOLUME);
                    listenabled.Add(barButtonVorschauBaugrubeBG);
                    if (Baugrube.Data._Instance.listOfBG.Count > 0)
                    {
                        listenabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    else
                    {
                        listdisabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }

                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernBG);
                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernKOMPLETT);
                    listenabled.Add(iFunktionenPolygonAnlegenBG);
                    listdisabled.Add(iFunktionenInneresPolygonAnlegen);
                    listdisabled.Add(iFunktionenPolygonLöschenBG);
                    listdisabled.Add(iFunktionenPolygonEditieren);
                    listdisabled.Add(iFunktionenPolygonVerschieben);
                    listdisabled.Add(iFunktionenBoeschungAnlegenBG);
                    listdisabled.Add(iFunktionenBoeschungLoeschenBG);

                    listenabled.Add(barButtonItemBGMinus);
                    listenabled.Add(barButtonItemBGPlus);
                    listenabled.Add(barEditItemBGShiftValue);
                    break;
                // Polygon selected: all polygon and slope actions except edit and shift are
                // enabled. Whether slope deletion is enabled depends on the selected object,
                // checked below.
                case BGRibbonSettings.Polygon:
                    listenabled.Add(iBaugrubeAnlegenBG);
                    listenabled.Add(iBaugrubenLöschenBG);
                    listenabled.Add(barButtonItem_CALCULATE_VOLUME);
                    listenabled.Add(barButtonVorschauBaugrubeBG);
                    if (Baugrube.Data._Instance.listOfBG.Count > 0)
                    {
                        listenabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    else
                    {
                        listdisabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernBG);
                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernKOMPLETT);
                    listenabled.Add(iFunktionenPolygonAnlegenBG);
                    listenabled.Add(iFunktionenInneresPolygonAnlegen);
                    listenabled.Add(iFunktionenPolygonLöschenBG);
                    listdisabled.Add(iFunktionenPolygonEditieren);
                    listdisabled.Add(iFunktionenPolygonVerschieben);
                    listenabled.Add(iFunktionenBoeschungAnlegenBG);

                    // Uses the raw selected object and not SelectedBGPolygonObject. A selection
                    // that is not a BGPolygon counts as nothing selected, and slope deletion stays
                    // disabled.
                    Baugrube.Data.BGPolygon poly = xctrlEasyBGBaugruben._Instance.SelectedObject as Baugrube.Data.BGPolygon;
                    if (poly != null)
                    {
                        // A polygon of type "Boeschung" disables slope deletion. Any other type
                        // enables it.
                        if (poly.Type == "Boeschung")
                        {
                            listdisabled.Add(iFunktionenBoeschungLoeschenBG);
                        }
                        else
                        {
                            listenabled.Add(iFunktionenBoeschungLoeschenBG);
                        }
                    }
                    else
                    {
                        listdisabled.Add(iFunktionenBoeschungLoeschenBG);
                    }

                    listenabled.Add(barButtonItemBGMinus);
                    listenabled.Add(barButtonItemBGPlus);
                    listenabled.Add(barEditItemBGShiftValue);
                    break;
                // Slope selected: pit-level functions stay enabled, but every polygon and slope
                // action is switched off.
                case BGRibbonSettings.Embankment:
                    listenabled.Add(iBaugrubeAnlegenBG);
                    listenabled.Add(iBaugrubenLöschenBG);
                    listenabled.Add(barButtonItem_CALCULATE_VOLUME);
                    listenabled.Add(barButtonVorschauBaugrubeBG);
                    if (Baugrube.Data._Instance.listOfBG.Count > 0)
                    {
                        listenabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    else
                    {
                        listdisabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernBG);
                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernKOMPLETT);
                    listdisabled.Add(iFunktionenPolygonAnlegenBG);
                    listdisabled.Add(iFunktionenInneresPolygonAnlegen);
                    listdisabled.Add(iFunktionenPolygonLöschenBG);
                    listdisabled.Add(iFunktionenPolygonEditieren);
                    listdisabled.Add(iFunktionenPolygonVerschieben);
                    listdisabled.Add(iFunktionenBoeschungAnlegenBG);
                    listdisabled.Add(iFunktionenBoeschungLoeschenBG);

                    listenabled.Add(barButtonItemBGMinus);
                    listenabled.Add(barButtonItemBGPlus);
                    listenabled.Add(barEditItemBGShiftValue);
                    break;
                case BGRibbonSettings.PolygonEdit:
                    // During an active edit or shift, only editing, shifting and ending the edit
                    // remain enabled, along with the complete preview when pits exist. This
                    // prevents the user from creating or deleting objects while the line editor or
                    // the interactive transformation is running.
                    if (isPolygonEdit || isPolygonShift)
                    {
                        listdisabled.Add(iBaugrubeAnlegenBG);
                        listdisabled.Add(iBaugrubenLöschenBG);
                        listdisabled.Add(barButtonItem_CALCULATE_VOLUME);
                        listdisabled.Add(barButtonVorschauBaugrubeBG);
                        if (Baugrube.Data._Instance.listOfBG.Count > 0)
                        {
                            listenabled.Add(barButtonVorschauBaugrubeBGkomplett);
                        }
                        else
                        {
                            listdisabled.Add(barButtonVorschauBaugrubeBGkomplett);
                        }
                        listdisabled.Add(barButtonItemBaugrubeDGMSpeichernBG);
                        listdisabled.Add(barButtonItemBaugrubeDGMSpeichernKOMPLETT);
                        listdisabled.Add(iFunktionenPolygonAnlegenBG);
                        listdisabled.Add(iFunktionenInneresPolygonAnlegen);
                        listdisabled.Add(iFunktionenBoeschungAnlegenBG);

                        listdisabled.Add(barButtonItemBGMinus);
                        listdisabled.Add(barButtonItemBGPlus);
                        listdisabled.Add(barEditItemBGShiftValue);
                        listdisabled.Add(iFunktionenPolygonLöschenBG);
                        listenabled.Add(iFunktionenPolygonEditieren);
                        listenabled.Add(iFunktionenPolygonVerschieben);
                        listenabled.Add(iFunktionenPolygonEditierenBeenden);
                    }
                    else
                    {
                        listenabled.Add(iBaugrubeAnlegenBG);
                        listenabled.Add(iBaugrubenLöschenBG);
                        listenabled.Add(barButtonItem_CALCULATE_VOLUME);
                        listenabled.Add(barButtonVorschauBaugrubeBG);
                        if (Baugrube.Data._Instance.listOfBG.Count > 0)
                        {
                            listenabled.Add(barButtonVorschauBaugrubeBGkomplett);
                        }
                        else
                        {
                            listdisabled.Add(barButtonVorschauBaugrubeBGkomplett);
                        }
                        listenabled.Add(barButtonItemBaugrubeDGMSpeichernBG);
                        listenabled.Add(barButtonItemBaugrubeDGMSpeichernKOMPLETT);
                        listenabled.Add(iFunktionenPolygonAnlegenBG);
                        listenabled.Add(iFunktionenInneresPolygonAnlegen);
                        listenabled.Add(iFunktionenBoeschungAnlegenBG);

                        listenabled.Add(barButtonItemBGMinus);
                        listenabled.Add(barButtonItemBGPlus);
                        listenabled.Add(barEditItemBGShiftValue);
                        listenabled.Add(iFunktionenPolygonLöschenBG);
                        listenabled.Add(iFunktionenPolygonEditieren);
                        listenabled.Add(iFunktionenPolygonVerschieben);
                        listenabled.Add(iFunktionenPolygonEditierenBeenden);
                    }
                    // Slope deletion is disabled in both branches of the PolygonEdit state.
                    listdisabled.Add(iFunktionenBoeschungLoeschenBG);
                    break;
                // Segment selected: polygon and slope-creation actions are enabled, and slope
                // deletion is disabled.
                case BGRibbonSettings.Segment:
                    listenabled.Add(iBaugrubeAnlegenBG);
                    listenabled.Add(iBaugrubenLöschenBG);
                    listenabled.Add(barButtonItem_CALCULATE_VOLUME);
                    listenabled.Add(barButtonVorschauBaugrubeBG);
                    if (Baugrube.Data._Instance.listOfBG.Count > 0)
                    {
                        listenabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    else
                    {
                        listdisabled.Add(barButtonVorschauBaugrubeBGkomplett);
                    }
                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernBG);
                    listenabled.Add(barButtonItemBaugrubeDGMSpeichernKOMPLETT);
                    listenabled.Add(iFunktionenPolygonAnlegenBG);
                    listenabled.Add(iFunktionenInneresPolygonAnlegen);
                    listenabled.Add(iFunktionenPolygonLöschenBG);
                    listenabled.Add(iFunktionenPolygonEditieren);
                    listenabled.Add(iFunktionenPolygonVerschieben);
                    listenabled.Add(iFunktionenBoeschungAnlegenBG);
                    listdisabled.Add(iFunktionenBoeschungLoeschenBG);

                    listenabled.Add(barButtonItemBGMinus);
                    listenabled.Add(barButtonItemBGPlus);
                    listenabled.Add(barEditItemBGShiftValue);
                    break;
            }

            // The disabled items are applied before the enabled ones. If the same item were in
            // both lists, enabling would be the last call and the HashSet would hold it only once.
            var melded = listdisabled.SetEnabled(false).Concat(listenabled.SetEnabled(true));
            OnBarItemsEnabledChanged(melded.ToHashSet());
        }

        /// <summary>
        /// Raises BarItemsEnabledChanged through the shared IRibbonCloneable helper with the given
        /// items.
        /// </summary>
        private void OnBarItemsEnabledChanged(HashSet<DevExpress.XtraBars.BarItem> barItems)
        {
            this.OnIRibbonCloneableEvent(BarItemsEnabledChanged, barItems);
        }
        private void OnBarItemsVisibilityChanged(HashSet<DevExpress.XtraBars.BarItem> barItems)
        {
            this.OnIRibbonCloneableEvent(BarItemsVisibilityChanged, barItems);
        }




        // Baugrube anlegen
        private void iBaugrubeAnlegenBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Loads the module's root node before the new pit control is created and docked.
            Baugrube.bgModuleInterface._Instance.LoadRootNode();
            xctrlEasyBGBaugrube ctrl = new xctrlEasyBGBaugrube();
            ctrl.Width = 333;

            // The mode is set before enableControls, so the control enables its inputs for that
            // mode.
            ctrl.ControlModus = 1;
            ctrl.enableControls();

            // Docks the new control in the "Baugruben" panel. The width of 333 matches the other
            // panels opened from this ribbon.
            MainForm._Instance.addControlToDockPanel("Baugruben", false, ctrl);
        }

        //Löschen einer Baugrube
        private void iBaugrubenLöschenBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Does nothing when no pit is selected. Otherwise it asks for confirmation showing the
            // pit's name.
            if (xctrlEasyBGBaugruben._Instance.SelectedBGObject != null)
            {
                if (System.Windows.Forms.MessageBox.Show("Möchten Sie die Baugrube \"" + xctrlEasyBGBaugruben._Instance.SelectedBGObject.Name + "\" wirklich löschen?",
                        "Sicherheitsabfrage",
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The pit is removed from the global list by its name, and the tree is then
                    // rebuilt from the changed data.
                    bool deleted = Baugrube.Data._Instance.deleteBGFromGlobalList(xctrlEasyBGBaugruben._Instance.SelectedBGObject.Name);

                    xctrlEasyBGBaugruben._Instance.refreshTreeView();
                }
            }
        }

        private void iFunktionenPolygonAnlegenBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the polygon panel for an outer polygon.
            startPolyCtrl(false);
        }

        /// <summary>
        /// Creating an inner polygon needs a selected polygon that is not itself inner, meaning
        /// MyParent is null. Only a No answer to the confirmation stops it. Any other dialog result
        /// opens the panel with isInner set to true.
        /// </summary>
        private void iFunktionenInneresPolygonAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var ctrl = xctrlEasyBGBaugruben._Instance;
            var poly = ctrl.SelectedBGPolygonObject;
            if (poly == null)
            {
                garvotorMessageBox.ShowMessage("\"" + "Es ist kein Polygon ausgewählt." + "\"" + System.Environment.NewLine + "Bitte wählen Sie ein Polygon aus." , "Information");
                return;
            }
            if (poly.MyParent != null)
            {
                garvotorMessageBox.ShowMessage("\"" + "Das Polygon ist bereits ein internes Polygon." + "\"" + System.Environment.NewLine + "Ein internes Polygon kann nicht noch ein \"internes\" Polygon haben.", "Information");
                return;
            }

            if (garvotorMessageBox.ShowMessage("\"" + "Polygon: " + poly.ToString() + "\"" + "Soll so daraus ein Hohlkörper gemacht werden?", (System.Windows.Forms.IWin32Window)null) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            startPolyCtrl(true);
        }

        /// <summary>
        /// Shared by the outer and inner polygon buttons. The inner flag is set before
        /// resetControls so the reset already knows which kind is being created. SetDialogData runs
        /// only after the control is docked.
        /// </summary>
        private void startPolyCtrl(bool isInner)
        {
            var ctrl = xctrlEasyBGPolygon._Instance;
            ctrl.IsInnerPoly = isInner;
            ctrl.resetControls();
            ctrl.Width = 333;
            MainForm._Instance.addControlToDockPanel("Polygon", false, ctrl);

            // Dialog einrichten. Methoden müssen öffendlich sein
            ctrl.SetDialogData();
        }

        // Löschen eines Polygons
        private void iFunktionenPolygonLöschenBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deletes the selected polygon after confirmation. The polygon is removed from the
            // selected pit by ID, so the ID is created first if the polygon has none. The tree is
            // refreshed afterwards.
            Baugrube.Data.BGPolygon bgPoly = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject;
            if (bgPoly != null)
            {
                if (System.Windows.Forms.MessageBox.Show("Möchten Sie das Polygon/die Funktionsfläche \"" + bgPoly.getDisplayName() + "\" wirklich löschen?",
                        "Sicherheitsabfrage",
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    bgPoly.CreatePolygonIDifNotExist();
                    xctrlEasyBGBaugruben._Instance.SelectedBGObject.deletePolygonFromBG(bgPoly.ID);

                    xctrlEasyBGBaugruben._Instance.refreshTreeView();
                }
            }
        }

        // Erstellen einer Funktionsfläche mit Böschung
        private void iFunktionenBoeschungAnlegenBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reuses the single slope control: it resets its inputs and docks it in the "Böschung"
            // panel.
            xctrlEasyBGBoeschung ctrl = xctrlEasyBGBoeschung._Instance;
            ctrl.resetControls();
            ctrl.Width = 333;


            MainForm._Instance.addControlToDockPanel("Böschung", false, ctrl);
        }

        /// <summary>
        /// Deletes the selected polygon only if its Type is "Boeschung" or "Gehaenge". Any other
        /// selection, including a non-polygon, leaves the data unchanged. Removal is by ID, which
        /// is created first if missing.
        /// </summary>
        private void iFunktionenBoeschungLoeschenBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Baugrube.Data.BGPolygon poly = xctrlEasyBGBaugruben._Instance.SelectedObject as Baugrube.Data.BGPolygon;
            if (poly != null)
            {
                if (poly.Type == "Boeschung" || poly.Type == "Gehaenge")
                {
                    poly.CreatePolygonIDifNotExist();
                    bool deleted = xctrlEasyBGBaugruben._Instance.SelectedBGObject.deletePolygonFromBG(poly.ID);
                    
                    xctrlEasyBGBaugruben._Instance.refreshTreeView();
                }              
            }
        }

        /// <summary>
        /// Loads a 48x48 glyph for each ribbon button. The finally block sets IsIconsetLoaded even
        /// when an image load throws, and the exception still propagates to the caller. Some items
        /// are assigned twice, and the later assignment is the one that stays.
        /// </summary>
        public void setIcons()
        {
            try
            {
                barButtonItemSelectAll.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("select_all.png", true, 48, 48);
                barButtonItemSelectNothing.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("select_nothing.png", true, 48, 48);
                iBaugrubeAnlegenBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("projectPlan.png", true, 48, 48);
                iBaugrubenLöschenBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("projectPlanDelete.png", true, 48, 48);
                barButtonVorschauBaugrubeBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("vorschauBaugrube32.png", true, 48, 48);
                barButtonVorschauBaugrubeBGkomplett.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("vorschauBaugrube32.png", true, 48, 48);
                barButtonItemBaugrubeDGMSpeichernBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("dgmsave32.png", true, 48, 48);
                barButtonItemBaugrubeDGMSpeichernKOMPLETT.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("dgmsave32.png", true, 48, 48);
                iFunktionenPolygonAnlegenBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonAdd.png", true, 48, 48);
                iFunktionenPolygonEditieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonEdit.png", true, 48, 48);
                iFunktionenPolygonLöschenBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polylineDelete_format32x32.png", true, 48, 48);
                iFunktionenPolygonVerschieben.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonShift.png", true, 48, 48);
                iFunktionenInneresPolygonAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonAddInner.png", true, 48, 48);
                iFunktionenBoeschungAnlegenBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("boeschungAdd2.png", true, 48, 48);
                iFunktionenBoeschungLoeschenBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("boeschungDelete.png", true, 48, 48);
                butImpotCPI.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("import-icon.png", true, 48, 48);

                butByVolumes.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("crossIcon.png", true, 48, 48);
                iBaugrubeAnUrgelaendeVerschneiden.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_down_Up.png", true, 48, 48);

                barButtonItem_CALCULATE_VOLUME.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("integral.png", true, 48, 48);
                barButtonItemSelectPolygon.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("selectPolygon.png", true, 48, 48);
                iFunktionenInneresPolygonAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonAddInner.png", true, 48, 48);
                iFunktionenPolygonEditieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonEdit.png", true, 48, 48);
                iFunktionenPolygonVerschieben.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonShift.png", true, 48, 48);
                // Overrides the polylineDelete image set above, so the delete-polygon button ends
                // with polygonDelete.png.
                iFunktionenPolygonLöschenBG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("polygonDelete.png", true, 48, 48); 
            }
            finally
            {
                IsIconsetLoaded = true;
            }
        }
        /// <summary>
        /// Static, so it is shared by the whole process and not by one form. It becomes true after
        /// the first setIcons call, whether or not that call succeeded.
        /// </summary>
        public static bool IsIconsetLoaded = false;




        /// <summary>
        /// Builds the internal DGM of the selected pit, and does nothing when no pit exists.
        /// Exceptions from the calculation are caught and shown, so StopProgressBar and
        /// RedrawModule run in both the success and error paths.
        /// </summary>
        private void barButtonItemBaugrubeDGMSpeichernBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Baugrube.Data._Instance.listOfBG.Count > 0)
            {
                ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("Berechne Daten...", null, null, null);

                try
                {
                    Baugrube.Data.BG importedBG = xctrlEasyBGBaugruben._Instance.SelectedBGObject;
                    bridaVik.DataStructures.dgmHorizon newedHorizon = Baugrube.Data._Instance.CreateInternalDGM(importedBG, true);
                }
                catch (Exception pErr)
                {
                    System.Windows.Forms.DialogResult dresult = garvotorMessageBox.ShowMessage(pErr.Message, "Fehler!");
                }

                ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                Baugrube.bgModuleInterface._Instance.RedrawModule();
            }
        }
        

        // Vorschau einer Baugrube
        private void barButtonVorschauBaugrubeBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Preview without cutting (performCut is false), followed by a module redraw.
            calculatePreviewBG(false, false, false, false, "");
            Baugrube.bgModuleInterface._Instance.RedrawModule();
        }
        /// <summary>
        /// Computes the horizons through CreateAllDGM for the selected pit and shows them in an
        /// external 3D view. The third and sixth CreateAllDGM arguments are always false here. If
        /// CreateAllDGM throws, the message is shown, result stays null and nothing is displayed.
        /// The progress bar is stopped before the display either way.
        /// </summary>
        public void calculatePreviewBG(bool performCut, bool addPit, bool addFill, bool AddTotalSituation, string groupName, bool onlySinglePits = false)
        {
            lorlaZa.ViewerDataContainer dataContainer = new lorlaZa.ViewerDataContainer();
            ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("Berechne Daten...", null, null, null);
            System.Collections.Generic.List<bridaVik.DataStructures.dgmHorizon> result = null;
            try
            {
                result = Baugrube.Data._Instance.CreateAllDGM(performCut, addPit, false, addFill, AddTotalSituation, false, dataContainer, xctrlEasyBGBaugruben._Instance.SelectedBGObject, groupName, onlySinglePits);
            }
            catch (Exception pErr)
            {
                System.Windows.Forms.DialogResult dresult = garvotorMessageBox.ShowMessage(pErr.Message, "Information");
            }

            ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            if (result != null)
            {
                foreach (bridaVik.DataStructures.dgmHorizon horizon in result)
                {
                    // Each horizon is added under its own name and triangle colour, so the 3D view
                    // can tell the horizons apart.
                    dataContainer.AddObject(horizon, horizon.InternalPropertyData.Name, horizon.InternalPropertyData.TriangleColor);
                }
                caltaBex.projectManagermentUI._Instance.PerformDisplayExternal3D(dataContainer, false);
            }
        }

        // Vorschau der gesamten Baugrube
        private void barButtonVorschauBaugrubeBGkomplett_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same preview as the single button but with performCut set to true, and without a
            // following module redraw.
            calculatePreviewBG(true, false, false, false, "");
        }

        /// <summary>
        /// Raises every polygon of the selected pit by the number in the shift field, recalculates
        /// each one, then shows a cut preview. An empty or whitespace-only value does nothing. For
        /// example, with the value 2, a polygon at NNHoehe 100 becomes 102.
        /// </summary>
        private void barButtonItemBGPlus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barEditItemBGShiftValue.EditValue.ToString().Trim() != "")
            {
                try
                {
                    // double.Parse uses the current culture. A value that cannot be parsed throws
                    // here and is swallowed by the empty catch below, so nothing changes.
                    double value = double.Parse(barEditItemBGShiftValue.EditValue.ToString().Trim());

                    // If a later polygon's calculation throws, the polygons already shifted keep
                    // their new height, and the preview is skipped.
                    foreach (Baugrube.Data.BGPolygon poly in xctrlEasyBGBaugruben._Instance.SelectedBGObject.PolygonList)
                    {
                        poly.NNHoehe += value;
                        poly.PerformDataCalculation();
                    }

                    calculatePreviewBG(true, false, false, false, "");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Mirror of the plus handler: it subtracts the value instead. For example, with 2, a
        /// polygon at NNHoehe 100 becomes 98.
        /// </summary>
        private void barButtonItemBGMinus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barEditItemBGShiftValue.EditValue.ToString().Trim() != "")
            {
                try
                {
                    double value = double.Parse(barEditItemBGShiftValue.EditValue.ToString().Trim());

                    foreach (Baugrube.Data.BGPolygon poly in xctrlEasyBGBaugruben._Instance.SelectedBGObject.PolygonList)
                    {
                        poly.NNHoehe -= value;
                        poly.PerformDataCalculation();
                    }

                    calculatePreviewBG(true, false, false, false, "");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Called by the line editor when editing ends. It rebuilds the selected polygon's segment
        /// list from the edited line, with one segment per pair of neighbouring vertices, and puts
        /// every vertex at the polygon's calculated height. Then it recomputes the extended
        /// polygons, resets the edit flags and the ribbon, and refreshes the tree and graphic.
        /// </summary>
        private void EditLineObjectCallback(torvaRel.CommonDataNamedLine line)
        {
            // Every vertex Z is overwritten with this height, so the rebuilt polygon is flat at
            // CalcNNHoehe whatever heights the editor returned.
            double polyHeight = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.CalcNNHoehe;
            int indexServer = 1;      // Index, welcher ggf. rückgeschrieben wird
            int indexClient = 1;      // Index an Server
                                      // Neue BGSegmente erzeugen/ spiegeln in der Polylinie:
            xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.SegmentList.Clear();

            GeometrieManager.GeoObjectPolyline3D drawPolgon = new GeometrieManager.GeoObjectPolyline3D();

            CommonDataLineVertexBG vert1, vert2;

            // Tracks the last vertex that carried a segment. New vertices copy their slope
            // settings from it.
            CommonDataLineVertexBG oldVertex = new CommonDataLineVertexBG();

            Baugrube.Data.BGSegment newSeg = null;
            Baugrube.Data.BGSegment newSegInner = null;

            drawPolgon = new GeometrieManager.GeoObjectPolyline3D();

            var smoothedPoints = line.GetSmoothingIndices((0.01), 0, false);

            // Runs once per edge, so n vertices give n-1 segments. For example, 4 vertices give i
            // = 0, 1, 2 and segments named "1", "2", "3" for new vertices.
            for (int i = 0; i < line.VertexList.Count - 1; i++)
            {
                vert1 = (CommonDataLineVertexBG)line.VertexList[i];
                vert1.Z = polyHeight;
                vert2 = (CommonDataLineVertexBG)line.VertexList[i + 1];
                vert2.Z = polyHeight;

                newSeg = new Baugrube.Data.BGSegment();
                indexClient = i + 1;
                newSeg.SegmentName = indexClient.ToString();
                newSeg.PolyID = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.ID;

                // A vertex that already existed brings back its original segment object. That
                // object keeps its slope, width and name, and only its endpoints are updated. The
                // fresh newSeg, with its name and PolyID, is dropped.
                if (vert1.IsNewVertex == false)
                {
                    newSeg = vert1.InternalSegment;
                    newSeg.FirstSegmentPoint = new GeometrieManager.GeoPoint3D(vert1.X, vert1.Y, vert1.Z);
                    newSeg.SecondSegmentPoint = new GeometrieManager.GeoPoint3D(vert2.X, vert2.Y, vert2.Z);
                }
                else
                {
                    // A vertex inserted in the editor has no segment of its own, so it inherits
                    // slope, slope unit, slope height and width from the previous vertex that had
                    // one.
                    newSeg.SegmentSlope = oldVertex.InternalSegment.SegmentSlope;
                    newSeg.SegmentSlopeUnit = oldVertex.InternalSegment.SegmentSlopeUnit;
                    newSeg.SegmentSlopeHeight = oldVertex.InternalSegment.SegmentSlopeHeight;
                    newSeg.SegmentWidth = oldVertex.InternalSegment.SegmentWidth;
                    newSeg.FirstSegmentPoint = new GeometrieManager.GeoPoint3D(vert1.X, vert1.Y, vert1.Z);
                    newSeg.SecondSegmentPoint = new GeometrieManager.GeoPoint3D(vert2.X, vert2.Y, vert2.Z);

                    // For each extended polyline, a matching segment is inserted at position i. It
                    // copies the settings of the segment before it at i-1, so the extended
                    // polylines keep one entry per edge of the edited polygon.
                    foreach (Baugrube.Data.BGPolygon bgPolyInner in xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.ExtendedPolyLinesList)
                    {
                        newSegInner = new Baugrube.Data.BGSegment();
                        newSegInner.SegmentSlope = bgPolyInner.SegmentList[i - 1].SegmentSlope;
                        newSegInner.SegmentSlopeUnit = bgPolyInner.SegmentList[i - 1].SegmentSlopeUnit;
                        newSegInner.SegmentSlopeHeight = bgPolyInner.SegmentList[i - 1].SegmentSlopeHeight;
                        newSegInner.SegmentWidth = bgPolyInner.SegmentList[i - 1].SegmentWidth;

                        bgPolyInner.SegmentList.Insert(i, newSegInner);

                        // After the insert, all segments of that polyline are renamed 1, 2, 3 and
                        // so on, so the names again match their positions.
                        indexServer = 1;
                        foreach (Baugrube.Data.BGSegment bgSegInner in bgPolyInner.SegmentList)
                        {
                            bgSegInner.SegmentName = (indexServer).ToString();
                            indexServer++;
                        }
                    }
                }

                // Adds the start point of every edge. The end point is added only for the last
                // edge, so the drawn polyline gets each vertex exactly once. For example, 4
                // vertices give 3 start points plus the final end point, which is 4 points.
                GeometrieManager.GeoPoint3D poi1 = drawPolgon.AddPoint(vert1.X, vert1.Y, vert1.Z);
                
                xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.SegmentList.Add(newSeg);

                if (i == line.VertexList.Count - 2)
                {
                    GeometrieManager.GeoPoint3D poi2 = drawPolgon.AddPoint(vert2.X, vert2.Y, vert2.Z);
                }
                if(vert1.InternalSegment != null)
                {
                    oldVertex = vert1;
                }
            }
            // The new drawing object must be in place before calculateExtendedPolygons runs for
            // the selected pit and polygon.
            xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.CurrentDrawObject = drawPolgon;
            Baugrube.Data._Instance.calculateExtendedPolygons(xctrlEasyBGBaugruben._Instance.SelectedBGObject, xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject, xctrlEasyBGBaugruben._Instance.SelectedBGObject.ID);

            // Captured before the tree refresh and reassigned afterwards, so after this call
            // SelectedBGPolygonObject is the edited polygon, whatever the refresh leaves selected.
            var poly = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject;
            isPolygonEdit = false;
            isPolygonShift = false;
            // With both flags cleared, the PolygonEdit state takes its unrestricted branch and
            // re-enables the functions that were locked during the edit.
            _Instance.setRibbonItems(BGRibbonSettings.PolygonEdit);
            xctrlEasyBGBaugruben._Instance.refreshTreeView(xctrlEasyBGBaugruben._Instance.SelectedBGObject);
            Baugrube.bgModuleInterface._Instance.RefreshModuleGraphic();
            xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject = poly;
        }

        /// <summary>
        /// Starts an edit of the selected polygon. The flag is set and the ribbon locked first.
        /// Then a closed line is built with one vertex per existing segment, so each vertex carries
        /// that segment back into EditLineObjectCallback. The callback is registered before the
        /// editor starts, and appending and arc functions are turned off.
        /// </summary>
        private void iFunktionenPolygonEditieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            isPolygonEdit = true;
            _Instance.setRibbonItems(BGRibbonSettings.PolygonEdit);

            line = new CommonDataNamedLineBG();

            foreach (Baugrube.Data.BGSegment bgSeg in xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject.SegmentList)
            {
                line.AddPointToList(new CommonDataLineVertexBG(bgSeg));
            }
            line.Close();
            ixderen.LineDataFunctions.baseModuleLineEdit.SetEditLineCallback(EditLineObjectCallback);
            ixderen.LineDataFunctions.EditLineSettings settings = new ixderen.LineDataFunctions.EditLineSettings(line);
            settings.AllowAppendFunction = false;
            settings.ShowArcFunctions = false;
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.EditLineCustom(settings);
        }

        // Berechnet die Anzahl von Versetzungen / Duplikaten eines Polygons
        public int getPolygoneCloneNumber(Baugrube.Data.BG parentObject, string polygonBaseName)
        {
            int returnValue = 1;

            foreach (Baugrube.Data.BGPolygon poly in parentObject.PolygonList)
            {
                if (poly.Name.Contains(polygonBaseName + "-Kopie-"))
                {
                    returnValue++;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Repeatedly places copies of the selected polygon until the user cancels the interactive
        /// transformation. Each round deep-clones the same original, so every copy starts from the
        /// original's position and not from the previous copy.
        /// </summary>
        private void iFunktionenPolygonVerschieben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int createPoly = 0;
            isPolygonShift = true;
            _Instance.setRibbonItems(BGRibbonSettings.PolygonEdit);
            lorlaZa.graphicInteractiveContext context = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            Baugrube.Data.BGPolygon clone = null;
            Baugrube.Data.BGPolygon activePoly = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject;

            Baugrube.Data.BGPolygon origPoly = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject;

            while (true)
            {
                // The deep clone is independent of the original, so moving it does not change the
                // selected polygon.
                clone = caldero.SerializationTool.DeepClone(activePoly);
                // For example, original "P1" with one existing copy gives the name "P1-Kopie-2".
                clone.Name = clone.Name + "-Kopie-" + getPolygoneCloneNumber(xctrlEasyBGBaugruben._Instance.SelectedBGObject, activePoly.Name).ToString();
                // The clone and each of its extended polylines take their IDs from
                // getHighestBGPolygonID. Each call happens after the previous assignment.
                clone.ID = Baugrube.Data._Instance.getHighestBGPolygonID();
                foreach (Baugrube.Data.BGPolygon poly in clone.ExtendedPolyLinesList)
                {
                    poly.ID = Baugrube.Data._Instance.getHighestBGPolygonID();
                }

                // OnlyCoord restricts the transformation to the clone's coordinates.
                lorlaZa.graphicInteractiveTransformation.Instance.SetData(context, clone, lorlaZa.graphicInteractiveTransformation.PerformModeDef.OnlyCoord);

                // Static flag on BGPolygon that stays true for the whole loop and is reset only
                // after the loop ends.
                Baugrube.Data.BGPolygon.isDragging = true;
                // A false result ends the loop before the clone is added, so the copy placed last
                // is discarded when the user cancels.
                if (lorlaZa.graphicInteractiveTransformation.Instance.PerformWithBasepointSelection() == false)
                {
                    break;
                }
                // Each confirmed copy is added to the selected pit and shown immediately. The tree
                // and graphic are refreshed before the next copy is made.
                xctrlEasyBGBaugruben._Instance.SelectedBGObject.PolygonList.Add(clone);
                xctrlEasyBGBaugruben._Instance.refreshTreeView(xctrlEasyBGBaugruben._Instance.SelectedBGObject);
                Baugrube.bgModuleInterface._Instance.RefreshModuleGraphic();
                createPoly++;
            }

            // Closes the interaction context and clears both flags once placement has finished.
            context.CloseContextOnly();
            Baugrube.Data.BGPolygon.isDragging = false;
            isPolygonShift = false;
        }

        /// <summary>
        /// Builds the internal DGM for the last pit in the global list, not for the selection. The
        /// list must hold at least one pit, otherwise the index is -1 and the indexer throws.
        /// </summary>
        private void barButtonItem_ADD_PITHORIZON_ONLY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Baugrube.Data.BG bg = Baugrube.Data._Instance.listOfBG[Baugrube.Data._Instance.listOfBG.Count - 1];
            if (bg != null)
            {
                bridaVik.DataStructures.dgmHorizon createdDGM = Baugrube.Data._Instance.CreateInternalDGM(bg, false);
            }
        }

        /// <summary>
        /// Computes the volume of the selected pit when any pit exists. An error is shown in a
        /// message box, and the progress bar is stopped afterwards in either case.
        /// </summary>
        private void barButtonItem_CALCULATE_VOLUME_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Baugrube.Data._Instance.listOfBG.Count > 0)
            {
                Baugrube.Data.BG bg = xctrlEasyBGBaugruben._Instance.SelectedBGObject;
                ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("Berechne Daten...", null, null, null);

                try
                {
                    Baugrube.Data._Instance.createVolume(xctrlEasyBGBaugruben._Instance.SelectedBGObject);
                }
                catch (Exception pErr)
                {
                    System.Windows.Forms.DialogResult dresult = garvotorMessageBox.ShowMessage(pErr.Message, "Fehler!");
                }

                ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                return;
            }
        }

        /// <summary>
        /// Asks for the export options first and continues only when the dialog did not set
        /// isCancel. Its DialogResult is not checked.
        /// </summary>
        private void barButtonItemBaugrubeDGMSpeichernKOMPLETT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {         
            xFrmPitCreateOptions frmOptions = new xFrmPitCreateOptions();
            System.Windows.Forms.DialogResult result = frmOptions.ShowDialog();
            if (frmOptions.isCancel) { return; }


            lorlaZa.ViewerDataContainer dataContainer = new lorlaZa.ViewerDataContainer();
            ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("Berechne Daten...", null, null, null);

            try
            {
                // showInfo must be set on the shared data object before CreateAllDGM runs, so the
                // calculation uses the option chosen in the dialog.
                Baugrube.Data._Instance.showInfo = frmOptions.showInfo;
                // Calls CreateAllDGM with cutting on and the removal, fill, fill material, total
                // situation and total-with-pit switches taken from the dialog, limited to the
                // chosen group name.
                System.Collections.Generic.List<bridaVik.DataStructures.dgmHorizon> result4 = Baugrube.Data._Instance.CreateAllDGM(true, frmOptions.IsPitAbtrag,
                    frmOptions.IsPitAuftrag, frmOptions.IsFill, frmOptions.IsTotalSit, frmOptions.IsTotalHorizonWithPit, dataContainer, xctrlEasyBGBaugruben._Instance.SelectedBGObject, frmOptions.GroupName);
            }
            catch (Exception pErr)
            {
                garvotorMessageBox.ShowMessage(pErr.Message);
            }

            ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            Baugrube.bgModuleInterface._Instance.RedrawModule();
        }

        /// <summary>
        /// Saves the projects, then updates the main form's button and resets its timer, in that
        /// order.
        /// </summary>
        private void barButtonItemBGSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
            MainForm._Instance.updateButton(false);
            MainForm._Instance.resetTimer();
        }

        /// <summary>
        /// Hands the CPI import entirely to talneRa_BS.
        /// </summary>
        private void butCreateByCPI_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            lorsaTra.talneRa_BS.importCPI_Filter();
        }

        private void xRibbonEasyBG_Baugrube_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Needs at least one stored volume object, otherwise it shows a message. It opens a
        /// non-modal window owned by this form with a selection control. The control's
        /// SelectionIsReady event later creates the pits.
        /// </summary>
        private void butByVolumes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (zendaZa.VolumeObjectStorage.Default.VolumeObjects.Count > 0)
            {
                garvotorForm frm = new garvotorForm("Volumen-Objekte auswählen", false, true, true);

                mCtrl = new lorsaTra.easyBG.xCtrlSelectObj3D(false);
                mCtrl.SelectionIsReady += xCtrlSelectObj3D_SeletectionIsReady;

                frm.AddIcon("crossIcon.png");
                frm.AddControl(mCtrl);
                frm.Show(this);
            }
            else
            {
                garvotorMessageBox.ShowMessage("Es muss zumindest ein Volumen-Objekt vorhanden sein.", "Information");
            }
        }

        /// <summary>
        /// Holds the selection control of the most recently opened volume window. The handler below
        /// reads objList from this field, not from the event sender.
        /// </summary>
        xCtrlSelectObj3D mCtrl;

        /// <summary>
        /// Creates pits from the objects chosen in the selection control. It does nothing if no
        /// control has been created yet.
        /// </summary>
        private void xCtrlSelectObj3D_SeletectionIsReady(object sender, EventArgs e)
        {
            if (mCtrl != null)
            {
                lorsaTra.talneRa_BS.CreatePitsByVolumes(mCtrl.objList);
            }
        }

        private void barButtonItemSelectPolygon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The following three handlers change the selection of the selected pit's polygons in
            // the data, then rebuild the tree so it shows the new selection.
            Baugrube.Data._Instance.SelectByPolygon(xctrlEasyBGBaugruben._Instance.SelectedBGObject);
            xctrlEasyBGBaugruben._Instance.refreshTreeView();
        }

        private void barButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Baugrube.Data._Instance.SetSelection(xctrlEasyBGBaugruben._Instance.SelectedBGObject, true);
            xctrlEasyBGBaugruben._Instance.refreshTreeView();
        }

        private void barButtonItemSelectNothing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Baugrube.Data._Instance.SetSelection(xctrlEasyBGBaugruben._Instance.SelectedBGObject, false);
            xctrlEasyBGBaugruben._Instance.refreshTreeView();
        }

        private void iBaugrubeAnUrgelaendeVerschneiden_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Recalculates the heights of the selected pit from the main horizon, then redraws the
            // module.
            Baugrube.Data._Instance.CalculateZByMainHorizon(xctrlEasyBGBaugruben._Instance.SelectedBGObject);
            Baugrube.bgModuleInterface._Instance.RedrawModule();
        }

        private void barButtonVorschauBaugrubeEINZELBG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Preview limited to single pits through onlySinglePits, without cutting, followed by
            // a redraw.
            calculatePreviewBG(false, false, false, false, "", true);
            Baugrube.bgModuleInterface._Instance.RedrawModule();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Delegates the repair of polygon IDs to the shared data object.
            Baugrube.Data._Instance.RepairPolygonIDs();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon. Most action items start disabled, so they only become usable through
        /// setRibbonItems. iFunktionenPolygonEditierenBeenden is never visible, and the group
        /// holding the shift buttons and the shift value field starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iBaugrubeAnlegenBG = new DevExpress.XtraBars.BarButtonItem();
            this.iBaugrubenLöschenBG = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenAchsschnittAM = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenPolygonAnlegenBG = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenPolygonLöschenBG = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenBoeschungAnlegenBG = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenBoeschungLoeschenBG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonVorschauBaugrubeBG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBaugrubeDGMSpeichernBG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonVorschauBaugrubeBGkomplett = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBGPlus = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemBGShiftValue = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItemBGMinus = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHilfeBG = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenPolygonVerschieben = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenPolygonEditieren = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenPolygonEditierenBeenden = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ADD_PITHORIZON_ONLY = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CALCULATE_VOLUME = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT = new DevExpress.XtraBars.BarButtonItem();
            this.butImpotCPI = new DevExpress.XtraBars.BarButtonItem();
            this.iFunktionenInneresPolygonAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.butByVolumes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectPolygon = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectNothing = new DevExpress.XtraBars.BarButtonItem();
            this.iBaugrubeAnUrgelaendeVerschneiden = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonVorschauBaugrubeEINZELBG = new DevExpress.XtraBars.BarButtonItem();
            this.BGribbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupBaugruben = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.GroupPreView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAchsenFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSelection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPolygone = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBoeschung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iBaugrubeAnlegenBG,
            this.iBaugrubenLöschenBG,
            this.iFunktionenAchsschnittAM,
            this.iFunktionenPolygonAnlegenBG,
            this.iFunktionenPolygonLöschenBG,
            this.iFunktionenBoeschungAnlegenBG,
            this.iFunktionenBoeschungLoeschenBG,
            this.barButtonVorschauBaugrubeBG,
            this.barButtonItemBaugrubeDGMSpeichernBG,
            this.barButtonVorschauBaugrubeBGkomplett,
            this.barButtonItemBGPlus,
            this.barEditItemBGShiftValue,
            this.barButtonItemBGMinus,
            this.barButtonItemHilfeBG,
            this.iFunktionenPolygonVerschieben,
            this.iFunktionenPolygonEditieren,
            this.iFunktionenPolygonEditierenBeenden,
            this.barButtonItem_ADD_PITHORIZON_ONLY,
            this.barButtonItem_CALCULATE_VOLUME,
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT,
            this.butImpotCPI,
            this.iFunktionenInneresPolygonAnlegen,
            this.butByVolumes,
            this.barButtonItemSelectPolygon,
            this.barButtonItemSelectAll,
            this.barButtonItemSelectNothing,
            this.iBaugrubeAnUrgelaendeVerschneiden,
            this.barButtonVorschauBaugrubeEINZELBG,
            this.barButtonItem2});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 86;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.BGribbonPageStart});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.ribbonControl.Size = new System.Drawing.Size(1706, 150);
            // 
            // iBaugrubeAnlegenBG
            // 
            this.iBaugrubeAnlegenBG.Caption = "";
            this.iBaugrubeAnlegenBG.Id = 1;
            this.iBaugrubeAnlegenBG.ImageOptions.LargeImageIndex = 17;
            this.iBaugrubeAnlegenBG.Name = "iBaugrubeAnlegenBG";
            this.iBaugrubeAnlegenBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.iBaugrubeAnlegenBG.SuperTip = superToolTip1;
            this.iBaugrubeAnlegenBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBaugrubeAnlegenBG_ItemClick);
            // 
            // iBaugrubenLöschenBG
            // 
            this.iBaugrubenLöschenBG.Caption = "";
            this.iBaugrubenLöschenBG.Enabled = false;
            this.iBaugrubenLöschenBG.Id = 3;
            this.iBaugrubenLöschenBG.ImageOptions.LargeImageIndex = 20;
            this.iBaugrubenLöschenBG.Name = "iBaugrubenLöschenBG";
            this.iBaugrubenLöschenBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem2.Text = "";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.iBaugrubenLöschenBG.SuperTip = superToolTip2;
            this.iBaugrubenLöschenBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBaugrubenLöschenBG_ItemClick);
            // 
            // iFunktionenAchsschnittAM
            // 
            this.iFunktionenAchsschnittAM.Caption = "";
            this.iFunktionenAchsschnittAM.Enabled = false;
            this.iFunktionenAchsschnittAM.Id = 8;
            this.iFunktionenAchsschnittAM.Name = "iFunktionenAchsschnittAM";
            // 
            // iFunktionenPolygonAnlegenBG
            // 
            this.iFunktionenPolygonAnlegenBG.Caption = "";
            this.iFunktionenPolygonAnlegenBG.Enabled = false;
            this.iFunktionenPolygonAnlegenBG.Id = 14;
            this.iFunktionenPolygonAnlegenBG.Name = "iFunktionenPolygonAnlegenBG";
            this.iFunktionenPolygonAnlegenBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem3.Text = "";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.iFunktionenPolygonAnlegenBG.SuperTip = superToolTip3;
            this.iFunktionenPolygonAnlegenBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenPolygonAnlegenBG_ItemClick);
            // 
            // iFunktionenPolygonLöschenBG
            // 
            this.iFunktionenPolygonLöschenBG.Caption = "";
            this.iFunktionenPolygonLöschenBG.Enabled = false;
            this.iFunktionenPolygonLöschenBG.Id = 19;
            this.iFunktionenPolygonLöschenBG.Name = "iFunktionenPolygonLöschenBG";
            this.iFunktionenPolygonLöschenBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem4.Text = "";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.iFunktionenPolygonLöschenBG.SuperTip = superToolTip4;
            this.iFunktionenPolygonLöschenBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenPolygonLöschenBG_ItemClick);
            // 
            // iFunktionenBoeschungAnlegenBG
            // 
            this.iFunktionenBoeschungAnlegenBG.Caption = "";
            this.iFunktionenBoeschungAnlegenBG.Enabled = false;
            this.iFunktionenBoeschungAnlegenBG.Id = 20;
            this.iFunktionenBoeschungAnlegenBG.Name = "iFunktionenBoeschungAnlegenBG";
            this.iFunktionenBoeschungAnlegenBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem5.Text = "";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.iFunktionenBoeschungAnlegenBG.SuperTip = superToolTip5;
            this.iFunktionenBoeschungAnlegenBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenBoeschungAnlegenBG_ItemClick);
            // 
            // iFunktionenBoeschungLoeschenBG
            // 
            this.iFunktionenBoeschungLoeschenBG.Caption = "";
            this.iFunktionenBoeschungLoeschenBG.Enabled = false;
            this.iFunktionenBoeschungLoeschenBG.Id = 22;
            this.iFunktionenBoeschungLoeschenBG.Name = "iFunktionenBoeschungLoeschenBG";
            this.iFunktionenBoeschungLoeschenBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem6.Text = "";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.iFunktionenBoeschungLoeschenBG.SuperTip = superToolTip6;
            this.iFunktionenBoeschungLoeschenBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenBoeschungLoeschenBG_ItemClick);
            // 
            // barButtonVorschauBaugrubeBG
            // 
            this.barButtonVorschauBaugrubeBG.Caption = "";
            this.barButtonVorschauBaugrubeBG.Enabled = false;
            this.barButtonVorschauBaugrubeBG.Id = 23;
            this.barButtonVorschauBaugrubeBG.Name = "barButtonVorschauBaugrubeBG";
            this.barButtonVorschauBaugrubeBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem7.Text = "";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonVorschauBaugrubeBG.SuperTip = superToolTip7;
            this.barButtonVorschauBaugrubeBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonVorschauBaugrubeBG_ItemClick);
            // 
            // barButtonItemBaugrubeDGMSpeichernBG
            // 
            this.barButtonItemBaugrubeDGMSpeichernBG.Caption = "";
            this.barButtonItemBaugrubeDGMSpeichernBG.Enabled = false;
            this.barButtonItemBaugrubeDGMSpeichernBG.Id = 24;
            this.barButtonItemBaugrubeDGMSpeichernBG.Name = "barButtonItemBaugrubeDGMSpeichernBG";
            toolTipTitleItem8.Text = "";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonItemBaugrubeDGMSpeichernBG.SuperTip = superToolTip8;
            this.barButtonItemBaugrubeDGMSpeichernBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBaugrubeDGMSpeichernBG_ItemClick);
            // 
            // barButtonVorschauBaugrubeBGkomplett
            // 
            this.barButtonVorschauBaugrubeBGkomplett.Caption = "";
            this.barButtonVorschauBaugrubeBGkomplett.Enabled = false;
            this.barButtonVorschauBaugrubeBGkomplett.Id = 25;
            this.barButtonVorschauBaugrubeBGkomplett.Name = "barButtonVorschauBaugrubeBGkomplett";
            this.barButtonVorschauBaugrubeBGkomplett.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            superToolTip9.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem9.Text = "";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonVorschauBaugrubeBGkomplett.SuperTip = superToolTip9;
            this.barButtonVorschauBaugrubeBGkomplett.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonVorschauBaugrubeBGkomplett_ItemClick);
            // 
            // barButtonItemBGPlus
            // 
            this.barButtonItemBGPlus.Caption = "";
            this.barButtonItemBGPlus.Enabled = false;
            this.barButtonItemBGPlus.Hint = "";
            this.barButtonItemBGPlus.Id = 26;
            this.barButtonItemBGPlus.Name = "barButtonItemBGPlus";
            this.barButtonItemBGPlus.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemBGPlus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBGPlus_ItemClick);
            // 
            // barEditItemBGShiftValue
            // 
            this.barEditItemBGShiftValue.Edit = this.repositoryItemTextEdit1;
            this.barEditItemBGShiftValue.EditValue = "";
            this.barEditItemBGShiftValue.Enabled = false;
            this.barEditItemBGShiftValue.Id = 27;
            this.barEditItemBGShiftValue.Name = "barEditItemBGShiftValue";
            this.barEditItemBGShiftValue.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barButtonItemBGMinus
            // 
            this.barButtonItemBGMinus.Caption = "";
            this.barButtonItemBGMinus.Enabled = false;
            this.barButtonItemBGMinus.Hint = "";
            this.barButtonItemBGMinus.Id = 29;
            this.barButtonItemBGMinus.Name = "barButtonItemBGMinus";
            this.barButtonItemBGMinus.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemBGMinus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBGMinus_ItemClick);
            // 
            // barButtonItemHilfeBG
            // 
            this.barButtonItemHilfeBG.Id = 74;
            this.barButtonItemHilfeBG.Name = "barButtonItemHilfeBG";
            // 
            // iFunktionenPolygonVerschieben
            // 
            this.iFunktionenPolygonVerschieben.Caption = "";
            this.iFunktionenPolygonVerschieben.Enabled = false;
            this.iFunktionenPolygonVerschieben.Id = 31;
            this.iFunktionenPolygonVerschieben.Name = "iFunktionenPolygonVerschieben";
            this.iFunktionenPolygonVerschieben.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem10.Text = "";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.iFunktionenPolygonVerschieben.SuperTip = superToolTip10;
            this.iFunktionenPolygonVerschieben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenPolygonVerschieben_ItemClick);
            // 
            // iFunktionenPolygonEditieren
            // 
            this.iFunktionenPolygonEditieren.Caption = "";
            this.iFunktionenPolygonEditieren.Enabled = false;
            this.iFunktionenPolygonEditieren.Id = 32;
            this.iFunktionenPolygonEditieren.Name = "iFunktionenPolygonEditieren";
            this.iFunktionenPolygonEditieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem11.Text = "";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.iFunktionenPolygonEditieren.SuperTip = superToolTip11;
            this.iFunktionenPolygonEditieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenPolygonEditieren_ItemClick);
            // 
            // iFunktionenPolygonEditierenBeenden
            // 
            this.iFunktionenPolygonEditierenBeenden.Caption = "";
            this.iFunktionenPolygonEditierenBeenden.Enabled = false;
            this.iFunktionenPolygonEditierenBeenden.Id = 33;
            this.iFunktionenPolygonEditierenBeenden.Name = "iFunktionenPolygonEditierenBeenden";
            this.iFunktionenPolygonEditierenBeenden.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem12.Text = "";
            superToolTip12.Items.Add(toolTipTitleItem12);
            this.iFunktionenPolygonEditierenBeenden.SuperTip = superToolTip12;
            this.iFunktionenPolygonEditierenBeenden.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_ADD_PITHORIZON_ONLY
            // 
            this.barButtonItem_ADD_PITHORIZON_ONLY.Caption = "";
            this.barButtonItem_ADD_PITHORIZON_ONLY.Id = 34;
            this.barButtonItem_ADD_PITHORIZON_ONLY.Name = "barButtonItem_ADD_PITHORIZON_ONLY";
            this.barButtonItem_ADD_PITHORIZON_ONLY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ADD_PITHORIZON_ONLY_ItemClick);
            // 
            // barButtonItem_CALCULATE_VOLUME
            // 
            this.barButtonItem_CALCULATE_VOLUME.Caption = "";
            this.barButtonItem_CALCULATE_VOLUME.Enabled = false;
            this.barButtonItem_CALCULATE_VOLUME.Id = 35;
            this.barButtonItem_CALCULATE_VOLUME.Name = "barButtonItem_CALCULATE_VOLUME";
            toolTipTitleItem13.Text = "";
            superToolTip13.Items.Add(toolTipTitleItem13);
            this.barButtonItem_CALCULATE_VOLUME.SuperTip = superToolTip13;
            this.barButtonItem_CALCULATE_VOLUME.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CALCULATE_VOLUME_ItemClick);
            // 
            // barButtonItemBaugrubeDGMSpeichernKOMPLETT
            // 
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT.Caption = "";
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT.Enabled = false;
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT.Id = 38;
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT.Name = "barButtonItemBaugrubeDGMSpeichernKOMPLETT";
            toolTipTitleItem14.Text = "";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem12);
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT.SuperTip = superToolTip14;
            this.barButtonItemBaugrubeDGMSpeichernKOMPLETT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBaugrubeDGMSpeichernKOMPLETT_ItemClick);
            // 
            // butImpotCPI
            // 
            this.butImpotCPI.Caption = "";
            this.butImpotCPI.Id = 61;
            this.butImpotCPI.Name = "butImpotCPI";
            this.butImpotCPI.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem13.Text = "";
            superToolTip15.Items.Add(toolTipItem13);
            this.butImpotCPI.SuperTip = superToolTip15;
            this.butImpotCPI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butCreateByCPI_ItemClick);
            // 
            // iFunktionenInneresPolygonAnlegen
            // 
            this.iFunktionenInneresPolygonAnlegen.Caption = "";
            this.iFunktionenInneresPolygonAnlegen.Enabled = false;
            this.iFunktionenInneresPolygonAnlegen.Id = 65;
            this.iFunktionenInneresPolygonAnlegen.Name = "iFunktionenInneresPolygonAnlegen";
            this.iFunktionenInneresPolygonAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem14.Text = "";
            toolTipTitleItem15.Text = "";
            superToolTip16.Items.Add(toolTipItem14);
            superToolTip16.Items.Add(toolTipTitleItem15);
            this.iFunktionenInneresPolygonAnlegen.SuperTip = superToolTip16;
            this.iFunktionenInneresPolygonAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenInneresPolygonAnlegen_ItemClick);
            // 
            // butByVolumes
            // 
            this.butByVolumes.Caption = "";
            this.butByVolumes.Id = 75;
            this.butByVolumes.Name = "butByVolumes";
            this.butByVolumes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem16.Text = "";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "";
            superToolTip17.Items.Add(toolTipTitleItem16);
            superToolTip17.Items.Add(toolTipItem15);
            this.butByVolumes.SuperTip = superToolTip17;
            this.butByVolumes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butByVolumes_ItemClick);
            // 
            // barButtonItemSelectPolygon
            // 
            this.barButtonItemSelectPolygon.Caption = "";
            this.barButtonItemSelectPolygon.Id = 80;
            this.barButtonItemSelectPolygon.Name = "barButtonItemSelectPolygon";
            this.barButtonItemSelectPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectPolygon_ItemClick);
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "";
            this.barButtonItemSelectAll.Id = 81;
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemSelectNothing
            // 
            this.barButtonItemSelectNothing.Caption = "";
            this.barButtonItemSelectNothing.Id = 82;
            this.barButtonItemSelectNothing.Name = "barButtonItemSelectNothing";
            this.barButtonItemSelectNothing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectNothing_ItemClick);
            // 
            // iBaugrubeAnUrgelaendeVerschneiden
            // 
            this.iBaugrubeAnUrgelaendeVerschneiden.Caption = "";
            this.iBaugrubeAnUrgelaendeVerschneiden.Id = 83;
            this.iBaugrubeAnUrgelaendeVerschneiden.Name = "iBaugrubeAnUrgelaendeVerschneiden";
            this.iBaugrubeAnUrgelaendeVerschneiden.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iBaugrubeAnUrgelaendeVerschneiden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBaugrubeAnUrgelaendeVerschneiden_ItemClick);
            // 
            // barButtonVorschauBaugrubeEINZELBG
            // 
            this.barButtonVorschauBaugrubeEINZELBG.Caption = "";
            this.barButtonVorschauBaugrubeEINZELBG.Id = 84;
            this.barButtonVorschauBaugrubeEINZELBG.Name = "barButtonVorschauBaugrubeEINZELBG";
            this.barButtonVorschauBaugrubeEINZELBG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonVorschauBaugrubeEINZELBG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonVorschauBaugrubeEINZELBG_ItemClick);
            // 
            // BGribbonPageStart
            // 
            this.BGribbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupBaugruben,
            this.GroupPreView,
            this.ribbonPageGroupAchsenFunktionen,
            this.ribbonPageGroupSelection,
            this.ribbonPageGroupPolygone,
            this.ribbonPageGroupBoeschung,
            this.ribbonPageGroupView});
            this.BGribbonPageStart.Name = "BGribbonPageStart";
            this.BGribbonPageStart.Text = "";
            // 
            // ribbonPageGroupBaugruben
            // 
            this.ribbonPageGroupBaugruben.ItemLinks.Add(this.iBaugrubeAnlegenBG);
            this.ribbonPageGroupBaugruben.ItemLinks.Add(this.iBaugrubenLöschenBG);
            this.ribbonPageGroupBaugruben.ItemLinks.Add(this.butByVolumes);
            this.ribbonPageGroupBaugruben.ItemLinks.Add(this.iBaugrubeAnUrgelaendeVerschneiden);
            this.ribbonPageGroupBaugruben.Name = "ribbonPageGroupBaugruben";
            this.ribbonPageGroupBaugruben.Text = "";
            // 
            // GroupPreView
            // 
            this.GroupPreView.ItemLinks.Add(this.barButtonVorschauBaugrubeBG);
            this.GroupPreView.ItemLinks.Add(this.barButtonVorschauBaugrubeBGkomplett);
            this.GroupPreView.ItemLinks.Add(this.barButtonVorschauBaugrubeEINZELBG);
            this.GroupPreView.Name = "GroupPreView";
            this.GroupPreView.Text = "";
            // 
            // ribbonPageGroupAchsenFunktionen
            // 
            this.ribbonPageGroupAchsenFunktionen.ItemLinks.Add(this.barButtonItemBaugrubeDGMSpeichernBG, true);
            this.ribbonPageGroupAchsenFunktionen.ItemLinks.Add(this.barButtonItemBaugrubeDGMSpeichernKOMPLETT);
            this.ribbonPageGroupAchsenFunktionen.ItemLinks.Add(this.barButtonItem_CALCULATE_VOLUME);
            this.ribbonPageGroupAchsenFunktionen.Name = "ribbonPageGroupAchsenFunktionen";
            this.ribbonPageGroupAchsenFunktionen.Text = "";
            // 
            // ribbonPageGroupSelection
            // 
            this.ribbonPageGroupSelection.ItemLinks.Add(this.barButtonItemSelectPolygon);
            this.ribbonPageGroupSelection.ItemLinks.Add(this.barButtonItemSelectAll);
            this.ribbonPageGroupSelection.ItemLinks.Add(this.barButtonItemSelectNothing);
            this.ribbonPageGroupSelection.Name = "ribbonPageGroupSelection";
            this.ribbonPageGroupSelection.Text = "";
            // 
            // ribbonPageGroupPolygone
            // 
            this.ribbonPageGroupPolygone.ItemLinks.Add(this.iFunktionenPolygonAnlegenBG);
            this.ribbonPageGroupPolygone.ItemLinks.Add(this.iFunktionenInneresPolygonAnlegen);
            this.ribbonPageGroupPolygone.ItemLinks.Add(this.iFunktionenPolygonEditieren);
            this.ribbonPageGroupPolygone.ItemLinks.Add(this.iFunktionenPolygonEditierenBeenden);
            this.ribbonPageGroupPolygone.ItemLinks.Add(this.iFunktionenPolygonVerschieben);
            this.ribbonPageGroupPolygone.ItemLinks.Add(this.iFunktionenPolygonLöschenBG);
            this.ribbonPageGroupPolygone.Name = "ribbonPageGroupPolygone";
            this.ribbonPageGroupPolygone.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupPolygone.Text = "";
            // 
            // ribbonPageGroupBoeschung
            // 
            this.ribbonPageGroupBoeschung.ItemLinks.Add(this.iFunktionenBoeschungAnlegenBG);
            this.ribbonPageGroupBoeschung.ItemLinks.Add(this.iFunktionenBoeschungLoeschenBG);
            this.ribbonPageGroupBoeschung.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroupBoeschung.Name = "ribbonPageGroupBoeschung";
            this.ribbonPageGroupBoeschung.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            toolTipTitleItem17.Text = "";
            superToolTip18.Items.Add(toolTipTitleItem17);
            this.ribbonPageGroupBoeschung.SuperTip = superToolTip18;
            this.ribbonPageGroupBoeschung.Text = "";
            // 
            // ribbonPageGroupView
            // 
            this.ribbonPageGroupView.ItemLinks.Add(this.barButtonItemBGPlus);
            this.ribbonPageGroupView.ItemLinks.Add(this.barEditItemBGShiftValue);
            this.ribbonPageGroupView.ItemLinks.Add(this.barButtonItemBGMinus);
            this.ribbonPageGroupView.Name = "ribbonPageGroupView";
            toolTipTitleItem18.Text = "";
            superToolTip19.Items.Add(toolTipTitleItem18);
            this.ribbonPageGroupView.SuperTip = superToolTip19;
            this.ribbonPageGroupView.Text = "";
            this.ribbonPageGroupView.Visible = false;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "";
            this.barButtonItem1.Enabled = false;
            this.barButtonItem1.Id = 22;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem19.Text = "";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "";
            superToolTip20.Items.Add(toolTipTitleItem19);
            superToolTip20.Items.Add(toolTipItem16);
            this.barButtonItem1.SuperTip = superToolTip20;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "";
            this.barButtonItem2.Id = 85;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // xRibbonEasyBG_Baugrube
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1706, 198);
            this.Controls.Add(this.ribbonControl);
            this.Name = "xRibbonEasyBG_Baugrube";
            this.Text = "xRibbonEasyBG_Baugrube";
            this.Load += new System.EventHandler(this.xRibbonEasyBG_Baugrube_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Public, unlike the items below, so code outside this form can reach the ribbon control.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem iBaugrubeAnlegenBG;
        private DevExpress.XtraBars.BarButtonItem iBaugrubenLöschenBG;
        private DevExpress.XtraBars.BarButtonItem iFunktionenAchsschnittAM;
        private DevExpress.XtraBars.BarButtonItem iFunktionenPolygonAnlegenBG;
        private DevExpress.XtraBars.BarButtonItem iFunktionenPolygonLöschenBG;
        private DevExpress.XtraBars.BarButtonItem iFunktionenBoeschungAnlegenBG;
        private DevExpress.XtraBars.BarButtonItem iFunktionenBoeschungLoeschenBG;
        private DevExpress.XtraBars.Ribbon.RibbonPage BGribbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBaugruben;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAchsenFunktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPolygone;
        private DevExpress.XtraBars.BarButtonItem barButtonVorschauBaugrubeBG;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBaugrubeDGMSpeichernBG;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBoeschung;
        private DevExpress.XtraBars.BarButtonItem barButtonVorschauBaugrubeBGkomplett;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBGPlus;
        /// <summary>
        /// Text field whose value the plus and minus handlers parse as the height offset. It starts
        /// as an empty string, which those handlers ignore.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemBGShiftValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBGMinus;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupView;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHilfeBG;
        private DevExpress.XtraBars.BarButtonItem iFunktionenPolygonVerschieben;
        private DevExpress.XtraBars.BarButtonItem iFunktionenPolygonEditieren;
        /// <summary>
        /// Enabled and disabled by the PolygonEdit state, but its visibility is set to Never in
        /// InitializeComponent.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iFunktionenPolygonEditierenBeenden;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ADD_PITHORIZON_ONLY;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CALCULATE_VOLUME;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBaugrubeDGMSpeichernKOMPLETT;
        private DevExpress.XtraBars.BarButtonItem butImpotCPI;
        private DevExpress.XtraBars.BarButtonItem iFunktionenInneresPolygonAnlegen;
        private DevExpress.XtraBars.BarButtonItem butByVolumes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup GroupPreView;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectPolygon;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSelection;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectNothing;
        private DevExpress.XtraBars.BarButtonItem iBaugrubeAnUrgelaendeVerschneiden;
        private DevExpress.XtraBars.BarButtonItem barButtonVorschauBaugrubeEINZELBG;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    }
}
