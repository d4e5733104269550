/*
 * Lets the user dig a trench along a chosen line through a stored soil volume and watch it happen
 * step by step. The user picks a soil volume in the combo box, picks a line, enters width and
 * depth, and presses Start. SetLineOnVolume sets the line's heights from the soil's bottom
 * surface. CreateCutVolume then builds a closed prism, earthWork, along the line. It walks the
 * line in 2.5 steps: at each step it cuts a piece of the prism, cuts the soil with that piece, and
 * draws the rest of the soil. The last result is saved to VolumeObjectStorage. The fields
 * soilVolume, workingLine, widthHalf, thickness and earthWork carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using valtenia.VectorGeometry;
using System.Threading;
using zalroRia;
using bridaVik.DataStructures;
using torvaRel;
using GeometrieManager;
using ixderen.LineDataFunctions;
using zendaZa;
using fennoNor;
using static AchsManager.Data;
using AchsManager;
using lorlaZa;
using solvino.zalroRia.TriangleCutOperation;
using static zendaZa.TriangleCutOperation.TC_stampOutCreation;
using static solvino.zalroRia.TriangleCutOperation.TriangleCut;

namespace lorsaTra
{
   public class xCtrlDemoExcavator : DevExpress.XtraEditors.XtraUserControl
    {
      public graphicDataSource graphicConnection = new graphicDataSource();

      /// <summary>
      /// Set by butSelectLine_Click from the result of CreateCopy. SetLineOnVolume changes its
      /// vertex heights and its 3D length.
      /// </summary>
      private CommonDataNamedLine workingLine = null;
      /// <summary>
      /// The soil chosen in the combo box. It is the volume being cut, and its material is used for
      /// all drawing. While it is null, Start and drawing do nothing.
      /// </summary>
      private VolumeObject3D soilVolume = null;
      private VolumeObject3D earthWork = null;

      /// <summary>
      /// Half of the entered width, used as the offset on each side of the axis.
      /// </summary>
      private double widthHalf = 0;
      private double thickness = 0;

      public graphicDataSourceModule _GI = null;

      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private lorlaZa.graphicControl3D graphicControl3D1;
      private DevExpress.XtraEditors.SimpleButton butStart;
      private DevExpress.XtraEditors.TextEdit textEditDepth;
      private DevExpress.XtraEditors.TextEdit textEditWidth;
      private DevExpress.XtraEditors.SimpleButton butSelectLine;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxVolume;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
      private DevExpress.XtraEditors.TextEdit textEditVol;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

      // -----------------------
      public xCtrlDemoExcavator()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Parse results are ignored, so a text that fails to parse leaves whatever value TryParse
      /// wrote. The combo box is refilled afterwards so that the newly saved result can be picked.
      /// </summary>
      private void butStart_Click(object sender, EventArgs e)
      {
         bool x1 = garvotorFormat.TryParse(textEditWidth.Text, out widthHalf);
         // For example, a width of 6 gives widthHalf 3.
         widthHalf /= 2;
         bool x2 = garvotorFormat.TryParse(textEditDepth.Text, out thickness);
         StartDemo();

         RefreshCombo();
      }

      #region graphic
      /// <summary>
      /// Adds the 3D control's view to both graphicConnection and the module's MainDataSource. This
      /// must run before DrawSingleSituation, which uses _GI.GL.
      /// </summary>
      public void SetGraphic()
      {
         this.graphicConnection.AddDataView(this.graphicControl3D1.GetDataView(), true, false);
         this._GI = this.graphicConnection.AddStandardModule();
         this._GI.MainDataSource.AddDataView(this.graphicControl3D1.GetDataView(), true, false);
      }
      #endregion

      #region demo
      /// <summary>
      /// The cut is built only when soil and line are set and the heights were applied; the result
      /// of CreateCutVolume is not used.
      /// </summary>
      private void StartDemo()
      {
         bool valueok = SetLineOnVolume();
         if (!valueok)
         {
            return;
         }

         bool x3 = CreateCutVolume();
      }

      private bool CreateCutVolume()
      {
         List<TriangulationPoint> leftUpperEdge = new List<TriangulationPoint>();
         List<TriangulationPoint> rightUpperEdge = new List<TriangulationPoint>();
         List<TriangulationPoint> leftLowerEdge = new List<TriangulationPoint>();
         List<TriangulationPoint> rightLowerEdge = new List<TriangulationPoint>();

         // The axis built from the line supplies cross lines and heights per station through
         // axisGradients[0].
         AxisObject workingAxis = Fachkonzept._Instance.CreateAxisBy3DLine(this.workingLine, "", "", 0, "", "");

         double station = 0;
         GeoLine line = new GeoLine();
         GeoPoint tmpSP = new GeoPoint();
         double refHeight = 0;
         // Cross sections are taken every 5.1 from station 0 while the station is within the 2D
         // length. For a length of 12 that gives stations 0, 5.1 and 10.2, so the prism ends short
         // of the line's end.
         while (station <= this.workingLine.CalculateLength2D())
         {
            workingAxis.InternalAxis.CreateLineAtStation(station, this.widthHalf, this.widthHalf, ref line, ref tmpSP);

            workingAxis.axisGradients[0].getHeightAtStation(station, out refHeight);

            // The top edges lie 1 above the reference height, and the bottom edges lie thickness
            // below it.
            leftUpperEdge.Add(new TriangulationPoint(line.SP.X, line.SP.Y, refHeight + 1));
            rightUpperEdge.Add(new TriangulationPoint(line.EP.X, line.EP.Y, refHeight + 1));
            // Shortens the cross line at both ends by thickness, so the floor is narrower than the
            // top. With widthHalf 3 and depth 1, the top is 6 wide and the floor 4.
            line.ChangeLength(this.thickness * -1, this.thickness * -1);
            leftLowerEdge.Add(new TriangulationPoint(line.SP.X, line.SP.Y, refHeight - this.thickness));
            rightLowerEdge.Add(new TriangulationPoint(line.EP.X, line.EP.Y, refHeight - this.thickness));

            station += 5.1;
         }

         // The prism is assembled from a start cap, the side faces and an end cap. The caps use
         // reversed vertex orders so that they face opposite ways. Station 0 always adds one
         // section, so index 0 exists.
         this.earthWork = new VolumeObject3D();
         // Ende:
         this.earthWork._Container.ApplyData(GetArea(leftUpperEdge[0], leftLowerEdge[0], rightLowerEdge[0], rightUpperEdge[0]), null);
         // Flaechen:
         this.earthWork._Container.ApplyData(GetSideAreas(leftUpperEdge, rightUpperEdge, leftLowerEdge, rightLowerEdge), null);
         // Ende
         this.earthWork._Container.ApplyData(GetArea(rightUpperEdge.Last(), rightLowerEdge.Last(), leftLowerEdge.Last(), leftUpperEdge.Last()), null);

         station = 2.5;
         GeoObjectPolyline cutLine;
         VolumeObject3D tmpPit = null;
         VolumeObject3D tmpSoilResult = null;
         while (station <= this.workingLine.CalculateLength2D())
         {
            bool lineCreated = workingAxis.InternalAxis.CreateLineAtStation(station, 20, 20, ref line, ref tmpSP);
            // Stations where no cross line can be made are skipped without cutting or drawing.
            if (!lineCreated) { station += 2.5; continue; }

            workingAxis.axisGradients[0].getHeightAtStation(station, out refHeight);
            double minZ = (refHeight - this.thickness) - 2;
            double maxZ = (refHeight + 2);

            cutLine = new GeoObjectPolyline(line.EP, line.SP);

            tmpPit = CutAtLine(cutLine, minZ, maxZ);

            if (tmpPit != null)
            {
               // The volume of the piece cut at this step is shown in the read-only field.
               var value2 = tmpPit.CalculateAndSetVolume(true);
               this.textEditVol.Text = garvotorFormat.format(tmpPit._Volumen, 2);
            }

            //------------------
            //      cut
            VolumeObject3D intersect = CutSoitAtEarthWork(tmpPit);
            // Only a non-null cut replaces the stored result, so a failed step keeps the previous
            // one. Each step cuts fresh copies of earthWork and soilVolume, so one step's result
            // does not feed the next.
            if (intersect != null)
            {
               tmpSoilResult = intersect;
            }

            DrawSingleSituation(intersect);

            station += 2.5;
            // Pauses on the calling thread so that each drawn step stays visible; DoEvents in
            // DrawSingleSituation lets it paint first.
            Thread.Sleep(180);
         }

         //------------------
         //   save result
         SaveResult(tmpSoilResult);

         return true;
      }

      /// <summary>
      /// Wraps the soil that is left as a visible storage item that is also drawn in 2D. Adding it
      /// to the default storage makes it appear in RefreshCombo.
      /// </summary>
      private void SaveResult(VolumeObject3D tmpSoil)
      {
         VolumeObject3DStorageItem newItem = new VolumeObject3DStorageItem(tmpSoil, false)
         {
            IsVisible = true,
            Draw2D = true,
            Name = "Result - on the fly"
         };

         VolumeObjectStorage.Default.AddVolumeObjectStorageItem(newItem);
      }

      /// <summary>
      /// Clears the graphics, draws the given volume with the soil's material, and processes
      /// pending UI messages so the redraw shows during the loop. Nothing is drawn without a soil
      /// volume or with a null input.
      /// </summary>
      private void DrawSingleSituation(VolumeObject3D tmpSoil)
      {
         if (this.soilVolume == null)
         {
            return;
         }

         if (tmpSoil != null)
         {
            this._GI.GL.Clear();
            var dd = tmpSoil._Container.drawObjectOnly3D(this._GI.GL, this.soilVolume, this.soilVolume._Material);
            this._GI.RedrawAll();
            Application.DoEvents();
         }
      }

      /// <summary>
      /// Joins each pair of consecutive sections with four quads: top, right, bottom and left. The
      /// left quad starts at the later section to keep the same turning order. n sections give
      /// 4·(n−1) quads, so 3 sections give 16 triangles. One section gives none.
      /// </summary>
      private List<Triangle> GetSideAreas(List<TriangulationPoint> leftUpperEdge, List<TriangulationPoint> rightUpperEdge, List<TriangulationPoint> leftLowerEdge, List<TriangulationPoint> rightLowerEdge)
      {
         List<Triangle> result = new List<Triangle>();

         for (int i = 1; i < leftUpperEdge.Count; i++)
         {
            // Seite oben
            result.AddRange(GetArea(leftUpperEdge[i - 1], rightUpperEdge[i - 1], rightUpperEdge[i], leftUpperEdge[i]));
            // Seite rechts
            result.AddRange(GetArea(rightUpperEdge[i - 1], rightLowerEdge[i - 1], rightLowerEdge[i], rightUpperEdge[i]));
            // Seite unten
            result.AddRange(GetArea(rightLowerEdge[i - 1], leftLowerEdge[i - 1], leftLowerEdge[i], rightLowerEdge[i]));
            // Seite links
            result.AddRange(GetArea(leftUpperEdge[i], leftLowerEdge[i], leftLowerEdge[i - 1], leftUpperEdge[i - 1]));
         }

         return result;
      }

      /// <summary>
      /// Splits the quad p1–p4 into two triangles along the diagonal p1–p3, with both triangles
      /// keeping the quad's vertex order.
      /// </summary>
      private List<Triangle> GetArea(TriangulationPoint p1, TriangulationPoint p2, TriangulationPoint p3, TriangulationPoint p4)
      {
         List<Triangle> result = new List<Triangle>() {
            new Triangle(p1, p2, p3) ,
            new Triangle(p3, p4, p1)
         };
         return result;
      }

      /// <summary>
      /// Cuts a shell spanning minZ to maxZ along cutLine against a new container filled from
      /// earthWork, leaving earthWork's own container untouched. It returns the intersection part,
      /// or null if the cut fails.
      /// </summary>
      private VolumeObject3D CutAtLine(GeoObjectPolyline cutLine, double minZ, double maxZ)
      {
         VolumeObject3D result = null;

         //      Möglichkeiten - TriangleCutOptions:
         TriangleCutOptions cutSettins = new TriangleCutOptions()
         {
            SaveIntersection = true, ShowGraphicDebug = false
         };
         VolumeObject3D tmpPit = GetPseudoVolumeShell(minZ, maxZ, 1, cutLine);

         TriangulationContainer earthWorkClone = new TriangulationContainer();
         earthWorkClone.CopyData(this.earthWork._Container);
         if (TryCreateCut(tmpPit._Container, earthWorkClone, cutSettins, String.Format("Cutting-Preview in {0}", this), out TriangleCutResult cutResult))
         {
            result = cutResult.VolumeObjectIntersect;
         }

         return result;
      }

      /// <summary>
      /// Cuts a new container filled from the soil with the piece from CutAtLine. Only the second
      /// rest is saved and returned, and the intersection is discarded. A null piece gives null.
      /// </summary>
      private VolumeObject3D CutSoitAtEarthWork(VolumeObject3D tmpEarthWork)
      {
         if (tmpEarthWork == null)
         {
            return null;
         }

         //    Möglichkeiten - TriangleCutOptions
         TriangleCutOptions cutSettins = new TriangleCutOptions()
         {
            SaveIntersection = false,
            SaveRest2 = true,
            ShowGraphicDebug = false
         };


         VolumeObject3D result = null;

         TriangulationContainer soilClone = new TriangulationContainer();
         soilClone.CopyData(this.soilVolume._Container);
         if (TryCreateCut(tmpEarthWork._Container, soilClone, cutSettins, String.Format("Cutting-Preview in {0}", this), out TriangleCutResult cutResult))
         {
            result = cutResult.VolumeObjectRest2;
         }

         return result;
      }
      #endregion

      /// <summary>
      /// Requires both a soil volume and a line. The soil's bottom surface becomes the horizon for
      /// the line's heights. If setting heights fails, the message is shown and the line's length
      /// is not changed.
      /// </summary>
      private bool SetLineOnVolume()
      {
         if (this.soilVolume == null)
         {
            return false;
         }
         if (this.workingLine == null)
         {
            return false;
         }

         //-------------------
         //      Gradienten - Link zum Referenzrelief setzen
         dgmHorizon horizontLink = new dgmHorizon();
         TriangleGroup tmpStandard = ((TriangulationContainer)horizontLink.InternalTriangulation).GetStandardSolidgroup();
         TriangleGroup bottomSoilSurface = this.soilVolume.getBottomOrTopSurface(false);
         tmpStandard.AddTriangles(bottomSoilSurface.Triangles);
         ((TriangulationContainer)horizontLink.InternalTriangulation).REALLYSetCalculationData();

         // The shared line-height module works on its current line, so the line is set before the
         // heights are applied.
         BaseModuleLineEditHeight._Instance.SetCurrentLine(this.workingLine);
         bool valueOK = BaseModuleLineEditHeight._Instance.SetVertexHeightByHorizon(horizontLink, true, out string message);
         if (!valueOK)
         {
            DialogResult valueOKShowMessage = garvotorMessageBox.ShowMessage(message, "Hinweis", null);
            return valueOK;
         }

         this.workingLine.IFChangeLength3D(7, 0);

         return valueOK;
      }


      /// <summary>
      /// SetGraphic must come first, because selecting index 0 raises SelectedIndexChanged, which
      /// draws through _GI.
      /// </summary>
      private void xCtrlDemoExcavator_Load(object sender, EventArgs e)
      {
         SetGraphic();

         RefreshCombo();

         if (this.comboBoxVolume.Properties.Items.Count > 0)
         {
            this.comboBoxVolume.SelectedIndex = 0;
         }
      }
      /// <summary>
      /// Rebuilds the list from every item in the default storage, each added as the storage item
      /// itself.
      /// </summary>
      private void RefreshCombo()
      {
         this.comboBoxVolume.Properties.Items.Clear();

         List<VolumeObject3DStorageItem> allBlocks = VolumeObjectStorage.Default.FetchItemsOfAllTypes().ToList();

         foreach (VolumeObject3DStorageItem item in allBlocks)
         {
            var dd = this.comboBoxVolume.Properties.Items.Add(item);
         }
      }

      /// <summary>
      /// The selected storage item's volume becomes the soil to cut and is drawn at once.
      /// </summary>
      private void comboBoxVolume_SelectedIndexChanged(object sender, EventArgs e)
      {
         this.soilVolume = ((VolumeObject3DStorageItem)this.comboBoxVolume.SelectedItem).VolumeObject3D;
         DrawSingleSituation(this.soilVolume);
      }

      private void butSelectLine_Click(object sender, EventArgs e)
      {
         this.workingLine = baseModuleLineEdit._Instance.SelectLine("Axis (= Trassierung)").CreateCopy();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Lays out the combo box, the line button and the Depth and Width editors in row one. Start
      /// and the read-only volume field are in row two, with the 3D view below. Depth and width are
      /// numeric double editors that start at "0".
      /// </summary>
      private void InitializeComponent()
      {
         this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
         this.graphicControl3D1 = new lorlaZa.graphicControl3D();
         this.butStart = new DevExpress.XtraEditors.SimpleButton();
         this.textEditDepth = new DevExpress.XtraEditors.TextEdit();
         this.textEditWidth = new DevExpress.XtraEditors.TextEdit();
         this.butSelectLine = new DevExpress.XtraEditors.SimpleButton();
         this.comboBoxVolume = new DevExpress.XtraEditors.ComboBoxEdit();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
         this.textEditVol = new DevExpress.XtraEditors.TextEdit();
         this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
         this.layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.textEditDepth.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxVolume.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditVol.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl1
         // 
         this.layoutControl1.Controls.Add(this.textEditVol);
         this.layoutControl1.Controls.Add(this.graphicControl3D1);
         this.layoutControl1.Controls.Add(this.butStart);
         this.layoutControl1.Controls.Add(this.textEditDepth);
         this.layoutControl1.Controls.Add(this.textEditWidth);
         this.layoutControl1.Controls.Add(this.butSelectLine);
         this.layoutControl1.Controls.Add(this.comboBoxVolume);
         this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl1.Location = new System.Drawing.Point(0, 0);
         this.layoutControl1.Name = "layoutControl1";
         this.layoutControl1.Root = this.Root;
         this.layoutControl1.Size = new System.Drawing.Size(960, 603);
         this.layoutControl1.TabIndex = 0;
         this.layoutControl1.Text = "layoutControl1";
         // 
         // graphicControl3D1
         // 
         this.graphicControl3D1.Location = new System.Drawing.Point(12, 64);
         this.graphicControl3D1.Name = "graphicControl3D1";
         this.graphicControl3D1.Size = new System.Drawing.Size(936, 527);
         this.graphicControl3D1.TabIndex = 9;
         // 
         // butStart
         // 
         this.butStart.Location = new System.Drawing.Point(12, 38);
         this.butStart.Name = "butStart";
         this.butStart.Size = new System.Drawing.Size(490, 22);
         this.butStart.StyleController = this.layoutControl1;
         this.butStart.TabIndex = 8;
         this.butStart.Text = "Start";
         this.butStart.Click += new System.EventHandler(this.butStart_Click);
         // 
         // textEditDepth
         // 
         this.textEditDepth.EditValue = "0";
         this.textEditDepth.Location = new System.Drawing.Point(618, 12);
         this.textEditDepth.Name = "textEditDepth";
         this.textEditDepth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
         this.textEditDepth.Properties.MaskSettings.Set("mask", "f");
         this.textEditDepth.Properties.MaskSettings.Set("valueType", typeof(double));
         this.textEditDepth.Size = new System.Drawing.Size(95, 20);
         this.textEditDepth.StyleController = this.layoutControl1;
         this.textEditDepth.TabIndex = 7;
         // 
         // textEditWidth
         // 
         this.textEditWidth.EditValue = "0";
         this.textEditWidth.Location = new System.Drawing.Point(829, 12);
         this.textEditWidth.Name = "textEditWidth";
         this.textEditWidth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
         this.textEditWidth.Properties.MaskSettings.Set("mask", "f");
         this.textEditWidth.Properties.MaskSettings.Set("valueType", typeof(double));
         this.textEditWidth.Size = new System.Drawing.Size(119, 20);
         this.textEditWidth.StyleController = this.layoutControl1;
         this.textEditWidth.TabIndex = 6;
         // 
         // butSelectLine
         // 
         this.butSelectLine.Location = new System.Drawing.Point(296, 12);
         this.butSelectLine.Name = "butSelectLine";
         this.butSelectLine.Size = new System.Drawing.Size(206, 22);
         this.butSelectLine.StyleController = this.layoutControl1;
         this.butSelectLine.TabIndex = 5;
         this.butSelectLine.Text = "Select line";
         this.butSelectLine.Click += new System.EventHandler(this.butSelectLine_Click);
         // 
         // comboBoxVolume
         // 
         this.comboBoxVolume.Location = new System.Drawing.Point(124, 12);
         this.comboBoxVolume.Name = "comboBoxVolume";
         this.comboBoxVolume.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.comboBoxVolume.Size = new System.Drawing.Size(168, 20);
         this.comboBoxVolume.StyleController = this.layoutControl1;
         this.comboBoxVolume.TabIndex = 4;
         this.comboBoxVolume.SelectedIndexChanged += new System.EventHandler(this.comboBoxVolume_SelectedIndexChanged);
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
         this.Root.Name = "Root";
         this.Root.Size = new System.Drawing.Size(960, 603);
         this.Root.TextVisible = false;
         // 
         // layoutControlItem1
         // 
         this.layoutControlItem1.Control = this.comboBoxVolume;
         this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem1.Name = "layoutControlItem1";
         this.layoutControlItem1.Size = new System.Drawing.Size(284, 26);
         this.layoutControlItem1.Text = "Volume";
         this.layoutControlItem1.TextSize = new System.Drawing.Size(100, 13);
         // 
         // layoutControlItem2
         // 
         this.layoutControlItem2.Control = this.butSelectLine;
         this.layoutControlItem2.Location = new System.Drawing.Point(284, 0);
         this.layoutControlItem2.Name = "layoutControlItem2";
         this.layoutControlItem2.Size = new System.Drawing.Size(210, 26);
         this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem2.TextVisible = false;
         // 
         // layoutControlItem3
         // 
         this.layoutControlItem3.Control = this.textEditWidth;
         this.layoutControlItem3.Location = new System.Drawing.Point(705, 0);
         this.layoutControlItem3.Name = "layoutControlItem3";
         this.layoutControlItem3.Size = new System.Drawing.Size(235, 26);
         this.layoutControlItem3.Text = "Width";
         this.layoutControlItem3.TextSize = new System.Drawing.Size(100, 13);
         // 
         // layoutControlItem4
         // 
         this.layoutControlItem4.Control = this.textEditDepth;
         this.layoutControlItem4.Location = new System.Drawing.Point(494, 0);
         this.layoutControlItem4.Name = "layoutControlItem4";
         this.layoutControlItem4.Size = new System.Drawing.Size(211, 26);
         this.layoutControlItem4.Text = "Depth";
         this.layoutControlItem4.TextSize = new System.Drawing.Size(100, 13);
         // 
         // layoutControlItem5
         // 
         this.layoutControlItem5.Control = this.butStart;
         this.layoutControlItem5.Location = new System.Drawing.Point(0, 26);
         this.layoutControlItem5.Name = "layoutControlItem5";
         this.layoutControlItem5.Size = new System.Drawing.Size(494, 26);
         this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem5.TextVisible = false;
         // 
         // layoutControlItem6
         // 
         this.layoutControlItem6.Control = this.graphicControl3D1;
         this.layoutControlItem6.Location = new System.Drawing.Point(0, 52);
         this.layoutControlItem6.Name = "layoutControlItem6";
         this.layoutControlItem6.Size = new System.Drawing.Size(940, 531);
         this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem6.TextVisible = false;
         // 
         // textEditVol
         // 
         this.textEditVol.Location = new System.Drawing.Point(618, 38);
         this.textEditVol.Name = "textEditVol";
         this.textEditVol.Properties.ReadOnly = true;
         this.textEditVol.Size = new System.Drawing.Size(330, 20);
         this.textEditVol.StyleController = this.layoutControl1;
         this.textEditVol.TabIndex = 10;
         // 
         // layoutControlItem7
         // 
         this.layoutControlItem7.Control = this.textEditVol;
         this.layoutControlItem7.Location = new System.Drawing.Point(494, 26);
         this.layoutControlItem7.Name = "layoutControlItem7";
         this.layoutControlItem7.Size = new System.Drawing.Size(446, 26);
         this.layoutControlItem7.Text = "Volume [m³]";
         this.layoutControlItem7.TextSize = new System.Drawing.Size(100, 13);
         // 
         // xCtrlDemoExcavator
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.layoutControl1);
         this.Name = "xCtrlDemoExcavator";
         this.Size = new System.Drawing.Size(960, 603);
         this.Load += new System.EventHandler(this.xCtrlDemoExcavator_Load);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
         this.layoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.textEditDepth.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxVolume.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEditVol.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
