namespace WeldeLin
{
  public partial class frmEditToolsDevEx : DevExpress.XtraEditors.XtraForm
  {
    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
      this.xCtrlSelectObjectsWithFilter1 = new xCtrlSelectObjectsWithFilter();
      this.simpleButtonGrafischFiltern = new DevExpress.XtraEditors.SimpleButton();
      this.xtraTabControlGlobalÄndern = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPageSchacht = new DevExpress.XtraTab.XtraTabPage();
      this.layoutControlSchacht = new DevExpress.XtraLayout.LayoutControl();
      this.comboBoxEditSchachtÜbergangsplatte = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditSchachtAltbestand = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditSchachtGefälleAutomatisch = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditSchachtBeschriftung = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditSchachtBeschriftung = new DevExpress.XtraEditors.TextEdit();
      this.lookUpEditSchachtMaterialAufbau = new DevExpress.XtraEditors.LookUpEdit();
      this.lookUpEditSchachtMaterialUnterteil = new DevExpress.XtraEditors.LookUpEdit();
      this.comboBoxEditSchachtDurchmesserSchacht = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditSchachtDurchmesserDeckel = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditSchachtDurchmesserSchacht = new DevExpress.XtraEditors.TextEdit();
      this.textEditSchachtDurchmesserDeckel = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEditSchachtGerinneTyp = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditSchachtArbeitsraum = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditSchachtDickeBodenteil = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditSchachtEntwässerungsart = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditSchachtArbeitsraum = new DevExpress.XtraEditors.TextEdit();
      this.textEditSchachtDickeBodenteil = new DevExpress.XtraEditors.TextEdit();
      this.simpleButtonTextWinkel = new DevExpress.XtraEditors.SimpleButton();
      this.textEditSchachtFestesGefälle = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEditSchachtFestesGefälle = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditSchachtWandstärke = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEditSchachtWandstärkeTyp = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroupSchachtEinstellungen = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemEntwässerungsart = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemSchachtGerinnetyp = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemMaterialUnterteil = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemMaterialAufbau = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemSchachtBeschriftung = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemWandstärke = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemWandstaerkeWert = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemArbeitsraum = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDickeBodenteil = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemDurchmesserDeckel = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemFestesGefälle = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDurchmesserSchacht = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.xtraTabPageHaltung = new DevExpress.XtraTab.XtraTabPage();
      this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
      this.textEditHaltungRohrauswahl = new DevExpress.XtraEditors.TextEdit();
      this.textEditHaltungBöschungsneigungWert = new DevExpress.XtraEditors.TextEdit();
      this.simpleButtonHaltungRohrauswahl = new DevExpress.XtraEditors.SimpleButton();
      this.comboBoxEditHaltungImmerVerbaut = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditHaltungAltbestand = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditHaltungWasserhaltung = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditHaltungHöheEndeFixieren = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditHaltungBöschungsneigung = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditHaltungGrabenbreiteWert = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEditHaltungHöheAnfangFixieren = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditHaltungGrabenbreite = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditHaltungDoppelgraben = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditHaltungEntwässerungsverfahren = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemEntwässerungsverfahren = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemWasserhaltung = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAltbestand = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemImmerVerbaut = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDoppelgraben = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemGrabenbreiteWert = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemHaltungHöheAnfangFixieren = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemHöheEndeFixieren = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemGrabenbreite = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemHaltungRohrauswahl = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemBöschungsneigung = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.xtraTabPageAnschluß = new DevExpress.XtraTab.XtraTabPage();
      this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
      this.textEditAnschlussEndSchachtAblauf = new DevExpress.XtraEditors.TextEdit();
      this.textEditAnschlussRohrauswahl = new DevExpress.XtraEditors.TextEdit();
      this.textEditAnschlussGrabenbreite = new DevExpress.XtraEditors.TextEdit();
      this.simpleButtonAnschlußEndschachtAblauf = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonAnschlußRohrauswahl = new DevExpress.XtraEditors.SimpleButton();
      this.comboBoxEditAnschlussWasserhaltung = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditAnschlussAltbestand = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditAnschlussFormstück = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditAnschlussGrabenbreite = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditAnschlussTyp = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemAnschlußFormstück = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAnschlußAltbestand = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAnschlußWasserhaltung = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAnschlußTyp = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAnschlußGrabenbreite = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAnschlußGrabenbreiteWert = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.xtraTabPageAllgemein = new DevExpress.XtraTab.XtraTabPage();
      this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
      this.checkEditStreetNames = new DevExpress.XtraEditors.CheckEdit();
      this.textEditAllgemeinISYStrassenname = new DevExpress.XtraEditors.TextEdit();
      this.textEditAllgemeinISYStrassenschlüssel = new DevExpress.XtraEditors.TextEdit();
      this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAllgemeinISYStrassenschlüssel = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlGlobalÄndern)).BeginInit();
      this.xtraTabControlGlobalÄndern.SuspendLayout();
      this.xtraTabPageSchacht.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlSchacht)).BeginInit();
      this.layoutControlSchacht.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtÜbergangsplatte.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtAltbestand.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtGefälleAutomatisch.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtBeschriftung.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtBeschriftung.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSchachtMaterialAufbau.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSchachtMaterialUnterteil.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtDurchmesserSchacht.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtDurchmesserDeckel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtDurchmesserSchacht.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtDurchmesserDeckel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtGerinneTyp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtArbeitsraum.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtDickeBodenteil.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtEntwässerungsart.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtArbeitsraum.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtDickeBodenteil.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtFestesGefälle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtFestesGefälle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtWandstärke.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtWandstärkeTyp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchachtEinstellungen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEntwässerungsart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtGerinnetyp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialUnterteil)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialAufbau)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtBeschriftung)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstärke)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstaerkeWert)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArbeitsraum)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDickeBodenteil)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDurchmesserDeckel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFestesGefälle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDurchmesserSchacht)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
      this.xtraTabPageHaltung.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
      this.layoutControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditHaltungRohrauswahl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditHaltungBöschungsneigungWert.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungImmerVerbaut.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungAltbestand.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungWasserhaltung.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungHöheEndeFixieren.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungBöschungsneigung.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditHaltungGrabenbreiteWert.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungHöheAnfangFixieren.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungGrabenbreite.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungDoppelgraben.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungEntwässerungsverfahren.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEntwässerungsverfahren)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWasserhaltung)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAltbestand)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImmerVerbaut)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDoppelgraben)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenbreiteWert)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungHöheAnfangFixieren)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHöheEndeFixieren)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenbreite)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungRohrauswahl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBöschungsneigung)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
      this.xtraTabPageAnschluß.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
      this.layoutControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAnschlussEndSchachtAblauf.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAnschlussRohrauswahl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAnschlussGrabenbreite.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussWasserhaltung.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussAltbestand.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussFormstück.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussGrabenbreite.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussTyp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußFormstück)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußAltbestand)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußWasserhaltung)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußTyp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußGrabenbreite)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußGrabenbreiteWert)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
      this.xtraTabPageAllgemein.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
      this.layoutControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditStreetNames.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAllgemeinISYStrassenname.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAllgemeinISYStrassenschlüssel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllgemeinISYStrassenschlüssel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.simpleButton2);
      this.layoutControl1.Controls.Add(this.xCtrlSelectObjectsWithFilter1);
      this.layoutControl1.Controls.Add(this.simpleButtonGrafischFiltern);
      this.layoutControl1.Controls.Add(this.xtraTabControlGlobalÄndern);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(950, 385, 650, 400);
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(1079, 584);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // simpleButton2
      // 
      this.simpleButton2.Location = new System.Drawing.Point(170, 12);
      this.simpleButton2.Name = "simpleButton2";
      this.simpleButton2.Size = new System.Drawing.Size(159, 22);
      this.simpleButton2.StyleController = this.layoutControl1;
      this.simpleButton2.TabIndex = 9;
      this.simpleButton2.Text = "Bauwerke auswählen";
      this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
      // 
      // xCtrlSelectObjectsWithFilter1
      // 
      this.xCtrlSelectObjectsWithFilter1.Location = new System.Drawing.Point(12, 38);
      this.xCtrlSelectObjectsWithFilter1.Name = "xCtrlSelectObjectsWithFilter1";
      this.xCtrlSelectObjectsWithFilter1.SelectedObjekt = null;
      this.xCtrlSelectObjectsWithFilter1.Size = new System.Drawing.Size(317, 534);
      this.xCtrlSelectObjectsWithFilter1.TabIndex = 8;
      this.xCtrlSelectObjectsWithFilter1.Load += new System.EventHandler(this.xCtrlSelectObjectsWithFilter1_Load);
      // 
      // simpleButtonGrafischFiltern
      // 
      this.simpleButtonGrafischFiltern.Location = new System.Drawing.Point(12, 12);
      this.simpleButtonGrafischFiltern.Name = "simpleButtonGrafischFiltern";
      this.simpleButtonGrafischFiltern.Size = new System.Drawing.Size(154, 22);
      this.simpleButtonGrafischFiltern.StyleController = this.layoutControl1;
      this.simpleButtonGrafischFiltern.TabIndex = 5;
      this.simpleButtonGrafischFiltern.Text = "Grafisch filtern";
      this.simpleButtonGrafischFiltern.Click += new System.EventHandler(this.simpleButtonGrafischFiltern_Click);
      // 
      // xtraTabControlGlobalÄndern
      // 
      this.xtraTabControlGlobalÄndern.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
      this.xtraTabControlGlobalÄndern.Location = new System.Drawing.Point(333, 12);
      this.xtraTabControlGlobalÄndern.MultiLine = DevExpress.Utils.DefaultBoolean.False;
      this.xtraTabControlGlobalÄndern.Name = "xtraTabControlGlobalÄndern";
      this.xtraTabControlGlobalÄndern.SelectedTabPage = this.xtraTabPageSchacht;
      this.xtraTabControlGlobalÄndern.Size = new System.Drawing.Size(734, 560);
      this.xtraTabControlGlobalÄndern.TabIndex = 4;
      this.xtraTabControlGlobalÄndern.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageSchacht,
            this.xtraTabPageHaltung,
            this.xtraTabPageAnschluß,
            this.xtraTabPageAllgemein});
      this.xtraTabControlGlobalÄndern.TabPageWidth = 150;
      this.xtraTabControlGlobalÄndern.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlGlobalÄndern_SelectedPageChanged);
      // 
      // xtraTabPageSchacht
      // 
      this.xtraTabPageSchacht.Controls.Add(this.layoutControlSchacht);
      this.xtraTabPageSchacht.Name = "xtraTabPageSchacht";
      this.xtraTabPageSchacht.Size = new System.Drawing.Size(732, 535);
      this.xtraTabPageSchacht.Text = "Schacht";
      // 
      // layoutControlSchacht
      // 
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtÜbergangsplatte);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtAltbestand);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtGefälleAutomatisch);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtBeschriftung);
      this.layoutControlSchacht.Controls.Add(this.textEditSchachtBeschriftung);
      this.layoutControlSchacht.Controls.Add(this.lookUpEditSchachtMaterialAufbau);
      this.layoutControlSchacht.Controls.Add(this.lookUpEditSchachtMaterialUnterteil);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtDurchmesserSchacht);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtDurchmesserDeckel);
      this.layoutControlSchacht.Controls.Add(this.textEditSchachtDurchmesserSchacht);
      this.layoutControlSchacht.Controls.Add(this.textEditSchachtDurchmesserDeckel);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtGerinneTyp);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtArbeitsraum);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtDickeBodenteil);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtEntwässerungsart);
      this.layoutControlSchacht.Controls.Add(this.textEditSchachtArbeitsraum);
      this.layoutControlSchacht.Controls.Add(this.textEditSchachtDickeBodenteil);
      this.layoutControlSchacht.Controls.Add(this.simpleButtonTextWinkel);
      this.layoutControlSchacht.Controls.Add(this.textEditSchachtFestesGefälle);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtFestesGefälle);
      this.layoutControlSchacht.Controls.Add(this.textEditSchachtWandstärke);
      this.layoutControlSchacht.Controls.Add(this.comboBoxEditSchachtWandstärkeTyp);
      this.layoutControlSchacht.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControlSchacht.Location = new System.Drawing.Point(0, 0);
      this.layoutControlSchacht.Name = "layoutControlSchacht";
      this.layoutControlSchacht.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(962, 203, 650, 400);
      this.layoutControlSchacht.Root = this.layoutControlGroup1;
      this.layoutControlSchacht.Size = new System.Drawing.Size(732, 535);
      this.layoutControlSchacht.TabIndex = 0;
      this.layoutControlSchacht.Text = "layoutControl2";
      // 
      // comboBoxEditSchachtÜbergangsplatte
      // 
      this.comboBoxEditSchachtÜbergangsplatte.EditValue = "ja";
      this.comboBoxEditSchachtÜbergangsplatte.Location = new System.Drawing.Point(504, 237);
      this.comboBoxEditSchachtÜbergangsplatte.Name = "comboBoxEditSchachtÜbergangsplatte";
      this.comboBoxEditSchachtÜbergangsplatte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtÜbergangsplatte.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditSchachtÜbergangsplatte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtÜbergangsplatte.Size = new System.Drawing.Size(211, 20);
      this.comboBoxEditSchachtÜbergangsplatte.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtÜbergangsplatte.TabIndex = 54;
      // 
      // comboBoxEditSchachtAltbestand
      // 
      this.comboBoxEditSchachtAltbestand.EditValue = "ja";
      this.comboBoxEditSchachtAltbestand.Location = new System.Drawing.Point(504, 213);
      this.comboBoxEditSchachtAltbestand.Name = "comboBoxEditSchachtAltbestand";
      this.comboBoxEditSchachtAltbestand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtAltbestand.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditSchachtAltbestand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtAltbestand.Size = new System.Drawing.Size(211, 20);
      this.comboBoxEditSchachtAltbestand.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtAltbestand.TabIndex = 53;
      // 
      // comboBoxEditSchachtGefälleAutomatisch
      // 
      this.comboBoxEditSchachtGefälleAutomatisch.EditValue = "ja";
      this.comboBoxEditSchachtGefälleAutomatisch.Location = new System.Drawing.Point(510, 110);
      this.comboBoxEditSchachtGefälleAutomatisch.Name = "comboBoxEditSchachtGefälleAutomatisch";
      this.comboBoxEditSchachtGefälleAutomatisch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtGefälleAutomatisch.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditSchachtGefälleAutomatisch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtGefälleAutomatisch.Size = new System.Drawing.Size(115, 20);
      this.comboBoxEditSchachtGefälleAutomatisch.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtGefälleAutomatisch.TabIndex = 52;
      // 
      // comboBoxEditSchachtBeschriftung
      // 
      this.comboBoxEditSchachtBeschriftung.EditValue = "ja";
      this.comboBoxEditSchachtBeschriftung.Location = new System.Drawing.Point(151, 213);
      this.comboBoxEditSchachtBeschriftung.Name = "comboBoxEditSchachtBeschriftung";
      this.comboBoxEditSchachtBeschriftung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtBeschriftung.Properties.Items.AddRange(new object[] {
            "ja",
            "autom."});
      this.comboBoxEditSchachtBeschriftung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtBeschriftung.Size = new System.Drawing.Size(125, 20);
      this.comboBoxEditSchachtBeschriftung.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtBeschriftung.TabIndex = 51;
      this.comboBoxEditSchachtBeschriftung.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSchacht_SelectedIndexChanged);
      // 
      // textEditSchachtBeschriftung
      // 
      this.textEditSchachtBeschriftung.Enabled = false;
      this.textEditSchachtBeschriftung.Location = new System.Drawing.Point(320, 213);
      this.textEditSchachtBeschriftung.Name = "textEditSchachtBeschriftung";
      this.textEditSchachtBeschriftung.Size = new System.Drawing.Size(46, 20);
      this.textEditSchachtBeschriftung.StyleController = this.layoutControlSchacht;
      this.textEditSchachtBeschriftung.TabIndex = 50;
      // 
      // lookUpEditSchachtMaterialAufbau
      // 
      this.lookUpEditSchachtMaterialAufbau.Location = new System.Drawing.Point(504, 189);
      this.lookUpEditSchachtMaterialAufbau.Name = "lookUpEditSchachtMaterialAufbau";
      this.lookUpEditSchachtMaterialAufbau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lookUpEditSchachtMaterialAufbau.Properties.NullText = "";
      this.lookUpEditSchachtMaterialAufbau.Size = new System.Drawing.Size(211, 20);
      this.lookUpEditSchachtMaterialAufbau.StyleController = this.layoutControlSchacht;
      this.lookUpEditSchachtMaterialAufbau.TabIndex = 48;
      // 
      // lookUpEditSchachtMaterialUnterteil
      // 
      this.lookUpEditSchachtMaterialUnterteil.Location = new System.Drawing.Point(151, 189);
      this.lookUpEditSchachtMaterialUnterteil.Name = "lookUpEditSchachtMaterialUnterteil";
      this.lookUpEditSchachtMaterialUnterteil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lookUpEditSchachtMaterialUnterteil.Properties.NullText = "";
      this.lookUpEditSchachtMaterialUnterteil.Size = new System.Drawing.Size(215, 20);
      this.lookUpEditSchachtMaterialUnterteil.StyleController = this.layoutControlSchacht;
      this.lookUpEditSchachtMaterialUnterteil.TabIndex = 47;
      // 
      // comboBoxEditSchachtDurchmesserSchacht
      // 
      this.comboBoxEditSchachtDurchmesserSchacht.EditValue = "ja";
      this.comboBoxEditSchachtDurchmesserSchacht.Location = new System.Drawing.Point(510, 62);
      this.comboBoxEditSchachtDurchmesserSchacht.Name = "comboBoxEditSchachtDurchmesserSchacht";
      this.comboBoxEditSchachtDurchmesserSchacht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtDurchmesserSchacht.Properties.Items.AddRange(new object[] {
            "ja",
            "autom."});
      this.comboBoxEditSchachtDurchmesserSchacht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtDurchmesserSchacht.Size = new System.Drawing.Size(115, 20);
      this.comboBoxEditSchachtDurchmesserSchacht.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtDurchmesserSchacht.TabIndex = 43;
      this.comboBoxEditSchachtDurchmesserSchacht.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSchacht_SelectedIndexChanged);
      // 
      // comboBoxEditSchachtDurchmesserDeckel
      // 
      this.comboBoxEditSchachtDurchmesserDeckel.EditValue = "ja";
      this.comboBoxEditSchachtDurchmesserDeckel.Location = new System.Drawing.Point(510, 38);
      this.comboBoxEditSchachtDurchmesserDeckel.Name = "comboBoxEditSchachtDurchmesserDeckel";
      this.comboBoxEditSchachtDurchmesserDeckel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtDurchmesserDeckel.Properties.Items.AddRange(new object[] {
            "ja",
            "autom."});
      this.comboBoxEditSchachtDurchmesserDeckel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtDurchmesserDeckel.Size = new System.Drawing.Size(115, 20);
      this.comboBoxEditSchachtDurchmesserDeckel.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtDurchmesserDeckel.TabIndex = 42;
      this.comboBoxEditSchachtDurchmesserDeckel.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSchacht_SelectedIndexChanged);
      // 
      // textEditSchachtDurchmesserSchacht
      // 
      this.textEditSchachtDurchmesserSchacht.Enabled = false;
      this.textEditSchachtDurchmesserSchacht.Location = new System.Drawing.Point(669, 62);
      this.textEditSchachtDurchmesserSchacht.Name = "textEditSchachtDurchmesserSchacht";
      this.textEditSchachtDurchmesserSchacht.Size = new System.Drawing.Size(46, 20);
      this.textEditSchachtDurchmesserSchacht.StyleController = this.layoutControlSchacht;
      this.textEditSchachtDurchmesserSchacht.TabIndex = 40;
      // 
      // textEditSchachtDurchmesserDeckel
      // 
      this.textEditSchachtDurchmesserDeckel.Enabled = false;
      this.textEditSchachtDurchmesserDeckel.Location = new System.Drawing.Point(669, 38);
      this.textEditSchachtDurchmesserDeckel.Name = "textEditSchachtDurchmesserDeckel";
      this.textEditSchachtDurchmesserDeckel.Size = new System.Drawing.Size(46, 20);
      this.textEditSchachtDurchmesserDeckel.StyleController = this.layoutControlSchacht;
      this.textEditSchachtDurchmesserDeckel.TabIndex = 39;
      // 
      // comboBoxEditSchachtGerinneTyp
      // 
      this.comboBoxEditSchachtGerinneTyp.Location = new System.Drawing.Point(504, 165);
      this.comboBoxEditSchachtGerinneTyp.Name = "comboBoxEditSchachtGerinneTyp";
      this.comboBoxEditSchachtGerinneTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtGerinneTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtGerinneTyp.Size = new System.Drawing.Size(211, 20);
      this.comboBoxEditSchachtGerinneTyp.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtGerinneTyp.TabIndex = 37;
      // 
      // comboBoxEditSchachtArbeitsraum
      // 
      this.comboBoxEditSchachtArbeitsraum.EditValue = "ja";
      this.comboBoxEditSchachtArbeitsraum.Location = new System.Drawing.Point(147, 86);
      this.comboBoxEditSchachtArbeitsraum.Name = "comboBoxEditSchachtArbeitsraum";
      this.comboBoxEditSchachtArbeitsraum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtArbeitsraum.Properties.Items.AddRange(new object[] {
            "ja",
            "autom."});
      this.comboBoxEditSchachtArbeitsraum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtArbeitsraum.Size = new System.Drawing.Size(125, 20);
      this.comboBoxEditSchachtArbeitsraum.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtArbeitsraum.TabIndex = 36;
      this.comboBoxEditSchachtArbeitsraum.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSchacht_SelectedIndexChanged);
      // 
      // comboBoxEditSchachtDickeBodenteil
      // 
      this.comboBoxEditSchachtDickeBodenteil.EditValue = "ja";
      this.comboBoxEditSchachtDickeBodenteil.Location = new System.Drawing.Point(147, 62);
      this.comboBoxEditSchachtDickeBodenteil.Name = "comboBoxEditSchachtDickeBodenteil";
      this.comboBoxEditSchachtDickeBodenteil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtDickeBodenteil.Properties.Items.AddRange(new object[] {
            "ja",
            "autom."});
      this.comboBoxEditSchachtDickeBodenteil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtDickeBodenteil.Size = new System.Drawing.Size(125, 20);
      this.comboBoxEditSchachtDickeBodenteil.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtDickeBodenteil.TabIndex = 35;
      this.comboBoxEditSchachtDickeBodenteil.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSchacht_SelectedIndexChanged);
      // 
      // comboBoxEditSchachtEntwässerungsart
      // 
      this.comboBoxEditSchachtEntwässerungsart.Location = new System.Drawing.Point(151, 165);
      this.comboBoxEditSchachtEntwässerungsart.Name = "comboBoxEditSchachtEntwässerungsart";
      this.comboBoxEditSchachtEntwässerungsart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtEntwässerungsart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtEntwässerungsart.Size = new System.Drawing.Size(215, 20);
      this.comboBoxEditSchachtEntwässerungsart.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtEntwässerungsart.TabIndex = 33;
      // 
      // textEditSchachtArbeitsraum
      // 
      this.textEditSchachtArbeitsraum.Enabled = false;
      this.textEditSchachtArbeitsraum.Location = new System.Drawing.Point(316, 86);
      this.textEditSchachtArbeitsraum.Name = "textEditSchachtArbeitsraum";
      this.textEditSchachtArbeitsraum.Size = new System.Drawing.Size(46, 20);
      this.textEditSchachtArbeitsraum.StyleController = this.layoutControlSchacht;
      this.textEditSchachtArbeitsraum.TabIndex = 32;
      // 
      // textEditSchachtDickeBodenteil
      // 
      this.textEditSchachtDickeBodenteil.Enabled = false;
      this.textEditSchachtDickeBodenteil.Location = new System.Drawing.Point(316, 62);
      this.textEditSchachtDickeBodenteil.Name = "textEditSchachtDickeBodenteil";
      this.textEditSchachtDickeBodenteil.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEditSchachtDickeBodenteil.Properties.MaskSettings.Set("mask", "n2");
      this.textEditSchachtDickeBodenteil.Properties.MaskSettings.Set("culture", "de-DE");
      this.textEditSchachtDickeBodenteil.Properties.MaskSettings.Set("showPlaceHolders", "false");
      this.textEditSchachtDickeBodenteil.Size = new System.Drawing.Size(46, 20);
      this.textEditSchachtDickeBodenteil.StyleController = this.layoutControlSchacht;
      this.textEditSchachtDickeBodenteil.TabIndex = 31;
      // 
      // simpleButtonTextWinkel
      // 
      this.simpleButtonTextWinkel.Enabled = false;
      this.simpleButtonTextWinkel.Location = new System.Drawing.Point(17, 237);
      this.simpleButtonTextWinkel.Name = "simpleButtonTextWinkel";
      this.simpleButtonTextWinkel.Size = new System.Drawing.Size(349, 22);
      this.simpleButtonTextWinkel.StyleController = this.layoutControlSchacht;
      this.simpleButtonTextWinkel.TabIndex = 21;
      this.simpleButtonTextWinkel.Text = "Winkel automatische Bogenauflösung";
      this.simpleButtonTextWinkel.Click += new System.EventHandler(this.simpleButtonTextWinkel_Click);
      // 
      // textEditSchachtFestesGefälle
      // 
      this.textEditSchachtFestesGefälle.Enabled = false;
      this.textEditSchachtFestesGefälle.Location = new System.Drawing.Point(669, 86);
      this.textEditSchachtFestesGefälle.Name = "textEditSchachtFestesGefälle";
      this.textEditSchachtFestesGefälle.Size = new System.Drawing.Size(46, 20);
      this.textEditSchachtFestesGefälle.StyleController = this.layoutControlSchacht;
      this.textEditSchachtFestesGefälle.TabIndex = 17;
      // 
      // comboBoxEditSchachtFestesGefälle
      // 
      this.comboBoxEditSchachtFestesGefälle.EditValue = "ja";
      this.comboBoxEditSchachtFestesGefälle.Enabled = false;
      this.comboBoxEditSchachtFestesGefälle.Location = new System.Drawing.Point(510, 86);
      this.comboBoxEditSchachtFestesGefälle.Name = "comboBoxEditSchachtFestesGefälle";
      this.comboBoxEditSchachtFestesGefälle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtFestesGefälle.Properties.Items.AddRange(new object[] {
            "ja",
            "autom."});
      this.comboBoxEditSchachtFestesGefälle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtFestesGefälle.Size = new System.Drawing.Size(115, 20);
      this.comboBoxEditSchachtFestesGefälle.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtFestesGefälle.TabIndex = 16;
      this.comboBoxEditSchachtFestesGefälle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSchacht_SelectedIndexChanged);
      // 
      // textEditSchachtWandstärke
      // 
      this.textEditSchachtWandstärke.Enabled = false;
      this.textEditSchachtWandstärke.Location = new System.Drawing.Point(316, 38);
      this.textEditSchachtWandstärke.Name = "textEditSchachtWandstärke";
      this.textEditSchachtWandstärke.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEditSchachtWandstärke.Properties.MaskSettings.Set("mask", "n2");
      this.textEditSchachtWandstärke.Properties.MaskSettings.Set("culture", "de-DE");
      this.textEditSchachtWandstärke.Properties.MaskSettings.Set("showPlaceHolders", "false");
      this.textEditSchachtWandstärke.Size = new System.Drawing.Size(46, 20);
      this.textEditSchachtWandstärke.StyleController = this.layoutControlSchacht;
      this.textEditSchachtWandstärke.TabIndex = 5;
      // 
      // comboBoxEditSchachtWandstärkeTyp
      // 
      this.comboBoxEditSchachtWandstärkeTyp.EditValue = "ja";
      this.comboBoxEditSchachtWandstärkeTyp.Location = new System.Drawing.Point(147, 38);
      this.comboBoxEditSchachtWandstärkeTyp.Name = "comboBoxEditSchachtWandstärkeTyp";
      this.comboBoxEditSchachtWandstärkeTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSchachtWandstärkeTyp.Properties.DropDownRows = 2;
      this.comboBoxEditSchachtWandstärkeTyp.Properties.Items.AddRange(new object[] {
            "ja",
            "autom."});
      this.comboBoxEditSchachtWandstärkeTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditSchachtWandstärkeTyp.Size = new System.Drawing.Size(125, 20);
      this.comboBoxEditSchachtWandstärkeTyp.StyleController = this.layoutControlSchacht;
      this.comboBoxEditSchachtWandstärkeTyp.TabIndex = 4;
      this.comboBoxEditSchachtWandstärkeTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSchacht_SelectedIndexChanged);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupSchachtEinstellungen,
            this.layoutControlGroup4,
            this.layoutControlGroup5});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(732, 535);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlGroupSchachtEinstellungen
      // 
      this.layoutControlGroupSchachtEinstellungen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEntwässerungsart,
            this.layoutControlItemSchachtGerinnetyp,
            this.layoutControlItemMaterialUnterteil,
            this.layoutControlItemMaterialAufbau,
            this.layoutControlItemSchachtBeschriftung,
            this.layoutControlItem6,
            this.layoutControlItem18,
            this.emptySpaceItem2,
            this.layoutControlItem11,
            this.layoutControlItem25});
      this.layoutControlGroupSchachtEinstellungen.Location = new System.Drawing.Point(0, 127);
      this.layoutControlGroupSchachtEinstellungen.Name = "layoutControlGroupSchachtEinstellungen";
      this.layoutControlGroupSchachtEinstellungen.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroupSchachtEinstellungen.Size = new System.Drawing.Size(712, 388);
      this.layoutControlGroupSchachtEinstellungen.Text = "Einstellungen";
      // 
      // layoutControlItemEntwässerungsart
      // 
      this.layoutControlItemEntwässerungsart.Control = this.comboBoxEditSchachtEntwässerungsart;
      this.layoutControlItemEntwässerungsart.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemEntwässerungsart.Name = "layoutControlItemEntwässerungsart";
      this.layoutControlItemEntwässerungsart.Size = new System.Drawing.Size(353, 24);
      this.layoutControlItemEntwässerungsart.Text = "Entwässerungsart:";
      this.layoutControlItemEntwässerungsart.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItemSchachtGerinnetyp
      // 
      this.layoutControlItemSchachtGerinnetyp.Control = this.comboBoxEditSchachtGerinneTyp;
      this.layoutControlItemSchachtGerinnetyp.Location = new System.Drawing.Point(353, 0);
      this.layoutControlItemSchachtGerinnetyp.Name = "layoutControlItemSchachtGerinnetyp";
      this.layoutControlItemSchachtGerinnetyp.Size = new System.Drawing.Size(349, 24);
      this.layoutControlItemSchachtGerinnetyp.Text = "Gerinneart:";
      this.layoutControlItemSchachtGerinnetyp.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItemMaterialUnterteil
      // 
      this.layoutControlItemMaterialUnterteil.Control = this.lookUpEditSchachtMaterialUnterteil;
      this.layoutControlItemMaterialUnterteil.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItemMaterialUnterteil.Name = "layoutControlItemMaterialUnterteil";
      this.layoutControlItemMaterialUnterteil.Size = new System.Drawing.Size(353, 24);
      this.layoutControlItemMaterialUnterteil.Text = "Beschichtung Unterteil:";
      this.layoutControlItemMaterialUnterteil.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItemMaterialAufbau
      // 
      this.layoutControlItemMaterialAufbau.Control = this.lookUpEditSchachtMaterialAufbau;
      this.layoutControlItemMaterialAufbau.Location = new System.Drawing.Point(353, 24);
      this.layoutControlItemMaterialAufbau.Name = "layoutControlItemMaterialAufbau";
      this.layoutControlItemMaterialAufbau.Size = new System.Drawing.Size(349, 24);
      this.layoutControlItemMaterialAufbau.Text = "Beschichtung Aufbau:";
      this.layoutControlItemMaterialAufbau.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItemSchachtBeschriftung
      // 
      this.layoutControlItemSchachtBeschriftung.Control = this.comboBoxEditSchachtBeschriftung;
      this.layoutControlItemSchachtBeschriftung.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemSchachtBeschriftung.MaxSize = new System.Drawing.Size(263, 24);
      this.layoutControlItemSchachtBeschriftung.MinSize = new System.Drawing.Size(263, 24);
      this.layoutControlItemSchachtBeschriftung.Name = "layoutControlItemSchachtBeschriftung";
      this.layoutControlItemSchachtBeschriftung.Size = new System.Drawing.Size(263, 24);
      this.layoutControlItemSchachtBeschriftung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemSchachtBeschriftung.Text = "Beschriftung:";
      this.layoutControlItemSchachtBeschriftung.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.simpleButtonTextWinkel;
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(353, 26);
      this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      // 
      // layoutControlItem18
      // 
      this.layoutControlItem18.Control = this.textEditSchachtBeschriftung;
      this.layoutControlItem18.Location = new System.Drawing.Point(263, 48);
      this.layoutControlItem18.MaxSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem18.MinSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem18.Name = "layoutControlItem18";
      this.layoutControlItem18.Size = new System.Drawing.Size(90, 24);
      this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem18.Text = "(m)";
      this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem18.TextSize = new System.Drawing.Size(35, 20);
      this.layoutControlItem18.TextToControlDistance = 5;
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(0, 98);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(702, 259);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItem11
      // 
      this.layoutControlItem11.Control = this.comboBoxEditSchachtAltbestand;
      this.layoutControlItem11.Location = new System.Drawing.Point(353, 48);
      this.layoutControlItem11.Name = "layoutControlItem11";
      this.layoutControlItem11.Size = new System.Drawing.Size(349, 24);
      this.layoutControlItem11.Text = "Altbestand:";
      this.layoutControlItem11.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItem25
      // 
      this.layoutControlItem25.Control = this.comboBoxEditSchachtÜbergangsplatte;
      this.layoutControlItem25.Location = new System.Drawing.Point(353, 72);
      this.layoutControlItem25.Name = "layoutControlItem25";
      this.layoutControlItem25.Size = new System.Drawing.Size(349, 26);
      this.layoutControlItem25.Text = "Übergangsplatte:";
      this.layoutControlItem25.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlGroup4
      // 
      this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemWandstärke,
            this.layoutControlItemWandstaerkeWert,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItemArbeitsraum,
            this.layoutControlItemDickeBodenteil,
            this.emptySpaceItem9,
            this.emptySpaceItem10});
      this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup4.Name = "layoutControlGroup4";
      this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup4.Size = new System.Drawing.Size(359, 127);
      this.layoutControlGroup4.Text = "Schacht";
      // 
      // layoutControlItemWandstärke
      // 
      this.layoutControlItemWandstärke.Control = this.comboBoxEditSchachtWandstärkeTyp;
      this.layoutControlItemWandstärke.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemWandstärke.MinSize = new System.Drawing.Size(253, 24);
      this.layoutControlItemWandstärke.Name = "layoutControlItemWandstärke";
      this.layoutControlItemWandstärke.Size = new System.Drawing.Size(259, 24);
      this.layoutControlItemWandstärke.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemWandstärke.Text = "Wandstärke:";
      this.layoutControlItemWandstärke.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemWandstärke.TextSize = new System.Drawing.Size(115, 13);
      this.layoutControlItemWandstärke.TextToControlDistance = 15;
      // 
      // layoutControlItemWandstaerkeWert
      // 
      this.layoutControlItemWandstaerkeWert.Control = this.textEditSchachtWandstärke;
      this.layoutControlItemWandstaerkeWert.Location = new System.Drawing.Point(259, 0);
      this.layoutControlItemWandstaerkeWert.MaxSize = new System.Drawing.Size(90, 24);
      this.layoutControlItemWandstaerkeWert.MinSize = new System.Drawing.Size(90, 24);
      this.layoutControlItemWandstaerkeWert.Name = "layoutControlItemWandstaerkeWert";
      this.layoutControlItemWandstaerkeWert.Size = new System.Drawing.Size(90, 24);
      this.layoutControlItemWandstaerkeWert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemWandstaerkeWert.Text = "(m)";
      this.layoutControlItemWandstaerkeWert.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemWandstaerkeWert.TextSize = new System.Drawing.Size(35, 13);
      this.layoutControlItemWandstaerkeWert.TextToControlDistance = 5;
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.textEditSchachtDickeBodenteil;
      this.layoutControlItem8.Location = new System.Drawing.Point(259, 24);
      this.layoutControlItem8.MaxSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem8.MinSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(90, 24);
      this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem8.Text = "(m)";
      this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem8.TextSize = new System.Drawing.Size(35, 20);
      this.layoutControlItem8.TextToControlDistance = 5;
      // 
      // layoutControlItem10
      // 
      this.layoutControlItem10.Control = this.textEditSchachtArbeitsraum;
      this.layoutControlItem10.Location = new System.Drawing.Point(259, 48);
      this.layoutControlItem10.MaxSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem10.MinSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem10.Name = "layoutControlItem10";
      this.layoutControlItem10.Size = new System.Drawing.Size(90, 24);
      this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem10.Text = "(m)";
      this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem10.TextSize = new System.Drawing.Size(35, 20);
      this.layoutControlItem10.TextToControlDistance = 5;
      // 
      // layoutControlItemArbeitsraum
      // 
      this.layoutControlItemArbeitsraum.Control = this.comboBoxEditSchachtArbeitsraum;
      this.layoutControlItemArbeitsraum.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemArbeitsraum.MinSize = new System.Drawing.Size(253, 24);
      this.layoutControlItemArbeitsraum.Name = "layoutControlItemArbeitsraum";
      this.layoutControlItemArbeitsraum.Size = new System.Drawing.Size(259, 24);
      this.layoutControlItemArbeitsraum.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemArbeitsraum.Text = "Arbeitsraum:";
      this.layoutControlItemArbeitsraum.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemArbeitsraum.TextSize = new System.Drawing.Size(115, 20);
      this.layoutControlItemArbeitsraum.TextToControlDistance = 15;
      // 
      // layoutControlItemDickeBodenteil
      // 
      this.layoutControlItemDickeBodenteil.Control = this.comboBoxEditSchachtDickeBodenteil;
      this.layoutControlItemDickeBodenteil.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItemDickeBodenteil.MinSize = new System.Drawing.Size(150, 24);
      this.layoutControlItemDickeBodenteil.Name = "layoutControlItemDickeBodenteil";
      this.layoutControlItemDickeBodenteil.Size = new System.Drawing.Size(259, 24);
      this.layoutControlItemDickeBodenteil.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemDickeBodenteil.Text = "Dicke Bodenteil:";
      this.layoutControlItemDickeBodenteil.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemDickeBodenteil.TextSize = new System.Drawing.Size(115, 20);
      this.layoutControlItemDickeBodenteil.TextToControlDistance = 15;
      // 
      // emptySpaceItem9
      // 
      this.emptySpaceItem9.AllowHotTrack = false;
      this.emptySpaceItem9.Location = new System.Drawing.Point(0, 72);
      this.emptySpaceItem9.Name = "emptySpaceItem9";
      this.emptySpaceItem9.Size = new System.Drawing.Size(259, 24);
      this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem10
      // 
      this.emptySpaceItem10.AllowHotTrack = false;
      this.emptySpaceItem10.Location = new System.Drawing.Point(259, 72);
      this.emptySpaceItem10.Name = "emptySpaceItem10";
      this.emptySpaceItem10.Size = new System.Drawing.Size(90, 24);
      this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup5
      // 
      this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDurchmesserDeckel,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem3,
            this.layoutControlItemFestesGefälle,
            this.layoutControlItemDurchmesserSchacht,
            this.layoutControlItem22,
            this.emptySpaceItem8});
      this.layoutControlGroup5.Location = new System.Drawing.Point(359, 0);
      this.layoutControlGroup5.Name = "layoutControlGroup5";
      this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup5.Size = new System.Drawing.Size(353, 127);
      this.layoutControlGroup5.Text = "Schachtzulauf link (bzw. leer)";
      // 
      // layoutControlItemDurchmesserDeckel
      // 
      this.layoutControlItemDurchmesserDeckel.Control = this.comboBoxEditSchachtDurchmesserDeckel;
      this.layoutControlItemDurchmesserDeckel.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemDurchmesserDeckel.Name = "layoutControlItemDurchmesserDeckel";
      this.layoutControlItemDurchmesserDeckel.Size = new System.Drawing.Size(253, 24);
      this.layoutControlItemDurchmesserDeckel.Text = "Durchmesser Deckel:";
      this.layoutControlItemDurchmesserDeckel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemDurchmesserDeckel.TextSize = new System.Drawing.Size(115, 20);
      this.layoutControlItemDurchmesserDeckel.TextToControlDistance = 19;
      // 
      // layoutControlItem15
      // 
      this.layoutControlItem15.Control = this.textEditSchachtDurchmesserDeckel;
      this.layoutControlItem15.Location = new System.Drawing.Point(253, 0);
      this.layoutControlItem15.MaxSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem15.MinSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem15.Name = "layoutControlItem15";
      this.layoutControlItem15.Size = new System.Drawing.Size(90, 24);
      this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem15.Text = "(m)";
      this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem15.TextSize = new System.Drawing.Size(35, 20);
      this.layoutControlItem15.TextToControlDistance = 5;
      // 
      // layoutControlItem16
      // 
      this.layoutControlItem16.Control = this.textEditSchachtDurchmesserSchacht;
      this.layoutControlItem16.Location = new System.Drawing.Point(253, 24);
      this.layoutControlItem16.MaxSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem16.MinSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem16.Name = "layoutControlItem16";
      this.layoutControlItem16.Size = new System.Drawing.Size(90, 24);
      this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem16.Text = "(m)";
      this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem16.TextSize = new System.Drawing.Size(35, 13);
      this.layoutControlItem16.TextToControlDistance = 5;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.textEditSchachtFestesGefälle;
      this.layoutControlItem3.Location = new System.Drawing.Point(253, 48);
      this.layoutControlItem3.MaxSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem3.MinSize = new System.Drawing.Size(90, 24);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(90, 24);
      this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem3.Text = "autom.";
      this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(35, 13);
      this.layoutControlItem3.TextToControlDistance = 5;
      // 
      // layoutControlItemFestesGefälle
      // 
      this.layoutControlItemFestesGefälle.Control = this.comboBoxEditSchachtFestesGefälle;
      this.layoutControlItemFestesGefälle.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemFestesGefälle.Name = "layoutControlItemFestesGefälle";
      this.layoutControlItemFestesGefälle.Size = new System.Drawing.Size(253, 24);
      this.layoutControlItemFestesGefälle.Text = "Festlegung Sohlhöhen:";
      this.layoutControlItemFestesGefälle.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItemDurchmesserSchacht
      // 
      this.layoutControlItemDurchmesserSchacht.Control = this.comboBoxEditSchachtDurchmesserSchacht;
      this.layoutControlItemDurchmesserSchacht.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItemDurchmesserSchacht.MinSize = new System.Drawing.Size(188, 24);
      this.layoutControlItemDurchmesserSchacht.Name = "layoutControlItemDurchmesserSchacht";
      this.layoutControlItemDurchmesserSchacht.Size = new System.Drawing.Size(253, 24);
      this.layoutControlItemDurchmesserSchacht.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemDurchmesserSchacht.Text = "Durchmesser Schacht:";
      this.layoutControlItemDurchmesserSchacht.TextSize = new System.Drawing.Size(122, 13);
      // 
      // layoutControlItem22
      // 
      this.layoutControlItem22.Control = this.comboBoxEditSchachtGefälleAutomatisch;
      this.layoutControlItem22.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem22.Name = "layoutControlItem22";
      this.layoutControlItem22.Size = new System.Drawing.Size(253, 24);
      this.layoutControlItem22.Text = "Gefälle Automatik:";
      this.layoutControlItem22.TextSize = new System.Drawing.Size(122, 13);
      // 
      // emptySpaceItem8
      // 
      this.emptySpaceItem8.AllowHotTrack = false;
      this.emptySpaceItem8.Location = new System.Drawing.Point(253, 72);
      this.emptySpaceItem8.Name = "emptySpaceItem8";
      this.emptySpaceItem8.Size = new System.Drawing.Size(90, 24);
      this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
      // 
      // xtraTabPageHaltung
      // 
      this.xtraTabPageHaltung.Controls.Add(this.layoutControl2);
      this.xtraTabPageHaltung.Name = "xtraTabPage2";
      this.xtraTabPageHaltung.Size = new System.Drawing.Size(732, 535);
      this.xtraTabPageHaltung.Text = "Halt.zulauf links \r\nbzw. leer";
      // 
      // layoutControl2
      // 
      this.layoutControl2.Controls.Add(this.textEditHaltungRohrauswahl);
      this.layoutControl2.Controls.Add(this.textEditHaltungBöschungsneigungWert);
      this.layoutControl2.Controls.Add(this.simpleButtonHaltungRohrauswahl);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungImmerVerbaut);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungAltbestand);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungWasserhaltung);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungHöheEndeFixieren);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungBöschungsneigung);
      this.layoutControl2.Controls.Add(this.textEditHaltungGrabenbreiteWert);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungHöheAnfangFixieren);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungGrabenbreite);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungDoppelgraben);
      this.layoutControl2.Controls.Add(this.comboBoxEditHaltungEntwässerungsverfahren);
      this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl2.Location = new System.Drawing.Point(0, 0);
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.Root = this.layoutControlGroup2;
      this.layoutControl2.Size = new System.Drawing.Size(732, 535);
      this.layoutControl2.TabIndex = 0;
      this.layoutControl2.Text = "layoutControl2";
      // 
      // textEditHaltungRohrauswahl
      // 
      this.textEditHaltungRohrauswahl.Enabled = false;
      this.textEditHaltungRohrauswahl.Location = new System.Drawing.Point(515, 45);
      this.textEditHaltungRohrauswahl.Name = "textEditHaltungRohrauswahl";
      this.textEditHaltungRohrauswahl.Size = new System.Drawing.Size(149, 20);
      this.textEditHaltungRohrauswahl.StyleController = this.layoutControl2;
      this.textEditHaltungRohrauswahl.TabIndex = 19;
      // 
      // textEditHaltungBöschungsneigungWert
      // 
      this.textEditHaltungBöschungsneigungWert.Enabled = false;
      this.textEditHaltungBöschungsneigungWert.Location = new System.Drawing.Point(667, 93);
      this.textEditHaltungBöschungsneigungWert.Name = "textEditHaltungBöschungsneigungWert";
      this.textEditHaltungBöschungsneigungWert.Size = new System.Drawing.Size(41, 20);
      this.textEditHaltungBöschungsneigungWert.StyleController = this.layoutControl2;
      this.textEditHaltungBöschungsneigungWert.TabIndex = 18;
      // 
      // simpleButtonHaltungRohrauswahl
      // 
      this.simpleButtonHaltungRohrauswahl.Location = new System.Drawing.Point(668, 45);
      this.simpleButtonHaltungRohrauswahl.Name = "simpleButtonHaltungRohrauswahl";
      this.simpleButtonHaltungRohrauswahl.Size = new System.Drawing.Size(40, 20);
      this.simpleButtonHaltungRohrauswahl.StyleController = this.layoutControl2;
      this.simpleButtonHaltungRohrauswahl.TabIndex = 15;
      this.simpleButtonHaltungRohrauswahl.Click += new System.EventHandler(this.simpleButtonHaltungRohrauswahl_Click);
      // 
      // comboBoxEditHaltungImmerVerbaut
      // 
      this.comboBoxEditHaltungImmerVerbaut.EditValue = "ja";
      this.comboBoxEditHaltungImmerVerbaut.Location = new System.Drawing.Point(157, 117);
      this.comboBoxEditHaltungImmerVerbaut.Name = "comboBoxEditHaltungImmerVerbaut";
      this.comboBoxEditHaltungImmerVerbaut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungImmerVerbaut.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditHaltungImmerVerbaut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungImmerVerbaut.Size = new System.Drawing.Size(197, 20);
      this.comboBoxEditHaltungImmerVerbaut.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungImmerVerbaut.TabIndex = 13;
      // 
      // comboBoxEditHaltungAltbestand
      // 
      this.comboBoxEditHaltungAltbestand.EditValue = "ja";
      this.comboBoxEditHaltungAltbestand.Location = new System.Drawing.Point(157, 93);
      this.comboBoxEditHaltungAltbestand.Name = "comboBoxEditHaltungAltbestand";
      this.comboBoxEditHaltungAltbestand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungAltbestand.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditHaltungAltbestand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungAltbestand.Size = new System.Drawing.Size(197, 20);
      this.comboBoxEditHaltungAltbestand.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungAltbestand.TabIndex = 12;
      // 
      // comboBoxEditHaltungWasserhaltung
      // 
      this.comboBoxEditHaltungWasserhaltung.EditValue = "ja";
      this.comboBoxEditHaltungWasserhaltung.Location = new System.Drawing.Point(157, 69);
      this.comboBoxEditHaltungWasserhaltung.Name = "comboBoxEditHaltungWasserhaltung";
      this.comboBoxEditHaltungWasserhaltung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungWasserhaltung.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditHaltungWasserhaltung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungWasserhaltung.Size = new System.Drawing.Size(197, 20);
      this.comboBoxEditHaltungWasserhaltung.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungWasserhaltung.TabIndex = 11;
      // 
      // comboBoxEditHaltungHöheEndeFixieren
      // 
      this.comboBoxEditHaltungHöheEndeFixieren.EditValue = "ja";
      this.comboBoxEditHaltungHöheEndeFixieren.Location = new System.Drawing.Point(515, 117);
      this.comboBoxEditHaltungHöheEndeFixieren.Name = "comboBoxEditHaltungHöheEndeFixieren";
      this.comboBoxEditHaltungHöheEndeFixieren.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungHöheEndeFixieren.Properties.Items.AddRange(new object[] {
            "ja",
            "zwingend"});
      this.comboBoxEditHaltungHöheEndeFixieren.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungHöheEndeFixieren.Size = new System.Drawing.Size(98, 20);
      this.comboBoxEditHaltungHöheEndeFixieren.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungHöheEndeFixieren.TabIndex = 10;
      this.comboBoxEditHaltungHöheEndeFixieren.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHaltung_SelectedIndexChanged);
      // 
      // comboBoxEditHaltungBöschungsneigung
      // 
      this.comboBoxEditHaltungBöschungsneigung.EditValue = "ja";
      this.comboBoxEditHaltungBöschungsneigung.Location = new System.Drawing.Point(515, 93);
      this.comboBoxEditHaltungBöschungsneigung.Name = "comboBoxEditHaltungBöschungsneigung";
      this.comboBoxEditHaltungBöschungsneigung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungBöschungsneigung.Properties.Items.AddRange(new object[] {
            "ja",
            "autom.",
            "senkrecht"});
      this.comboBoxEditHaltungBöschungsneigung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungBöschungsneigung.Size = new System.Drawing.Size(98, 20);
      this.comboBoxEditHaltungBöschungsneigung.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungBöschungsneigung.TabIndex = 9;
      this.comboBoxEditHaltungBöschungsneigung.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHaltung_SelectedIndexChanged);
      // 
      // textEditHaltungGrabenbreiteWert
      // 
      this.textEditHaltungGrabenbreiteWert.Enabled = false;
      this.textEditHaltungGrabenbreiteWert.Location = new System.Drawing.Point(667, 69);
      this.textEditHaltungGrabenbreiteWert.Name = "textEditHaltungGrabenbreiteWert";
      this.textEditHaltungGrabenbreiteWert.Size = new System.Drawing.Size(41, 20);
      this.textEditHaltungGrabenbreiteWert.StyleController = this.layoutControl2;
      this.textEditHaltungGrabenbreiteWert.TabIndex = 8;
      // 
      // comboBoxEditHaltungHöheAnfangFixieren
      // 
      this.comboBoxEditHaltungHöheAnfangFixieren.EditValue = "ja";
      this.comboBoxEditHaltungHöheAnfangFixieren.Location = new System.Drawing.Point(515, 141);
      this.comboBoxEditHaltungHöheAnfangFixieren.Name = "comboBoxEditHaltungHöheAnfangFixieren";
      this.comboBoxEditHaltungHöheAnfangFixieren.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungHöheAnfangFixieren.Properties.Items.AddRange(new object[] {
            "ja",
            "zwingend "});
      this.comboBoxEditHaltungHöheAnfangFixieren.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungHöheAnfangFixieren.Size = new System.Drawing.Size(98, 20);
      this.comboBoxEditHaltungHöheAnfangFixieren.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungHöheAnfangFixieren.TabIndex = 7;
      this.comboBoxEditHaltungHöheAnfangFixieren.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHaltung_SelectedIndexChanged);
      // 
      // comboBoxEditHaltungGrabenbreite
      // 
      this.comboBoxEditHaltungGrabenbreite.EditValue = "";
      this.comboBoxEditHaltungGrabenbreite.Location = new System.Drawing.Point(515, 69);
      this.comboBoxEditHaltungGrabenbreite.Name = "comboBoxEditHaltungGrabenbreite";
      this.comboBoxEditHaltungGrabenbreite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungGrabenbreite.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungGrabenbreite.Size = new System.Drawing.Size(98, 20);
      this.comboBoxEditHaltungGrabenbreite.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungGrabenbreite.TabIndex = 6;
      this.comboBoxEditHaltungGrabenbreite.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHaltung_SelectedIndexChanged);
      // 
      // comboBoxEditHaltungDoppelgraben
      // 
      this.comboBoxEditHaltungDoppelgraben.EditValue = "ja";
      this.comboBoxEditHaltungDoppelgraben.Location = new System.Drawing.Point(157, 141);
      this.comboBoxEditHaltungDoppelgraben.Name = "comboBoxEditHaltungDoppelgraben";
      this.comboBoxEditHaltungDoppelgraben.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungDoppelgraben.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditHaltungDoppelgraben.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungDoppelgraben.Size = new System.Drawing.Size(197, 20);
      this.comboBoxEditHaltungDoppelgraben.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungDoppelgraben.TabIndex = 5;
      // 
      // comboBoxEditHaltungEntwässerungsverfahren
      // 
      this.comboBoxEditHaltungEntwässerungsverfahren.Location = new System.Drawing.Point(157, 45);
      this.comboBoxEditHaltungEntwässerungsverfahren.Name = "comboBoxEditHaltungEntwässerungsverfahren";
      this.comboBoxEditHaltungEntwässerungsverfahren.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditHaltungEntwässerungsverfahren.Properties.Items.AddRange(new object[] {
            "im Rohrgraben",
            "offen im Graben",
            "Rohrhebung",
            "Rohrvorpressung",
            "Rohrvortrieb"});
      this.comboBoxEditHaltungEntwässerungsverfahren.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditHaltungEntwässerungsverfahren.Size = new System.Drawing.Size(197, 20);
      this.comboBoxEditHaltungEntwässerungsverfahren.StyleController = this.layoutControl2;
      this.comboBoxEditHaltungEntwässerungsverfahren.TabIndex = 4;
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup2.GroupBordersVisible = false;
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlGroup6,
            this.layoutControlGroup7});
      this.layoutControlGroup2.Name = "layoutControl2";
      this.layoutControlGroup2.Size = new System.Drawing.Size(732, 535);
      this.layoutControlGroup2.TextVisible = false;
      // 
      // emptySpaceItem5
      // 
      this.emptySpaceItem5.AllowHotTrack = false;
      this.emptySpaceItem5.Location = new System.Drawing.Point(0, 165);
      this.emptySpaceItem5.Name = "emptySpaceItem5";
      this.emptySpaceItem5.Size = new System.Drawing.Size(712, 350);
      this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup6
      // 
      this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEntwässerungsverfahren,
            this.layoutControlItemWasserhaltung,
            this.layoutControlItemAltbestand,
            this.layoutControlItemImmerVerbaut,
            this.layoutControlItemDoppelgraben});
      this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup6.Name = "layoutControlGroup6";
      this.layoutControlGroup6.Size = new System.Drawing.Size(358, 165);
      this.layoutControlGroup6.Text = "Halt. Zulauf links";
      // 
      // layoutControlItemEntwässerungsverfahren
      // 
      this.layoutControlItemEntwässerungsverfahren.Control = this.comboBoxEditHaltungEntwässerungsverfahren;
      this.layoutControlItemEntwässerungsverfahren.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemEntwässerungsverfahren.Name = "layoutControlItemEntwässerungsverfahren";
      this.layoutControlItemEntwässerungsverfahren.Size = new System.Drawing.Size(334, 24);
      this.layoutControlItemEntwässerungsverfahren.Text = "Entwässerungsverfahren:";
      this.layoutControlItemEntwässerungsverfahren.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemWasserhaltung
      // 
      this.layoutControlItemWasserhaltung.Control = this.comboBoxEditHaltungWasserhaltung;
      this.layoutControlItemWasserhaltung.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItemWasserhaltung.Name = "layoutControlItemWasserhaltung";
      this.layoutControlItemWasserhaltung.Size = new System.Drawing.Size(334, 24);
      this.layoutControlItemWasserhaltung.Text = "Wasserhaltung:";
      this.layoutControlItemWasserhaltung.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemAltbestand
      // 
      this.layoutControlItemAltbestand.Control = this.comboBoxEditHaltungAltbestand;
      this.layoutControlItemAltbestand.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemAltbestand.Name = "layoutControlItemAltbestand";
      this.layoutControlItemAltbestand.Size = new System.Drawing.Size(334, 24);
      this.layoutControlItemAltbestand.Text = "Altbestand:";
      this.layoutControlItemAltbestand.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemImmerVerbaut
      // 
      this.layoutControlItemImmerVerbaut.Control = this.comboBoxEditHaltungImmerVerbaut;
      this.layoutControlItemImmerVerbaut.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItemImmerVerbaut.Name = "layoutControlItemImmerVerbaut";
      this.layoutControlItemImmerVerbaut.Size = new System.Drawing.Size(334, 24);
      this.layoutControlItemImmerVerbaut.Text = "Immer verbaut:";
      this.layoutControlItemImmerVerbaut.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemDoppelgraben
      // 
      this.layoutControlItemDoppelgraben.Control = this.comboBoxEditHaltungDoppelgraben;
      this.layoutControlItemDoppelgraben.Location = new System.Drawing.Point(0, 96);
      this.layoutControlItemDoppelgraben.Name = "layoutControlItemDoppelgraben";
      this.layoutControlItemDoppelgraben.Size = new System.Drawing.Size(334, 24);
      this.layoutControlItemDoppelgraben.Text = "Doppeltgrabenung:";
      this.layoutControlItemDoppelgraben.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlGroup7
      // 
      this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItemGrabenbreiteWert,
            this.layoutControlItem19,
            this.layoutControlItemHaltungHöheAnfangFixieren,
            this.layoutControlItemHöheEndeFixieren,
            this.layoutControlItemGrabenbreite,
            this.layoutControlItemHaltungRohrauswahl,
            this.layoutControlItemBöschungsneigung,
            this.emptySpaceItem7});
      this.layoutControlGroup7.Location = new System.Drawing.Point(358, 0);
      this.layoutControlGroup7.Name = "layoutControlGroup7";
      this.layoutControlGroup7.Size = new System.Drawing.Size(354, 165);
      this.layoutControlGroup7.Text = "Halt. Zulauf links";
      // 
      // layoutControlItem17
      // 
      this.layoutControlItem17.Control = this.simpleButtonHaltungRohrauswahl;
      this.layoutControlItem17.Location = new System.Drawing.Point(286, 0);
      this.layoutControlItem17.MaxSize = new System.Drawing.Size(44, 24);
      this.layoutControlItem17.MinSize = new System.Drawing.Size(44, 24);
      this.layoutControlItem17.Name = "layoutControlItem17";
      this.layoutControlItem17.Size = new System.Drawing.Size(44, 24);
      this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem17.TextVisible = false;
      // 
      // layoutControlItemGrabenbreiteWert
      // 
      this.layoutControlItemGrabenbreiteWert.Control = this.textEditHaltungGrabenbreiteWert;
      this.layoutControlItemGrabenbreiteWert.Location = new System.Drawing.Point(235, 24);
      this.layoutControlItemGrabenbreiteWert.MaxSize = new System.Drawing.Size(95, 24);
      this.layoutControlItemGrabenbreiteWert.MinSize = new System.Drawing.Size(95, 24);
      this.layoutControlItemGrabenbreiteWert.Name = "layoutControlItemGrabenbreiteWert";
      this.layoutControlItemGrabenbreiteWert.Size = new System.Drawing.Size(95, 24);
      this.layoutControlItemGrabenbreiteWert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemGrabenbreiteWert.Text = "(m)";
      this.layoutControlItemGrabenbreiteWert.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemGrabenbreiteWert.TextSize = new System.Drawing.Size(45, 20);
      this.layoutControlItemGrabenbreiteWert.TextToControlDistance = 5;
      // 
      // layoutControlItem19
      // 
      this.layoutControlItem19.Control = this.textEditHaltungBöschungsneigungWert;
      this.layoutControlItem19.Location = new System.Drawing.Point(235, 48);
      this.layoutControlItem19.MaxSize = new System.Drawing.Size(95, 24);
      this.layoutControlItem19.MinSize = new System.Drawing.Size(95, 24);
      this.layoutControlItem19.Name = "layoutControlItem19";
      this.layoutControlItem19.Size = new System.Drawing.Size(95, 24);
      this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem19.Text = "(m)";
      this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem19.TextSize = new System.Drawing.Size(45, 20);
      this.layoutControlItem19.TextToControlDistance = 5;
      // 
      // layoutControlItemHaltungHöheAnfangFixieren
      // 
      this.layoutControlItemHaltungHöheAnfangFixieren.Control = this.comboBoxEditHaltungHöheAnfangFixieren;
      this.layoutControlItemHaltungHöheAnfangFixieren.Location = new System.Drawing.Point(0, 96);
      this.layoutControlItemHaltungHöheAnfangFixieren.Name = "layoutControlItemHaltungHöheAnfangFixieren";
      this.layoutControlItemHaltungHöheAnfangFixieren.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItemHaltungHöheAnfangFixieren.Text = "Ist Höhe Anfang zu fixieren:";
      this.layoutControlItemHaltungHöheAnfangFixieren.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemHöheEndeFixieren
      // 
      this.layoutControlItemHöheEndeFixieren.Control = this.comboBoxEditHaltungHöheEndeFixieren;
      this.layoutControlItemHöheEndeFixieren.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItemHöheEndeFixieren.Name = "layoutControlItemHöheEndeFixieren";
      this.layoutControlItemHöheEndeFixieren.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItemHöheEndeFixieren.Text = "Ist Höhe Ende zu fixieren:";
      this.layoutControlItemHöheEndeFixieren.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemGrabenbreite
      // 
      this.layoutControlItemGrabenbreite.Control = this.comboBoxEditHaltungGrabenbreite;
      this.layoutControlItemGrabenbreite.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItemGrabenbreite.Name = "layoutControlItemGrabenbreite";
      this.layoutControlItemGrabenbreite.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItemGrabenbreite.Text = "Grabenbreite:";
      this.layoutControlItemGrabenbreite.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemHaltungRohrauswahl
      // 
      this.layoutControlItemHaltungRohrauswahl.Control = this.textEditHaltungRohrauswahl;
      this.layoutControlItemHaltungRohrauswahl.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemHaltungRohrauswahl.Name = "layoutControlItemHaltungRohrauswahl";
      this.layoutControlItemHaltungRohrauswahl.Size = new System.Drawing.Size(286, 24);
      this.layoutControlItemHaltungRohrauswahl.Text = "Rohrauswahl:";
      this.layoutControlItemHaltungRohrauswahl.TextSize = new System.Drawing.Size(121, 13);
      // 
      // layoutControlItemBöschungsneigung
      // 
      this.layoutControlItemBöschungsneigung.Control = this.comboBoxEditHaltungBöschungsneigung;
      this.layoutControlItemBöschungsneigung.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemBöschungsneigung.Name = "layoutControlItemBöschungsneigung";
      this.layoutControlItemBöschungsneigung.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItemBöschungsneigung.Text = "Böschungsneigung Erddruck:";
      this.layoutControlItemBöschungsneigung.TextSize = new System.Drawing.Size(121, 13);
      // 
      // emptySpaceItem7
      // 
      this.emptySpaceItem7.AllowHotTrack = false;
      this.emptySpaceItem7.Location = new System.Drawing.Point(235, 72);
      this.emptySpaceItem7.Name = "emptySpaceItem7";
      this.emptySpaceItem7.Size = new System.Drawing.Size(95, 48);
      this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
      // 
      // xtraTabPageAnschluß
      // 
      this.xtraTabPageAnschluß.Controls.Add(this.layoutControl3);
      this.xtraTabPageAnschluß.Name = "xtraTabPage1";
      this.xtraTabPageAnschluß.Size = new System.Drawing.Size(732, 535);
      this.xtraTabPageAnschluß.Text = "Anschluß";
      // 
      // layoutControl3
      // 
      this.layoutControl3.Controls.Add(this.textEditAnschlussEndSchachtAblauf);
      this.layoutControl3.Controls.Add(this.textEditAnschlussRohrauswahl);
      this.layoutControl3.Controls.Add(this.textEditAnschlussGrabenbreite);
      this.layoutControl3.Controls.Add(this.simpleButtonAnschlußEndschachtAblauf);
      this.layoutControl3.Controls.Add(this.simpleButtonAnschlußRohrauswahl);
      this.layoutControl3.Controls.Add(this.comboBoxEditAnschlussWasserhaltung);
      this.layoutControl3.Controls.Add(this.comboBoxEditAnschlussAltbestand);
      this.layoutControl3.Controls.Add(this.comboBoxEditAnschlussFormstück);
      this.layoutControl3.Controls.Add(this.comboBoxEditAnschlussGrabenbreite);
      this.layoutControl3.Controls.Add(this.comboBoxEditAnschlussTyp);
      this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl3.Location = new System.Drawing.Point(0, 0);
      this.layoutControl3.Name = "layoutControl3";
      this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-650, 310, 650, 400);
      this.layoutControl3.Root = this.layoutControlGroup3;
      this.layoutControl3.Size = new System.Drawing.Size(732, 535);
      this.layoutControl3.TabIndex = 0;
      this.layoutControl3.Text = "layoutControl3";
      // 
      // textEditAnschlussEndSchachtAblauf
      // 
      this.textEditAnschlussEndSchachtAblauf.Enabled = false;
      this.textEditAnschlussEndSchachtAblauf.Location = new System.Drawing.Point(130, 236);
      this.textEditAnschlussEndSchachtAblauf.Name = "textEditAnschlussEndSchachtAblauf";
      this.textEditAnschlussEndSchachtAblauf.Size = new System.Drawing.Size(234, 20);
      this.textEditAnschlussEndSchachtAblauf.StyleController = this.layoutControl3;
      this.textEditAnschlussEndSchachtAblauf.TabIndex = 14;
      // 
      // textEditAnschlussRohrauswahl
      // 
      this.textEditAnschlussRohrauswahl.Enabled = false;
      this.textEditAnschlussRohrauswahl.Location = new System.Drawing.Point(130, 210);
      this.textEditAnschlussRohrauswahl.Name = "textEditAnschlussRohrauswahl";
      this.textEditAnschlussRohrauswahl.Size = new System.Drawing.Size(234, 20);
      this.textEditAnschlussRohrauswahl.StyleController = this.layoutControl3;
      this.textEditAnschlussRohrauswahl.TabIndex = 13;
      // 
      // textEditAnschlussGrabenbreite
      // 
      this.textEditAnschlussGrabenbreite.Enabled = false;
      this.textEditAnschlussGrabenbreite.Location = new System.Drawing.Point(418, 186);
      this.textEditAnschlussGrabenbreite.Name = "textEditAnschlussGrabenbreite";
      this.textEditAnschlussGrabenbreite.Size = new System.Drawing.Size(290, 20);
      this.textEditAnschlussGrabenbreite.StyleController = this.layoutControl3;
      this.textEditAnschlussGrabenbreite.TabIndex = 12;
      // 
      // simpleButtonAnschlußEndschachtAblauf
      // 
      this.simpleButtonAnschlußEndschachtAblauf.Location = new System.Drawing.Point(368, 236);
      this.simpleButtonAnschlußEndschachtAblauf.Name = "simpleButtonAnschlußEndschachtAblauf";
      this.simpleButtonAnschlußEndschachtAblauf.Size = new System.Drawing.Size(340, 20);
      this.simpleButtonAnschlußEndschachtAblauf.StyleController = this.layoutControl3;
      this.simpleButtonAnschlußEndschachtAblauf.TabIndex = 11;
      this.simpleButtonAnschlußEndschachtAblauf.Text = "xpro";
      this.simpleButtonAnschlußEndschachtAblauf.Click += new System.EventHandler(this.simpleButtonAnschlußEndschachtAblauf_Click);
      // 
      // simpleButtonAnschlußRohrauswahl
      // 
      this.simpleButtonAnschlußRohrauswahl.Location = new System.Drawing.Point(368, 210);
      this.simpleButtonAnschlußRohrauswahl.Name = "simpleButtonAnschlußRohrauswahl";
      this.simpleButtonAnschlußRohrauswahl.Size = new System.Drawing.Size(340, 20);
      this.simpleButtonAnschlußRohrauswahl.StyleController = this.layoutControl3;
      this.simpleButtonAnschlußRohrauswahl.TabIndex = 10;
      this.simpleButtonAnschlußRohrauswahl.Text = "RMR";
      this.simpleButtonAnschlußRohrauswahl.Click += new System.EventHandler(this.simpleButtonAnschlußRohrauswahl_Click);
      // 
      // comboBoxEditAnschlussWasserhaltung
      // 
      this.comboBoxEditAnschlussWasserhaltung.EditValue = "ja";
      this.comboBoxEditAnschlussWasserhaltung.Location = new System.Drawing.Point(130, 117);
      this.comboBoxEditAnschlussWasserhaltung.Name = "comboBoxEditAnschlussWasserhaltung";
      this.comboBoxEditAnschlussWasserhaltung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditAnschlussWasserhaltung.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditAnschlussWasserhaltung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditAnschlussWasserhaltung.Size = new System.Drawing.Size(578, 20);
      this.comboBoxEditAnschlussWasserhaltung.StyleController = this.layoutControl3;
      this.comboBoxEditAnschlussWasserhaltung.TabIndex = 8;
      // 
      // comboBoxEditAnschlussAltbestand
      // 
      this.comboBoxEditAnschlussAltbestand.EditValue = "ja";
      this.comboBoxEditAnschlussAltbestand.Location = new System.Drawing.Point(130, 93);
      this.comboBoxEditAnschlussAltbestand.Name = "comboBoxEditAnschlussAltbestand";
      this.comboBoxEditAnschlussAltbestand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditAnschlussAltbestand.Properties.Items.AddRange(new object[] {
            "ja",
            "nein",
            "unbekannt"});
      this.comboBoxEditAnschlussAltbestand.Size = new System.Drawing.Size(578, 20);
      this.comboBoxEditAnschlussAltbestand.StyleController = this.layoutControl3;
      this.comboBoxEditAnschlussAltbestand.TabIndex = 7;
      // 
      // comboBoxEditAnschlussFormstück
      // 
      this.comboBoxEditAnschlussFormstück.EditValue = "ja";
      this.comboBoxEditAnschlussFormstück.Location = new System.Drawing.Point(130, 69);
      this.comboBoxEditAnschlussFormstück.Name = "comboBoxEditAnschlussFormstück";
      this.comboBoxEditAnschlussFormstück.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditAnschlussFormstück.Properties.Items.AddRange(new object[] {
            "ja",
            "45-Schachtbogen",
            "90-Schachtbogen",
            "gerundet"});
      this.comboBoxEditAnschlussFormstück.Size = new System.Drawing.Size(578, 20);
      this.comboBoxEditAnschlussFormstück.StyleController = this.layoutControl3;
      this.comboBoxEditAnschlussFormstück.TabIndex = 6;
      // 
      // comboBoxEditAnschlussGrabenbreite
      // 
      this.comboBoxEditAnschlussGrabenbreite.EditValue = "ja";
      this.comboBoxEditAnschlussGrabenbreite.Location = new System.Drawing.Point(130, 186);
      this.comboBoxEditAnschlussGrabenbreite.Name = "comboBoxEditAnschlussGrabenbreite";
      this.comboBoxEditAnschlussGrabenbreite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditAnschlussGrabenbreite.Properties.Items.AddRange(new object[] {
            "ja",
            "autom.",
            "Rohrdimension"});
      this.comboBoxEditAnschlussGrabenbreite.Size = new System.Drawing.Size(234, 20);
      this.comboBoxEditAnschlussGrabenbreite.StyleController = this.layoutControl3;
      this.comboBoxEditAnschlussGrabenbreite.TabIndex = 5;
      this.comboBoxEditAnschlussGrabenbreite.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAnschlussGrabenbreite_SelectedIndexChanged);
      // 
      // comboBoxEditAnschlussTyp
      // 
      this.comboBoxEditAnschlussTyp.Location = new System.Drawing.Point(131, 12);
      this.comboBoxEditAnschlussTyp.Name = "comboBoxEditAnschlussTyp";
      this.comboBoxEditAnschlussTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditAnschlussTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditAnschlussTyp.Size = new System.Drawing.Size(575, 20);
      this.comboBoxEditAnschlussTyp.StyleController = this.layoutControl3;
      this.comboBoxEditAnschlussTyp.TabIndex = 4;
      // 
      // layoutControlGroup3
      // 
      this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup3.GroupBordersVisible = false;
      this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem6,
            this.layoutControlGroup8,
            this.layoutControlItemAnschlußTyp,
            this.layoutControlGroup9,
            this.emptySpaceItem3,
            this.emptySpaceItem4});
      this.layoutControlGroup3.Name = "Root";
      this.layoutControlGroup3.Size = new System.Drawing.Size(732, 535);
      this.layoutControlGroup3.TextVisible = false;
      // 
      // emptySpaceItem6
      // 
      this.emptySpaceItem6.AllowHotTrack = false;
      this.emptySpaceItem6.Location = new System.Drawing.Point(0, 262);
      this.emptySpaceItem6.Name = "emptySpaceItem6";
      this.emptySpaceItem6.Size = new System.Drawing.Size(712, 253);
      this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup8
      // 
      this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAnschlußFormstück,
            this.layoutControlItemAnschlußAltbestand,
            this.layoutControlItemAnschlußWasserhaltung});
      this.layoutControlGroup8.Location = new System.Drawing.Point(0, 24);
      this.layoutControlGroup8.Name = "layoutControlGroup8";
      this.layoutControlGroup8.Size = new System.Drawing.Size(712, 117);
      this.layoutControlGroup8.Text = "Anschluß";
      // 
      // layoutControlItemAnschlußFormstück
      // 
      this.layoutControlItemAnschlußFormstück.Control = this.comboBoxEditAnschlussFormstück;
      this.layoutControlItemAnschlußFormstück.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemAnschlußFormstück.Name = "layoutControlItemAnschlußFormstück";
      this.layoutControlItemAnschlußFormstück.Size = new System.Drawing.Size(688, 24);
      this.layoutControlItemAnschlußFormstück.Text = "Anschlußformstück:";
      this.layoutControlItemAnschlußFormstück.TextSize = new System.Drawing.Size(94, 13);
      // 
      // layoutControlItemAnschlußAltbestand
      // 
      this.layoutControlItemAnschlußAltbestand.Control = this.comboBoxEditAnschlussAltbestand;
      this.layoutControlItemAnschlußAltbestand.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItemAnschlußAltbestand.Name = "layoutControlItemAnschlußAltbestand";
      this.layoutControlItemAnschlußAltbestand.Size = new System.Drawing.Size(688, 24);
      this.layoutControlItemAnschlußAltbestand.Text = "Altbestand:";
      this.layoutControlItemAnschlußAltbestand.TextSize = new System.Drawing.Size(94, 13);
      // 
      // layoutControlItemAnschlußWasserhaltung
      // 
      this.layoutControlItemAnschlußWasserhaltung.Control = this.comboBoxEditAnschlussWasserhaltung;
      this.layoutControlItemAnschlußWasserhaltung.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemAnschlußWasserhaltung.Name = "layoutControlItemAnschlußWasserhaltung";
      this.layoutControlItemAnschlußWasserhaltung.Size = new System.Drawing.Size(688, 24);
      this.layoutControlItemAnschlußWasserhaltung.Text = "Wasserhaltung:";
      this.layoutControlItemAnschlußWasserhaltung.TextSize = new System.Drawing.Size(94, 13);
      // 
      // layoutControlItemAnschlußTyp
      // 
      this.layoutControlItemAnschlußTyp.Control = this.comboBoxEditAnschlussTyp;
      this.layoutControlItemAnschlußTyp.Location = new System.Drawing.Point(13, 0);
      this.layoutControlItemAnschlußTyp.Name = "layoutControlItemAnschlußTyp";
      this.layoutControlItemAnschlußTyp.Size = new System.Drawing.Size(685, 24);
      this.layoutControlItemAnschlußTyp.Text = "Typ:";
      this.layoutControlItemAnschlußTyp.TextSize = new System.Drawing.Size(94, 13);
      // 
      // layoutControlGroup9
      // 
      this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItemAnschlußGrabenbreite,
            this.layoutControlItemAnschlußGrabenbreiteWert,
            this.layoutControlItem13,
            this.layoutControlItem14});
      this.layoutControlGroup9.Location = new System.Drawing.Point(0, 141);
      this.layoutControlGroup9.Name = "layoutControlGroup9";
      this.layoutControlGroup9.Size = new System.Drawing.Size(712, 121);
      this.layoutControlGroup9.Text = "Graben";
      // 
      // layoutControlItem20
      // 
      this.layoutControlItem20.Control = this.textEditAnschlussRohrauswahl;
      this.layoutControlItem20.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem20.MaxSize = new System.Drawing.Size(0, 26);
      this.layoutControlItem20.MinSize = new System.Drawing.Size(160, 26);
      this.layoutControlItem20.Name = "layoutControlItem20";
      this.layoutControlItem20.Size = new System.Drawing.Size(344, 26);
      this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem20.Text = "Rohrauswahl:";
      this.layoutControlItem20.TextSize = new System.Drawing.Size(94, 13);
      // 
      // layoutControlItem21
      // 
      this.layoutControlItem21.Control = this.textEditAnschlussEndSchachtAblauf;
      this.layoutControlItem21.Location = new System.Drawing.Point(0, 50);
      this.layoutControlItem21.MaxSize = new System.Drawing.Size(0, 26);
      this.layoutControlItem21.MinSize = new System.Drawing.Size(160, 26);
      this.layoutControlItem21.Name = "layoutControlItem21";
      this.layoutControlItem21.Size = new System.Drawing.Size(344, 26);
      this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem21.Text = "Endschacht Ablauf:";
      this.layoutControlItem21.TextSize = new System.Drawing.Size(94, 13);
      this.layoutControlItem21.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutControlItemAnschlußGrabenbreite
      // 
      this.layoutControlItemAnschlußGrabenbreite.Control = this.comboBoxEditAnschlussGrabenbreite;
      this.layoutControlItemAnschlußGrabenbreite.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemAnschlußGrabenbreite.MaxSize = new System.Drawing.Size(0, 24);
      this.layoutControlItemAnschlußGrabenbreite.MinSize = new System.Drawing.Size(160, 24);
      this.layoutControlItemAnschlußGrabenbreite.Name = "layoutControlItemAnschlußGrabenbreite";
      this.layoutControlItemAnschlußGrabenbreite.Size = new System.Drawing.Size(344, 24);
      this.layoutControlItemAnschlußGrabenbreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemAnschlußGrabenbreite.Text = "Grabenbreite:";
      this.layoutControlItemAnschlußGrabenbreite.TextSize = new System.Drawing.Size(94, 13);
      // 
      // layoutControlItemAnschlußGrabenbreiteWert
      // 
      this.layoutControlItemAnschlußGrabenbreiteWert.Control = this.textEditAnschlussGrabenbreite;
      this.layoutControlItemAnschlußGrabenbreiteWert.Location = new System.Drawing.Point(344, 0);
      this.layoutControlItemAnschlußGrabenbreiteWert.MaxSize = new System.Drawing.Size(0, 24);
      this.layoutControlItemAnschlußGrabenbreiteWert.MinSize = new System.Drawing.Size(104, 24);
      this.layoutControlItemAnschlußGrabenbreiteWert.Name = "layoutControlItemAnschlußGrabenbreiteWert";
      this.layoutControlItemAnschlußGrabenbreiteWert.Size = new System.Drawing.Size(344, 24);
      this.layoutControlItemAnschlußGrabenbreiteWert.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemAnschlußGrabenbreiteWert.Text = "(m)";
      this.layoutControlItemAnschlußGrabenbreiteWert.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemAnschlußGrabenbreiteWert.TextSize = new System.Drawing.Size(45, 13);
      this.layoutControlItemAnschlußGrabenbreiteWert.TextToControlDistance = 5;
      // 
      // layoutControlItem13
      // 
      this.layoutControlItem13.Control = this.simpleButtonAnschlußRohrauswahl;
      this.layoutControlItem13.Location = new System.Drawing.Point(344, 24);
      this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 26);
      this.layoutControlItem13.MinSize = new System.Drawing.Size(73, 26);
      this.layoutControlItem13.Name = "layoutControlItem13";
      this.layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 4);
      this.layoutControlItem13.Size = new System.Drawing.Size(344, 26);
      this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem13.TextVisible = false;
      // 
      // layoutControlItem14
      // 
      this.layoutControlItem14.Control = this.simpleButtonAnschlußEndschachtAblauf;
      this.layoutControlItem14.Location = new System.Drawing.Point(344, 50);
      this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 26);
      this.layoutControlItem14.MinSize = new System.Drawing.Size(102, 26);
      this.layoutControlItem14.Name = "layoutControlItem14";
      this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 4);
      this.layoutControlItem14.Size = new System.Drawing.Size(344, 26);
      this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem14.TextVisible = false;
      this.layoutControlItem14.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // emptySpaceItem3
      // 
      this.emptySpaceItem3.AllowHotTrack = false;
      this.emptySpaceItem3.Location = new System.Drawing.Point(0, 0);
      this.emptySpaceItem3.Name = "emptySpaceItem3";
      this.emptySpaceItem3.Size = new System.Drawing.Size(13, 24);
      this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem4
      // 
      this.emptySpaceItem4.AllowHotTrack = false;
      this.emptySpaceItem4.Location = new System.Drawing.Point(698, 0);
      this.emptySpaceItem4.Name = "emptySpaceItem4";
      this.emptySpaceItem4.Size = new System.Drawing.Size(14, 24);
      this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
      // 
      // xtraTabPageAllgemein
      // 
      this.xtraTabPageAllgemein.Controls.Add(this.layoutControl4);
      this.xtraTabPageAllgemein.Name = "xtraTabPage3";
      this.xtraTabPageAllgemein.Size = new System.Drawing.Size(732, 535);
      this.xtraTabPageAllgemein.Text = "Allgemein";
      // 
      // layoutControl4
      // 
      this.layoutControl4.Controls.Add(this.checkEditStreetNames);
      this.layoutControl4.Controls.Add(this.textEditAllgemeinISYStrassenname);
      this.layoutControl4.Controls.Add(this.textEditAllgemeinISYStrassenschlüssel);
      this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl4.Location = new System.Drawing.Point(0, 0);
      this.layoutControl4.Name = "layoutControl4";
      this.layoutControl4.Root = this.layoutControlGroup10;
      this.layoutControl4.Size = new System.Drawing.Size(732, 535);
      this.layoutControl4.TabIndex = 0;
      this.layoutControl4.Text = "layoutControl4";
      // 
      // checkEditStreetNames
      // 
      this.checkEditStreetNames.Location = new System.Drawing.Point(24, 45);
      this.checkEditStreetNames.Name = "checkEditStreetNames";
      this.checkEditStreetNames.Properties.Caption = "Mit Straßennamen/Straßenschlüssel Attributwerte zuweisen";
      this.checkEditStreetNames.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox2;
      this.checkEditStreetNames.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
      this.checkEditStreetNames.Size = new System.Drawing.Size(684, 22);
      this.checkEditStreetNames.StyleController = this.layoutControl4;
      this.checkEditStreetNames.TabIndex = 6;
      // 
      // textEditAllgemeinISYStrassenname
      // 
      this.textEditAllgemeinISYStrassenname.Location = new System.Drawing.Point(120, 95);
      this.textEditAllgemeinISYStrassenname.Name = "textEditAllgemeinISYStrassenname";
      this.textEditAllgemeinISYStrassenname.Size = new System.Drawing.Size(588, 20);
      this.textEditAllgemeinISYStrassenname.StyleController = this.layoutControl4;
      this.textEditAllgemeinISYStrassenname.TabIndex = 5;
      // 
      // textEditAllgemeinISYStrassenschlüssel
      // 
      this.textEditAllgemeinISYStrassenschlüssel.Location = new System.Drawing.Point(120, 71);
      this.textEditAllgemeinISYStrassenschlüssel.Name = "textEditAllgemeinISYStrassenschlüssel";
      this.textEditAllgemeinISYStrassenschlüssel.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEditAllgemeinISYStrassenschlüssel.Properties.MaskSettings.Set("mask", "n2");
      this.textEditAllgemeinISYStrassenschlüssel.Properties.MaskSettings.Set("culture", "Invariant Language (Invariant Country)");
      this.textEditAllgemeinISYStrassenschlüssel.Size = new System.Drawing.Size(588, 20);
      this.textEditAllgemeinISYStrassenschlüssel.StyleController = this.layoutControl4;
      this.textEditAllgemeinISYStrassenschlüssel.TabIndex = 4;
      // 
      // layoutControlGroup10
      // 
      this.layoutControlGroup10.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup10.GroupBordersVisible = false;
      this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup11});
      this.layoutControlGroup10.Name = "Root";
      this.layoutControlGroup10.Size = new System.Drawing.Size(732, 535);
      this.layoutControlGroup10.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 119);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(712, 396);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup11
      // 
      this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItemAllgemeinISYStrassenschlüssel,
            this.layoutControlItem24});
      this.layoutControlGroup11.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup11.Name = "layoutControlGroup11";
      this.layoutControlGroup11.Size = new System.Drawing.Size(712, 119);
      this.layoutControlGroup11.Text = "ISY    ";
      // 
      // layoutControlItem23
      // 
      this.layoutControlItem23.Control = this.textEditAllgemeinISYStrassenname;
      this.layoutControlItem23.Location = new System.Drawing.Point(0, 50);
      this.layoutControlItem23.Name = "layoutControlItem23";
      this.layoutControlItem23.Size = new System.Drawing.Size(688, 24);
      this.layoutControlItem23.Text = "Straßenbezeichnung:";
      this.layoutControlItem23.TextSize = new System.Drawing.Size(84, 13);
      // 
      // layoutControlItemAllgemeinISYStrassenschlüssel
      // 
      this.layoutControlItemAllgemeinISYStrassenschlüssel.Control = this.textEditAllgemeinISYStrassenschlüssel;
      this.layoutControlItemAllgemeinISYStrassenschlüssel.Location = new System.Drawing.Point(0, 26);
      this.layoutControlItemAllgemeinISYStrassenschlüssel.Name = "layoutControlItemAllgemeinISYStrassenschlüssel";
      this.layoutControlItemAllgemeinISYStrassenschlüssel.Size = new System.Drawing.Size(688, 24);
      this.layoutControlItemAllgemeinISYStrassenschlüssel.Text = "Straßenschlüssel:";
      this.layoutControlItemAllgemeinISYStrassenschlüssel.TextSize = new System.Drawing.Size(84, 13);
      // 
      // layoutControlItem24
      // 
      this.layoutControlItem24.Control = this.checkEditStreetNames;
      this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem24.Name = "layoutControlItem24";
      this.layoutControlItem24.Size = new System.Drawing.Size(688, 26);
      this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem24.TextVisible = false;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem1});
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(1079, 584);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.xtraTabControlGlobalÄndern;
      this.layoutControlItem2.Location = new System.Drawing.Point(321, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(738, 564);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.xCtrlSelectObjectsWithFilter1;
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 26);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(321, 538);
      this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem7.TextVisible = false;
      // 
      // layoutControlItem9
      // 
      this.layoutControlItem9.Control = this.simpleButtonGrafischFiltern;
      this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem9.Name = "layoutControlItem9";
      this.layoutControlItem9.Size = new System.Drawing.Size(158, 26);
      this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem9.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.simpleButton2;
      this.layoutControlItem1.Location = new System.Drawing.Point(158, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(163, 26);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // textEdit1
      // 
      this.textEdit1.Location = new System.Drawing.Point(0, 0);
      this.textEdit1.Name = "textEdit1";
      this.textEdit1.Size = new System.Drawing.Size(100, 20);
      this.textEdit1.TabIndex = 4;
      // 
      // frmEditToolsDevEx
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1079, 584);
      this.Controls.Add(this.layoutControl1);
      this.Name = "frmEditToolsDevEx";
      this.Text = "Eigenschaften ändern";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.frmEditToolsDevEx_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlGlobalÄndern)).EndInit();
      this.xtraTabControlGlobalÄndern.ResumeLayout(false);
      this.xtraTabPageSchacht.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlSchacht)).EndInit();
      this.layoutControlSchacht.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtÜbergangsplatte.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtAltbestand.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtGefälleAutomatisch.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtBeschriftung.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtBeschriftung.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSchachtMaterialAufbau.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSchachtMaterialUnterteil.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtDurchmesserSchacht.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtDurchmesserDeckel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtDurchmesserSchacht.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtDurchmesserDeckel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtGerinneTyp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtArbeitsraum.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtDickeBodenteil.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtEntwässerungsart.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtArbeitsraum.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtDickeBodenteil.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtFestesGefälle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtFestesGefälle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditSchachtWandstärke.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSchachtWandstärkeTyp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchachtEinstellungen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEntwässerungsart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtGerinnetyp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialUnterteil)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaterialAufbau)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchachtBeschriftung)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstärke)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWandstaerkeWert)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArbeitsraum)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDickeBodenteil)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDurchmesserDeckel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFestesGefälle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDurchmesserSchacht)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
      this.xtraTabPageHaltung.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
      this.layoutControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditHaltungRohrauswahl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditHaltungBöschungsneigungWert.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungImmerVerbaut.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungAltbestand.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungWasserhaltung.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungHöheEndeFixieren.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungBöschungsneigung.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditHaltungGrabenbreiteWert.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungHöheAnfangFixieren.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungGrabenbreite.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungDoppelgraben.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHaltungEntwässerungsverfahren.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEntwässerungsverfahren)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWasserhaltung)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAltbestand)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImmerVerbaut)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDoppelgraben)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenbreiteWert)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungHöheAnfangFixieren)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHöheEndeFixieren)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenbreite)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHaltungRohrauswahl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBöschungsneigung)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
      this.xtraTabPageAnschluß.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
      this.layoutControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditAnschlussEndSchachtAblauf.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAnschlussRohrauswahl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAnschlussGrabenbreite.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussWasserhaltung.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussAltbestand.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussFormstück.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussGrabenbreite.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussTyp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußFormstück)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußAltbestand)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußWasserhaltung)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußTyp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußGrabenbreite)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAnschlußGrabenbreiteWert)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
      this.xtraTabPageAllgemein.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
      this.layoutControl4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditStreetNames.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAllgemeinISYStrassenname.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAllgemeinISYStrassenschlüssel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllgemeinISYStrassenschlüssel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
