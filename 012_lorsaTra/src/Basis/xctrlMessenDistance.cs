/*
 * Shows measurement values for a polyline of 3D points in a DevExpress user control. SetData walks
 * each pair of neighbouring points to total the horizontal length (plain X difference in profile
 * mode) and the 3D length. It then fills the detail fields from the final segment only: its start
 * and end coordinates, deltas, distances, direction in degrees and converted by ConvertToNGON, and
 * slope in percent. With fewer than two points it blanks the fields instead. The Load handler sets
 * isDebug, which changes the distance formatting only for SetData calls made after Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using fennoNor;
using solsaBex;

using lorsaTra.Basis;

namespace lorsaTra.Basis {
    /// <summary>
    /// Implements MeasureControlInterface from BaseModuleLineEditUI; all displayed values are
    /// pushed in through SetData, and the fields are disabled, so the user cannot type into them.
    /// </summary>
    public class xctrlMessenDistance : DevExpress.XtraEditors.XtraUserControl, lorsaTra.Basis.BaseModuleLineEditUI.MeasureControlInterface {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// False until the Load event runs; when true, the two segment distance fields show the
        /// full double.ToString() text instead of the value formatted with 4.
        /// </summary>
        private bool isDebug;
        #region Initialize Component
        private DevExpress.XtraEditors.TextEdit textEdit_ABSTAND2D;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.TextEdit textEdit_ANGLE_GRAD;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAZ;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAY;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAX;
        private DevExpress.XtraEditors.TextEdit textEdit_ABSTAND3D;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraEditors.TextEdit textEdit_ANGLE_NEUGRAD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEdit_LINE_LENGTH_3D;
        private DevExpress.XtraEditors.TextEdit textEdit_LINE_LENGTH_2D;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_LENGTH;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_PA_Z;
        private DevExpress.XtraEditors.TextEdit textEdit_PA_Y;
        private DevExpress.XtraEditors.TextEdit textEdit_PA_X;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit textEdit_PE_Y;
        private DevExpress.XtraEditors.TextEdit textEdit_PE_X;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit textEdit_PE_Z;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.TextEdit textEdit_NEIGUNG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit textEditArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        #endregion
        public xctrlMessenDistance() {
            InitializeComponent();
        }



        /// <summary>
        /// Treats the polyline as a plan, so horizontal distances use PointDistance.
        /// </summary>
        public void SetData(GeometrieManager.GeoObjectPolyline3D polyline) {
            SetData(polyline, false);
        }

        /// <summary>
        /// isProfile switches every horizontal distance, the loop totals and the last segment
        /// alike, to GeoTool Diff of the X values. The area field is cleared first so that a call
        /// with two points or fewer never leaves a stale area from an earlier polyline.
        /// </summary>
        public void SetData(GeometrieManager.GeoObjectPolyline3D polyline, bool isProfile) {
            this.textEditArea.Text = string.Empty;
            // One segment needs two points; zero or one point goes to the else branch, which
            // empties the fields.
            if (polyline.PL.Count > 1) {

                solsaBex.InterfacePointBase lineStart = null;
                solsaBex.InterfacePointBase lineEnd = null;

                //Laufvariablen und Summerisierungsvariablen
                double overallHorizontalDistance = 0.0;
                double overall3DDistance = 0.0;

                //Variablen für Berechnungen
                double lastHorizontalDistance;
                double last3DDistance;
                double deltaX;
                double deltaY;
                double deltaZ;
                double angleGrad;
                double angleNeuGrad;
                double neigung;
                // Starting at 1 pairs each point with its predecessor, so 3 points give segments
                // 0-1 and 1-2, and both are added to the totals.
                for (int i = 1; i < polyline.PL.Count; i++) {
                    lineStart = polyline.PL[i - 1];
                    lineEnd = polyline.PL[i];
                    overallHorizontalDistance += (isProfile ? GeometrieManager.GeoTool.Get().Diff(lineStart.X, lineEnd.X) :
                        GeometrieManager.GeoTool.Get().PointDistance(lineStart, lineEnd));
                    overall3DDistance += GeometrieManager.GeoTool.Get().PointDistance3D(lineStart, lineEnd);
                }
                // Only the final segment feeds the detail fields; for a two-point line it is the
                // whole line, so segment and total values agree.
                lineStart = polyline.PL[polyline.PL.Count - 2];
                lineEnd = polyline.PL[polyline.PL.Count - 1];

                deltaX = lineEnd.X - lineStart.X;
                deltaY = lineEnd.Y - lineStart.Y;
                deltaZ = lineEnd.Z - lineStart.Z;

                // Computed as plan distance first and replaced below in profile mode, so this
                // value uses the same rule as the loop totals.
                lastHorizontalDistance = GeometrieManager.GeoTool.Get().PointDistance(lineStart, lineEnd);
                last3DDistance = GeometrieManager.GeoTool.Get().PointDistance3D(lineStart, lineEnd);

                if (isProfile)
                    lastHorizontalDistance = GeometrieManager.GeoTool.Get().Diff(lineStart.X, lineEnd.X);

                // The direction is multiplied by 180 / π, so it is treated as radians: π/2 becomes
                // 90.
                angleGrad = GeometrieManager.GeoTool.Get().PointDirection(lineStart, lineEnd) * 180 / Math.PI;
                // PointDirection is called again and converted to degrees the same way;
                // ConvertToNGON receives degrees, not radians.
                angleNeuGrad = GeometrieManager.GeoTool.Get().ConvertToNGON(GeometrieManager.GeoTool.Get().PointDirection(lineStart, lineEnd) * 180 / Math.PI);
                // Rise times 100 over the plan distance, e.g. ΔZ 2 over 50 gives 4. This always
                // uses PointDistance, even in profile mode. A zero plan distance makes the double
                // division yield infinity, or NaN when ΔZ is also 0.
                neigung = (lineEnd.Z - lineStart.Z) * 100 / GeometrieManager.GeoTool.Get().PointDistance(lineStart, lineEnd);


                // Start and end coordinates, the deltas, the angles, the slope and the totals all
                // pass 3 to garvotorFormat.format.
                this.textEdit_PA_X.Text = garvotorFormat.format(lineStart.X, 3);
                this.textEdit_PA_Y.Text = garvotorFormat.format(lineStart.Y, 3);
                this.textEdit_PA_Z.Text = garvotorFormat.format(lineStart.Z, 3);

                this.textEdit_PE_X.Text = garvotorFormat.format(lineEnd.X, 3);
                this.textEdit_PE_Y.Text = garvotorFormat.format(lineEnd.Y, 3);
                this.textEdit_PE_Z.Text = garvotorFormat.format(lineEnd.Z, 3);

                // The debug text shows every digit for checking; the normal path passes 4 instead
                // of the 3 used for the other fields.
                if (isDebug) {
                    this.textEdit_ABSTAND2D.Text = lastHorizontalDistance.ToString();
                    this.textEdit_ABSTAND3D.Text = last3DDistance.ToString();
                }
                else {
                    this.textEdit_ABSTAND2D.Text = garvotorFormat.format(lastHorizontalDistance, 4);
                    this.textEdit_ABSTAND3D.Text = garvotorFormat.format(last3DDistance, 4);
                }

                this.textEdit_DELTAX.Text = garvotorFormat.format(deltaX, 3);
                this.textEdit_DELTAY.Text = garvotorFormat.format(deltaY, 3);
                this.textEdit_DELTAZ.Text = garvotorFormat.format(deltaZ, 3);
                this.textEdit_ANGLE_GRAD.Text = garvotorFormat.format(angleGrad, 3);
                this.textEdit_ANGLE_NEUGRAD.Text = garvotorFormat.format(angleNeuGrad, 3);
                this.textEdit_NEIGUNG.Text = garvotorFormat.format(neigung, 3);

                // Totals come from the loop, not from the last segment, so with many points they
                // exceed the segment distances shown above.
                this.textEdit_LINE_LENGTH_2D.Text = garvotorFormat.format(overallHorizontalDistance, 3);
                this.textEdit_LINE_LENGTH_3D.Text = garvotorFormat.format(overall3DDistance, 3);
                // An area needs at least three points. It uses string.Format, not garvotorFormat,
                // so it is unrounded and formatted with the current culture. Math.Abs drops any
                // sign the area routine returns.
                if (polyline.PL.Count > 2) {
                    this.textEditArea.Text = string.Format("{0}", Math.Abs(polyline.CalculateArea2D()));
                }
            }
            else {
                // textEditArea is not listed here because it was already cleared at the top of the
                // method.
                this.textEdit_PA_X.Text = string.Empty;
                this.textEdit_PA_Y.Text = string.Empty;
                this.textEdit_PA_Z.Text = string.Empty;

                this.textEdit_PE_X.Text = string.Empty;
                this.textEdit_PE_Y.Text = string.Empty;
                this.textEdit_PE_Z.Text = string.Empty;

                this.textEdit_ABSTAND2D.Text = string.Empty;
                this.textEdit_ABSTAND3D.Text = string.Empty;

                this.textEdit_DELTAX.Text = string.Empty;
                this.textEdit_DELTAY.Text = string.Empty;
                this.textEdit_DELTAZ.Text = string.Empty;
                this.textEdit_ANGLE_GRAD.Text = string.Empty;
                this.textEdit_ANGLE_NEUGRAD.Text = string.Empty;
                this.textEdit_NEIGUNG.Text = string.Empty;
                this.textEdit_LINE_LENGTH_2D.Text = string.Empty;
                this.textEdit_LINE_LENGTH_3D.Text = string.Empty;
            }
        }



        private void xctrlMessenDistance_Load(object sender, EventArgs e) {
            // Read once per Load. A SetData call before the control loads uses the default false.
            isDebug = talneRa.IF.isDebugMode();
        }



        /// <summary>
        /// Wired to GroupExpandChanged in InitializeComponent; it does nothing when a group is
        /// expanded or collapsed.
        /// </summary>
        private void layoutControl_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e) {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is released only on an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The BeginInit and SuspendLayout calls are paired with EndInit and
        /// ResumeLayout at the end, so all properties are applied before the controls lay out.
        /// Customization is turned off. The coordinate group sits on top, the start and end point
        /// groups side by side below it, and the length group with the area at the bottom.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_LENGTH = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEditArea = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_NEIGUNG = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PE_Z = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PE_Y = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PE_X = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PA_Z = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PA_Y = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PA_X = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_LINE_LENGTH_3D = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_LINE_LENGTH_2D = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ANGLE_NEUGRAD = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ANGLE_GRAD = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DELTAY = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DELTAX = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ABSTAND3D = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ABSTAND2D = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_LENGTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NEIGUNG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PE_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PE_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PE_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PA_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PA_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PA_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_LINE_LENGTH_3D.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_LINE_LENGTH_2D.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_NEUGRAD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_GRAD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ABSTAND3D.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ABSTAND2D.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.textEditArea);
            this.layoutControl.Controls.Add(this.textEdit_NEIGUNG);
            this.layoutControl.Controls.Add(this.textEdit_PE_Z);
            this.layoutControl.Controls.Add(this.textEdit_PE_Y);
            this.layoutControl.Controls.Add(this.textEdit_PE_X);
            this.layoutControl.Controls.Add(this.textEdit_PA_Z);
            this.layoutControl.Controls.Add(this.textEdit_PA_Y);
            this.layoutControl.Controls.Add(this.textEdit_PA_X);
            this.layoutControl.Controls.Add(this.textEdit_LINE_LENGTH_3D);
            this.layoutControl.Controls.Add(this.textEdit_LINE_LENGTH_2D);
            this.layoutControl.Controls.Add(this.textEdit_ANGLE_NEUGRAD);
            this.layoutControl.Controls.Add(this.textEdit_ANGLE_GRAD);
            this.layoutControl.Controls.Add(this.textEdit_DELTAZ);
            this.layoutControl.Controls.Add(this.textEdit_DELTAY);
            this.layoutControl.Controls.Add(this.textEdit_DELTAX);
            this.layoutControl.Controls.Add(this.textEdit_ABSTAND3D);
            this.layoutControl.Controls.Add(this.textEdit_ABSTAND2D);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(646, 323, 250, 350);
            this.layoutControl.Root = this.layoutControlGroupMain;
            this.layoutControl.Size = new System.Drawing.Size(342, 584);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            this.layoutControl.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl_GroupExpandChanged);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.CustomizationFormText = "VarLayoutControlGroup";
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_LENGTH,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup1});
            this.layoutControlGroupMain.Name = "VarLayoutControlGroup";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(342, 584);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlGroup_LENGTH
            // 
            this.layoutControlGroup_LENGTH.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup_LENGTH.ExpandButtonVisible = true;
            this.layoutControlGroup_LENGTH.ExpandOnDoubleClick = true;
            this.layoutControlGroup_LENGTH.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem19});
            this.layoutControlGroup_LENGTH.Location = new System.Drawing.Point(0, 394);
            this.layoutControlGroup_LENGTH.Name = "layoutControlGroup_LENGTH";
            this.layoutControlGroup_LENGTH.Size = new System.Drawing.Size(340, 188);
            this.layoutControlGroup_LENGTH.Text = "Messbandabstand";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.ExpandOnDoubleClick = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem18});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(340, 262);
            this.layoutControlGroup2.Text = "Koordinaten";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.ExpandOnDoubleClick = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 262);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(173, 132);
            this.layoutControlGroup3.Text = "Punkt Anfang";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Punkt Ende";
            this.layoutControlGroup1.ExpandButtonVisible = true;
            this.layoutControlGroup1.ExpandOnDoubleClick = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17});
            this.layoutControlGroup1.Location = new System.Drawing.Point(173, 262);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(167, 132);
            this.layoutControlGroup1.Text = "Punkt Ende";
            // 
            // textEditArea
            // 
            this.textEditArea.Enabled = false;
            this.textEditArea.Location = new System.Drawing.Point(122, 489);
            this.textEditArea.Margin = new System.Windows.Forms.Padding(4);
            this.textEditArea.Name = "textEditArea";
            this.textEditArea.Size = new System.Drawing.Size(204, 22);
            this.textEditArea.StyleController = this.layoutControl;
            this.textEditArea.TabIndex = 19;
            // 
            // textEdit_NEIGUNG
            // 
            this.textEdit_NEIGUNG.Enabled = false;
            this.textEdit_NEIGUNG.Location = new System.Drawing.Point(122, 225);
            this.textEdit_NEIGUNG.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_NEIGUNG.Name = "textEdit_NEIGUNG";
            this.textEdit_NEIGUNG.Size = new System.Drawing.Size(204, 22);
            this.textEdit_NEIGUNG.StyleController = this.layoutControl;
            this.textEdit_NEIGUNG.TabIndex = 18;
            // 
            // textEdit_PE_Z
            // 
            this.textEdit_PE_Z.Enabled = false;
            this.textEdit_PE_Z.Location = new System.Drawing.Point(218, 357);
            this.textEdit_PE_Z.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_PE_Z.Name = "textEdit_PE_Z";
            this.textEdit_PE_Z.Size = new System.Drawing.Size(108, 22);
            this.textEdit_PE_Z.StyleController = this.layoutControl;
            this.textEdit_PE_Z.TabIndex = 17;
            // 
            // textEdit_PE_Y
            // 
            this.textEdit_PE_Y.Enabled = false;
            this.textEdit_PE_Y.Location = new System.Drawing.Point(218, 331);
            this.textEdit_PE_Y.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_PE_Y.Name = "textEdit_PE_Y";
            this.textEdit_PE_Y.Size = new System.Drawing.Size(108, 22);
            this.textEdit_PE_Y.StyleController = this.layoutControl;
            this.textEdit_PE_Y.TabIndex = 16;
            // 
            // textEdit_PE_X
            // 
            this.textEdit_PE_X.Enabled = false;
            this.textEdit_PE_X.Location = new System.Drawing.Point(219, 305);
            this.textEdit_PE_X.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_PE_X.Name = "textEdit_PE_X";
            this.textEdit_PE_X.Size = new System.Drawing.Size(107, 22);
            this.textEdit_PE_X.StyleController = this.layoutControl;
            this.textEdit_PE_X.TabIndex = 15;
            // 
            // textEdit_PA_Z
            // 
            this.textEdit_PA_Z.Enabled = false;
            this.textEdit_PA_Z.Location = new System.Drawing.Point(45, 357);
            this.textEdit_PA_Z.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_PA_Z.Name = "textEdit_PA_Z";
            this.textEdit_PA_Z.Size = new System.Drawing.Size(114, 22);
            this.textEdit_PA_Z.StyleController = this.layoutControl;
            this.textEdit_PA_Z.TabIndex = 14;
            // 
            // textEdit_PA_Y
            // 
            this.textEdit_PA_Y.Enabled = false;
            this.textEdit_PA_Y.Location = new System.Drawing.Point(45, 331);
            this.textEdit_PA_Y.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_PA_Y.Name = "textEdit_PA_Y";
            this.textEdit_PA_Y.Size = new System.Drawing.Size(114, 22);
            this.textEdit_PA_Y.StyleController = this.layoutControl;
            this.textEdit_PA_Y.TabIndex = 13;
            // 
            // textEdit_PA_X
            // 
            this.textEdit_PA_X.Enabled = false;
            this.textEdit_PA_X.Location = new System.Drawing.Point(46, 305);
            this.textEdit_PA_X.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_PA_X.Name = "textEdit_PA_X";
            this.textEdit_PA_X.Size = new System.Drawing.Size(113, 22);
            this.textEdit_PA_X.StyleController = this.layoutControl;
            this.textEdit_PA_X.TabIndex = 12;
            // 
            // textEdit_LINE_LENGTH_3D
            // 
            this.textEdit_LINE_LENGTH_3D.Enabled = false;
            this.textEdit_LINE_LENGTH_3D.Location = new System.Drawing.Point(122, 463);
            this.textEdit_LINE_LENGTH_3D.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_LINE_LENGTH_3D.Name = "textEdit_LINE_LENGTH_3D";
            this.textEdit_LINE_LENGTH_3D.Size = new System.Drawing.Size(204, 22);
            this.textEdit_LINE_LENGTH_3D.StyleController = this.layoutControl;
            this.textEdit_LINE_LENGTH_3D.TabIndex = 11;
            // 
            // textEdit_LINE_LENGTH_2D
            // 
            this.textEdit_LINE_LENGTH_2D.Enabled = false;
            this.textEdit_LINE_LENGTH_2D.Location = new System.Drawing.Point(122, 437);
            this.textEdit_LINE_LENGTH_2D.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_LINE_LENGTH_2D.Name = "textEdit_LINE_LENGTH_2D";
            this.textEdit_LINE_LENGTH_2D.Size = new System.Drawing.Size(204, 22);
            this.textEdit_LINE_LENGTH_2D.StyleController = this.layoutControl;
            this.textEdit_LINE_LENGTH_2D.TabIndex = 11;
            // 
            // textEdit_ANGLE_NEUGRAD
            // 
            this.textEdit_ANGLE_NEUGRAD.Enabled = false;
            this.textEdit_ANGLE_NEUGRAD.Location = new System.Drawing.Point(122, 199);
            this.textEdit_ANGLE_NEUGRAD.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_ANGLE_NEUGRAD.Name = "textEdit_ANGLE_NEUGRAD";
            this.textEdit_ANGLE_NEUGRAD.Size = new System.Drawing.Size(204, 22);
            this.textEdit_ANGLE_NEUGRAD.StyleController = this.layoutControl;
            this.textEdit_ANGLE_NEUGRAD.TabIndex = 10;
            // 
            // textEdit_ANGLE_GRAD
            // 
            this.textEdit_ANGLE_GRAD.Enabled = false;
            this.textEdit_ANGLE_GRAD.Location = new System.Drawing.Point(122, 173);
            this.textEdit_ANGLE_GRAD.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_ANGLE_GRAD.Name = "textEdit_ANGLE_GRAD";
            this.textEdit_ANGLE_GRAD.Size = new System.Drawing.Size(204, 22);
            this.textEdit_ANGLE_GRAD.StyleController = this.layoutControl;
            this.textEdit_ANGLE_GRAD.TabIndex = 9;
            // 
            // textEdit_DELTAZ
            // 
            this.textEdit_DELTAZ.Enabled = false;
            this.textEdit_DELTAZ.Location = new System.Drawing.Point(122, 147);
            this.textEdit_DELTAZ.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_DELTAZ.Name = "textEdit_DELTAZ";
            this.textEdit_DELTAZ.Size = new System.Drawing.Size(204, 22);
            this.textEdit_DELTAZ.StyleController = this.layoutControl;
            this.textEdit_DELTAZ.TabIndex = 8;
            // 
            // textEdit_DELTAY
            // 
            this.textEdit_DELTAY.Enabled = false;
            this.textEdit_DELTAY.Location = new System.Drawing.Point(122, 121);
            this.textEdit_DELTAY.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_DELTAY.Name = "textEdit_DELTAY";
            this.textEdit_DELTAY.Size = new System.Drawing.Size(204, 22);
            this.textEdit_DELTAY.StyleController = this.layoutControl;
            this.textEdit_DELTAY.TabIndex = 7;
            // 
            // textEdit_DELTAX
            // 
            this.textEdit_DELTAX.Enabled = false;
            this.textEdit_DELTAX.Location = new System.Drawing.Point(122, 95);
            this.textEdit_DELTAX.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_DELTAX.Name = "textEdit_DELTAX";
            this.textEdit_DELTAX.Size = new System.Drawing.Size(204, 22);
            this.textEdit_DELTAX.StyleController = this.layoutControl;
            this.textEdit_DELTAX.TabIndex = 6;
            // 
            // textEdit_ABSTAND3D
            // 
            this.textEdit_ABSTAND3D.Enabled = false;
            this.textEdit_ABSTAND3D.Location = new System.Drawing.Point(122, 69);
            this.textEdit_ABSTAND3D.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_ABSTAND3D.Name = "textEdit_ABSTAND3D";
            this.textEdit_ABSTAND3D.Size = new System.Drawing.Size(204, 22);
            this.textEdit_ABSTAND3D.StyleController = this.layoutControl;
            this.textEdit_ABSTAND3D.TabIndex = 5;
            // 
            // textEdit_ABSTAND2D
            // 
            this.textEdit_ABSTAND2D.Enabled = false;
            this.textEdit_ABSTAND2D.Location = new System.Drawing.Point(122, 43);
            this.textEdit_ABSTAND2D.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_ABSTAND2D.Name = "textEdit_ABSTAND2D";
            this.textEdit_ABSTAND2D.Size = new System.Drawing.Size(204, 22);
            this.textEdit_ABSTAND2D.StyleController = this.layoutControl;
            this.textEdit_ABSTAND2D.TabIndex = 4;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_LINE_LENGTH_2D;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem10.Text = "2D";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_LINE_LENGTH_3D;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem11.Text = "3D";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEditArea;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(314, 82);
            this.layoutControlItem19.Text = "Fläche [m²]";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_ABSTAND2D;
            this.layoutControlItem1.CustomizationFormText = "Horizontaler Abstand";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem1.Text = "Horizontaler Abstand";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_ABSTAND3D;
            this.layoutControlItem2.CustomizationFormText = "Abstand 3D";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem2.Text = "Abstand 3D";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_DELTAX;
            this.layoutControlItem3.CustomizationFormText = "∆X";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem3.Text = "∆X";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_DELTAY;
            this.layoutControlItem4.CustomizationFormText = "∆Y";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem4.Text = "∆Y";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_DELTAZ;
            this.layoutControlItem5.CustomizationFormText = "∆Z";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem5.Text = "∆Z";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_ANGLE_GRAD;
            this.layoutControlItem6.CustomizationFormText = "Winkel Grad";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem6.Text = "Winkel Grad";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_ANGLE_NEUGRAD;
            this.layoutControlItem7.CustomizationFormText = "Winkel Neugrad";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem7.Text = "Winkel Neugrad";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEdit_NEIGUNG;
            this.layoutControlItem18.CustomizationFormText = "Neigung [%]";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 182);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(314, 26);
            this.layoutControlItem18.Text = "Neigung [%]";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(92, 16);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_PA_X;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(147, 26);
            this.layoutControlItem12.Text = "X";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(25, 16);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_PA_Y;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(147, 26);
            this.layoutControlItem13.Text = "Y";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(24, 16);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_PA_Z;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(147, 26);
            this.layoutControlItem14.Text = "Z";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(24, 16);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_PE_X;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem15.Text = "X";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(25, 16);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit_PE_Y;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem16.Text = "Y";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(24, 16);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_PE_Z;
            this.layoutControlItem17.CustomizationFormText = "Z";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem17.Text = "Z";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(24, 16);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_ABSTAND2D;
            this.layoutControlItem8.CustomizationFormText = "Horizontaler Abstand";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem1";
            this.layoutControlItem8.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem8.Text = "Horizontaler Abstand";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_ABSTAND3D;
            this.layoutControlItem9.CustomizationFormText = "Abstand 3D";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem2";
            this.layoutControlItem9.Size = new System.Drawing.Size(273, 24);
            this.layoutControlItem9.Text = "Abstand 3D";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(85, 13);
            // 
            // xctrlMessenDistance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xctrlMessenDistance";
            this.Size = new System.Drawing.Size(342, 584);
            this.Load += new System.EventHandler(this.xctrlMessenDistance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_LENGTH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NEIGUNG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PE_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PE_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PE_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PA_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PA_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PA_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_LINE_LENGTH_3D.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_LINE_LENGTH_2D.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_NEUGRAD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_GRAD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ABSTAND3D.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ABSTAND2D.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
