/*
 * A user control that lists the cross-profile's macros, pavements and pavement layers in a tree,
 * with a property grid for the focused entry and a toolbar of create, load, save and delete
 * commands. setDataSource rebuilds the whole tree from the dynamicCrossProfile singleton, wrapping
 * each model object in a DisplayData object that is kept in the node's Tag. Focusing a node shows
 * that wrapper in the grid, makes the matching pavement and layer active in the profile, remembers
 * the focused macro in _ProfileMacro and initialName, and sets the toolbar state through
 * enableToolBar. Grid edits are written back to the active pavement or layer, or to the macro with
 * a rename, and the toolbar handlers change the profile in the same way. In both cases the active
 * station is then redrawn and the tree is built again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using TallaZo;
using WelvaNix;
using garvotor_Imagemanagement;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars;
using static quaveNia.Graphic;

namespace quaveNia
{
    public partial class XctrlMakro : DevExpress.XtraEditors.XtraUserControl
    {
        public XctrlMakro()
        {
            // The toolbar items must exist before setImages and enableToolBar use them, so
            // InitializeComponent comes first.
            InitializeComponent();
            Dock = DockStyle.Fill;
            setImages();
            enableToolBar(0);
            // The configured macro folder is the starting value; the save handler later replaces
            // it.
            macroDirectory = Pfade._Instance._KonfigurationspfadMakros;
        }

        /// <summary>
        /// Every call first resets all buttons to the base state and then enables extra ones for
        /// the focused node kind: 1 is a macro, 2 a pavement, 3 a layer. Any other value, such as 0
        /// for a group node, keeps the base state. Example: indicator 3 enables create layer and
        /// delete layer, and leaves delete pavement disabled.
        /// </summary>
        public void enableToolBar(int indicator)
        {
            barButtonItemCreateMacro.Enabled = true;
            barButtonItemDeleteMacro.Enabled = false;
            barButtonItemSaveMakro.Enabled = false;
            barButtonItemLoadMacrov5.Enabled = true;
            barButtonItemCreateDeckenMacro.Enabled = true;
            barButtonItemDeleteDeckenMacro.Enabled = false;
            barButtonItemCreateLayer.Enabled = false;
            barButtonItemDeleteLayer.Enabled = false;
            barButtonItemCreateBauteilMakro.Enabled = true;

            if (indicator == 1)
            {
                barButtonItemDeleteMacro.Enabled = true;
                barButtonItemSaveMakro.Enabled = true;

            }
            else if (indicator == 2)
            {
                barButtonItemDeleteDeckenMacro.Enabled = true;
                barButtonItemCreateLayer.Enabled = true;
                barButtonItemDeleteLayer.Enabled = false;
            }
            else if (indicator == 3)
            {
                barButtonItemDeleteDeckenMacro.Enabled = false;
                // Create layer stays enabled on a layer node because the new layer goes to the
                // selected pavement, and that selection resolves a layer node to its parent
                // pavement.
                barButtonItemCreateLayer.Enabled = true;
                barButtonItemDeleteLayer.Enabled = true;

            }
        }

        /// <summary>
        /// Returns the wrapper only when the focused node holds a DisplayMacro. The three group
        /// nodes carry no Tag, so focusing one of them gives null.
        /// </summary>
        public DisplayData.DisplayMacro _SelectedMakro
        {
            get
            {
                if (treeListMakros.FocusedNode != null)
                {
                    if (treeListMakros.FocusedNode.Tag != null)
                    {
                        if (treeListMakros.FocusedNode.Tag is DisplayData.DisplayMacro)
                        {
                            return treeListMakros.FocusedNode.Tag as DisplayData.DisplayMacro;
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the pavement for a pavement node and also for a layer node, through the layer's
        /// parent. This means a focused layer makes this property non-null as well.
        /// </summary>
        public DisplayData.DisplayPavement _SelectedDeckenmakro
        {
            get
            {
                if (treeListMakros.FocusedNode != null)
                {
                    if (treeListMakros.FocusedNode.Tag != null)
                    {
                        if (treeListMakros.FocusedNode.Tag is DisplayData.DisplayPavement)
                        {
                            return treeListMakros.FocusedNode.Tag as DisplayData.DisplayPavement;
                        }
                        else if (treeListMakros.FocusedNode.Tag is DisplayData.DisplayPavementLayer)
                        {
                            // Layer nodes are only added under pavement nodes in setDataSource, so
                            // the parent's Tag is the owning pavement.
                            return treeListMakros.FocusedNode.ParentNode.Tag as DisplayData.DisplayPavement;
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Non-null only when a layer node itself is focused.
        /// </summary>
        public DisplayData.DisplayPavementLayer _SelectedDeckenmakroschicht
        {
            get
            {
                if (treeListMakros.FocusedNode != null)
                {
                    if (treeListMakros.FocusedNode.Tag != null)
                    {
                        if (treeListMakros.FocusedNode.Tag is DisplayData.DisplayPavementLayer)
                        {
                            return treeListMakros.FocusedNode.Tag as DisplayData.DisplayPavementLayer;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Root group nodes created by setTreeList. setDataSource appends the child entries under
        /// them.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode deckenMacroNode;
        private DevExpress.XtraTreeList.Nodes.TreeListNode macroNode;
        private DevExpress.XtraTreeList.Nodes.TreeListNode bauteilMacroNode;

        /// <summary>
        /// Clears all nodes and columns and rebuilds a single read-only Name column. It then adds
        /// the three root groups in a fixed order, so Nodes[0] is the pavement group.
        /// </summary>
        private void setTreeList()
        {
            //Columns
            TreeListColumn captionColumn = new TreeListColumn();
            captionColumn.Caption = "Name";
            captionColumn.FieldName = "Name";
            captionColumn.Name = "Column1";
            captionColumn.Visible = true;
            captionColumn.VisibleIndex = 0;
            captionColumn.OptionsColumn.ReadOnly = true;
            treeListMakros.Nodes.Clear();
            treeListMakros.Columns.Clear();
            treeListMakros.Columns.AddRange(new TreeListColumn[] { captionColumn });

            deckenMacroNode = null;
            macroNode = null;
            bauteilMacroNode = null;
            // Group nodes get only a caption and no Tag, which makes the selection properties and
            // the focus handler treat them as neutral.
            deckenMacroNode = treeListMakros.AppendNode(new object[] { "Deckenmakro" }, null);
            macroNode = treeListMakros.AppendNode(new object[] { "Baumakro" }, null);
            bauteilMacroNode = treeListMakros.AppendNode(new object[] { "Bauteilmakro" }, null);
        }

        /// <summary>
        /// The tree is rebuilt from scratch on every call, so every node and DisplayData wrapper
        /// from the previous build is replaced. Callers should not keep references to old wrappers
        /// across a call.
        /// </summary>
        public void setDataSource()
        {
            setTreeList();
            foreach (GARVOTOR_ProfileObject ob in dynamicCrossProfile._Instance._ListConstructionObjects.Values)
            {
                // Only profile macros are listed. Other construction objects in the collection are
                // skipped.
                if (ob is GARVOTOR_ProfileMacro)
                {
                    DisplayData.DisplayMacro macro = new DisplayData.DisplayMacro();
                    macro._Original = (GARVOTOR_ProfileMacro)ob;
                    macro.getPropertysFromOriginalMacro();
                    // The wrapper is both the node's cell value and its Tag. The selection
                    // properties read the Tag.
                    TreeListNode macroTNode = treeListMakros.AppendNode(new object[] { macro }, macroNode);
                    macroTNode.Tag = macro;
                }
            }

            foreach (GARVOTOR_mainPavement pvt in dynamicCrossProfile._Instance._Pavements)
            {
                DisplayData.DisplayPavement pvtDData = new DisplayData.DisplayPavement();
                pvtDData._Original = pvt;
                pvtDData.getPropertysFromOriginalPavement();
                TreeListNode pvtTlNode = treeListMakros.AppendNode(new object[] { pvtDData }, deckenMacroNode);
                pvtTlNode.Tag = pvtDData;
                // Each layer wrapper is added to its pavement wrapper's _Layer list and also shown
                // as a child node, so the grid and the tree see the same objects.
                foreach (GARVOTOR_PavementLayer layer in pvt._LayerList)
                {
                    DisplayData.DisplayPavementLayer layerDData = new DisplayData.DisplayPavementLayer();
                    layerDData._Original = layer;
                    layerDData.getPropertysFromOriginalPavementLayer();
                    pvtDData._Layer.Add(layerDData);
                    TreeListNode layerTNode = pvtTlNode.Nodes.Add(new object[] { layerDData });

                    layerTNode.Tag = layerDData;
                }
            }
            // After setTreeList there are at least the three group nodes. When nothing is focused,
            // the pavement group gets the focus.
            if (treeListMakros.Nodes.Count > 0)
            {
                if (treeListMakros.FocusedNode == null)
                {
                    treeListMakros.FocusedNode = treeListMakros.Nodes[0];
                }
            }
            if (treeListMakros.FocusedNode != null)
            {
                // The handler is called directly so the grid, the toolbar and the profile's active
                // objects match the node focused after the rebuild.
                treeListDeckenmakros_FocusedNodeChanged(treeListMakros, new FocusedNodeChangedEventArgs(null, treeListMakros.FocusedNode));
            }
            // The variables control on the main form is initialized again after every rebuild.
            MainForm._Instance.xctrlVariablen.initializeData();
        }

        /// <summary>
        /// Loads each toolbar icon at 24 by 24 through the image management singleton.
        /// </summary>
        public void setImages()
        {
            barButtonItemCreateMacro.ImageOptions.Image = Management._Instance.GetImage("Makro_erstellen.png", true, 24, 24);
            barButtonItemDeleteMacro.ImageOptions.Image = Management._Instance.GetImage("Makro_löschen.png", true, 24, 24);
            barButtonItemLoadMakro.ImageOptions.Image = Management._Instance.GetImage("SaveFile.png", true, 24, 24);
            barButtonItemSaveMakro.ImageOptions.Image = Management._Instance.GetImage("FolderArrow.png", true, 24, 24);
            barButtonItemLoadMacrov5.ImageOptions.Image = Management._Instance.GetImage("SaveFile.png", true, 24, 24);
            barButtonItemCreateDeckenMacro.ImageOptions.Image = Management._Instance.GetImage("Schichtaufbau_erstellen.png", true, 24, 24);
            barButtonItemDeleteDeckenMacro.ImageOptions.Image = Management._Instance.GetImage("Schichtaufbau_löschen.png", true, 24, 24);
            barButtonItemCreateLayer.ImageOptions.Image = Management._Instance.GetImage("Schicht_erstellen.png", true, 24, 24);
            barButtonItemDeleteLayer.ImageOptions.Image = Management._Instance.GetImage("Schicht_löschen.png", true, 24, 24);
            barButtonItemCreateBauteilMakro.ImageOptions.Image = Management._Instance.GetImage("Bauteilmakro_erstellen.png", true, 24, 24);
        }

        /// <summary>
        /// The macro the save command writes. It is set when a macro node is focused, when a macro
        /// is created and when one is loaded.
        /// </summary>
        GARVOTOR_ProfileMacro _ProfileMacro = null;

        private void treeListDeckenmakros_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // A null node ends the handler, so the grid, the toolbar and the active objects keep
            // their previous state.
            if (e.Node == null)
            {
                return;
            }
            // The grid is emptied first and only then given the focused node's Tag. For a group
            // node the Tag is null, so the grid stays empty.
            propertyGridControl.SelectedObject = null;
            propertyGridControl.SelectedObject = treeListMakros.FocusedNode.Tag;
            if (treeListMakros.FocusedNode.Tag is DisplayData.DisplayPavement)
            {
                enableToolBar(2);
                // The pavement is activated by its display name, so later edits and deletions act
                // on the pavement shown in the tree.
                dynamicCrossProfile._Instance.setActivePavementByName((treeListMakros.FocusedNode.Tag as DisplayData.DisplayPavement)._Name);
            }
            else if (treeListMakros.FocusedNode.Tag is DisplayData.DisplayPavementLayer)
            {
                // The layer's parent pavement is activated first, so the layer name is looked up
                // in the pavement that owns the layer.
                enableToolBar(3);
                dynamicCrossProfile._Instance.setActivePavementByName((treeListMakros.FocusedNode.ParentNode.Tag as DisplayData.DisplayPavement)._Name);
                bool resultatSetsetActivePavementLayerByName = dynamicCrossProfile._Instance._ActivePavement.setActivePavementLayerByName((treeListMakros.FocusedNode.Tag as DisplayData.DisplayPavementLayer)._Name);
                // The model layer of the focused wrapper is kept in currentLayer.
                currentLayer = (treeListMakros.FocusedNode.Tag as DisplayData.DisplayPavementLayer)._Original;
            }
            else if (treeListMakros.FocusedNode.Tag is DisplayData.DisplayMacro)
            {
                // The macro's name at focus time is kept as the old name for a rename when a grid
                // edit changes it.
                initialName = treeListMakros.FocusedNode.GetDisplayText("Name");
                _ProfileMacro = (treeListMakros.FocusedNode.Tag as DisplayData.DisplayMacro)._Original;
                enableToolBar(1);
            }
            else
            {
                enableToolBar(0);
            }
        }
        /// <summary>
        /// Name of the focused macro when its node got focus. propertyGridControl_CellValueChanged
        /// passes it to the rename and restores it if the rename fails.
        /// </summary>
        private string initialName = "";
        private void propertyGridControl_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // The layer check must come first: for a layer node _SelectedDeckenmakro is also
            // non-null and would otherwise route the edit to the pavement. The edits go to the
            // profile's active pavement and layer, which the focus handler set by name.
            if (_SelectedDeckenmakroschicht != null)
            {
                _SelectedDeckenmakroschicht.setPropertysToPavementLayer(dynamicCrossProfile._Instance._ActivePavement._Activelayer);
            }
            else if (_SelectedDeckenmakro != null)
            {
                _SelectedDeckenmakro.setPropertysToPavement((GARVOTOR_mainPavement)dynamicCrossProfile._Instance._ActivePavement);
            }
            else if (_SelectedMakro != null)
            {
                // The edited values are written to the original macro first. The rename then
                // changes the old name, recorded at focus, to the name now in the wrapper.
                _SelectedMakro.setPropertysToOriginalPavementLayer();
                string errorMSG = "";
                if (!dynamicCrossProfile._Instance.renameProfileObjectByName(initialName, _SelectedMakro._Name, out errorMSG))
                {
                    // When the rename fails, the wrapper reloads its values from the original and
                    // takes back its old name.
                    _SelectedMakro.getPropertysFromOriginalMacro();
                    _SelectedMakro._Name = initialName;
                }
            }
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            // Rebuilding replaces the edited wrapper. The focus handler then runs again for the
            // newly focused node.
            setDataSource();
        }
        private GARVOTOR_PavementLayer currentLayer;
        private void barButtonItemCreateMacro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each new macro starts with the fixed name Makro. It is added to the profile and
            // becomes the focused object of the main form's profile-objects control.
            _ProfileMacro = new GARVOTOR_ProfileMacro();
            _ProfileMacro._Name = "Makro";
            bool resultataddConstruktionObject = dynamicCrossProfile._Instance.addConstruktionObject(_ProfileMacro);
            MainForm._Instance.currentControlRQObjekte.focusedObject = _ProfileMacro;
            setDataSource();
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
        }

        private void barButtonItemDeleteMacro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The delete button is enabled only by enableToolBar(1), which the focus handler calls
            // for macro nodes, so _SelectedMakro is expected to be set here.
            if (MessageBox.Show("Wollen Sie wirklich das Makro " + _SelectedMakro._Name + " löschen?", "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool resultataddConstruktionObject = dynamicCrossProfile._Instance.deleteProfileObjectByName(_SelectedMakro._Name);
                MainForm._Instance.currentControlRQObjekte.focusedObject = null;
                setDataSource();
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
                // The toolbar returns to the base state after the rebuild, because the deleted
                // macro's node no longer exists.
                enableToolBar(0);
            }
        }

        private void barButtonItemCreateDeckenMacro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            XctrlDeckenmakroHinzufuegen xCtrlDeckenmakroHinzufuegen = new XctrlDeckenmakroHinzufuegen();
            xCtrlDeckenmakroHinzufuegen.Dock = DockStyle.Fill;

            frmDialog frm = new frmDialog("Schichtmakro hinzufügen", false);
            frm.AddControl(xCtrlDeckenmakroHinzufuegen);

            // A pavement is added only when the dialog was not cancelled and the embedded control
            // does not report a cancel itself. Every other way out falls through to the cancel
            // message.
            if (DialogResult.Cancel != frm.ShowDialog())
            {
                if (xCtrlDeckenmakroHinzufuegen._IsCancel == false)
                {
                    // The final boolean arguments and the left and right lane widths come from the
                    // dialog control. The tree that gets refreshed is the main form's Deckenmakro
                    // control.
                    dynamicCrossProfile._Instance.addMainPavement(xCtrlDeckenmakroHinzufuegen._Name, xCtrlDeckenmakroHinzufuegen._Achshautppunkt, xCtrlDeckenmakroHinzufuegen._PunktLinks, xCtrlDeckenmakroHinzufuegen._PunktRechts, xCtrlDeckenmakroHinzufuegen._NameSchicht1, xCtrlDeckenmakroHinzufuegen._DickeSchicht1, xCtrlDeckenmakroHinzufuegen._KZSchicht1, xCtrlDeckenmakroHinzufuegen._PlanumsTyp, xCtrlDeckenmakroHinzufuegen._MindestNeigung, xCtrlDeckenmakroHinzufuegen._NeigungKnick, xCtrlDeckenmakroHinzufuegen._AbstandKnick, xCtrlDeckenmakroHinzufuegen._Mindestdicke, true, xCtrlDeckenmakroHinzufuegen.selectedFahrbahnBreiteLinks(), xCtrlDeckenmakroHinzufuegen.selectedFahrbahnBreiteRechts(), true);
                    MainForm._Instance.currentControlDeckenmakro.setDataSource();
                    // This return keeps the cancel message from showing after a successful add.
                    return;
                }
            }
            DialogResult dr = garvotorMessageBox.ShowMessage("Der Benutzer hat den Vorgang abgebrochen!", "Information", System.Drawing.SystemIcons.Information);
        }

        private void barButtonItemDeleteDeckenMacro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The selection is read from the main form's Deckenmakro control. The pavement removed
            // is the profile's active one, which focusing a pavement or layer node sets.
            if (MainForm._Instance.currentControlDeckenmakro._SelectedDeckenmakro != null)
            {
                if (dynamicCrossProfile._Instance._Pavements.Contains(dynamicCrossProfile._Instance._ActivePavement))
                {
                    bool resultat = dynamicCrossProfile._Instance._Pavements.Remove(dynamicCrossProfile._Instance._ActivePavement);
                    setDataSource();
                    Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
                }
            }
        }

        /// <summary>
        /// The same dialog as for a new pavement is reused, but only its first-layer name,
        /// thickness and code are used. The layer is added by name to the pavement selected on the
        /// main form's Deckenmakro control.
        /// </summary>
        private void barButtonItemCreateLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            XctrlDeckenmakroHinzufuegen xCtrlDeckenmakroHinzufuegen = new XctrlDeckenmakroHinzufuegen();
            xCtrlDeckenmakroHinzufuegen.Dock = DockStyle.Fill;

            frmDialog frm = new frmDialog("Schicht hinzufügen", false);
            frm.AddControl(xCtrlDeckenmakroHinzufuegen);
            if (DialogResult.Cancel != frm.ShowDialog())
            {
                if (xCtrlDeckenmakroHinzufuegen._IsCancel == false)
                {
                    bool resultat = dynamicCrossProfile._Instance.addLayerToPavementByName(MainForm._Instance.currentControlDeckenmakro._SelectedDeckenmakro._Name, xCtrlDeckenmakroHinzufuegen._NameSchicht1, xCtrlDeckenmakroHinzufuegen._DickeSchicht1, xCtrlDeckenmakroHinzufuegen._KZSchicht1);
                    MainForm._Instance.currentControlDeckenmakro.setDataSource();
                    return;
                }
            }
            DialogResult dr = garvotorMessageBox.ShowMessage("Der Benutzer hat den Vorgang abgebrochen!", "Information", System.Drawing.SystemIcons.Information);
        }

        /// <summary>
        /// A component macro is loaded from an XML file in the configured macro folder and tied to
        /// the reference point named in the code. A dialog cancel leaves FileName empty, so nothing
        /// is loaded.
        /// </summary>
        private void barButtonItemCreateBauteilMakro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Profilmakro(*.XML)|*.XML";
            ofd.InitialDirectory = Pfade._Instance._KonfigurationspfadMakros;
            DialogResult dr = ofd.ShowDialog();
            componentMacroConnector loadedObject = null;
            if (ofd.FileName != "")
            {
                loadedObject = dynamicCrossProfile._Instance.loadProfileMakro(ofd.FileName);
                loadedObject._RefPointName = "Achshautppunkt";
                // If placing on the point fails, a message is shown, but the macro is still added
                // to the main form's macro list and the station is redrawn.
                if (!dynamicCrossProfile._Instance.setMacroOnPoint(loadedObject))
                {
                    DialogResult resultat = MessageBox.Show("Makro konnte nicht an Bezugspunkt gesetzt werden!");
                }
                MainForm._Instance.appendMacroToMacroList(loadedObject);
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            }
            // The tree is rebuilt even when no file was chosen.
            setDataSource();
        }

        private void barButtonItemLoadMacrov5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Profilmakro(*.XML)|*.XML";
            DialogResult dr = ofd.ShowDialog();
            string ErrorMSG = "";
            string OldName = "";
            if (ofd.FileName != "")
            {
                // Success is judged by the error text, not by the returned flag. A non-empty
                // ErrorMSG shows a message and skips the refresh.
                bool result = dynamicCrossProfile._Instance.loadOldMacro(ofd.FileName, out ErrorMSG, out OldName);
                if (ErrorMSG != "")
                {
                    DialogResult resultat = MessageBox.Show("Makro konnte nicht geladen werden. Prüfen Sie die fehlkonstruktion " + ErrorMSG);
                    return;
                }
                setDataSource();
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            }
        }


        /// <summary>
        /// Loads a macro from an XMLM file into _ProfileMacro, adds it to the profile and focuses
        /// it in the profile-objects control. A non-empty error text stops the load before anything
        /// is added.
        /// </summary>
        private void barButtonItemLoadMakro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Makro(*.XMLM)|*.XMLM";
            ofd.ShowDialog();
            if (ofd.FileName != "")
            {
                string errorMsg = "";
                bool resultat = dynamicCrossProfile._Instance.loadMacroFromFile(out _ProfileMacro, ofd.FileName, out errorMsg);
                if (errorMsg != "")
                {
                    MessageBox.Show(errorMsg);
                    return;
                }
                bool resultataddConstruktionObject = dynamicCrossProfile._Instance.addConstruktionObject(_ProfileMacro);
                MainForm._Instance.currentControlRQObjekte.focusedObject = _ProfileMacro;
                setDataSource();
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            }
        }

        private void barButtonItemSaveMakro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The suggested file name is the name of _ProfileMacro, the macro last focused,
            // created or loaded. The save button is enabled only after a macro node gets focus.
            sfd.FileName = _ProfileMacro._Name;
            sfd.Filter = "Makro(*.XMLM)|*.XMLM";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string errorMsg = "";
                bool resultat = dynamicCrossProfile._Instance.saveMacroToFile(_ProfileMacro, sfd.FileName, out errorMsg);
                // A failed save shows the error text returned by saveMacroToFile.
                if (!resultat)
                {
                    MessageBox.Show("Makro konnte nicht gespeichert werden. " + errorMsg);
                }
            }
            macroDirectory = Path.GetDirectoryName(sfd.FileName);
        }
        /// <summary>
        /// Starts as the configured macro folder. It is set to the folder of the save dialog's file
        /// name after each save attempt.
        /// </summary>
        private string macroDirectory = "";

        private void barButtonItemDeleteLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The check uses the layer selection on the main form's Deckenmakro control. The
                // removal uses the profile's active layer of the active pavement, which the focus
                // handler set from the focused layer node.
                if (MainForm._Instance.currentControlDeckenmakro._SelectedDeckenmakroschicht != null)
                {
                    if (dynamicCrossProfile._Instance._ActivePavement._LayerList.Contains(dynamicCrossProfile._Instance._ActivePavement._Activelayer))
                    {
                        bool resultat = dynamicCrossProfile._Instance._ActivePavement._LayerList.Remove(dynamicCrossProfile._Instance._ActivePavement._Activelayer);
                    }
                }
                // The tree is rebuilt and the station redrawn even when nothing was removed. Any
                // exception from these steps is caught and discarded.
                setDataSource();
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            }
            catch  { }
        }
    }
}
