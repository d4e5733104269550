/*
 * Shows an object in read-only building, floor and part fields, next to a layer list loaded for
 * the given type with the object's current layer preselected. The change button relinks the
 * object's geometry to the chosen layer definition, recalculates, refreshes, and closes the right
 * dock panel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using garvotor_Imagemanagement;


namespace evmeVia
{
    public partial class xctrlEditLayer : XtraUserControl
    {
        /// <summary>
        /// Set once in the constructor and read by the click handler; may be null, which leaves
        /// every field empty.
        /// </summary>
        private evneVio.HB_ObjectBase selectedObject;

        public xctrlEditLayer(evneVio.HB_ObjectBase objekt, HB_ObjectType type)
        {
            InitializeComponent();

            setIcons();

            selectedObject = objekt;

            if (selectedObject != null)
            {
                textEditBauteil.Text = selectedObject.ToString();

                evneVio.HB_Geschoss pItem = selectedObject.GetParentGeschoss();
                // The floor and building fields are filled only when each parent exists; with no
                // floor, neither is filled.
                if (pItem != null)
                {
                    textEditGeschoss.Text = pItem.ToString();
                    evneVio.HB_Gebaeude pItemGeb = pItem.GetParentGebaeude();
                    if (pItemGeb != null)
                    {
                        textEditGebaeude.Text = pItemGeb._Name;
                    }
                }

                // Layers for the given type are loaded before the current layer is selected by its
                // guid.
                xctrlLayerSelectionBauteil.loadLayerData(type);

                evneVio.HB_GeoBase geoObjLayer = selectedObject.GetGeoObject();
                // An object with no layer link gets no preselection.
                if (geoObjLayer._LayerModelLink != null)
                {
                    xctrlLayerSelectionBauteil.SelectLayer(geoObjLayer._LayerModelLink._InternalGuid);
                }
            }

         }


        private void setIcons()
        {
            // Loads a 24 by 24 icon for the change button from the shared image manager.
            simpleButtonAendern.ImageOptions.Image = Management._Instance.GetImage(1560, true, 24, 24);
        }


        private void simpleButtonAendern_Click(object sender, EventArgs e)
        {
            // Replaces the layer link with a new link to the selected definition's ID before
            // recalculating, so calcAll sees the new layer. With no object, nothing is
            // changed.
            if (selectedObject == null)
                return;
            selectedObject.GetGeoObject()._LayerModelLink = new evneVio.HB_GuidLayerDef(xctrlLayerSelectionBauteil.GetSelectedLayerDef().ID);
            bool rval = evneVio.Fachkonzept._Instance.calcAll();

            evneVio.Fachkonzept._Instance.refreshAll();
            evneVio.Fachkonzept._Instance.CloseRightDockpanel();
        }

    }
}
