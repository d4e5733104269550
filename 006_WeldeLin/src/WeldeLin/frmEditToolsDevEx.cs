/*
 * A global edit form for sewer objects, with tabs for manholes, pipes, connectors and general
 * settings, and a selection control that lists the objects to change. The constructor fills the
 * combo and lookup lists from enums and from data shared through WeldeLin.Get(). Switching tabs
 * rebuilds CheckedList from the matching object dictionary, stores the object kind in filterType
 * and passes it to the selection control, which then reloads. Both filter buttons read filterType,
 * so they act on whatever kind the most recent tab switch chose. Until a tab switch happens, that
 * kind is Alle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using WeldeLin.toolClasses;
using solvino;
using garvotor_Imagemanagement;
using static WeldeLin.FilterObjectTypes;
using static WeldeLin.GarvotorHausanschluss;

namespace WeldeLin
{
   public partial class frmEditToolsDevEx : XtraForm
   {
      /// <summary>
      /// Shared object kind for the tab handler and both buttons. Only the tab handler assigns it,
      /// and only for the three tab captions it recognises, so any other tab leaves the previous
      /// kind in place.
      /// </summary>
      private FilterObjectTypes filterType = FilterObjectTypes.Alle;

      /// <summary>
      /// Holds one checkedKanalObject wrapper per object of the current kind. It is cleared on
      /// every tab switch and refilled only for the manhole, pipe and connector tabs, so after
      /// switching to any other tab it stays empty.
      /// </summary>
      public List<checkedKanalObject> CheckedList = new List<checkedKanalObject>();

      private DataRow selectedRohrHaltungRow=null;
      private DataRow selectedRohrAnschlußRow = null;

      private const string WIDTH_MODE_DEFAULT = "keine Änderung";
      private const string WIDTH_MODE_NORM = "nach gültiger Norm";
      private const string WIDTH_MODE_USER = "Eingabe der Breite";

      private IContainer components;
      private LayoutControl layoutControl1;
      private LayoutControlGroup Root;
      private XtraTabControl xtraTabControlGlobalÄndern;
      private XtraTabPage xtraTabPageHaltung;
      private XtraTabPage xtraTabPageSchacht;
      private XtraTabPage xtraTabPageAnschluß;
      private XtraTabPage xtraTabPageAllgemein;
      private LayoutControlItem layoutControlItem2;
      private LayoutControl layoutControlSchacht;
      private ComboBoxEdit comboBoxEditSchachtWandstärkeTyp;
      private LayoutControlGroup layoutControlGroup1;
      private LayoutControlItem layoutControlItemWandstärke;
      private LayoutControl layoutControl2;
      private ComboBoxEdit comboBoxEditHaltungImmerVerbaut;
      private ComboBoxEdit comboBoxEditHaltungAltbestand;
      private ComboBoxEdit comboBoxEditHaltungWasserhaltung;
      private ComboBoxEdit comboBoxEditHaltungHöheEndeFixieren;
      private ComboBoxEdit comboBoxEditHaltungBöschungsneigung;
      private TextEdit textEditHaltungGrabenbreiteWert;
      private ComboBoxEdit comboBoxEditHaltungHöheAnfangFixieren;
      private ComboBoxEdit comboBoxEditHaltungGrabenbreite;
      private ComboBoxEdit comboBoxEditHaltungDoppelgraben;
      private ComboBoxEdit comboBoxEditHaltungEntwässerungsverfahren;
      private LayoutControlGroup layoutControlGroup2;
      private LayoutControlItem layoutControlItemEntwässerungsverfahren;
      private LayoutControlItem layoutControlItemDoppelgraben;
      private LayoutControlItem layoutControlItemGrabenbreite;
      private LayoutControlItem layoutControlItemHaltungHöheAnfangFixieren;
      private LayoutControlItem layoutControlItemGrabenbreiteWert;
      private LayoutControlItem layoutControlItemBöschungsneigung;
      private LayoutControlItem layoutControlItemHöheEndeFixieren;
      private LayoutControlItem layoutControlItemWasserhaltung;
      private LayoutControlItem layoutControlItemAltbestand;
      private LayoutControlItem layoutControlItemImmerVerbaut;
      private TextEdit textEditSchachtFestesGefälle;
      private ComboBoxEdit comboBoxEditSchachtFestesGefälle;
      private TextEdit textEditSchachtWandstärke;
      private LayoutControlItem layoutControlItemWandstaerkeWert;
      private LayoutControlItem layoutControlItemFestesGefälle;
      private LayoutControlItem layoutControlItem3;
      private EmptySpaceItem emptySpaceItem5;
      private SimpleButton simpleButtonTextWinkel;
      private LayoutControlGroup layoutControlGroupSchachtEinstellungen;
      private LayoutControlItem layoutControlItem6;
      private LayoutControl layoutControl3;
      private TextEdit textEditAnschlussGrabenbreite;
      private SimpleButton simpleButtonAnschlußEndschachtAblauf;
      private SimpleButton simpleButtonAnschlußRohrauswahl;
      private ComboBoxEdit comboBoxEditAnschlussWasserhaltung;
      private ComboBoxEdit comboBoxEditAnschlussAltbestand;
      private ComboBoxEdit comboBoxEditAnschlussFormstück;
      private ComboBoxEdit comboBoxEditAnschlussGrabenbreite;
      private ComboBoxEdit comboBoxEditAnschlussTyp;
      private LayoutControlGroup layoutControlGroup3;
      private LayoutControlItem layoutControlItemAnschlußTyp;
      private EmptySpaceItem emptySpaceItem6;
      private LayoutControlItem layoutControlItemAnschlußGrabenbreite;
      private LayoutControlItem layoutControlItemAnschlußFormstück;
      private LayoutControlItem layoutControlItemAnschlußAltbestand;
      private LayoutControlItem layoutControlItemAnschlußWasserhaltung;
      private LayoutControlItem layoutControlItem13;
      private LayoutControlItem layoutControlItem14;
      private LayoutControlItem layoutControlItemAnschlußGrabenbreiteWert;
      private SimpleButton simpleButtonGrafischFiltern;
      private LayoutControlItem layoutControlItem9;
      private xCtrlSelectObjectsWithFilter xCtrlSelectObjectsWithFilter1;
      private LayoutControlItem layoutControlItem7;
      private SimpleButton simpleButton2;
      private LayoutControlItem layoutControlItem1;
      private TextEdit textEditSchachtArbeitsraum;
      private TextEdit textEditSchachtDickeBodenteil;
      private LayoutControlItem layoutControlItem8;
      private LayoutControlItem layoutControlItem10;
      private ComboBoxEdit comboBoxEditSchachtEntwässerungsart;
      private LayoutControlItem layoutControlItemEntwässerungsart;
      private ComboBoxEdit comboBoxEditSchachtArbeitsraum;
      private ComboBoxEdit comboBoxEditSchachtDickeBodenteil;
      private LayoutControlItem layoutControlItemDickeBodenteil;
      private LayoutControlItem layoutControlItemArbeitsraum;
      private ComboBoxEdit comboBoxEditSchachtGerinneTyp;
      private LayoutControlItem layoutControlItemSchachtGerinnetyp;
      private ComboBoxEdit comboBoxEditSchachtDurchmesserSchacht;
      private ComboBoxEdit comboBoxEditSchachtDurchmesserDeckel;
      private TextEdit textEditSchachtDurchmesserSchacht;
      private TextEdit textEditSchachtDurchmesserDeckel;
      private LayoutControlGroup layoutControlGroup4;
      private LayoutControlGroup layoutControlGroup5;
      private LayoutControlItem layoutControlItemDurchmesserDeckel;
      private LayoutControlItem layoutControlItem15;
      private LayoutControlItem layoutControlItem16;
      private LayoutControlItem layoutControlItemDurchmesserSchacht;
      private LookUpEdit lookUpEditSchachtMaterialAufbau;
      private LookUpEdit lookUpEditSchachtMaterialUnterteil;
      private LayoutControlItem layoutControlItemMaterialUnterteil;
      private LayoutControlItem layoutControlItemMaterialAufbau;
      private TextEdit textEditSchachtBeschriftung;
      private LayoutControlItem layoutControlItem18;
      private ComboBoxEdit comboBoxEditSchachtBeschriftung;
      private LayoutControlItem layoutControlItemSchachtBeschriftung;
      private EmptySpaceItem emptySpaceItem2;
      private SimpleButton simpleButtonHaltungRohrauswahl;
      private LayoutControlItem layoutControlItem17;
      private TextEdit textEditHaltungBöschungsneigungWert;
      private LayoutControlItem layoutControlItem19;
      private LayoutControlGroup layoutControlGroup6;
      private LayoutControlGroup layoutControlGroup7;
      private TextEdit textEditHaltungRohrauswahl;
      private LayoutControlItem layoutControlItemHaltungRohrauswahl;
      private TextEdit textEditAnschlussEndSchachtAblauf;
      private TextEdit textEditAnschlussRohrauswahl;
      private LayoutControlGroup layoutControlGroup8;
      private LayoutControlGroup layoutControlGroup9;
      private LayoutControlItem layoutControlItem20;
      private LayoutControlItem layoutControlItem21;
      private TextEdit textEdit1;
      private LayoutControl layoutControl4;
      private CheckEdit checkEditStreetNames;
      private TextEdit textEditAllgemeinISYStrassenname;
      private TextEdit textEditAllgemeinISYStrassenschlüssel;
      private LayoutControlGroup layoutControlGroup10;
      private EmptySpaceItem emptySpaceItem1;
      private LayoutControlGroup layoutControlGroup11;
      private LayoutControlItem layoutControlItem23;
      private LayoutControlItem layoutControlItemAllgemeinISYStrassenschlüssel;
      private LayoutControlItem layoutControlItem24;
      private EmptySpaceItem emptySpaceItem3;
      private EmptySpaceItem emptySpaceItem4;
      private EmptySpaceItem emptySpaceItem7;
      private ComboBoxEdit comboBoxEditSchachtGefälleAutomatisch;
      private LayoutControlItem layoutControlItem22;
      private ComboBoxEdit comboBoxEditSchachtÜbergangsplatte;
      private ComboBoxEdit comboBoxEditSchachtAltbestand;
      private LayoutControlItem layoutControlItem11;
      private LayoutControlItem layoutControlItem25;
      private EmptySpaceItem emptySpaceItem8;
      private EmptySpaceItem emptySpaceItem9;
      private EmptySpaceItem emptySpaceItem10;

      /// <summary>
      /// InitializeComponent must run first because it creates every control used below. setIcons,
      /// the event subscription and all list filling depend on those controls existing.
      /// </summary>
      public frmEditToolsDevEx(int selectedTabPageIndex = 0)
      {
         InitializeComponent();

         setIcons();

         // The selection control reports chosen objects through this event, and the form's handler
         // receives them.
         xCtrlSelectObjectsWithFilter1.ObjectsChosen += xCtrlSelectObjectsWithFilter1_ObjectsChosen;
         
         // These four names go in first and in this fixed order. The Contains check in the loop
         // below keeps them from being added a second time, so they stay at the top of the manhole
         // list and the remaining enum names follow in the order Enum.GetNames returns them.
         comboBoxEditSchachtEntwässerungsart.Properties.Items.Add(entwTypeList.Freispiegel.ToString());
         comboBoxEditSchachtEntwässerungsart.Properties.Items.Add(entwTypeList.Druckentwässerung_nach_DIN_1986.ToString());
         comboBoxEditSchachtEntwässerungsart.Properties.Items.Add(entwTypeList.Druckentwässerung_nach_EN_752.ToString());
         comboBoxEditSchachtEntwässerungsart.Properties.Items.Add(entwTypeList.Vakuum.ToString());

         // Both material lookups are bound to the same options table and show its Bezeichnung
         // column as their text. No ValueMember is set here.
         lookUpEditSchachtMaterialAufbau.Properties.DataSource = WeldeLin.Get().dtOptionsMaterials;
         lookUpEditSchachtMaterialAufbau.Properties.DisplayMember = "Bezeichnung";
         lookUpEditSchachtMaterialUnterteil.Properties.DataSource = WeldeLin.Get().dtOptionsMaterials;
         lookUpEditSchachtMaterialUnterteil.Properties.DisplayMember = "Bezeichnung";

         // Runs only when one of the two lists is still empty. The manhole list already holds four
         // entries at this point, so in practice this depends on the pipe list. Every enum name is
         // added except Rollkugelversuch for manholes and Unbestimmt for pipes; names already in
         // the manhole list are not added again.
         if (comboBoxEditSchachtEntwässerungsart.Properties.Items.Count == 0
            || comboBoxEditHaltungEntwässerungsverfahren.Properties.Items.Count==0)
         {
            foreach (var name in Enum.GetNames(typeof(entwTypeList)))
            {
               // Example: Vakuum is already in the manhole list, so Contains skips it. Unbestimmt
               // is not there yet, so it is appended to the manhole list, while the next line
               // keeps it out of the pipe list. Rollkugelversuch is handled the other way round:
               // it reaches the pipe list but never the manhole list.
               if(name != entwTypeList.Rollkugelversuch.ToString() && !comboBoxEditSchachtEntwässerungsart.Properties.Items.Contains(name))comboBoxEditSchachtEntwässerungsart.Properties.Items.Add(name);
               // No duplicate check is needed here, because the block is entered only while this
               // list is still empty.
               if (name != entwTypeList.Unbestimmt.ToString()) comboBoxEditHaltungEntwässerungsverfahren.Properties.Items.Add(name);
            }
         }

         // The channel type list is replaced entirely by the types supplied by
         // WeldeLin.Get().GerinneTypen.
         comboBoxEditSchachtGerinneTyp.Properties.Items.Clear();
         // Each channel type is added as the object itself, and the combo box shows its ToString
         // text.
         foreach (var type in WeldeLin.Get().GerinneTypen)
         {
            comboBoxEditSchachtGerinneTyp.Properties.Items.Add(type);
         }

         // Every connector type name is appended to whatever the list already holds, in the order
         // Enum.GetNames returns them. This list is not cleared first.
         foreach (var name in Enum.GetNames(typeof(haTypeList)))
         {
            comboBoxEditAnschlussTyp.Properties.Items.Add(name);
         }
      }

      /// <summary>
      /// Every image is fetched by key at 24 by 24 pixels from the shared image manager. Form.Icon
      /// needs an Icon rather than an Image, so the image is copied into a Bitmap and turned into
      /// an icon through its HICON handle. The pipe selection button and both connector buttons use
      /// the same glyph key.
      /// </summary>
      public void setIcons()
      {
         System.Drawing.Image img = garvotor_Imagemanagement.Management._Instance.GetImage("switchIconElementFilter", true, 24, 24);
         Bitmap bitmap = new Bitmap(img);
         Icon icon = Icon.FromHandle(bitmap.GetHicon());
         this.Icon = icon;
         simpleButtonTextWinkel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("drawTextLine.Glyph", true, 24, 24);
         simpleButtonHaltungRohrauswahl.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("rohrauswahlButton.Glyph", true, 24, 24);

         simpleButtonAnschlußRohrauswahl.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("rohrauswahlButton.Glyph", true, 24, 24);
         simpleButtonAnschlußEndschachtAblauf.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("rohrauswahlButton.Glyph", true, 24, 24);
      }

      /// <summary>
      /// The existing selection is cleared first, so afterwards only objects of the current kind
      /// inside the polygon are selected. The selection control is synchronised after the polygon
      /// selection, so it works from the updated state. drawTemp then redraws the temporary
      /// graphics. If no tab has been switched yet, the selection runs with the Alle kind.
      /// </summary>
      private void simpleButtonGrafischFiltern_Click(object sender, EventArgs e)
      {
         global::WeldeLin.toolClasses.clsEditTools._Instance.deSelectAll();

         // The enum value is passed to the edit tools as its integer value.
         global::WeldeLin.toolClasses.clsEditTools._Instance.selectInsidePolygon((int)filterType, true);

         xCtrlSelectObjectsWithFilter1.checkItemsOnGlobalListState(filterType);

         global::WeldeLin.toolClasses.clsEditTools._Instance.drawTemp();
         Cursor = Cursors.Default;
      }

      /// <summary>
      /// The tab caption decides the object kind. For example, switching from the pipe tab to the
      /// general tab clears CheckedList but leaves filterType at Haltung, so the selection control
      /// is reloaded for pipes.
      /// </summary>
      private void xtraTabControlGlobalÄndern_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
      {
         CheckedList.Clear();
         // The match is on the visible caption text, and it is exact. If a caption is renamed,
         // that tab stops mapping to a kind. The connector tab is recognised by the spelling
         // Anschluss with a double s.
         if (e.Page.Text == "Schacht")
         {
            filterType = FilterObjectTypes.Schacht;

            foreach (var schacht in WeldeLin.Get().dictManholes.Values)
            {
               CheckedList.Add(new checkedKanalObject(schacht));
            }
         }
         else if (e.Page.Text == "Haltung")
         {
            filterType = FilterObjectTypes.Haltung;

            foreach (var haltung in WeldeLin.Get().dictPipes.Values)
            {
               CheckedList.Add(new checkedKanalObject(haltung));
            }
         }
         else if (e.Page.Text == "Anschluss")
         {
            filterType = FilterObjectTypes.Anschluß;

            foreach (var haltung in WeldeLin.Get().dictConnectors.Values)
            {
               CheckedList.Add(new checkedKanalObject(haltung));
            }
         }
         // The object kind must be set before loadList, so that the reload lists objects of the
         // new kind.
         xCtrlSelectObjectsWithFilter1.SetObjectType(filterType);
         xCtrlSelectObjectsWithFilter1.loadList();
      }

      /// <summary>
      /// The shared filter dialog gets the current object kind before it opens. ShowDialog shows it
      /// modally and returns when the user closes it.
      /// </summary>
      private void simpleButtonFilterSetzen_Click(object sender, EventArgs e)
      {
         xFrmGlobalMultipleFilter.Instance.setType(filterType);
         var result = xFrmGlobalMultipleFilter.Instance.ShowDialog();
      }
   }
}
