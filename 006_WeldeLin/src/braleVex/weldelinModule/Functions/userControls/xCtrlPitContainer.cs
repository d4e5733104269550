/*
 * Runs a four-step wizard that draws a trench cross-section sketch and, once the user confirms,
 * writes pipe-zone layer settings to the object returned by WeldeLin.WeldeLin.Get(). A step
 * counter from 0 to 3 decides which of three input panels is visible, the header text, the forward
 * button caption and whether the sketch is drawn in cut or fill mode. Every sketch is built from
 * one PitProfile, using either cutParameter or a fill parameter derived from the pipe-zone
 * assistant's flags. Drawing has no effect until CallOnFormShown has created the graphic module,
 * and events from the child controls are ignored until Load sets fireEvents.
 */
using fennoNor;using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeldeLin;
using WeldeLin.PitProfiles;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using lorlaZa;
using zendaZa;

namespace braleVex.weldelinModule.Functions.userControls
{
    public class xCtrlPitContainer : XtraUserControl, garvotorFormShownInterface
    {
        /// <summary>
        /// Stays null until CallOnFormShown runs, so DrawSketch returns without drawing before the
        /// form is shown.
        /// </summary>
        private graphicDataSourceModule graphicSource;
        /// <summary>
        /// The one profile that CreatePit reshapes and that DrawSketch turns into cut or fill
        /// layers each time it redraws.
        /// </summary>
        private PitProfile pitProfile = new PitProfile(PitType.Vertical, new WidthPair(1.6), 90, 100, 102.5, 0.2);
        /// <summary>
        /// Starting values for fill mode. GetParameter builds its result from
        /// paramFill.CreateCopy(), and the top-line handler changes only PavementThickness here.
        /// </summary>
        private PitFillParameter paramFill = new PitFillParameter()
        {
            SoilExchange = 0, PipeSupportA = 0.1, PipeSupportB = 0.04, PipeSide = 0.4, PipeCover = 0.3,
            PavementThickness = 0.3, PipeInnerDiam = 0.3, PipeWidth = 0.4, PipeHeight = 0.4,
            PipeWallThicknessBottom = 0.05
        };

        /// <summary>
        /// Used as it stands in cut mode, with no copy made; the top-line handler changes its
        /// PavementThickness.
        /// </summary>
        private PitCutParameter cutParameter = new PitCutParameter()
        {
            PavementThickness = 0.3, SoilExchange = 0
        };

        /// <summary>
        /// Current wizard step, kept between MIN_STEP and MAX_STEP by StepForewards and
        /// StepBackwards.
        /// </summary>
        private int step;
        private const int MIN_STEP = 0;
        private const int MID_STEP1 = 1;
        private const int MID_STEP2 = 2;
        private const int MAX_STEP = 3;

        /// <summary>
        /// Set only from step inside SetByStep, and it decides which parameter set DrawSketch and
        /// the top-line handler use.
        /// </summary>
        private FillMode fillMode;
        /// <summary>
        /// Stays false until Load, so selection events raised while the controls are being built do
        /// not trigger a redraw.
        /// </summary>
        private bool fireEvents;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private xCtrlPipeZoneAssistant xCtrlPipeZoneAssistant1;
        private LayoutControlItem layoutCtrlLayer;
        private graphicControl2D graphicControl2D1;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton butForwards;
        private SimpleButton butBack;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private xCtrlProjectType xCtrlProjectType1;
        private LayoutControlItem layoutCtrlProject;
        private xCtrlTopLine xCtrlTopLine1;
        private LayoutControlItem layoutCtrlTopLine;
        private LabelControl labelHeader;
        private LayoutControlItem layoutControlItem1;

        public xCtrlPitContainer()
        {
            InitializeComponent();
            // Gives the assistant a reference back to this container.
            xCtrlPipeZoneAssistant1.ParentCtrl = this;
            xCtrlProjectType1.SeletetedTypeChanged += xCtrlProject_SeletetedTypeChanged;
            xCtrlTopLine1.SeletetedLineChanged += xCtrlTopLine_SeletetedLineChanged;
            // Runs before Load, so the top-line control gets the default value of fillMode, not a
            // value chosen from the step.
            xCtrlTopLine1.SetMode(fillMode);
        }


        private graphicDataSourceModule GraphicSource
        {
            get
            {
                return graphicSource;
            }
        }

        /// <summary>
        /// The graphic module has to exist before DrawSketch can draw. DoEvents handles pending
        /// window messages so the control is ready before the first sketch.
        /// </summary>
        public void CallOnFormShown()
        {
            graphicSource = graphicControl2D1.InitLocalGraphicModule();
            Application.DoEvents();
            DrawSketch();
        }

        
        
        /// <summary>
        /// Returning false at the last step is how butForwards_Click knows to ask for confirmation
        /// and save.
        /// </summary>
        private bool StepForewards()
        {
            if (step == MAX_STEP)
            {
                return false;
            }

            step++;
            SetByStep();
            return true;
        }

        private void StepBackwards()
        {
            if (step == MIN_STEP)
            {
                return;
            }

            step--;
            SetByStep();
        }

        /// <summary>
        /// Steps 0 and 1 give Cut and steps 2 and 3 give Fill. For example, moving from step 1 to
        /// step 2 switches to Fill, keeps the top-line panel visible and redraws the sketch in fill
        /// mode.
        /// </summary>
        private void SetByStep()
        {
            if (step > MID_STEP1)//Wechsel in Füllung
            {
                fillMode = FillMode.Fill;
            }
            else//Wechsel zu Graben
            {
                fillMode = FillMode.Cut;
            }

            switch (step)
            {
                case MIN_STEP:
                    labelHeader.Text = $"FBS Schreiben: Schritt 1 - Wahl des Grabentyps und FBS Profils";
                    layoutCtrlProject.Visibility = LayoutVisibility.Always;
                    layoutCtrlTopLine.Visibility = LayoutVisibility.Never;
                    layoutCtrlLayer.Visibility = LayoutVisibility.Never;
                    break;
                case MID_STEP1:
                case MID_STEP2:
                    labelHeader.Text = $"FBS Schreiben: Schritt 2/3 - {fillMode.GetDescription()} - Schichten angeben";
                    layoutCtrlProject.Visibility = LayoutVisibility.Never;
                    layoutCtrlTopLine.Visibility = LayoutVisibility.Always;
                    layoutCtrlLayer.Visibility = LayoutVisibility.Never;
                    break;
                case MAX_STEP:
                    labelHeader.Text = $"FBS Schreiben: Schritt 4 - Info pro Schicht einfügen";
                    layoutCtrlProject.Visibility = LayoutVisibility.Never;
                    layoutCtrlTopLine.Visibility = LayoutVisibility.Never;
                    layoutCtrlLayer.Visibility = LayoutVisibility.Always;
                    break;
            }

            // The sketch is redrawn only on the two layer steps, where the cut/fill mode can
            // change. Steps 0 and 3 keep whatever is already drawn.
            if (step == MID_STEP1 || step == MID_STEP2)
            {
                DrawSketch();
            }

            

            if (step == MAX_STEP)
            {
                butForwards.Text = "Übernehmen";
            }
            else
            {
                butForwards.Text = "weiter";
            }
        }


        /// <summary>
        /// Only reshapes the profile. The sketch changes only when DrawSketch is next called.
        /// </summary>
        public void CreatePit(PitType pitType)
        {
            pitProfile.CreatePitProfile(pitType, 60d);
        }

        /// <summary>
        /// Clears the drawing, builds the layers for the current mode, adds the soil surface for
        /// the chosen project type, then redraws and zooms to the profile's extents.
        /// </summary>
        public void DrawSketch()
        {
            if (GraphicSource == null)
            {
                return;
            }
            
            GraphicSource.GL.Clear();
            
            if (fillMode == FillMode.Fill)
            {
                pitProfile.CreateFillLayer(GetParameter());
                pitProfile.DrawFill(graphicSource.GL);
            }
            else
            {
                pitProfile.CreateCutLayer(cutParameter);
                pitProfile.DrawCut(graphicSource.GL);
            }

            pitProfile.DrawSoilSurface(graphicSource.GL, xCtrlProjectType1.ProjectTyp);
            GraphicSource.RedrawAll();
            graphicSource.ZoomToExtents(pitProfile.GetZoomWindow());
        }

        private void xCtrlProject_SeletetedTypeChanged(object sender, EventArgs e)
        {
            if (!fireEvents)
            {
                return;
            }

            DrawSketch();
        }

        /// <summary>
        /// A Terrain limit sets pavement thickness to 0, and any other limit sets it to 0.3. Only
        /// the parameter set for the current mode changes, so the other mode keeps its earlier
        /// value.
        /// </summary>
        private void xCtrlTopLine_SeletetedLineChanged(object sender, EventArgs e)
        {
            if (!fireEvents)
                return;

            if (xCtrlTopLine1.Limit == TopLineType.Terrain)
            {
                if (fillMode == FillMode.Fill)
                {
                    paramFill.PavementThickness = 0;
                }
                else
                {
                    cutParameter.PavementThickness = 0;
                }
            }
            else
            {
                if (fillMode == FillMode.Fill)
                {
                    paramFill.PavementThickness = 0.3;
                }
                else
                {
                    cutParameter.PavementThickness = 0.3;
                }
            }

            DrawSketch();
        }

        /// <summary>
        /// Every branch starts from paramFill.CreateCopy() and then merges layers the user did not
        /// ask to keep separate. For example, with SeparatePit and SeparateZone set,
        /// SeparateSupport set and SeparateCover not set, the result is the copy after MergeCover.
        /// Without SeparatePit, everything is merged with MergeAll.
        /// </summary>
        private PitFillParameter GetParameter()
        {
            PitFillParameter pitFillParameter = null;

            if(xCtrlPipeZoneAssistant1.SeparatePit)
            {
                if (xCtrlPipeZoneAssistant1.SeparateZone)
                {
                    if (xCtrlPipeZoneAssistant1.SeparateSupport && xCtrlPipeZoneAssistant1.SeparateCover)
                    {
                        pitFillParameter = paramFill.CreateCopy();
                    }
                    else if (xCtrlPipeZoneAssistant1.SeparateSupport && !xCtrlPipeZoneAssistant1.SeparateCover)
                    {
                        pitFillParameter = paramFill.CreateCopy();
                        pitFillParameter.MergeCover();
                    }
                    else if (!xCtrlPipeZoneAssistant1.SeparateSupport && xCtrlPipeZoneAssistant1.SeparateCover)
                    {
                        pitFillParameter = paramFill.CreateCopy();
                        pitFillParameter.MergeSupport();
                    }
                    else
                    {
                        pitFillParameter = paramFill.CreateCopy();
                        pitFillParameter.MergeCoverSupport();
                    }
                }
                else
                {
                    pitFillParameter = paramFill.CreateCopy();
                    pitFillParameter.MergeZone();
                }
            }
            else
            {
                pitFillParameter = paramFill.CreateCopy();
                pitFillParameter.MergeAll();
            }

            return pitFillParameter;
        }

        /// <summary>
        /// At steps below MAX_STEP this only advances the wizard. At MAX_STEP it shows a
        /// confirmation and saves only if the result is Yes.
        /// </summary>
        private void butForwards_Click(object sender, EventArgs e)
        {
            if (!StepForewards())
            {
                if (garvotorMessageBox.ShowMessage("Achtung, die Schichtinfo wird in die Projektdatensätze der Kanalberechnungen geschrieben.\r\nMit OK akzeptieren.",null) == DialogResult.Yes)
                {
                    SaveSettings();
                    ParentForm.Close();
                }
            }
        }

        /// <summary>
        /// A separate zone is stored as coverType.geometrie, otherwise as coverType.pool. Degree
        /// values are saved only when the support is kept separate.
        /// </summary>
        private void SaveSettings()
        {
            WeldeLin.WeldeLin.Get().isSeparateSupport = xCtrlPipeZoneAssistant1.SeparateSupport;
            WeldeLin.WeldeLin.Get().isSeparateCover = xCtrlPipeZoneAssistant1.SeparateCover;
            if(!xCtrlPipeZoneAssistant1.SeparateZone)
            {
                WeldeLin.WeldeLin.Get().ummantelungsTyp = WeldeLin.WeldeLin.coverType.pool;
            }
            else
            {
                WeldeLin.WeldeLin.Get().ummantelungsTyp = WeldeLin.WeldeLin.coverType.geometrie;
            }

            WeldeLin.WeldeLin.Get().optDickeUeberScheitel = xCtrlPipeZoneAssistant1.CoverThickness;

            if(xCtrlPipeZoneAssistant1.SeparateSupport)
            {
                xCtrlPipeZoneAssistant1.SaveDegreeVal();
            }

            ParentForm.Close();
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            StepBackwards();
        }

        /// <summary>
        /// Events are enabled first, and then the panels and header are set up for the starting
        /// step.
        /// </summary>
        private void xCtrlPitContainer_Load(object sender, EventArgs e)
        {
            fireEvents = true;
            SetByStep();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the header is on top, then the project-type, top-line and pipe-zone
        /// panels, then the sketch, with the back and forward buttons in the bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            labelHeader = new LabelControl();
            butForwards = new SimpleButton();
            butBack = new SimpleButton();
            graphicControl2D1 = new graphicControl2D();
            Root = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            xCtrlTopLine1 = new xCtrlTopLine();
            xCtrlProjectType1 = new xCtrlProjectType();
            xCtrlPipeZoneAssistant1 = new xCtrlPipeZoneAssistant();
            layoutCtrlLayer = new LayoutControlItem();
            layoutCtrlProject = new LayoutControlItem();
            layoutCtrlTopLine = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutCtrlLayer).BeginInit();
            ((ISupportInitialize)layoutCtrlProject).BeginInit();
            ((ISupportInitialize)layoutCtrlTopLine).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelHeader);
            layoutControl1.Controls.Add(xCtrlTopLine1);
            layoutControl1.Controls.Add(xCtrlProjectType1);
            layoutControl1.Controls.Add(butForwards);
            layoutControl1.Controls.Add(butBack);
            layoutControl1.Controls.Add(graphicControl2D1);
            layoutControl1.Controls.Add(xCtrlPipeZoneAssistant1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(497, 634);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelHeader
            // 
            labelHeader.Appearance.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelHeader.Appearance.Options.UseFont = true;
            labelHeader.Location = new Point(12, 12);
            labelHeader.Name = "labelHeader";
            labelHeader.Size = new Size(85, 16);
            labelHeader.StyleController = layoutControl1;
            labelHeader.TabIndex = 10;
            labelHeader.Text = "labelHeader";
            // 
            // butForwards
            // 
            butForwards.Location = new Point(250, 600);
            butForwards.Name = "butForwards";
            butForwards.Size = new Size(235, 22);
            butForwards.StyleController = layoutControl1;
            butForwards.TabIndex = 7;
            butForwards.Text = "weiter";
            butForwards.Click += butForwards_Click;
            // 
            // butBack
            // 
            butBack.Location = new Point(12, 600);
            butBack.Name = "butBack";
            butBack.Size = new Size(234, 22);
            butBack.StyleController = layoutControl1;
            butBack.TabIndex = 6;
            butBack.Text = "zurück";
            butBack.Click += butBack_Click;
            // 
            // graphicControl2D1
            // 
            graphicControl2D1.Location = new Point(12, 384);
            graphicControl2D1.Name = "graphicControl2D1";
            graphicControl2D1.Size = new Size(473, 212);
            graphicControl2D1.TabIndex = 5;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutCtrlLayer, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutCtrlProject, layoutCtrlTopLine, layoutControlItem1 });
            Root.Name = "Root";
            Root.Size = new Size(497, 634);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = graphicControl2D1;
            layoutControlItem2.Location = new Point(0, 372);
            layoutControlItem2.MinSize = new Size(104, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(477, 216);
            layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = butBack;
            layoutControlItem3.Location = new Point(0, 588);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(238, 26);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = butForwards;
            layoutControlItem4.Location = new Point(238, 588);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(239, 26);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = labelHeader;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(477, 20);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // xCtrlTopLine1
            // 
            xCtrlTopLine1.Location = new Point(12, 129);
            xCtrlTopLine1.Name = "xCtrlTopLine1";
            xCtrlTopLine1.Size = new Size(473, 97);
            xCtrlTopLine1.TabIndex = 9;
            xCtrlTopLine1.Visible = false;
            // 
            // xCtrlProjectType1
            // 
            xCtrlProjectType1.Location = new Point(12, 32);
            xCtrlProjectType1.Name = "xCtrlProjectType1";
            xCtrlProjectType1.Size = new Size(473, 93);
            xCtrlProjectType1.TabIndex = 8;
            // 
            // xCtrlPipeZoneAssistant1
            // 
            xCtrlPipeZoneAssistant1.Location = new Point(12, 230);
            xCtrlPipeZoneAssistant1.Name = "xCtrlPipeZoneAssistant1";
            xCtrlPipeZoneAssistant1.ParentCtrl = null;
            xCtrlPipeZoneAssistant1.Size = new Size(473, 150);
            xCtrlPipeZoneAssistant1.TabIndex = 4;
            xCtrlPipeZoneAssistant1.Visible = false;
            // 
            // layoutCtrlLayer
            // 
            layoutCtrlLayer.Control = xCtrlPipeZoneAssistant1;
            layoutCtrlLayer.Location = new Point(0, 218);
            layoutCtrlLayer.Name = "layoutCtrlLayer";
            layoutCtrlLayer.Size = new Size(477, 154);
            layoutCtrlLayer.TextSize = new Size(0, 0);
            layoutCtrlLayer.TextVisible = false;
            // 
            // layoutCtrlProject
            // 
            layoutCtrlProject.Control = xCtrlProjectType1;
            layoutCtrlProject.Location = new Point(0, 20);
            layoutCtrlProject.Name = "layoutCtrlProject";
            layoutCtrlProject.Size = new Size(477, 97);
            layoutCtrlProject.TextSize = new Size(0, 0);
            layoutCtrlProject.TextVisible = false;
            // 
            // layoutCtrlTopLine
            // 
            layoutCtrlTopLine.Control = xCtrlTopLine1;
            layoutCtrlTopLine.Location = new Point(0, 117);
            layoutCtrlTopLine.Name = "layoutCtrlTopLine";
            layoutCtrlTopLine.Size = new Size(477, 101);
            layoutCtrlTopLine.TextSize = new Size(0, 0);
            layoutCtrlTopLine.TextVisible = false;
            // 
            // xCtrlPitContainer
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xCtrlPitContainer";
            Size = new Size(497, 634);
            Load += xCtrlPitContainer_Load;
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            layoutControl1.PerformLayout();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutCtrlLayer).EndInit();
            ((ISupportInitialize)layoutCtrlProject).EndInit();
            ((ISupportInitialize)layoutCtrlTopLine).EndInit();
            ResumeLayout(false);
        }
    }
}
