/*
 * Hosts the central 2D graphic window together with two DevExpress toolbars, one for point
 * construction and measurement tools and one for a macro recorder, and relays user actions to an
 * owning easyQP instance. The constructor builds the controls and loads the button images from
 * easyQP's resources. InitGraphicModule then stores the owner in parentControl and binds the
 * graphic window to the project's graphic connection; every event handler does nothing while
 * parentControl is still null. InitConstructionButtons must run before EnableConstructionButtons,
 * because only it fills the 18-slot button array that the enable string indexes. The owner drives
 * the toolbars through the public setters and gets clicks, dock changes and combo box events back
 * through its Perform and CB methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using lorlaZa;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Enthält zentrales Grafikfenster und den Toolbar für die Punktkonstruktion.
    /// </summary>
    public class xctrlMainGraphic : XtraUserControl
    {
        #region Private Member
        /// <summary>
        /// Grafikmodul: Zentrales Grafikfenster.
        /// </summary>
        private graphicControl2D graphicWindowMain;
        /// <summary>
        /// Verweis auf die easyQP Instanz
        /// </summary>
        private easyQP parentControl;
        /// <summary>
        /// Buttonfeld für die AD-Konstruktionstools
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem[] buttonConstructionArray;
        #endregion

        #region Desinger-Member

        /// <summary>
        /// layoutControl1 fills the area between the four bar dock controls and hosts
        /// groupBoxGraphics, which in turn holds graphicWindowMain docked to fill it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.GroupBox groupBoxGraphics;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// Toolbar with the construction and measurement buttons. It is also the BarManager's
        /// MainMenu and starts docked on the right, and its DockChanged event reports every new
        /// side to the owner.
        /// </summary>
        private DevExpress.XtraBars.Bar barConstruction;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRelativ;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbsolut;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPolar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNA;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNH;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNL;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNHZ;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHL;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNN;
        private DevExpress.XtraBars.BarButtonItem barButtonItemParallel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOffset;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVerticalMM;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConnectHorizons;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAH;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNNP;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelPoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMessung;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMessungLot;
        /// <summary>
        /// Toolbar for the macro recorder, docked at the bottom. ActivateRecorderBar switches its
        /// visibility and decides which of its items are enabled.
        /// </summary>
        private DevExpress.XtraBars.Bar barRecorder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRecStart;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRecStop;
        /// <summary>
        /// Drop-down button that opens popupMenuRecPlayItems. The designer starts it disabled and
        /// hidden, and no method in this class changes either flag; IsRecPlayItemsEnabled only
        /// reads it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemRecPlayItems;
        private DevExpress.XtraBars.PopupMenu popupMenuRecPlayItems;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRecPlayOld;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRecPlayStationsOld;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRecPlay;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRecPlayStations;
        /// <summary>
        /// Combo box item of the recorder bar. Its EditValue is what CBRecordingText reads and
        /// writes, while its list entries live in repositoryItemComboBoxRec.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemRec;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxRec;
        private DevExpress.XtraBars.BarStaticItem barStaticItemMakroName;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Standardimplementierung für Grafikausgabe
        /// </summary>
        public xctrlMainGraphic()
            : base()
        {
            // InitializeComponent must run first because it creates every bar item that setIcons
            // assigns images to; reversing the order would dereference null fields.
            InitializeComponent();

            setIcons();
        }

        /// <summary>
        /// Setzt Icons.
        /// </summary>
        private void setIcons()
        {
            
            // Images are taken from the resources of easyQP, not of this control, and are looked
            // up by the key "<field name>.Glyph". ResourceManager.GetObject returns null for a
            // missing key, which leaves that button without an image instead of failing.
            System.Resources.ResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));

            //-------------------------------------------------
            // Konstruktionstools (Toolbar)
            //-------------------------------------------------
            barButtonItemAbsolut.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemAbsolut.Glyph");
            barButtonItemRelativ.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRelativ.Glyph");
            barButtonItemPolar.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemPolar.Glyph");
            barButtonItemNA.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemNA.Glyph"); 
            barButtonItemNH.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemNH.Glyph");
            barButtonItemNL.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemNL.Glyph");
            barButtonItemNHZ.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemNHZ.Glyph");
            barButtonItemHL.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemHL.Glyph");
            barButtonItemNN.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemNN.Glyph");
            barButtonItemParallel.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemParallel.Glyph");
            barButtonItemOffset.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemOffset.Glyph");
            barButtonItemCopy.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemCopy.Glyph");
            barButtonItemVerticalMM.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemVerticalMM.Glyph");
            barButtonItemConnectHorizons.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemConnectHorizons.Glyph");
            barButtonItemAH.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemAH.Glyph");
            barButtonItemNNP.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemNNP.Glyph");
            barButtonItemDelPoint.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemDelPoint.Glyph");
            barButtonItemMessung.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemMessung.Glyph");
            barButtonItemMessungLot.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemMessungLot.Glyph");
            // -------------------------------------------------
			// Recorder-Tools (Toolbar)
			// -------------------------------------------------
			barButtonItemRecStart.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRecStart.Glyph");
			// The recorder images use the same key scheme. The two ...Old items appear only inside
			// the drop-down popup menu, not directly on the bar.
			barButtonItemRecStop.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRecStop.Glyph");
            barButtonItemRecPlayItems.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRecPlayItems.Glyph");
            barButtonItemRecPlayOld.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRecPlayOld.Glyph");
            barButtonItemRecPlayStationsOld.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRecPlayStationsOld.Glyph");
            barButtonItemRecPlay.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRecPlay.Glyph");
            barButtonItemRecPlayStations.Glyph = (System.Drawing.Image)resources.GetObject("barButtonItemRecPlayStations.Glyph");

        }

        /// <summary>
        /// Initialisiert zentrales Grafikmodul mit Verbindung zur Grafikengine.
        /// </summary>
        /// <param name="parent">Übergeordnete easyQP Instanz</param>
        public void InitGraphicModule(easyQP  parent)
        {
            // Stored before anything else. All click, dock and combo box handlers below check this
            // field and do nothing until this method has run.
            parentControl = parent;
            // The graphic window is bound to the graphic connection of the project manager
            // singleton, and the object it returns goes to the owner as gcMain. The owner
            // therefore draws through that object rather than through this control.
            parentControl.gcMain =
                this.graphicWindowMain.InitLocalGraphicModule(
                    caltaBex.projectManagermentInterface._Instance.GraphicConnection);
        }

        /// <summary>
        /// Zoomt alle visualisierte geometrische Objekte im zentralen Grafikfenster auf.
        /// </summary>
        /// <param name="pointExt">Visualisierter Ausdehnungsbereich der sich zu zoomen sind.</param>
        public void ZoomToExtents(GeoExtents pointExt)
        {
            // Pure pass-through: extent handling and the zoom itself happen inside
            // graphicWindowMain.
            graphicWindowMain.ZoomToExtents(pointExt);
        }


        /// <summary>
        /// Setzt die Beschriftung des Gruppenrahmens für das zentrale Grafikfenster.
        /// </summary>
        /// <param name="text">Neuer Anzeigetext</param>
        public void SetGroupText(string text)
        {
            this.groupBoxGraphics.Text = text;
            
        }


        /// <summary>
        /// Konstruktionstools (Toolbar).
        /// </summary>
        public void InitConstructionButtons()
        {
            // The array order is the contract for EnableConstructionButtons and differs from the
            // toolbar order. The two measurement buttons take slots 14 and 15, AH and NNP take
            // slots 16 and 17, and the delete-point button has no slot, so no enable string can
            // hide or disable it. Calling this again replaces the array with an identical one.
            buttonConstructionArray = new DevExpress.XtraBars.BarButtonItem[18];
            buttonConstructionArray[0] = this.barButtonItemAbsolut;
            buttonConstructionArray[1] = this.barButtonItemRelativ;
            buttonConstructionArray[2] = this.barButtonItemPolar;
            buttonConstructionArray[3] = this.barButtonItemNA;
            buttonConstructionArray[4] = this.barButtonItemNH;
            buttonConstructionArray[5] = this.barButtonItemNL;
            buttonConstructionArray[6] = this.barButtonItemNHZ;
            buttonConstructionArray[7] = this.barButtonItemHL;
            buttonConstructionArray[8] = this.barButtonItemNN;
            buttonConstructionArray[9] = this.barButtonItemParallel;
            buttonConstructionArray[10] = this.barButtonItemOffset;
            buttonConstructionArray[11] = this.barButtonItemCopy;
            buttonConstructionArray[12] = this.barButtonItemVerticalMM;
            buttonConstructionArray[13] = this.barButtonItemConnectHorizons;
            buttonConstructionArray[14] = this.barButtonItemMessung;
            buttonConstructionArray[15] = this.barButtonItemMessungLot;
            buttonConstructionArray[16] = this.barButtonItemAH;
            buttonConstructionArray[17] = this.barButtonItemNNP;

        }

        /// <summary>
        /// Aktiviert ("1"), inaktiviert (jedes andere Zeichen), versteckt ("i") oder zeigt ("v") die Buttons der Konstruktions-Toolbar.
        /// Die Toolbuttons sind nummeriert von "0" bis "17", die Zeichenkette muss genau 18 Zeichen lang sein.
        /// </summary>
        /// <param name="enableString">Steuerzeichen je Button</param>
        public void EnableConstructionButtons(string enableString)
        {
            // A string that is not exactly 18 characters long is ignored without feedback; for
            // example, a 17-character string changes nothing. A null string throws at the Length
            // access. If InitConstructionButtons has not run, the array is still null and the
            // first iteration throws.
            if (enableString.Length != 18)
            {
                return;
            }
            // Each character position addresses the button at the same array index. For example,
            // "000000000000001100" enables only the two measurement buttons in slots 14 and 15 and
            // disables the other sixteen.
            for (int i = 0; i < enableString.Length; i++)
            {
                // 'i' and 'v' change only Visibility and leave Enabled as it was, while every
                // other character changes only Enabled and leaves Visibility as it was. Showing a
                // hidden button and enabling it therefore takes two calls: one with 'v' at that
                // position and one with '1'.
                if (enableString[i] == 'i')
                {
                    buttonConstructionArray[i].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    continue;
                }
                if (enableString[i] == 'v')
                {
                    buttonConstructionArray[i].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    continue;
                }

                // Characters are compared exactly, so an uppercase 'I' or 'V' falls through to
                // this branch and disables the button instead of changing its visibility.
                if (enableString[i] == '1')
                {
                    buttonConstructionArray[i].Enabled = true;
                    continue;
                }
                else
                {
                    buttonConstructionArray[i].Enabled = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Anordung der Konstruktionstoolbar.
        /// </summary>
        /// <param name="side">Anordnung (left, right, top, bottom)</param>
        public void SetConstructionBarDock(string side)
        {
            // Comparisons are case-sensitive and exact. Only the four lowercase words map to their
            // own side; anything else, including null or "Right" with a capital letter, reaches
            // the final else and docks the bar on the left.
            if (side == "left")
            {
                barConstruction.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
                return;
            }
            if (side == "top")
            {
                barConstruction.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
                return;
            }
            if (side == "bottom")
            {
                barConstruction.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
                return;
            }
            if (side == "right")
            {
                barConstruction.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
                return;
            }
            else
            {
                barConstruction.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            }
        }
        /// <summary>
        /// Sichtbarkeit der Konstruktions-Toolbar
        /// </summary>
        /// <param name="state">0 = sichtbar, 1 = unsichtbar</param>
        public void ActivateConstructionBar(int state)
        {
            // Only 0 and 1 have an effect; any other value, such as 2, leaves the bar's visibility
            // as it was.
            if (state == 0)
            {
                barConstruction.Visible = true;
                return;
            }
            if (state == 1)
            {
                barConstruction.Visible = false;
            }
        }
        /// <summary>
        /// Anordnung und Bedienung der Recorderbar.
        /// </summary>
        /// <param name="state">0 = Start ist enabled, alle weiteren Elemente sind disabled</param>
        public void ActivateRecorderBar(int state)
        {
            // Four recorder states are handled, and any other value changes nothing. State 0:
            // Start and the macro combo box are enabled, while Stop and both play buttons are
            // disabled. RecPlayItems is never touched in any state.
            switch (state)
            {
                case 0:
                    {
                        barRecorder.Visible = true;
                        // The PlayStations button is made visible in states 0, 1 and 3 only; state
                        // 2 leaves its visibility unchanged.
                        this.barButtonItemRecPlayStations.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        barButtonItemRecStart.Enabled = true;
                        barButtonItemRecStop.Enabled = false;
                        barButtonItemRecPlay.Enabled = false;
                        barButtonItemRecPlayStations.Enabled = false;
                        this.barEditItemRec.Enabled = true;
                        break;
                    }
                // State 1: Stop is the only enabled item, and the combo box is disabled as well.
                case 1:
                    {
                        barRecorder.Visible = true;
                        this.barButtonItemRecPlayStations.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        barButtonItemRecStart.Enabled = false;
                        barButtonItemRecStop.Enabled = true;
                        barButtonItemRecPlay.Enabled = false;
                        barButtonItemRecPlayStations.Enabled = false;
                        this.barEditItemRec.Enabled = false;
                        break;
                    }
                // State 2 hides the whole bar but still sets the item flags to the same pattern as
                // state 0.
                case 2:
                    {
                        barRecorder.Visible = false;
                        barButtonItemRecStart.Enabled = true;
                        barButtonItemRecStop.Enabled = false;
                        barButtonItemRecPlay.Enabled = false;
                        barButtonItemRecPlayStations.Enabled = false;
                        this.barEditItemRec.Enabled = true;
                        break;
                    }
                // State 3: the same as state 0, except that both play buttons are also enabled.
                case 3:
                    {
                        barRecorder.Visible = true;
                        this.barButtonItemRecPlayStations.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        barButtonItemRecStart.Enabled = true;
                        barButtonItemRecStop.Enabled = false;
                        barButtonItemRecPlay.Enabled = true;
                        barButtonItemRecPlayStations.Enabled = true;
                        this.barEditItemRec.Enabled = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// Ansteuern des Comboboxes der Recorderbar.
        /// </summary>
        public string CBRecordingText
        {
            get
            {
                // A null EditValue, meaning nothing has been selected or set yet, is returned as
                // an empty string, so the getter never returns null. Any other value is converted
                // with ToString.
                if (this.barEditItemRec.EditValue == null)
                {
                    return ("");
                }
                else
                {
                    return (this.barEditItemRec.EditValue.ToString());
                }

            }
            set
            {
                // The setter stores the given string itself as EditValue and does not check it
                // against the combo box list.
                this.barEditItemRec.EditValue = value;
            }
        }
        /// <summary>
        /// Abfragen des Enableability den Button der Recorderbar.
        /// </summary>
        /// <returns> Aktivierungsstatus des Recorderbarbuttons "PlayItems"</returns>
        public bool IsRecPlayItemsEnabled()
        {
            return barButtonItemRecPlayItems.Enabled;
        }
        /// <summary>
        /// Abfragen des Enableability des ComboBoxes der Recorderbar.
        /// </summary>
        public bool IsCBRecordingEnabled()
        {
            return this.barEditItemRec.Enabled;
        }
        /// <summary>
        /// Setzen des Enableability des ComboBoxes der Recorderbar.
        /// </summary>
        /// <param name="enable">True, wenn der Button aktiv sein soll (Normalzustand)</param>
        public void SetCBRecordingEnableability(bool enable)
        {
            this.barEditItemRec.Enabled=enable;
        }
        /// <summary>
        /// Setzen der Inhalt des Comboboxes der Recorderbar.
        /// </summary>
        /// <param name="dataSourceArray">Inhaltsarray</param>
        public void SetCBRecordingDataSource(object[] dataSourceArray)
        {
            // The list is cleared before the new entries are added, so calling this twice with the
            // same array does not duplicate entries. The current EditValue of barEditItemRec is
            // not reset here.
            repositoryItemComboBoxRec.Items.Clear();
            this.repositoryItemComboBoxRec.Items.AddRange(dataSourceArray);
        }
        /// <summary>
        /// Setzen des selektierte Elements des Comboboxes der Recorderbar.
        /// </summary>
        /// <param name="index">Indize des Elementes</param>
        public void SetCBRecordingSelectedIndex(int index)
        {
          // The stored value is the item object from the list itself. The index must lie between 0
          // and Items.Count - 1, so fill the list with SetCBRecordingDataSource first; otherwise
          // the indexer fails.
          this.barEditItemRec.EditValue = this.repositoryItemComboBoxRec.Items[index];
        }
        /// <summary>
        /// Setzen des Enableability, des Ereignisfunktionsaufruf beim Auswahl eines neuen Items des Comboboxes der Recorderbar.
        /// </summary>
        /// <param name="enable">true, wenn die Ereignisfunktion aufgerufen werden kann</param>
        public void SetCBRecordingEditValueChangedEventEnableability(bool enable)
        {
            // Calls must alternate. The designer already subscribes this handler once, and each
            // call with true adds another subscription, so true without a preceding false makes
            // SelectCBRecordingMacro run twice per change. Removing with a new delegate instance
            // works because delegates are matched by target and method, and removing a handler
            // that is not subscribed has no effect.
            if (enable)
            {
                this.repositoryItemComboBoxRec.EditValueChanged += new System.EventHandler(this.repositoryItemComboBoxRec_EditValueChanged);
                return;
            }
            this.repositoryItemComboBoxRec.EditValueChanged -= new System.EventHandler(this.repositoryItemComboBoxRec_EditValueChanged);
        }
        /// <summary>
        /// Setzen des sichtbaren Textes in der Recorderbar.
        /// </summary>
        /// <param name="text">Sichtbare Text in der Recorderbar</param>
        public void SetRecordingText(string text)
        {
            // Only the caption of the static item changes; its IndianRed colour and borderless
            // look come from the designer.
            this.barStaticItemMakroName.Caption = text;
        }
        #endregion

        #region Events

        /// <summary>
        /// Verhindert, dass das ScrollableControl immer auf den Start zurückspringt, wenn man in einen Button klickt
        /// und mit der Maus wieder rausgeht. Passiert immer wenn das ScrollableControl im Fokus ist.
        /// </summary>
        private void groupBoxGraphics_MouseEnter(object sender, EventArgs e)
        {
            this.graphicWindowMain.Focus();
        }

        /// <summary>
        /// Ereignisbehandlung: Mausklick im Grafikbereich.
        /// </summary>
        private void graphicWindowMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (parentControl != null)
            {
                // These are the screen positions of the graphic window's top-right and
                // bottom-right corners, converted through the owner's tableLayoutPanelPoints.
                // Below, only their X and their Y are used, as the right and bottom limits.
                Point parentEndPoint = parentControl.tableLayoutPanelPoints.PointToScreen(new Point(this.graphicWindowMain.Right, this.graphicWindowMain.Top));
                Point parentBottomPoint = parentControl.tableLayoutPanelPoints.PointToScreen(new Point(this.graphicWindowMain.Right, this.graphicWindowMain.Bottom));
                // e.X and e.Y are relative to graphicWindowMain, so adding its Location moves them
                // into its parent's coordinate space before the same screen conversion is applied.
                parentControl.actualClickedMousePositionPoint =
                        parentControl.tableLayoutPanelPoints.PointToScreen(
                            new Point(
                                this.graphicWindowMain.Location.X + e.X,
                                this.graphicWindowMain.Location.Y + e.Y));

                Point pos = parentControl.actualClickedMousePositionPoint;
                // If a span of 290 pixels starting at the click would pass the right limit, the
                // point moves left by 290. With a limit of X = 1000, a click at X = 800 gives 1090
                // > 1000, so X becomes 510, while a click at X = 700 gives 990 and stays put.
                if (pos.X + 290 > parentEndPoint.X)
                {
                    pos.X = pos.X - 290;
                }
                // The same rule applies vertically with 130. With a bottom limit of Y = 600, a
                // click at Y = 500 gives 630 > 600, so Y becomes 370.
                if (pos.Y + 130 > parentBottomPoint.Y)
                {
                    pos.Y = pos.Y - 130;
                }
                // Point is a struct, so pos is a copy; only this write-back makes the adjusted
                // position visible to the owner.
                parentControl.actualClickedMousePositionPoint = pos;
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: absolute Punktkonstruktion
        /// </summary>
        private void barButtonItemAbsolut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // This button is slot 0 of buttonConstructionArray, so the first character of the
                // EnableConstructionButtons string controls it.
                parentControl.PerformConstructionAbsolut();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: relative Punktkonstruktion
        /// </summary>
        private void barButtonItemRelativ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 1 of buttonConstructionArray. Its designer Id is 0, which shows that the
                // bar item Ids are unrelated to the array slots.
                parentControl.PerformConstructionRelativ();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: polare Punktkonstruktion
        /// </summary>
        private void barButtonItemPolar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 2 of buttonConstructionArray.
                parentControl.PerformConstructionPolar();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: NA
        /// </summary>
        private void barButtonItemNA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 3 of buttonConstructionArray.
                parentControl.PerformConstructionNA();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: NH
        /// </summary>
        private void barButtonItemNH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 4 of buttonConstructionArray.
                parentControl.PerformConstructionNH();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: NL
        /// </summary>
        private void barButtonItemNL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 5 of buttonConstructionArray.
                parentControl.PerformConstructionNL();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: NHZ
        /// </summary>
        private void barButtonItemNHZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 6 of buttonConstructionArray.
                parentControl.PerformConstructionNHZ();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: HL
        /// </summary>
        private void barButtonItemHL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 7 of buttonConstructionArray.
                parentControl.PerformConstructionHL();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: NN
        /// </summary>
        private void barButtonItemNN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 8 of buttonConstructionArray.
                parentControl.PerformConstructionNN();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: Parallele Punktkonstruktion
        /// </summary>
        private void barButtonItemParallel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 9 of buttonConstructionArray.
                parentControl.PerformConstructionParallel();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: Versatz
        /// </summary>
        private void barButtonItemOffset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 10 of buttonConstructionArray.
                parentControl.PerformConstructionOffset();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: Kopieren
        /// </summary>
        private void barButtonItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 11 of buttonConstructionArray.
                parentControl.PerformConstructionCopy();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: VerticalMM
        /// </summary>
        private void barButtonItemVerticalMM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 12 of buttonConstructionArray.
                parentControl.PerformConstructionVerticalMM();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: Verbindung von Horizonten.
        /// </summary>
        private void barButtonItemConnectHorizons_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 13 of buttonConstructionArray. Unlike its neighbours, this handler calls
                // the owner's PerformConnectHorizons rather than a PerformConstruction... method.
                parentControl.PerformConnectHorizons();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: AH
        /// </summary>
        private void barButtonItemAH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 16 of buttonConstructionArray, although this button sits before the
                // measurement buttons on the toolbar.
                parentControl.PerformConstructionAH();
            }
        }
        /// <summary>
        /// Aktivierung des Konstruktionsmodus: NNP
        /// </summary>
        private void barButtonItemNNP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 17 of buttonConstructionArray, the last character of the enable string.
                parentControl.PerformConstructionNNP();
            }
        }
        /// <summary>
        /// Aktivieren des Konstruktionsmodus zum löschen eines Punktes.
        /// </summary>
        private void barButtonItemDelPoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // This button has no slot in buttonConstructionArray, so its state is never
                // changed by EnableConstructionButtons.
                parentControl.PerformDeletePoint();
            }
        }
        /// <summary>
        /// Aktivieren des Konstruktionsmodus: Speicherung einer Messung
        /// </summary>
        private void barButtonItemMessung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 14 of buttonConstructionArray. On the toolbar it starts a new group,
                // because the designer link is created with a begin-group flag.
                parentControl.PerformMessung();
            }
        }
        /// <summary>
        /// Aktivieren des Konstruktionsmodus: Speicherung einer Lotmessung
        /// </summary>
        private void barButtonItemMessungLot_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Slot 15 of buttonConstructionArray.
                parentControl.PerformMessungVertical();
            }
        }
        /// <summary>
        /// Speichert die neue Andockseite der Konstruktionsleiste.
        /// </summary> 
        private void barConstruction_DockChanged(object sender, EventArgs e)
        {
            if (parentControl != null)
            {
                // DockStyle.ToString() yields the enum member name, such as "Right" for the
                // designer default. The owner receives that capitalised text, not the lowercase
                // words that SetConstructionBarDock compares against.
                parentControl.PerformSaveConstructionBarDockSide(this.barConstruction.DockStyle.ToString());
            }
        }
        /// <summary>
        /// Startet den Recorder
        /// </summary>
        private void barButtonItemRecStart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // The recorder buttons only forward their clicks. Which of them are enabled is set
                // separately through ActivateRecorderBar.
                parentControl.PerformRecorderStart();
            }
        }
        /// <summary>
        /// Abbruch der Aufzeichnung
        /// </summary>
        private void barButtonItemRecStop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // The stop button forwards to the owner's abort routine, not to a separate stop
                // method.
                parentControl.PerformAbortRecording();
            }
        }
        /// <summary>
        /// Startet die Play der Recorder
        /// </summary>
        private void barButtonItemRecPlay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Enabled only in recorder state 3, according to ActivateRecorderBar.
                parentControl.PerformRecorderPlay();
            }
        }
        /// <summary>
        /// Startet die Play der Recorder mit Stationseingabe
        /// </summary>
        private void barButtonItemRecPlayStations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                // Enabled only in recorder state 3 as well; it differs from the plain play button
                // only in the owner method it calls.
                parentControl.PerformRecorderPlayStations();
            }
        }
        /// <summary>
        /// Meldet das Betreten des Recording-Comboboxes.
        /// </summary>
        private void repositoryItemComboBoxRec_Enter(object sender, EventArgs e)
        {
            if (parentControl != null)
            {
                // Reports to the owner that the combo box editor received focus; the Leave handler
                // below reports the opposite.
                parentControl.EnterCBRecording();
            }
        }
        /// <summary>
        /// Meldet das Verlassen des Recording-Comboboxes.
        /// </summary>
        private void repositoryItemComboBoxRec_Leave(object sender, EventArgs e)
        {
            if (parentControl != null)
            {
                // Reports to the owner that the combo box editor lost focus.
                parentControl.LeaveCBRecording();
            }
        }
        /// <summary>
        /// Übernimmt das in der Combobox ausgewählte Recorder-Makro.
        /// </summary>
        private void repositoryItemComboBoxRec_EditValueChanged(object sender, EventArgs e)
        {
            if (parentControl != null)
            {
                // SetCBRecordingEditValueChangedEventEnableability attaches and detaches this
                // handler. While it is detached, selection changes are not reported to the owner.
                parentControl.SelectCBRecordingMacro();
            }
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // barManager1 and popupMenuRecPlayItems were created with components as their
            // container, so they are disposed here. Child controls such as the layout control and
            // the graphic window are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.groupBoxGraphics = new System.Windows.Forms.GroupBox();
            this.graphicWindowMain = new lorlaZa.graphicControl2D();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barConstruction = new DevExpress.XtraBars.Bar();
            this.barButtonItemAbsolut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRelativ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPolar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNA = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNH = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNL = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNHZ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHL = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemParallel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOffset = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVerticalMM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConnectHorizons = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAH = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNNP = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelPoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMessung = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMessungLot = new DevExpress.XtraBars.BarButtonItem();
            this.barRecorder = new DevExpress.XtraBars.Bar();
            this.barButtonItemRecStart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRecStop = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRecPlayItems = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuRecPlayItems = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemRecPlayOld = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRecPlayStationsOld = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRecPlay = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRecPlayStations = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemRec = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxRec = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItemMakroName = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.groupBoxGraphics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRecPlayItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRec)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.groupBoxGraphics);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 25);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1101, 457);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // groupBoxGraphics
            // 
            this.groupBoxGraphics.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxGraphics.Controls.Add(this.graphicWindowMain);
            this.groupBoxGraphics.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGraphics.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.groupBoxGraphics.Location = new System.Drawing.Point(2, 2);
            this.groupBoxGraphics.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxGraphics.Name = "";
            this.groupBoxGraphics.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxGraphics.Size = new System.Drawing.Size(1097, 453);
            this.groupBoxGraphics.TabIndex = 5;
            this.groupBoxGraphics.TabStop = false;
            this.groupBoxGraphics.Text = "";
            // 
            // graphicWindowMain
            // 
            this.graphicWindowMain.AutoScroll = true;
            this.graphicWindowMain.AutoSize = true;
            this.graphicWindowMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.graphicWindowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicWindowMain.Location = new System.Drawing.Point(4, 29);
            this.graphicWindowMain.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.graphicWindowMain.Name = "";
            this.graphicWindowMain.Size = new System.Drawing.Size(1089, 420);
            this.graphicWindowMain.TabIndex = 22;
            this.graphicWindowMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graphicWindowMain_MouseDown);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.Root.Name = "";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1101, 457);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.groupBoxGraphics;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Size = new System.Drawing.Size(1101, 457);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barConstruction,
            this.barRecorder});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemRelativ,
            this.barButtonItemAbsolut,
            this.barButtonItemPolar,
            this.barButtonItemNA,
            this.barButtonItemNH,
            this.barButtonItemNL,
            this.barButtonItemNHZ,
            this.barButtonItemHL,
            this.barButtonItemNN,
            this.barButtonItemParallel,
            this.barButtonItemOffset,
            this.barButtonItemCopy,
            this.barButtonItemVerticalMM,
            this.barButtonItemConnectHorizons,
            this.barButtonItemAH,
            this.barButtonItemNNP,
            this.barButtonItemDelPoint,
            this.barButtonItemMessung,
            this.barButtonItemMessungLot,
            this.barButtonItemRecStart,
            this.barButtonItemRecStop,
            this.barButtonItemRecPlayItems,
            this.barButtonItemRecPlayOld,
            this.barButtonItemRecPlayStationsOld,
            this.barButtonItemRecPlay,
            this.barButtonItemRecPlayStations,
            this.barEditItemRec,
            this.barStaticItemMakroName});
            this.barManager1.MainMenu = this.barConstruction;
            this.barManager1.MaxItemId = 30;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxRec});
            // 
            // barConstruction
            // 
            this.barConstruction.BarName = "";
            this.barConstruction.DockCol = 0;
            this.barConstruction.DockRow = 0;
            this.barConstruction.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
            this.barConstruction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbsolut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRelativ),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPolar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNA),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNH),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNL),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNHZ),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHL),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNN),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemParallel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOffset),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemVerticalMM),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectHorizons),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAH),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNNP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelPoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMessung, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMessungLot)});
            this.barConstruction.OptionsBar.AllowQuickCustomization = false;
            this.barConstruction.OptionsBar.MinHeight = 30;
            this.barConstruction.OptionsBar.UseWholeRow = true;
            this.barConstruction.Text = "";
            this.barConstruction.DockChanged += new System.EventHandler(this.barConstruction_DockChanged);
            // 
            // barButtonItemAbsolut
            // 
            this.barButtonItemAbsolut.Caption = "";
            this.barButtonItemAbsolut.Id = 1;
            this.barButtonItemAbsolut.Name = "";
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemAbsolut.SuperTip = superToolTip1;
            this.barButtonItemAbsolut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbsolut_ItemClick);
            // 
            // barButtonItemRelativ
            // 
            this.barButtonItemRelativ.Caption = "";
            this.barButtonItemRelativ.Id = 0;
            this.barButtonItemRelativ.Name = "";
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemRelativ.SuperTip = superToolTip2;
            this.barButtonItemRelativ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRelativ_ItemClick);
            // 
            // barButtonItemPolar
            // 
            this.barButtonItemPolar.Caption = "";
            this.barButtonItemPolar.Id = 2;
            this.barButtonItemPolar.Name = "";
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemPolar.SuperTip = superToolTip3;
            this.barButtonItemPolar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPolar_ItemClick);
            // 
            // barButtonItemNA
            // 
            this.barButtonItemNA.Caption = "";
            this.barButtonItemNA.Id = 3;
            this.barButtonItemNA.Name = "";
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemNA.SuperTip = superToolTip4;
            this.barButtonItemNA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNA_ItemClick);
            // 
            // barButtonItemNH
            // 
            this.barButtonItemNH.Caption = "";
            this.barButtonItemNH.Id = 4;
            this.barButtonItemNH.Name = "";
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemNH.SuperTip = superToolTip5;
            this.barButtonItemNH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNH_ItemClick);
            // 
            // barButtonItemNL
            // 
            this.barButtonItemNL.Caption = "";
            this.barButtonItemNL.Id = 5;
            this.barButtonItemNL.Name = "";
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItemNL.SuperTip = superToolTip6;
            this.barButtonItemNL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNL_ItemClick);
            // 
            // barButtonItemNHZ
            // 
            this.barButtonItemNHZ.Caption = "";
            this.barButtonItemNHZ.Id = 6;
            this.barButtonItemNHZ.Name = "";
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItemNHZ.SuperTip = superToolTip7;
            this.barButtonItemNHZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNHZ_ItemClick);
            // 
            // barButtonItemHL
            // 
            this.barButtonItemHL.Caption = "";
            this.barButtonItemHL.Id = 7;
            this.barButtonItemHL.Name = "";
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonItemHL.SuperTip = superToolTip8;
            this.barButtonItemHL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHL_ItemClick);
            // 
            // barButtonItemNN
            // 
            this.barButtonItemNN.Caption = "";
            this.barButtonItemNN.Id = 8;
            this.barButtonItemNN.Name = "";
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItemNN.SuperTip = superToolTip9;
            this.barButtonItemNN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNN_ItemClick);
            // 
            // barButtonItemParallel
            // 
            this.barButtonItemParallel.Caption = "";
            this.barButtonItemParallel.Id = 9;
            this.barButtonItemParallel.Name = "";
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonItemParallel.SuperTip = superToolTip10;
            this.barButtonItemParallel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemParallel_ItemClick);
            // 
            // barButtonItemOffset
            // 
            this.barButtonItemOffset.Caption = "";
            this.barButtonItemOffset.Id = 10;
            this.barButtonItemOffset.Name = "";
            toolTipItem11.Text = "";
            superToolTip11.Items.Add(toolTipItem11);
            this.barButtonItemOffset.SuperTip = superToolTip11;
            this.barButtonItemOffset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOffset_ItemClick);
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Caption = "";
            this.barButtonItemCopy.Id = 11;
            this.barButtonItemCopy.Name = "";
            toolTipItem12.Text = "";
            superToolTip12.Items.Add(toolTipItem12);
            this.barButtonItemCopy.SuperTip = superToolTip12;
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            // 
            // barButtonItemVerticalMM
            // 
            this.barButtonItemVerticalMM.Caption = "";
            this.barButtonItemVerticalMM.Id = 12;
            this.barButtonItemVerticalMM.Name = "";
            toolTipItem13.Text = "";
            superToolTip13.Items.Add(toolTipItem13);
            this.barButtonItemVerticalMM.SuperTip = superToolTip13;
            this.barButtonItemVerticalMM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVerticalMM_ItemClick);
            // 
            // barButtonItemConnectHorizons
            // 
            this.barButtonItemConnectHorizons.Caption = "";
            this.barButtonItemConnectHorizons.Id = 13;
            this.barButtonItemConnectHorizons.Name = "";
            toolTipItem14.Text = "";
            superToolTip14.Items.Add(toolTipItem14);
            this.barButtonItemConnectHorizons.SuperTip = superToolTip14;
            this.barButtonItemConnectHorizons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectHorizons_ItemClick);
            // 
            // barButtonItemAH
            // 
            this.barButtonItemAH.Caption = "";
            this.barButtonItemAH.Id = 14;
            this.barButtonItemAH.Name = "";
            toolTipItem15.Text = "";
            superToolTip15.Items.Add(toolTipItem15);
            this.barButtonItemAH.SuperTip = superToolTip15;
            this.barButtonItemAH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAH_ItemClick);
            // 
            // barButtonItemNNP
            // 
            this.barButtonItemNNP.Caption = "";
            this.barButtonItemNNP.Id = 15;
            this.barButtonItemNNP.Name = "";
            toolTipItem16.Text = "";
            superToolTip16.Items.Add(toolTipItem16);
            this.barButtonItemNNP.SuperTip = superToolTip16;
            this.barButtonItemNNP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNNP_ItemClick);
            // 
            // barButtonItemDelPoint
            // 
            this.barButtonItemDelPoint.Caption = "";
            this.barButtonItemDelPoint.Id = 16;
            this.barButtonItemDelPoint.Name = "";
            toolTipItem17.Text = "";
            superToolTip17.Items.Add(toolTipItem17);
            this.barButtonItemDelPoint.SuperTip = superToolTip17;
            this.barButtonItemDelPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelPoint_ItemClick);
            // 
            // barButtonItemMessung
            // 
            this.barButtonItemMessung.Caption = "";
            this.barButtonItemMessung.Id = 17;
            this.barButtonItemMessung.Name = "";
            toolTipItem18.Text = "";
            superToolTip18.Items.Add(toolTipItem18);
            this.barButtonItemMessung.SuperTip = superToolTip18;
            this.barButtonItemMessung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMessung_ItemClick);
            // 
            // barButtonItemMessungLot
            // 
            this.barButtonItemMessungLot.Caption = "";
            this.barButtonItemMessungLot.Id = 18;
            this.barButtonItemMessungLot.Name = "";
            toolTipItem19.Text = "";
            superToolTip19.Items.Add(toolTipItem19);
            this.barButtonItemMessungLot.SuperTip = superToolTip19;
            this.barButtonItemMessungLot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMessungLot_ItemClick);
            // 
            // barRecorder
            // 
            this.barRecorder.BarName = "";
            this.barRecorder.DockCol = 0;
            this.barRecorder.DockRow = 0;
            this.barRecorder.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barRecorder.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRecStart, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRecStop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRecPlayItems),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRecPlay),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRecPlayStations),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemRec, "", false, true, true, 115),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemMakroName)});
            this.barRecorder.OptionsBar.AllowQuickCustomization = false;
            this.barRecorder.OptionsBar.UseWholeRow = true;
            this.barRecorder.Text = "";
            // 
            // barButtonItemRecStart
            // 
            this.barButtonItemRecStart.Caption = "";
            this.barButtonItemRecStart.Id = 19;
            this.barButtonItemRecStart.Name = "";
            toolTipItem20.Text = "";
            superToolTip20.Items.Add(toolTipItem20);
            this.barButtonItemRecStart.SuperTip = superToolTip20;
            this.barButtonItemRecStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRecStart_ItemClick);
            // 
            // barButtonItemRecStop
            // 
            this.barButtonItemRecStop.Caption = "";
            this.barButtonItemRecStop.Id = 20;
            this.barButtonItemRecStop.Name = "";
            toolTipItem21.Text = "";
            superToolTip21.Items.Add(toolTipItem21);
            this.barButtonItemRecStop.SuperTip = superToolTip21;
            this.barButtonItemRecStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRecStop_ItemClick);
            // 
            // barButtonItemRecPlayItems
            // 
            this.barButtonItemRecPlayItems.ActAsDropDown = true;
            this.barButtonItemRecPlayItems.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemRecPlayItems.Caption = "";
            this.barButtonItemRecPlayItems.DropDownControl = this.popupMenuRecPlayItems;
            this.barButtonItemRecPlayItems.Enabled = false;
            this.barButtonItemRecPlayItems.Id = 21;
            this.barButtonItemRecPlayItems.Name = "";
            this.barButtonItemRecPlayItems.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // popupMenuRecPlayItems
            // 
            this.popupMenuRecPlayItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRecPlayOld),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRecPlayStationsOld)});
            this.popupMenuRecPlayItems.Manager = this.barManager1;
            this.popupMenuRecPlayItems.Name = "";
            // 
            // barButtonItemRecPlayOld
            // 
            this.barButtonItemRecPlayOld.Caption = "";
            this.barButtonItemRecPlayOld.Id = 22;
            this.barButtonItemRecPlayOld.Name = "";
            toolTipItem22.Text = "";
            superToolTip22.Items.Add(toolTipItem22);
            this.barButtonItemRecPlayOld.SuperTip = superToolTip22;
            // 
            // barButtonItemRecPlayStationsOld
            // 
            this.barButtonItemRecPlayStationsOld.Caption = "";
            this.barButtonItemRecPlayStationsOld.Id = 23;
            this.barButtonItemRecPlayStationsOld.Name = "";
            toolTipItem23.Text = "";
            superToolTip23.Items.Add(toolTipItem23);
            this.barButtonItemRecPlayStationsOld.SuperTip = superToolTip23;
            // 
            // barButtonItemRecPlay
            // 
            this.barButtonItemRecPlay.Caption = "";
            this.barButtonItemRecPlay.Id = 24;
            this.barButtonItemRecPlay.Name = "";
            toolTipItem24.Text = "";
            superToolTip24.Items.Add(toolTipItem24);
            this.barButtonItemRecPlay.SuperTip = superToolTip24;
            this.barButtonItemRecPlay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRecPlay_ItemClick);
            // 
            // barButtonItemRecPlayStations
            // 
            this.barButtonItemRecPlayStations.Caption = "";
            this.barButtonItemRecPlayStations.Id = 25;
            this.barButtonItemRecPlayStations.Name = "";
            toolTipItem25.Text = "";
            superToolTip25.Items.Add(toolTipItem25);
            this.barButtonItemRecPlayStations.SuperTip = superToolTip25;
            this.barButtonItemRecPlayStations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRecPlayStations_ItemClick);
            // 
            // barEditItemRec
            // 
            this.barEditItemRec.Caption = "";
            this.barEditItemRec.Edit = this.repositoryItemComboBoxRec;
            this.barEditItemRec.Id = 26;
            this.barEditItemRec.Name = "";
            toolTipItem26.Text = "";
            superToolTip26.Items.Add(toolTipItem26);
            this.barEditItemRec.SuperTip = superToolTip26;
            // 
            // repositoryItemComboBoxRec
            // 
            this.repositoryItemComboBoxRec.Appearance.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBoxRec.Appearance.Options.UseFont = true;
            this.repositoryItemComboBoxRec.AutoHeight = false;
            this.repositoryItemComboBoxRec.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxRec.Name = "";
            this.repositoryItemComboBoxRec.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemComboBoxRec.EditValueChanged += new System.EventHandler(this.repositoryItemComboBoxRec_EditValueChanged);
            this.repositoryItemComboBoxRec.Enter += new System.EventHandler(this.repositoryItemComboBoxRec_Enter);
            this.repositoryItemComboBoxRec.Leave += new System.EventHandler(this.repositoryItemComboBoxRec_Leave);
            // 
            // barStaticItemMakroName
            // 
            this.barStaticItemMakroName.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItemMakroName.Id = 27;
            this.barStaticItemMakroName.ItemAppearance.Normal.ForeColor = System.Drawing.Color.IndianRed;
            this.barStaticItemMakroName.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barStaticItemMakroName.Name = "";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1101, 25);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 482);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1101, 30);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 25);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 457);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1101, 25);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 457);
            // 
            // xctrlMainGraphic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "";
            this.Size = new System.Drawing.Size(1101, 512);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.groupBoxGraphics.ResumeLayout(false);
            this.groupBoxGraphics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRecPlayItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
