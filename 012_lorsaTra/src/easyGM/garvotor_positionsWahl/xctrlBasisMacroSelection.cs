/*
 * Lets the user choose a profile macro from a list, preview it in the embedded 2D graphic control
 * and pick one of its points as the insert point. SetData reads the macro and settings of a
 * volume-construction line, keeping the originals apart from the objects returned by
 * GetWorkCopyOf, or resets everything for any other object. LoadData then rebuilds the list as a
 * placeholder, the in-use macros and the unused macros, marks the entry whose GUID matches the
 * original, shows the insert point and draws the selection. Picking a list entry redraws the
 * preview, fires the shared change notification and, when no insert point is set yet, starts an
 * interactive point pick. SetData must run before LoadData for the current macro to be
 * preselected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using calvaTec.DataStructures;
using garvotor_Imagemanagement;
using zendeRa;
using dalbetia;
using lorlaZa;
using static zendaZa.torvaRel.VolumeObjectMakroStationContainer;
using DevExpress.XtraEditors;
using ixderen.Koerper3DFunctions;
using System.Data;
using System.Linq;

namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    public partial class xctrlBasisMacroSelection : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created lazily by CheckGraphicConnection from localGraphicControl2D; every drawing,
        /// redraw and pick goes through it.
        /// </summary>
        private lorlaZa.graphicDataSourceModule _moduleGraphic;
        /// <summary>
        /// The open point-pick session; pickInsertPoint closes any previous one before creating a
        /// new one and sets this back to null when it finishes.
        /// </summary>
        private lorlaZa.graphicInteractiveContext _interactiveContext;
        /// <summary>
        /// Static, so every instance shares one notification; fired after a list selection has
        /// drawn a new macro.
        /// </summary>
        static public dalbetia.NotificationResource _MacroChangedEvent = dalbetia.NotificationManager._Instance.CreateAnonymousResource();
        /// <summary>
        /// Null when the placeholder or nothing is selected; otherwise the object from SetData or
        /// the macro of the chosen list entry.
        /// </summary>
        public zendeRa.garvotorProfileMacro SelectedMacro;
        /// <summary>
        /// Its PointOfInsert holds the name of the chosen macro point; SetData replaces the whole
        /// object.
        /// </summary>
        public zendaZa.torvaRel.VolumeObjectMakroStationContainer.macroUserSetting SelectedMacroSetting = new macroUserSetting();
        /// <summary>
        /// Static, so unticking the checkbox in the tip flyout suppresses the tip for every later
        /// instance as well.
        /// </summary>
        private static bool _showAgainInsertPointTip = true;



        /// <summary>
        /// The macro of the edited line; SetCurrentSelection matches list entries against its GUID
        /// and SetMacroSettings resolves the point name on it, so both do nothing useful while it
        /// is null.
        /// </summary>
        private garvotorProfileMacro _originalEditProfileMacro;
        private zendaZa.torvaRel.VolumeObjectMakroStationContainer.macroUserSetting _originalEditMacroSetting;

        LocalListBoxElement _emptyItem = new LocalListBoxElement(new zendeRa.garvotorProfileMacro());

        #region private Methodes

        /// <summary>
        /// Safe to call repeatedly; every path that touches _moduleGraphic calls it first so the
        /// module exists before use.
        /// </summary>
        private void CheckGraphicConnection()
        {
            if (_moduleGraphic == null) _moduleGraphic = localGraphicControl2D.InitLocalGraphicModule();
        }

        /// <summary>
        /// The selection handler is detached so that filling and preselecting the list during setup
        /// neither redraws nor starts a point pick; the Load handler attaches it again.
        /// </summary>
        public xctrlBasisMacroSelection()
        {
            InitializeComponent();

            setIcons();

            listBoxControl_Macro.SelectedIndexChanged -= listBoxControl_Macro_SelectedIndexChanged;
        }

        /// <summary>
        /// extraSpace decides whether the spacer next to the insert-point row stays in the layout.
        /// </summary>
        public xctrlBasisMacroSelection(bool extraSpace) : this()
        {
            SetBottomEmptySpaceVisibility(extraSpace);
        }

        /// <summary>
        /// Skipped in the designer because the graphic module cannot be created there.
        /// </summary>
        private void xctrlBasisMacroSelection_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            CheckGraphicConnection();

            SelectedMacro?.drawGrafic(_moduleGraphic.GL, 0.01, 0.01, true, false, false);

            _moduleGraphic.RedrawNew();
            _moduleGraphic.ZoomAll();

            //Aktivieren!
            listBoxControl_Macro.SelectedIndexChanged -= listBoxControl_Macro_SelectedIndexChanged;
            // Removing before adding keeps exactly one subscription, even when SetCurrentSelection
            // has already reattached the handler.
            listBoxControl_Macro.SelectedIndexChanged += listBoxControl_Macro_SelectedIndexChanged;
        }

        /// <summary>
        /// A failed image lookup is swallowed and the button simply stays without an icon.
        /// </summary>
        private void setIcons()
        {
            try
            {
                this.simpleButton_PickInsertPoint.Image = Management._Instance.GetImage("Einfuegepunkt", true, 24, 24);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order matters: the placeholder must be added first so it sits at index 0, which the
        /// selection handler treats as no macro; the settings are read only after the selection is
        /// set.
        /// </summary>
        public void LoadData()
        {
            listBoxControl_Macro.Items.Clear();

            // Repl. Von diesem ITEM aus wird der Platzhalter erstellt.
            var emptyMacro = new zendeRa.garvotorProfileMacro { _Name = "n.v." };
            // The placeholder macro is named "n.v.", so its entry text has no file-name suffix.
            _emptyItem = new LocalListBoxElement(emptyMacro);
            int empty = listBoxControl_Macro.Items.Add(_emptyItem);

            SetCurrentSelection();
            SetMacroSettings();

            CheckGraphicConnection();
            SelectedMacro?.drawGrafic(_moduleGraphic.GL, 0.01, 0.01, true, false, false);

            // Exceptions from redraw or zoom are swallowed so loading the list still succeeds.
            try
            {
                _moduleGraphic.RedrawNew();
                _moduleGraphic.ZoomAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ends a running graphic function, such as a point pick, before the parent window goes
        /// away.
        /// </summary>
        public void ParentFormClosing()
        {
            //Wichtig ist, dass beim Beenden des Fensters die Aktionen beendet werden, z.B. zum
            //Punkte wählen.
            CancelInteraction();
        }

        /// <summary>
        /// A loaded macro counts as in use when its file name without extension equals that of any
        /// loaded macro whose GUID is in use. Example: "dir1/A.mac" in use and "dir2/A.mac" not,
        /// both are named "A", so both go to the in-use group.
        /// </summary>
        private void SetCurrentSelection()
        {
            var macroGatherer = new ToolMacroGatherer();
            var loadedMacroGuids = macroGatherer.GetLoadedStandardPathMacros();
            var macroGuids = macroGatherer.GetAllInUseMacroGuids().ToHashSet();
            var loadedinUseGuids = loadedMacroGuids.Where(l => macroGuids.Contains(l.Macro.GetID().GetGUID()));
            var macroNames = loadedinUseGuids.Select(l => System.IO.Path.GetFileNameWithoutExtension(l.FileName)).ToHashSet();

            // Cleared so a repeated LoadData does not duplicate entries; DrawItem depends on these
            // lists for its colouring.
            _inUseFiles.Clear();
            _unUsedFiles.Clear();

            foreach (var gg in loadedMacroGuids)
            {
                if (macroNames.Contains(System.IO.Path.GetFileNameWithoutExtension(gg.FileName)))
                {
                    _inUseFiles.Add(new LocalListBoxElement(gg.Macro));
                }
                else
                {
                    _unUsedFiles.Add(new LocalListBoxElement(gg.Macro));
                }
            }

            //Jetzt zunächst die auf allen Seiten liegenden Dateien einlesen. 
            listBoxControl_Macro.Items.AddRange(_inUseFiles.ToArray());
            // Placeholder first, then in-use entries, then unused ones, which fixes the indices
            // used by the selection handler.
            listBoxControl_Macro.Items.AddRange(_unUsedFiles.ToArray());

            //check if opened macro is in list
            //if positive, select it
            foreach (LocalListBoxElement mylistElement in _inUseFiles.Concat(_unUsedFiles))
            {
                // Without an original macro no entry is marked active or selected. The handler is
                // detached around the SelectedItem assignment so this programmatic selection does
                // not redraw or start a point pick; with several matching GUIDs the last match
                // stays selected.
                if (_originalEditProfileMacro != null)
                {
                    Guid orignalGuid = _originalEditProfileMacro.GetID().GetGUID();
                    if (orignalGuid.CompareTo(mylistElement.Macro.GetID().GetGUID()) == 0)
                    {
                        listBoxControl_Macro.SelectedIndexChanged -= listBoxControl_Macro_SelectedIndexChanged;
                        listBoxControl_Macro.SelectedItem = mylistElement;
                        mylistElement.SetActivState(true);
                        SelectedMacro = mylistElement.Macro;
                        listBoxControl_Macro.SelectedIndexChanged += listBoxControl_Macro_SelectedIndexChanged;
                    }
                    else
                    {
                        mylistElement.SetActivState(false);
                    }
                }
            }
        }

        /// <summary>
        /// Guarantees a non-null setting object and shows the stored insert point by looking its
        /// name up on the original macro.
        /// </summary>
        private void SetMacroSettings()
        {
            if (SelectedMacroSetting == null)
            {
                SelectedMacroSetting = new macroUserSetting();
            }

            macroUserSetting workSettings = SelectedMacroSetting;

            // A null original macro or an unknown point name leads to the "n.v." text.
            macroPoint? actualInsertPoint = _originalEditProfileMacro?.GetPointByName(workSettings.PointOfInsert);
            if(actualInsertPoint != null)
            {
                txt_InsertPoint.Text = getInsertPointDisplayname(actualInsertPoint);
            }
            else
            {
                ClearInsertPointText();
            }
        }

        /// <summary>
        /// Example: a point named "P1" is shown as "Einfügepunkt: P1".
        /// </summary>
        private string getInsertPointDisplayname(macroPoint? point)
        {
            return insertPointLabel + point._PointName;
        }

        private string insertPointLabel
        {
            get
            {
                return "Einfügepunkt: ";
            }
        }

        /// <summary>
        /// Does nothing before the graphic module has been created.
        /// </summary>
        public void CancelInteraction()
        {
            if (_moduleGraphic == null) return;
            _moduleGraphic.CancelCurrentFunction();
        }

        /// <summary>
        /// Restricts selection to macro points and waits for user input; the first selected point
        /// updates the label and is returned. Cancelling, a failed cast or any exception (including
        /// a missing graphic module) yields null. The caller must store the returned name itself.
        /// </summary>
        public zendeRa.macroPoint? pickInsertPoint()
        {
            try
            {
                if (_interactiveContext != null)
                    _interactiveContext.CloseContext();

                _interactiveContext = _moduleGraphic.CreateInteractiveContext();

                _interactiveContext.InitSelection();

                _interactiveContext.AddSelectionByType(typeof(zendeRa.macroPoint));

                // Each pass either returns or breaks, so at most one selection is handled.
                while (_interactiveContext.SelectObject() == lorlaZa.InputKind.InputSelect)
                {
                    try
                    {
                        zendeRa.macroPoint selectedPoint = (zendeRa.macroPoint)_interactiveContext.SelectedObject;

                        txt_InsertPoint.Text = getInsertPointDisplayname(selectedPoint);

                        _interactiveContext.CloseContext();
                        _interactiveContext = null;

                        return selectedPoint;
                    }
                    catch
                    {
                        // A selected object that is not a macroPoint clears the prompt and label
                        // and ends the pick.
                        _interactiveContext.ClearText();
                        ClearInsertPointText();
                        break;
                    }
                }
                _interactiveContext.CloseContext();
                _interactiveContext = null;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Closes the open pick session but keeps the reference; pickInsertPoint closes it again
        /// before starting a new one.
        /// </summary>
        public void CloseCurrentContexts()
        {
            if (_interactiveContext != null)
            {
                _interactiveContext.CloseContext();
            }
        }

        private void ClearInsertPointText()
        {
            txt_InsertPoint.Text = insertPointLabel + "n.v.";
        }

        /// <summary>
        /// Cancels any running pick, clears every active mark, then either empties the preview
        /// (placeholder at index 0 or no selection at -1) or draws the chosen macro in dark blue.
        /// Any exception ends the handler silently.
        /// </summary>
        private void listBoxControl_Macro_SelectedIndexChanged(object sender, EventArgs e)
        {
            CancelInteraction();            

            //Listbox zuerst auf "nicht mehr aktiv" setzen
            foreach (LocalListBoxElement mylistElement in listBoxControl_Macro.Items)
            {
                mylistElement.SetActivState(false);
            }            

            if (listBoxControl_Macro.SelectedIndex == 0 || listBoxControl_Macro.SelectedIndex == -1)
            {
                SelectedMacro = null;

                CheckGraphicConnection();
                _moduleGraphic.GL.Clear();
                _moduleGraphic.RedrawNew();
            }
            else
            {
                try
                {
                    CheckGraphicConnection();
                    _moduleGraphic.GL.Clear();
                    _moduleGraphic.GL.AddColorDef(Color.DarkBlue);
                    LocalListBoxElement? mymlistElement = (LocalListBoxElement)listBoxControl_Macro.Items[listBoxControl_Macro.SelectedIndex];
                    if (mymlistElement != null)
                    {
                        mymlistElement.SetActivState(true);

                        SelectedMacro = mymlistElement.Macro;

                        SelectedMacro.drawGrafic(_moduleGraphic.GL, 0.01, 0.01, true, false, false);
                        _moduleGraphic.RedrawNew();
                        _moduleGraphic.ZoomAll();
                        _MacroChangedEvent.FireResourceChangedEvent();
                    }

                    // A point already set, for example one restored by SetData, skips picking;
                    // otherwise the tip is shown unless disabled and the user must pick right
                    // away.
                    if (string.IsNullOrEmpty(SelectedMacroSetting?.PointOfInsert))
                    {
                        if (_showAgainInsertPointTip)
                        {
                            flyoutPanel_Graphic.ShowPopup();
                        }

                        ClearInsertPointText();

                        macroPoint? myPoint = pickInsertPoint();

                        // A cancelled pick leaves PointOfInsert unchanged, so the label shows
                        // "n.v.".
                        if ((SelectedMacroSetting != null) && (myPoint != null))
                            SelectedMacroSetting.PointOfInsert = myPoint?._PointName;
                    }
                }
                catch
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Always keeps the spacer item in the layout and Never removes it.
        /// </summary>
        private void SetBottomEmptySpaceVisibility(bool extraSpace)
        {
            if (extraSpace)
            {
                this.emptySpaceItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.emptySpaceItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

        }


        /// <summary>
        /// Rebuilt by SetCurrentSelection; DrawItem checks which list holds an entry to choose its
        /// style, and the placeholder is in neither.
        /// </summary>
        private List<LocalListBoxElement> _inUseFiles = new List<LocalListBoxElement> ();
        private List<LocalListBoxElement> _unUsedFiles = new List<LocalListBoxElement> ();

        /// <summary>
        /// Only a line carrying a volume construction supplies a macro and settings; any other
        /// object, or null, clears the current and original selection.
        /// </summary>
        public void SetData(calvaTec.DataStructures.gmObjectBase gmobj)
        {
            void resetSelection()
            {
                SelectedMacro = null;
                SelectedMacroSetting = new macroUserSetting();

                _originalEditProfileMacro = null;

                _originalEditMacroSetting = null;
            }

            gmObjectLine? line;

            line = gmobj as gmObjectLine;
            if (line != null)
            {
                if (line.IsVolumeConstruction())
                {
                    //get first macro and settings
                    object macro = null;
                    System.Guid macroGuid = default;
                    // SelectedMacro and the original are assigned only when a first macro is
                    // found; the original is kept for GUID matching in SetCurrentSelection.
                    if (line.InternalVolumeConstruction.GetFirstMacro(out macro, out macroGuid))
                    {
                        // orginal macro
                        _originalEditProfileMacro = (garvotorProfileMacro) macro;
                        // new working copy
                        SelectedMacro = ToolVolumeObjectOutOfMakroCreate.GetWorkCopyOf(_originalEditProfileMacro);
                    }

                    object? settings = null;
                    // Likewise, the settings are replaced only when the line has first macro
                    // settings.
                    if (line.InternalVolumeConstruction.GetFirstMacroSettings(out settings))
                    {
                        // orginal
                        _originalEditMacroSetting = (macroUserSetting)settings;
                        // new working copy
                        SelectedMacroSetting = ToolVolumeObjectOutOfMakroCreate.GetWorkCopyOf(_originalEditMacroSetting);
                    }

                }
                else
                {
                    resetSelection();
                }
            }
            else
            {
                resetSelection();
            }

        }

        /// <summary>
        /// Wraps a macro for the list box; the list shows the ToString text, which changes with the
        /// active mark.
        /// </summary>
        class LocalListBoxElement
        {
            private bool _currentActiv = false;
            private zendeRa.garvotorProfileMacro _internalMacro = new zendeRa.garvotorProfileMacro();
            public LocalListBoxElement(zendeRa.garvotorProfileMacro macro)
            {
                _internalMacro = macro;
            }
            public zendeRa.garvotorProfileMacro Macro
            {
                get { return _internalMacro; }
            }

            public string MacroFileName
            {
                get { return Macro.GetSaveFileName(); }
            }

            public string MacroName
            {
                get { return ToString(); }
            }

            internal void SetActivState(bool activ)
            {
                _currentActiv = activ;
            }

            /// <summary>
            /// Example: display name "Profil" with save file name "prof1" gives "Profil [prof1]",
            /// and "Profil [prof1] -&gt; aktiv" when marked active. Equal names, or the placeholder
            /// "n.v.", get no bracketed suffix.
            /// </summary>
            public override string ToString()
            {
                StringBuilder b = new StringBuilder();
                b.Append(_internalMacro?.GetDisplayName() ?? "n.v.");

                string macroFileName = _internalMacro?.GetSaveFileName() ?? string.Empty;
                string nameOfMacro = b.ToString();
                if (nameOfMacro.CompareTo(macroFileName) != 0 && nameOfMacro != "n.v.")
                    b.Append($" [{macroFileName}]");

                if (_currentActiv)
                    b.Append(" -> aktiv");

                return b.ToString();
            }
        }



        #region Events

        private void flyoutPanel_Graphic_ButtonClick(object sender, DevExpress.Utils.FlyoutPanelButtonClickEventArgs e)
        {
            flyoutPanel_Graphic.HidePopup();
        }

        private void but_Okay_Click(object sender, EventArgs e)
        {
            flyoutPanel_Graphic.HidePopup();
        }

        /// <summary>
        /// The OK button text is localized when the flyout loads.
        /// </summary>
        private void flyoutPanel_Graphic_Load(object sender, EventArgs e)
        {
            garvotorLocalizer dd = new garvotorLocalizer();
            but_Okay.Text = dd.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxOkButtonText);
        }

        /// <summary>
        /// A cancelled pick returns null and keeps the previously stored insert point.
        /// </summary>
        private void simpleButton_PickInsertPoint_Click(object sender, EventArgs e)
        {
            macroPoint? myPoint = pickInsertPoint();

            if (SelectedMacroSetting != null)
            {
                if (myPoint != null)
                {
                    SelectedMacroSetting.PointOfInsert = myPoint._PointName;
                }
            }
        }

        /// <summary>
        /// While visible, leaving the control is blocked and the tip is shown when the selected
        /// macro has points but PointOfInsert is the empty string; a null value does not block.
        /// </summary>
        private void xctrlBasisMacroSelection_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Visible)
            {
                if (SelectedMacro != null)
                {
                    if (SelectedMacro._MacroPoints.Count > 0)
                    {
                        if (SelectedMacroSetting?.PointOfInsert == String.Empty)
                        {
                            flyoutPanel_Graphic.ShowPopup();
                            e.Cancel = true;
                        }
                    }
                }
            }

            // A hidden control ends any running pick.
            if (Visible == false)
            {
                CancelInteraction();
            }
        }

        /// <summary>
        /// Mirrors the checkbox into the static flag read by the selection handler.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                _showAgainInsertPointTip = true;
            }
            else
            {
                _showAgainInsertPointTip = false;
            }
        }

        /// <summary>
        /// Entries outside both lists, such as the placeholder, fall back to the default drawing.
        /// </summary>
        private void listBoxControl_Macro_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            if (!(e.Item is LocalListBoxElement)) return;

            LocalListBoxElement drawItem = (LocalListBoxElement)e.Item;

            if (_inUseFiles.Contains(drawItem))
            {
                this.DrawInUseFile(sender, e, drawItem);
            }
            else if (_unUsedFiles.Contains(drawItem))
            {
                this.DrawUnUsedFile(sender, e, drawItem);
            }
        }

        /// <summary>
        /// Selected entries keep the default look; other in-use entries get a light blue
        /// background, with the text shifted 3 pixels to the right.
        /// </summary>
        private void DrawInUseFile(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e, LocalListBoxElement drawItem)
        {
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.DefaultDraw();
                e.Handled = true;
                return;
            }

            Brush brush = Brushes.LightBlue;
            string text = (sender as ListBoxControl).GetItemText(e.Index);

            e.Cache.FillRectangle(brush, e.Bounds);

            Rectangle rectangle = new Rectangle(e.Bounds.Location, e.Bounds.Size);
            rectangle.Offset(3, 0);

            e.Cache.DrawString(text, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rectangle, e.Appearance.GetStringFormat());

            e.Handled = true;
        }

        /// <summary>
        /// Leaving Handled false lets the list box draw unused entries in its default style.
        /// </summary>
        private void DrawUnUsedFile(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e, LocalListBoxElement drawItem)
        {
            e.Handled = false;
        }
        #endregion Events
        #endregion

    }
}
