/*
 * Builds one shared ribbon form whose page holds the line store buttons, and each button opens a
 * panel in the main form's dock. AddButton creates each button, loads its 32×32 image by the
 * button's name, puts it into the ribbon and its group, and records it in functionItems.
 * SetComponentsEnabled later switches that recorded set as a whole and reports it through the
 * enabled event of IRibbonCloneable. The single instance is created on the first read of
 * _Instance, and that creation builds the whole ribbon.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using garvotor_Imagemanagement;
using veltaNia.zalvoVex;
using zalvovex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lorsaTra
{
    /// <summary>
    /// Ribbon of the base module's line store ("P-Daten"): creating, changing, joining and moving
    /// lines, their heights from the terrain model and their export to a point group. Its page
    /// shows the line store panel on the left (MainForm switches by the page caption).
    /// </summary>
    public sealed class xRibbonBasisLinienspeicher : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Backing delegate of BarItemsEnabledChanged; SetComponentsEnabled hands it to
        /// OnIRibbonCloneableEvent.
        /// </summary>
        private RibbonCloneableEventHandler RibbonCloneableEndabled;
        /// <summary>
        /// Backing delegate of BarItemsVisibilityChanged.
        /// </summary>
        private RibbonCloneableEventHandler RibbonCloneableVisible;

        private static xRibbonBasisLinienspeicher instance;

        public RibbonControl ribbonControlBasisLinien;
        /// <summary>
        /// Every button made by AddButton; this is exactly the set that SetComponentsEnabled
        /// switches.
        /// </summary>
        private readonly List<BarItem> functionItems = new List<BarItem>();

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

        /// <summary>
        /// Private, so _Instance is the only way to get the form; the tooltip controller is
        /// assigned after InitializeComponent because the ribbon control exists only from then on.
        /// </summary>
        private xRibbonBasisLinienspeicher()
        {
            InitializeComponent();
            ToolTipManager.AssignToolTipControllerRibbon(ribbonControlBasisLinien);
        }

        public static xRibbonBasisLinienspeicher _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonBasisLinienspeicher();
                }
                return instance;
            }
        }

        /// <summary>While a profile is edited the line functions are locked.</summary>
        public void SetComponentsEnabled(bool enabled)
        {
            // The items that SetEnabled returns go into a HashSet, so duplicates collapse before
            // listeners see them.
            var changedItems = functionItems.SetEnabled(enabled);
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, RibbonCloneableEndabled, changedItems.ToHashSet());
        }

        /// <summary>
        /// The name also serves as the image key, and the click wrapper drops the sender and the
        /// event arguments.
        /// </summary>
        private void AddButton(string name, string caption, RibbonPageGroup group, Action click)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption, Name = name };
            item.ImageOptions.LargeImage = Management._Instance.GetImage(name, true, 32, 32);
            item.ItemClick += (s, e) => click();
            ribbonControlBasisLinien.Items.Add(item);
            group.ItemLinks.Add(item);
            functionItems.Add(item);
        }

        private static void Dock(string title, DevExpress.XtraEditors.XtraUserControl control)
        {
            MainForm._Instance.addControlToDockPanel(title, false, control);
        }

        /// <summary>
        /// Only "Linie erstellen" uses the overload with a factory for its singleton start panel;
        /// the other buttons dock a new control on every click.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonControlBasisLinien = new RibbonControl();
            RibbonPage page = new RibbonPage("P-Daten");
            RibbonPageGroup groupKonstruktion = new RibbonPageGroup("Linien") { Tag = RibbonVisibilityItems.PageLinienspeicherGroup };
            RibbonPageGroup groupHoehen = new RibbonPageGroup("Höhen");
            RibbonPageGroup groupExport = new RibbonPageGroup("Export");
            page.Groups.AddRange(new[] { groupKonstruktion, groupHoehen, groupExport });
            ribbonControlBasisLinien.Pages.Add(page);

            AddButton("iLinieErstellen", "Linie erstellen", groupKonstruktion, () => MainForm._Instance.addControlToDockPanel("Linie erstellen", false, true, true, () => lorsaTra.Basis.xctrlKonstruktionLinienzugAnlegenStart._Instance));
            AddButton("iLinieAendern", "Linie ändern", groupKonstruktion, () => Dock("Linie ändern", new xctrlKonstruktionLinienzugAendern()));
            AddButton("iLinienVereinigen", "Linien vereinigen", groupKonstruktion, () => Dock("Linien vereinigen", new lorsaTra.Basis.xctrlLinienzuegeVereinigen()));
            AddButton("iLinienVerschieben", "In andere Gruppe", groupKonstruktion, () => Dock("Linien in andere Gruppe", new lorsaTra.Basis.xctrlLinienInAndereGruppeSchieben()));
            AddButton("iLinieAnDGMTeilen", "Linie an DGM teilen", groupHoehen, () => Dock("Linie an DGM teilen", new lorsaTra.Basis.xctrlLinienAnDGMTeilen()));
            AddButton("iLinienhoeheAusDGM", "Höhe aus DGM", groupHoehen, () => Dock("Linienhöhe aus DGM", new lorsaTra.Basis.xctrlLinienhoeheAusDGM()));
            AddButton("iLinienInPunktgruppe", "In Punktgruppe", groupExport, () => Dock("Linien in Punktgruppe", new lorsaTra.Basis.xctrlLinienInPunktgruppeExportieren()));

            Controls.Add(ribbonControlBasisLinien);
            Text = "xRibbonBasisLinienspeicher";
        }
    }
}
