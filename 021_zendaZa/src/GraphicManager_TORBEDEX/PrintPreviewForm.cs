/*
 * Prints and previews whatever a GraphicManagerClass draws, letting the user pick printer, paper,
 * scale, page and a custom tall paper format whose width comes from textBox_Rollenbreite. Load
 * fills the controls and attaches PrintStarted and PrintPageEvent to printDocument, which
 * printPreviewControl and button_Print both drive; each page event calls GM.Init, the overridable
 * CallDrawPage and GM.DrawAllData. Paper changes flow through LoadPaperSizes and LoadPaperData
 * into PaperWidth/PaperHeight and the Printable fields, in millimetres. In modes 2 and above,
 * CallRefresh and button_Print first render on a provisional paper 20 widths tall, then resize it
 * to GM.FirstMaxPaperHeight. Settings are saved to a per-project file when the form is closed,
 * which only hides it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using GraphicManager_TORBEDEX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using System.Security.Policy;


namespace GraphicManager_TORBEDEX
{
    public partial class PrintPreviewForm : System.Windows.Forms.Form
    {
      /// <summary>
      /// Must be set through SetGraphicManager, ConnectWithInterface or GetGraphicManager before
      /// the form is shown, because Load selects scale entries whose handler writes
      /// GM.MasstabValueX/Y.
      /// </summary>
      private GraphicManagerClass GM;
      /// <summary>
      /// Replaced by a fresh PrintDocument in the first Load, so handlers are attached to that
      /// instance and not to this initial one.
      /// </summary>
      private System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
      private bool isFirstCall = true;
      /// <summary>
      /// Stays false until Load has filled every control, so SetRefresh and LoadPaperData ignore
      /// the change events that filling the controls raises.
      /// </summary>
      private bool isReady = false;

      /// <summary>
      /// Load stores the form here, so the property returns the most recently loaded instance, or
      /// null before any Load.
      /// </summary>
      private static PrintPreviewForm _instance = null;
      public static PrintPreviewForm _Instance
      {
        get
        {
          return _instance;
        }
        set
        {
          _instance = value;
        }
      }

      /// <summary>
      /// Zoom restored by button_ViewReset; refreshed by LoadPaperData, by Validated on the preview
      /// and whenever the form is resized.
      /// </summary>
      public double BaseZoom;

      /// <summary>
      /// Millimetres: PaperSize reports hundredths of an inch, and /10*2.54 converts, e.g. 827
      /// becomes 210.058 mm.
      /// </summary>
      public double PaperWidth;
      public double PaperHeight;
      public double PrintableWidth;
      public double PrintableHeight;

      /// <summary>
      /// When true, choosing an X scale copies the same index into the Y scale combo.
      /// </summary>
      public bool IsXYTheSame = true;
      /// <summary>
      /// True only between button_Print and the next refresh or move; in modes 2 and above it makes
      /// PrintPageEvent skip CallDrawPage, because button_Print has already run it.
      /// </summary>
      public bool IsInPrintMode;

      private Color RefreshButtonColor;

      /// <summary>
      /// Each row pairs the text shown in both scale combos with the value written to
      /// GM.MasstabValueX/Y; row order is the combo index order, so rows must stay aligned with
      /// that index.
      /// </summary>
      public object[,] massstab = new object[,]{
                              {"1:0", 0.0},
                              {"1:5", 1.0},
                              {"1:10", 2.0},
                              {"1:20", 5.0},
                              {"1:30", 10.0},
                              {"1:40", 20.0},
                              {"1:50", 25.0},
                              {"1:100", 50.0},
                              {"1:150", 100.0},
                              {"1:200", 150.0},
                              {"1:250", 200.0},
                              {"1:500", 250.0},
                              {"1:750", 500.0},
                              {"1:1000", 750.0},
                              {"1:1500", 1000.0},
                              {"1:2000", 1500.0},
                              {"1:2500", 2000.0},
                              {"1:5000", 2500.0},
                              {"1:7500", 5000.0},
                              {"1:10.000", 7500.0},
                              {"1:11.000", 10000.0},
                              {"1:11.500", 11000.0},
                              {"1:12.000", 11500.0},
                              {"1:12.500", 12000.0},
                              {"1:15.000", 12500.0},
                              {"1:17.500", 15000.0},
                              {"1:20.000", 17500.0},
                              {"1:22.000", 20000.0},
                              {"1:50.000", 22000.0},
                              {"1:75.000", 50000.0},
                              {"1:100.000", 75000.0},
                              {"1:125.000", 100000.0},
                              {"1:150.000", 125000.0}, 
                              {"1:200.000", 150000.0} 
                            };

      /// <summary>
      /// Initial scale values; Load finds the massstab row whose value equals them, e.g. 200.0
      /// matches row 10, labelled 1:250, and selects it.
      /// </summary>
      public double DrawScaleX = 200.0;
      public double DrawScaleY = 200.0;
      /// <summary>
      /// Reset to 0 by PrintStarted and incremented after each page, so CallDrawPage gets a
      /// zero-based page count for every preview or print run.
      /// </summary>
      public int PageCounter = 0;

      /// <summary>
      /// Set by CallSideMoveEnd so the next page event draws GM's already moved data without
      /// calling CallDrawPage; cleared after each page.
      /// </summary>
      private bool SpecialMovePointDrawMode = false;
        private bool SpecialHasMorePages = false;

        /// <summary>
        /// Paper sizes sorted by name for display; each entry's index points back into the
        /// printer's unsorted PaperSizes, since combo positions no longer match.
        /// </summary>
        private  System.Collections.Generic.List<PrintPreviewForm.PaperSizeEntry>    MyPaperSizes = new System.Collections.Generic.List<PrintPreviewForm.PaperSizeEntry>();
        private int MyPaperSizesNameLength = 0;


        public int CurrentPageNumber = 0;
      public int PrintedCurrentPageNumber = 0;

      /// <summary>
      /// Page indices passed to CallDrawPage; entry k belongs to combo item k+1, because item 0 is
      /// the all-pages entry added by InitPages.
      /// </summary>
      private System.Collections.Generic.List<int> PageIndexList = new System.Collections.Generic.List<int>();

      /// <summary>
      /// Holds the values persisted by SaveOptions and LoadOptions; CallSettings receives it for
      /// overrides to edit.
      /// </summary>
      public PrintPreviewForm.PrintOptionsData GlobalOptions = new PrintPreviewForm.PrintOptionsData();

      /// <summary>
      /// Offsets applied through CallSideMoveEnd; changed by the move buttons in steps of
      /// SideMoveAdd and by mouse drags on the preview in pixels.
      /// </summary>
      public double SideMoveOffsetX = 0.0;
      public double SideMoveOffsetY = 0.0;
      public double SideMoveAngle = 0.0;
      private int sideMoveLastX;
      private int sideMoveLastY;
      /// <summary>
      /// Static, so the step size is shared by every instance of the form.
      /// </summary>
      public static double SideMoveAdd = 2.0;

      /// <summary>
      /// When all three are non-empty, GetOptionsFilepath builds the options path from them;
      /// otherwise it falls back to the current master project.
      /// </summary>
      public static string MainOptionProjectPath = "";
      public static string MainOptionProjectName = "";
      public static string MainOptionAxisName = "";


      public PrintPreviewForm()
      {
        InitializeComponent();
      }


      /// <summary>
      /// Turns the refresh button red to signal that the preview is stale; CallRefresh restores the
      /// color saved in Load.
      /// </summary>
      public void SetRefresh()
      {
        if (isReady == true)
        {
          button_Refresh.BackColor = Color.Red;
        }
      }

      /// <summary>
      /// Index of the print-mode combo, which has four items; 0 and 1 use normal paged printing, 2
      /// and 3 use the custom paper built from textBox_Rollenbreite.
      /// </summary>
      public int GetPrintPaperMode()
      {
        return comboBox_PrintMode.SelectedIndex;
      }

      /// <summary>
      /// Enables the mode and page combos, which start disabled, and selects mode 1, raising the
      /// mode change handler.
      /// </summary>
      public void SetPrintModeSelectionOn()
      {
        comboBox_PrintMode.Enabled  = true;
        comboBox_PrintMode.SelectedIndex = 1;
        comboBox_PageSelection.Enabled = true;
      }

      /// <summary>
      /// Takes the manager from the window and switches it to PrintMode before any drawing for
      /// print happens.
      /// </summary>
      public void ConnectWithInterface(GraphicWindowInterface usedif)
      {
        this.GM = usedif.myGraphicWindow.GM;
        this.GM.UseGraphicMode  = GraphicManagerClass.GraphicMode.PrintMode;
      }

      public void ReleaseInterface()
      {
      }


      public void SetGraphicManager(GraphicManagerClass usedgm)
      {
        this.GM = usedgm;
        this.GM.UseGraphicMode  = GraphicManagerClass.GraphicMode.PrintMode;
      }

      /// <summary>
      /// Creates a manager on first use, already in PrintMode, so later calls return the same
      /// object.
      /// </summary>
      public GraphicManagerClass GetGraphicManager()
      {
        if (this.GM == null)
        {
          this.GM = new GraphicManagerClass();
          this.GM.UseGraphicMode  = GraphicManagerClass.GraphicMode.PrintMode;
        }
        return this.GM;
      }

      private void PrintPreviewForm_Load(object sender, EventArgs e)
      {
        // Recorded on every Load, not only the first, so _Instance tracks the form that was shown
        // last.
        _instance = this;

        // Controls are only filled once; any later Load just rebuilds the preview.
        if (isFirstCall == false)
        {
          CallRefresh();
          return;
        }

        this.RefreshButtonColor = button_Refresh.BackColor;

        // Zoom equals Value/30, so this range gives about 0.033 to 3.33 and the start value 10
        // gives 0.333.
        trackBar_PageZoom.Minimum = 1;
        trackBar_PageZoom.Maximum = 100;
        trackBar_PageZoom.TickFrequency = 1;
        trackBar_PageZoom.Value = 10;

        textBox_ROTATION.Text = "0";
        
        
        this.printDocument = new System.Drawing.Printing.PrintDocument();
        this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintStarted);
        this.printDocument.PrintPage  += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPageEvent);

        // Setting Document makes the preview control run BeginPrint and PrintPage itself whenever
        // it regenerates.
        printPreviewControl.Document = this.printDocument;


        try
        {
          // With no printers installed, setting index 0 throws and the catch skips the page
          // selection line as well.
          foreach (String printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
          {
            comboBox_PrinterSelection.Items.Add(printer.ToString());
          }
          // Raises the printer change handler, which loads that printer's paper sizes.
          comboBox_PrinterSelection.SelectedIndex = 0;
          comboBox_PageSelection.SelectedIndex = 0;
        }
        catch
        {
        }

        try
        {
          printPreviewControl.UseAntiAlias = true;
          printDocument.PrinterSettings.DefaultPageSettings.Landscape = false;
        }
        catch
        {
        }

        comboBox_PrintMode.SelectedIndex = 0;

        this.comboBox_PrintSizeX.Items.Clear();
        this.comboBox_PrintSizeY.Items.Clear();

        int factorx = 0;
        int factory = 0;

        try
        {
          // Both scale combos get the same labels in massstab order; factorx/factory remember the
          // rows whose values equal DrawScaleX/DrawScaleY, and stay 0 when none match.
          for (int i = 0; i < massstab.GetLength(0); i++)
          {
            int n = comboBox_PrintSizeX.Items.Add(massstab[i, 0].ToString());
            int m = comboBox_PrintSizeY.Items.Add(massstab[i, 0].ToString());

            if (DrawScaleX == double.Parse(massstab[i, 1].ToString()))
            {
              factorx = i;
            }

            if (DrawScaleY == double.Parse(massstab[i, 1].ToString()))
            {
              factory = i;
            }

          }

          if (comboBox_PrintSizeX.SelectedIndex < 0)
          {
            comboBox_PrintSizeX.SelectedIndex = 0;
          }

          if (comboBox_PrintSizeY.SelectedIndex < 0)
          {
            comboBox_PrintSizeY.SelectedIndex = 0;
          }
        }
        catch
        {
        }

        // Setting this raises LoadPaperData, which does nothing yet because isReady is still
        // false.
        this.radioButton_SizeFix.Checked = true;

        // These texts raise the TextChanged handlers, which switch to free size; 1:250 does not
        // parse as a number, so GM's scale is left unchanged.
        this.textBox_PrintSizeX.Text  = "1:250";
        this.textBox_PrintSizeY.Text  = "1:250";

        this.textBox_State.Text = "";
        SetStateOk();


        // From here on, change events update paper data and mark the preview as stale.
        isReady = true;


        // Selecting the stored rows sets GM.MasstabValueX/Y and switches back to fixed size; this
        // runs outside any try, so GM must already exist.
        this.comboBox_PrintSizeX.SelectedIndex = factorx;
        this.comboBox_PrintSizeY.SelectedIndex = factory;

        // Runs after the printer and paper combos are filled, since the stored indices select
        // entries in them.
        LoadOptions();

        isFirstCall = false;
      }


      /// <summary>
      /// Raised at the start of each print or preview run.
      /// </summary>
      private void PrintStarted(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
      {
        this.PageCounter = 0;
      }

      /// <summary>
      /// Decides per page what to draw and whether another page follows; modes 0 and 1 can span
      /// several pages, while modes 2 and 3 always end after one.
      /// </summary>
      private void PrintPageEvent(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
      {
        bool HasMorePages = false;

        if (GetPrintPaperMode() < 2)
        {
          // Falls back to the all-pages entry when nothing is selected.
          if (comboBox_PageSelection.SelectedIndex < 0)
          {
            comboBox_PageSelection.SelectedIndex = 0;
          }

          GM.Init(e.Graphics);


          if (SpecialMovePointDrawMode == false)
          {
            int pageindex = 0;
            bool onePageMode = false;
            // A specific page k uses PageIndexList[k-1] and prints only that page; the all-pages
            // entry starts at the first index in the list, which must not be empty.
            if (comboBox_PageSelection.SelectedIndex > 0)
            {
              pageindex = PageIndexList[comboBox_PageSelection.SelectedIndex - 1];
              onePageMode = true;
            }
            else
            {
              pageindex = PageIndexList[0];
            }

            //if only one page...
            if (PageIndexList.Count == 1)
            {
              onePageMode = true;
            }

            // CallDrawPage decides whether more pages follow; the base version returns false,
            // giving one page.
            HasMorePages = CallDrawPage(pageindex, PageCounter, onePageMode);

            // A single chosen page never continues, whatever CallDrawPage returned.
            if (comboBox_PageSelection.SelectedIndex > 0)
            {
              HasMorePages = false;
            }

          }

          // Draws whatever GM holds after CallDrawPage, or the moved data when CallDrawPage was
          // skipped.
          GM.DrawAllData(e.Graphics, false);


          e.HasMorePages = HasMorePages;

          SpecialHasMorePages = false;

          this.PageCounter++;

          SpecialMovePointDrawMode = false;
          return;
        }

        {
          if (comboBox_PageSelection.SelectedIndex < 0)
          {
            comboBox_PageSelection.SelectedIndex = 0;
          }

          GM.Init(e.Graphics);

          // During button_Print the drawing was built before Print was called, so only the refresh
          // preview rebuilds it here.
          if (IsInPrintMode == false)
          {
            int pageindex = 0;
            CallDrawPage(pageindex, 0, false);
          }

          GM.DrawAllData(e.Graphics, false);

          SpecialHasMorePages = HasMorePages;
          // One page per Print call; button_Print loops and calls Print again for each further
          // section.
          e.HasMorePages = false;

          this.PageCounter++;

          SpecialMovePointDrawMode = false;
        }
      }


      private void comboBox_PrinterSelection_SelectedIndexChanged(object sender, EventArgs e)
      {
        // Changing the printer changes its paper list, so sizes are reloaded and the preview
        // marked stale.
        this.printDocument.PrinterSettings.PrinterName = comboBox_PrinterSelection.SelectedItem.ToString();

        LoadPaperSizes();
        SetRefresh();
      }
      

      /// <summary>
      /// Rebuilds MyPaperSizes and the paper combo from the current printer, sorted by name, then
      /// selects the first entry, which raises the paper change handler.
      /// </summary>
      public  void LoadPaperSizes()
      {
        MyPaperSizes.Clear();

        MyPaperSizesNameLength = 0;

        int counter = 0;
        foreach (System.Drawing.Printing.PaperSize paper_in in printDocument.PrinterSettings.PaperSizes)
        {
          PrintPreviewForm.PaperSizeEntry paper = new PrintPreviewForm.PaperSizeEntry();

          // Hundredths of an inch to centimetres, rounded to two places, e.g. 827 x 1169 gives
          // 21.01 x 29.69 cm.
          double breite = Math.Round(paper_in.Width / 100.0 * 2.54, 2);
          double hoehe  = Math.Round(paper_in.Height / 100.0 * 2.54, 2);

          paper.name    = paper_in.PaperName;
          paper.comment = " - " +breite.ToString()+ " x " +hoehe.ToString()+" cm";
          // Remembers the position in the printer's list, which the sort below changes for the
          // combo.
          paper.index   = counter;


          MyPaperSizesNameLength = Math.Max(MyPaperSizesNameLength, paper.name.Length);

          MyPaperSizes.Add(paper);
          counter++;
        }

        // Uses PaperSizeEntry.CompareTo, i.e. ordering by name.
        MyPaperSizes.Sort();

        comboBox_PagesizeSelection.Items.Clear();

        foreach (PrintPreviewForm.PaperSizeEntry paper in MyPaperSizes)
        {
          String txt =  paper.name+" : "+paper.comment;

          int n = comboBox_PagesizeSelection.Items.Add(txt);
        }
        // With no paper sizes reported the combo is empty and setting index 0 throws.
        comboBox_PagesizeSelection.SelectedIndex = 0;
      }


      private void TEST()
      {
      }


			/// <summary>
			/// Applies the selected paper to printDocument and derives PaperWidth/Height and
			/// PrintableWidth/Height in millimetres; ignored until Load has finished.
			/// </summary>
			public void LoadPaperData()
			{
				if (isReady == true)
				{
					// The combo is sorted, so the entry's stored index is needed to pick the
					// matching PaperSize from the printer.
					printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.PaperSizes[(MyPaperSizes[comboBox_PagesizeSelection.SelectedIndex]).index];

					// In modes 2 and 3 the largest width and height offered by the printer are
					// combined into a custom size with three times that height.
					if (GetPrintPaperMode() >= 2)
					{
						int width = printDocument.DefaultPageSettings.PaperSize.Width;
						int height = printDocument.DefaultPageSettings.PaperSize.Height;

						foreach (System.Drawing.Printing.PaperSize paper_in in printDocument.PrinterSettings.PaperSizes)
						{
							if (paper_in.Width > width)
							{
								width = paper_in.Width;
							}

							if (paper_in.Height > height)
							{
								height = paper_in.Height;
							}

						}
						printDocument.DefaultPageSettings.PaperSize = new PaperSize(@"dx", width, height * 3);
					}

					// For landscape, paper width and height are swapped, while the printable-area
					// values are taken as reported.
					if (printDocument.DefaultPageSettings.Landscape == false)
					{
						PaperWidth     = printDocument.DefaultPageSettings.PaperSize.Width     / 10.0 * 2.54;
						PaperHeight    = printDocument.DefaultPageSettings.PaperSize.Height    / 10.0 * 2.54;
						PrintableWidth = printDocument.DefaultPageSettings.PrintableArea.Width  / 10.0 * 2.54;
						PrintableHeight= printDocument.DefaultPageSettings.PrintableArea.Height / 10.0 * 2.54;
					}
					else
					{
						PaperWidth     = printDocument.DefaultPageSettings.PaperSize.Height / 10.0 * 2.54;
						PaperHeight    = printDocument.DefaultPageSettings.PaperSize.Width  / 10.0 * 2.54;
						PrintableWidth = printDocument.DefaultPageSettings.PrintableArea.Width     / 10.0 * 2.54;
						PrintableHeight= printDocument.DefaultPageSettings.PrintableArea.Height    / 10.0 * 2.54;
					}

					BaseZoom = printPreviewControl.Zoom;
				}
			}

      private void comboBox_PagesizeSelection_SelectedIndexChanged(object sender, EventArgs e)
      {
        LoadPaperData();
        SetRefresh();
      }

      /// <summary>
      /// Maps the slider to preview zoom, e.g. value 15 gives 0.5.
      /// </summary>
      private void trackBar_PageZoom_Scroll(object sender, EventArgs e)
      {
        printPreviewControl.Zoom = ((double)trackBar_PageZoom.Value) / 30.0;
      }


      /// <summary>
      /// Normal modes print directly; modes 2 and 3 first check the maximum length, build the
      /// drawing once, then print section after section until GM.SetPaperData no longer asks for
      /// another pass.
      /// </summary>
      private void button_Print_Click(object sender, EventArgs e)
      {
        // Cleared first so a normal-mode print does not run with a special-paper state left over
        // from an earlier run.
        GraphicManagerClass.SpecialPaperPrintUsed    = false;
        GraphicManagerClass.SpecialPaperPrintStart   = false;
        IsInPrintMode = true;

        CurrentPageNumber         = 0;
        PrintedCurrentPageNumber  = 0;

        if (GetPrintPaperMode() >= 2)
        {
          double width = 0.0;
          double height = 0.0;
          double checkheight = 0.0;


          // Dots become commas before parsing with the current culture, so the value is read as a
          // decimal only where comma is the decimal separator; the number is taken as centimetres
          // and becomes hundredths of an inch, e.g. 100 gives 3937.
          if (double.TryParse(textBox_Rollenbreite.Text.Replace('.', ','), out width) == true)
          {
            if (double.TryParse(textBox_Rollenlaenge_MAX.Text.Replace('.', ','), out height) == true)
            {
              checkheight = height;

              width  = (width  / 2.54) * 100.0;
              height = (height / 2.54) * 100.0;

              printDocument.PrinterSettings.DefaultPageSettings.Landscape = false;
              printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize(@"dx", (int)width, (int)height);
              printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.DefaultPageSettings.PaperSize;


              PaperWidth     = printDocument.DefaultPageSettings.PaperSize.Width     / 10.0 * 2.54;
              PaperHeight    = printDocument.DefaultPageSettings.PaperSize.Height    / 10.0 * 2.54;
              PrintableWidth = printDocument.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
              PrintableHeight= printDocument.DefaultPageSettings.PrintableArea.Height/ 10.0 * 2.54;

              // Printable area is forced to the full paper size for this custom format.
              PrintableWidth = PaperWidth; 
              PrintableHeight= PaperHeight;

            }
          }

					double xx = printDocument.DefaultPageSettings.PaperSize.Width  / 10.0;
					double yy = printDocument.DefaultPageSettings.PaperSize.Height / 10.0;

					double yxx= printDocument.DefaultPageSettings.PrintableArea.Width  / 10.0;
          // Printable-area height converted with /10*2.54; the entered maximum in checkheight is
          // compared against it.
          double yyy = printDocument.DefaultPageSettings.PrintableArea.Height / 10.0*2.54;

          // Printing stops with an error box when the entered maximum exceeds that height;
          // checkheight stays 0 when either text fails to parse, so the check then passes.
          if (checkheight > yyy)
          {
            DialogResult dr = MessageBox.Show("FEHLER: MAXIMALE ROLLENLAENGE FEHLERHAFT!", "FEHLER", MessageBoxButtons.OK, MessageBoxIcon.Error);

            this.Show();

            return;
          }

          GraphicManagerClass.SpecialPaperPrintUsed  = true;
          GraphicManagerClass.SpecialPaperPrintStart = true;

          //INITIALISIERU-lauf
          GraphicCanvas_GDIPlus.PrintGraphicsControl = printPreviewControl.CreateGraphics();
          // Builds the drawing once before printing, while GraphicCanvas_GDIPlus has a Graphics
          // from the preview control; later page events skip this because IsInPrintMode is true.
          bool HasMorePages = CallDrawPage(0, 0, false);

          GraphicManagerClass.SpecialPaperPrintUsed  = true;
          GraphicManagerClass.SpecialPaperPrintStart = true;

          bool doagain = true;
          // Each pass sizes the paper, lets GM.SetPaperData place its data, prints one section and
          // repeats while SetPaperData returns true.
          while (doagain == true)
          {
            doagain = false;


            width  = 0.0;
            height = 0.0;

            if (double.TryParse(textBox_Rollenbreite.Text.Replace('.', ','), out width) == true)
            {
              width  = (width  / 2.54) * 100.0;

              printDocument.PrinterSettings.DefaultPageSettings.Landscape = false;
              // Provisional height of 20 widths; the cast applies to width before the
              // multiplication, e.g. 3937 gives 78740.
              printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize(@"dx", (int)width, (int)width*20);
              printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.DefaultPageSettings.PaperSize;


              PaperWidth     = printDocument.DefaultPageSettings.PaperSize.Width     / 10.0 * 2.54;
              PaperHeight    = printDocument.DefaultPageSettings.PaperSize.Height    / 10.0 * 2.54;
              PrintableWidth = printDocument.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
              PrintableHeight= printDocument.DefaultPageSettings.PrintableArea.Height/ 10.0 * 2.54;

              PrintableWidth = PaperWidth;
              PrintableHeight= PaperHeight;
                
            }

            bool forceAgain = GM.SetPaperData(PrintableWidth, PrintableHeight, 0, GetPrintPaperMode());

            //CHECK for maximum PrintSize!!!!
            width  = printDocument.DefaultPageSettings.PaperSize.Width;
            // FirstMaxPaperHeight/10 is shown in textBox_Rollenlaenge; dividing that by 2.54 and
            // multiplying by 100 gives hundredths of an inch, e.g. 5000 gives 19685.
            height = (int)(GM.FirstMaxPaperHeight / 10.0 / 2.54 * 100.0);
            
            textBox_Rollenlaenge.Text = (GM.FirstMaxPaperHeight / 10.0 ).ToString();


            printDocument.PrinterSettings.DefaultPageSettings.Landscape = false;
            printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize(@"dx", (int)width, (int)height);
            printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.DefaultPageSettings.PaperSize;


            PaperWidth     = printDocument.DefaultPageSettings.PaperSize.Width     / 10.0 * 2.54;
            PaperHeight    = printDocument.DefaultPageSettings.PaperSize.Height    / 10.0 * 2.54;
            PrintableWidth = printDocument.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
            PrintableHeight= printDocument.DefaultPageSettings.PrintableArea.Height/ 10.0 * 2.54;

            PrintableWidth = PaperWidth;
            PrintableHeight= PaperHeight;

            printDocument.Print();


            if (forceAgain == true)
            {
              // Later passes run with SpecialPaperPrintStart cleared, unlike the first.
              GraphicManagerClass.SpecialPaperPrintStart = false;
              doagain = true;
            }
          }
        }
        else
        {
          printDocument.Print();
        }

        // Re-shows the form after printing.
        this.Show();
      }

      private void comboBox_PageSelection_SelectedIndexChanged(object sender, EventArgs e)
      {
        SetRefresh();
      }
      
      private void printPreviewControl_MouseWheelControl(object sender, MouseEventArgs e)
      {
        printPreviewControl_MouseWheelSlider(sender, e);
      }

      /// <summary>
      /// Wheel up raises the slider by one up to its maximum; wheel down lowers it only while Value
      /// exceeds Minimum+1, so the wheel stops at 2 while dragging reaches 1.
      /// </summary>
      private void printPreviewControl_MouseWheelSlider(object sender, MouseEventArgs e)
      {
        if (e.Delta > 0)
        {
          if (trackBar_PageZoom.Value < trackBar_PageZoom.Maximum)
          {
            trackBar_PageZoom.Value = trackBar_PageZoom.Value + 1;
          }
        }
        else
        {
          if (trackBar_PageZoom.Value > trackBar_PageZoom.Minimum + 1)
          {
            trackBar_PageZoom.Value = trackBar_PageZoom.Value - 1;
          }
        }
        trackBar_PageZoom_Scroll(sender, e);
      }

      /// <summary>
      /// Subclasses override this to put page content into GM and report whether another page
      /// follows; the base draws nothing and returns false.
      /// </summary>
      public virtual bool CallDrawPage(int startpageindex, int pagecounter, bool onePage)
      {
        return false;
      }

      /// <summary>
      /// Subclasses override this to edit the options; the base only shows an internal error
      /// message.
      /// </summary>
      public virtual void CallSettings(PrintOptionsData options)
      {
        DialogResult dr = MessageBox.Show("INTERNER FEHLER: PrintPage::CallSettings unterscheidet sich.....", "INTERNER FEHLER!!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      /// <summary>
      /// Resets the page list to just the all-pages entry at combo index 0, which has no
      /// PageIndexList entry.
      /// </summary>
      public void InitPages()
      {
        this.comboBox_PageSelection.Items.Clear();
        PageIndexList.Clear();

        Int32 n = this.comboBox_PageSelection.Items.Add("alle Seiten");
      }

      /// <summary>
      /// Pages added this way get consecutive indices 0, 1, 2 and the selection returns to the
      /// all-pages entry each time.
      /// </summary>
      public void AddPage(String text)
      {
        this.comboBox_PageSelection.Items.Add(text);
        comboBox_PageSelection.SelectedIndex = 0;

        int count = PageIndexList.Count;
        PageIndexList.Add(count);
      }

      /// <summary>
      /// Adds a page with an explicit index and leaves the current selection unchanged.
      /// </summary>
      public void AddPage(String text, int index)
      {
        Int32 n = this.comboBox_PageSelection.Items.Add(text);
        PageIndexList.Add(index);
      }


      /// <summary>
      /// Shared by both scale combos; copying X to Y raises this handler again for Y before the
      /// values are written to GM.
      /// </summary>
      private void comboBox_PrintSize_SelectedIndexChanged(object sender, EventArgs e)
      {
        if (IsXYTheSame == true)
        {
          comboBox_PrintSizeY.SelectedIndex = comboBox_PrintSizeX.SelectedIndex;
        }

        if (comboBox_PrintSizeX.SelectedIndex >= 0)
        {
          // The value column is stored as object, so it is turned into text and parsed back as a
          // double.
          GM.MasstabValueX  = double.Parse(massstab[comboBox_PrintSizeX.SelectedIndex, 1].ToString());
        }

        if (comboBox_PrintSizeY.SelectedIndex >= 0)
        {
          GM.MasstabValueY  = double.Parse(massstab[comboBox_PrintSizeY.SelectedIndex, 1].ToString());
        }

        // Picking a preset scale always switches back to fixed size.
        this.radioButton_SizeFix.Checked = true;
        this.radioButton_SizeFree.Checked= false;

        SetRefresh();
      }

      private void button_ViewReset_Click(object sender, EventArgs e)
      {
        printPreviewControl.Zoom = BaseZoom;
      }

      private void button_Close_Click(object sender, EventArgs e)
      {
        this.Close();
      }

      private void button_Settings_Click(object sender, EventArgs e)
      {
        CallSettings(GlobalOptions);
        SetRefresh();
      }

      /// <summary>
      /// Also called from later Loads, so the preview is rebuilt whenever the form comes back.
      /// </summary>
      private void button_Refresh_Click(object sender, EventArgs e)
      {
        CallRefresh();
      }

      /// <summary>
      /// Rebuilds the preview; in modes 2 and 3 it uses two stages: a provisional paper 20 widths
      /// tall first, then paper resized to GM.FirstMaxPaperHeight.
      /// </summary>
      private void CallRefresh()
      {
        IsInPrintMode = false;
        
        CurrentPageNumber         = 0;
        PrintedCurrentPageNumber  = 0;

        GraphicManagerClass.SpecialPaperPrintUsed    = false;
        GraphicManagerClass.SpecialPaperPrintStart   = false;

        // Sets the provisional tall paper so the first render has room for all the data.
        if (GetPrintPaperMode() >= 2)
        {
          GraphicManagerClass.SpecialPaperPrintUsed  = true;
          GraphicManagerClass.SpecialPaperPrintStart = true;

          double width = 0.0;


          if (double.TryParse(textBox_Rollenbreite.Text.Replace('.', ','), out width) == true)
          {
            width  = (width  / 2.54) * 100.0;

            printDocument.PrinterSettings.DefaultPageSettings.Landscape = false;
            printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize(@"dx", (int)width, (int)width*20);
            printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.DefaultPageSettings.PaperSize;


            PaperWidth     = printDocument.DefaultPageSettings.PaperSize.Width     / 10.0 * 2.54;
            PaperHeight    = printDocument.DefaultPageSettings.PaperSize.Height    / 10.0 * 2.54;
            PrintableWidth = printDocument.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
            PrintableHeight= printDocument.DefaultPageSettings.PrintableArea.Height/ 10.0 * 2.54;


            PrintableWidth = PaperWidth;
            PrintableHeight= PaperHeight;
          }
        }

        GraphicManagerClass.SpecialPaperPrintStart = true;
        // Marks the preview for regeneration, which runs PrintPageEvent again through the preview
        // control.
        printPreviewControl.InvalidatePreview();

        button_Refresh.BackColor = RefreshButtonColor;
        // Processes pending messages so the preview can regenerate before FirstMaxPaperHeight is
        // read below.
        Application.DoEvents();

        if (GetPrintPaperMode() >= 2)
        {
          double width = 0.0;

          if (double.TryParse(textBox_Rollenbreite.Text.Replace('.', ','), out width) == true)
          {
            {
              GraphicManagerClass.SpecialPaperPrintUsed  = true;
              GraphicManagerClass.SpecialPaperPrintStart = true;
              width  = (width / 2.54) * 100.0;
              // Same conversion as in button_Print, e.g. FirstMaxPaperHeight 5000 gives 19685
              // hundredths of an inch.
              double height = (int)(GM.FirstMaxPaperHeight / 10.0 / 2.54 * 100.0);


              textBox_Rollenlaenge.Text = (GM.FirstMaxPaperHeight / 10.0 ).ToString();


              printDocument.PrinterSettings.DefaultPageSettings.Landscape = false;
              printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize(@"dx", (int)width, (int)height);
              printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.DefaultPageSettings.PaperSize;


              PaperWidth     = printDocument.DefaultPageSettings.PaperSize.Width     / 10.0 * 2.54;
              PaperHeight    = printDocument.DefaultPageSettings.PaperSize.Height    / 10.0 * 2.54;
              PrintableWidth = printDocument.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
              PrintableHeight= printDocument.DefaultPageSettings.PrintableArea.Height/ 10.0 * 2.54;


              PrintableWidth = PaperWidth;
              PrintableHeight= PaperHeight;

              GraphicManagerClass.SpecialPaperPrintStart = true;
              // Second regeneration, now on the resized paper.
              printPreviewControl.InvalidatePreview();
            }
          }
        }
      }

      /// <summary>
      /// Adds a rectangle of the printable size at the origin to GM's geometry and passes the full
      /// paper size to SetPaperData; its result is not used here.
      /// </summary>
      public void CreatePrintPage()
      {
        GMGeomRectangle rec = GM.DC.GL.GLAddRectCoord(0, 0, PrintableWidth, PrintableHeight, 0);
        bool forceAgain = GM.SetPaperData(PaperWidth, PaperHeight, 0, GetPrintPaperMode());
      }


      /// <summary>
      /// Shows the system print dialog on printDocument, then syncs the printer and paper combos
      /// with whatever it left set, whatever button closed the dialog.
      /// </summary>
      private void button_PrinterSettings_Click(object sender, EventArgs e)
      {
        int n = 0;

        PrintDialog p = new PrintDialog();
        p.Document = printDocument;
        p.ShowDialog();
        // Read before the combos are updated, because reloading the sizes selects index 0 again
        // and LoadPaperData then overwrites the document's paper.
        string papername = printDocument.DefaultPageSettings.PaperSize.PaperName;
        for (int i = 0; i < comboBox_PrinterSelection.Items.Count; i++)
        {
          // n equals i here; selecting another printer also reloads its paper sizes through the
          // change handler.
          if ((comboBox_PrinterSelection.Items[i].ToString()).CompareTo(printDocument.DefaultPageSettings.PrinterSettings.PrinterName) == 0)
          {
            comboBox_PrinterSelection.SelectedIndex = n;
            break;
          }
          n++;
        }


        // Called explicitly because selecting the printer already shown raises no change event.
        LoadPaperSizes();

        n = 0;
        foreach (PrintPreviewForm.PaperSizeEntry paper in MyPaperSizes)
        {
          // Picks the first entry with the exact name; the paper stays at index 0 if none matches.
          if ((paper.name).CompareTo(papername) == 0)
          {
            comboBox_PagesizeSelection.SelectedIndex = n;
            break;
          }
          n++;
        }

      }


      /// <summary>
      /// Typing a size switches to free size, and a plain number sets both X and Y scale to the
      /// same value; text such as 1:250 does not parse and leaves the scale unchanged.
      /// </summary>
      private void textBox_PrintSizeX_TextChanged(object sender, EventArgs e)
      {
        radioButton_SizeFix.Checked = false;
        this.radioButton_SizeFree.Checked = true;

        double value = 0.0;
        if (double.TryParse(textBox_PrintSizeX.Text, out value) == true)
        {
          GM.MasstabValueX = value;
          GM.MasstabValueY = value;
        }

        SetRefresh();
      }
      
      /// <summary>
      /// Same as the X box: a number sets both axes.
      /// </summary>
      private void textBox_PrintSizeY_TextChanged(object sender, EventArgs e)
      {
        radioButton_SizeFix.Checked = false;
        this.radioButton_SizeFree.Checked = true;

        double value = 0.0;
        if (double.TryParse(textBox_PrintSizeY.Text, out value) == true)
        {
          GM.MasstabValueX = value;
          GM.MasstabValueY = value;
        }

        SetRefresh();
      }

      /// <summary>
      /// Each radio change reloads paper data, which does nothing before Load has finished.
      /// </summary>
      private void radioButton_SizeFix_CheckedChanged(object sender, EventArgs e)
      {
        LoadPaperData();
      }

      private void radioButton_SizeFree_CheckedChanged(object sender, EventArgs e)
      {
        LoadPaperData();
      }

      public void SetStateOk()
      {
        this.textBox_State.BackColor = Color.WhiteSmoke;
      }

      public void SetStateError()
      {
        this.textBox_State.BackColor = Color.Yellow;
      }

      public void SetStateText(string text)
      {
        textBox_State.Text = text;
      }

      private void printPreviewControl_Validated(object sender, EventArgs e)
      {
        BaseZoom = printPreviewControl.Zoom;
      }

      private void PrintPreviewForm_SizeChanged(object sender, EventArgs e)
      {
        BaseZoom = printPreviewControl.Zoom;
      }

      /// <summary>
      /// The mode decides in LoadPaperData whether a custom size is built.
      /// </summary>
      private void comboBox_PrintMode_SelectedIndexChanged(object sender, EventArgs e)
      {
        LoadPaperData();
        SetRefresh();
      }


      /// <summary>
      /// Builds the options path; the axis name has /, \, | and . replaced by _, so e.g. A.1/B
      /// becomes A_1_B.
      /// </summary>
      private string GetOptionsFilepath()
      {
        string filepath = "";

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < MainOptionAxisName.Length; i++)
        {
          char c = MainOptionAxisName[i];
          if (c == '/' || c == '\\' || c == '|' || c == '.')
          {
            c = '_';
          }
          sb.Append(c);
        }

        // All three parts must be non-empty; the non-short-circuit & still gives the same result,
        // since each operand is a plain comparison.
        if (MainOptionProjectPath.Length > 0 & MainOptionProjectName.Length > 0 & MainOptionAxisName.Length > 0 )
        {
          filepath = (MainOptionProjectPath               + @"/" +
                      MainOptionProjectName               + @"/opt/" +
                      sb                                  + @".pdr");
        }
        else
        {
          // Otherwise one .pdr file next to the current master project is used.
          filepath = (caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath               + @"/" +
                      caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + @".pdr");
        }

        return filepath;
      }

      /// <summary>
      /// Copies the current texts and combo indices into GlobalOptions and writes them; any failure
      /// is reported in two message boxes, the second showing path, error and version.
      /// </summary>
      private void SaveOptions()
      {
        String filepath = "";
        try
        {

          filepath = GetOptionsFilepath();
          GlobalOptions.Rollenbreite                    = textBox_Rollenbreite.Text;
          GlobalOptions.Rollenlaenge                    = textBox_Rollenlaenge_MAX.Text;
          GlobalOptions.PrinterSelectionIndex           = comboBox_PrinterSelection.SelectedIndex;
          GlobalOptions.PagesizeSelection               = comboBox_PagesizeSelection.SelectedIndex;


          bool bb = caldero.SerializationContainer.SaveToFile(GlobalOptions, filepath);
        }
        catch (Exception err1)
        {
          DialogResult dr = MessageBox.Show("FEHLER: PrintOptions konnt nicht gespeichert werden!!!", "FEHLER!!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
          MessageBox.Show("FILENAME: "+filepath+"\n"+
            "ERROR: "+err1.Message+"\n"+
            "VERSION: "+Application.ProductVersion.ToString()+"\n\n"+

                          filepath);
        }
      }

      /// <summary>
      /// Reads GlobalOptions from the file and pushes its values into the controls; any failure,
      /// including a missing file, resets to defaults with width 1400.
      /// </summary>
      private void LoadOptions()
      {
        String filepath = GetOptionsFilepath();
        try
        {
          GlobalOptions = (PrintOptionsData)caldero.SerializationContainer.LoadFromFile(filepath);


          textBox_Rollenbreite.Text                    = GlobalOptions.Rollenbreite;
          textBox_Rollenlaenge_MAX.Text                = GlobalOptions.Rollenlaenge;
          // Printer before paper size: changing the printer reloads the size list and selects
          // index 0, which the stored paper index then replaces.
          comboBox_PrinterSelection.SelectedIndex      = GlobalOptions.PrinterSelectionIndex;
          comboBox_PagesizeSelection.SelectedIndex     = GlobalOptions.PagesizeSelection;
        }
        catch
        {
          // Fields assigned before the exception keep their loaded values; only the width is reset
          // here.
          GlobalOptions = new PrintPreviewForm.PrintOptionsData();
          textBox_Rollenbreite.Text = "1400";
        }
      }


      /// <summary>
      /// Closing only hides the form so the instance and its settings can be shown again; options
      /// are saved every time.
      /// </summary>
      private void PrintPreviewForm_FormClosing(object sender, FormClosingEventArgs e)
      {
        SaveOptions();

        e.Cancel = true;
        this.Hide();
      }


      private void button_TEST_Click_1(object sender, EventArgs e)
      {
        SideMoveOffsetX += SideMoveAdd;

        IsInPrintMode = false;
        printPreviewControl.InvalidatePreview();
      }

      /// <summary>
      /// Button moves change the offsets by SideMoveAdd and rebuild the preview; UP increases Y and
      /// DOWN decreases it.
      /// </summary>
      private void button_MOVE_LEFT_Click(object sender, EventArgs e)
      {
        SideMoveOffsetX -= SideMoveAdd;

        IsInPrintMode = false;
        printPreviewControl.InvalidatePreview();
      }

      private void button_MOVE_UP_Click(object sender, EventArgs e)
      {
        SideMoveOffsetY += SideMoveAdd;

        IsInPrintMode = false;
        printPreviewControl.InvalidatePreview();
      }

      private void button_MOVE_RIGHT_Click(object sender, EventArgs e)
      {
        SideMoveOffsetX += SideMoveAdd;

        IsInPrintMode = false;
        printPreviewControl.InvalidatePreview();
      }

      private void button_MOVE_DOWN_Click(object sender, EventArgs e)
      {
        SideMoveOffsetY -= SideMoveAdd;

        IsInPrintMode = false;
        printPreviewControl.InvalidatePreview();
      }


      private void button_MOVE_RESET_Click(object sender, EventArgs e)
      {
        SideMoveOffsetX = 0.0; 
        SideMoveOffsetY = 0.0;

        IsInPrintMode = false;
        printPreviewControl.InvalidatePreview();
      }


      /// <summary>
      /// Records where a drag starts; the offset is applied once on release, not while moving.
      /// </summary>
      private void printPreviewControl_MouseDown(object sender, MouseEventArgs e)
      {
        this.sideMoveLastX = e.X;
        this.sideMoveLastY = e.Y;

        this.Cursor = System.Windows.Forms.Cursors.Hand;
        System.Windows.Forms.Application.DoEvents();
      }

      private void printPreviewControl_MouseUp(object sender, MouseEventArgs e)
      {
        // X is subtracted and Y added, e.g. pressing at (100,50) and releasing at (130,40) changes
        // OffsetX by -30 and OffsetY by -10.
        this.SideMoveOffsetX -= e.X - this.sideMoveLastX;
        this.SideMoveOffsetY += e.Y - this.sideMoveLastY;

        this.Cursor = System.Windows.Forms.Cursors.Default;
        System.Windows.Forms.Application.DoEvents();

       this.CallSideMoveEnd();
      }

      private void printPreviewControl_MouseLeave(object sender, EventArgs e)
      {
        this.Cursor = System.Windows.Forms.Cursors.Default;
        System.Windows.Forms.Application.DoEvents();
      }

      /// <summary>
      /// Without a move target only the preview is rebuilt; otherwise the current offsets and angle
      /// go to LastMoveBasePointList and the next page event draws without CallDrawPage.
      /// </summary>
      public void CallSideMoveEnd()
      {
        if (GMGeomList.LastMoveBasePointList == null)
        {
          IsInPrintMode = false;
          printPreviewControl.InvalidatePreview();
          return;
        }

      
        GMGeomList.LastMoveBasePointList.MoveBasePoint(SideMoveOffsetX, SideMoveOffsetY, SideMoveAngle);
        SpecialMovePointDrawMode = true;
        printPreviewControl.InvalidatePreview();
      }

      private void printPreviewControl_MouseMove(object sender, MouseEventArgs e)
      {
      
      }

      /// <summary>
      /// The angle is only taken when the box loses focus and parses; otherwise the old angle
      /// stays.
      /// </summary>
      private void textBox_ROTATION_Leave(object sender, EventArgs e)
      {
        double rotvalue = 0.0;
        if (double.TryParse(this.textBox_ROTATION.Text, out rotvalue) == true)
        {
          SideMoveAngle = rotvalue;
          IsInPrintMode = false;
          printPreviewControl.InvalidatePreview();
        }
      }

      /// <summary>
      /// The entered value is stored times 10 in GM.UserSettingMaxPaperHeight; when it does not
      /// parse as a double an integer parse is tried, and if both fail GM is left unchanged.
      /// </summary>
      private void textBox_Rollenlaenge_MAX_TextChanged(object sender, EventArgs e)
      {
        double value = 0.0;
        if (double.TryParse(this.textBox_Rollenlaenge_MAX.Text, out value) == true)
        {
          GM.UserSettingMaxPaperHeight = value * 10;
        }
        else
        {
          int n = 0;
          if (int.TryParse(this.textBox_Rollenlaenge_MAX.Text, out n) == true)
          {
            GM.UserSettingMaxPaperHeight = n * 10.0;
          }
        }
      }

      /// <summary>
      /// Persisted settings; Rollenlaenge holds the maximum-length text and UserSettingsList holds
      /// entries of UserDefinedPrintOptionsBase.
      /// </summary>
      public class PrintOptionsData : caldero.SerializationInterface
			{
				public string Rollenbreite = string.Empty;
				public string Rollenlaenge = string.Empty;
				public int PrinterSelectionIndex;
				public int PagesizeSelection;
				public List<PrintPreviewForm.UserDefinedPrintOptionsBase> UserSettingsList = new List<PrintPreviewForm.UserDefinedPrintOptionsBase>();

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
          // Fields are passed to the callback under version 1 in this order: two strings, two
          // ints, then the list.
          cb.HandleVersion(1);
          
          cb.AddString(ref Rollenbreite); 
          cb.AddString(ref Rollenlaenge); 
          cb.AddInt(ref PrinterSelectionIndex); 
          cb.AddInt(ref PagesizeSelection);

          cb.AddGenericObjectList(UserSettingsList); 
        }
      }

			/// <summary>
			/// Base for the entries of UserSettingsList; it only passes version 1 to the callback.
			/// </summary>
			public class UserDefinedPrintOptionsBase : caldero.SerializationInterface
			{
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
          cb.HandleVersion(1);
        }
      }

      /// <summary>
      /// One printer paper size: display name, size text in centimetres and its position in the
      /// printer's PaperSizes.
      /// </summary>
      class PaperSizeEntry : IComparable<PrintPreviewForm.PaperSizeEntry>
      {
        public string name    = "";
        public string comment = "";
        public int    index   = -1;

      
        /// <summary>
        /// Orders by name with string.CompareTo, used by MyPaperSizes.Sort.
        /// </summary>
        public int CompareTo(PrintPreviewForm.PaperSizeEntry other)
        {
          return this.name.CompareTo(other.name);
        }
      }
    }
}
