/*
 * Fills the form's left panel with a point code navigation control and passes ribbon commands to
 * the shared pririVan.Fachkonzept._Instance, which the Load handler replaces with a new
 * ModuleConnection and loads. Every command handler reads that shared instance, so they all depend
 * on Load having run first. Refresh and delete hand the navigation control to that instance, while
 * the add, save and data configuration buttons only call the matching method on it. Closing the
 * form by any route asks whether to save the project.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using fenreNo;

namespace talvaTor
{
    public partial class xfrmCodeWithLVPosAllocation : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Singleton Instance

        private static xfrmCodeWithLVPosAllocation instance;

        public xfrmCodeWithLVPosAllocation()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            // Each construction overwrites the static reference, so _Instance returns the most
            // recently built form, including one built directly with new.
            instance = this;
            setIcons();
        }

        public static xfrmCodeWithLVPosAllocation _Instance
        {
            get
            {
                // A form is created lazily only when none has been constructed yet.
                if (instance == null)
                {
                    instance = new xfrmCodeWithLVPosAllocation();
                }
                return instance;
            }
        }

        internal PanelControl Get_leftPanelControl
        {
            get { return leftPanelControl; }
        }

        internal PanelControl Get_rightPanelControl
        {
            get { return rightPanelControl; }
        }

        #endregion



        internal xctrlPointcodeData Get_PointcodeNavigationControl
        {
            get
            {
                // Only the first child of the left panel is checked, which is where Load places
                // the navigation control after clearing the panel; call this only after Load has
                // added it, because indexing an empty collection throws.
                if (leftPanelControl.Controls[0] is xctrlPointcodeData)
                {
                    return (xctrlPointcodeData)leftPanelControl.Controls[0];
                }
                return null;
            }

        }


        private void setIcons()
        {
            // The window icon comes from a 24 by 24 image turned into an icon handle, while the
            // ribbon buttons use 48 by 48 images.
            Bitmap bitmapIcon = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("table_with_lines_24.png", true, 24, 24));

            IntPtr iconHandle = bitmapIcon.GetHicon();
            Icon = Icon.FromHandle(iconHandle);



            barButtonItem_AddCode.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("bar_code_data_matrix.png", true, 48, 48);
            barButtonItem_AddLVPostion.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("gantt_chart_48.png", true, 48, 48);
            barButtonItem_Delete.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete_48.png", true, 48, 48);
            barButtonItem_Refresh.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("refresh_circular_arrow_48.png", true, 48, 48);
            barButtonItem_Speichern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Save_icon48.png", true, 48, 48);
            barButtonItem_DatenConfig.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Data_configuration48.png", true, 48, 48);
            barButtonItem_Close.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("shutdown_48.png", true, 48, 48);
            
            
        }




        private void xfrmCodeWithLVPosAllocation_Load(object sender, EventArgs e)
        {
            // A fresh instance is assigned on every load, replacing whatever the shared field held
            // before.
            pririVan.Fachkonzept._Instance = new ModuleConnection();

            try
            {
                pririVan.Fachkonzept._Instance.LoadData(false);
            }
            catch (Exception)
            {

                throw;
            }

            // Clearing first keeps the navigation control at index 0, and it must be added before
            // RefreshAll because Get_PointcodeNavigationControl reads that index and would
            // otherwise return null or throw.
            leftPanelControl.Controls.Clear();
            xctrlPointcodeData uctrlPointcodeData = new xctrlPointcodeData(pririVan.Fachkonzept._Instance);
            leftPanelControl.Controls.Add(uctrlPointcodeData);
            uctrlPointcodeData.Dock = DockStyle.Fill;
            pririVan.Fachkonzept._Instance.RefreshAll(Get_PointcodeNavigationControl);
        }

        private void barButtonItem_AddLVPostion_ItemClick(object sender, ItemClickEventArgs e)
        {
            pririVan.Fachkonzept._Instance.ShowPositionAndern(this);
        }

        private void barButtonItem_AddCode_ItemClick(object sender, ItemClickEventArgs e)
        {

            pririVan.Fachkonzept._Instance.ShowCodeHinzufuegen(this);


        }

        private void barButtonItem_Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            pririVan.Fachkonzept._Instance.RefreshAll(Get_PointcodeNavigationControl);
        }

        private void barButtonItem_Close_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing this way still runs the save prompt in the FormClosing handler.
            Close();
        }

        private void xfrmCodeWithLVPosAllocation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Yes answer saves; any other answer closes without saving, and the close is
            // never cancelled.
            if (fenreNo.Message.DialogResult.Yes == fenreNo.Message.ShowMessageBoxYesNo("Zuordnung von Positionen mit Punktecode: Wollen Sie die Änderungen im Projekt speichern?", "Zuordnung von Positionen mit Punktecode"))
            {
                pririVan.Fachkonzept._Instance.PerformSaveProject();
            }
        }

        /// <summary>
        /// The navigation control is passed so the shared instance can act on its focused node.
        /// </summary>
        private void barButtonItem_Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ist Code oder Position ausgewählt?
            pririVan.Fachkonzept._Instance.DeleteFocusedNodeElement(Get_PointcodeNavigationControl);
        }

        private void barButtonItem_Speichern_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves without asking, but closing afterwards still shows the save prompt.
            pririVan.Fachkonzept._Instance.PerformSaveProject();
        }

        private void barButtonItem_DatenConfig_ItemClick(object sender, ItemClickEventArgs e)
        {

            pririVan.Fachkonzept._Instance.ShowVorlageSpeichern();

        }
    }
}
