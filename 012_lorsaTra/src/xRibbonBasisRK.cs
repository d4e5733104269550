/*
 * Hosts a ribbon whose buttons act on the current RK and polygon held by Fachkonzept._Instance,
 * and the form is reached through the lazily created static _Instance. Click handlers forward to
 * Fachkonzept or GARVOTOR_RKs, and the delete handlers first check for a selection and then ask
 * for confirmation. SetButtonsEnabled and SetButtonsDisabled switch groups of bar items, turn what
 * the SetEnabled extension returns into a set, and pass it to BarItemsEnabledChanged subscribers
 * through garvotorControlExtensions. The designer items must exist before setIcons assigns glyphs
 * by item name.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using garvotor_Imagemanagement;
using veltaNia.zalvoVex;
using welteRa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra
{
    public sealed class xRibbonBasisRK : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Backing delegate for BarItemsEnabledChanged; it stays null until the first handler is
        /// added and is passed as is to OnIRibbonCloneableEvent.
        /// </summary>
        private RibbonCloneableEventHandler RibbonCloneableEndabled;
        /// <summary>
        /// Backing delegate for BarItemsVisibilityChanged, combined and removed like the enabled
        /// delegate.
        /// </summary>
        private RibbonCloneableEventHandler RibbonCloneableVisible;

        /// <summary>
        /// Holds the one form created by _Instance; it stays referenced for as long as the class is
        /// loaded.
        /// </summary>
        private static xRibbonBasisRK instance;

        private System.ComponentModel.IContainer components;
        private RibbonPage ribbonPageBasis;
        private RibbonPageGroup ribbonPageGroupRK;
        private BarButtonItem iRK_anlegen;
        private BarButtonItem iRK_aendern;
        private BarButtonItem iRK_loeschen;
        private RibbonPageGroup ribbonPageGroupPolygon;
        private BarButtonItem iPolygonAnlegen;
        private BarButtonItem iPolygonAendern;
        private BarButtonItem iPolygonLoeschen;
        public RibbonControl ribbonControl;
        private BarButtonItem barButtonItemSave;
        private BarButtonItem barButtonItemLoad;
        private RibbonPageGroup ribbonPageGroup1;
        private PopupMenu popupMenuChangePolygon;
        private BarButtonItem iPolygonDatenAendern;
        private BarButtonItem iPolygonGeometrieAendern;
        private BarButtonItem iRefreshPolygon;
        private BarButtonItem iPolygoneEinfaerben;
        private RibbonPageGroup ribbonPageGroupFunktionen;
        private BarButtonItem barButtonItemSaveToolbars;
        private RibbonPage ribbonPage1;

        /// <summary>
        /// The explicit accessors store handlers in the private delegate so it can be handed to the
        /// extension method; removing a handler that was never added leaves the delegate unchanged.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsEnabledChanged
        {
            add { RibbonCloneableEndabled = (RibbonCloneableEventHandler)Delegate.Combine(RibbonCloneableEndabled, value); }
            remove { RibbonCloneableEndabled = (RibbonCloneableEventHandler)Delegate.Remove(RibbonCloneableEndabled, value); }
        }
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged
        {
            add { RibbonCloneableVisible = (RibbonCloneableEventHandler)Delegate.Combine(RibbonCloneableVisible, value); }
            remove { RibbonCloneableVisible = (RibbonCloneableEventHandler)Delegate.Remove(RibbonCloneableVisible, value); }
        }

        #region Constructor
        /// <summary>
        /// Private so that instances come only from _Instance. Order matters: InitializeComponent
        /// creates the items and sets their Name values, which setIcons reads, and the ribbon must
        /// exist before the tooltip controller is assigned to it.
        /// </summary>
        private xRibbonBasisRK()
        {
            InitializeComponent();
            setIcons();
            ToolTipManager.AssignToolTipControllerRibbon(ribbonControl);
        }
        #endregion Constructor

        #region public methodes and Properties

        /// <summary>
        /// give back an static instance from this ribbon
        /// </summary>
        public static xRibbonBasisRK _Instance
        {
            get
            {
                // First access builds the form; every later access returns the same object.
                if (instance == null)
                {
                    instance = new xRibbonBasisRK();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each glyph is fetched from Management by the item's Name at 48 by 48. Items not assigned
        /// here, such as save, load and refresh, keep no glyph from this method.
        /// </summary>
        private void setIcons()
        {
            this.iRK_anlegen.Glyph = Management._Instance.GetImage(this.iRK_anlegen.Name, true, 48, 48);
            this.iRK_aendern.Glyph = Management._Instance.GetImage(this.iRK_aendern.Name, true, 48, 48);
            this.iRK_loeschen.Glyph = Management._Instance.GetImage(this.iRK_loeschen.Name, true, 48, 48);
            this.iPolygonAnlegen.Glyph = Management._Instance.GetImage(this.iPolygonAnlegen.Name, true, 48, 48);
            this.iPolygonDatenAendern.Glyph = Management._Instance.GetImage(this.iPolygonDatenAendern.Name, true, 48, 48);
            this.iPolygonGeometrieAendern.Glyph = Management._Instance.GetImage(this.iPolygonDatenAendern.Name, true, 48, 48);
            this.iPolygonLoeschen.Glyph = Management._Instance.GetImage(this.iPolygonLoeschen.Name, true, 48, 48);
            this.iPolygoneEinfaerben.Glyph = Management._Instance.GetImage(this.iPolygoneEinfaerben.Name, true, 48, 48);
        }

        /// <summary>
        /// set the Buttons Enabled that fit the current selection
        /// </summary>
        public void SetButtonsEnabled()
        {
            // Items in the list are only ever switched on here. Items left out keep their current
            // Enabled state, so buttons enabled for an earlier selection stay on unless
            // SetButtonsDisabled ran before.
            bool enabled = true;

            var relevantBarItems = new List<BarItem>();
            // Creating an RK and colouring polygons do not depend on a selection, so these two are
            // always included.
            relevantBarItems.AddRange(new BarItem[] { this.iRK_anlegen, this.iPolygoneEinfaerben });

            // Example: an RK is selected but no polygon, so the two items above plus change RK,
            // delete RK and create polygon give five items. The four polygon-change items are not
            // touched.
            if (Fachkonzept._Instance._ActRK != null)
            {
                relevantBarItems.AddRange(new BarItem[] { this.iRK_aendern, this.iRK_loeschen, this.iPolygonAnlegen });
                // Polygon actions are only added inside the RK branch, so a polygon without an RK
                // adds nothing.
                if (Fachkonzept._Instance._ActPolygon != null)
                {
                    relevantBarItems.AddRange(new BarItem[] { this.iPolygonAendern, this.iPolygonLoeschen
                        ,this.iPolygonGeometrieAendern, this.iPolygonDatenAendern });
                }
            }

            var changedItems = relevantBarItems.SetEnabled(enabled);
            // The HashSet drops duplicates before subscribers are notified.
            OnBarItemsEnabledChanged(changedItems.ToHashSet());
        }

        /// <summary>
        /// set all Buttons Disabled
        /// </summary>
        public void SetButtonsDisabled()
        {
            bool enabled = false;

            // All nine RK and polygon action items are switched off. Save, load, refresh and
            // toolbar assignment are not listed and keep their state.
            var changedItems = new BarItem[] { this.iRK_anlegen, this.iRK_aendern, this.iRK_loeschen, this.iPolygonAnlegen, this.iPolygonAendern, this.iPolygonLoeschen
                                                        , this.iPolygonDatenAendern, this.iPolygonGeometrieAendern, this.iPolygoneEinfaerben }.SetEnabled(enabled);
            OnBarItemsEnabledChanged(changedItems.ToHashSet());
        }
        #endregion public methodes and Properties

        #region BarItems-Events
        private void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
        {
            // Raises the event with this form as the sender through the shared extension helper.
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, RibbonCloneableEndabled, barItems);
        }
        private void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
        {
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, RibbonCloneableVisible, barItems);
        }
        #endregion BarItems-Events

        #region BarItem-ClickEvents
        private void iRK_anlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowCreateRK();
        }
        private void iRK_aendern_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowChangeRK();
        }
        private void iRK_loeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no RK selected, an info box is shown and nothing is deleted. Otherwise
            // answering No in the confirmation returns before the delete.
            if (Fachkonzept._Instance._ActRK == null)
            {
                DialogResult result = MessageBox.Show("Es ist noch keine Raumkategorie ausgewählt.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                if (MessageBox.Show("Wollen Sie die Raumkategorie: '" + Fachkonzept._Instance._ActRK._Name + "', wirklich löschen?", "Raumkategorie löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }
            }

            Fachkonzept._Instance.deleteRK(Fachkonzept._Instance._ActRK);
        }

        private void iPolygonAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowCreatePolygon();
        }
        private void iPolygonLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same pattern as the RK delete: an info box when nothing is selected, then a Yes/No
            // confirmation that must be answered Yes.
            if (Fachkonzept._Instance._ActPolygon == null)
            {
                DialogResult result = MessageBox.Show("Es ist noch kein Polygon ausgewählt.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                if (MessageBox.Show("Wollen Sie das Polygon: '" + Fachkonzept._Instance._ActPolygon._Name + "'. wirklich löschen?", "Raumkategorie löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { return; }
            }
            Fachkonzept._Instance.deletePolygon(Fachkonzept._Instance._ActPolygon);
        }

        private void barButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save and load pass the same string key to GARVOTOR_RKs.
            GARVOTOR_RKs._Instance.saveData("OpenDwgView");
        }

        private void barButtonItemLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            GARVOTOR_RKs._Instance.loadData("OpenDwgView");
        }

        private void iPolygonDatenAendern_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.ShowChangePolygon();
        }

        private void iPolygonGeometrieAendern_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.changePolygonGeometry();
        }

        private void iRefreshPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Rechecks the current polygon's geometry, then passes the current RK and polygon back
            // into setActObjects.
            Fachkonzept._Instance._ActPolygon.checkInternelGeometricDifference();
            Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActRK, Fachkonzept._Instance._ActPolygon);
        }

        private void iPolygoneEinfaerben_ItemClick(object sender, ItemClickEventArgs e)
        {
            Fachkonzept._Instance.PolygonColor(true);
        }

        private void barButtonItemSaveToolbars_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the toolbar assignment dialog modally; this button is set to Visibility Never
            // in the designer.
            Common.ToolBarAssignDialog tba = new Common.ToolBarAssignDialog();
            var ret = tba.ShowDialog();
        }

        #endregion BarItem-ClickEvents

        #region Designer
        /// <summary>
        /// Disposing components also releases the popup menu, because the popup was created with
        /// that container.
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
        /// Builds the Basis page with RK, polygon and function groups, plus an Extras page whose
        /// only group is hidden, so save, load and refresh do not show. iPolygonAendern has no
        /// click handler and acts as a drop-down for the popup with the data and geometry items.
        /// Item Ids run from 1 to 13, and MaxItemId is 14.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl = new RibbonControl();
            this.iRK_anlegen = new BarButtonItem();
            this.iRK_aendern = new BarButtonItem();
            this.iRK_loeschen = new BarButtonItem();
            this.iPolygonAnlegen = new BarButtonItem();
            this.iPolygonAendern = new BarButtonItem();
            this.popupMenuChangePolygon = new PopupMenu(this.components);
            this.iPolygonDatenAendern = new BarButtonItem();
            this.iPolygonGeometrieAendern = new BarButtonItem();
            this.iPolygonLoeschen = new BarButtonItem();
            this.barButtonItemSave = new BarButtonItem();
            this.barButtonItemLoad = new BarButtonItem();
            this.iRefreshPolygon = new BarButtonItem();
            this.iPolygoneEinfaerben = new BarButtonItem();
            this.barButtonItemSaveToolbars = new BarButtonItem();
            this.ribbonPageBasis = new RibbonPage();
            this.ribbonPageGroupRK = new RibbonPageGroup();
            this.ribbonPageGroupPolygon = new RibbonPageGroup();
            this.ribbonPageGroupFunktionen = new RibbonPageGroup();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuChangePolygon)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = RibbonControlColorScheme.Green;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iRK_anlegen,
            this.iRK_aendern,
            this.iRK_loeschen,
            this.iPolygonAnlegen,
            this.iPolygonAendern,
            this.iPolygonLoeschen,
            this.barButtonItemSave,
            this.barButtonItemLoad,
            this.iPolygonDatenAendern,
            this.iPolygonGeometrieAendern,
            this.iRefreshPolygon,
            this.iPolygoneEinfaerben,
            this.barButtonItemSaveToolbars});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 14;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new RibbonPage[] {
            this.ribbonPageBasis,
            this.ribbonPage1});
            this.ribbonControl.Size = new System.Drawing.Size(838, 206);
            // 
            // iRK_anlegen
            // 
            this.iRK_anlegen.Caption = "Raumkategorie anlegen";
            this.iRK_anlegen.Id = 1;
            this.iRK_anlegen.Name = "iRK_anlegen";
            this.iRK_anlegen.RibbonStyle = RibbonItemStyles.Large;
            this.iRK_anlegen.ItemClick += new ItemClickEventHandler(this.iRK_anlegen_ItemClick);
            // 
            // iRK_aendern
            // 
            this.iRK_aendern.Caption = "Raumkategorie ändern";
            this.iRK_aendern.Id = 2;
            this.iRK_aendern.Name = "iRK_aendern";
            this.iRK_aendern.RibbonStyle = RibbonItemStyles.Large;
            this.iRK_aendern.ItemClick += new ItemClickEventHandler(this.iRK_aendern_ItemClick);
            // 
            // iRK_loeschen
            // 
            this.iRK_loeschen.Caption = "Raumkategorie löschen";
            this.iRK_loeschen.Id = 3;
            this.iRK_loeschen.Name = "iRK_loeschen";
            this.iRK_loeschen.RibbonStyle = RibbonItemStyles.Large;
            this.iRK_loeschen.ItemClick += new ItemClickEventHandler(this.iRK_loeschen_ItemClick);
            // 
            // iPolygonAnlegen
            // 
            this.iPolygonAnlegen.Caption = "Polygon anlegen";
            this.iPolygonAnlegen.Id = 4;
            this.iPolygonAnlegen.Name = "iPolygonAnlegen";
            this.iPolygonAnlegen.RibbonStyle = RibbonItemStyles.Large;
            this.iPolygonAnlegen.ItemClick += new ItemClickEventHandler(this.iPolygonAnlegen_ItemClick);
            // 
            // iPolygonAendern
            // 
            this.iPolygonAendern.ActAsDropDown = true;
            this.iPolygonAendern.ButtonStyle = BarButtonStyle.DropDown;
            this.iPolygonAendern.Caption = "Polygon ändern";
            this.iPolygonAendern.DropDownControl = this.popupMenuChangePolygon;
            this.iPolygonAendern.Id = 5;
            this.iPolygonAendern.Name = "iPolygonAendern";
            this.iPolygonAendern.RibbonStyle = RibbonItemStyles.Large;
            // 
            // popupMenuChangePolygon
            // 
            this.popupMenuChangePolygon.ItemLinks.Add(this.iPolygonDatenAendern);
            this.popupMenuChangePolygon.ItemLinks.Add(this.iPolygonGeometrieAendern);
            this.popupMenuChangePolygon.Name = "popupMenuChangePolygon";
            this.popupMenuChangePolygon.Ribbon = this.ribbonControl;
            // 
            // iPolygonDatenAendern
            // 
            this.iPolygonDatenAendern.Caption = "Polygondaten ändern";
            this.iPolygonDatenAendern.Id = 9;
            this.iPolygonDatenAendern.Name = "iPolygonDatenAendern";
            this.iPolygonDatenAendern.RibbonStyle = RibbonItemStyles.Large;
            this.iPolygonDatenAendern.ItemClick += new ItemClickEventHandler(this.iPolygonDatenAendern_ItemClick);
            // 
            // iPolygonGeometrieAendern
            // 
            this.iPolygonGeometrieAendern.Caption = "Polygongeometrie ändern";
            this.iPolygonGeometrieAendern.Id = 10;
            this.iPolygonGeometrieAendern.Name = "iPolygonGeometrieAendern";
            this.iPolygonGeometrieAendern.RibbonStyle = RibbonItemStyles.Large;
            this.iPolygonGeometrieAendern.ItemClick += new ItemClickEventHandler(this.iPolygonGeometrieAendern_ItemClick);
            // 
            // iPolygonLoeschen
            // 
            this.iPolygonLoeschen.Caption = "Polygon löschen";
            this.iPolygonLoeschen.Id = 6;
            this.iPolygonLoeschen.Name = "iPolygonLoeschen";
            this.iPolygonLoeschen.RibbonStyle = RibbonItemStyles.Large;
            this.iPolygonLoeschen.ItemClick += new ItemClickEventHandler(this.iPolygonLoeschen_ItemClick);
            // 
            // barButtonItemSave
            // 
            this.barButtonItemSave.Caption = "Speichern";
            this.barButtonItemSave.Id = 7;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.ItemClick += new ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemLoad
            // 
            this.barButtonItemLoad.Caption = "Laden";
            this.barButtonItemLoad.Id = 8;
            this.barButtonItemLoad.Name = "barButtonItemLoad";
            this.barButtonItemLoad.ItemClick += new ItemClickEventHandler(this.barButtonItemLoad_ItemClick);
            // 
            // iRefreshPolygon
            // 
            this.iRefreshPolygon.Caption = "Polygon aktualisieren";
            this.iRefreshPolygon.Id = 11;
            this.iRefreshPolygon.Name = "iRefreshPolygon";
            this.iRefreshPolygon.ItemClick += new ItemClickEventHandler(this.iRefreshPolygon_ItemClick);
            // 
            // iPolygoneEinfaerben
            // 
            this.iPolygoneEinfaerben.Caption = "Polygone einfärben";
            this.iPolygoneEinfaerben.Id = 12;
            this.iPolygoneEinfaerben.Name = "iPolygoneEinfaerben";
            this.iPolygoneEinfaerben.RibbonStyle = RibbonItemStyles.Large;
            this.iPolygoneEinfaerben.ItemClick += new ItemClickEventHandler(this.iPolygoneEinfaerben_ItemClick);
            // 
            // barButtonItemSaveToolbars
            // 
            this.barButtonItemSaveToolbars.Caption = "Toolbars zuordnen";
            this.barButtonItemSaveToolbars.Id = 13;
            this.barButtonItemSaveToolbars.Name = "barButtonItemSaveToolbars";
            this.barButtonItemSaveToolbars.Visibility = BarItemVisibility.Never;
            this.barButtonItemSaveToolbars.ItemClick += new ItemClickEventHandler(this.barButtonItemSaveToolbars_ItemClick);
            // 
            // ribbonPageBasis
            // 
            this.ribbonPageBasis.Groups.AddRange(new RibbonPageGroup[] {
            this.ribbonPageGroupRK,
            this.ribbonPageGroupPolygon,
            this.ribbonPageGroupFunktionen});
            this.ribbonPageBasis.Name = "ribbonPageBasis";
            this.ribbonPageBasis.Text = "Basis";
            // 
            // ribbonPageGroupRK
            // 
            this.ribbonPageGroupRK.ItemLinks.Add(this.iRK_anlegen);
            this.ribbonPageGroupRK.ItemLinks.Add(this.iRK_aendern);
            this.ribbonPageGroupRK.ItemLinks.Add(this.iRK_loeschen);
            this.ribbonPageGroupRK.Name = "ribbonPageGroupRK";
            this.ribbonPageGroupRK.Text = "Raumkategorien";
            // 
            // ribbonPageGroupPolygon
            // 
            this.ribbonPageGroupPolygon.ItemLinks.Add(this.iPolygonAnlegen);
            this.ribbonPageGroupPolygon.ItemLinks.Add(this.iPolygonLoeschen);
            this.ribbonPageGroupPolygon.ItemLinks.Add(this.iPolygonDatenAendern);
            this.ribbonPageGroupPolygon.ItemLinks.Add(this.iPolygonGeometrieAendern);
            this.ribbonPageGroupPolygon.Name = "ribbonPageGroupPolygon";
            this.ribbonPageGroupPolygon.Text = "Polygone";
            // 
            // ribbonPageGroupFunktionen
            // 
            this.ribbonPageGroupFunktionen.ItemLinks.Add(this.iPolygoneEinfaerben);
            this.ribbonPageGroupFunktionen.ItemLinks.Add(this.barButtonItemSaveToolbars);
            this.ribbonPageGroupFunktionen.Name = "ribbonPageGroupFunktionen";
            this.ribbonPageGroupFunktionen.Text = "Funktionen";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Extras";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemLoad);
            this.ribbonPageGroup1.ItemLinks.Add(this.iRefreshPolygon);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            this.ribbonPageGroup1.Visible = false;
            // 
            // xRibbonBasisRK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 217);
            this.Controls.Add(this.ribbonControl);
            this.Name = "xRibbonBasisRK";
            this.Text = "xRibbonBasisRK";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuChangePolygon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer
    }
}
