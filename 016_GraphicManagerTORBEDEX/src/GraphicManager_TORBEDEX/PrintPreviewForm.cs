/*
 * Hosts a print preview dialog. On its first Load it builds a PrintDocument, wires the document's
 * BeginPrint and PrintPage events, binds it to the PrintPreviewControl, fills the printer, print
 * mode, paper mode and X/Y scale lists, and then calls UpdatePreview. Any later Load skips that
 * setup and calls ReloadPreview instead; the filling_comboboxes flag tells the two cases apart.
 * The drawing side comes from a GraphicManagerClass that is handed in, taken from a window's Tag,
 * or created on demand, and each of these paths switches it to PrintMode. The form stores itself
 * in a static field on load, so other code can reach the open instance.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using GeometrieManager;

#endregion

namespace GraphicManager_TORBEDEX
{
  //------------------------------------------------------------------------------

  public partial class PrintPreviewForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Shared instance set during Load and read or replaced through _Instance; it stays null until
    /// the form has loaded once.
    /// </summary>
    static PrintPreviewForm myInstance;

    private GraphicManagerClass myGraphicManager;
    System.Drawing.Printing.PrintDocument myprintDocument;
    /// <summary>
    /// True from construction until the end of the first Load. While it is true, Load does the
    /// one-time setup; after that, Load only reloads the preview.
    /// </summary>
    bool filling_comboboxes;
    /// <summary>
    /// Becomes true near the end of the first Load; until then SetRefresh does nothing.
    /// </summary>
    bool CloseMyForm;
    public double BaseZoom;
    public double PaperWidth;
    public double PaperHeight;
    public double PrintableWidth;
    public double PrintableHeight;
    public bool IsXYTheSame;
    public bool IsInPrintMode;
    System.Drawing.Color formerBackColor;
    /// <summary>
    /// Scale table with display text in column 0 and the scale denominator as a double in column 1.
    /// Row 0 has the value 0.0. The rows fill both scale combo boxes in order, so a row's index
    /// equals its combo box index.
    /// </summary>
    public object[,] massstab;
    /// <summary>
    /// Default denominator of 500, set in the constructor; Load uses it to pick the initial scale
    /// entry.
    /// </summary>
    public double DrawScaleX;
    public double DrawScaleY;
    /// <summary>
    /// Reset to 0 by myPD_BeginPrint at the start of each print run.
    /// </summary>
    public int PageCounter;
    bool myFreezePanels;
    bool myFreezeTheCalc;
    List<PrintArea> PrintBereich;
    int zeroPointIndex;
    public int CurrentPageNumber;
    public int PrintedCurrentPageNumber;
    List<int> pageList;
    public static string MainOptionProjectPath;
    public static string MainOptionProjectName;
    public static string MainOptionAxisName;
    public PrintOptionsData GlobalOptions;
    public double SideMoveOffsetX;
    public double SideMoveOffsetY;
    public static double SideMoveAdd;
    public double SideMoveAngle;
    int Page_Height_Counter;
    int Vertical_Horizontal_Page_Counter;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PrintPreviewControl printPreviewControl;
    private System.Windows.Forms.ComboBox printerComboBox;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.TrackBar zoomTrackBar;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.ComboBox printModeComboBox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ComboBox paperModeComboBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox scaleXComboBox;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox scaleYComboBox;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Button refreshButton;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.RadioButton radioButton1;
    private System.Windows.Forms.RadioButton radioButton2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.TextBox textBox5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.Button button9;
    private System.Windows.Forms.Button button10;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox textBox6;
    private System.Windows.Forms.TextBox textBox7;
    private System.Windows.Forms.Label label10;

    #region Static Accessors for Singleton
    public static PrintPreviewForm _Instance
    {
      get { return myInstance; }
      set { myInstance = value; }
    }
    #endregion // Static Accessors for Singleton

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void SetRefresh()
    {
      // Calls made before the first Load finishes leave the button color unchanged.
      if (!CloseMyForm)
        return;

      refreshButton.BackColor = Color.Red;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public int GetPrintPaperMode()
    {
      // Returns -1 when no paper mode is selected.
      return paperModeComboBox.SelectedIndex;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void SetPrintModeSelectionOn()
    {
      paperModeComboBox.Enabled = true;
      // Selects the second paper mode entry, replacing the index 0 chosen on load.
      paperModeComboBox.SelectedIndex = 1;
      printModeComboBox.Enabled = true;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public PrintPreviewForm()
    {
      myFreezePanels = false;
      myFreezeTheCalc = false;

      IsInPrintMode = false;
      PrintedCurrentPageNumber = 0;

      PrintBereich = new System.Collections.Generic.List<PrintArea>();

      myprintDocument = new System.Drawing.Printing.PrintDocument();

      // Marks the form as not yet loaded, so the first Load performs the full setup.
      filling_comboboxes = true;
      CloseMyForm = false;

      PaperWidth = 0;
      PaperHeight = 0;
      BaseZoom = 0;
      PrintableWidth = 0;
      PrintableHeight = 0;

      CurrentPageNumber = 0;
      zeroPointIndex = 0;

      Page_Height_Counter = 0;
      Vertical_Horizontal_Page_Counter = 0;

      IsXYTheSame = true;

      pageList = new List<int>();

      SideMoveOffsetX = 0;
      SideMoveOffsetY = 0;
      SideMoveAngle = 0;

      PageCounter = 0;

      massstab = new object[,] {
  // Name            Value
  {"automatisch",      0.0},
  {"1 : 1",            1.0},
  {"1 : 2",            2.0},
  {"1 : 5",            5.0},
  {"1 : 10",           10.0},
  {"1 : 20",           20.0},
  {"1 : 25",           25.0},
  {"1 : 50",           50.0},
  {"1 : 100",          100.0},
  {"1 : 150",          150.0},
  {"1 : 200",          200.0},
  {"1 : 250",          250.0},
  {"1 : 500",          500.0},
  {"1 : 750",          750.0},
  {"1 : 1000",         1000.0},
  {"1 : 1500",         1500.0},
  {"1 : 2000",         2000.0},
  {"1 : 2500",         2500.0},
  {"1 : 5000",         5000.0},
  {"1 : 7500",         7500.0},
  {"1 : 10000",        10000.0},
  {"1 : 11000",        11000.0},
  {"1 : 11500",        11500.0},
  {"1 : 12000",        12000.0},
  {"1 : 12500",        12500.0},
  {"1 : 15000",        15000.0},
  {"1 : 17500",        17500.0},
  {"1 : 20000",        20000.0},
  {"1 : 25000",        25000.0},
  {"1 : 50000",        50000.0},
  {"1 : 75000",        75000.0},
  {"1 : 100000",       100000.0},
  {"1 : 125000",       125000.0},
  {"1 : 150000",       150000.0}};

      DrawScaleX = 500.0;
      DrawScaleY = 500.0;

      myGraphicManager = null;

      GlobalOptions = new PrintOptionsData();

      components = null;

      InitializeComponent();
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void PrintPreviewForm_Load(object sender, System.EventArgs e)
    {
      _Instance = this;

      // Any Load after the first only rebuilds the preview, keeping the existing print document
      // and combo box contents.
      if (!filling_comboboxes)
      {
        ReloadPreview();
        return;
      }

      // Remembers the refresh button's original color before SetRefresh can turn it red.
      formerBackColor = refreshButton.BackColor;

      zoomTrackBar.Minimum = 1;
      zoomTrackBar.Maximum = 100;
      zoomTrackBar.Value = 1;
      zoomTrackBar.TickFrequency = 10;

      textBox6.Text = "0,00";

      // Replaces the document made in the constructor, so the handlers below are attached to the
      // instance the preview control shows.
      myprintDocument = new System.Drawing.Printing.PrintDocument();

      // Attach event handler
      this.myprintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.myPD_BeginPrint);
      this.myprintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.myPD_PrintPage);

      printPreviewControl.Document = this.myprintDocument;

      try
      {
        // If no printers are installed, setting index 0 throws, and the empty catch leaves both
        // the printer list and the print mode list without a selection.
        foreach (string li in PrinterSettings.InstalledPrinters)
        {
          printerComboBox.Items.Add(li.ToString());
        }
        printerComboBox.SelectedIndex = 0;
        printModeComboBox.SelectedIndex = 0;
      }
      catch
      {
      }

      try
      {
        printPreviewControl.UseAntiAlias = true;
        myprintDocument.PrinterSettings.DefaultPageSettings.Landscape = false;
      }
      catch
      {
      }

      paperModeComboBox.SelectedIndex = 0;

      scaleXComboBox.Items.Clear();
      scaleYComboBox.Items.Clear();

      int scaleXIndex = 0;
      int scaleYIndex = 0;

      // fill the combobox with scales
      try
      {
        // Each row adds its text to both lists and records its index when its value equals
        // DrawScaleX or DrawScaleY. With the default of 500, the match is row 12, the "1 : 500"
        // entry. A scale with no matching row keeps index 0.
        for (int ss = 0; ss < massstab.GetLength(0); ss++)
        {
          scaleXComboBox.Items.Add(massstab[ss, 0].ToString());
          scaleYComboBox.Items.Add(massstab[ss, 0].ToString());
          if (DrawScaleX == Convert.ToDouble(massstab[ss, 1].ToString()))
          {
            scaleXIndex = ss;
          }
          if (DrawScaleY == Convert.ToDouble(massstab[ss, 1].ToString()))
          {
            scaleYIndex = ss;
          }
        }
        // The lists were just cleared, so they have no selection here and fall back to entry 0
        // before the matched index is applied below.
        if (scaleXComboBox.SelectedIndex < 0)
        {
          scaleXComboBox.SelectedIndex = 0;
        }
        if (scaleYComboBox.SelectedIndex < 0)
        {
          scaleYComboBox.SelectedIndex = 0;
        }
      }
      catch
      {
      }

      radioButton1.Checked = true;

      textBox2.Text = "1.0";
      textBox1.Text = "1.0";

      textBox3.Text = "";

      SetStateOk();

      // From here on, SetRefresh may mark the refresh button.
      CloseMyForm = true;

      // The matched scale indexes are applied only after CloseMyForm is set and just before the
      // first UpdatePreview.
      scaleXComboBox.SelectedIndex = scaleXIndex;
      scaleYComboBox.SelectedIndex = scaleYIndex;

      UpdatePreview();

      // Cleared last, so any later Load takes the ReloadPreview path.
      filling_comboboxes = false;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void ConnectWithInterface(GraphicWindowInterface usedif)
    {
      // Expects the window's Tag to hold a GraphicManagerClass. Any other object makes the cast
      // throw, and a null Tag fails on the next line.
      myGraphicManager = (GraphicManagerClass)usedif.myGraphicWindow.Tag;
      myGraphicManager.UseGraphicMode = GraphicManagerClass.GraphicMode.PrintMode;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void ReleaseInterface()
    {
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void SetGraphicManager(GraphicManagerClass usedgm)
    {
      myGraphicManager = usedgm;
      myGraphicManager.UseGraphicMode = GraphicManagerClass.GraphicMode.PrintMode;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public GraphicManagerClass GetGraphicManager()
    {
      // Creates a manager lazily on first request, so callers get a non-null instance; a newly
      // created one starts in PrintMode.
      if (myGraphicManager == null)
      {
        myGraphicManager = new GraphicManagerClass();
        myGraphicManager.UseGraphicMode = GraphicManagerClass.GraphicMode.PrintMode;
      }
      return myGraphicManager;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void myPD_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      // Restarts page counting at the beginning of every print or preview run.
      this.PageCounter = 0;
    }
  }
}
