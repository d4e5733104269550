/*
 * Lets the user create and delete cost carriers and carrier groups, and clear group assignments,
 * by editing the shared Kostentraeger._Instance collection that the embedded xctrlKostentraeger1
 * control displays. Each ribbon click handler reads the current selection from that control and
 * changes the collection. It then refreshes the control, with setDataSource after a create or
 * synchronizeKostentraegerGruppenTreeList after a removal. Creation goes through a modal frmDialog
 * hosting an input control, and the item is added only when its name is not already found. On load
 * the control is bound first and then synchronized, and on closing the form calls
 * SerializationContainer._Instance.Speichern.
 */
using DevExpress.XtraBars.Ribbon;


namespace pelveNo
{
  using System;
  using DevExpress.XtraBars;
  using garvotor_Imagemanagement;
  using sytaTec;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;

  /// <summary>
  /// Holds only references to designer-created controls, so every change made by its handlers lands
  /// in Kostentraeger._Instance rather than in fields of the form.
  /// </summary>
  public class frmKostentraeger : DevExpress.XtraBars.Ribbon.RibbonForm
    {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    private DevExpress.XtraBars.BarButtonItem but_KostentraegergruppeErstellen;
    private DevExpress.XtraBars.BarButtonItem but_KostentraegerErstellen;
    /// <summary>
    /// Supplies the selected group and carrier that the delete handlers read, and must be refreshed
    /// after each change to the collection so the tree matches the data.
    /// </summary>
    private xctrlKostentraeger xctrlKostentraeger1;
    private DevExpress.XtraBars.BarButtonItem butGruppe_ZuweisungenLoeschen;
    private DevExpress.XtraBars.BarButtonItem but_KostentraegergruppeLoeschen;
    private DevExpress.XtraBars.BarButtonItem but_KostentraegerLoeschen;
    private DevExpress.XtraBars.BarButtonItem but_KostentraegergruppeZuweisungLoeschen;
    private DevExpress.XtraBars.BarButtonItem but_CloseApplication;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAnwendung;
    private DevExpress.XtraBars.PopupMenu popupMenu1;

    #region Methods

    public frmKostentraeger()
      {
      this.InitializeComponent();

      // setIcons has to run after InitializeComponent, because the button fields it assigns glyphs
      // to are created there and are still null before.
      this.setIcons();
      }

    private void but_KostentraegergruppeErstellen_ItemClick(object sender, ItemClickEventArgs e)
      {
      xctrlKostentraegergruppeHinzufuegen xctrl = new xctrlKostentraegergruppeHinzufuegen();
      frmDialog fD = new frmDialog(sh_Text.getTextFromDictionary(titles.kostentraeger));
      fD.AddControl(xctrl);
      // Only an OK result builds a group, taking name and colour from the input control after the
      // dialog has closed.
      if (fD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
        Kostentraeger.Gruppe KTGruppe = new Kostentraeger.Gruppe();
        KTGruppe.Name = xctrl._Name;
        KTGruppe.Farbe = xctrl._Farbe;
        // A null lookup means no group with that name exists, so a duplicate name shows the error
        // text and nothing is added.
        if (Kostentraeger._Instance.FindKostentraegergruppe(KTGruppe.Name) == null)
          Kostentraeger._Instance._KostentraegerBasis.Add(KTGruppe);
        else
          garvotorMessageBox.ShowMessage(sh_Text.getTextFromDictionary(errorTexts.error_Kostentraegergruppe), sh_Text.getTextFromDictionary(uitexts.error),null);
        }
      // The control is rebound even after Cancel, and setControlsMode runs only when a group is
      // still selected after rebinding.
      this.xctrlKostentraeger1.setDataSource();
      if(this.xctrlKostentraeger1._SelectedKostentraegerGruppe != null)
        this.xctrlKostentraeger1.setControlsMode();
      }

    private void but_KostentraegerErstellen_ItemClick(object sender, ItemClickEventArgs e)
      {
      xctrlKostentraegerHinzufuegen xctrl = new xctrlKostentraegerHinzufuegen();
      frmDialog fD = new frmDialog(sh_Text.getTextFromDictionary(titles.kostentraeger));
      fD.AddControl(xctrl);
      if (fD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
        Kostentraeger.Traeger traeger = new Kostentraeger.Traeger();
        traeger.Name = xctrl._Name;
        traeger.Farbe = xctrl._Farbe;
        // Same flow as for groups, but the duplicate check uses FindKostentraeger and reports a
        // carrier-specific error.
        if (Kostentraeger._Instance.FindKostentraeger(traeger.Name) == null)
          Kostentraeger._Instance._KostentraegerBasis.Add(traeger);
        else
          garvotorMessageBox.ShowMessage(sh_Text.getTextFromDictionary(errorTexts.error_Kostentraeger), sh_Text.getTextFromDictionary(uitexts.error), null);
        }
      this.xctrlKostentraeger1.setDataSource();
      }

    private void but_KostentraegergruppeLoeschen_ItemClick(object sender, ItemClickEventArgs e)
      {
      if (this.xctrlKostentraeger1._SelectedKostentraegerGruppe != null)
        {
        // Removes the selected group object itself, and the tree is then synchronized so the
        // removed node disappears.
        Boolean bVal = Kostentraeger._Instance._KostentraegerBasis.Remove(this.xctrlKostentraeger1._SelectedKostentraegerGruppe);
        xctrlKostentraeger1.synchronizeKostentraegerGruppenTreeList();
        }
      else
        garvotorMessageBox.ShowMessage(sh_Text.getTextFromDictionary(warnings.warning_selectKostentraegergruppe), sh_Text.getTextFromDictionary(uitexts.error), null);
      }

    private void butGruppe_ZuweisungenLoeschen_ItemClick(object sender, ItemClickEventArgs e)
      {
      if (this.xctrlKostentraeger1._SelectedKostentraegerGruppe != null)
        {
        // Empties the selected group's _Zuweisungen in place, while the group itself stays in the
        // collection.
        this.xctrlKostentraeger1._SelectedKostentraegerGruppe._Zuweisungen.Clear();
        xctrlKostentraeger1.synchronizeKostentraegerGruppenTreeList();
        }
      else
        garvotorMessageBox.ShowMessage(sh_Text.getTextFromDictionary(warnings.warning_selectKostentraegergruppe), sh_Text.getTextFromDictionary(uitexts.error), null);
      }

    private void but_KostentraegerLoeschen_ItemClick(object sender, ItemClickEventArgs e)
      {
      // The collection must be non-empty and a carrier must be selected, and if either check fails
      // the warning is shown instead.
      if (Kostentraeger._Instance._KostentraegerBasis.Count > 0 && this.xctrlKostentraeger1._SelectedKostentraeger != null)
        {
        Kostentraeger._Instance.RemoveKostentraeger(this.xctrlKostentraeger1._SelectedKostentraeger);
        xctrlKostentraeger1.synchronizeKostentraegerGruppenTreeList();
        }
      else
        garvotorMessageBox.ShowMessage(sh_Text.getTextFromDictionary(warnings.warning_selectKostentraeger), sh_Text.getTextFromDictionary(uitexts.error), null);
      }

    private void but_KostentraegergruppeZuweisungLoeschen_ItemClick(object sender, ItemClickEventArgs e)
      {
      // Because && short-circuits, the focused node is tested only when a group is selected, and
      // `is` is false for a null Tag or a non-carrier node. As a result only a focused carrier is
      // removed from the group, and every other case shows the group-selection warning.
      if (this.xctrlKostentraeger1._SelectedKostentraegerGruppe != null && this.xctrlKostentraeger1.treeList_Kostentraegergruppe.FocusedNode.Tag is Kostentraeger.Traeger)
        {
        this.xctrlKostentraeger1._SelectedKostentraegerGruppe.Remove(this.xctrlKostentraeger1.treeList_Kostentraegergruppe.FocusedNode.Tag as Kostentraeger.Traeger);
        xctrlKostentraeger1.synchronizeKostentraegerGruppenTreeList();
        }
      else
        garvotorMessageBox.ShowMessage(sh_Text.getTextFromDictionary(warnings.warning_selectKostentraegergruppe), sh_Text.getTextFromDictionary(uitexts.error), null);
      }

    private void but_CloseApplication_ItemClick(object sender, ItemClickEventArgs e)
      {
      this.Close();
      }

    private void frmKostentraeger_FormClosing(object sender, FormClosingEventArgs e)
      {
      // Every close path, including the Beenden handler above, passes through here before the form
      // closes.
      bool bVal = SerializationContainer._Instance.Speichern();
      }

    /// <summary>
    /// Load handling
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmKostentraeger_Load(object sender, EventArgs e)
      {
      // Binding has to come before tree synchronization so the tree is built from the current
      // data.
      this.xctrlKostentraeger1.setDataSource();
      this.xctrlKostentraeger1.synchronizeKostentraegerGruppenTreeList();
      }

    /// <summary>
    /// Sets the ribbon icons
    /// </summary>
    private void setIcons()
      {
      // Only these three buttons get 48 by 48 glyphs here, and the other buttons keep the image
      // indexes set in InitializeComponent.
      this.but_KostentraegerErstellen.Glyph = Management._Instance.GetImage("Entwurf.png", true, 48, 48);
      this.but_KostentraegerLoeschen.Glyph = Management._Instance.GetImage("delete.png", true, 48, 48);
      this.but_CloseApplication.Glyph = Management._Instance.GetImage("Close.png", true, 48, 48);
      }

    /// <summary>
    /// Override displaying actual dispose of inheriting form, to clear up used resources
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
      {
      // Owned components are released only on explicit disposal, while the base class is called in
      // both cases.
      if (disposing)
        if (this.components != null)
          this.components.Dispose();
      base.Dispose(disposing);
      }

    /// <summary>
    /// Designer generated code
    /// </summary>
    private void InitializeComponent()
      {
      ribbon = new RibbonControl();
      but_KostentraegergruppeErstellen = new BarButtonItem();
      but_KostentraegerErstellen = new BarButtonItem();
      butGruppe_ZuweisungenLoeschen = new BarButtonItem();
      but_KostentraegergruppeLoeschen = new BarButtonItem();
      but_KostentraegerLoeschen = new BarButtonItem();
      but_KostentraegergruppeZuweisungLoeschen = new BarButtonItem();
      but_CloseApplication = new BarButtonItem();
      ribbonPage1 = new RibbonPage();
      ribbonPageGroup2 = new RibbonPageGroup();
      ribbonPageGroupAnwendung = new RibbonPageGroup();
      xctrlKostentraeger1 = new xctrlKostentraeger();
      popupMenu1 = new PopupMenu();
      ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
      ((System.ComponentModel.ISupportInitialize)popupMenu1).BeginInit();
      SuspendLayout();
      // 
      // ribbon
      // 
      ribbon.ColorScheme = RibbonControlColorScheme.Blue;
      ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(35, 37, 35, 37);
      ribbon.ExpandCollapseItem.Id = 0;
      ribbon.Items.AddRange(new BarItem[] { ribbon.ExpandCollapseItem, but_KostentraegergruppeErstellen, but_KostentraegerErstellen, butGruppe_ZuweisungenLoeschen, but_KostentraegergruppeLoeschen, but_KostentraegerLoeschen, but_KostentraegergruppeZuweisungLoeschen, but_CloseApplication });
      ribbon.Location = new System.Drawing.Point(0, 0);
      ribbon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      ribbon.MaxItemId = 9;
      ribbon.Name = "ribbon";
      ribbon.OptionsMenuMinWidth = 385;
      ribbon.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
      ribbon.RibbonStyle = RibbonControlStyle.Office2010;
      ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
      ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
      ribbon.ShowToolbarCustomizeItem = false;
      ribbon.Size = new System.Drawing.Size(801, 193);
      ribbon.Toolbar.ShowCustomizeItem = false;
      // 
      // but_KostentraegergruppeErstellen
      // 
      but_KostentraegergruppeErstellen.Caption = "Erstellen";
      but_KostentraegergruppeErstellen.Id = 1;
      but_KostentraegergruppeErstellen.ImageOptions.ImageIndex = 14;
      but_KostentraegergruppeErstellen.ImageOptions.LargeImageIndex = 15;
      but_KostentraegergruppeErstellen.LargeWidth = 70;
      but_KostentraegergruppeErstellen.Name = "but_KostentraegergruppeErstellen";
      but_KostentraegergruppeErstellen.ItemClick += new ItemClickEventHandler(but_KostentraegergruppeErstellen_ItemClick);
      // 
      // but_KostentraegerErstellen
      // 
      but_KostentraegerErstellen.Caption = "Erstellen";
      but_KostentraegerErstellen.Id = 2;
      but_KostentraegerErstellen.LargeWidth = 70;
      but_KostentraegerErstellen.Name = "but_KostentraegerErstellen";
      but_KostentraegerErstellen.RibbonStyle = RibbonItemStyles.Large;
      but_KostentraegerErstellen.ItemClick += new ItemClickEventHandler(but_KostentraegerErstellen_ItemClick);
      // 
      // butGruppe_ZuweisungenLoeschen
      // 
      butGruppe_ZuweisungenLoeschen.Caption = "Zuweisungen löschen";
      butGruppe_ZuweisungenLoeschen.Id = 3;
      butGruppe_ZuweisungenLoeschen.ImageOptions.ImageIndex = 11;
      butGruppe_ZuweisungenLoeschen.Name = "butGruppe_ZuweisungenLoeschen";
      butGruppe_ZuweisungenLoeschen.ItemClick += new ItemClickEventHandler(butGruppe_ZuweisungenLoeschen_ItemClick);
      // 
      // but_KostentraegergruppeLoeschen
      // 
      but_KostentraegergruppeLoeschen.Caption = "Löschen";
      but_KostentraegergruppeLoeschen.Id = 4;
      but_KostentraegergruppeLoeschen.ImageOptions.ImageIndex = 9;
      but_KostentraegergruppeLoeschen.ImageOptions.LargeImageIndex = 9;
      but_KostentraegergruppeLoeschen.Name = "but_KostentraegergruppeLoeschen";
      but_KostentraegergruppeLoeschen.ItemClick += new ItemClickEventHandler(but_KostentraegergruppeLoeschen_ItemClick);
      // 
      // but_KostentraegerLoeschen
      // 
      but_KostentraegerLoeschen.Caption = "Löschen";
      but_KostentraegerLoeschen.Id = 5;
      but_KostentraegerLoeschen.Name = "but_KostentraegerLoeschen";
      but_KostentraegerLoeschen.RibbonStyle = RibbonItemStyles.Large;
      but_KostentraegerLoeschen.ItemClick += new ItemClickEventHandler(but_KostentraegerLoeschen_ItemClick);
      // 
      // but_KostentraegergruppeZuweisungLoeschen
      // 
      but_KostentraegergruppeZuweisungLoeschen.Caption = "Zuweisung löschen";
      but_KostentraegergruppeZuweisungLoeschen.Id = 6;
      but_KostentraegergruppeZuweisungLoeschen.ImageOptions.ImageIndex = 11;
      but_KostentraegergruppeZuweisungLoeschen.Name = "but_KostentraegergruppeZuweisungLoeschen";
      but_KostentraegergruppeZuweisungLoeschen.ItemClick += new ItemClickEventHandler(but_KostentraegergruppeZuweisungLoeschen_ItemClick);
      // 
      // but_CloseApplication
      // 
      but_CloseApplication.Caption = "Beenden";
      but_CloseApplication.Id = 7;
      but_CloseApplication.Name = "but_CloseApplication";
      but_CloseApplication.RibbonStyle = RibbonItemStyles.Large;
      but_CloseApplication.ItemClick += new ItemClickEventHandler(but_CloseApplication_ItemClick);
      // 
      // ribbonPage1
      // 
      ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup2, ribbonPageGroupAnwendung });
      ribbonPage1.Name = "ribbonPage1";
      ribbonPage1.Text = "Kostenträger";
      // 
      // ribbonPageGroup2
      // 
      ribbonPageGroup2.AllowTextClipping = false;
      // Only the carrier buttons are linked. The group buttons stay unlinked, because
      // xctrlKostentraeger hides the group tree they act on.
      ribbonPageGroup2.ItemLinks.Add(but_KostentraegerErstellen);
      ribbonPageGroup2.ItemLinks.Add(but_KostentraegerLoeschen);
      ribbonPageGroup2.Name = "ribbonPageGroup2";
      ribbonPageGroup2.Text = "Kostenträger";
      // 
      // ribbonPageGroupAnwendung
      // 
      ribbonPageGroupAnwendung.AllowTextClipping = false;
      ribbonPageGroupAnwendung.ItemLinks.Add(but_CloseApplication);
      ribbonPageGroupAnwendung.Name = "ribbonPageGroupAnwendung";
      ribbonPageGroupAnwendung.Text = "Beenden";
      // 
      // xctrlKostentraeger1
      // 
      xctrlKostentraeger1.Dock = System.Windows.Forms.DockStyle.Fill;
      xctrlKostentraeger1.Location = new System.Drawing.Point(0, 193);
      xctrlKostentraeger1.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
      xctrlKostentraeger1.Name = "xctrlKostentraeger1";
      xctrlKostentraeger1.Size = new System.Drawing.Size(801, 272);
      xctrlKostentraeger1.TabIndex = 2;
      // 
      // popupMenu1
      // 
      popupMenu1.ItemLinks.Add(but_CloseApplication);
      popupMenu1.Name = "popupMenu1";
      popupMenu1.Ribbon = ribbon;
      // 
      // frmKostentraeger
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(801, 465);
      Controls.Add(xctrlKostentraeger1);
      Controls.Add(ribbon);
      Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      Name = "frmKostentraeger";
      Ribbon = ribbon;
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = "Kostenträger";
      TopMost = true;
      FormClosing += frmKostentraeger_FormClosing;
      Load += frmKostentraeger_Load;
      ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
      ((System.ComponentModel.ISupportInitialize)popupMenu1).EndInit();
      ResumeLayout(false);
      PerformLayout();

      }

    #endregion
    }
  }
