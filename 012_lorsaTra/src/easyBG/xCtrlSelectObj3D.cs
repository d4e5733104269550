/*
 * Builds a list of 3D volume objects, either by picking them in the graphics view or by filtering
 * on a string property and value. It shows the list in a list box and as a 2D top-down sketch, and
 * raises SelectionIsReady once OK is pressed. Each pick toggles an object in objList, while
 * attribute filtering appends every matching volume. CallOnFormLoad must run before any redraw,
 * because it creates the sketch module that refreshGrafic draws into. It also starts the control
 * in attribute mode. Closing the parent form without OK asks for confirmation when objects have
 * been collected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zalroRia;
using evneVio;
using gardeZo.garvotor_3DParts;
using selneVo;
using ixderen;
using lorlaZa;

namespace lorsaTra.easyBG
{
    public partial class xCtrlSelectObj3D : XtraUserControl, garvotorFormLoadInterface
    {
        // for picking purposes
        graphicInteractiveContext GIC;
        /// <summary>
        /// True only while butAdd_Click is running, so the closing handler closes GIC only if the
        /// form closes while that call is still in progress.
        /// </summary>
        bool isPickStartet;

        bool isSelectionMode = false;
        /// <summary>
        /// Starts true and is cleared only by a successful OK, so every other way of closing the
        /// form counts as a cancel.
        /// </summary>
        Boolean isCanceled = true;

        /// <summary>
        /// Maps each property to its set of string values. The keys fill comboAttrib, and the set
        /// for the chosen key fills comboValue.
        /// </summary>
        private Dictionary<PropertyBase, HashSet<string>> propertyMap;

        public xCtrlSelectObj3D(bool isOnlySelection)
        {
            InitializeComponent();
            isSelectionMode = isOnlySelection;
            setImages();
        }

        private void setImages()
        {
            butAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add", true, 24, 24);
            butDelAll.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("DeleteAll", true, 24, 24);
            butOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
        }

        protected override void OnCreateControl()
        {
            // we have to ask only when we distroy user conrol
            base.OnCreateControl();
            // ParentForm must be non-null here, so the control has to sit on a form by the time it
            // is created.
            this.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);

        }

        void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isCanceled)
            {
                // An empty list closes without a prompt. If the user answers No, the close is
                // vetoed.
                if (objList.Count > 0)
                {
                    if (garvotorMessageBox.ShowMessage("Selektierte Ojekte gehen verloren aber erste gesichert werden - Durch die Selektion werden die Objekte verändert!\r\n Dialog wirklich abbrechen?") == DialogResult.No)
                    {
                        e.Cancel = true; // will not close form
                    }
                }
            }
            if (GIC != null && isPickStartet)
            {
                GIC.CloseContext();
            }
        }

        public void refreshGrafic()
        {
            // Clears the sketch and redraws every object seen from above, then zooms to fit.
            // GI_SketchXY is null until iniGrafic has run.
            GI_SketchXY.GL.Clear();
            foreach (VolumeObject3D actobj in objList)
            {
                actobj.CalculateNewColoredView2DFromAbove();
                actobj.ObjectView2D.IF_DrawObject(GI_SketchXY.GL);
            }

            GI_SketchXY.RedrawNew();
            GI_SketchXY.ZoomAll();
        }

        private lorlaZa.graphicDataSourceModule GI_SketchXY;

        public void iniGrafic()
        {
            GI_SketchXY = graphicControl2D1.InitLocalGraphicModule();
        }

        public void CallOnFormLoad()
        {
            iniGrafic();
            // Setting Checked raises checAtt_CheckedChanged, which loads propertyMap and fills
            // comboAttrib. It also disables butAdd.
            checAtt.Checked = true;
        }

        public List<VolumeObject3D> objList = new List<VolumeObject3D>();

        private void butAdd_Click(object sender, EventArgs e)
        {
            isPickStartet = true;
            startPicking();
            isPickStartet = false;
        }

        private void startPicking()
        {

            GeometrieManager.GeoPoint3D point = new GeometrieManager.GeoPoint3D();
            GIC = ((caltaBex.ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext(false);
            GIC.DisplayText("Auswählen der Objekte, --> Fertig durch drücken der rechten Maustaste");

            // Runs until PickPoint3D returns false. Picks that land on nothing, or on an unhandled
            // type, are ignored.
            while (GIC.PickPoint3D(point))
            {
                if (GIC.SelectedObject != null)
                {
                    if (GIC.SelectedObject is zalroRia.VolumeObject3D)
                    {
                        VolumeObject3D obj = (VolumeObject3D)GIC.SelectedObject;

                        addOrRemove(obj);
                        refreshGrafic();
                    }
                    else if (GIC.SelectedObject is calvaTec.DataStructures.gmObjectBase)
                    {
                        calvaTec.DataStructures.gmObjectBase gmObj = (calvaTec.DataStructures.gmObjectBase)GIC.SelectedObject;
                        foreach (calvaTec.DataStructures.gmVolumeObject gmVol in gmObj.GetVolumeContainer().volumeObjectList)
                        {
                            // Each volume of a grouped object is copied and renamed with the
                            // group's display name as a prefix. For example, group "Wall" and
                            // volume "V1" give "Wall_V1".
                            VolumeObject3D obj = gmVol.InternalVolume.createCopy(true);
                            obj._Name = gmObj.GetDisplayName() + "_" + obj._Name;
                            addOrRemove(obj);
                        }
                        refreshGrafic();
                    }
                    else if (GIC.SelectedObject is HB_GeoBase)
                    {
                        foreach (HB_VolumeObject vol in ((HB_GeoBase)GIC.SelectedObject)._VolumeList)
                        {
                            // These volumes are toggled directly rather than copied.
                            addOrRemove(vol._VolumeObject);
                        }
                        refreshGrafic();
                    }
                }
            }
            GIC.CloseContext();
        }

        private void addOrRemove(VolumeObject3D actObj)
        {
            // Toggle: a linear scan compares with Equals. A match is removed and anything else is
            // appended, so picking the same object twice leaves it out of the list.
            Boolean found = false;
            foreach (VolumeObject3D obj in objList)
            {
                if (obj.Equals(actObj))
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                objList.Remove(actObj);
            }
            else
            {
                objList.Add(actObj);
            }

            // Resetting DataSource to null forces the list box to re-read the same list instance.
            listBoxObjects.DataSource = null;
            listBoxObjects.DataSource = objList;
        }

        private Boolean testObjects()
        {
            // Returns false at the first object that is not an ExtendedVolumeObject3D and has
            // notClosed state. Extended objects are exempt, and an empty list passes.
            foreach (VolumeObject3D obj in objList)
            {
                if (!(obj is ExtendedVolumeObject3D))
                {
                    if (obj.volumeState == VolumeObject3D.closeStatus.notClosed)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (!testObjects())
            {
                garvotorMessageBox.ShowMessage("Der Auswahl Dialog enthält nicht geschlossene Objekte - Gehen Sie zurück um diese zu schließen ", "Fehler");
                return;
            }
            // Cleared before Close so the closing handler skips the prompt. Subscribers are
            // notified only after the form has closed.
            isCanceled = false;
            this.ParentForm.Close();
            SeletetionIsReadyEvent(e);
        }

        public event EventHandler SelectionIsReady;

        protected virtual void SeletetionIsReadyEvent(EventArgs e)
        {
            EventHandler handler = SelectionIsReady;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void checAtt_CheckedChanged(object sender, EventArgs e)
        {
            butAdd.Enabled = !checAtt.Checked;
            comboAttrib.Enabled = checAtt.Checked;
            comboValue.Enabled = checAtt.Checked;
            if (checAtt.Checked)
            {
                // The map is reloaded every time the box becomes checked.
                propertyMap = globalVolumeEditTool.getStringPropertyMap();
                fillAttribCombo();
            }
        }

        private void fillAttribCombo()
        {
            this.Cursor = Cursors.WaitCursor;
            this.comboAttrib.Properties.Items.Clear();

            foreach (KeyValuePair<PropertyBase, HashSet<string>> actPair in propertyMap)
            {
                int i = this.comboAttrib.Properties.Items.Add(actPair.Key);
            }

            this.Cursor = Cursors.Default;
        }

        private void fillValueCombo(PropertyString pS)
        {
            this.Cursor = Cursors.WaitCursor;
            this.comboValue.Properties.Items.Clear();
            foreach (String actvalue in propertyMap[pS])
            {
                int i = comboValue.Properties.Items.Add(actvalue);
            }
            
            this.Cursor = Cursors.Default;
        }

        private void comboAttrib_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes every comboAttrib item is a PropertyString, since the cast result is used as
            // the key into propertyMap.
            fillValueCombo((PropertyString)comboAttrib.SelectedItem);
        }

        private void filterByAttrib(PropertyString pS, string value)
        {
            // Appends all volumes matching the property and value, without checking objList for
            // ones already present.
            objList.AddRange(globalVolumeEditTool.getFilteredVol(pS, value));
            
            listBoxObjects.DataSource = null;
            listBoxObjects.DataSource = objList;
            refreshGrafic();
        }

        private void comboValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterByAttrib((PropertyString)comboAttrib.SelectedItem, comboValue.Text);
        }

        private void butDelAll_Click(object sender, EventArgs e)
        {
            // The list instance is kept and emptied, so the list box is rebound to it and the
            // sketch is redrawn empty.
            objList.Clear();
            listBoxObjects.DataSource = null;
            listBoxObjects.DataSource = objList;
            refreshGrafic();
        }
    }
}
