/*
 * A user control that lists the layer definitions matching requested object types and draws a
 * sample cross-section of the selected one in an embedded 2D graphic view. loadLayerData reloads
 * data from the shared interface module, filters it by type and restores the previous selection by
 * name, falling back to the first item. Each selection change redraws the section and raises
 * SelectLayerEvent. The graphic module GI is created lazily on Load or on first draw. setError and
 * removeError show or hide an error icon column.
 */
using solsaBex;
using zalroRia;
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;


namespace evmeVia
{
    public partial class xctrlLayerSelection : XtraUserControl
    {

        public event EventHandler SelectLayerEvent;
        /// <summary>
        /// Stays null until CheckGraphicConnection creates it from the embedded graphic control;
        /// drawing needs it set.
        /// </summary>
        public lorlaZa.graphicDataSourceModule GI = null;
        solsaBex.garvotor_interface_oberbauten3D_oberbau selectedLayerDef = null;

        /// <summary>
        /// True while the list is being rebuilt, so drawLayerDef skips drawing for the intermediate
        /// selection changes; SelectLayerEvent is still raised for them.
        /// </summary>
        bool isSettingDS = false;

        public xctrlLayerSelection()
        {
            InitializeComponent();

            setIcons();
        }
        private void Fire_SelectLayerEvent()
        {
            SelectLayerEvent?.Invoke(this, EventArgs.Empty);
        }

        void setIcons()
        {
            // In the designer only the layout is shown, so the runtime icon lookup is skipped.
            if (this.DesignMode)
                return;

            pictureEditError.Image = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIconInternal(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        private void xctrlLayerSelection_Load(object sender, EventArgs e)
        {
            CheckGraphicConnection();
        }

        public void SelectLayer(Guid id)
        {


            garvotor_interface_oberbauten3D_oberbau obTmp = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOberbauByGuid(id);

            // An unknown guid leaves the current selection unchanged.
            if (obTmp == null)
                return;

            listBoxControl_LAYER.SelectedItem = obTmp;
        }
        public void loadLayerData(garvotor_interface_oberbauten3D_Definition.HB_ObjectType type)
        {
            List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> list = new List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType>();
            list.Add(type);
            loadLayerData(list);
        }
        public void loadLayerData(List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList)
        {

            isSettingDS = true;

            string err;
            // The error text is not read; the list is rebuilt from whatever GetOberbauten returns
            // afterwards.
            solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_LoadData(out err);

            listBoxControl_LAYER.Items.Clear();

            foreach (garvotor_interface_oberbauten3D_oberbau obTmp in solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.GetOberbauten())
            {
                foreach (garvotor_interface_oberbauten3D_Definition.HB_ObjectType t in typeList)
                {
                    if (obTmp.IF_HasType(t))
                    {
                        listBoxControl_LAYER.Items.Add(obTmp);
                        // Matching by Name swaps the kept selection for the freshly loaded
                        // instance, so the Contains check below can find it after a reload.
                        if (selectedLayerDef != null)
                        {
                            if (obTmp.Name == selectedLayerDef.Name)
                            {
                                selectedLayerDef = obTmp;
                            }

                        }
                        // Stops at the first matching type, so a definition with several requested
                        // types is added only once.
                        break;
                    }
                }
            }
            // Cleared while drawing is still suppressed, so the selection set below, after the
            // flag is reset, is the change that draws.
            listBoxControl_LAYER.SelectedIndex = -1;
            
            isSettingDS = false;

            if (selectedLayerDef != null && listBoxControl_LAYER.Items.Contains(selectedLayerDef))
                listBoxControl_LAYER.SelectedItem = selectedLayerDef;
            else
                listBoxControl_LAYER.SelectedIndex = 0;

            // Reads the selection back from the list, so selectedLayerDef ends null when nothing
            // could be selected, for example on an empty list.
            if (listBoxControl_LAYER.SelectedItem != null)
                selectedLayerDef = (solsaBex.garvotor_interface_oberbauten3D_oberbau)listBoxControl_LAYER.Items[listBoxControl_LAYER.SelectedIndex];
            else
                selectedLayerDef = null;
        }


        void CheckGraphicConnection()
        {
            if (this.DesignMode)
                return;

            if (GI == null)
                GI = localGraphicControl2D.InitLocalGraphicModule();
        }



        private void listBoxControl_LAYER_SelectedIndexChanged(object sender, EventArgs e)
        {

            drawLayerDef();
            Fire_SelectLayerEvent();

        }
        private void drawLayerDef()
        {
            // Any exception while drawing is swallowed; the caller still raises SelectLayerEvent
            // afterwards.
            try
            {
                if (!isSettingDS)
                {
                    if (listBoxControl_LAYER.SelectedIndex >= 0)
                    {
                        CheckGraphicConnection();

                        // Pending painting is cancelled and the display list emptied before the
                        // new section is built, so only the current definition is shown.
                        GI.MainDataSource.CancelCurrentPaintLoop();
                        GI.GL.Clear();
                        GI.GL.AddColorDef(System.Drawing.Color.DarkBlue);

                        selectedLayerDef = (solsaBex.garvotor_interface_oberbauten3D_oberbau)listBoxControl_LAYER.Items[listBoxControl_LAYER.SelectedIndex];


                        VolumeLayerTool lt = new VolumeLayerTool();
                        foreach (garvotor_interface_oberbauten3D_schicht sc in selectedLayerDef.IF_GetSchichten())
                        {
                            VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer li = lt.AddLayer(sc);
                        }

                        // The sample station is computed from the definition's width after all its
                        // layers are added.
                        lt.CalculateSampleStation(selectedLayerDef.IF_GetBreite());
                        lt.DrawSampleStation(GI.GL, 0.001, 0);

                        GI.GL.AddColorDef(System.Drawing.Color.Red);
                        GI.GL.AddAdaptiveModesOff();
                        GI.RedrawNew();
                    }
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Null before the first load and after a load that selected nothing.
        /// </summary>
        public solsaBex.garvotor_interface_oberbauten3D_oberbau GetSelectedLayerDef()
        {
            return selectedLayerDef;
        }



        /// <summary>
        /// The icon item and the spacer below it are shown together so the error column keeps its
        /// width; removeError hides both but leaves the tooltip text.
        /// </summary>
        public void setError()
        {
            lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            pictureEditError.ToolTip = "Fehlende Netzgröße";
        }
        public void removeError()
        {
            lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }


    }
}
