/*
 * Lets a user browse and edit the drawing styles of one category (point, line, surface, measure or
 * text) held by the StyleManagement singleton. initializeControls(type) has to run first: it
 * stores the category in currentStyleType, binds that category's styles to the list box, puts the
 * first style into the property grid, installs custom editors and draws a preview. After that, a
 * selection change moves the grid to the picked style and rebuilds the editors. Each committed
 * grid edit repaints the preview, and each list repaint redraws the preview for the selected row.
 * currentStyleType is the state every method branches on, and the grid's SelectedObject is the
 * object the preview reads.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.ComponentModel;
using ObreDex;

namespace MelreRen
{
    public partial class xctrlStyles : DevExpress.XtraEditors.XtraUserControl
    {
        #region private members
        /// <summary>
        /// Holds the style of the list row drawn most recently. initializeControls sets it to the
        /// first item, and listBoxControlStyles_DrawItem overwrites it for every row it paints
        /// before drawing its styleMeaning, so after a repaint it is not necessarily the selected
        /// style.
        /// </summary>
        private GARVOTORStyle style;
        private Brush backBrush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// Category that chooses the branch in drawPreview, initializeControls and both list box
        /// handlers. Only initializeControls or the private CurrentStyleType setter changes it;
        /// until then it holds the enum's default value.
        /// </summary>
        private StyleTypes currentStyleType;
        /// <summary>
        /// The per-category current styles start as fresh instances, so the public getters return
        /// an object rather than null before any selection or assignment.
        /// listBoxControlStyles_SelectedIndexChanged replaces the field of the active category with
        /// the style it hands to the grid.
        /// </summary>
        private GARVOTORStylePoint currentPointStyle = new GARVOTORStylePoint();
        private GARVOTORStyleLine currentLineStyle = new GARVOTORStyleLine();
        private GARVOTORStyleSurface currentSurfaceStyle = new GARVOTORStyleSurface();
        private GARVOTORStyleMeasure currentMeasureStyle = new GARVOTORStyleMeasure();
        private GARVOTORStyleText currentTextStyle = new GARVOTORStyleText();       
        

        /// <summary>
        /// Size of the description control as laid out by InitializeComponent, later passed to the
        /// one-time auto-height reset.
        /// </summary>
        private Size _originalsize;

        /// <summary>
        /// True until the grid raises its first FocusedRowChanged; that first event is ignored and
        /// only clears the flag.
        /// </summary>
        bool firstRowChange = true;
        /// <summary>
        /// Guards ResetAutoheightFirstTime so that its reset runs at most once per control
        /// instance.
        /// </summary>
        bool firstAutoHeight = true;
        #endregion

        /// <summary>
        /// The controls created by InitializeComponent must exist before their size is read and
        /// AutoHeight is set.
        /// </summary>
        public xctrlStyles()
        {
            InitializeComponent();


            // The size is read before the next line enables AutoHeight, which lets the description
            // control resize itself to its text.
            _originalsize = this.propertyDescriptionControl1.Size;
            this.propertyDescriptionControl1.AutoHeight = true;

            var t = veltaNia.garvotor_commonUI.UIHelpers.ToRepositoryItem<GARVOTORStylePoint.Symbol3DReplacements, DescriptionAttribute>(d => d.Description);
        }
        #region public members

        private StyleTypes CurrentStyleType
        {
            get { return this.currentStyleType; }
            set { this.currentStyleType = value; }
        }
        /// <summary>
        /// Cast of the list box selection; it yields null when nothing is selected, since casting a
        /// null reference succeeds.
        /// </summary>
        public GARVOTORStyle ListBoxSelectedItem
        {
            get { return (GARVOTORStyle)listBoxControl1.SelectedItem; }
        }
        /// <summary>
        /// After a selection, each Current* property returns the same object the grid edits, so
        /// grid changes show through it without copying. Its setter replaces only the field; it
        /// neither reselects the list nor updates the grid.
        /// </summary>
        public GARVOTORStylePoint CurrentPointStyle
        {
            get { return currentPointStyle; }
            set { this.currentPointStyle = value; }
        }

        public GARVOTORStyleLine CurrentLineStyle
        {
            get { return currentLineStyle; }
            set { this.currentLineStyle = value; }
        }

        public GARVOTORStyleSurface CurrentSurfaceStyle
        {
            get { return currentSurfaceStyle; }
            set { this.currentSurfaceStyle = value; }
        }

        public GARVOTORStyleMeasure CurrentMeasureStyle
        {
            get { return currentMeasureStyle; }
            set { this.currentMeasureStyle = value; }
        }

        public GARVOTORStyleText CurrentTextStyle
        {
            get { return currentTextStyle; }
            set { this.currentTextStyle = value; }
        }

        /// <summary>
        /// Paints the preview for the grid's SelectedObject straight onto panelControlPreview
        /// through CreateGraphics rather than in a Paint handler. The picture therefore lasts only
        /// until the panel repaints itself, and it is renewed only when this method runs again. The
        /// object is cast to the type of currentStyleType. Any exception, for example from a null
        /// SelectedObject or a mismatched type, lands in the catch and stops the drawing at that
        /// point. Each branch returns after drawing, so only one category is painted per call.
        /// </summary>
        private void drawPreview()
        {
            try
            {
                if (currentStyleType == StyleTypes.Point)
                {
                    using (Graphics g = panelControlPreview.CreateGraphics())
                    {
                        // Only the point branch clears the whole panel first; the other branches
                        // draw over what is already there.
                        g.Clear(Color.LightGray);
                        GARVOTORStylePoint ps = (GARVOTORStylePoint)this.propertyGridControl1.SelectedObject;
                        Pen p = new Pen(ps.Punktfarbe);
                        // The frame is inset 10 px on every side: on a 279×204 panel it spans
                        // (10,10) to (269,194). The white fill is drawn after the 2 px border and
                        // covers its inner half, leaving a 1 px outline.
                        g.DrawRectangle(new Pen(Color.Black, 2), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);
                        g.FillRectangle(new SolidBrush(Color.White), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);
                        String symbol = "";
                        String replace = "";
                        // Symbol holds a symbol name, optionally followed by a backslash and a
                        // replacement name. "A\B" gives symbol "A" and replace "B". "A" alone
                        // gives replace "", which draws a circle. Anything after a second
                        // backslash is ignored.
                        var symbolSplitted = ps.Symbol.Split('\\');
                        symbol = symbolSplitted[0];
                        if (symbolSplitted.Length > 1)
                        {
                            replace = symbolSplitted[1];
                        }

                        if (replace == "")
                        {
                            // The helper gets the diameter as both width and height, plus the
                            // panel size and 80. The returned factor is multiplied with the
                            // diameter to get the circle's size in panel pixels.
                            double multiplicator = BralaVel.CadPreview.CalculateMultiplicator(0, 0, ps.Durchmesser, ps.Durchmesser, panelControlPreview.Width, panelControlPreview.Height, 80);
                            // The circle is centred on the panel. With a 279×204 panel and a
                            // scaled diameter of 100, Width / 2 is the integer 139, so the
                            // bounding box starts at (89, 52) and is 100 px wide and high.
                            g.DrawEllipse(p, (int)(panelControlPreview.Width / 2 - (ps.Durchmesser * multiplicator) / 2), (int)(panelControlPreview.Height / 2 - (ps.Durchmesser * multiplicator) / 2), (int)(ps.Durchmesser * multiplicator), (int)(ps.Durchmesser * multiplicator));
                        }
                        else
                        {
                            // With a replacement present, the symbol and replacement names go to
                            // the CAD preview helper, which draws into the same Graphics at panel
                            // size.
                            BralaVel.CadPreview.CalculateAndDrawSymbolPreview(g, symbol, replace, panelControlPreview.Width, panelControlPreview.Height);
                        }
                    }
                    return;
                }
                if (currentStyleType == StyleTypes.Line)
                {
                    using (Graphics g = panelControlPreview.CreateGraphics())
                    {
                        g.DrawRectangle(new Pen(Color.Black, 2), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);
                        g.FillRectangle(new SolidBrush(Color.White), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);

                        GARVOTORStyleLine ps = (GARVOTORStyleLine)this.propertyGridControl1.SelectedObject;
                        // The pen takes colour, width, dash pattern and end cap from the line
                        // style, so the sample shows all four properties.
                        Pen p = new Pen(ps.Linienfarbe, (float)ps.Linienbreite);
                        p.DashStyle = ps.Linienstrich;
                        p.EndCap = ps.Linienende;
                        // The line runs horizontally through the vertical middle of the frame: for
                        // a 204 px high panel, y = 10 + 184 / 2 = 102. It runs from x = 10 to
                        // Width - 15, which is 264 on a 279 px panel and 5 px short of the frame's
                        // right edge.
                        g.DrawLine(p, 10, 10 + (panelControlPreview.Height - 20) / 2, panelControlPreview.Width - 15, 10 + (panelControlPreview.Height - 20) / 2);
                    }
                    return;
                }
                if (currentStyleType == StyleTypes.Surface)
                {
                    using (Graphics g = panelControlPreview.CreateGraphics())
                    {
                        GARVOTORStyleSurface ss = (GARVOTORStyleSurface)this.propertyGridControl1.SelectedObject;
                        Pen p = new Pen(ss.FlaecheLinienfarbe, (float)(ss.FlaecheLinienbreite));
                        p.DashStyle = ss.FlaecheLinienstrich;
                        // Art Muster fills with the chosen HatchStyle in black on white and
                        // ignores Flaechenfarbe; any other Art fills solid with Flaechenfarbe.
                        // This branch draws no frame first; the outline below takes its place.
                        if (ss.Art == ObreDex.FlaecheFuellung.Muster)
                        {
                            System.Drawing.Drawing2D.HatchBrush hb = new System.Drawing.Drawing2D.HatchBrush(ss.Hatch, Color.Black, Color.White);
                            g.FillRectangle(hb, 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);
                        }
                        else
                        {
                            SolidBrush sb = new SolidBrush(ss.Flaechenfarbe);
                            g.FillRectangle(sb, 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);
                        }

                        // The outline path is inset by half the border width so the pen, which is
                        // centred on the path, lands near the edge of the filled area. The width
                        // is truncated to int before the integer division: a width of 5 gives an
                        // inset of 2, so the first corner is (12,12), and on a 279 px panel the
                        // right side lies at x = 267.
                        PointF[] points = new PointF[5];
                        points[0] = new PointF(10 + (int)ss.FlaecheLinienbreite / 2, 10 + (int)ss.FlaecheLinienbreite / 2);
                        points[1] = new PointF(panelControlPreview.Width - 10 - (int)ss.FlaecheLinienbreite / 2, 10 + (int)ss.FlaecheLinienbreite / 2);
                        points[2] = new PointF(panelControlPreview.Width - 10 - (int)ss.FlaecheLinienbreite / 2, panelControlPreview.Height - 10 - (int)ss.FlaecheLinienbreite / 2);
                        points[3] = new PointF(10 + (int)ss.FlaecheLinienbreite / 2, panelControlPreview.Height - 10 - (int)ss.FlaecheLinienbreite / 2);
                        // Repeating the first corner closes the rectangle, since DrawLines only
                        // connects consecutive points.
                        points[4] = new PointF(10 + (int)ss.FlaecheLinienbreite / 2, 10 + (int)ss.FlaecheLinienbreite / 2);
                        g.DrawLines(p, points);
                    }
                    return;
                }
                if (currentStyleType == StyleTypes.Measure)
                {
                    using (Graphics g = panelControlPreview.CreateGraphics())
                    {
                        g.DrawRectangle(new Pen(Color.Black, 2), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);
                        g.FillRectangle(new SolidBrush(Color.White), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);

                        GARVOTORStyleMeasure ms = (GARVOTORStyleMeasure)this.propertyGridControl1.SelectedObject;
                        Pen p = new Pen(ms.Linienfarbe, (float)ms.Linienbreite);
                        Brush b = new SolidBrush(ms.Textfarbe);

                        // The dimension line runs across the middle from x = 15 to Width - 15, at
                        // the same height as the line preview.
                        g.DrawLine(p, 15, 10 + (panelControlPreview.Height - 20) / 2, panelControlPreview.Width - 15, 10 + (panelControlPreview.Height - 20) / 2);

                        SizeF sizef;
                        // The loop starts at the style's font size and steps down by 0.1 point
                        // until the padded sample text measures at most 50 px wide. Only
                        // FontFamily and size are used, so Textart's font style is not shown. A 12
                        // point font measuring about 70 px ends near 8.6 point, since width scales
                        // roughly with size.
                        float msg = ms.Textart.Size;
                        Font f = new Font(ms.Textart.FontFamily, msg);
                        sizef = g.MeasureString("    Testgröße    ", f);
                        while (sizef.Width > 50)
                        {
                            msg = msg - 0.1f;
                            f = new Font(ms.Textart.FontFamily, msg);
                            sizef = g.MeasureString("    Testgröße    ", f);
                        }


                        // Two extension lines stand at x = 30 and x = Width - 30 and run from y =
                        // 30 to Height - 40.
                        g.DrawLine(p, 30, 30, 30, panelControlPreview.Height - 40);
                        g.DrawLine(p, panelControlPreview.Width - 30, 30, panelControlPreview.Width - 30, panelControlPreview.Height - 40);
                        // A short slanted tick crosses the left extension line at the dimension
                        // line's height. With the middle at 102, it runs from (37,95) to (23,109),
                        // reaching 7 px each way around (30,102).
                        g.DrawLine(p, 37, (10) + (panelControlPreview.Height - 20) / 2 - 7, 23, (10) + (panelControlPreview.Height - 20) / 2 + 7);
                        // The text is centred horizontally, and its top sits two text heights
                        // above the panel middle: a 15 px high string on a 204 px panel starts at
                        // y = 102 - 30 = 72.
                        g.DrawString("    Testgröße    ", f, b, panelControlPreview.Width / 2 - sizef.Width / 2, panelControlPreview.Height / 2 - 2 * sizef.Height);
                    }
                    return;
                }
                if (currentStyleType == StyleTypes.Text)
                {
                    using (Graphics g = panelControlPreview.CreateGraphics())
                    {
                        g.DrawRectangle(new Pen(Color.Black, 2), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);
                        g.FillRectangle(new SolidBrush(Color.White), 10, 10, panelControlPreview.Width - 20, panelControlPreview.Height - 20);

                        GARVOTORStyleText ts = (GARVOTORStyleText)this.propertyGridControl1.SelectedObject;
                        SolidBrush sb = new SolidBrush(ts.Textfarbe);

                        // Unlike the measure branch, this keeps Textart's font style. It shrinks
                        // only until the sample fits the panel width minus 40 px (239 px on a 279
                        // px panel), then centres the text both ways.
                        float txtSize = ts.Textart.Size;
                        Font f = new Font(ts.Textart.FontFamily, txtSize, ts.Textart.Style);
                        SizeF textSize = g.MeasureString("Testdarstellung", f);

                        while (textSize.Width > panelControlPreview.Width - 40)
                        {
                            txtSize -= 0.1f;
                            f = new Font(ts.Textart.FontFamily, txtSize, ts.Textart.Style);
                            textSize = g.MeasureString("Testdarstellung", f);
                        }

                        g.DrawString("Testdarstellung", f, sb, panelControlPreview.Width / 2 - textSize.Width / 2, panelControlPreview.Height / 2 - textSize.Height / 2);
                    }
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches the control to one style category and loads it. Each branch sets the list
        /// caption and builds a list of the category's styles from StyleManagement: the
        /// WithoutEmptyStyles properties for line and surface, the plain ordered ones for the
        /// others. ToList makes a separate list, so styles added later appear only after another
        /// call. The branch then binds the list, puts the first item into style and the first list
        /// element into the grid, and only then installs editors. An empty list clears the preview
        /// to gray and empties the grid.
        /// </summary>
        public void initializeControls(StyleTypes type)
        {
            currentStyleType = type;

            if (currentStyleType == ObreDex.StyleTypes.Point)
            {
                layoutControlItem1.Text = "Vorhandene Punktstile";

                var sl = ObreDex.StyleManagement._Instance.GarvotorPointStyleListOrderByBezeichnung.ToList();
                listBoxControl1.DataSource = sl;
                if (sl.Count > 0)
                {
                    style = (GARVOTORStylePoint)this.listBoxControl1.GetItem(0);
                    this.propertyGridControl1.SelectedObject = sl[0];
                    // Editors are installed after SelectedObject is set because
                    // setPropertyGridDropDownValues finds rows by field name, and those rows exist
                    // only once the grid holds an object of this type.
                    setPropertyGridDropDownValues();
                    drawPreview();
                }
                else
                {
                    // With nothing to preview, the panel is painted plain gray, and the grid is
                    // emptied so it cannot keep showing a style of the previous category.
                    this.panelControlPreview.CreateGraphics().Clear(Color.LightGray);
                    this.propertyGridControl1.SelectedObject = null;
                }
                // The repaint runs DrawItem for the visible rows, which also redraws the preview
                // for the selected row.
                this.listBoxControl1.Refresh();
                return;
            }
            if (currentStyleType == ObreDex.StyleTypes.Line)
            {
                layoutControlItem1.Text = "Vorhandene Zeilenstile";

                var sl = ObreDex.StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnungWithoutEmptyStyles.ToList();
                listBoxControl1.DataSource = sl;
                if (sl.Count > 0)
                {
                    style = (ObreDex.GARVOTORStyleLine)this.listBoxControl1.GetItem(0);
                    this.propertyGridControl1.SelectedObject = sl[0];
                    setPropertyGridDropDownValues();
                    drawPreview();
                }
                else
                {
                    this.panelControlPreview.CreateGraphics().Clear(Color.LightGray);
                    this.propertyGridControl1.SelectedObject = null;
                }
                this.listBoxControl1.Refresh();
                return;
            }
            if (currentStyleType == ObreDex.StyleTypes.Surface)
            {
                layoutControlItem1.Text = "Vorhandene Flächenstile";

                var sl = ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnungWithoutEmptyStyles.ToList();
                listBoxControl1.DataSource = sl;
                if (sl.Count > 0)
                {
                    style = (ObreDex.GARVOTORStyleSurface)this.listBoxControl1.GetItem(0);
                    this.propertyGridControl1.SelectedObject = sl[0];
                    setPropertyGridDropDownValues();
                    drawPreview();
                }
                else
                {
                    this.panelControlPreview.CreateGraphics().Clear(Color.LightGray);
                    this.propertyGridControl1.SelectedObject = null;
                }
                this.listBoxControl1.Refresh();
                return;
            }
            if (currentStyleType == ObreDex.StyleTypes.Measure)
            {
                layoutControlItem1.Text = "Vorhandene Ma]egeln";

                var sl = ObreDex.StyleManagement._Instance.GarvotorMeasureStyleListOrderByBezeichnung.ToList();
                listBoxControl1.DataSource = sl;
                if (sl.Count > 0)
                {
                    style = (ObreDex.GARVOTORStyleMeasure)this.listBoxControl1.GetItem(0);
                    this.propertyGridControl1.SelectedObject = sl[0];
                    setPropertyGridDropDownValues();
                    drawPreview();
                }
                else
                {
                    this.panelControlPreview.CreateGraphics().Clear(Color.LightGray);
                    this.propertyGridControl1.SelectedObject = null;
                }
                this.listBoxControl1.Refresh();
                return;
            }
            if (currentStyleType == ObreDex.StyleTypes.Text)
            {
                layoutControlItem1.Text = "Vorhandene Textstile";

                var sl = ObreDex.StyleManagement._Instance.GarvotorTextStyleListOrderByBezeichnung.ToList();
                listBoxControl1.DataSource = sl;
                if (sl.Count > 0)
                {
                    style = (ObreDex.GARVOTORStyleText)this.listBoxControl1.GetItem(0);
                    this.propertyGridControl1.SelectedObject = sl[0];
                    setPropertyGridDropDownValues();
                    drawPreview();
                }
                else
                {
                    this.panelControlPreview.CreateGraphics().Clear(Color.LightGray);
                    this.propertyGridControl1.SelectedObject = null;
                }
                this.listBoxControl1.Refresh();
            }


        }

        /// <summary>
        /// Setting SelectedItem moves the list to newStyle. When the selection actually changes,
        /// SelectedIndexChanged then moves the grid to it. newStyle must be an item of the current
        /// data source for the list to find it.
        /// </summary>
        public void focusNewCreatedStyle(StyleTypes type, GARVOTORStyle newStyle)
        {
            listBoxControl1.SelectedItem = newStyle;
        }

        #endregion

        #region private methods

        #endregion

        #region listBoxControlStyles events

        /// <summary>
        /// Draws every list row itself. The row's item is cast to the current category's type and
        /// stored in style. For the selected row, drawPreview also runs, so the preview follows
        /// every repaint of the list. Selected rows get a green background with white text; other
        /// rows get black text and no background fill of their own. Setting Handled stops the
        /// default drawing of the row.
        /// </summary>
        private void listBoxControlStyles_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {


            if (currentStyleType == ObreDex.StyleTypes.Point)
            {
                style = (GARVOTORStylePoint)this.listBoxControl1.GetItem(e.Index);
                if (e.Index == listBoxControl1.SelectedIndex)
                {
                    drawPreview();
                }
            }
            if (currentStyleType == ObreDex.StyleTypes.Line)
            {
                style = (GARVOTORStyleLine)this.listBoxControl1.GetItem(e.Index);
                if (e.Index == listBoxControl1.SelectedIndex)
                {
                    drawPreview();
                }
            }
            if (currentStyleType == ObreDex.StyleTypes.Surface)
            {
                style = (GARVOTORStyleSurface)this.listBoxControl1.GetItem(e.Index);
                if (e.Index == listBoxControl1.SelectedIndex)
                {
                    drawPreview();
                }
            }
            if (currentStyleType == ObreDex.StyleTypes.Measure)
            {
                style = (GARVOTORStyleMeasure)this.listBoxControl1.GetItem(e.Index);
                if (e.Index == listBoxControl1.SelectedIndex)
                {
                    drawPreview();
                }
            }
            if (currentStyleType == ObreDex.StyleTypes.Text)
            {
                style = (GARVOTORStyleText)this.listBoxControl1.GetItem(e.Index);
                if (e.Index == listBoxControl1.SelectedIndex)
                {
                    drawPreview();
                }
            }

            // This is the same green the designer gives the grid's category border and
            // hidden-selection row.
            SolidBrush backgroundBrush = new SolidBrush(Color.FromArgb(101, 179, 58));

            // The text is the styleMeaning of the item just stored in style, drawn with the
            // appearance's font and string format inside the row bounds.
            if ((e.State & DrawItemState.Selected) != 0) // Item is selected
            {
                e.Cache.FillRectangle(backgroundBrush, e.Bounds);
                e.Cache.DrawString(style.styleMeaning, e.Appearance.Font, new SolidBrush(Color.White), e.Bounds, e.Appearance.GetStringFormat());
            }
            else // Item isn't selected
            {
                // Render with default appearance
                e.Cache.DrawString(style.styleMeaning, e.Appearance.Font, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());
            }

            e.Handled = true;
        }

        /// <summary>
        /// Moves the grid to the newly selected style of the active category and keeps the matching
        /// Current* field in step. With no selection (index -1), it falls back to element 0 of
        /// StyleManagement's own list for the category, not the ordered list bound in
        /// initializeControls, and it changes nothing if that list is empty. The preview isn't
        /// drawn here; it follows from DrawItem when the list repaints. Any exception ends the
        /// handler, which then also skips the editor rebuild at the end.
        /// </summary>
        private void listBoxControlStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (currentStyleType == ObreDex.StyleTypes.Point)
                {
                    if (this.listBoxControl1.SelectedIndex == -1)
                    {
                        if (ObreDex.StyleManagement._Instance.GarvotorPointStyleList.Count > 0)
                        {
                            this.propertyGridControl1.SelectedObject = ObreDex.StyleManagement._Instance.GarvotorPointStyleList[0];
                            this.currentPointStyle = ObreDex.StyleManagement._Instance.GarvotorPointStyleList[0];
                        }
                    }
                    else
                    {
                        this.currentPointStyle = (GARVOTORStylePoint)this.listBoxControl1.SelectedItem;
                        this.propertyGridControl1.SelectedObject = currentPointStyle;
                    }

                    // The lambda reads currentPointStyle each time it is invoked rather than when
                    // it is created, so it always returns the mesh file of the point style
                    // selected last.
                    var fileNameFunc = new Func<System.IO.FileInfo>(() => currentPointStyle.RepresentationMeshFile);
                    // Builds a tree-list editor for the RepresentationMaterial row from that file
                    // function and the parent form. Only the point category gets this editor, and
                    // a fresh one is made on every selection change.
                    var item = veltaNia.garvotor_commonUI.Editors.PrefabSelection.GetRepositoryItemTreeList(fileNameFunc, Color.Empty, null, this.ParentForm, DevExpress.XtraEditors.Controls.TextEditStyles.Standard, true);
                    this.propertyGridControl1.Rows["RepresentationMaterial"].Properties.RowEdit = item;
                }
                else if (currentStyleType == ObreDex.StyleTypes.Line)
                {
                    if (this.listBoxControl1.SelectedIndex == -1)
                    {
                        if (ObreDex.StyleManagement._Instance.GarvotorLineStyleList.Count > 0)
                        {
                            this.propertyGridControl1.SelectedObject = ObreDex.StyleManagement._Instance.GarvotorLineStyleList[0];
                            this.currentLineStyle = ObreDex.StyleManagement._Instance.GarvotorLineStyleList[0];
                        }
                    }
                    else
                    {
                        this.currentLineStyle = (GARVOTORStyleLine)this.listBoxControl1.SelectedItem;
                        this.propertyGridControl1.SelectedObject = currentLineStyle;
                    }
                }
                else if (currentStyleType == ObreDex.StyleTypes.Surface)
                {
                    if (this.listBoxControl1.SelectedIndex == -1)
                    {
                        if (ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleList.Count > 0)
                        {
                            this.propertyGridControl1.SelectedObject = ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleList[0];
                            this.currentSurfaceStyle = ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleList[0];
                        }
                    }
                    else
                    {
                        this.currentSurfaceStyle = (GARVOTORStyleSurface)this.listBoxControl1.SelectedItem;
                        this.propertyGridControl1.SelectedObject = currentSurfaceStyle;
                    }
                }
                else if (currentStyleType == ObreDex.StyleTypes.Measure)
                {
                    if (this.listBoxControl1.SelectedIndex == -1)
                    {
                        if (ObreDex.StyleManagement._Instance.GarvotorMeasureStyleList.Count > 0)
                        {
                            this.propertyGridControl1.SelectedObject = ObreDex.StyleManagement._Instance.GarvotorMeasureStyleList[0];
                            this.currentMeasureStyle = ObreDex.StyleManagement._Instance.GarvotorMeasureStyleList[0];
                        }
                    }
                    else
                    {
                        this.currentMeasureStyle = (GARVOTORStyleMeasure)this.listBoxControl1.SelectedItem;
                        this.propertyGridControl1.SelectedObject = currentMeasureStyle;
                    }
                }
                else if (currentStyleType == ObreDex.StyleTypes.Text)
                {
                    if (this.listBoxControl1.SelectedIndex == -1)
                    {
                        if (ObreDex.StyleManagement._Instance.GarvotorTextStyleList.Count > 0)
                        {
                            this.propertyGridControl1.SelectedObject = ObreDex.StyleManagement._Instance.GarvotorTextStyleList[0];
                            this.currentTextStyle = ObreDex.StyleManagement._Instance.GarvotorTextStyleList[0];
                        }
                    }
                    else
                    {
                        this.currentTextStyle = (GARVOTORStyleText)this.listBoxControl1.SelectedItem;
                        this.propertyGridControl1.SelectedObject = currentTextStyle;
                    }
                }
                // Editors are rebuilt after each selection because the new SelectedObject may
                // expose different rows, and the editors are attached to rows.
                setPropertyGridDropDownValues();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region propertyGridControlStylePoints events

        /// <summary>
        /// Runs the editor setup once more at load. If initializeControls already gave the grid an
        /// object, the editors are rebuilt; otherwise none of the named rows is found and only the
        /// clear takes effect.
        /// </summary>
        private void xctrlStyles_Load(object sender, EventArgs e)
        {
            setPropertyGridDropDownValues();
        }

        // Handles the ValueChanged event of a repository item of  ComboBox edit type.
        void RepositoryItemComboBox_SymbolChanged(object sender, EventArgs e)
        {
            // PostEditor commits the combo's value to the edited style as soon as a symbol is
            // picked, rather than when the cell loses focus, so the style object gets the new
            // symbol at once.
            bool b = propertyGridControl1.PostEditor();
        }

        /// <summary>
        /// Replaces the editors of known fields with custom ones. Each block looks up a row by
        /// field name and skips it when the lookup returns null, so one method serves every
        /// category: only rows the current SelectedObject exposes get editors. Symbol gets a pick
        /// list of catalog symbol names, and Hatch a picture list of hatch styles.
        /// FlaecheLinienstrich and Linienstrich get picture lists of dash styles, and
        /// FlaecheLinienende a picture list of line caps. An exception skips the remaining blocks.
        /// </summary>
        public void setPropertyGridDropDownValues()
        {
            try
            {

                // Clearing first keeps repeated calls, one per selection change, from piling up
                // editors in the grid's collection.
                propertyGridControl1.RepositoryItems.Clear();
                BaseRow row = propertyGridControl1.GetRowByFieldName("Symbol");
                if (row != null)
                {
                    RepositoryItemComboBox reCombo = new RepositoryItemComboBox();
                    foreach(string s in torvaRel.CommonDataSymbolCatalogSelectionTool._Instance.GetGlobalUISymbolNames())
                    {
                        int index = reCombo.Items.Add(s);
                    }
                    // Hiding the text editor makes the combo select-only, so a symbol can only be
                    // chosen from the catalog names and not typed.
                    reCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                    int i = propertyGridControl1.RepositoryItems.Add(reCombo);
                    row.Properties.RowEdit = reCombo;
                    // The handler commits each pick at once, through PostEditor in
                    // RepositoryItemComboBox_SymbolChanged.
                    reCombo.EditValueChanged += new EventHandler(RepositoryItemComboBox_SymbolChanged);
                }

                row = propertyGridControl1.GetRowByFieldName("Hatch");
                if (row != null)
                {
                    RepositoryItemImageComboBox ricb = new RepositoryItemImageComboBox();
                    int i = propertyGridControl1.RepositoryItems.Add(ricb);
                    propertyGridControl1.GetRowByFieldName("Hatch").Properties.RowEdit = ricb;
                    // AddEnum adds one item per HatchStyle value, with the value in Value and the
                    // member name in Description; the switch below relies on those names.
                    ricb.Items.AddEnum(typeof(System.Drawing.Drawing2D.HatchStyle));
                    ImageList list = new ImageList();
                    ricb.SmallImages = list;
                    foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in ricb.Items)
                    {
                        // Each item gets a 48×24 swatch in the image list that ricb.SmallImages
                        // refers to. The fill starts at x = 10, leaving a 10 px transparent strip
                        // on the left, and the part beyond the 48 px bitmap is clipped.
                        int w = 48;
                        int h = 24;
                        Bitmap bmp = new Bitmap(w, h);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            System.Drawing.Drawing2D.HatchBrush brush = new System.Drawing.Drawing2D.HatchBrush(
                                (System.Drawing.Drawing2D.HatchStyle)item.Value, Color.Black, Color.White);
                            g.FillRectangle(brush, 10, 0, w, h);
                        }
                        list.Images.Add(bmp);
                        // The image just added is the last one, so each item points at its own
                        // swatch; for example, the third item gets index 2.
                        item.ImageIndex = list.Images.Count - 1;
                        // Replaces the English enum names with the German captions shown in the
                        // list; hatch styles without a case keep the name AddEnum gave them.
                        switch (item.Description)
                        {
                            case "Horizontal":
                                item.Description = "Horizontal";
                                break;
                            case "Vertical":
                                item.Description = "Vertikal";
                                break;
                            case "ForwardDiagonal":
                                item.Description = "Rechts";
                                break;
                            case "BackwardDiagonal":
                                item.Description = "Links";
                                break;
                            case "Cross":
                                item.Description = "Kreuz rechtwinklig";
                                break;
                            case "DiagonalCross":
                                item.Description = "Kreuz diagonal";
                                break;
                            case "Percent05":
                                item.Description = "5 Prozent";
                                break;
                            case "Percent10":
                                item.Description = "10 Prozent";
                                break;
                            case "Percent20":
                                item.Description = "20 Prozent";
                                break;
                            case "Percent25":
                                item.Description = "25 Prozent";
                                break;
                            case "Percent30":
                                item.Description = "30 Prozent";
                                break;
                            case "Percent40":
                                item.Description = "40 Prozent";
                                break;
                            case "Percent50":
                                item.Description = "50 Prozent";
                                break;
                            case "Percent60":
                                item.Description = "60 Prozent";
                                break;
                            case "Percent70":
                                item.Description = "70 Prozent";
                                break;
                            case "Percent75":
                                item.Description = "75 Prozent";
                                break;
                            case "Percent80":
                                item.Description = "80 Prozent";
                                break;
                            case "Percent90":
                                item.Description = "90 Prozent";
                                break;
                            case "DarkDownwardDiagonal":
                                item.Description = "Dunkel rechts";
                                break;
                            case "DarkUpwardDiagonal":
                                item.Description = "Dunkel links";
                                break;
                            case "SmallConfetti":
                                item.Description = "Konfetti klein";
                                break;
                            case "LargeConfetti":
                                item.Description = "Konfetti groß";
                                break;
                            case "ZigZag":
                                item.Description = "Zickzack";
                                break;
                            case "Wave":
                                item.Description = "Wellen";
                                break;
                            case "LightDownwardDiagonal":
                                item.Description = "Hell rechts";
                                break;
                            case "LightUpwardDiagonal":
                                item.Description = "Hell links";
                                break;
                            case "DarkHorizontal":
                                item.Description = "Horizontal dunkel";
                                break;
                            case "DarkVertical":
                                item.Description = "Vertikal dunkel";
                                break;
                            case "NarrowHorizontal":
                                item.Description = "Schmal horizontal";
                                break;
                            case "NarrowVertical":
                                item.Description = "Schmal vertikal";
                                break;
                            case "DottedDiamond":
                                item.Description = "Raute gepunktet";
                                break;
                            case "Shingle":
                                item.Description = "Schindeln";
                                break;
                            case "Trellis":
                                item.Description = "Kaffeemaschinenkabel";
                                break;
                            case "Sphere":
                                item.Description = "Kugel";
                                break;
                            case "SmallGrid":
                                item.Description = "Gitter klein";
                                break;
                            case "SmallCheckerBoard":
                                item.Description = "Schachmuster schmal";
                                break;
                            case "LargeCheckerBoard":
                                item.Description = "Schachmuster breit";
                                break;
                            case "OutlinedDiamond":
                                item.Description = "Raute leer";
                                break;
                            case "SolidDiamond":
                                item.Description = "Raute ausgefüllt";
                                break;
                        }
                    }

                }

                // Dash-style editor for the surface outline, built like the hatch editor but from
                // DashStyle.
                row = propertyGridControl1.GetRowByFieldName("FlaecheLinienstrich");
                if (row != null)
                {
                    RepositoryItemImageComboBox ricb = new RepositoryItemImageComboBox();
                    int i = propertyGridControl1.RepositoryItems.Add(ricb);
                    propertyGridControl1.GetRowByFieldName("FlaecheLinienstrich").Properties.RowEdit = ricb;
                    ricb.Items.AddEnum(typeof(System.Drawing.Drawing2D.DashStyle));
                    ImageList list = new ImageList();
                    ricb.SmallImages = list;
                    // Custom is removed before the images are made, so it gets neither a picture
                    // nor an entry and can't be picked.
                    ricb.Items.Remove(ricb.Items.GetItem(System.Drawing.Drawing2D.DashStyle.Custom));
                    foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in ricb.Items)
                    {
                        // The sample is a 2 px black line across the middle (y = 8) of a 32×16
                        // bitmap, from x = 10 to the right edge.
                        int w = 32;
                        int h = 16;
                        Bitmap bmp = new Bitmap(w, h);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            System.Drawing.Drawing2D.DashStyle brush = (System.Drawing.Drawing2D.DashStyle)item.Value;
                            Pen w2 = new Pen(Color.Black, 2);
                            w2.DashStyle = brush;
                            g.DrawLine(w2, 10, h / 2, w, h / 2);
                        }
                        list.Images.Add(bmp);
                        item.ImageIndex = list.Images.Count - 1;
                        // With Custom gone, the five cases cover all remaining DashStyle members,
                        // so every entry gets a German caption.
                        switch (item.Description)
                        {
                            case "Solid":
                                item.Description = "Durchgezogen";
                                break;
                            case "Dash":
                                item.Description = "Gestrichelt 1";
                                break;
                            case "Dot":
                                item.Description = "Gestrichelt 2";
                                break;
                            case "DashDot":
                                item.Description = "Gestrichelt 3";
                                break;
                            case "DashDotDot":
                                item.Description = "Gestrichelt 4";
                                break;
                        }
                    }
                }
                // Same editor as for FlaecheLinienstrich, built as a separate instance for the
                // line style's Linienstrich row.
                row = propertyGridControl1.GetRowByFieldName("Linienstrich");
                if (row != null)
                {
                    RepositoryItemImageComboBox ricb = new RepositoryItemImageComboBox();
                    int i = propertyGridControl1.RepositoryItems.Add(ricb);
                    propertyGridControl1.GetRowByFieldName("Linienstrich").Properties.RowEdit = ricb;
                    ricb.Items.AddEnum(typeof(System.Drawing.Drawing2D.DashStyle));
                    ImageList list = new ImageList();
                    ricb.SmallImages = list;
                    ricb.Items.Remove(ricb.Items.GetItem(System.Drawing.Drawing2D.DashStyle.Custom));
                    foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in ricb.Items)
                    {
                        int w = 32;
                        int h = 16;
                        Bitmap bmp = new Bitmap(w, h);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            System.Drawing.Drawing2D.DashStyle brush = (System.Drawing.Drawing2D.DashStyle)item.Value;
                            Pen w2 = new Pen(Color.Black, 2);
                            w2.DashStyle = brush;
                            g.DrawLine(w2, 10, h / 2, w, h / 2);
                        }
                        list.Images.Add(bmp);
                        item.ImageIndex = list.Images.Count - 1;
                        switch (item.Description)
                        {
                            case "Solid":
                                item.Description = "Durchgezogen";
                                break;
                            case "Dash":
                                item.Description = "Gestrichelt 1";
                                break;
                            case "Dot":
                                item.Description = "Gestrichelt 2";
                                break;
                            case "DashDot":
                                item.Description = "Gestrichelt 3";
                                break;
                            case "DashDotDot":
                                item.Description = "Gestrichelt 4";
                                break;
                        }
                    }
                }

                // Line-cap editor for FlaecheLinienende; Custom is removed here as in the dash
                // editors.
                row = propertyGridControl1.GetRowByFieldName("FlaecheLinienende");
                if (row != null)
                {
                    RepositoryItemImageComboBox ricb = new RepositoryItemImageComboBox();
                    int i = propertyGridControl1.RepositoryItems.Add(ricb);
                    propertyGridControl1.GetRowByFieldName("FlaecheLinienende").Properties.RowEdit = ricb;
                    ricb.Items.AddEnum(typeof(System.Drawing.Drawing2D.LineCap));
                    ImageList list = new ImageList();
                    ricb.SmallImages = list;
                    ricb.Items.Remove(ricb.Items.GetItem(System.Drawing.Drawing2D.LineCap.Custom));
                    foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in ricb.Items)
                    {
                        int w = 32;
                        int h = 16;
                        Bitmap bmp = new Bitmap(w, h);
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            System.Drawing.Drawing2D.LineCap cap = (System.Drawing.Drawing2D.LineCap)item.Value;
                            // A 5 px pen makes the cap shape visible. The line ends at x = 25,
                            // leaving 7 px up to the 32 px edge for the cap to extend into.
                            Pen w2 = new Pen(Color.Black, 5);
                            w2.EndCap = cap;
                            g.DrawLine(w2, 10, h / 2, 25, h / 2);
                        }
                        list.Images.Add(bmp);
                        item.ImageIndex = list.Images.Count - 1;

                        // Only six caps get German captions; the rest, such as the NoAnchor,
                        // SquareAnchor and RoundAnchor values, keep their enum names.
                        switch (item.Description)
                        {
                            case "ArrowAnchor":
                                item.Description = "Pfeil Anker";
                                break;
                            case "DiamondAnchor":
                                item.Description = "Rauten Anker";
                                break;
                            case "Round":
                                item.Description = "Abgerundet";
                                break;
                            case "Square":
                                item.Description = "Rechteckig";
                                break;
                            case "Triangle":
                                item.Description = "Dreiecksfoermig";
                                break;
                            case "Flat":
                                item.Description = "Flach";
                                break;
                        }
                    }
                }
                row = propertyGridControl1.GetRowByFieldName("Linienende");
            }
            catch
            {
            }
        }
        #endregion

        #region propertyGridControlStylePoints Events

        private void propertyGridControl1_CellValueChanging(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {

        }
        /// <summary>
        /// Every committed grid edit repaints the preview from the edited object.
        /// </summary>
        private void propertyGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            drawPreview();
        }

        /// <summary>
        /// The first FocusedRowChanged only clears firstRowChange. From the second event on, the
        /// description reset is requested, and ResetAutoheightFirstTime lets it through only once.
        /// The net effect is that the reset happens exactly on the second focused-row change.
        /// </summary>
        private void propertyGridControl1_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (!firstRowChange)
            {
                ResetAutoheightFirstTime(this.propertyDescriptionControl1, _originalsize);
            }
            else
            {
                firstRowChange = !firstRowChange;
            }
        }

        /// <summary>
        /// Passes the description control and the size captured in the constructor to the shared
        /// helper, then clears firstAutoHeight so that later calls do nothing.
        /// </summary>
        private void ResetAutoheightFirstTime(DevExpress.XtraVerticalGrid.PropertyDescriptionControl descriptionControl, Size originalSize)
        {
            if (firstAutoHeight)
            {
                veltaNia.garvotor_commonUI.CommonPropertyDescriptionControl.ResetDecriptionControlAutoHeight(descriptionControl, originalSize);
                firstAutoHeight = !firstAutoHeight;
            }
        }
        #endregion

        /// <summary>
        /// Commits any value still open in the grid's active editor to the selected style, so code
        /// outside the control can finish an edit in progress before it reads the styles.
        /// </summary>
        public void CloseEditing()
        {
            bool b = propertyGridControl1.PostEditor();
        }
    }
}
