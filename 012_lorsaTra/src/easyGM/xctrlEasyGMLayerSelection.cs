/*
 * Lets the user pick a layer definition from a list and previews its layer cross-section in the
 * embedded 2D graphic control. SetData stores the object being edited and calls LoadData, which
 * fills the list with a placeholder at index 0, then every dictionary entry, and preselects the
 * match. Choosing an item redraws the preview, passes the choice to the edited object's parent and
 * fires the shared notification.
 */
using System.Collections.Generic;
using static calvaTec.DataStructures.gmLayerConnectionLocal;
using lorlaZa;
using torviVik;
using zalroRia;
using dalbetia;

namespace lorsaTra.easyGM
{
    public partial class xctrlEasyGMLayerSelection : System.Windows.Forms.UserControl
    {
        public graphicDataSourceModule GI = null;
        public GARVOTOR_Oberbau SelectedLayerDef = null;
        LayerDefinition CurrentObject = null;

        /// <summary>
        /// Static, so every instance fires the same resource after a completed selection.
        /// </summary>
        public static NotificationResource _LayerChangedEvent = NotificationManager._Instance.CreateAnonymousResource();

        public xctrlEasyGMLayerSelection()
        {
            InitializeComponent();
        }

        #region Event + Functions

        /// <summary>
        /// Creates the graphic module once; both Load and the selection handler call this, so
        /// neither depends on the other running first.
        /// </summary>
        private void CheckGraphicConnection()
        {
            if (GI is null)
            {
                GI = localGraphicControl2D.InitLocalGraphicModule();
            }
        }

        private void xctrlEasyGMLayerSelection_Load(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            CheckGraphicConnection();
        }

        public void LoadData()
        {
            string resultMessage;
            // Neither the result nor the message is checked here.
            var result = Fachkonzept._Instance.LoadData(out resultMessage);


            listBoxControl_LAYER.Items.Clear();//clear the list
            GARVOTOR_Oberbau oberbau = new GARVOTOR_Oberbau();
            oberbau.Name = "Keine Gummimatte";
            // The placeholder sits at index 0, which the selection handler treats as no layer.
            int indexNone = listBoxControl_LAYER.Items.Add(oberbau);

            // Runs after the placeholder is added, so dictionary entries start at index 1.
            SetCurrentSelection();

        }

        private void SetCurrentSelection()
        {
            LayerDefinition currentLayerDef = CurrentObject;

            foreach (var oberbau in GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values)
            {
                int i = listBoxControl_LAYER.Items.Add(oberbau);

                if (currentLayerDef != null)
                {
                    if (currentLayerDef.InternalLayerDef != null)
                    {
                        // Matching is by ToString text; Count - 1 is the index of the entry just
                        // added.
                        if (oberbau.ToString().CompareTo(currentLayerDef.InternalLayerDef.ToString()) == 0)
                        {
                            listBoxControl_LAYER.SelectedIndex = listBoxControl_LAYER.Items.Count - 1;
                        }
                    }
                }

            }
        }

        private void listBoxControl_LAYER_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Returns before redrawing, so the preview keeps the previous drawing.
            if (listBoxControl_LAYER.SelectedIndex == 0)//keine matte
            {
                SelectedLayerDef = null;
                return;
            }

            if (listBoxControl_LAYER.SelectedIndex < 0)//no index
            {
                SelectedLayerDef = null;
                return;
            }

            try
            {
                CheckGraphicConnection();
                // Clearing first leaves only the newly selected section in the view.
                GI.GL.Clear();

                GI.GL.AddColorDef(System.Drawing.Color.DarkBlue);

                SelectedLayerDef = (GARVOTOR_Oberbau)listBoxControl_LAYER.Items[listBoxControl_LAYER.SelectedIndex];

                VolumeLayerTool tool = new VolumeLayerTool();

                foreach (var schicht in SelectedLayerDef.SchichtenList)
                {
                    var tmp = tool.AddLayer(schicht);
                }

                tool.CalculateSampleStation(SelectedLayerDef.Breite);

                tool.DrawSampleStation(GI.GL, 0.001, 0);


                GI.GL.AddColorDef(System.Drawing.Color.Red);
                GI.GL.AddAdaptiveModesOff();

                GI.RedrawNew();
                GI.ZoomAll();
                localGraphicControl2D.ZoomFACTOR(1.1);

                // Write-back happens only when SetData supplied an object; the selection is
                // wrapped in a one-item list.
                if (CurrentObject != null)
                {
                    List<LayerDefinition> newValues = new List<LayerDefinition>();
                    newValues.Add(new LayerDefinition( SelectedLayerDef));
                    CurrentObject.ParentObject.LayerMacroObject.AddLayerDefinitionList(newValues);
                    CurrentObject.ParentObject.BuildingObjectsConnectRebuildData(true);
                }

                _LayerChangedEvent.FireResourceChangedEvent();
            }
            catch
            {
                // Any exception ends the handler silently, so the notification is not fired.
                return;
            }
        }

        public void SetData(LayerDefinition gmobj)
        {
            CurrentObject = gmobj;
            LoadData();
        }

        #endregion
    }
}
