/*
 * A user control that shows the project's point clouds in a checked list above a property grid.
 * Each check mark mirrors one cloud's RuntimeIsActive flag and redraws the main view when it
 * changes. Selecting a cloud puts a read-only PointCloudProperty wrapper into the grid and briefly
 * highlights that cloud in the main view. The context menu built on Load acts on the selected
 * cloud through PointCloudApplication.Instance (show only this one, show all, transform, delete,
 * triangulate) and redraws afterwards. LoadData has to run again whenever the project's list of
 * clouds changes, as the delete handler does.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using renreTra.DataStructures;
using renreTra.Functions;
using fenreNo;
using DialogResult = fenreNo.Message.DialogResult;

namespace syviLix
{
    public class DataEdit_Clouds : UserControl
    {
        public static DataEdit_Clouds CloudEditControl;

        private System.ComponentModel.IContainer components = null;
        private CheckedListBoxControl checkedListBoxControl;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl;
        private SplitContainerControl splitContainerControl1;

        public DataEdit_Clouds()
        {
            InitializeComponent();
        }

        public void AddEvents(FormViewer formViewer)
        {
        }

        private void DataEdit_Clouds_Load(object sender, EventArgs e)
        {
            // The list is filled before the menu is attached, so the menu never opens on an empty,
            // unloaded list.
            LoadData();

            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem("alle anderen unsichtbar");
            mi.Click += callFunctionPointCloudThisOnly;
            cm.MenuItems.Add(mi);

            MenuItem mi2 = new MenuItem("alle sichtbar");
            mi2.Click += callFunctionPointCloudAllVisible;
            cm.MenuItems.Add(mi2);

            // In the classic WinForms menu a "-" caption draws a separator line, not a clickable
            // item.
            MenuItem mi3 = new MenuItem("-");
            cm.MenuItems.Add(mi3);

            MenuItem mi4 = new MenuItem("Punktwolke einpassen");
            mi4.Click += callFunctionPointCloudTransform;
            cm.MenuItems.Add(mi4);

            MenuItem mi5 = new MenuItem("Punktwolke löschen");
            mi5.Click += callFunctionPointCloudDelete;
            cm.MenuItems.Add(mi5);

            // A fresh MenuItem instance is created for the second separator rather than adding the
            // first one again.
            mi3 = new MenuItem("-");
            cm.MenuItems.Add(mi3);

            MenuItem mi6 = new MenuItem("Punktwolke triangulieren");
            mi6.Click += callFunctionPointCloudTriangulate;
            cm.MenuItems.Add(mi6);

            checkedListBoxControl.ContextMenu = cm;
        }

        private void callFunctionPointCloudThisOnly(object sender, EventArgs e)
        {
            // Only the check marks change here; each cloud's RuntimeIsActive flag and the redraw
            // are handled in checkedListBoxControl_ItemCheck.
            checkedListBoxControl.UnCheckAll();
            checkedListBoxControl.SetItemChecked(checkedListBoxControl.SelectedIndex, true);
        }

        private void callFunctionPointCloudAllVisible(object sender, EventArgs e)
        {
            checkedListBoxControl.CheckAll();
        }

        private void callFunctionPointCloudTransform(object sender, EventArgs e)
        {
            SinglePointCloud source = (SinglePointCloud) checkedListBoxControl.SelectedValue;
            // With no cloud selected, the menu command does nothing.
            if (source == null) return;

            ToolTransformPointcloud tf = new ToolTransformPointcloud();
            // The transform tool receives a list that holds only the selected cloud.
            tf.PointClouds.Add(source);
            tf.PerformToolFunction();
            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        private void callFunctionPointCloudTriangulate(object sender, EventArgs e)
        {
            SinglePointCloud source = (SinglePointCloud) checkedListBoxControl.SelectedValue;
            if (source == null) return;

            ToolTriangulatePointcloud tf = new ToolTriangulatePointcloud();
            tf.SetPointCloud(source);
            tf.PerformToolFunction();

            // tf.TC is read only after PerformToolFunction has run, and the resulting
            // triangulation is registered with the project before the redraw, so the redraw can
            // show it.
            PointCloudApplication.Instance.Project.AddTriangulation(tf.TC);

            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        private void callFunctionPointCloudDelete(object sender, EventArgs e)
        {
            SinglePointCloud source = (SinglePointCloud) checkedListBoxControl.SelectedValue;
            if (source == null) return;

            if (fenreNo.Message.ShowMessageBoxYesNo("Sollen die Punktwolke \"" + source.RuntimeName + "\" gelöscht werden (der Vorgang kann nicht rückgängig gemacht werden)?", "GARVOTOR Bestätigung") == DialogResult.Yes)
            {
                // After the user confirms, the cloud is removed, the project file is saved so the
                // removal persists, and the list is rebuilt so the deleted entry disappears. The
                // view is redrawn last.
                PointCloudApplication.Instance.RemoveCompletePointcloud(source);

                PointCloudApplication.Instance.SaveProjectFile();

                LoadData();

                PointCloudApplication.Instance.RedrawAllMainControl();
            }
        }

        public void LoadData()
        {
            checkedListBoxControl.Items.Clear();
            foreach (var x in PointCloudApplication.Instance.Project_PointClouds)
            {
                // Each entry's initial check mark is taken from the cloud's RuntimeIsActive flag.
                checkedListBoxControl.Items.Add(x, x.RuntimeIsActive);
            }
        }

        private void checkedListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change may leave nothing selected, for example after the list is cleared.
            SinglePointCloud currentPC = (SinglePointCloud) checkedListBoxControl.SelectedValue;
            if (currentPC == null)
            {
                propertyGridControl.SelectedObject = null;
                return;
            }

            // The grid receives a wrapper, not the cloud itself, so it shows only the attributed
            // read-only properties.
            propertyGridControl.SelectedObject = new PointCloudProperty(currentPC);

            // With only one cloud in the list, no highlight is shown.
            if (checkedListBoxControl.Items.Count > 1)
            {
                currentPC.HighlightIsActive = true;
                PointCloudApplication.Instance.RedrawAllMainControl();
                // The highlight lasts about half a second: each pass sleeps 20 ms and pumps
                // messages with DoEvents so the redraw can paint, and the loop ends once more than
                // 500 ms have passed since stop, after roughly 25 passes. Because DoEvents
                // processes pending input, other handlers, this one included, may run during the
                // wait.
                DateTime stop = DateTime.Now;
                do
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                    var m = DateTime.Now - stop;
                    if (m.TotalMilliseconds > 500) break;
                } while (true);
                    
                     
                // Clearing the flag and redrawing again ends the highlight.
                currentPC.HighlightIsActive = false;
                PointCloudApplication.Instance.RedrawAllMainControl();
            }
        }


        private void checkedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            ISinglePointCloud checkedPC = (ISinglePointCloud) checkedListBoxControl.Items[e.Index].Value;

            // Only Checked counts as active, so an Indeterminate state sets the cloud inactive.
            checkedPC.RuntimeIsActive = (e.State == System.Windows.Forms.CheckState.Checked);

            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBoxControl
            // 
            this.checkedListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxControl.Location = new System.Drawing.Point(0, 0);
            this.checkedListBoxControl.Name = "checkedListBoxControl";
            this.checkedListBoxControl.Size = new System.Drawing.Size(350, 278);
            this.checkedListBoxControl.TabIndex = 0;
            this.checkedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl_ItemCheck);
            this.checkedListBoxControl.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControl_SelectedIndexChanged);
            // 
            // propertyGridControl
            // 
            this.propertyGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControl.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControl.Name = "propertyGridControl";
            this.propertyGridControl.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControl.Size = new System.Drawing.Size(350, 136);
            this.propertyGridControl.TabIndex = 1;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.checkedListBoxControl);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.propertyGridControl);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(350, 424);
            this.splitContainerControl1.SplitterPosition = 278;
            this.splitContainerControl1.TabIndex = 2;
            // 
            // DataEdit_Clouds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "DataEdit_Clouds";
            this.Size = new System.Drawing.Size(350, 424);
            this.Load += new System.EventHandler(this.DataEdit_Clouds_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// A read-only adapter for the property grid. The attributes set each row's category,
        /// caption and description, and every getter reads straight from the wrapped cloud on each
        /// call, so the grid shows the cloud's current values whenever it refreshes.
        /// </summary>
        [System.ComponentModel.DefaultProperty("")]
        public class PointCloudProperty
        {
            private SinglePointCloud InternalPointCloud;

            public PointCloudProperty(SinglePointCloud pc)
            {
                InternalPointCloud = pc;
            }


            [System.ComponentModel.Category("Identifikation")]
            [System.ComponentModel.Description("der Name der Punktwolke")]
            [System.ComponentModel.DisplayName("Bezeichnung")]
            [System.ComponentModel.ReadOnly(true)]
            public string Name
            {
                get { return InternalPointCloud.RuntimeName; }
            }

            [System.ComponentModel.Category("Identifikation")]
            [System.ComponentModel.Description("die ID der Punktwolke")]
            [System.ComponentModel.DisplayName("ID")]
            [System.ComponentModel.ReadOnly(true)]
            public int ID
            {
                get { return InternalPointCloud.PointCloudID; }
            }


            [System.ComponentModel.Category("Objektdaten")]
            [System.ComponentModel.Description("die Anzahl der Punkte")]
            [System.ComponentModel.DisplayName("Punktanzahl")]
            [System.ComponentModel.ReadOnly(true)]
            public string PointCount
            {
                // The "0,0" pattern groups thousands and always prints at least two digits:
                // 1234567 becomes "1,234,567" in an English culture, while 5 becomes "05" and 0
                // becomes "00".
                get { return String.Format("{0:0,0}", InternalPointCloud.GetPointCount()); }
            }

            [System.ComponentModel.Category("Objektdaten")]
            [System.ComponentModel.Description("die minimale Intensität")]
            [System.ComponentModel.DisplayName("Intensität minimal")]
            [System.ComponentModel.ReadOnly(true)]
            public int IntensityMIN
            {
                // The minimum and maximum intensities are read from the cloud's header object.
                get { return InternalPointCloud.InternalCloudHeader.GetIntensityMIN(); }
            }

            [System.ComponentModel.Category("Objektdaten")]
            [System.ComponentModel.Description("die maximale Intensität")]
            [System.ComponentModel.DisplayName("Intensität maximal")]
            [System.ComponentModel.ReadOnly(true)]
            public int IntensityMAX
            {
                get { return InternalPointCloud.InternalCloudHeader.GetIntensityMAX(); }
            }

            [System.ComponentModel.Category("Ausdehnung")]
            [System.ComponentModel.Description("die Extents")]
            [System.ComponentModel.DisplayName("X - Länge")]
            [System.ComponentModel.ReadOnly(true)]
            public double X_Length
            {
                // The three size rows each take one axis from the header's PointCloudExtents: X
                // here, then Y and Z below.
                get { return InternalPointCloud.InternalCloudHeader.PointCloudExtents.GetSizeX(); }
            }

            [System.ComponentModel.Category("Ausdehnung")]
            [System.ComponentModel.Description("die Extents")]
            [System.ComponentModel.DisplayName("Y - Breite")]
            [System.ComponentModel.ReadOnly(true)]
            public double Y_Width
            {
                get { return InternalPointCloud.InternalCloudHeader.PointCloudExtents.GetSizeY(); }
            }

            [System.ComponentModel.Category("Ausdehnung")]
            [System.ComponentModel.Description("die Extents")]
            [System.ComponentModel.DisplayName("Z - Höhe")]
            [System.ComponentModel.ReadOnly(true)]
            public double Z_Height
            {
                get { return InternalPointCloud.InternalCloudHeader.PointCloudExtents.GetSizeZ(); }
            }
        }
    }
}
