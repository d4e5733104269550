/*
 * Builds one shared ribbon form for the point store, with large buttons in five groups and a
 * drop-down of point constructions. AddButton returns each button so that fields can keep it.
 * AddConstruction fills the drop-down with small items and stores them by name, so the public
 * getters can hand them out. CheckEasyGisProjekt shows or hides the load button from the project
 * information and reports only that item through the visibility event. Clicks either call into
 * project management and easyGIS or open a panel in MainForm.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using caltaBex;
using garvotor_Imagemanagement;
using veltaNia.zalvoVex;
using zalvovex;
using zendaZa.ixderen.PointDataFunctions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lorsaTra
{
    /// <summary>
    /// Ribbon of the base module's point store ("Punkte"): import, export, checks, point
    /// constructions and the filter of the project's points. Its page shows the point store panel
    /// on the left (MainForm switches by the page caption).
    /// </summary>
    public sealed class xRibbonBasisPunktspeicher : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Backing delegate of BarItemsEnabledChanged.
        /// </summary>
        private RibbonCloneableEventHandler RibbonCloneableEndabled;
        /// <summary>
        /// Backing delegate of BarItemsVisibilityChanged; CheckEasyGisProjekt raises it.
        /// </summary>
        private RibbonCloneableEventHandler RibbonCloneableVisible;

        private static xRibbonBasisPunktspeicher instance;

        public RibbonControl ribbonControlBasisPunkte;
        public PopupMenu dropDownPunktkonstruktionen;
        private BarButtonItem iLoadPunktspeicher;
        private BarButtonItem iPunktimport;
        private BarButtonItem iPunktimportAssistent;
        private BarButtonItem iPunktexport;
        private BarButtonItem iPunktnummernPruefen;
        private BarButtonItem iPunktnummernNeu;
        private BarButtonItem iPunktkonstruktion;
        private BarButtonItem iPunktfilter;
        /// <summary>
        /// Construction items keyed by item name; the getters index it with the same literals, so a
        /// name changed in only one place makes the getter throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, BarButtonItem> constructions = new Dictionary<string, BarButtonItem>();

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

        private xRibbonBasisPunktspeicher()
        {
            // The tooltip controller can only be assigned once InitializeComponent has created the
            // ribbon control.
            InitializeComponent();
            ToolTipManager.AssignToolTipControllerRibbon(ribbonControlBasisPunkte);
        }

        public static xRibbonBasisPunktspeicher _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonBasisPunktspeicher();
                }
                return instance;
            }
        }

        /// <summary>
        /// Loading the point store from easyGIS is offered only when the project is linked to an
        /// easyGIS project.
        /// </summary>
        public void CheckEasyGisProjekt()
        {
            // Any count above zero counts as linked; with a count of 0 the button is set to Never.
            bool linked = WelvaNix.Projekt._Instance._Projektinformationen.easyGisProjekt.Count > 0;
            iLoadPunktspeicher.Visibility = linked ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Only the load button is reported, because it is the only item changed here.
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, RibbonCloneableVisible, new HashSet<BarItem> { iLoadPunktspeicher });
        }

        /// <summary>
        /// The handler is attached as given, and the button is returned rather than collected in a
        /// list.
        /// </summary>
        private BarButtonItem AddButton(string name, string caption, RibbonPageGroup group, ItemClickEventHandler click)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption, Name = name };
            item.ImageOptions.LargeImage = Management._Instance.GetImage(name, true, 32, 32);
            item.ItemClick += click;
            ribbonControlBasisPunkte.Items.Add(item);
            group.ItemLinks.Add(item);
            return item;
        }

        /// <summary>
        /// The popup must exist before iPunktkonstruktion takes it as DropDownControl and before
        /// AddConstruction adds links to it.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonControlBasisPunkte = new RibbonControl();
            RibbonPage page = new RibbonPage("Punkte") { Tag = RibbonVisibilityItems.PageEasyGRpktGroup };
            RibbonPageGroup groupSpeicher = new RibbonPageGroup("Punktspeicher") { Tag = RibbonVisibilityItems.GroupEasyGRpkt };
            RibbonPageGroup groupImport = new RibbonPageGroup("Import") { Tag = RibbonVisibilityItems.GroupEasyGRpktImport };
            RibbonPageGroup groupExport = new RibbonPageGroup("Export") { Tag = RibbonVisibilityItems.GroupEasyGRpktExport };
            RibbonPageGroup groupEdit = new RibbonPageGroup("Bearbeiten") { Tag = RibbonVisibilityItems.GroupEasyGRpktEdit };
            RibbonPageGroup groupView = new RibbonPageGroup("Ansicht") { Tag = RibbonVisibilityItems.GroupEasyGRpktView };
            page.Groups.AddRange(new[] { groupSpeicher, groupImport, groupExport, groupEdit, groupView });
            ribbonControlBasisPunkte.Pages.Add(page);
            dropDownPunktkonstruktionen = new PopupMenu { Ribbon = ribbonControlBasisPunkte, Name = "dropDownPunktkonstruktionen" };

            iLoadPunktspeicher = AddButton("iLoadPunktspeicher", "Aus easyGIS laden", groupSpeicher, (s, e) => zendaZa.easyGIS.easyGIS.Instance.importEasyGisData());
            iLoadPunktspeicher.Tag = RibbonVisibilityItems.LoadPunktspeicher;
            iPunktimport = AddButton("iPunktimport", "Punkte importieren", groupImport, (s, e) => projectManagermentUI._Instance.PerformPointImport());
            iPunktimportAssistent = AddButton("iPunktimportAssistent", "Importassistent", groupImport, (s, e) => projectManagermentUI._Instance.PerformPointImportWithAssistent());
            iPunktexport = AddButton("iPunktexport", "Punkte exportieren", groupExport, (s, e) => MainForm._Instance.addControlToDockPanel("Punktexport", false, new xctrlBasisPunktexport()));
            iPunktnummernPruefen = AddButton("iPunktnummernPruefen", "Punktnummern prüfen", groupEdit, (s, e) => projectManagermentUI._Instance.CallCheckPointGroupData(true));
            iPunktnummernNeu = AddButton("iPunktnummernNeu", "Punktnummern neu", groupEdit, (s, e) => projectManagermentUI._Instance.CallSetPointNamesNew());
            iPunktkonstruktion = AddButton("iPunktkonstruktion", "Punktkonstruktion", groupEdit, (s, e) => { });
            iPunktkonstruktion.ButtonStyle = BarButtonStyle.DropDown;
            iPunktkonstruktion.ActAsDropDown = true;
            iPunktkonstruktion.DropDownControl = dropDownPunktkonstruktionen;
            iPunktfilter = AddButton("iPunktfilter", "Punktfilter", groupView, (s, e) => MainForm._Instance.addControlToDockPanel("Punktfilter", false, new xctrlBasisPunktfilter()));

            AddConstruction("iPunktkonstruktionFrei", "frei", () => { xctrlPunktkonstruktionFrei._Instance.SetData(BaseModulePointEditConnection._Instance, true); return xctrlPunktkonstruktionFrei._Instance; });
            AddConstruction("iPunktkonstruktionAbsolut", "absolut", () => new xctrlPunktkonstruktionRelativAbsolut(BaseModulePointEditConnection._Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.absolut));
            AddConstruction("iPunktkonstruktionRelativ", "Relativ", () => new xctrlPunktkonstruktionRelativAbsolut(BaseModulePointEditConnection._Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.relativ));
            AddConstruction("iPunktkonstruktionPolar", "polar", () => { xctrlPunktkonstruktionPolar._Instance.SetData(BaseModulePointEditConnection._Instance); return xctrlPunktkonstruktionPolar._Instance; });
            AddConstruction("iPunktkonstruktionenKleinpunkt", "Kleinpunkt", () => { xctrlPunktkonstruktionKleinpunkte._Instance.SetData(BaseModulePointEditConnection._Instance, true); return xctrlPunktkonstruktionKleinpunkte._Instance; });
            AddConstruction("iPunktkonstruktionenLotfusspunkt", "Lotfusspunkt", () => { xctrlPunktkonstruktionLotfusspunkt._Instance.SetData(BaseModulePointEditConnection._Instance, true); return xctrlPunktkonstruktionLotfusspunkt._Instance; });
            AddConstruction("iPunktkonstruktionPolarNeigungHoehe", "PolarNeigungHoehe", () => { xctrlPunktkonstruktionPolarNeigungHoehe._Instance.SetData(BaseModulePointEditConnection._Instance); return xctrlPunktkonstruktionPolarNeigungHoehe._Instance; });
            // no panel for changing a point within a polygon is in the project: the item opens nothing
            AddConstruction("iPunktkonstruktionInPolygonAendern", "in Polygon ändern", null);
            AddConstruction("iPunktkonstruktionBogenschnitt", "Bogenschnitt", () => { xctrlPunktkonstruktionAusBogenschnitt._Instance.SetData(BaseModulePointEditConnection._Instance); return xctrlPunktkonstruktionAusBogenschnitt._Instance; });
            AddConstruction("iPunktkonstruktionSchnittpunkt", "Schnittpunkt", () => { xctrlPunktkonstruktionSchnittpunkt._Instance.SetData(BaseModulePointEditConnection._Instance, true); return xctrlPunktkonstruktionSchnittpunkt._Instance; });
            AddConstruction("iPunktkonstruktionPunktInEbene", "Punkt in Ebene", () => { xctrlPunktkonstruktionPunktInEbene._Instance.SetData(BaseModulePointEditConnection._Instance); return xctrlPunktkonstruktionPunktInEbene._Instance; });
            AddConstruction("iPunktkonstruktionFlaechenschwerpunkt", "Flächenschwerpunkt", () => { xctrlPunktkonstruktionFlaechenschwerpunkt._Instance.SetData(BaseModulePointEditConnection._Instance); return xctrlPunktkonstruktionFlaechenschwerpunkt._Instance; });

            Controls.Add(ribbonControlBasisPunkte);
            Text = "xRibbonBasisPunktspeicher";
        }

        /// <summary>
        /// A point construction of the drop-down opens its panel on the right with the base
        /// module's point editing.
        /// </summary>
        private void AddConstruction(string name, string caption, Func<DevExpress.XtraEditors.XtraUserControl> createControl)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption, Name = name };
            // Drop-down entries use 16×16 images instead of the 32×32 images of the large buttons.
            item.ImageOptions.Image = Management._Instance.GetImage(name, true, 16, 16);
            // With no factory, no click handler is attached.
            if (createControl != null)
            {
                // The title is "Punktkonstr", a space and the caption, passed through TRLT. The
                // factory runs on every click, so constructor-based constructions get a fresh
                // panel each time. Singleton ones are reused and get SetData again.
                item.ItemClick += (s, e) => MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Punktkonstr" + " " + caption), false, createControl());
            }
            ribbonControlBasisPunkte.Items.Add(item);
            dropDownPunktkonstruktionen.ItemLinks.Add(item);
            // The indexer overwrites an entry with the same name, but both items would stay in the
            // popup.
            constructions[name] = item;
        }

        // the point-cloud viewer's cut window hooks its own handlers to the constructions and hides the others
        public BarButtonItem GetPunktkonstruktionFrei() { return constructions["iPunktkonstruktionFrei"]; }
        public BarButtonItem GetPunktkonstruktionAbsolut() { return constructions["iPunktkonstruktionAbsolut"]; }
        public BarButtonItem GetPunktkonstruktionRelativ() { return constructions["iPunktkonstruktionRelativ"]; }
        public BarButtonItem GetPunktkonstruktionPolar() { return constructions["iPunktkonstruktionPolar"]; }
        public BarButtonItem GetPunktkonstruktionKleinpunkt() { return constructions["iPunktkonstruktionenKleinpunkt"]; }
        public BarButtonItem GetPunktkonstruktionLotfusspunkt() { return constructions["iPunktkonstruktionenLotfusspunkt"]; }
        public BarButtonItem GetPunktkonstruktionPolarNeigungHoehe() { return constructions["iPunktkonstruktionPolarNeigungHoehe"]; }
        public BarButtonItem GetPunktkonstruktionInPolygonAendern() { return constructions["iPunktkonstruktionInPolygonAendern"]; }
        public BarButtonItem GetPunktkonstruktionAusBogenschnitt() { return constructions["iPunktkonstruktionBogenschnitt"]; }
        public BarButtonItem GetPunktkonstruktionSchnittpunkt() { return constructions["iPunktkonstruktionSchnittpunkt"]; }
        public BarButtonItem GetPunktkonstruktionPunktInEbene() { return constructions["iPunktkonstruktionPunktInEbene"]; }
        public BarButtonItem GetPunktkonstruktionFlaechenschwerpunkt() { return constructions["iPunktkonstruktionFlaechenschwerpunkt"]; }
    }
}
