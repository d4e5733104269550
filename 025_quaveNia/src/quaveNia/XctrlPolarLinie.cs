/*
 * Collects the inputs for a polar line cut construction of a profile point: three horizon and
 * reference-point pairs, a distance, an inclination and an inclination unit. It works only
 * together with a host XctrlEditPoint assigned through PointControl. The Load handler wires the
 * buttons and point combo boxes to the host's handlers, and picking a horizon asks the host to
 * refill the paired point list. setConstructionVisibilityAndDatasource fills every list from the
 * shared dynamicCrossProfile and RQ instances and, for a polar line cut, restores the saved
 * values. checkForValidInput flags empty fields, and changeConstructionValues writes the editor
 * texts back into a construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
	public class XctrlPolarLinie : DevExpress.XtraEditors.XtraUserControl, IProfileConstructionControl
	{    
		/// <summary>
		/// Host editor that supplies shared handlers, the side combo and text conversions; Load
		/// checks it for null, but the other handlers and public methods dereference it directly,
		/// so it must be set before they run.
		/// </summary>
		private XctrlEditPoint pointControl;
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarLinieHorizontPunkt;
		public DevExpress.XtraEditors.SimpleButton simpleButtonPolarLinieHorizontPunkt;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPolarLinie;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarLiniePunkt;
		public DevExpress.XtraEditors.SimpleButton simpleButtonPolarLiniePunkt;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolaRLinieNeigung;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarLinieAbstand;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolaRLiniePunkt2;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarLinieNeigungEinheit;
		public DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrabenPunkt;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		public DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		public DevExpress.XtraEditors.SimpleButton simpleButtonPolarLiniePunkt1;
		public DevExpress.XtraEditors.SimpleButton simpleButtonPolarLiniePunkt2;
		public DevExpress.XtraEditors.SimpleButton simpleButtonPolarLinieHorizontPunkt2;
		public DevExpress.XtraEditors.SimpleButton simpleButtonPolarLinieHorizontpunkt1;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarLinieHorizontpunkt1;
	public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarLinieHorizontPunkt2;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarLiniePunkt1;

		/// <summary>
		/// Lays out six rows, alternating horizon and reference-point combos, each with a 31-pixel
		/// button to its right, followed by distance, inclination and unit; only the three horizon
		/// combos get SelectedIndexChanged handlers here, while the point combos are wired in Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButtonPolarLiniePunkt2 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPolarLinieHorizontPunkt2 = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEditPolarLinieHorizontPunkt2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonPolarLiniePunkt1 = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEditPolarLiniePunkt1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonPolarLinieHorizontpunkt1 = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEditPolarLinieHorizontpunkt1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonPolarLiniePunkt = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPolarLinieHorizontPunkt = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEditPolaRLinieNeigung = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditPolarLinieAbstand = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditPolaRLiniePunkt2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditPolarLinieNeigungEinheit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditPolarLiniePunkt = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditPolarLinieHorizontPunkt = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroupPolarLinie = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGrabenPunkt = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieHorizontPunkt2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLiniePunkt1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieHorizontpunkt1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolaRLinieNeigung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieAbstand.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolaRLiniePunkt2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieNeigungEinheit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLiniePunkt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieHorizontPunkt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolarLinie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.simpleButtonPolarLiniePunkt2);
			this.layoutControl1.Controls.Add(this.simpleButtonPolarLinieHorizontPunkt2);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolarLinieHorizontPunkt2);
			this.layoutControl1.Controls.Add(this.simpleButtonPolarLiniePunkt1);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolarLiniePunkt1);
			this.layoutControl1.Controls.Add(this.simpleButtonPolarLinieHorizontpunkt1);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolarLinieHorizontpunkt1);
			this.layoutControl1.Controls.Add(this.simpleButtonPolarLiniePunkt);
			this.layoutControl1.Controls.Add(this.simpleButtonPolarLinieHorizontPunkt);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolaRLinieNeigung);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolarLinieAbstand);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolaRLiniePunkt2);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolarLinieNeigungEinheit);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolarLiniePunkt);
			this.layoutControl1.Controls.Add(this.comboBoxEditPolarLinieHorizontPunkt);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1173, -1127, 812, 500);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(336, 420);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// simpleButtonPolarLiniePunkt2
			// 
			this.simpleButtonPolarLiniePunkt2.Location = new System.Drawing.Point(294, 186);
			this.simpleButtonPolarLiniePunkt2.Name = "simpleButtonPolarLiniePunkt2";
			this.simpleButtonPolarLiniePunkt2.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonPolarLiniePunkt2.StyleController = this.layoutControl1;
			this.simpleButtonPolarLiniePunkt2.TabIndex = 19;
			// 
			// simpleButtonPolarLinieHorizontPunkt2
			// 
			this.simpleButtonPolarLinieHorizontPunkt2.Location = new System.Drawing.Point(294, 157);
			this.simpleButtonPolarLinieHorizontPunkt2.Name = "simpleButtonPolarLinieHorizontPunkt2";
			this.simpleButtonPolarLinieHorizontPunkt2.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonPolarLinieHorizontPunkt2.StyleController = this.layoutControl1;
			this.simpleButtonPolarLinieHorizontPunkt2.TabIndex = 18;
			// 
			// comboBoxEditPolarLinieHorizontPunkt2
			// 
			this.comboBoxEditPolarLinieHorizontPunkt2.Location = new System.Drawing.Point(140, 157);
			this.comboBoxEditPolarLinieHorizontPunkt2.Name = "comboBoxEditPolarLinieHorizontPunkt2";
			this.comboBoxEditPolarLinieHorizontPunkt2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolarLinieHorizontPunkt2.Size = new System.Drawing.Size(150, 22);
			this.comboBoxEditPolarLinieHorizontPunkt2.StyleController = this.layoutControl1;
			this.comboBoxEditPolarLinieHorizontPunkt2.TabIndex = 17;
			this.comboBoxEditPolarLinieHorizontPunkt2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPolarLinieHorizontPunkt2_SelectedIndexChanged);
			// 
			// simpleButtonPolarLiniePunkt1
			// 
			this.simpleButtonPolarLiniePunkt1.Location = new System.Drawing.Point(294, 128);
			this.simpleButtonPolarLiniePunkt1.Name = "simpleButtonPolarLiniePunkt1";
			this.simpleButtonPolarLiniePunkt1.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonPolarLiniePunkt1.StyleController = this.layoutControl1;
			this.simpleButtonPolarLiniePunkt1.TabIndex = 16;
			// 
			// comboBoxEditPolarLiniePunkt1
			// 
			this.comboBoxEditPolarLiniePunkt1.Location = new System.Drawing.Point(140, 128);
			this.comboBoxEditPolarLiniePunkt1.Name = "comboBoxEditPolarLiniePunkt1";
			this.comboBoxEditPolarLiniePunkt1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolarLiniePunkt1.Size = new System.Drawing.Size(150, 22);
			this.comboBoxEditPolarLiniePunkt1.StyleController = this.layoutControl1;
			this.comboBoxEditPolarLiniePunkt1.TabIndex = 15;
			// 
			// simpleButtonPolarLinieHorizontpunkt1
			// 
			this.simpleButtonPolarLinieHorizontpunkt1.Location = new System.Drawing.Point(294, 99);
			this.simpleButtonPolarLinieHorizontpunkt1.Name = "simpleButtonPolarLinieHorizontpunkt1";
			this.simpleButtonPolarLinieHorizontpunkt1.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonPolarLinieHorizontpunkt1.StyleController = this.layoutControl1;
			this.simpleButtonPolarLinieHorizontpunkt1.TabIndex = 14;
			// 
			// comboBoxEditPolarLinieHorizontpunkt1
			// 
			this.comboBoxEditPolarLinieHorizontpunkt1.Location = new System.Drawing.Point(140, 99);
			this.comboBoxEditPolarLinieHorizontpunkt1.Name = "comboBoxEditPolarLinieHorizontpunkt1";
			this.comboBoxEditPolarLinieHorizontpunkt1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolarLinieHorizontpunkt1.Size = new System.Drawing.Size(150, 22);
			this.comboBoxEditPolarLinieHorizontpunkt1.StyleController = this.layoutControl1;
			this.comboBoxEditPolarLinieHorizontpunkt1.TabIndex = 13;
			this.comboBoxEditPolarLinieHorizontpunkt1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPolarLinieHorizontpunkt1_SelectedIndexChanged);
			// 
			// simpleButtonPolarLiniePunkt
			// 
			this.simpleButtonPolarLiniePunkt.Location = new System.Drawing.Point(294, 70);
			this.simpleButtonPolarLiniePunkt.Margin = new System.Windows.Forms.Padding(4);
			this.simpleButtonPolarLiniePunkt.Name = "simpleButtonPolarLiniePunkt";
			this.simpleButtonPolarLiniePunkt.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonPolarLiniePunkt.StyleController = this.layoutControl1;
			this.simpleButtonPolarLiniePunkt.TabIndex = 12;
			// 
			// simpleButtonPolarLinieHorizontPunkt
			// 
			this.simpleButtonPolarLinieHorizontPunkt.Location = new System.Drawing.Point(294, 41);
			this.simpleButtonPolarLinieHorizontPunkt.Margin = new System.Windows.Forms.Padding(4);
			this.simpleButtonPolarLinieHorizontPunkt.Name = "simpleButtonPolarLinieHorizontPunkt";
			this.simpleButtonPolarLinieHorizontPunkt.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonPolarLinieHorizontPunkt.StyleController = this.layoutControl1;
			this.simpleButtonPolarLinieHorizontPunkt.TabIndex = 11;
			// 
			// comboBoxEditPolaRLinieNeigung
			// 
			this.comboBoxEditPolaRLinieNeigung.Location = new System.Drawing.Point(140, 241);
			this.comboBoxEditPolaRLinieNeigung.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditPolaRLinieNeigung.Name = "comboBoxEditPolaRLinieNeigung";
			this.comboBoxEditPolaRLinieNeigung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolaRLinieNeigung.Size = new System.Drawing.Size(181, 22);
			this.comboBoxEditPolaRLinieNeigung.StyleController = this.layoutControl1;
			this.comboBoxEditPolaRLinieNeigung.TabIndex = 9;
			// 
			// comboBoxEditPolarLinieAbstand
			// 
			this.comboBoxEditPolarLinieAbstand.Location = new System.Drawing.Point(140, 215);
			this.comboBoxEditPolarLinieAbstand.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditPolarLinieAbstand.Name = "comboBoxEditPolarLinieAbstand";
			this.comboBoxEditPolarLinieAbstand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolarLinieAbstand.Size = new System.Drawing.Size(181, 22);
			this.comboBoxEditPolarLinieAbstand.StyleController = this.layoutControl1;
			this.comboBoxEditPolarLinieAbstand.TabIndex = 8;
			// 
			// comboBoxEditPolaRLiniePunkt2
			// 
			this.comboBoxEditPolaRLiniePunkt2.Location = new System.Drawing.Point(140, 186);
			this.comboBoxEditPolaRLiniePunkt2.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditPolaRLiniePunkt2.Name = "comboBoxEditPolaRLiniePunkt2";
			this.comboBoxEditPolaRLiniePunkt2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolaRLiniePunkt2.Size = new System.Drawing.Size(150, 22);
			this.comboBoxEditPolaRLiniePunkt2.StyleController = this.layoutControl1;
			this.comboBoxEditPolaRLiniePunkt2.TabIndex = 7;
			// 
			// comboBoxEditPolarLinieNeigungEinheit
			// 
			this.comboBoxEditPolarLinieNeigungEinheit.Location = new System.Drawing.Point(140, 267);
			this.comboBoxEditPolarLinieNeigungEinheit.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditPolarLinieNeigungEinheit.Name = "comboBoxEditPolarLinieNeigungEinheit";
			this.comboBoxEditPolarLinieNeigungEinheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolarLinieNeigungEinheit.Size = new System.Drawing.Size(181, 22);
			this.comboBoxEditPolarLinieNeigungEinheit.StyleController = this.layoutControl1;
			this.comboBoxEditPolarLinieNeigungEinheit.TabIndex = 6;
			// 
			// comboBoxEditPolarLiniePunkt
			// 
			this.comboBoxEditPolarLiniePunkt.Location = new System.Drawing.Point(140, 70);
			this.comboBoxEditPolarLiniePunkt.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditPolarLiniePunkt.Name = "comboBoxEditPolarLiniePunkt";
			this.comboBoxEditPolarLiniePunkt.Properties.AutoHeight = false;
			this.comboBoxEditPolarLiniePunkt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolarLiniePunkt.Size = new System.Drawing.Size(150, 25);
			this.comboBoxEditPolarLiniePunkt.StyleController = this.layoutControl1;
			this.comboBoxEditPolarLiniePunkt.TabIndex = 5;
			// 
			// comboBoxEditPolarLinieHorizontPunkt
			// 
			this.comboBoxEditPolarLinieHorizontPunkt.Location = new System.Drawing.Point(140, 41);
			this.comboBoxEditPolarLinieHorizontPunkt.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditPolarLinieHorizontPunkt.Name = "comboBoxEditPolarLinieHorizontPunkt";
			this.comboBoxEditPolarLinieHorizontPunkt.Properties.AutoHeight = false;
			this.comboBoxEditPolarLinieHorizontPunkt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditPolarLinieHorizontPunkt.Size = new System.Drawing.Size(150, 25);
			this.comboBoxEditPolarLinieHorizontPunkt.StyleController = this.layoutControl1;
			this.comboBoxEditPolarLinieHorizontPunkt.TabIndex = 4;
			this.comboBoxEditPolarLinieHorizontPunkt.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPolarLinieHorizontPunkt_SelectedIndexChanged);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroupPolarLinie});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this.Root.Size = new System.Drawing.Size(336, 420);
			this.Root.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 302);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(334, 116);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroupPolarLinie
			// 
			this.layoutControlGroupPolarLinie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItemGrabenPunkt,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14});
			this.layoutControlGroupPolarLinie.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupPolarLinie.Name = "layoutControlGroupConstructionParameter";
			this.layoutControlGroupPolarLinie.Size = new System.Drawing.Size(334, 302);
			this.layoutControlGroupPolarLinie.Text = "layoutControlGroupConstructionParameter";
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.comboBoxEditPolarLinieNeigungEinheit;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 226);
			this.layoutControlItem3.Name = "layoutControlItemGrundrichtung";
			this.layoutControlItem3.Size = new System.Drawing.Size(310, 26);
			this.layoutControlItem3.Text = "layoutControlItemNeigungsEinheit";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.comboBoxEditPolaRLinieNeigung;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 200);
			this.layoutControlItem6.Name = "layoutControlItemGrundRichtung";
			this.layoutControlItem6.Size = new System.Drawing.Size(310, 26);
			this.layoutControlItem6.Text = "layoutControlItemNeigung";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.comboBoxEditPolarLinieAbstand;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 174);
			this.layoutControlItem5.Name = "layoutControlItemAbstand";
			this.layoutControlItem5.Size = new System.Drawing.Size(310, 26);
			this.layoutControlItem5.Text = "layoutControlItemAbstand";
			this.layoutControlItem5.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.comboBoxEditPolaRLiniePunkt2;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 145);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItem4.Text = "layoutControlItem4";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.simpleButtonPolarLiniePunkt;
			this.layoutControlItem9.Location = new System.Drawing.Point(279, 29);
			this.layoutControlItem9.MaxSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItemGrabenPunkt
			// 
			this.layoutControlItemGrabenPunkt.Control = this.comboBoxEditPolarLiniePunkt;
			this.layoutControlItemGrabenPunkt.Location = new System.Drawing.Point(0, 29);
			this.layoutControlItemGrabenPunkt.Name = "layoutControlItemGrabenPunkt";
			this.layoutControlItemGrabenPunkt.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItemGrabenPunkt.Text = "layoutControlItemGrabenPunkt";
			this.layoutControlItemGrabenPunkt.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.simpleButtonPolarLinieHorizontPunkt;
			this.layoutControlItem8.Location = new System.Drawing.Point(279, 0);
			this.layoutControlItem8.MaxSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.comboBoxEditPolarLinieHorizontPunkt;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.comboBoxEditPolarLinieHorizontpunkt1;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 58);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.simpleButtonPolarLinieHorizontpunkt1;
			this.layoutControlItem7.Location = new System.Drawing.Point(279, 58);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.comboBoxEditPolarLiniePunkt1;
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 87);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItem10.Text = "layoutControlItem10";
			this.layoutControlItem10.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.simpleButtonPolarLiniePunkt1;
			this.layoutControlItem11.Location = new System.Drawing.Point(279, 87);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.comboBoxEditPolarLinieHorizontPunkt2;
			this.layoutControlItem12.Location = new System.Drawing.Point(0, 116);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItem12.Text = "layoutControlItem12";
			this.layoutControlItem12.TextSize = new System.Drawing.Size(122, 16);
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.simpleButtonPolarLinieHorizontPunkt2;
			this.layoutControlItem13.Location = new System.Drawing.Point(279, 116);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.simpleButtonPolarLiniePunkt2;
			this.layoutControlItem14.Location = new System.Drawing.Point(279, 145);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem14.TextVisible = false;
			// 
			// XctrlPolarLinie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "XctrlPolarLinie";
			this.Size = new System.Drawing.Size(336, 420);
			this.Load += new System.EventHandler(this.XctrlPolarLinie_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieHorizontPunkt2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLiniePunkt1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieHorizontpunkt1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolaRLinieNeigung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieAbstand.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolaRLiniePunkt2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieNeigungEinheit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLiniePunkt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarLinieHorizontPunkt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolarLinie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			this.ResumeLayout(false);

		}
	    #endregion Designer generated code
        public XctrlPolarLinie()
		{
            InitializeComponent();
            // Runs after InitializeComponent because it assigns images to buttons that only exist
            // once the designer code has created them.
            setImages();
        }

        public XctrlEditPoint PointControl { get => pointControl; set => pointControl = value; }

		/// <summary>
		/// A horizon choice drives the point list in the same row: the host refills
		/// comboBoxEditPolarLiniePunkt from the horizon selected here.
		/// </summary>
		private void comboBoxEditPolarLinieHorizontPunkt_SelectedIndexChanged(object sender, EventArgs e)
		{
			pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditPolarLinieHorizontPunkt, comboBoxEditPolarLiniePunkt);
		}

		/// <summary>
		/// Same pairing for the second row, so horizon 1 only affects point 1.
		/// </summary>
		private void comboBoxEditPolarLinieHorizontpunkt1_SelectedIndexChanged(object sender, EventArgs e)
		{
			pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditPolarLinieHorizontpunkt1, comboBoxEditPolarLiniePunkt1);
		}

		/// <summary>
		/// Third row: horizon 2 refills comboBoxEditPolaRLiniePunkt2.
		/// </summary>
		private void comboBoxEditPolarLinieHorizontPunkt2_SelectedIndexChanged(object sender, EventArgs e)
		{
			pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditPolarLinieHorizontPunkt2, comboBoxEditPolaRLiniePunkt2);
		}


		#region IProfileConstructon


		#region Hilfsmethoden

		/// <summary>
		/// All three horizon buttons share one 24x24 icon and all three point buttons share
		/// another, both taken from the shared image manager by key; the group caption gets a 48x48
		/// image.
		/// </summary>
		public void setImages()
        {
			this.simpleButtonPolarLinieHorizontPunkt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16_49_90. iso_234", 24, 24);
			this.simpleButtonPolarLinieHorizontpunkt1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16_49_90. iso_234", 24, 24);
			this.simpleButtonPolarLinieHorizontPunkt2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("16_49_90. iso_234", 24, 24);

			this.simpleButtonPolarLiniePunkt.Image = garvotor_Imagemanagement.Management._Instance.GetImage("13_26_03. iso_339", 24, 24);
			this.simpleButtonPolarLiniePunkt1.Image = garvotor_Imagemanagement.Management._Instance.GetImage("13_26_03. iso_339", 24, 24);
			this.simpleButtonPolarLiniePunkt2.Image = garvotor_Imagemanagement.Management._Instance.GetImage("13_26_03. iso_339", 24, 24);

			this.layoutControlGroupPolarLinie.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage("16_39_12. iso_162", 48, 48);
		}

		public void setConstructionVisibilityAndDatasource()
		{              
			// This construction depends on a profile side, so the host's side selector is switched
			// on whenever this panel is prepared.
			pointControl.cb_Seite.Enabled = true;
            this.comboBoxEditPolarLinieNeigungEinheit.Properties.Items.Clear();
            // Unit choices are the keys of the shared unit dictionary, so the unit text must match
            // one of those keys for getEinheitFromText to resolve it later.
            foreach (string item in RQ._Instance._DictEinheiten.Keys)
                this.comboBoxEditPolarLinieNeigungEinheit.Properties.Items.Add(item);
            this.comboBoxEditPolarLiniePunkt.Properties.Items.Clear();
            // A leading empty entry lets the user leave a point unselected; checkForValidInput
            // then flags it as empty.
            comboBoxEditPolarLiniePunkt.Properties.Items.Add("");
            comboBoxEditPolarLiniePunkt.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());

            this.comboBoxEditPolarLiniePunkt1.Properties.Items.Clear();
            comboBoxEditPolarLiniePunkt1.Properties.Items.Add("");
            comboBoxEditPolarLiniePunkt1.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());

            this.comboBoxEditPolaRLiniePunkt2.Properties.Items.Clear();
            comboBoxEditPolaRLiniePunkt2.Properties.Items.Add("");
            comboBoxEditPolaRLiniePunkt2.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());

            this.comboBoxEditPolarLinieHorizontPunkt.Properties.Items.Clear();
			this.comboBoxEditPolarLinieHorizontPunkt.Properties.Items.Add("");
			// Horizon lists take the sorted active horizons as objects rather than strings, after
			// an empty first entry, and the host reads the selection when it refills the paired
			// point list.
			foreach (GARVOTOR_Horizon horizon in dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
				this.comboBoxEditPolarLinieHorizontPunkt.Properties.Items.Add(horizon);

            this.comboBoxEditPolarLinieHorizontpunkt1.Properties.Items.Clear();
            this.comboBoxEditPolarLinieHorizontpunkt1.Properties.Items.Add("");
            foreach (GARVOTOR_Horizon horizon in dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
                this.comboBoxEditPolarLinieHorizontpunkt1.Properties.Items.Add(horizon);

            this.comboBoxEditPolarLinieHorizontPunkt2.Properties.Items.Clear();
            this.comboBoxEditPolarLinieHorizontPunkt2.Properties.Items.Add("");
            foreach (GARVOTOR_Horizon horizon in dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
                this.comboBoxEditPolarLinieHorizontPunkt2.Properties.Items.Add(horizon);

            this.comboBoxEditPolarLinieAbstand.Properties.Items.Clear();
            // Distance and inclination offer the shared variable list; the saved value is later
            // assigned through Text, so it shows even when it is not one of these items.
            this.comboBoxEditPolarLinieAbstand.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfVariables);

            this.comboBoxEditPolaRLinieNeigung.Properties.Items.Clear();
            this.comboBoxEditPolaRLinieNeigung.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfVariables);

            // Saved values are restored only when the host has a current construction and it is of
            // the polar line cut type; other construction types leave the freshly filled lists
            // without restored text.
            if (pointControl.currentConstruction != null)
            {
                if (pointControl.currentConstruction._ConstructionType == GARVOTOR_profilePointConstrType.PolarLinienschnitt)
                {
                    GARVOTOR_profileSide side;
                    string pointPL = "";
                    string NeigungPL = "";                   
                    string pl_p1_x = "";
                    string pl_p2_x = "";
                    string abstandPL = "";
                    GARVOTOR_profileUnit unit;

                    // The construction returns side, point, first point, second point, distance,
                    // inclination and unit; horizon combos are not restored from it, only the
                    // point, distance, inclination, unit and side editors.
                    pointControl.currentConstruction.getPolarLineCutConstruction(out side, out pointPL, out pl_p1_x, out pl_p2_x, out abstandPL, out NeigungPL, out unit);
                    
                    this.comboBoxEditPolarLinieAbstand.Text = abstandPL;                   

                    this.comboBoxEditPolarLiniePunkt.Text = pointPL;
                    this.comboBoxEditPolarLiniePunkt1.Text = pl_p1_x;
                    this.comboBoxEditPolaRLiniePunkt2.Text = pl_p2_x;

                    this.comboBoxEditPolaRLinieNeigung.Text = NeigungPL;
                    // Unit and side are turned into display text by the host so the assigned
                    // SelectedItem matches an entry in the unit list and the side combo.
                    this.comboBoxEditPolarLinieNeigungEinheit.SelectedItem = pointControl.getTextFromEinheit(unit);                    

                    pointControl.cb_Seite.SelectedItem = pointControl.getTextFromSide(side);
                }
            }
        }
		/// <summary>
		/// Marks every field whose text is empty or whitespace with an error on the given provider;
		/// it neither clears earlier errors nor returns a result, and the horizon combos are not
		/// checked.
		/// </summary>
		public void checkForValidInput(DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider provider)
        {
			if (this.comboBoxEditPolarLinieAbstand.Text.Trim() == "")
				provider.SetError(this.comboBoxEditPolarLinieAbstand, "Eingabewert darf nicht NULL sein.");
			if (this.comboBoxEditPolarLiniePunkt.Text.Trim() == "")
				provider.SetError(this.comboBoxEditPolarLiniePunkt, "Eingabewert darf nicht NULL sein.");
			if (this.comboBoxEditPolarLiniePunkt1.Text.Trim() == "")
                provider.SetError(this.comboBoxEditPolarLiniePunkt1, "Eingabewert darf nicht NULL sein.");
            if (this.comboBoxEditPolaRLiniePunkt2.Text.Trim() == "")
                provider.SetError(this.comboBoxEditPolaRLiniePunkt2, "Eingabewert darf nicht NULL sein.");
            if (this.comboBoxEditPolaRLinieNeigung.Text.Trim() == "")
				provider.SetError(this.comboBoxEditPolaRLinieNeigung, "Eingabewert darf nicht NULL sein.");	
			if (this.comboBoxEditPolarLinieNeigungEinheit.Text.Trim() == "")
				provider.SetError(this.comboBoxEditPolarLinieNeigungEinheit, "Eingabewert darf nicht NULL sein.");			
		}
        /// <summary>
        /// Writes the panel back into the construction in the same order
        /// getPolarLineCutConstruction reads it, so swapping arguments here would swap the saved
        /// points or values.
        /// </summary>
        public void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Side and unit are parsed from their display texts, which is why both combos must
            // hold text produced by getTextFromSide and getTextFromEinheit or items from the unit
            // dictionary.
            construction.setPolarLineCutConstruction(this.pointControl._ProfilePoint, pointControl.getSideFromText(pointControl.cb_Seite.Text), 
                comboBoxEditPolarLiniePunkt.Text, comboBoxEditPolarLiniePunkt1.Text, comboBoxEditPolaRLiniePunkt2.Text,
                this.comboBoxEditPolarLinieAbstand.Text,
                comboBoxEditPolaRLinieNeigung.Text,
				pointControl.getEinheitFromText(this.comboBoxEditPolarLinieNeigungEinheit.Text));
        }

        #endregion

        /// <summary>
        /// Handlers are attached only when the host is already set at load time; a host assigned
        /// later gets no button or point-combo wiring from here.
        /// </summary>
        private void XctrlPolarLinie_Load(object sender, EventArgs e)
        {
			if (this.pointControl != null)
			{
				// All three horizon buttons share the host's handler, which can use
				// getHorizontComboBox to tell which row was clicked.
				this.simpleButtonPolarLinieHorizontPunkt.Click += pointControl.simpleButtonSelectHorizon_Click;
                this.simpleButtonPolarLinieHorizontpunkt1.Click += pointControl.simpleButtonSelectHorizon_Click;
                this.simpleButtonPolarLinieHorizontPunkt2.Click += pointControl.simpleButtonSelectHorizon_Click;

				this.simpleButtonPolarLiniePunkt.Click += pointControl.simpleButtonBezugspunkt_Click;
				this.simpleButtonPolarLiniePunkt1.Click += pointControl.simpleButtonBezugspunkt_Click;
				this.simpleButtonPolarLiniePunkt2.Click += pointControl.simpleButtonBezugspunkt_Click;

                // Point combos report changes to the same host handler, so all three rows behave
                // alike.
                this.comboBoxEditPolarLiniePunkt.SelectedIndexChanged += pointControl.comboBoxEditPunkt_SelectedIndexChanged;
                this.comboBoxEditPolarLiniePunkt1.SelectedIndexChanged += pointControl.comboBoxEditPunkt_SelectedIndexChanged;
                this.comboBoxEditPolaRLiniePunkt2.SelectedIndexChanged += pointControl.comboBoxEditPunkt_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Maps a horizon button back to its combo so the shared host handler can fill the right
        /// one; any other sender yields null.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit getHorizontComboBox(object sender)
        {
			if (sender == this.simpleButtonPolarLinieHorizontPunkt)
				return comboBoxEditPolarLinieHorizontPunkt;
			if (sender == this.simpleButtonPolarLinieHorizontpunkt1)
				return comboBoxEditPolarLinieHorizontpunkt1;
			if (sender == this.simpleButtonPolarLinieHorizontPunkt2)
				return comboBoxEditPolarLinieHorizontPunkt2;
			return null;
        }
        /// <summary>
        /// Writes a chosen reference-point name into the combo paired with the pressed point
        /// button; an unknown sender leaves every combo unchanged.
        /// </summary>
        public void setBezugsText(object sender, string text)
        {
			if (sender == this.simpleButtonPolarLiniePunkt)
				comboBoxEditPolarLiniePunkt.Text = text;
			else if (sender == this.simpleButtonPolarLiniePunkt1)
				comboBoxEditPolarLiniePunkt1.Text = text;
			else if (sender == this.simpleButtonPolarLiniePunkt2)
				comboBoxEditPolaRLiniePunkt2.Text = text;
		}
					#endregion IProfileConstructon
  
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit dispose, not during
			// finalization; the base call then releases the child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} 	
	}
}
