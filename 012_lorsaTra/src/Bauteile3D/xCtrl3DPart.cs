/*
 * Collects type, name, length, width, height and material for a box-shaped 3D part, then either
 * creates a new part through TC_3Dparts or writes the values into an existing ComponentBase handed
 * in by setEditObjekt. Create, Preview and the extra button all go through testAllInputs, which
 * parses the three edits into the shared cubusLength/Width/Height fields before anything is built.
 * A successful create() sets iscreated and stores the new object in editObject, so later preview
 * or follow-up dialogs work on that object instead of creating another. In edit mode the Load
 * handler fills the edits, and upDate compares the new sizes with those captured by setEditObjekt
 * to pick a full or height-only geometry refresh.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaZa;
using DevExpress.XtraTreeList.Nodes;
using fennoNor;
using zalroRia;
using zendaZa;
using ObreDex;

namespace lorsaTra.Bauteile3D
{
    public partial class xCtrl3DPart : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Dimensions of the edited object as captured by setEditObjekt; -1 until an object is
        /// given.
        /// </summary>
        double lengthOld = -1;
        double widthOld = -1;
        double heightOld = -1;

        /// <summary>
        /// partType fixes the combo selection and the default values; with geomType.free the combo
        /// stays editable and the designer defaults (BauTeil, 1 × 0.25 × 2.5) remain.
        /// </summary>
        public xCtrl3DPart(geomType partType)
        {
            InitializeComponent();
            partTypeLocal = partType;
            if (partType != geomType.free)
            {
                // This relies on geomType's values matching the item order in comboPartType: wall
                // 0, column 1, Foundation 2. create() branches on the same indices.
                comboPartType.SelectedIndex = (int)partType;
                comboPartType.Enabled = false;
            }

            if (partType == geomType.Column)
            {
                textEditHeight.Text = TC_3Dparts.getWallheight();
                textEditName.Text = "Stütze";
                textEditLength.Text = "0.25";
                textEditWidth.Text = "0.25";
            }
            else if (partType == geomType.Wall)
            {
                textEditHeight.Text = TC_3Dparts.getWallheight();
                textEditName.Text = "Wand";
                textEditLength.Text = "1";
                textEditWidth.Text = "1";
                // Only wall and foundation enable the extra button; the wall relabels it, while
                // the foundation keeps the designer text "Baugrube".
                butBucket.Enabled = true;
                butBucket.Text = "Wandpanele und Schichten definieren";
            }
            else if (partType == geomType.Foundation)
            {
                // Height is not set here, so a foundation keeps the designer default of 2.5.
                textEditName.Text = "STB-Einzelfundament";
                textEditLength.Text = "2.0";
                textEditWidth.Text = "2.0";
                butBucket.Enabled = true;
            }
        }

        /// <summary>
        /// editObject. Mit den aktuellen Werten füllen. keine neu Erstellung.
        /// </summary>
        /// <param name="currentObject">ComponentBase</param>
        /// <param name="refheight">Basehöhe</param>
        public void setEditObjekt(ComponentBase currentObject, double refheight)
        {
            // Only stores the object and its sizes; the edits are filled later in
            // xCtrl3DPart_Load, so this must be called before the control loads. The parameter
            // definition is cast to Parameter_Cube, so any other type throws InvalidCastException.
            baseheight = refheight;
            editObject = currentObject;
            if (editObject != null)
            {
                lengthOld = ((Parameter_Cube)editObject.getParamBaseDef()).Length;
                widthOld = ((Parameter_Cube)editObject.getParamBaseDef()).Width;
                heightOld = ((Parameter_Cube)editObject.getParamBaseDef()).Height;
            }
        }

        private bool hasGeom2DChanged()
        {
            // Tolerance 0.001 (1 mm with metre input): old length 1.0, new 1.0005 counts as
            // unchanged. Height is deliberately not compared here.
            if (Math.Abs(lengthOld - cubusLength) > 0.001) return true;
            if (Math.Abs(widthOld - cubusWidth) > 0.001) return true;
            return false;
        }

        private void butCreate_Click(object sender, EventArgs e)
        { 
            // testAllInputs fills the cubus fields that upDate and create() read, so it must run
            // first.
            if (!testAllInputs()) return;
            if (editObject != null)
            {
                // editObject is set either by setEditObjekt or by an earlier successful create(),
                // for example from Preview.
                upDate();
            }
            else if (!iscreated)
            {
                create();
                // On failure the form stays open so the user can correct the input.
                if (!iscreated) return;
            }

            this.ParentForm.Close();
        }

        private void upDate()
        {
            // All values are written to the parameters before the geometry refresh, which then
            // works from the new state.
            editObject.ObjectName = textEditName.Text;
            ((Parameter_Cube)editObject.getParamBaseDef()).Length = cubusLength;
            ((Parameter_Cube)editObject.getParamBaseDef()).Width = cubusWidth;
            ((Parameter_Cube)editObject.getParamBaseDef()).Height = cubusHeight;

            if (comboBoxMaterial.SelectedItem != null) editObject.myMaterial = (GARVOTORMaterial)comboBoxMaterial.SelectedItem;
            // A length or width change rebuilds the geometry with the old sizes passed along; a
            // height-only change uses refreshOnlyHeight; if nothing changed beyond tolerance, the
            // geometry is left as it is.
            if (hasGeom2DChanged())
            {
                ((Parameter_Cube)editObject.getParamBaseDef()).BrepCubeDef.refreshGeom(editObject.ObjectName,
                    editObject.myMaterial, cubusLength, cubusWidth, cubusHeight, baseheight, lengthOld, widthOld);
            }
            else
            {
                if (Math.Abs(heightOld - cubusHeight) > 0.001)
                    ((Parameter_Cube)editObject.getParamBaseDef()).BrepCubeDef.refreshOnlyHeight(editObject.ObjectName, editObject.myMaterial,
                        baseheight, cubusHeight);
            }
        }

        private bool testInput(string descr, TextEdit actEdit, out double calcVal)
        {
            // calcVal holds whatever TryParse produced, so unparsable text ends up rejected by the
            // zero check below.
            garvotorFormat.TryParse(actEdit.Text, out calcVal);
            // Rejects values with magnitude below 0.001, e.g. 0 or 0.0005; negative values such as
            // -1 pass.
            if (Math.Abs(calcVal) < 0.001)
            {
                // ErrorText marks the edit; the EditValueChanged handlers clear it once the user
                // types.
                actEdit.ErrorText = descr + ": gültiger Wert erforderlich";
                return false;
            }
            return true;
        }

        private bool testAllInputs()
        {

            // Stops at the first invalid field, so only the first error is marked.
            if (!testInput("Länge", textEditLength, out cubusLength)) return false;
            if (!testInput("Breite", textEditWidth, out cubusWidth)) return false;
            if (!testInput("Höhe", textEditHeight, out cubusHeight)) return false;

            // The material question is asked only when materials exist; answering No aborts, any
            // other answer continues without a material.
            if (comboBoxMaterial.Properties.Items.Count > 0)
            {
                if (comboBoxMaterial.SelectedIndex < 0)
                {
                    DialogResult res = garvotorMessageBox.ShowMessage("Es wurde kein Material gewählt. Fortfahren?", null);
                    if (res == DialogResult.No) return false;
                }
            }
            return true;
        }

        private void create()
        {
            double insertX = 0;
            double insertY = 0;
            double insertZ = 0;
            string errMess = null;
            // Branches on the combo index matching geomType; with no selection (-1) none of the
            // creation calls runs.
            if (comboPartType.SelectedIndex == 0)
            {
                if (!TC_3Dparts.createWall(textEditName.Text, cubusLength, cubusWidth, cubusHeight, out errMess))
                {
                    DialogResult res = garvotorMessageBox.ShowMessage(errMess, "Bauteil-Erstellung");
                    return;
                }
            }
            else if (comboPartType.SelectedIndex == 1)
            {
                // Columns are inserted at the origin (0, 0, 0).
                if (!TC_3Dparts.createColumn(textEditName.Text, cubusLength, cubusWidth, cubusHeight,
                    insertX, insertY, insertZ, out errMess))
                {
                    DialogResult res = garvotorMessageBox.ShowMessage(errMess, "Bauteil-Erstellung");                    
                    return;
                }
            }
            else if (comboPartType.SelectedIndex == 2)
            {
                if (!TC_3Dparts.createNewSingleFoudation(textEditName.Text, cubusLength, cubusWidth, cubusHeight,
                    out errMess))
                {
                    garvotorMessageBox.ShowMessage(errMess, "Bauteil-Erstellung");
                    return;
                }            
            }
            
            // SelectedItem may be null here when the user chose to continue without a material.
            editObject = TC_3Dparts.setMaterialToCurrent((GARVOTORMaterial)comboBoxMaterial.SelectedItem);
            iscreated = true;

            // Marks the parent dialog as confirmed.
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
            ParentForm.DialogResult = DialogResult.Cancel;
        }

        private void xCtrl3DPart_Load(object sender, EventArgs e)
        {
            // Materials are added as objects, so the combo shows their ToString text and
            // SelectedItem returns the material itself.
            foreach (GARVOTORMaterial actMat in StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
            {
                int index = comboBoxMaterial.Properties.Items.Add(actMat);
            }
            if (editObject != null)
            {
                textEditName.Text = editObject.ObjectName;
                // Sizes are shown with three decimals, e.g. 0.25 as 0.250 in the number format
                // garvotorFormat uses.
                textEditLength.Text = garvotorFormat.format(((Parameter_Cube)editObject.getParamBaseDef()).Length, 3);
                textEditWidth.Text = garvotorFormat.format(((Parameter_Cube)editObject.getParamBaseDef()).Width, 3);
                textEditHeight.Text = garvotorFormat.format(((Parameter_Cube)editObject.getParamBaseDef()).Height, 3);
                if (editObject.myMaterial != null) comboBoxMaterial.SelectedItem = editObject.myMaterial;
                butCreate.Text = "Aktualisieren";
                // isEditMode lets butBucket_Click work on the existing object without creating
                // one.
                isEditMode = true;
            }
        }

        private void butPreview_Click(object sender, EventArgs e)
        {
            if (!testAllInputs()) return;
            // Preview creates the part if needed, so it has the same side effects as create().
            if (!iscreated) create();
            if (editObject == null) return;
            Color actColor = Color.Gray;
            // Falls back to gray when no material is selected.
            if (comboBoxMaterial.SelectedItem != null) actColor = ((GARVOTORMaterial)comboBoxMaterial.SelectedItem)._Farbe;
            VolumeObject3D actObj = null;
            string actname = "";
            actObj = editObject.getParamBaseDef().getVolumeObj();
            actname = editObject.ObjectName;
            if (actObj != null)
            {
                ViewerDataContainer actC = new ViewerDataContainer();
                actC.AddObject(actObj, actname, actColor, true);
                actC.DisplayExternalViewer();
            }
        }
        private void butBucket_Click(object sender, EventArgs e)
        {
            // Outside edit mode the part must exist first, so the dialog below gets a real object.
            if (!isEditMode)
            {
                if (!iscreated)
                {
                    if (!testAllInputs()) return;
                    create();
                    if (!iscreated) return;
                }
            }
            // This uses the type given to the constructor, not the combo box. With geomType.free,
            // neither branch runs.
            if (partTypeLocal == geomType.Wall)
            {
                garvotorForm dialog = new garvotorForm("Wandpanele und Schichten definieren", false, true, true);
                dialog.AddControl(new xCtrlPanels((WallElement)editObject));
                DialogResult res = dialog.ShowDialog();
            }
            else if (partTypeLocal == geomType.Foundation)
            {
                garvotorForm dialog = new garvotorForm("Baugrube", false, true, true);
                dialog.AddControl(new xCtrlBucket((SingleFoundation)editObject));
                dialog.ShowDialog();
                // Only on OK are the bucket points rebuilt, then the old tessellation cleared and
                // a new one created; the return values and errExt are not checked.
                if (dialog.DialogResult == DialogResult.OK)
                {
                    ((SingleFoundation)editObject).VolCubeDef.setBrepBucketPoints();
                    bool clearRes = ((Parameter_Cube)((SingleFoundation)editObject).VolCubeDef).BrepCubeDef.clearTesselation();
                    string errExt = "";
                    bool creRes = ((Parameter_Base)((SingleFoundation)editObject).VolCubeDef).createTessalation(out errExt);

                }
            }
        }

        private void textEditLength_EditValueChanged(object sender, EventArgs e)
        {
            // Removes the error marker set by testInput as soon as the value changes.
            textEditLength.ErrorText = "";
        }

        private void textEditWidth_EditValueChanged(object sender, EventArgs e)
        {
            textEditWidth.ErrorText = "";
        }

        private void textEditHeight_EditValueChanged(object sender, EventArgs e)
        {
            textEditHeight.ErrorText = "";
        }
    }

}
