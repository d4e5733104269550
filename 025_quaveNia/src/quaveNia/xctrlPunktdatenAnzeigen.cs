/*
 * Shows horizon points in a read-only tree list and lets the user mark the focused point in the
 * graphic editor. setDataSource rebuilds the columns and refills the rows from
 * dynamicCrossProfile._Instance. The point list given to the constructor is only stored in
 * _Points. Focusing a row clears the temporary layer Graphic.Components._Instance.GI.TGL. While
 * the checkbox is ticked, it then asks the profile to highlight that row's name on the layer, and
 * redraws. Unticking the box clears the layer, and the close button closes the hosting form.
 */
namespace quaveNia
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using TallaZo;
    using garvotor_Imagemanagement;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class xctrlPunktdatenAnzeigen : XtraUserControl
    {
        /// <summary>
        /// Set only by the list constructor; nothing in this class reads it.
        /// </summary>
        public List<GARVOTOR_HorizonPoint> _Points;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton but_Close;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private TreeList treeListPunkte;
        private LayoutControlItem layoutControlItem1;
        private CheckEdit checkEditAuswahlHervorheben;
        private LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Fills the list at once; unlike the parameterless constructor it does not call setImages,
        /// so the close button gets no image here.
        /// </summary>
        public xctrlPunktdatenAnzeigen(List<GARVOTOR_HorizonPoint> Points)
        {
            this.InitializeComponent();
            this._Points = Points;
            this.setDataSource();
        }

        public xctrlPunktdatenAnzeigen()
        {
            this.InitializeComponent();
            this.setImages();
        }

        private void but_Close_Click(object sender, EventArgs e)
        {
            Functions.CloseParentForm(this, true);
        }

        /// <summary>
        /// Only unticking acts, clearing the current marking at once; ticking again draws nothing
        /// until the focused node next changes.
        /// </summary>
        private void checkEditAuswahlHervorheben_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkEditAuswahlHervorheben.Checked)
            {
                Graphic.Components._Instance.GI.TGL.Clear();
                Graphic.Components._Instance.GI.RedrawTemp();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tree list on top, then the checkbox (ticked by default via EditValue),
        /// a 12-pixel spacer and the close button, each spanning the control's width.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.checkEditAuswahlHervorheben = new CheckEdit();
            this.treeListPunkte = new TreeList();
            this.but_Close = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.checkEditAuswahlHervorheben.Properties.BeginInit();
            this.treeListPunkte.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.emptySpaceItem1.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem3.BeginInit();
            base.SuspendLayout();
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditAuswahlHervorheben);
            this.layoutControl1.Controls.Add(this.treeListPunkte);
            this.layoutControl1.Controls.Add(this.but_Close);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(741, 471);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.checkEditAuswahlHervorheben.EditValue = true;
            this.checkEditAuswahlHervorheben.Location = new System.Drawing.Point(14, 393);
            this.checkEditAuswahlHervorheben.Margin = new Padding(3, 4, 3, 4);
            this.checkEditAuswahlHervorheben.Name = "checkEditAuswahlHervorheben";
            this.checkEditAuswahlHervorheben.Properties.Caption = "Punkt im Grafik-Editor markieren";
            this.checkEditAuswahlHervorheben.Size = new System.Drawing.Size(713, 21);
            this.checkEditAuswahlHervorheben.StyleController = this.layoutControl1;
            this.checkEditAuswahlHervorheben.TabIndex = 7;
            this.checkEditAuswahlHervorheben.CheckedChanged += new EventHandler(this.checkEditAuswahlHervorheben_CheckedChanged);
            this.treeListPunkte.Location = new System.Drawing.Point(14, 33);
            this.treeListPunkte.Margin = new Padding(3, 4, 3, 4);
            this.treeListPunkte.MinWidth = 0x17;
            this.treeListPunkte.Name = "treeListPunkte";
            this.treeListPunkte.OptionsBehavior.Editable = false;
            this.treeListPunkte.Size = new System.Drawing.Size(713, 356);
            this.treeListPunkte.TabIndex = 6;
            this.treeListPunkte.TreeLevelWidth = 0x15;
            this.treeListPunkte.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treeListPunkte_FocusedNodeChanged);
            this.but_Close.Location = new System.Drawing.Point(14, 430);
            this.but_Close.Margin = new Padding(3, 4, 3, 4);
            this.but_Close.Name = "but_Close";
            this.but_Close.Size = new System.Drawing.Size(713, 27);
            this.but_Close.StyleController = this.layoutControl1;
            this.but_Close.TabIndex = 5;
            this.but_Close.Text = "Punktliste schliessen";
            this.but_Close.Click += new EventHandler(this.but_Close_Click);
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem2, this.emptySpaceItem1, this.layoutControlItem1, this.layoutControlItem3 });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(741, 471);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem2.Control = this.but_Close;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 416);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(717, 31);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0x194);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(12, 12);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(717, 12);
            this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.Control = this.treeListPunkte;
            this.layoutControlItem1.CustomizationFormText = "Punkte im Horizont:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "treeListPunkte";
            this.layoutControlItem1.Size = new System.Drawing.Size(717, 379);
            this.layoutControlItem1.Text = "Punkte im Horizont:";
            this.layoutControlItem1.TextLocation = Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0x2b, 0x10);
            this.layoutControlItem3.Control = this.checkEditAuswahlHervorheben;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0x17b);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(717, 0x19);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl1);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "xctrlPunktdatenAnzeigen";
            base.Size = new System.Drawing.Size(741, 471);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.checkEditAuswahlHervorheben.Properties.EndInit();
            this.treeListPunkte.EndInit();
            this.layoutControlGroup1.EndInit();
            this.layoutControlItem2.EndInit();
            this.emptySpaceItem1.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem3.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// setTreeList also clears all nodes, so calling this again replaces the rows instead of
        /// adding duplicates. Each node gets name, y, z and horizonKZ, in that order, which puts y
        /// under "s (m)" and z under "h (m)".
        /// </summary>
        public void setDataSource()
        {
            this.setTreeList();
            using (List<GARVOTOR_HorizonPoint>.Enumerator enumerator = dynamicCrossProfile._Instance.listOfAllHorizonPoints().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GARVOTOR_HorizonPoint current = enumerator.Current;
                    TreeListNode node = this.treeListPunkte.AppendNode(new object[] { current.name, current.y, current.z, current.horizonKZ }, null);
                }
            }
        }

        public void setImages()
        {
            ImageOptions options = this.but_Close.ImageOptions;
            // 0x18 is 24, so the image is requested at 24 by 24 pixels.
            options.Image = Management._Instance.GetImage(0x4ac, true, 0x18, 0x18);
        }

        private void setTreeList()
        {
            TreeListColumn treeView = new TreeListColumn
            {
                Caption = "Name",
                FieldName = "Name",
                Name = "Punkt",
                Visible = true,
                VisibleIndex = 0
            };
            TreeListColumn col_horizontalCoordinate = new TreeListColumn
            {
                Caption = "s (m)",
                FieldName = "s (m)",
                Name = "Abriss [m]",
                Visible = true,
                VisibleIndex = 2
            };
            TreeListColumn col_height = new TreeListColumn
            {
                Caption = "h (m)",
                FieldName = "h (m)",
                Name = "Höhe [m]",
                Visible = true,
                VisibleIndex = 3
            };
            TreeListColumn col_KZ = new TreeListColumn
            {
                Caption = "Kennzeichnung",
                FieldName = "Kennzeichnung",
                Name = "KZ",
                Visible = true,
                VisibleIndex = 4
            };
            this.treeListPunkte.Nodes.Clear();
            this.treeListPunkte.Columns.Clear();
            // The array order here sets the column order that AppendNode's value arrays follow;
            // VisibleIndex only sets the display order.
            this.treeListPunkte.Columns.AddRange(new TreeListColumn[] { treeView, col_horizontalCoordinate, col_height, col_KZ });
        }

        /// <summary>
        /// TGL is cleared on every focus change, so at most one point stays marked; when e.Node is
        /// null the layer is just redrawn empty.
        /// </summary>
        private void treeListPunkte_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            Graphic.Components._Instance.GI.TGL.Clear();
            if (this.checkEditAuswahlHervorheben.Checked && (e.Node != null))
            {
                // The lookup uses the field name "Name", so it depends on the first column keeping
                // that FieldName.
                dynamicCrossProfile._Instance.highLightActivePoint(e.Node.GetValue("Name").ToString(), Graphic.Components._Instance.GI.TGL, dynamicCrossProfile._Instance._TextSizeGrafic, true);
            }
            Graphic.Components._Instance.GI.RedrawTemp();
        }
    }
}
