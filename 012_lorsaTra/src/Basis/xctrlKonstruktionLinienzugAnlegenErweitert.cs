/*
 * A single shared panel with two accordion sections: a line and surface style editor above a mode
 * control for building polylines. SetControlVisibility shows or hides the style section and resets
 * the mode control to its general mode. Whenever the panel becomes visible, it registers its mode
 * control as the current construction-type control on BaseModuleLineEditUI. The style getters pass
 * their calls on to the embedded editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using ObreDex;
using MelreRen;
using DevExpress.XtraBars.Navigation;

namespace lorsaTra.Basis
{
    public class xctrlKonstruktionLinienzugAnlegenErweitert : XtraUserControl, IStyleControl
    {
        private static xctrlKonstruktionLinienzugAnlegenErweitert _instance = null;
        /// <summary>
        /// Builds the instance on first read; setting null makes the next read create a new
        /// control.
        /// </summary>
        public static xctrlKonstruktionLinienzugAnlegenErweitert _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlKonstruktionLinienzugAnlegenErweitert();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        private xctrlKonstruktionLinienzugAnlegenErweitert()
        {
            InitializeComponent();

            _instance = this;
        }



        /// <summary>
        /// useStyle hides both the editor and its accordion group; the mode control is reset to
        /// Allgemein on every call.
        /// </summary>
        public void SetControlVisibility(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode = false)
        {
            this.xctrlSurfaceAndLineEnter1.Visible = useStyle;
            this.accordionControlElement1.Visible = useStyle;

            xctrlKonstruktionLinienzugAnlegenModus1.prepareControl(xctrlKonstruktionLinienzugAnlegenModus.mode.Allgemein);
        }

        private void xctrlKonstruktionLinienzugAnlegenErweitert_VisibleChanged(object sender, EventArgs e)
        {
            // In the designer this returns early, so the static field on BaseModuleLineEditUI is
            // left untouched.
            if (DesignMode) return;
            if (this.Visible)
            {
                // Only set when shown; hiding the panel leaves the reference in place.
                BaseModuleLineEditUI.currentConstructionTypeControl = xctrlKonstruktionLinienzugAnlegenModus1;
            }
        }

        public GARVOTORStyleLine GetCurrentLineStyle()
        {
            // The cast throws InvalidCastException if the editor returns another style type.
            return (GARVOTORStyleLine)this.xctrlSurfaceAndLineEnter1.GetOrCreateLineStyle();
        }

        public GARVOTORStyleSurface GetCurrentSurfaceStyle()
        {
            return (GARVOTORStyleSurface)this.xctrlSurfaceAndLineEnter1.GetOrCreateSurfaceStyle();
        }

        public bool GetCurrentLabelingFlag()
        {
            // Always false, whatever the editor's LabelingFlag holds.
            return false;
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
            GARVOTORStyleLine garvotorStyleLine1 = new GARVOTORStyleLine();
            this.layoutControl1 = new LayoutControl();
            this.accordionControl1 = new garvotorAccordionControl();
            this.accordionContentContainer1 = new AccordionContentContainer();
            this.xctrlSurfaceAndLineEnter1 = new xctrlSurfaceAndLineEnter();
            this.accordionContentContainer2 = new AccordionContentContainer();
            this.xctrlKonstruktionLinienzugAnlegenModus1 = new xctrlKonstruktionLinienzugAnlegenModus();
            this.accordionControlElement1 = new AccordionControlElement();
            this.accordionControlElement2 = new AccordionControlElement();
            this.accordionControlElement3 = new AccordionControlElement();
            this.accordionControlElement4 = new AccordionControlElement();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            this.accordionContentContainer2.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.accordionControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(4, 4, 4, 4);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(424, 975);
            this.layoutControl1.TabIndex = 0;
            // 
            // accordionControl1
            // 
            this.accordionControl1.Controls.Add(this.accordionContentContainer1);
            this.accordionControl1.Controls.Add(this.accordionContentContainer2);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Elements.AddRange(new AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlElement3});
            this.accordionControl1.ExpandElementMode = ExpandElementMode.Single;
            this.accordionControl1.Location = new Point(2, 2);
            this.accordionControl1.Margin = new Padding(4, 4, 4, 4);
            this.accordionControl1.ScrollBarMode = ScrollBarMode.Touch;
            this.accordionControl1.Size = new Size(420, 971);
            this.accordionControl1.StyleController = this.layoutControl1;
            this.accordionControl1.TabIndex = 4;
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Appearance.BackColor = SystemColors.Control;
            this.accordionContentContainer1.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer1.Controls.Add(this.xctrlSurfaceAndLineEnter1);
            this.accordionContentContainer1.Margin = new Padding(4, 4, 4, 4);
            this.accordionContentContainer1.Size = new Size(397, 313);
            this.accordionContentContainer1.TabIndex = 1;
            // 
            // xctrlSurfaceAndLineEnter1
            // 
            garvotorStyleLine1.BuzzWordString = "";
            garvotorStyleLine1.Ebene = "";
            garvotorStyleLine1.Kommentar = "";
            garvotorStyleLine1.Linienbreite = 0.01;
            garvotorStyleLine1.LinienCode = "";
            garvotorStyleLine1.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            garvotorStyleLine1.Linienfarbe = Color.Black;
            garvotorStyleLine1.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleLine1.StyleID = 0L;
            this.xctrlSurfaceAndLineEnter1.CurrentLineStyle = garvotorStyleLine1;
            this.xctrlSurfaceAndLineEnter1.CurrentSurfaceStyle = null;
            this.xctrlSurfaceAndLineEnter1.Dock = DockStyle.Fill;
            this.xctrlSurfaceAndLineEnter1.LabelingFlag = false;
            this.xctrlSurfaceAndLineEnter1.Location = new Point(0, 0);
            this.xctrlSurfaceAndLineEnter1.Margin = new Padding(5, 5, 5, 5);
            this.xctrlSurfaceAndLineEnter1.Size = new Size(397, 313);
            this.xctrlSurfaceAndLineEnter1.TabIndex = 0;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Controls.Add(this.xctrlKonstruktionLinienzugAnlegenModus1);
            this.accordionContentContainer2.Margin = new Padding(4, 4, 4, 4);
            this.accordionContentContainer2.Size = new Size(397, 587);
            this.accordionContentContainer2.TabIndex = 2;
            // 
            // xctrlKonstruktionLinienzugAnlegenModus1
            // 
            this.xctrlKonstruktionLinienzugAnlegenModus1.AutoSize = true;
            this.xctrlKonstruktionLinienzugAnlegenModus1.Dock = DockStyle.Fill;
            this.xctrlKonstruktionLinienzugAnlegenModus1.Location = new Point(0, 0);
            this.xctrlKonstruktionLinienzugAnlegenModus1.Margin = new Padding(4, 5, 4, 5);
            this.xctrlKonstruktionLinienzugAnlegenModus1.Size = new Size(397, 587);
            this.xctrlKonstruktionLinienzugAnlegenModus1.TabIndex = 0;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new AccordionControlElement[] {
            this.accordionControlElement2});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.HeaderVisible = false;
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.ContentContainer = this.accordionContentContainer1;
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.HeaderVisible = false;
            this.accordionControlElement2.Style = ElementStyle.Item;
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Elements.AddRange(new AccordionControlElement[] {
            this.accordionControlElement4});
            this.accordionControlElement3.Expanded = true;
            // 
            // accordionControlElement4
            // 
            this.accordionControlElement4.ContentContainer = this.accordionContentContainer2;
            this.accordionControlElement4.Expanded = true;
            this.accordionControlElement4.HeaderVisible = false;
            this.accordionControlElement4.Style = ElementStyle.Item;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(424, 975);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.accordionControl1;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Size = new Size(424, 975);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlKonstruktionLinienzugAnlegenErweitert
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Size = new Size(424, 975);
            this.VisibleChanged += new EventHandler(this.xctrlKonstruktionLinienzugAnlegenErweitert_VisibleChanged);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            this.accordionContentContainer2.ResumeLayout(false);
            this.accordionContentContainer2.PerformLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private garvotorAccordionControl accordionControl1;
        private AccordionContentContainer accordionContentContainer1;
        private xctrlSurfaceAndLineEnter xctrlSurfaceAndLineEnter1;
        private AccordionContentContainer accordionContentContainer2;
        private AccordionControlElement accordionControlElement1;
        private AccordionControlElement accordionControlElement2;
        private AccordionControlElement accordionControlElement3;
        private AccordionControlElement accordionControlElement4;
        private LayoutControlItem layoutControlItem1;
        private xctrlKonstruktionLinienzugAnlegenModus xctrlKonstruktionLinienzugAnlegenModus1;
    }
}
