/*
 * Hosts the material-definition editor control beneath a ribbon and routes the ribbon commands
 * either to that control or to a material import/export tool. The constructor builds the designer
 * layout, records the form in a static field that _Instance reads, and loads the button images. On
 * load, the control's create group is hidden and its data source is bound. New and Delete call
 * into the control, Load rebinds only after a successful import, and Save exports. Info reports
 * material counts taken from shared style managers.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using ObreDex;
using MelreRen;
using garvotor_Imagemanagement;

namespace ObroNo
{
    public partial class xfrmMaterialDefinition : RibbonForm
    {
        /// <summary>
        /// Static reference returned by _Instance. Each constructor call overwrites it, so it
        /// points at the most recently created form.
        /// </summary>
        private static xfrmMaterialDefinition instance;
        private DublicateStyleInfo dublicateInfo = new DublicateStyleInfo();
        private ImExportTool_Material imExportTool = new ImExportTool_Material();

        public xfrmMaterialDefinition()
        {
            InitializeComponent();
            instance = this;
            setIcons();
        }

        /// <summary>
        /// When no form is recorded, the getter constructs one, and that constructor stores itself
        /// in instance. Later reads therefore return the same form until the setter replaces it.
        /// </summary>
        public static xfrmMaterialDefinition _Instance
        {
            get { if (instance == null) return new xfrmMaterialDefinition(); else return instance; }
            set { instance = value; }
        }

        private void setIcons()
        {
            // Every ribbon button image is requested at 48x48 from the shared image manager, using
            // the path given for it.
            barButtonItemNew.ImageOptions.Image = Management._Instance.GetImage("Content/710_GARVOTOR_Styles/UI/Resources/material-design_new-icon.png", true, 48, 48);
            barButtonItemDelete.ImageOptions.Image = Management._Instance.GetImage("Content/710_GARVOTOR_Styles/UI/Resources/material-design_delete.png", true, 48, 48);
            barButtonItemLoadMaterial.ImageOptions.Image = Management._Instance.GetImage("Content/710_GARVOTOR_Styles/UI/Resources/material-designLoadMaterial.png", true, 48, 48);
            barButtonItemSaveMaterial.ImageOptions.Image = Management._Instance.GetImage("Content/710_GARVOTOR_Styles/UI/Resources/material-designSaveMaterial.png", true, 48, 48);
            barButtonItemClose.ImageOptions.Image = Management._Instance.GetImage("Content/710_GARVOTOR_Styles/UI/Resources/material-design_exit.png", true, 48, 48);
            barButtonItemInfo.ImageOptions.Image = Management._Instance.GetImage("Content/710_GARVOTOR_Styles/UI/Resources/material-design_info.png", true, 48, 48);

            // The 24x24 image is wrapped in a Bitmap, its resolution is set to 16 dpi, and it is
            // converted through a GDI icon handle. Any exception along the way is swallowed,
            // leaving the form's existing icon.
            try { Bitmap bmpIcon = new Bitmap(Management._Instance.GetImage("Content/710_GARVOTOR_Styles/UI/Resources/default_Icon.ico", true, 24, 24)); bmpIcon.SetResolution(16, 16); Icon = Icon.FromHandle(bmpIcon.GetHicon()); } catch { }
        }

        private void xfrmMaterialDefinition_Load(object sender, EventArgs e)
        {
            // The create group is hidden before the control's data source is bound.
            xctrlMaterialDefinition1.SetCreateGroupVisibility(false);
            xctrlMaterialDefinition1.SetDataSource();
        }

        private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlMaterialDefinition1.SetNewDataSource();
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlMaterialDefinition1.DeleteCurrentMaterial();
        }

        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void xfrmMaterialDefinition_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void barButtonItemLoadMaterial_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The control is rebound only when LoadData returns true; otherwise the displayed data
            // is not refreshed.
            if (imExportTool.LoadData()) xctrlMaterialDefinition1.SetDataSource();
        }

        private void barButtonItemSaveMaterial_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            imExportTool.SaveDataAs();
        }

        private void barButtonItemInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The three counts come from different sources: the material list held by
            // StyleManagement, the GUIDs it reports as used, and the GUIDs that ImExportTool
            // reports in storage.
            int mCnt = StyleManagement._Instance.GarvotorMaterialList.Count;
            int usedMaterials = StyleManagement._Instance.Used3DStyleComponentTypeGuids3D().Count;
            int memoryMaterials = ImExportTool.Used3DStylesInStorageGuids().Count;
            DialogResult res = garvotorMessageBox.ShowMessage("Anzahl der 3d Materialien (in Datei: " + mCnt + ")" + Environment.NewLine +
                   "Anzahl der verwendeten 3d Materialien: " + usedMaterials + Environment.NewLine +
                   "Verwendete 3D-Materialien im Speicher: " + memoryMaterials, "Info", null);
        }
    }
}
