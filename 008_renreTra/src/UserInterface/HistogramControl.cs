/*
 * Shows a histogram of point-cloud intensity or colour values in a chart and lets the user choose
 * a value range on it by right-dragging, typing into the two text boxes, picking a cloud point,
 * double-clicking or using the reset buttons. InitData builds one intensity histogram plus one RGB
 * histogram per RGBTypeDef value, fills each in a background task, lists them in the combo box and
 * binds the first one to the chart. Every range edit moves one of the two constant lines and then
 * calls RangeValuesChanged, which reads both lines, orders them and passes the range to the
 * current histogram's SetRange. SetRange either runs the histogram's own point-cloud filter or
 * forwards the range to an external HistogramRangeTarget. FilterRangeTarget has to be set before
 * InitData, and InitData has to run before any range handler, because the lines are only created
 * there.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;

using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

using renreTra.Functions;
using renreTra.DataStructures.Filter;
using renreTra.DataStructures;
using renreTra.MemoryFile;

namespace renreTra.UserInterface
{
  public partial class HistogramControl : XtraUserControl
  {
    #region Members

    /// <summary>
    /// Receiver for a chosen range. When a histogram has one, SetRange calls it instead of running
    /// the histogram's own filter.
    /// </summary>
    public interface HistogramRangeTarget
    {
      void HistogramSetRange(double min, double max);
    }

    /// <summary>
    /// Each histogram built in InitData is given this value when it is constructed. Changing it
    /// later does not affect histograms that already exist.
    /// </summary>
    private HistogramRangeTarget _filterRangeTarget;

    private List<HistogramBaseClass> _histogramList = new List<HistogramBaseClass>();
    /// <summary>
    /// Histogram that is bound to the chart and whose range the lines, text boxes and buttons edit.
    /// </summary>
    private HistogramBaseClass _currentHistogram;

    /// <summary>
    /// The mouse and paint handlers return at once while this is null.
    /// </summary>
    private XYDiagram _diagram;
    private XYDiagram2DSeriesViewBase _view;

    /// <summary>
    /// Created by InitCurrentRange. RangeValuesChanged reads the range from their AxisValue
    /// positions, so these lines, not the text boxes, decide the range that is applied.
    /// </summary>
    private ConstantLine _constantLineMin;
    private ConstantLine _constantLineMax;
    /// <summary>
    /// Cursor saved when a drag starts, and null when no drag is running. Because of this, a second
    /// start keeps the cursor saved first.
    /// </summary>
    private Cursor _cursorOld;

    /// <summary>
    /// Brush with alpha 100, used to shade the area between the two lines in
    /// chartControl1_CustomPaint.
    /// </summary>
    private SolidBrush _solidBrushRangeAera = new SolidBrush(Color.FromArgb(100, Color.LightGoldenrodYellow));

    /// <summary>
    /// _isMinActual is true from a right-button press until its release, and MouseMove only moves
    /// the max line while it is set.
    /// </summary>
    private bool _isMinActual, _isMaxActual;
    private ToolBaseClass _toolBase = new ToolBaseClass();

    #endregion

    /// <summary>
    /// Holds the histogram bins in a DataTable with the columns xLabel, value and Color, the
    /// selected range (MinRange/MaxRange) and the allowed bounds (Minimum/Maximum). Subclasses
    /// override InitData to fill the table and set the bounds, and they also override the filter
    /// and the point lookup.
    /// </summary>
    public class HistogramBaseClass
    {
      protected DataTable _dtDiagram = new DataTable();

      /// <summary>
      /// The "Bar" fields back MinRange/MaxRange, which hold the selected range. The "Diagram"
      /// fields back Minimum/Maximum, the bounds that CheckNewFilterRange clamps to.
      /// </summary>
      private int _minRangeBar, _maxRangeBar, _minRangeDiagram, _maxRangeDiagram;
      /// <summary>
      /// True means SetRange runs FilterPointcloudsByRange. False means SetRange forwards to
      /// _histogramRangeTargetExtern.
      /// </summary>
      private bool _isHistogramInternRangeAll = true;
      private HistogramRangeTarget _histogramRangeTargetExtern = null;

      public HistogramBaseClass()
      {
        // Subclass InitData methods write rows under these three column names.
        DataColumn tcProduct = _dtDiagram.Columns.Add("xLabel", typeof(int));
        DataColumn dc = _dtDiagram.Columns.Add("value", typeof(double));
        DataColumn dc3 = _dtDiagram.Columns.Add("Color", typeof(Color));
      }

      public int MinRange { get { return _minRangeBar; } set { _minRangeBar = value; } }
      public int MaxRange { get { return _maxRangeBar; } set { _maxRangeBar = value; } }
      public int Minimum { get { return _minRangeDiagram; } set { _minRangeDiagram = value; } }
      public int Maximum { get { return _maxRangeDiagram; } set { _maxRangeDiagram = value; } }

      /// <summary>
      /// A null target switches the histogram back to its own filter. A non-null target makes
      /// SetRange forward every range to that target.
      /// </summary>
      public void SetHistogramRangeTarget(HistogramRangeTarget target)
      {
        if (target == null)
        {
          _isHistogramInternRangeAll = true;
          _histogramRangeTargetExtern = null;
        }
        else
        {
          _isHistogramInternRangeAll = false;
          _histogramRangeTargetExtern = target;
        }
      }

      public virtual String GetSelectionName()
      {
        return "not class";
      }

      /// <summary>
      /// Runs InitData through ToolInitData as a background task and waits for it, so the table is
      /// filled when this method returns.
      /// </summary>
      public void PerformInitDataAsTask()
      {
        ToolInitData toolInitData = new ToolInitData();
        toolInitData.PerformTask(this);
      }

      /// <summary>
      /// Keeps the histogram between PerformTask and the EventTaskPerformingMainfunction override,
      /// where InitData is called.
      /// </summary>
      public class ToolInitData : TaskDescriptionPointcloud
      {
        HistogramBaseClass _currentHistogram;

        public ToolInitData() { }
        public void PerformTask(HistogramBaseClass histogram)
        {
          _currentHistogram = histogram;
          this.PerformAsBackgroundTaskAndWait();
        }
        public override void EventTaskPerformingMainfunction()
        {
          _currentHistogram.InitData();
        }

      }

      /// <summary>
      /// The base version adds no rows, so for a plain HistogramBaseClass GetDataTable calls this
      /// again on every call.
      /// </summary>
      public virtual void InitData()
      {

      }

      /// <summary>
      /// Stores the range first and then dispatches, so both the filter and the external target see
      /// the new MinRange/MaxRange. Callers in this control always pass min &lt;= max.
      /// </summary>
      public void SetRange(int min, int max)
      {
        MinRange = min;
        MaxRange = max;

        if (_isHistogramInternRangeAll)
        {
          this.FilterPointcloudsByRange();
        }
        else
        {
          this._histogramRangeTargetExtern.HistogramSetRange(min, max);
        }
      }

      public virtual int GetRangeValueByPoint(ICloudPoint point)
      {
        return 0;
      }

      public virtual void FilterPointcloudsByRange()
      {

      }

      /// <summary>
      /// Fills the table on first use. The subclasses below always add rows (65536 or 256 of them),
      /// so for them InitData runs here at most once.
      /// </summary>
      public DataTable GetDataTable()
      {
        if (_dtDiagram.Rows.Count == 0)
        {
          this.InitData();
        }

        return _dtDiagram;
      }

      public override string ToString()
      {
        return GetSelectionName();
      }
    }

    public class HistogramIntensity : HistogramBaseClass
    {
      private ColorTableDefinition colortable = new ColorTableDefinition();

      public HistogramIntensity(HistogramRangeTarget target)
      {
        this.SetHistogramRangeTarget(target);
      }

      public override String GetSelectionName()
      {
        return "Intensity";
      }

      /// <summary>
      /// The bounds are fixed at 0..65535, which gives 65536 bins. The colour gradient, however,
      /// spans only the lowest and highest intensity found in the cloud headers, so bins outside
      /// that span take whatever colour the gradient gives for them.
      /// </summary>
      public override void InitData()
      {
        this.Minimum = this.MinRange = 0;
        this.Maximum = this.MaxRange = 65535;

        // Seeded with the extreme int values so that the first cloud's header values replace them.
        int intensityMin = int.MaxValue;
        int intensityMax = int.MinValue;

        foreach (ISinglePointCloud singlecloud in PointCloudApplication.Instance.Project.PointClouds)
        {
          intensityMin = Math.Min(intensityMin, singlecloud.InternalCloudHeader.GetIntensityMIN());
          intensityMax = Math.Max(intensityMax, singlecloud.InternalCloudHeader.GetIntensityMAX());
        }
        colortable.CreateStandardGradient(intensityMin, intensityMax);

        // Index = intensity value, so each iterator.Intensity is expected to lie in 0..65535.
        int[] intensity = new int[MaxRange - MinRange + 1];
        foreach (ISinglePointCloud singlecloud in PointCloudApplication.Instance.Project.PointClouds)
        {
          foreach (ICloudBox box in ((FileHeader)singlecloud.InternalCloudHeader).GetInternalCloudBoxList())
          {
            IteratorCloudPointBase iterator = box.CreateCloudPointIterator();
            while (!iterator.IsEndOfIteration())
            {
              // Counts every point of every box of every cloud in the project.
              intensity[iterator.Intensity]++;

              iterator.StepNext();
            }
          }
        }

        for (int klasse = 0; klasse < intensity.Length; klasse++)
        {
          Color color = colortable.GetColorByValue(klasse);

          DataRow dr = _dtDiagram.NewRow();
          dr["xLabel"] = klasse;
          dr["value"] = intensity[klasse];
          // Alpha is forced to 255, so each intensity bar is drawn opaque whatever alpha the
          // gradient returned.
          dr["Color"] = Color.FromArgb(255, color.R, color.G, color.B);
          _dtDiagram.Rows.Add(dr);

        }
      }

      public override void FilterPointcloudsByRange()
      {
        FilterManagement.PerformFilter(new Filter_CloudPoint_IntensityRange(MinRange, MaxRange));
      }

      public override int GetRangeValueByPoint(ICloudPoint point)
      {
        return point.Intensity;
      }
    }

    /// <summary>
    /// Histogram of one colour channel, or of a weighted grey value when the type is L.
    /// </summary>
    public class HistogramRGB : HistogramBaseClass
    {
      private Filter_CloudPoint_RGBRange.RGBTypeDef _type = Filter_CloudPoint_RGBRange.RGBTypeDef.L;

      public HistogramRGB(Filter_CloudPoint_RGBRange.RGBTypeDef type, HistogramRangeTarget target)
      {
        _type = type;

        this.SetHistogramRangeTarget(target);
      }

      /// <summary>
      /// L is shown as "RGB grey", and any other type as its enum name, for example "R color".
      /// </summary>
      public override String GetSelectionName()
      {
        if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.L)
        {
          return "RGB grey";
        }
        else
        {
          return _type.ToString() + " color";
        }
      }

      /// <summary>
      /// The bounds are fixed at 0..255, which gives 256 bins, one per channel value.
      /// </summary>
      public override void InitData()
      {
        this.Minimum = this.MinRange = 0;
        this.Maximum = this.MaxRange = 255;

        int[] rgbColors = new int[MaxRange - MinRange + 1];

        foreach (ISinglePointCloud singlecloud in PointCloudApplication.Instance.Project.PointClouds)
        {
          foreach (ICloudBox box in ((FileHeader)singlecloud.InternalCloudHeader).GetInternalCloudBoxList())
          {

            IteratorCloudPointBase iterator = box.CreateCloudPointIterator();
            while (!iterator.IsEndOfIteration())
            {
              if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.R)
              {
                rgbColors[iterator.OriginalColorR]++;
              }
              else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.G)
              {
                rgbColors[iterator.OriginalColorG]++;
              }
              else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.B)
              {
                rgbColors[iterator.OriginalColorB]++;
              }
              else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.L)
              {
                // Weighted grey value, truncated by the int cast. Example: R=200, G=100, B=50
                // gives 60 + 59 + 5.5 = 124.5, which counts in bin 124.
                double value = 0.3 * iterator.OriginalColorR + 0.59 * iterator.OriginalColorG + 0.11 * iterator.OriginalColorB;
                rgbColors[(int)value]++;
              }

              iterator.StepNext();
            }
          }
        }

        // Each bin gets a fixed colour with alpha 100 for its channel, with black for grey.
        Color red = Color.FromArgb(100, Color.Red);
        Color green = Color.FromArgb(100, Color.Green);
        Color blue = Color.FromArgb(100, Color.Blue);
        Color black = Color.FromArgb(100, Color.Black);

        for (int klasse = 0; klasse < rgbColors.Length; klasse++)
        {
          DataRow dr = _dtDiagram.NewRow();
          dr["xLabel"] = klasse;
          dr["value"] = rgbColors[klasse];
          if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.R)
          {
            dr["Color"] = red;
          }
          else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.G)
          {
            dr["Color"] = green;
          }
          else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.B)
          {
            dr["Color"] = blue;
          }
          else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.L)
          {
            dr["Color"] = black;
          }
          _dtDiagram.Rows.Add(dr);
        }
      }
      public override void FilterPointcloudsByRange()
      {
        FilterManagement.PerformFilter(new Filter_CloudPoint_RGBRange(MinRange, MaxRange, _type));
      }
      /// <summary>
      /// Uses the same channels and the same grey weights as InitData, so a picked point lands on
      /// the bin it was counted in.
      /// </summary>
      public override int GetRangeValueByPoint(ICloudPoint point)
      {

        if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.R)
        {
          return point.ColorR;
        }
        else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.G)
        {
          return point.ColorG;
        }
        else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.B)
        {
          return point.ColorB;
        }
        else if (_type == Filter_CloudPoint_RGBRange.RGBTypeDef.L)
        {
          return (int)(0.3 * point.ColorR + 0.59 * point.ColorG + 0.11 * point.ColorB);
        }
        // Reached only for an enum value not handled above.
        return 0;
      }
    }

    public HistogramControl()
    {
      InitializeComponent();
    }

    #region Properties
    /// <summary>
    /// Read only in InitData, so set it first.
    /// </summary>
    public HistogramRangeTarget FilterRangeTarget
    {
      get { return _filterRangeTarget; }
      set { _filterRangeTarget = value; }
    }

    public HistogramBaseClass CurrentHistogram
    {
      get { return _currentHistogram; }
      set { _currentHistogram = value; }
    }
    #endregion

    /// <summary>
    /// Creates two dashed lines, 2 px thick and not shown in the legend, at the current histogram's
    /// MinRange/MaxRange and adds them to the x axis. Only InitData calls this, so switching
    /// histograms later does not move the lines.
    /// </summary>
    private void InitCurrentRange()
    {
      _constantLineMin = new ConstantLine(string.Empty, _currentHistogram.MinRange);
      _constantLineMin.LineStyle.DashStyle = DashStyle.Dash;
      _constantLineMin.LineStyle.Thickness = 2;
      _constantLineMin.ShowInLegend = false;

      _constantLineMax = new ConstantLine(string.Empty, _currentHistogram.MaxRange);
      _constantLineMax.LineStyle.DashStyle = DashStyle.Dash;
      _constantLineMax.LineStyle.Thickness = 2;
      _constantLineMax.ShowInLegend = false;

      this._diagram.AxisX.ConstantLines.AddRange(new ConstantLine[] {
        this._constantLineMin,
        this._constantLineMax});
    }

    private void DragConstantLine_StartCursor(int x)
    {
      if (_cursorOld == null)
      {
        _cursorOld = Cursor.Current;
      }

      Cursor.Current = Cursors.VSplit;
    }
    private void DragConstantLine_StopCursor()
    {
      if (_cursorOld != null)
      {
        Cursor.Current = _cursorOld;
        _cursorOld = null;
      }
    }

    /// <summary>
    /// Clamps x to the current histogram's bounds and moves the active line together with MinRange
    /// or MaxRange. It calls no SetRange, so no filter runs. Example: x = 300 on an RGB histogram
    /// becomes 255.
    /// </summary>
    private void DragConstantLine_Adjust(int x)
    {
      x = CheckNewFilterRange(x, _currentHistogram.Minimum, _currentHistogram.Maximum);

      if (_isMinActual)
      {
        _constantLineMin.AxisValue = x;
        _currentHistogram.MinRange = x;
      }
      else if (_isMaxActual)
      {
        _constantLineMax.AxisValue = x;
        _currentHistogram.MaxRange = x;
      }
    }

    /// <summary>
    /// Builds the intensity histogram and the colour histograms for the selection box and shows
    /// the first one with its range lines.
    /// </summary>
    public void InitData()
    {
      // Intensity comes first, followed by one RGB histogram per enum value in the order
      // Enum.GetValues returns them.
      List<HistogramBaseClass> histograms = new List<HistogramBaseClass>() { new HistogramIntensity(_filterRangeTarget) };
      foreach (Filter_CloudPoint_RGBRange.RGBTypeDef type in Enum.GetValues(typeof(Filter_CloudPoint_RGBRange.RGBTypeDef)))
      {
        histograms.Add(new HistogramRGB(type, _filterRangeTarget));
      }
      comboBoxHistorgramSelection.Properties.Items.Clear();
      foreach (HistogramBaseClass histogram in histograms)
      {
        // Each histogram scans all points here and is waited on, so this loop takes about as long
        // as one full scan per histogram.
        histogram.PerformInitDataAsTask();
        comboBoxHistorgramSelection.Properties.Items.Add(histogram);
      }
      // The intensity histogram is shown first. InitCurrentRange has to come after its InitData,
      // because it reads the MinRange/MaxRange (0 and 65535) that InitData set.
      _currentHistogram = histograms[0];
      InitCurrentRange();
      // Binds directly, without going through ToolChangeSelection.
      PerformChangeSelection();
    }

    private void comboBoxHistogramsRGB_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The combo items are the histogram objects themselves, which display through ToString, so
      // EditValue is the selected histogram.
      ChangeSelection((HistogramBaseClass)comboBoxHistorgramSelection.EditValue);
    }

    /// <summary>
    /// Only the chart data changes. The constant lines and the text boxes keep their earlier values
    /// until the user edits the range.
    /// </summary>
    public void ChangeSelection(HistogramBaseClass histogram)
    {
      _currentHistogram = histogram;

      ToolChangeSelection toolChangeSelection = new ToolChangeSelection();
      toolChangeSelection.PerformTask(this);
    }

    /// <summary>
    /// Runs PerformChangeSelection through the task framework in the foreground.
    /// </summary>
    public class ToolChangeSelection : TaskDescriptionPointcloud
    {
      HistogramControl _histogram;
      public ToolChangeSelection() { }

      public void PerformTask(HistogramControl histogram)
      {
        _histogram = histogram;
        this.PerformFunctionForeground();
      }
      public override void EventTaskPerformingMainfunction()
      {
        _histogram.PerformChangeSelection();
      }
    }

    public void PerformChangeSelection()
    {
      // Clearing the data source first makes the chart drop its old binding before the new table
      // is assigned.
      chartControl1.DataSource = null;
      chartControl1.DataSource = _currentHistogram.GetDataTable();

      // Processes pending window messages so the chart redraws before the method returns.
      Application.DoEvents();
    }

    private void chartControl1_DoubleClick(object sender, MouseEventArgs e)
    {
      // Toggles the range control view between area and line.
      if (_view.RangeControlOptions.ViewType == RangeControlViewType.Area)
        _view.RangeControlOptions.ViewType = RangeControlViewType.Line;
      else
        _view.RangeControlOptions.ViewType = RangeControlViewType.Area;
    }

    /// <summary>
    /// A right-button press starts a range drag. The min line jumps to the argument under the
    /// cursor, the mouse is captured and the cursor changes. MouseMove then moves the max line, and
    /// MouseUp fixes it. Example: press at 40 and release at 10, and RangeValuesChanged applies
    /// 10..40.
    /// </summary>
    private void chartControl1_MouseDown(object sender, MouseEventArgs e)
    {
      if (_diagram == null)
      {
        return;
      }

      if (e.Button == MouseButtons.Right)
      {
        _isMinActual = true;
        DiagramCoordinates crd = _diagram.PointToDiagram(e.Location);
        this.chartControl1.Capture = true;
        // Truncated to int and not clamped, so a drag can place a line outside Minimum/Maximum.
        _constantLineMin.AxisValue = (int)crd.NumericalArgument;
        DragConstantLine_StartCursor(0);
      }
    }

    private void chartControl1_MouseUp(object sender, MouseEventArgs e)
    {
      if (_diagram == null)
      {
        return;
      }

      if (e.Button == MouseButtons.Right)
      {
        _isMinActual = false;
        DiagramCoordinates crd = _diagram.PointToDiagram(e.Location);
        this.chartControl1.Capture = false;
        _constantLineMax.AxisValue = (int)crd.NumericalArgument;
        DragConstantLine_StopCursor();

        // True, so both text boxes show the new ordered range.
        RangeValuesChanged(true);
      }
    }

    private void chartControl1_MouseMove(object sender, MouseEventArgs e)
    {
      if (_diagram == null)
      {
        return;
      }

      if (e.Button == MouseButtons.Right && _isMinActual)
      {
        DiagramCoordinates crd = _diagram.PointToDiagram(e.Location);
        this.chartControl1.Capture = false;
        _constantLineMax.AxisValue = (int)crd.NumericalArgument;
      }
    }

    private void chartControl1_Click(object sender, EventArgs e)
    {

    }

    private void chartControl1_AxisVisualRangeChanged(object sender, AxisRangeChangedEventArgs e)
    {

    }

    private void chartControl1_AxisWholeRangeChanged(object sender, AxisRangeChangedEventArgs e)
    {

    }

    private void chartControl1_BoundDataChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Wired to the chart's mouse double click. Puts both lines and the range back to the full
    /// bounds, zooms the x axis to them and applies the range.
    /// </summary>
    private void MenuItem_SetRangeNormal_Click(object sender, MouseEventArgs e)
    {
      _constantLineMin.AxisValue = _currentHistogram.MinRange = _currentHistogram.Minimum;
      _constantLineMax.AxisValue = _currentHistogram.MaxRange = _currentHistogram.Maximum;

      _diagram.AxisX.VisualRange.SetMinMaxValues(_currentHistogram.MinRange, _currentHistogram.MaxRange);

      RangeValuesChanged(true);
    }

    /// <summary>
    /// Shades the rectangle from the min line to the max line over the visible y range with the
    /// translucent brush.
    /// </summary>
    private void chartControl1_CustomPaint(object sender, CustomPaintEventArgs e)
    {
      if (_diagram == null)
      {
        return;
      }

      DXCustomPaintEventArgs ce = e as DXCustomPaintEventArgs;

      ControlCoordinates p1 = _diagram.DiagramToPoint(Convert.ToInt32(_constantLineMin.AxisValue), Convert.ToInt32(_diagram.AxisY.VisualRange.MinValue));
      ControlCoordinates p2 = _diagram.DiagramToPoint(Convert.ToInt32(_constantLineMax.AxisValue), Convert.ToInt32(_diagram.AxisY.VisualRange.MaxValue));

      ce.Cache.FillRectangle(_solidBrushRangeAera, p1.Point.X, p2.Point.Y, p2.Point.X - p1.Point.X, p1.Point.Y - p2.Point.Y);
    }

    /// <summary>
    /// Orders the two line positions, so which line sits further left does not matter. Example: min
    /// line at 200 and max line at 50 gives the range 50..200. With settextedit false the caller
    /// has already written its own text box, and the other box is left as it is.
    /// </summary>
    public void RangeValuesChanged(bool settextedit)
    {
      int minrange = Math.Min(Convert.ToInt32(_constantLineMin.AxisValue), Convert.ToInt32(_constantLineMax.AxisValue));
      int maxrange = Math.Max(Convert.ToInt32(_constantLineMin.AxisValue), Convert.ToInt32(_constantLineMax.AxisValue));

      if (settextedit)
      {
        textEditRangeMin.Text = minrange.ToString();
        textEditRangeMax.Text = maxrange.ToString();
      }
      _currentHistogram.SetRange(minrange, maxrange);
    }

    private void textEditRangeMin_EditValueChanged(object sender, EventArgs e)
    {

    }

    private void textEditRangeMax_EditValueChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Acts only on Enter. Text that does not parse as an int is ignored. A parsed value is clamped
    /// and written back, so on an RGB histogram "300" becomes "255".
    /// </summary>
    private void textEditRangeMin_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        int num;
        if (int.TryParse(textEditRangeMin.Text, out num))
        {
          num = CheckNewFilterRange(num, _currentHistogram.Minimum, _currentHistogram.Maximum);
          textEditRangeMin.Text = num.ToString();
          _constantLineMin.AxisValue = num;
          RangeValuesChanged(false);
        }
      }
    }

    /// <summary>
    /// A null point means nothing was picked, and then nothing changes. The picked value is not
    /// clamped and comes from the channel of the current histogram.
    /// </summary>
    private void ButtonMinRangeByPoint_Click(object sender, EventArgs e)
    {
      _toolBase.DisplayMessage(DEF_MSG.SELECT_POINT_FOR_FILTER_VALUE);
      ICloudPoint point = _toolBase.SelectCloudPoint();

      if (point != null)
      {
        _constantLineMin.AxisValue = _currentHistogram.GetRangeValueByPoint(point);
        textEditRangeMin.Text = _constantLineMin.AxisValue.ToString();
        RangeValuesChanged(false);

      }
    }

    private void textEditRangeMax_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        int num;
        if (int.TryParse(textEditRangeMax.Text, out num))
        {
          num = CheckNewFilterRange(num, _currentHistogram.Minimum, _currentHistogram.Maximum);
          textEditRangeMax.Text = num.ToString();
          _constantLineMax.AxisValue = num;
          RangeValuesChanged(false);
        }
      }
    }

    private void buttonMaxRangeByPoint_Click(object sender, EventArgs e)
    {
      _toolBase.DisplayMessage(DEF_MSG.SELECT_POINT_FOR_FILTER_VALUE);
      ICloudPoint point = _toolBase.SelectCloudPoint();

      if (point != null)
      {
        _constantLineMax.AxisValue = _currentHistogram.GetRangeValueByPoint(point);
        textEditRangeMax.Text = _constantLineMax.AxisValue.ToString();
        RangeValuesChanged(false);
      }
    }

    private void ButtonResetRangeMin_Click(object sender, EventArgs e)
    {
      // The line and the text box are reset here. RangeValuesChanged reads the line positions, so
      // the applied range follows the lines.
      _constantLineMin.AxisValue = _currentHistogram.Minimum;
      textEditRangeMin.Text = _currentHistogram.Minimum.ToString();
      RangeValuesChanged(false);
    }

    /// <summary>
    /// Mirrors ButtonResetRangeMin_Click for the max line.
    /// </summary>
    private void ButtonResetRangeMax_Click(object sender, EventArgs e)
    {
      _constantLineMax.AxisValue = _currentHistogram.Maximum;
      textEditRangeMax.Text = _currentHistogram.Maximum.ToString();
      RangeValuesChanged(false);
    }

    /// <summary>
    /// Clamps value into minimum..maximum. Examples: -5 with bounds 0..255 gives 0, and 70000 with
    /// bounds 0..65535 gives 65535.
    /// </summary>
    private static int CheckNewFilterRange(int value, int minimum, int maximum)
    {
      if (value >= minimum)
      {
        if (value <= maximum)
        {
          return value;
        }
        return maximum;
      }
      return minimum;
    }
    
  }
}
