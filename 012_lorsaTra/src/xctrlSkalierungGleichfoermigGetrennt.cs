/*
 * Lets a user scale a data node uniformly, scale it separately along width and height, or rotate
 * it by quarter turns. Uniform scaling reads a target length, has the user pick a reference line
 * in the graphics view, and scales BaseNode by target divided by picked length. Separate scaling
 * relies on two earlier line picks, stored in ScaleDistanceOriginalX and ScaleDistanceOriginalY
 * and shown in text boxes, and divides the entered target lengths by them. BaseNode has to be
 * assigned by the caller before any action button is used. Each of the four transforming button
 * handlers ends with a full graphics refresh with recalculation.
 */
#define x64
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using fennoNor;
using caltaBex;
using ixderen;
using torvaRel;
using talneRa;
using galnono;
using GeometrieManager;

namespace lorsaTra
{
	/// <summary>
	/// Steuerelement zum gleichmäßigen oder getrennten Skalieren und zum Drehen eines Datenknotens.
	/// </summary>
	public class xctrlSkalierungGleichfoermigGetrennt : XtraUserControl /*Control*/
	{
		#region Member variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The node that every scale and rotate action transforms; it is assigned from outside the
		/// control.
		/// </summary>
		public CommonDataObjectNode BaseNode;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.SimpleButton butGetrennteSkalierungSkalieren;
		private DevExpress.XtraEditors.SimpleButton butHochrichtungStreckePicken;
		private DevExpress.XtraEditors.SimpleButton butRechtsrichtungStreckePicken;
		private DevExpress.XtraEditors.TextEdit textEditDistanzHochrichtung;
		private DevExpress.XtraEditors.TextEdit textEditDistanzRechtsrichtung;
		private DevExpress.XtraEditors.SimpleButton but_GleichfoermigSkalieren;
		private DevExpress.XtraEditors.TextEdit textEditDistanzGleichfoermig;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGleichfoermigSkalieren;
		private DevExpress.XtraLayout.LayoutControlItem lc_textEditDistanzGleichfoermig;
		private DevExpress.XtraLayout.LayoutControlItem lc_but_GleichfoermigSkalieren;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGetrennteSkalierung;
		private DevExpress.XtraLayout.LayoutControlItem lc_textEditDistanzRechtsrichtung;
		private DevExpress.XtraLayout.LayoutControlItem lc_textEditHochrichtungStreckePicken;
		private DevExpress.XtraLayout.SimpleLabelItem labelGetrennteSkalierungRealeDistanz;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.LayoutControlItem lc_butRechtsrichtungStreckePicken;
		private DevExpress.XtraLayout.LayoutControlItem lc_butHochrichtungStreckePicken;
		private DevExpress.XtraLayout.LayoutControlItem lc_butGetrennteSkalierungSkalieren;
		private DevExpress.XtraEditors.SimpleButton but_Cancel;
		private DevExpress.XtraLayout.LayoutControlItem lc_butCancel;
		private DevExpress.XtraEditors.SimpleButton but_DrehungRechts;
		private DevExpress.XtraEditors.SimpleButton but_DrehungLinks;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDrehung;
		private DevExpress.XtraLayout.LayoutControlItem lc_but_DrehungLinks;
		private DevExpress.XtraLayout.LayoutControlItem lc_butDrehungRechts;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		/// <summary>
		/// Performs the quarter-turn rotations and computes the node's extents into
		/// NewLayerExtents, whose center is the pivot for separate scaling.
		/// </summary>
		private melvoRio.bitmapRotationTool brTool = new melvoRio.bitmapRotationTool(); // 29.11.2018
		private DevExpress.XtraEditors.TextEdit textEditPickedHoch;
		private DevExpress.XtraEditors.TextEdit textEditPickedRechts;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;

		/// <summary>
		/// Length of the line picked for the right direction. It stays 1.0 until a pick succeeds,
		/// so with no pick the factor equals the entered target distance.
		/// </summary>
		private double ScaleDistanceOriginalX = 1.0d;
		/// <summary>
		/// Length of the line picked for the upward direction, mirrored in textEditPickedHoch; it
		/// also starts at 1.0.
		/// </summary>
		private double ScaleDistanceOriginalY = 1.0d;
		#endregion Member Variables



		#region Constructors

		public xctrlSkalierungGleichfoermigGetrennt()
		{
			InitializeComponent();
		}


		#endregion Constructors

		#region Methods


		#region Window handling & manipulation 



		#endregion Window handling & manipulation 

		#region User interaction


		/// <summary>
		/// Loads 24x24 images by key from the shared image manager; it runs from the Load handler,
		/// so buttons have no icons before the control loads.
		/// </summary>
		private void setIcons()
        {
			but_GleichfoermigSkalieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"ScalingDisagreed", true, 24, 24);
			butRechtsrichtungStreckePicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"PickLineSection", true, 24, 24);
			butHochrichtungStreckePicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"PickLineSection", true, 24, 24);
			butGetrennteSkalierungSkalieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"ScalingDisagreed", true, 24, 24);
			but_DrehungLinks.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Rotation_Left", true, 24, 24);
			but_DrehungRechts.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Rotation_Right", true, 24, 24);
			but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Cancel", true, 24, 24);

		}
		private void but_GleichfoermigSkalieren_Click(object sender, System.EventArgs e)
		{
		}

		
		/// <summary>
		/// Opens an interactive context, lets the user pick a 2D line and stores its length as the
		/// right-direction reference. The display uses three decimals with group separators, e.g.
		/// 1234.5 becomes 1,234.500 under an English culture. A cancelled pick keeps the previous
		/// value and text, and the context is closed in both cases.
		/// </summary>
		private void butRechtsrichtungStreckePicken_Click(object sender, EventArgs e)
        {
			GeoPoint pointA = new GeoPoint();
			GeoPoint pointE = new GeoPoint();

			lorlaZa.graphicInteractiveContext pickingContext = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
			if (pickingContext.PickLine2D("Streckenendpunkt aufnehmen", "Bestimmung Streckenendpunkt", pointA, pointE))
			{
				ScaleDistanceOriginalX = GeoTool.Get().PointDistance(pointA, pointE);
				textEditPickedRechts.Text = string.Format("{0:#,##0.000}", ScaleDistanceOriginalX);
			}
			pickingContext.CloseContext();
		}

		/// <summary>
		/// Same as the right-direction pick, but stores the length in ScaleDistanceOriginalY and
		/// shows it in textEditPickedHoch.
		/// </summary>
		private void butHochrichtungStreckePicken_Click(object sender, EventArgs e)
		{
			GeoPoint pointA = new GeoPoint();
			GeoPoint pointE = new GeoPoint();

			lorlaZa.graphicInteractiveContext pickingContext = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
			if (pickingContext.PickLine2D("Streckenendpunkt aufnehmen", "Bestimmung Streckenendpunkt", pointA, pointE))
			{
				ScaleDistanceOriginalY = GeoTool.Get().PointDistance(pointA, pointE);
				textEditPickedHoch.Text = string.Format("{0:#,##0.000}", ScaleDistanceOriginalY);
			}
			pickingContext.CloseContext();
		}

		/// <summary>
		/// The refresh runs even when the scaling returned early on missing input.
		/// </summary>
		private void butGetrennteSkalierungSkalieren_Click(object sender, System.EventArgs e)
		{
			PerformScaleNonUniform();
			projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
		}

		/// <summary>
		/// Rotates BaseNode by +π/2, the button labelled counterclockwise, then refreshes the
		/// graphics.
		/// </summary>
		private void but_DrehungLinks_Click(object sender, System.EventArgs e)
		{
			brTool.DoFunctionRotate(Math.PI / 2.0d, BaseNode);
			projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
		}

		/// <summary>
		/// Rotates by -π/2, the button labelled clockwise.
		/// </summary>
		private void but_DrehungRechts_Click(object sender, System.EventArgs e)
		{
			brTool.DoFunctionRotate(-Math.PI / 2.0d, BaseNode);
			projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
		}

		/// <summary>
		/// Only closes the hosting form; transformations already applied to BaseNode are not
		/// reverted.
		/// </summary>
		private void but_Cancel_Click(object sender, System.EventArgs e)
		{
			SurfaceManagement.Functions.CloseParentForm(this,false);
		}


		//Gleichmäßige Skalierung
		public void PerformScaleUniform()
		{
			// Reads the target length, lets the user pick a reference line and scales BaseNode by
			// target divided by picked length. Example: target 10 and a picked line of 4 give
			// factor 2.5 in both axes.
			GeoPoint pointA = new GeoPoint();
			GeoPoint pointE = new GeoPoint();

			//Distanzen von der Oberfläche aufnehmen
			double distanz = formatTool.ParseValue(textEditDistanzGleichfoermig.Text);

			// A target of zero or below skips the pick entirely, so nothing is asked and nothing
			// changes.
			if (distanz > 0)
			{
				//Referenzstrecke aufnehmen
				lorlaZa.graphicInteractiveContext pickingContext = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
				if (pickingContext.PickLine2D("Streckenendpunkt aufnehmen", "Bestimmung Streckenendpunkt", pointA, pointE))
				{
					//Streckenlänge feststellen
					double streckeLaenge = GeoTool.Get().PointDistance(pointA, pointE);

					//Skalierfaktor
					double factor = distanz / streckeLaenge;

					//Transformationsmatrix definieren
					transformationDefinitionMoveRotateScale2D m_trans = new transformationDefinitionMoveRotateScale2D();
					m_trans.SetScaleXY(factor);
					// The first picked point is the scale pivot, so it keeps its position while
					// everything else moves relative to it.
					m_trans.SetScaleNullpoint(pointA.X, pointA.Y);

					BaseNode.Transform(m_trans);
				}
				pickingContext.CloseContext();
			}
		}

		/// <summary>
		/// Checks in order: picked height, picked right, target right, target height. The first
		/// empty box shows a message and returns. Only emptiness is checked, not whether the text
		/// parses.
		/// </summary>
		public void PerformScaleNonUniform()
		{
			//Hoch- oder Rechtsrichtung wurde nicht aufgenommen -> Abbruch mit Information
			if (textEditPickedHoch.Text == String.Empty)
			{
				garvotorMessageBox.ShowMessage("Hochrichtung ist nicht bestimmt." + Environment.NewLine + "Abbruch der Aktion.", "Hinweis",null);
				return;
			}
			if (textEditPickedRechts.Text == String.Empty)
			{
				System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Rechtsrichtung ist nicht bestimmt." + Environment.NewLine + "Abbruch der Aktion.", "Hinweis",null);
				return;
			}

			//Keine Eingabe für die Rechtsrichtung -> Abbruch mit Information
			if (textEditDistanzRechtsrichtung.Text == String.Empty)
			{
				System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Endposition entlang Rechtsrichtung ist nicht bestimmt." + Environment.NewLine + "Abbruch der Aktion.", "Hinweis",null);
				return;
			}

			//Keine Eingabe für die Hochrichtung -> Abbruch mit Information
			if (textEditDistanzHochrichtung.Text == String.Empty)
			{
				System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage("Endposition entlang Koordinatenachse ist nicht bestimmt." + Environment.NewLine + "Abbruch der Aktion.", "Hinweis",null);
				return;
			}


			//Distanzen von der Oberfläche aufnehmen
			double distanzRechtsrichtung = formatTool.ParseValue(textEditDistanzRechtsrichtung.Text);
			double distanzHochrichtung = formatTool.ParseValue(textEditDistanzHochrichtung.Text);

			// If either target is zero or negative, the method ends without a message and without
			// transforming.
			if ((distanzRechtsrichtung > 0) & (distanzHochrichtung > 0))
			{

				// Extents are measured before the transform, so the pivot is the center of the
				// node as it is now.
				brTool.CalculateExtents(brTool.NewLayerExtents, BaseNode, true);

				// Example: picked right 50 and target 100 give ScaleX 2. Picked height 20 and
				// target 10 give ScaleY 0.5, so the node doubles in width and halves in height.
				double ScaleX = distanzRechtsrichtung / ScaleDistanceOriginalX;
				double ScaleY = distanzHochrichtung / ScaleDistanceOriginalY;

				//Transformationsmatrix definieren
				transformationDefinitionMoveRotateScale2D m_trans = new transformationDefinitionMoveRotateScale2D();
				m_trans.SetScale(ScaleX, ScaleY);
				// Scaling about the extents center makes the node grow or shrink around its
				// middle, unlike the uniform path, which uses the first picked point.
				m_trans.SetScaleNullpoint(brTool.NewLayerExtents.CenterPoint.X, brTool.NewLayerExtents.CenterPoint.Y);

				BaseNode.Transform(m_trans);

			}
		}




		#endregion User interaction

		#endregion Methods

		/// <summary>
		/// The designer wires the uniform button's Click to this handler. It scales, then refreshes
		/// even when no scaling happened.
		/// </summary>
		private void but_GleichfoermigSkalieren_Click_1(object sender, EventArgs e)
		{
			PerformScaleUniform();
			projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
		}

		/// <summary>
		/// Icons are set at load time because the image manager is reached through its singleton
		/// instance.
		/// </summary>
		private void xctrlSkalierungGleichfoermigGetrennt_Load(object sender, EventArgs e)
		{
			setIcons();
		}




		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on explicit disposal, not from a finalizer
			// call.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEditPickedHoch = new DevExpress.XtraEditors.TextEdit();
			this.textEditPickedRechts = new DevExpress.XtraEditors.TextEdit();
			this.but_DrehungRechts = new DevExpress.XtraEditors.SimpleButton();
			this.but_DrehungLinks = new DevExpress.XtraEditors.SimpleButton();
			this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.butHochrichtungStreckePicken = new DevExpress.XtraEditors.SimpleButton();
			this.textEditDistanzHochrichtung = new DevExpress.XtraEditors.TextEdit();
			this.textEditDistanzRechtsrichtung = new DevExpress.XtraEditors.TextEdit();
			this.but_GleichfoermigSkalieren = new DevExpress.XtraEditors.SimpleButton();
			this.butGetrennteSkalierungSkalieren = new DevExpress.XtraEditors.SimpleButton();
			this.textEditDistanzGleichfoermig = new DevExpress.XtraEditors.TextEdit();
			this.butRechtsrichtungStreckePicken = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupGleichfoermigSkalieren = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_textEditDistanzGleichfoermig = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_but_GleichfoermigSkalieren = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupGetrennteSkalierung = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_textEditDistanzRechtsrichtung = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_textEditHochrichtungStreckePicken = new DevExpress.XtraLayout.LayoutControlItem();
			this.labelGetrennteSkalierungRealeDistanz = new DevExpress.XtraLayout.SimpleLabelItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.lc_butRechtsrichtungStreckePicken = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_butHochrichtungStreckePicken = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_butGetrennteSkalierungSkalieren = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_butCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroupDrehung = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_but_DrehungLinks = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_butDrehungRechts = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditPickedHoch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPickedRechts.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistanzHochrichtung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistanzRechtsrichtung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistanzGleichfoermig.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGleichfoermigSkalieren)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditDistanzGleichfoermig)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_but_GleichfoermigSkalieren)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGetrennteSkalierung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditDistanzRechtsrichtung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditHochrichtungStreckePicken)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelGetrennteSkalierungRealeDistanz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butRechtsrichtungStreckePicken)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butHochrichtungStreckePicken)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butGetrennteSkalierungSkalieren)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDrehung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungLinks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butDrehungRechts)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.textEditPickedHoch);
			this.layoutControl1.Controls.Add(this.textEditPickedRechts);
			this.layoutControl1.Controls.Add(this.but_DrehungRechts);
			this.layoutControl1.Controls.Add(this.but_DrehungLinks);
			this.layoutControl1.Controls.Add(this.but_Cancel);
			this.layoutControl1.Controls.Add(this.butHochrichtungStreckePicken);
			this.layoutControl1.Controls.Add(this.textEditDistanzHochrichtung);
			this.layoutControl1.Controls.Add(this.textEditDistanzRechtsrichtung);
			this.layoutControl1.Controls.Add(this.but_GleichfoermigSkalieren);
			this.layoutControl1.Controls.Add(this.butGetrennteSkalierungSkalieren);
			this.layoutControl1.Controls.Add(this.textEditDistanzGleichfoermig);
			this.layoutControl1.Controls.Add(this.butRechtsrichtungStreckePicken);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.layoutControl1.MinimumSize = new System.Drawing.Size(618, 661);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1042, 742, 892, 634);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(618, 661);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// textEditPickedHoch
			// 
			this.textEditPickedHoch.Enabled = false;
			this.textEditPickedHoch.Location = new System.Drawing.Point(331, 332);
			this.textEditPickedHoch.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.textEditPickedHoch.Name = "textEditPickedHoch";
			this.textEditPickedHoch.Properties.AutoHeight = false;
			this.textEditPickedHoch.Size = new System.Drawing.Size(83, 45);
			this.textEditPickedHoch.StyleController = this.layoutControl1;
			this.textEditPickedHoch.TabIndex = 15;
			// 
			// textEditPickedRechts
			// 
			this.textEditPickedRechts.Location = new System.Drawing.Point(331, 277);
			this.textEditPickedRechts.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.textEditPickedRechts.Name = "textEditPickedRechts";
			this.textEditPickedRechts.Properties.AutoHeight = false;
			this.textEditPickedRechts.Size = new System.Drawing.Size(83, 45);
			this.textEditPickedRechts.StyleController = this.layoutControl1;
			this.textEditPickedRechts.TabIndex = 14;
			// 
			// but_DrehungRechts
			// 
			this.but_DrehungRechts.Location = new System.Drawing.Point(314, 515);
			this.but_DrehungRechts.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.but_DrehungRechts.Name = "but_DrehungRechts";
			this.but_DrehungRechts.Size = new System.Drawing.Size(277, 34);
			this.but_DrehungRechts.StyleController = this.layoutControl1;
			this.but_DrehungRechts.TabIndex = 13;
			this.but_DrehungRechts.Text = "um 90° im Uhrzeigersinn drehen";
			this.but_DrehungRechts.Click += new System.EventHandler(this.but_DrehungRechts_Click);
			// 
			// but_DrehungLinks
			// 
			this.but_DrehungLinks.Location = new System.Drawing.Point(27, 515);
			this.but_DrehungLinks.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.but_DrehungLinks.Name = "but_DrehungLinks";
			this.but_DrehungLinks.Size = new System.Drawing.Size(279, 34);
			this.but_DrehungLinks.StyleController = this.layoutControl1;
			this.but_DrehungLinks.TabIndex = 12;
			this.but_DrehungLinks.Text = "um 90° entgegen Uhrzeigersinn drehen";
			this.but_DrehungLinks.Click += new System.EventHandler(this.but_DrehungLinks_Click);
			// 
			// but_Cancel
			// 
			this.but_Cancel.Location = new System.Drawing.Point(5, 615);
			this.but_Cancel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.but_Cancel.Name = "but_Cancel";
			this.but_Cancel.Size = new System.Drawing.Size(608, 38);
			this.but_Cancel.StyleController = this.layoutControl1;
			this.but_Cancel.TabIndex = 11;
			this.but_Cancel.Text = "Abbruch";
			this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
			// 
			// butHochrichtungStreckePicken
			// 
			this.butHochrichtungStreckePicken.Location = new System.Drawing.Point(422, 332);
			this.butHochrichtungStreckePicken.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.butHochrichtungStreckePicken.Name = "butHochrichtungStreckePicken";
			this.butHochrichtungStreckePicken.Size = new System.Drawing.Size(169, 45);
			this.butHochrichtungStreckePicken.StyleController = this.layoutControl1;
			this.butHochrichtungStreckePicken.TabIndex = 9;
			this.butHochrichtungStreckePicken.Text = "Strecke aufnehmen";
			this.butHochrichtungStreckePicken.Click += new System.EventHandler(this.butHochrichtungStreckePicken_Click);
			// 
			// textEditDistanzHochrichtung
			// 
			this.textEditDistanzHochrichtung.Location = new System.Drawing.Point(204, 332);
			this.textEditDistanzHochrichtung.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.textEditDistanzHochrichtung.Name = "textEditDistanzHochrichtung";
			this.textEditDistanzHochrichtung.Properties.AutoHeight = false;
			this.textEditDistanzHochrichtung.Size = new System.Drawing.Size(119, 45);
			this.textEditDistanzHochrichtung.StyleController = this.layoutControl1;
			this.textEditDistanzHochrichtung.TabIndex = 7;
			// 
			// textEditDistanzRechtsrichtung
			// 
			this.textEditDistanzRechtsrichtung.Location = new System.Drawing.Point(204, 277);
			this.textEditDistanzRechtsrichtung.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.textEditDistanzRechtsrichtung.Name = "textEditDistanzRechtsrichtung";
			this.textEditDistanzRechtsrichtung.Properties.AutoHeight = false;
			this.textEditDistanzRechtsrichtung.Size = new System.Drawing.Size(119, 45);
			this.textEditDistanzRechtsrichtung.StyleController = this.layoutControl1;
			this.textEditDistanzRechtsrichtung.TabIndex = 6;
			// 
			// but_GleichfoermigSkalieren
			// 
			this.but_GleichfoermigSkalieren.Location = new System.Drawing.Point(27, 121);
			this.but_GleichfoermigSkalieren.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.but_GleichfoermigSkalieren.Name = "but_GleichfoermigSkalieren";
			this.but_GleichfoermigSkalieren.Size = new System.Drawing.Size(564, 34);
			this.but_GleichfoermigSkalieren.StyleController = this.layoutControl1;
			this.but_GleichfoermigSkalieren.TabIndex = 5;
			this.but_GleichfoermigSkalieren.Text = "gleichmäßig skalieren";
			this.but_GleichfoermigSkalieren.Click += new System.EventHandler(this.but_GleichfoermigSkalieren_Click_1);
			// 
			// butGetrennteSkalierungSkalieren
			// 
			this.butGetrennteSkalierungSkalieren.Location = new System.Drawing.Point(27, 387);
			this.butGetrennteSkalierungSkalieren.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.butGetrennteSkalierungSkalieren.Name = "butGetrennteSkalierungSkalieren";
			this.butGetrennteSkalierungSkalieren.Size = new System.Drawing.Size(564, 34);
			this.butGetrennteSkalierungSkalieren.StyleController = this.layoutControl1;
			this.butGetrennteSkalierungSkalieren.TabIndex = 10;
			this.butGetrennteSkalierungSkalieren.Text = "getrennte Skalierung";
			this.butGetrennteSkalierungSkalieren.Click += new System.EventHandler(this.butGetrennteSkalierungSkalieren_Click);
			// 
			// textEditDistanzGleichfoermig
			// 
			this.textEditDistanzGleichfoermig.Location = new System.Drawing.Point(204, 66);
			this.textEditDistanzGleichfoermig.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.textEditDistanzGleichfoermig.Name = "textEditDistanzGleichfoermig";
			this.textEditDistanzGleichfoermig.Properties.AutoHeight = false;
			this.textEditDistanzGleichfoermig.Size = new System.Drawing.Size(387, 45);
			this.textEditDistanzGleichfoermig.StyleController = this.layoutControl1;
			this.textEditDistanzGleichfoermig.TabIndex = 4;
			// 
			// butRechtsrichtungStreckePicken
			// 
			this.butRechtsrichtungStreckePicken.Location = new System.Drawing.Point(422, 277);
			this.butRechtsrichtungStreckePicken.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.butRechtsrichtungStreckePicken.Name = "butRechtsrichtungStreckePicken";
			this.butRechtsrichtungStreckePicken.Size = new System.Drawing.Size(169, 45);
			this.butRechtsrichtungStreckePicken.StyleController = this.layoutControl1;
			this.butRechtsrichtungStreckePicken.TabIndex = 8;
			this.butRechtsrichtungStreckePicken.Text = "Strecke aufnehmen";
			this.butRechtsrichtungStreckePicken.Click += new System.EventHandler(this.butRechtsrichtungStreckePicken_Click);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupGleichfoermigSkalieren,
            this.layoutControlGroupGetrennteSkalierung,
            this.lc_butCancel,
            this.emptySpaceItem2,
            this.layoutControlGroupDrehung});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 2, 2);
			this.layoutControlGroup1.Size = new System.Drawing.Size(618, 661);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroupGleichfoermigSkalieren
			// 
			this.layoutControlGroupGleichfoermigSkalieren.CustomizationFormText = "Gleichmäßig (Innen- und Außenskalierung)";
			this.layoutControlGroupGleichfoermigSkalieren.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditDistanzGleichfoermig,
            this.lc_but_GleichfoermigSkalieren});
			this.layoutControlGroupGleichfoermigSkalieren.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupGleichfoermigSkalieren.Name = "layoutControlGroupGleichfoermigSkalieren";
			this.layoutControlGroupGleichfoermigSkalieren.Size = new System.Drawing.Size(616, 183);
			this.layoutControlGroupGleichfoermigSkalieren.Text = "Gleichmäßig (Innen- und Außenskalierung)";
			// 
			// lc_textEditDistanzGleichfoermig
			// 
			this.lc_textEditDistanzGleichfoermig.Control = this.textEditDistanzGleichfoermig;
			this.lc_textEditDistanzGleichfoermig.CustomizationFormText = "Ist-Breite";
			this.lc_textEditDistanzGleichfoermig.Location = new System.Drawing.Point(0, 0);
			this.lc_textEditDistanzGleichfoermig.MaxSize = new System.Drawing.Size(0, 55);
			this.lc_textEditDistanzGleichfoermig.MinSize = new System.Drawing.Size(247, 55);
			this.lc_textEditDistanzGleichfoermig.Name = "lc_textEditDistanzGleichfoermig";
			this.lc_textEditDistanzGleichfoermig.Size = new System.Drawing.Size(572, 55);
			this.lc_textEditDistanzGleichfoermig.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_textEditDistanzGleichfoermig.Text = "Ist-Breite";
			this.lc_textEditDistanzGleichfoermig.TextSize = new System.Drawing.Size(154, 25);
			// 
			// lc_but_GleichfoermigSkalieren
			// 
			this.lc_but_GleichfoermigSkalieren.Control = this.but_GleichfoermigSkalieren;
			this.lc_but_GleichfoermigSkalieren.CustomizationFormText = "layoutControlItem2";
			this.lc_but_GleichfoermigSkalieren.Location = new System.Drawing.Point(0, 55);
			this.lc_but_GleichfoermigSkalieren.MaxSize = new System.Drawing.Size(0, 44);
			this.lc_but_GleichfoermigSkalieren.MinSize = new System.Drawing.Size(220, 44);
			this.lc_but_GleichfoermigSkalieren.Name = "lc_but_GleichfoermigSkalieren";
			this.lc_but_GleichfoermigSkalieren.Size = new System.Drawing.Size(572, 44);
			this.lc_but_GleichfoermigSkalieren.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_but_GleichfoermigSkalieren.TextSize = new System.Drawing.Size(0, 0);
			this.lc_but_GleichfoermigSkalieren.TextVisible = false;
			// 
			// layoutControlGroupGetrennteSkalierung
			// 
			this.layoutControlGroupGetrennteSkalierung.CustomizationFormText = "Getrennt (Breite, Höhe)";
			this.layoutControlGroupGetrennteSkalierung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditDistanzRechtsrichtung,
            this.lc_textEditHochrichtungStreckePicken,
            this.labelGetrennteSkalierungRealeDistanz,
            this.simpleSeparator1,
            this.lc_butRechtsrichtungStreckePicken,
            this.lc_butHochrichtungStreckePicken,
            this.lc_butGetrennteSkalierungSkalieren,
            this.layoutControlItem1,
            this.layoutControlItem2});
			this.layoutControlGroupGetrennteSkalierung.Location = new System.Drawing.Point(0, 183);
			this.layoutControlGroupGetrennteSkalierung.Name = "layoutControlGroupGetrennteSkalierung";
			this.layoutControlGroupGetrennteSkalierung.Size = new System.Drawing.Size(616, 266);
			this.layoutControlGroupGetrennteSkalierung.Text = "Getrennt (Breite, Höhe)";
			// 
			// lc_textEditDistanzRechtsrichtung
			// 
			this.lc_textEditDistanzRechtsrichtung.Control = this.textEditDistanzRechtsrichtung;
			this.lc_textEditDistanzRechtsrichtung.CustomizationFormText = "Ist-Breite";
			this.lc_textEditDistanzRechtsrichtung.Location = new System.Drawing.Point(0, 28);
			this.lc_textEditDistanzRechtsrichtung.MaxSize = new System.Drawing.Size(0, 55);
			this.lc_textEditDistanzRechtsrichtung.MinSize = new System.Drawing.Size(247, 55);
			this.lc_textEditDistanzRechtsrichtung.Name = "lc_textEditDistanzRechtsrichtung";
			this.lc_textEditDistanzRechtsrichtung.Size = new System.Drawing.Size(304, 55);
			this.lc_textEditDistanzRechtsrichtung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_textEditDistanzRechtsrichtung.Text = "Reale Strecke gemäßigt";
			this.lc_textEditDistanzRechtsrichtung.TextSize = new System.Drawing.Size(154, 25);
			// 
			// lc_textEditHochrichtungStreckePicken
			// 
			this.lc_textEditHochrichtungStreckePicken.Control = this.textEditDistanzHochrichtung;
			this.lc_textEditHochrichtungStreckePicken.CustomizationFormText = "Ist-Höhe";
			this.lc_textEditHochrichtungStreckePicken.Location = new System.Drawing.Point(0, 83);
			this.lc_textEditHochrichtungStreckePicken.MaxSize = new System.Drawing.Size(0, 55);
			this.lc_textEditHochrichtungStreckePicken.MinSize = new System.Drawing.Size(247, 55);
			this.lc_textEditHochrichtungStreckePicken.Name = "lc_textEditHochrichtungStreckePicken";
			this.lc_textEditHochrichtungStreckePicken.Size = new System.Drawing.Size(304, 55);
			this.lc_textEditHochrichtungStreckePicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_textEditHochrichtungStreckePicken.Text = "Reale Strecke senkrecht";
			this.lc_textEditHochrichtungStreckePicken.TextSize = new System.Drawing.Size(154, 25);
			// 
			// labelGetrennteSkalierungRealeDistanz
			// 
			this.labelGetrennteSkalierungRealeDistanz.AllowHotTrack = false;
			this.labelGetrennteSkalierungRealeDistanz.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.labelGetrennteSkalierungRealeDistanz.AppearanceItemCaption.Options.UseFont = true;
			this.labelGetrennteSkalierungRealeDistanz.CustomizationFormText = "Reale Distanzen bestimmen";
			this.labelGetrennteSkalierungRealeDistanz.Location = new System.Drawing.Point(0, 0);
			this.labelGetrennteSkalierungRealeDistanz.MaxSize = new System.Drawing.Size(0, 27);
			this.labelGetrennteSkalierungRealeDistanz.MinSize = new System.Drawing.Size(161, 27);
			this.labelGetrennteSkalierungRealeDistanz.Name = "labelGetrennteSkalierungRealeDistanz";
			this.labelGetrennteSkalierungRealeDistanz.Size = new System.Drawing.Size(572, 27);
			this.labelGetrennteSkalierungRealeDistanz.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.labelGetrennteSkalierungRealeDistanz.Text = "Reale Distanzen bestimmen";
			this.labelGetrennteSkalierungRealeDistanz.TextSize = new System.Drawing.Size(154, 17);
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 27);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(572, 1);
			// 
			// lc_butRechtsrichtungStreckePicken
			// 
			this.lc_butRechtsrichtungStreckePicken.Control = this.butRechtsrichtungStreckePicken;
			this.lc_butRechtsrichtungStreckePicken.CustomizationFormText = "Strecke aufnehmen";
			this.lc_butRechtsrichtungStreckePicken.Location = new System.Drawing.Point(395, 28);
			this.lc_butRechtsrichtungStreckePicken.MaxSize = new System.Drawing.Size(0, 55);
			this.lc_butRechtsrichtungStreckePicken.MinSize = new System.Drawing.Size(130, 55);
			this.lc_butRechtsrichtungStreckePicken.Name = "lc_butRechtsrichtungStreckePicken";
			this.lc_butRechtsrichtungStreckePicken.Size = new System.Drawing.Size(177, 55);
			this.lc_butRechtsrichtungStreckePicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_butRechtsrichtungStreckePicken.Text = "Strecke aufnehmen";
			this.lc_butRechtsrichtungStreckePicken.TextSize = new System.Drawing.Size(0, 0);
			this.lc_butRechtsrichtungStreckePicken.TextVisible = false;
			// 
			// lc_butHochrichtungStreckePicken
			// 
			this.lc_butHochrichtungStreckePicken.Control = this.butHochrichtungStreckePicken;
			this.lc_butHochrichtungStreckePicken.CustomizationFormText = "Strecke aufnehmen";
			this.lc_butHochrichtungStreckePicken.Location = new System.Drawing.Point(395, 83);
			this.lc_butHochrichtungStreckePicken.MaxSize = new System.Drawing.Size(0, 55);
			this.lc_butHochrichtungStreckePicken.MinSize = new System.Drawing.Size(130, 55);
			this.lc_butHochrichtungStreckePicken.Name = "lc_butHochrichtungStreckePicken";
			this.lc_butHochrichtungStreckePicken.Size = new System.Drawing.Size(177, 55);
			this.lc_butHochrichtungStreckePicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_butHochrichtungStreckePicken.TextSize = new System.Drawing.Size(0, 0);
			this.lc_butHochrichtungStreckePicken.TextVisible = false;
			// 
			// lc_butGetrennteSkalierungSkalieren
			// 
			this.lc_butGetrennteSkalierungSkalieren.Control = this.butGetrennteSkalierungSkalieren;
			this.lc_butGetrennteSkalierungSkalieren.CustomizationFormText = "lc_butGetrennteSkalierungSkalieren";
			this.lc_butGetrennteSkalierungSkalieren.Location = new System.Drawing.Point(0, 138);
			this.lc_butGetrennteSkalierungSkalieren.Name = "lc_butGetrennteSkalierungSkalieren";
			this.lc_butGetrennteSkalierungSkalieren.Size = new System.Drawing.Size(572, 44);
			this.lc_butGetrennteSkalierungSkalieren.TextSize = new System.Drawing.Size(0, 0);
			this.lc_butGetrennteSkalierungSkalieren.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.textEditPickedRechts;
			this.layoutControlItem1.Enabled = false;
			this.layoutControlItem1.Location = new System.Drawing.Point(304, 28);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 55);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(70, 55);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(91, 55);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.textEditPickedHoch;
			this.layoutControlItem2.Location = new System.Drawing.Point(304, 83);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 55);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(70, 55);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(91, 55);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// lc_butCancel
			// 
			this.lc_butCancel.Control = this.but_Cancel;
			this.lc_butCancel.CustomizationFormText = "lc_butCancel";
			this.lc_butCancel.Location = new System.Drawing.Point(0, 608);
			this.lc_butCancel.MaxSize = new System.Drawing.Size(0, 48);
			this.lc_butCancel.MinSize = new System.Drawing.Size(91, 48);
			this.lc_butCancel.Name = "lc_butCancel";
			this.lc_butCancel.Size = new System.Drawing.Size(616, 49);
			this.lc_butCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_butCancel.TextSize = new System.Drawing.Size(0, 0);
			this.lc_butCancel.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 577);
			this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 31);
			this.emptySpaceItem2.MinSize = new System.Drawing.Size(109, 31);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(616, 31);
			this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroupDrehung
			// 
			this.layoutControlGroupDrehung.CustomizationFormText = "Drehung";
			this.layoutControlGroupDrehung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_DrehungLinks,
            this.lc_butDrehungRechts});
			this.layoutControlGroupDrehung.Location = new System.Drawing.Point(0, 449);
			this.layoutControlGroupDrehung.Name = "layoutControlGroupDrehung";
			this.layoutControlGroupDrehung.Size = new System.Drawing.Size(616, 128);
			this.layoutControlGroupDrehung.Text = "Drehung";
			// 
			// lc_but_DrehungLinks
			// 
			this.lc_but_DrehungLinks.Control = this.but_DrehungLinks;
			this.lc_but_DrehungLinks.CustomizationFormText = "lc_but_DrehungLinks";
			this.lc_but_DrehungLinks.Location = new System.Drawing.Point(0, 0);
			this.lc_but_DrehungLinks.Name = "lc_but_DrehungLinks";
			this.lc_but_DrehungLinks.Size = new System.Drawing.Size(287, 44);
			this.lc_but_DrehungLinks.TextSize = new System.Drawing.Size(0, 0);
			this.lc_but_DrehungLinks.TextVisible = false;
			// 
			// lc_butDrehungRechts
			// 
			this.lc_butDrehungRechts.Control = this.but_DrehungRechts;
			this.lc_butDrehungRechts.CustomizationFormText = "lc_butDrehungRechts";
			this.lc_butDrehungRechts.Location = new System.Drawing.Point(287, 0);
			this.lc_butDrehungRechts.Name = "lc_butDrehungRechts";
			this.lc_butDrehungRechts.Size = new System.Drawing.Size(285, 44);
			this.lc_butDrehungRechts.TextSize = new System.Drawing.Size(0, 0);
			this.lc_butDrehungRechts.TextVisible = false;
			// 
			// xctrlSkalierungGleichfoermigGetrennt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.Name = "xctrlSkalierungGleichfoermigGetrennt";
			this.Size = new System.Drawing.Size(618, 661);
			this.Load += new System.EventHandler(this.xctrlSkalierungGleichfoermigGetrennt_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditPickedHoch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPickedRechts.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistanzHochrichtung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistanzRechtsrichtung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistanzGleichfoermig.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGleichfoermigSkalieren)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditDistanzGleichfoermig)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_but_GleichfoermigSkalieren)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGetrennteSkalierung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditDistanzRechtsrichtung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditHochrichtungStreckePicken)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelGetrennteSkalierungRealeDistanz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butRechtsrichtungStreckePicken)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butHochrichtungStreckePicken)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butGetrennteSkalierungSkalieren)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDrehung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungLinks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_butDrehungRechts)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		
	}

}
