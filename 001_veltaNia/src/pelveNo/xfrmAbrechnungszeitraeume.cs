/*
 * Shows an xctrlAbrechnungszeitraeume control under a ribbon whose buttons delete the last or all
 * billing periods, or close the window. Each delete acts first on
 * GARVOTOR_Abrechnungszeitraume._Instance, then forwards to its IF._Instance, then reloads the
 * control's tree via setTreeListData. Closing the form in any way calls AZDialogClosing on
 * IF._Instance.
 */
using System;

using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using sytaTec;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using garvotor_Imagemanagement;
using caltaBex;


namespace pelveNo
{
    public partial class xfrmAbrechnungszeitraeume : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public xfrmAbrechnungszeitraeume()
        {
            InitializeComponent();
            setIcons();   
        }

        /// <summary>
        /// Runs after InitializeComponent because the buttons must already exist. The all-delete
        /// button reuses the single-delete image. Errors while turning the calendar bitmap into the
        /// window icon are swallowed, so the form still opens without that icon.
        /// </summary>
        private void setIcons()
        {
            this.but_AZAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_stringConst.strBitmaps.BMP_16x16_Kalenderblatt, true, 24, 24);
            this.but_AZLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_stringConst.strBitmaps.BMP_16x16_Kalenderblatt_minus, true, 24, 24);
            this.but_FormSchliessen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_stringConst.strBitmaps.BMP_16x16_Fenster_schliessen, true, 24, 24);
            this.but_AZAlleLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_stringConst.strBitmaps.BMP_16x16_Kalenderblatt_minus, true, 24, 24);
            try
            {
                Bitmap bm = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_stringConst.strBitmaps.BMP_16x16_Kalender, true, 24, 24));
                bm.SetResolution(16, 16);
                this.Icon = Icon.FromHandle(bm.GetHicon());
            }
            catch { }
            
        }

        private void but_AZAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void but_AZLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts at -1 and is set by DeleteLastAZ's out parameter. The returned flag ch is not
            // checked, so forwarding and refresh always run.
            int ABDelete = -1;

            bool ch = GARVOTOR_Abrechnungszeitraume._Instance.DeleteLastAZ(out ABDelete);

            GARVOTOR_Abrechnungszeitraume.IF._Instance.DeleteLastAZ(ABDelete);

            xctrlAbrechnungszeitraeume1.setTreeListData();
        }

        private void xfrmAbrechnungszeitraeume_Load(object sender, EventArgs e)
        {
            xctrlAbrechnungszeitraeume1.setTreeListData();


            // Only the single-delete button is disabled for an empty list; the all-delete handler
            // handles that case itself.
            if (GARVOTOR_Abrechnungszeitraume._Instance._AZList.Count == 0)
            {
                but_AZLoeschen.Enabled = false;
            }

        }


        private void but_AZAlleLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If periods exist and DeleteAllAZ returns false, the user declined and the handler
            // stops. If none exist, a notice is shown and the IF deletion, tree reload and module
            // refresh still run.
            if (GARVOTOR_Abrechnungszeitraume._Instance._AZList.Count > 0)
            {
                if (!GARVOTOR_Abrechnungszeitraume._Instance.DeleteAllAZ()) // User möchte alle Abrechnungszeiträume nicht löschen
                    return;
            }

            else
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(garvotor_stringConst.text_AZnichtvorhanden, garvotor_stringConst.text_Hinweis, null);
            }

            GARVOTOR_Abrechnungszeitraume.IF._Instance.DeleteAllAZ();
            xctrlAbrechnungszeitraeume1.setTreeListData();
            projectManagermentInterface._Instance.RefreshAllModules();
        }

        private void xfrmAbrechnungszeitraeume_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARVOTOR_Abrechnungszeitraume.IF._Instance.AZDialogClosing();
        }

        private void but_FormSchliessen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

    }
}
