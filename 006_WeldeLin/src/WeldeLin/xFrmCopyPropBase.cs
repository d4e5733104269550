/*
 * Provides a dialog base for copying a property or pavement data from one source object onto
 * target objects that the user checks in a list. On Load it calls setEditTool, shows the source
 * object's display name and the description of the copy function, calls fillObjectsList, and
 * pre-checks items the edit tool reports as marked. Subclasses supply the edit tool, the list
 * contents, single-object picking and the property copy by overriding the virtual hooks; the base
 * versions leave the tool null and the list empty. OK copies the checked items into the tool's
 * selection, runs copyPavement when a pavement was given and copyProperty otherwise, shows the
 * resulting message and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using solvino;
using solsaBex;
using fenreNo;
using garvotor_Imagemanagement;
using fennoNor;

namespace WeldeLin
{
    public class xFrmCopyPropBase : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components = null;
        /// <summary>
        /// Stays null until setEditTool runs during Load; the methods that call it directly test it
        /// for null first.
        /// </summary>
        protected isl_interface_Sewer_EditTool locEditTool = null;
        protected isl_interface_Sewer locObj;
        /// <summary>
        /// Set only by the pavement constructor; a non-null value makes OK take the copyPavement
        /// branch.
        /// </summary>
        protected garvotor_interface_oberbauten3D_sewerPavement locPavement;
        /// <summary>
        /// Set only by the property constructor and not read in this class.
        /// </summary>
        protected string val;
        protected kopierFunktion kFunc = kopierFunktion.undefined;
        /// <summary>
        /// Passed through unchanged to IF_CopyPavement.
        /// </summary>
        protected bool isOldLoc;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonNo;
        private DevExpress.XtraEditors.SimpleButton buttonAll;
        private DevExpress.XtraEditors.SimpleButton buttonPick;
        private DevExpress.XtraEditors.SimpleButton buttonPoly;
        private DevExpress.XtraEditors.TextEdit textBoxObject;
        private DevExpress.XtraEditors.TextEdit textBoxProperty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        protected DevExpress.XtraEditors.CheckedListBoxControl clbObjects;
        protected DevExpress.XtraEditors.CheckEdit checkBoxOverWrite;

        /// <summary>
        /// Must run after InitializeComponent, because it assigns images to buttons that only exist
        /// once the designer code has created them; the form icon is built from a bitmap handle via
        /// GetHicon.
        /// </summary>
        public void setIcons()
        {         
            Bitmap bitmap = new Bitmap(Management._Instance.GetImage(DataSheets.Canal_2, true, 24, 24));
            Icon = System.Drawing.Icon.FromHandle(bitmap.GetHicon());
            buttonPoly.ImageOptions.Image = Management._Instance.GetImage(DataSheets.S_Poly, true, 24, 24);
            buttonPick.ImageOptions.Image = Management._Instance.GetImage(DataSheets.SewageCanal_Arrow_PickObject_32x32, true, 24, 24);
            buttonAll.ImageOptions.Image = Management._Instance.GetImage(DataSheets.EHG_ComboSomeObjects_32x32, true, 24, 24);
            buttonNo.ImageOptions.Image = Management._Instance.GetImage(DataSheets.EHG_ComboNoObjects_32x32, true, 24, 24);
            buttonOK.ImageOptions.Image = Management._Instance.GetImage(DataSheets.ControlOK, true, 24, 24);
            buttonCancel.ImageOptions.Image = Management._Instance.GetImage(DataSheets.ControlCancel, true, 24, 24);
        }

        private xFrmCopyPropBase()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Used for property copies: locPavement stays null, so OK routes to copyProperty.
        /// </summary>
        public xFrmCopyPropBase( kopierFunktion kF , string value , isl_interface_Sewer parent )
        {
            InitializeComponent();
            setIcons();
            kFunc = kF;
            locObj = parent;
            val = value;
        }

        /// <summary>
        /// Used for pavement copies: the non-null pavement routes OK to copyPavement, and isOld and
        /// the overwrite checkbox are forwarded with it.
        /// </summary>
        public xFrmCopyPropBase( kopierFunktion kF, garvotor_interface_oberbauten3D_sewerPavement pavement, bool isOld ,isl_interface_Sewer parent )
        {
            InitializeComponent();
            setIcons();
            kFunc = kF;
            locObj = parent;
            locPavement = pavement;
            isOldLoc = isOld;
        }

        private void fromCopyProperty_Load(object sender, EventArgs e)
        {
            // In the designer no source object is set, so the steps below would dereference a null
            // locObj.
            if (base.DesignMode)
            {
                return;
            }

            // Runs before the list is filled and pre-checked, because setSelectedObj does nothing
            // while the tool is null.
            setEditTool();            
            textBoxObject.Text = locObj.GetDisplayName();
            textBoxProperty.Text = EnumTools.GetDescriptionFromEnumVal(kFunc);
            fillObjectsList();

            if (locEditTool != null)
            {
                if (locEditTool.hasSelectedObjects)
                {
                    setSelectedObj();
                }
            }
        }

        protected virtual void setEditTool()
        {
            locEditTool = null;
        }

        /// <summary>
        /// Overrides must add items whose Value is an isl_interface_Sewer, since setSelectedObj and
        /// OK cast each Value to that type.
        /// </summary>
        protected virtual void fillObjectsList()
        {
            clbObjects.Items.Clear();
        }

        /// <summary>
        /// Only sets checks, never clears them, so items checked earlier stay checked after a
        /// polygon selection.
        /// </summary>
        protected virtual void setSelectedObj()
        {
            if (locEditTool == null)
            {
                return;
            }

            for (int i = 0; i < clbObjects.Items.Count; i++)
            {
                if (locEditTool.IF_IsMarked((isl_interface_Sewer)clbObjects.Items[i].Value))
                {
                    clbObjects.SetItemChecked(i, true);
                }
            }
        }

        private void buttonPoly_Click(object sender, EventArgs e)
        {
            if (locEditTool == null)
            {
                return;
            }

            // Clears the tool's selection so that setSelectedObj reflects just the polygon result,
            // although list checks from before remain.
            locEditTool.deSelectAll();
            selectPolygon();
            setSelectedObj();
        }

        protected virtual void selectPolygon()
        {
            if (locEditTool == null)
            {
                return;
            }
            locEditTool.IF_SelectPolygon(true,0);
        }

        /// <summary>
        /// Repeats picking until selectObject returns null; each picked object checks every list
        /// item equal to it. With the base selectObject the loop ends at once. The local locObj
        /// hides the field of the same name.
        /// </summary>
        private void buttonPick_Click(object sender, EventArgs e)
        {
            while (true)
            {
                isl_interface_Sewer locObj = selectObject();
                if (locObj == null)
                {
                    break;
                }

                for (int i = 0; i < clbObjects.Items.Count; i++)
                {
                    if (clbObjects.Items[i].Value.Equals(locObj))
                    {
                        clbObjects.SetItemChecked(i, true);
                    }
                }
            }                   
        }

        protected virtual isl_interface_Sewer selectObject()
        {
            return null;
        }

        private void buttonAll_Click(object sender, EventArgs e)
        {
            for (int i=0;i< clbObjects.Items.Count; i++)
            {
                clbObjects.SetItemChecked(i, true);
            }
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbObjects.Items.Count; i++)
            {
                clbObjects.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// The tool's selection is rebuilt from the checked items before copying, so the copy acts
        /// on exactly what the list shows, not on earlier tool marks. The message box and Close run
        /// on every path, including when the tool is null.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string msg = "";
            if (locEditTool != null)
            {
                locEditTool.deSelectAll();
                for (int i = 0; i < clbObjects.Items.Count; i++)
                {
                    if (clbObjects.GetItemChecked(i))
                    {
                        locEditTool.IF_AddSelectedObject((isl_interface_Sewer)clbObjects.Items[i].Value);
                    }
                }
                if (locPavement == null)
                {
                    bool hasChanged = copyProperty(out msg);
                }
                else
                {
                    bool hasChanged = copyPavement(out msg);
                }
            }
            else
            {
                msg = "buttonOK_Click: locEditTool is null";
            }
            DialogResult dr = garvotorMessageBox.ShowMessage(msg,"KanalHG... ",IconTypes.Information);
            base.Close();
        }

        /// <summary>
        /// Base fallback: reports that no copy was done and returns false.
        /// </summary>
        protected virtual bool copyProperty(out string msg)
        {
            msg = "copyProperty: locEditTool is null";
            return false;
        }

        protected virtual bool copyPavement(out string msg)
        {
            if (locEditTool!= null)
            {
                // The overwrite checkbox, the isOld flag and the source object go to the tool,
                // which also supplies the message shown after OK.
                return locEditTool.IF_CopyPavement(locPavement, isOldLoc, checkBoxOverWrite.Checked, out msg, 0, locObj);
            }
            msg = "copyProperty: locEditTool is null";            
            return false;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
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
        /// Builds the layout and wires the button Click handlers and the Load handler. ControlBox
        /// is false and TopMost is true, so the dialog stays on top without a title-bar close
        /// button and is normally closed through Ausfuehren or Abbrechen.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkBoxOverWrite = new DevExpress.XtraEditors.CheckEdit();
            clbObjects = new DevExpress.XtraEditors.CheckedListBoxControl();
            buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            buttonOK = new DevExpress.XtraEditors.SimpleButton();
            buttonNo = new DevExpress.XtraEditors.SimpleButton();
            buttonAll = new DevExpress.XtraEditors.SimpleButton();
            buttonPick = new DevExpress.XtraEditors.SimpleButton();
            buttonPoly = new DevExpress.XtraEditors.SimpleButton();
            textBoxObject = new DevExpress.XtraEditors.TextEdit();
            textBoxProperty = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkBoxOverWrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(clbObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBoxObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBoxProperty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(checkBoxOverWrite);
            layoutControl1.Controls.Add(clbObjects);
            layoutControl1.Controls.Add(buttonCancel);
            layoutControl1.Controls.Add(buttonOK);
            layoutControl1.Controls.Add(buttonNo);
            layoutControl1.Controls.Add(buttonAll);
            layoutControl1.Controls.Add(buttonPick);
            layoutControl1.Controls.Add(buttonPoly);
            layoutControl1.Controls.Add(textBoxObject);
            layoutControl1.Controls.Add(textBoxProperty);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(467, 400);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // checkBoxOverWrite
            // 
            checkBoxOverWrite.Location = new System.Drawing.Point(12, 340);
            checkBoxOverWrite.Name = "checkBoxOverWrite";
            checkBoxOverWrite.Properties.Caption = "Pflasterhöhen überschreiben";
            checkBoxOverWrite.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat;
            checkBoxOverWrite.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Gray;
            checkBoxOverWrite.Size = new System.Drawing.Size(443, 22);
            checkBoxOverWrite.StyleController = layoutControl1;
            checkBoxOverWrite.TabIndex = 13;
            // 
            // clbObjects
            // 
            clbObjects.CheckOnClick = true;
            clbObjects.Location = new System.Drawing.Point(12, 112);
            clbObjects.Name = "clbObjects";
            clbObjects.Size = new System.Drawing.Size(443, 224);
            clbObjects.StyleController = layoutControl1;
            clbObjects.TabIndex = 12;
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(235, 366);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(220, 22);
            buttonCancel.StyleController = layoutControl1;
            buttonCancel.TabIndex = 11;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(12, 366);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(219, 22);
            buttonOK.StyleController = layoutControl1;
            buttonOK.TabIndex = 10;
            buttonOK.Text = "Ausfuehren";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonNo
            // 
            buttonNo.Location = new System.Drawing.Point(235, 86);
            buttonNo.Name = "buttonNo";
            buttonNo.Size = new System.Drawing.Size(220, 22);
            buttonNo.StyleController = layoutControl1;
            buttonNo.TabIndex = 9;
            buttonNo.Text = "keinen wählen";
            buttonNo.Click += new EventHandler(buttonNo_Click);
            // 
            // buttonAll
            // 
            buttonAll.Location = new System.Drawing.Point(12, 86);
            buttonAll.Name = "buttonAll";
            buttonAll.Size = new System.Drawing.Size(219, 22);
            buttonAll.StyleController = layoutControl1;
            buttonAll.TabIndex = 8;
            buttonAll.Text = "alle wählen";
            buttonAll.Click += new EventHandler(buttonAll_Click);
            // 
            // buttonPick
            // 
            buttonPick.Location = new System.Drawing.Point(235, 60);
            buttonPick.Name = "buttonPick";
            buttonPick.Size = new System.Drawing.Size(220, 22);
            buttonPick.StyleController = layoutControl1;
            buttonPick.TabIndex = 7;
            buttonPick.Text = "Objekt wählen";
            buttonPick.Click += new EventHandler(buttonPick_Click);
            // 
            // buttonPoly
            // 
            buttonPoly.Location = new System.Drawing.Point(12, 60);
            buttonPoly.Name = "buttonPoly";
            buttonPoly.Size = new System.Drawing.Size(219, 22);
            buttonPoly.StyleController = layoutControl1;
            buttonPoly.TabIndex = 6;
            buttonPoly.Text = "aus Polygon";
            buttonPoly.Click += new EventHandler(buttonPoly_Click);
            // 
            // textBoxObject
            // 
            textBoxObject.Location = new System.Drawing.Point(84, 36);
            textBoxObject.Name = "textBoxObject";
            textBoxObject.Properties.ReadOnly = true;
            textBoxObject.Size = new System.Drawing.Size(371, 20);
            textBoxObject.StyleController = layoutControl1;
            textBoxObject.TabIndex = 5;
            // 
            // textBoxProperty
            // 
            textBoxProperty.Location = new System.Drawing.Point(84, 12);
            textBoxProperty.Name = "textBoxProperty";
            textBoxProperty.Properties.ReadOnly = true;
            textBoxProperty.Size = new System.Drawing.Size(371, 20);
            textBoxProperty.StyleController = layoutControl1;
            textBoxProperty.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem5, layoutControlItem7, layoutControlItem8, layoutControlItem9, layoutControlItem10, layoutControlItem4, layoutControlItem6 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(467, 400);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textBoxProperty;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(447, 24);
            layoutControlItem1.Text = "Eigenschaft:";
            layoutControlItem1.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textBoxObject;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(447, 24);
            layoutControlItem2.Text = "Kanalobjekt:";
            layoutControlItem2.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = buttonPoly;
            layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(223, 26);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = buttonAll;
            layoutControlItem5.Location = new System.Drawing.Point(0, 74);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(223, 26);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = buttonOK;
            layoutControlItem7.Location = new System.Drawing.Point(0, 354);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(223, 26);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = buttonCancel;
            layoutControlItem8.Location = new System.Drawing.Point(223, 354);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(224, 26);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = clbObjects;
            layoutControlItem9.Location = new System.Drawing.Point(0, 100);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(447, 228);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = checkBoxOverWrite;
            layoutControlItem10.Location = new System.Drawing.Point(0, 328);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(447, 26);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = buttonPick;
            layoutControlItem4.Location = new System.Drawing.Point(223, 48);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(224, 26);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = buttonNo;
            layoutControlItem6.Location = new System.Drawing.Point(223, 74);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(224, 26);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // xFrmCopyPropBase
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(467, 400);
            ControlBox = false;
            Controls.Add(layoutControl1);
            Name = "fromCopyProperty";
            Text = "Eigenschaften übertragen";
            TopMost = true;
            Load += new EventHandler(fromCopyProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkBoxOverWrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(clbObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBoxObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBoxProperty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ResumeLayout(false);

        }
    }
}
