/*
 * Hosts the ribbon window for 3D Oberbau data as a single lazily created instance, with ribbon
 * buttons handing saving, import, export, position assignment and refresh to Fachkonzept. Load
 * swaps in a fresh xctrlMain that fills the form, and Shown then expands the directory nodes of
 * xctrlObjektdaten. Closing asks Fachkonzept about unsaved changes and may save first, using
 * lastSaveFailed to keep the form open when that save fails. The selection button sets IsSelected
 * on GARVOTOR_Oberbauten before closing, and Load resets it to false on each opening.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using garvotor_Imagemanagement;
using torviVik;
using caltaBex;

namespace norsaNo {
    public sealed partial class xfrmOberbauten3D : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// The constructor assigns this itself, so _Instance creates a new form only while it is
        /// null.
        /// </summary>
        private static xfrmOberbauten3D instance;
        public xctrlMain mainControl;

        /// <summary>
        /// Kept in step with xctrlObjektdaten through SetTypeList and passed to the
        /// position-assignment view.
        /// </summary>
        List<HB_ObjectType> typeList = new List<HB_ObjectType>();
        /// <summary>
        /// Written by saveDeckenmakros and read by FormClosing right after its save, so a failed
        /// save cancels the close.
        /// </summary>
        bool lastSaveFailed;

        xfrmOberbauten3D() {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            instance = this;
            setIcons();
        }

        public static xfrmOberbauten3D _Instance {
            get {
                if (instance == null)
                    instance = new xfrmOberbauten3D();
                return instance;
            }
        }

        void setIcons() {
            // The 24x24 image becomes the window icon through a bitmap handle, while the ribbon
            // buttons get 48x48 images.
            System.Drawing.Bitmap iconTemp = new System.Drawing.Bitmap(Management._Instance.GetImage("GARVOTOR_FUNKTION_Vorlage", true, 24, 24));
            Icon = System.Drawing.Icon.FromHandle(iconTemp.GetHicon());
            this.iSave.ImageOptions.Image = Management._Instance.GetImage("GARVOTOR_Speichern", true, 48, 48);
            this.iImport.ImageOptions.Image = Management._Instance.GetImage("GARVOTOR_Einlesen", true, 48, 48);
            this.iExport.ImageOptions.Image = Management._Instance.GetImage("GARVOTOR_Auslesen", true, 48, 48);
            this.iPositionszuordnung.ImageOptions.Image = Management._Instance.GetImage("GARVOTOR_LO-Einteilung_Oberbau3D", true, 48, 48);
            this.iRefresh.ImageOptions.Image = Management._Instance.GetImage("GARVOTOR_Aktualisieren", true, 48, 48);
            this.barButtonItemSelectOberbau.ImageOptions.Image = Management._Instance.GetImage("GARVOTOR_Hinzufuegen", true, 48, 48);
            this.iClose.ImageOptions.Image = Management._Instance.GetImage("GARVOTOR_Beenden", true, 48, 48);

        }

        public List<HB_ObjectType> GetTypeList() {
            return this.typeList;
        }

        public void SetTypeList(List<HB_ObjectType> typeList) {
            this.typeList = typeList;
            xctrlObjektdaten._Instance.SetTypeList(typeList);
        }

        void xfrmOberbauten3D_Load(object sender, EventArgs e) {

            GARVOTOR_Oberbauten._Instance.IsSelected = false;
            // A null mainControl marks the first load, which sets IsFirstStart and shows the
            // Objektdaten panel. On later loads the previous main control is removed before a new
            // one is built.
            if (mainControl == null) {
                GARVOTOR_Oberbauten._Instance.IsFirstStart = true;
                Fachkonzept._Instance.ShowObjektdaten();
            } else {
                GARVOTOR_Oberbauten._Instance.IsFirstStart = false;
                this.Controls.Remove(mainControl); //remove old control;
            }

            // The dock panel's control is cleared before the new main control is added and docked
            // to fill the form.
            Fachkonzept._Instance.removeControlFromDockPanel();
            mainControl = new xctrlMain();
            Controls.Add(mainControl);
            mainControl.Dock = DockStyle.Fill;
        }

        // neu braucht man das XtraTreeList control nicht, erst nach dem anzeigen kann man in dieses child greifen ( was mit dem user Control Container dazwischen nicht geht )
        // man muss auf shown warten, mit load gibt es ansonsten eine NullReferenceExeption
        void xfrmOberbauten3D_Shown(object sender, EventArgs e) {
            xctrlObjektdaten._Instance.ExpandDirectoryNodes();
        }

        void iSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.saveDeckenmakros();
        }

        void iPositionszuordnung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Fachkonzept._Instance.ShowLVZuordnung(typeList);
        }

        void iRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Fachkonzept._Instance.refreshAll();
        }

        void iClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.Close();
        }

        void xfrmOberbauten3D_FormClosing(object sender, FormClosingEventArgs e) {
            // Cancel keeps the form open. Yes saves and cancels the close only if that save
            // failed. Any other answer closes without saving.
            if (Fachkonzept._Instance.dataChanges()) {
                fenreNo.Message.DialogResult dlgRes = fenreNo.Message.ShowMessageBoxYesNo("Mögliche Änderungen in den Objektdaten oder der Liniendefinition wurden nicht gespeichert!\nWollen Sie die Änderungen jetzt speichern bevor Sie die Anwendung beenden?", "Hinweis zum Speichern von Änderungen!", fenreNo.IconTypes.Frage);
                if (dlgRes == fenreNo.Message.DialogResult.Cancel)
                    e.Cancel = true;
                else if (dlgRes == fenreNo.Message.DialogResult.Yes) {
                    this.saveDeckenmakros();
                    e.Cancel = this.lastSaveFailed;
                }
            }
        }

        void saveDeckenmakros() {
            this.mainControl.Focus();
            string resultMessage = "";
            // SaveData returns its error text through resultMessage. On success the layer
            // definition links are refreshed; on failure the text is shown and lastSaveFailed is
            // set.
            if (Fachkonzept._Instance.SaveData(out resultMessage, false)) {
                this.lastSaveFailed = false;
                projectManagermentInterface._Instance.RefreshLayerDefinitionLinks();
            } else {
                this.lastSaveFailed = true;
                MessageBox.Show("Fehlermeldung in der Speicherroutine: " + resultMessage);
            }
        }

        void barButtonItemSelectOberbau_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Without a current Oberbau the button does nothing. Otherwise the selection is
            // flagged and Close runs, which still goes through the unsaved-changes check in
            // FormClosing.
            if (Fachkonzept._Instance._CurrentOberbau != null) {
                GARVOTOR_Oberbauten._Instance.IsSelected = true;
                this.Close();

            }
        }

        void iImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Fachkonzept._Instance.ImportVorlage();
        }

        void iExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Fachkonzept._Instance.ExportVorlage();
        }

    }
}
