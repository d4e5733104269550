/*
 * Collects source lines into a list of areas, each with a name, component type and material, and
 * builds a profile macro from that list. butSelect asks a line-edit module for a source line,
 * wraps it in an areaBuffer and adds it unless a line of the same name is already listed. The list
 * box shows selectedLineList, and clicking an entry loads its values back into the editors. The
 * type and style combos set currentType and currentMaterial, which SetLineValuesByType copies onto
 * selectedLine. butCreate passes the list to the macro tools, saves the result under the entered
 * name and then closes the parent form.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using zendaZa;
using solvino;
using solvino.zalroRia;
using garvotor_Imagemanagement;
using ObreDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xCtrProfileMacroFromLine : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// The entry that edit, delete and type changes act on; it is set by a list click, by
        /// adding a line, and by refreshList to the last entry.
        /// </summary>
        private areaBuffer selectedLine = null;
        /// <summary>
        /// Latest combo choices; they carry over between entries, so a newly added line gets
        /// whatever type and material were picked last.
        /// </summary>
        private garvotor_ComponentType currentType;
        private GARVOTORMaterial currentMaterial;

        /// <summary>
        /// Stays false until Load has filled both combos, so changes raised during setup are
        /// ignored, including the designer's comboType.EditValue of "Linie".
        /// </summary>
        private bool fireEvents = false;

        //Liste für Bereiche;
        List<areaBuffer> selectedLineList = new List<areaBuffer>();

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butClose;
        private DevExpress.XtraEditors.SimpleButton butCreate;
        private DevExpress.XtraEditors.TextEdit textEditMacroName;
        private DevExpress.XtraEditors.TextEdit textEditLine;
        private DevExpress.XtraEditors.SimpleButton butSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ListBoxControl listBoxAreas;
        private DevExpress.XtraEditors.SimpleButton butDel;
        private DevExpress.XtraEditors.SimpleButton butEdit;
        private DevExpress.XtraEditors.ComboBoxEdit comboType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.ComboBoxEdit combo3Dstyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// Controls must exist before setIcons assigns their images.
        /// </summary>
        public xCtrProfileMacroFromLine()
        {
            InitializeComponent();
            setIcons();
        }

        public void setIcons()
        {

            butSelect.ImageOptions.Image = Management._Instance.GetImage("new_line", true, 24, 24);
            butEdit.ImageOptions.Image = Management._Instance.GetImage("edit", true, 24, 24);
            butDel.ImageOptions.Image = Management._Instance.GetImage("delete", true, 24, 24);
            butCreate.ImageOptions.Image = Management._Instance.GetImage("ok", true, 24, 24);
            butClose.ImageOptions.Image = Management._Instance.GetImage("quit", true, 24, 24);
        }

        /// <summary>
        /// Duplicates are matched by internalLine.Name, not by reference. On a match a message is
        /// shown and the list is left unchanged. Example: with "A" listed, adding another line
        /// named "A" keeps Count at 1.
        /// </summary>
        void addToList(areaBuffer newLine)
        {
            foreach (areaBuffer olditem in selectedLineList)
            {
                if (newLine.internalLine.Name == olditem.internalLine.Name)
                {

                    DialogResult result = garvotorMessageBox.ShowMessage("Die Linie " + newLine.internalLine.Name + " wird bereits in der Liste geführt", "Hinweis", null);
                    return;
                }
            }

            selectedLineList.Add(newLine);

        }

        private void butSelect_Click(object sender, EventArgs e)
        {
            // A false return means no line was chosen, so nothing changes.
            if (!ixderen.LineDataFunctions.BaseModuleLineEditHeight._Instance.SelectSourceLine())
            {
                return;
            }
            else
            {
                areaBuffer newArea = new areaBuffer();
                newArea.internalLine = ixderen.LineDataFunctions.BaseModuleLineEditHeight._Instance.CurrentBaseLine;
                // addToList returns nothing, so comparing the count is how the caller learns
                // whether the line was accepted.
                int countBefore = selectedLineList.Count;
                addToList(newArea);
                if (selectedLineList.Count == countBefore)
                {
                    return;
                }
                // The accepted entry is last; its display name defaults to the line's name, and
                // any earlier "no line" error from butCreate is cleared.
                selectedLine = selectedLineList.Last();
                selectedLine.areaName = selectedLine.internalLine.Name;
                textEditLine.Text = selectedLine.areaName;
                textEditLine.ErrorText = "";
                SetLineValuesByType();
                refreshList();
            }


        }

        private void butCreate_Click(object sender, EventArgs e)
        {
            // The list is checked first, then the macro name. On failure ErrorText marks the
            // editor and the control stays open.
            if (selectedLineList.Count == 0)
            {
                textEditLine.ErrorText = "Es muss mindestens eine Linie definiert werden.";
                return;
            }
            if (textEditMacroName.Text == "")
            {
                textEditMacroName.ErrorText = "Der Name für das neue Makro darf nicht leer sein.";
                return;
            }


            //Neues Makro erzeugen
            string msg;
            // A null result means no macro was built, and msg holds the reason, which is shown
            // instead of saving.
            zendeRa.garvotorProfileMacro newMacro = garvotorProfileMacroTools.createMacroByLine(selectedLineList, out msg);
            if (newMacro != null)
            {
                // The file name must be set before SaveMacroInProjekt serializes the macro.
                newMacro.SetSaveFileNameBevorSerialization(textEditMacroName.Text);
                garvotorProfileMacroTools.SaveMacroInProjekt(newMacro);
            }
            else
            {
                garvotorMessageBox.ShowMessage(msg, "Hinweis", null);
            }



            // Reached in both branches; this requires the control to be hosted in a form.
            this.ParentForm.Close();
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// Renames the selected entry from textEditLine and reapplies the current type and
        /// material. refreshList then selects the last entry, which may not be the edited one.
        /// </summary>
        private void butEdit_Click(object sender, EventArgs e)
        {
            if (!testLine())
            {
                return;
            }
            selectedLine.areaName = textEditLine.Text;
            SetLineValuesByType();
            refreshList();

        }

        /// <summary>
        /// Setzt den Typ und bei gesetzten Materials auch das Material
        /// </summary>
        void SetLineValuesByType()
        {
            // The type is always overwritten, even with null. Material and colour change only when
            // a material is chosen; otherwise the entry keeps its previous material.
            selectedLine._ComponentType = currentType;
            if (currentMaterial != null)
            {
                selectedLine._Material = currentMaterial;
                selectedLine.areaColor = selectedLine._Material._Farbe;
            }

        }

        private void butDel_Click(object sender, EventArgs e)
        {
            if (!testLine())
            {
                return;
            }

            // Removes by reference. If the list becomes empty, refreshList does not change
            // selectedLine.
            Boolean retVal = selectedLineList.Remove(selectedLine);
            refreshList();

        }

        private void listBoxAreas_MouseClick(object sender, MouseEventArgs e)
        {
            // SelectedItem is null when nothing is selected. Setting comboType.SelectedItem below
            // raises its handler, which may also change currentType and currentMaterial.
            selectedLine = (areaBuffer)listBoxAreas.SelectedItem;
            if (selectedLine != null)
            {
                textEditLine.Text = selectedLine.areaName;
                comboType.SelectedItem = selectedLine._ComponentType;
                combo3Dstyle.SelectedItem = selectedLine._Material;
            }
        }

        void refreshList()
        {
            // The same list instance is rebound each time, so the source is cleared first;
            // reassigning the identical reference would not be seen as a change.
            listBoxAreas.DataSource = null;
            listBoxAreas.DataSource = selectedLineList;
            if (selectedLineList.Count > 0)
            {
                selectedLine = selectedLineList.Last();
                listBoxAreas.SelectedItem = selectedLine;
            }

        }

        bool testLine()
        {
            if (selectedLine == null)
            {
                garvotorMessageBox.ShowMessage("Sie müssen zuerst einen Bereich selektieren.", "Hinweis", null);
                return false;
            }
            else
            {
                return true;
            }
        }

        private void xCtrProfileMacroFromLine_Load(object sender, EventArgs e)
        {
            // Both combos are filled from application-wide singletons before fireEvents is
            // enabled.
            foreach (garvotor_ComponentType newItem in garvotor_ComponentTypes._Instance.ComponentTypeList)
            {

                int index = this.comboType.Properties.Items.Add(newItem);
            }


            foreach (GARVOTORMaterial newStyle in StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
            {

                combo3Dstyle.Properties.Items.Add(newStyle);


            }

            fireEvents = true;
        }

        private void comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents)
            {
                return;
            }
            // If the chosen type has a material, that material becomes current and the style combo
            // follows. This raises combo3Dstyle's handler in turn.
            currentType = (garvotor_ComponentType)comboType.SelectedItem;
            if (currentType != null)
            {
                if (currentType.Material != null)
                {
                    currentMaterial = currentType.Material;
                    combo3Dstyle.SelectedItem = currentMaterial;
                }
            }
            if (selectedLine == null)
            {
                return;
            }
            // The new type goes onto the selected entry only if it has none yet; otherwise the
            // Übernehmen button applies it.
            if (selectedLine._ComponentType == null)
            {
                SetLineValuesByType();
            }


        }

        private void combo3Dstyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents)
            {
                return;
            }
            // With no entry selected the style change is ignored: the combo shows the new choice,
            // but currentMaterial keeps its previous value.
            if (selectedLine == null)
            {
                return;
            }
            currentMaterial = (GARVOTORMaterial)combo3Dstyle.SelectedItem;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout built with the designer; it also wires the click, selection and Load handlers
        /// that the rest of the class depends on.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            combo3Dstyle = new DevExpress.XtraEditors.ComboBoxEdit();
            comboType = new DevExpress.XtraEditors.ComboBoxEdit();
            listBoxAreas = new DevExpress.XtraEditors.ListBoxControl();
            butDel = new DevExpress.XtraEditors.SimpleButton();
            butEdit = new DevExpress.XtraEditors.SimpleButton();
            butClose = new DevExpress.XtraEditors.SimpleButton();
            butCreate = new DevExpress.XtraEditors.SimpleButton();
            textEditMacroName = new DevExpress.XtraEditors.TextEdit();
            textEditLine = new DevExpress.XtraEditors.TextEdit();
            butSelect = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)combo3Dstyle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)listBoxAreas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMacroName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditLine.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(combo3Dstyle);
            layoutControl1.Controls.Add(comboType);
            layoutControl1.Controls.Add(listBoxAreas);
            layoutControl1.Controls.Add(butDel);
            layoutControl1.Controls.Add(butEdit);
            layoutControl1.Controls.Add(butClose);
            layoutControl1.Controls.Add(butCreate);
            layoutControl1.Controls.Add(textEditMacroName);
            layoutControl1.Controls.Add(textEditLine);
            layoutControl1.Controls.Add(butSelect);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(423, 295);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // combo3Dstyle
            // 
            combo3Dstyle.Location = new System.Drawing.Point(280, 63);
            combo3Dstyle.Name = "combo3Dstyle";
            combo3Dstyle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            combo3Dstyle.Size = new System.Drawing.Size(127, 20);
            combo3Dstyle.StyleController = layoutControl1;
            combo3Dstyle.TabIndex = 15;
            combo3Dstyle.SelectedIndexChanged += combo3Dstyle_SelectedIndexChanged;
            // 
            // comboType
            // 
            comboType.EditValue = "Linie";
            comboType.Location = new System.Drawing.Point(83, 63);
            comboType.Name = "comboType";
            comboType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            comboType.Size = new System.Drawing.Size(126, 20);
            comboType.StyleController = layoutControl1;
            comboType.TabIndex = 14;
            comboType.SelectedIndexChanged += comboType_SelectedIndexChanged;
            // 
            // listBoxAreas
            // 
            listBoxAreas.Cursor = Cursors.Default;
            listBoxAreas.Location = new System.Drawing.Point(16, 113);
            listBoxAreas.Name = "listBoxAreas";
            listBoxAreas.Size = new System.Drawing.Size(391, 116);
            listBoxAreas.StyleController = layoutControl1;
            listBoxAreas.TabIndex = 13;
            listBoxAreas.MouseClick += listBoxAreas_MouseClick;
            // 
            // butDel
            // 
            butDel.Location = new System.Drawing.Point(213, 87);
            butDel.Name = "butDel";
            butDel.Size = new System.Drawing.Size(194, 22);
            butDel.StyleController = layoutControl1;
            butDel.TabIndex = 12;
            butDel.Text = "Löschen";
            butDel.Click += butDel_Click;
            // 
            // butEdit
            // 
            butEdit.Location = new System.Drawing.Point(16, 87);
            butEdit.Name = "butEdit";
            butEdit.Size = new System.Drawing.Size(193, 22);
            butEdit.StyleController = layoutControl1;
            butEdit.TabIndex = 11;
            butEdit.Text = "Übernehmen";
            butEdit.Click += butEdit_Click;
            // 
            // butClose
            // 
            butClose.Location = new System.Drawing.Point(213, 261);
            butClose.Name = "butClose";
            butClose.Size = new System.Drawing.Size(198, 22);
            butClose.StyleController = layoutControl1;
            butClose.TabIndex = 8;
            butClose.Text = "Abbruch";
            butClose.Click += butClose_Click;
            // 
            // butCreate
            // 
            butCreate.Location = new System.Drawing.Point(12, 261);
            butCreate.Name = "butCreate";
            butCreate.Size = new System.Drawing.Size(197, 22);
            butCreate.StyleController = layoutControl1;
            butCreate.TabIndex = 7;
            butCreate.Text = "Erstellen";
            butCreate.Click += butCreate_Click;
            // 
            // textEditMacroName
            // 
            textEditMacroName.Location = new System.Drawing.Point(79, 237);
            textEditMacroName.Name = "textEditMacroName";
            textEditMacroName.Size = new System.Drawing.Size(332, 20);
            textEditMacroName.StyleController = layoutControl1;
            textEditMacroName.TabIndex = 6;
            // 
            // textEditLine
            // 
            textEditLine.Location = new System.Drawing.Point(83, 37);
            textEditLine.Name = "textEditLine";
            textEditLine.Size = new System.Drawing.Size(126, 20);
            textEditLine.StyleController = layoutControl1;
            textEditLine.TabIndex = 5;
            // 
            // butSelect
            // 
            butSelect.Location = new System.Drawing.Point(213, 37);
            butSelect.Name = "butSelect";
            butSelect.Size = new System.Drawing.Size(194, 22);
            butSelect.StyleController = layoutControl1;
            butSelect.TabIndex = 4;
            butSelect.Text = "Auswählen";
            butSelect.Click += butSelect_Click;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlGroup2 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(423, 295);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEditMacroName;
            layoutControlItem3.Location = new System.Drawing.Point(0, 225);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(403, 24);
            layoutControlItem3.Text = "Makroname:";
            layoutControlItem3.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = butCreate;
            layoutControlItem4.Location = new System.Drawing.Point(0, 249);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(201, 26);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = butClose;
            layoutControlItem5.Location = new System.Drawing.Point(201, 249);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(202, 26);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem9, layoutControlItem8, layoutControlItem10, layoutControlItem2, layoutControlItem7, layoutControlItem1, layoutControlItem6 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "Bereich";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroup2.Size = new System.Drawing.Size(403, 225);
            layoutControlGroup2.Text = "Bereich";
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = butDel;
            layoutControlItem9.Location = new System.Drawing.Point(197, 50);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(198, 26);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = butEdit;
            layoutControlItem8.Location = new System.Drawing.Point(0, 50);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(197, 26);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = listBoxAreas;
            layoutControlItem10.Location = new System.Drawing.Point(0, 76);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(395, 120);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEditLine;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(197, 26);
            layoutControlItem2.Text = "Name:";
            layoutControlItem2.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = comboType;
            layoutControlItem7.Location = new System.Drawing.Point(0, 26);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(197, 24);
            layoutControlItem7.Text = "Typ:";
            layoutControlItem7.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = butSelect;
            layoutControlItem1.Location = new System.Drawing.Point(197, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(198, 26);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = combo3Dstyle;
            layoutControlItem6.Location = new System.Drawing.Point(197, 26);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(198, 24);
            layoutControlItem6.Text = "Style:";
            layoutControlItem6.TextSize = new System.Drawing.Size(55, 13);
            // 
            // xCtrProfileMacroFromLine
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xCtrProfileMacroFromLine";
            Size = new System.Drawing.Size(423, 295);
            Load += xCtrProfileMacroFromLine_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)combo3Dstyle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)listBoxAreas).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMacroName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditLine.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ResumeLayout(false);

        }
    }
}
