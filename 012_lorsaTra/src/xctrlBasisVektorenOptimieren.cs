/*
 * Lets the user thin out the line vectors of one CAD layer by hiding CAD_Line and CAD_Line_2D
 * objects through a length threshold, picked polygons and a color list, and then keep, discard or
 * restore them. CallDialog sets OriginalLayerEntry and OriginalLayer, and Load needs both. On Load
 * every object is shown, the image container is remembered and line lengths are measured;
 * PerformFilteringComplete then resets vector visibility and runs the enabled filters in the order
 * length, polygons, colors. Each object's visibility flag is the shared state: later filters skip
 * hidden objects, and the optimize, cancel and remove buttons rebuild or reset the layer list from
 * it before closing the parent form.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using GeometrieManager;
using BralaVel;
using ixderen;
using solsaBex;
using lorlaZa;
using caltaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static lorsaTra.SurfaceManagement;


namespace lorsaTra
{
    /// <summary>
    /// Basisklasse für die Optimierung von Vektordaten. Diese kann für PDF-Dateien mit Vektoren, oder DWG-Daten verwendet werden.
    /// Der Unterschied liegt in der Art und Weise wie die Daten in den GARVOTOR-Layer kommen.
    /// Die Klasse selber macht keine Unterschiede. Sie nimmt ihre Daten immer von außen entgegen, dabei wird eine einfache Liste mit BaseCad-Elementen
    /// übergeben
    /// </summary>
    public class xctrlBasisVektorenOptimieren : DevExpress.XtraEditors.XtraUserControl
    {
        //Daten, die als Ausgangsdaten für die Optimierung dienen
        public BralaVel.CAD_ImageContainer_Position PDFBitmap = null;
        /// <summary>
        /// Layer whose CADObjectList every filter reads and changes. It must be set before the Load
        /// event, because PerformStartFunction iterates it without a null check.
        /// </summary>
        public BralaVel.CAD_ObjectLayer OriginalLayer = null;
        /// <summary>
        /// Layer entry that gets SetDataChanged after the optimize or remove-all buttons have
        /// rebuilt the object list.
        /// </summary>
        public caltaBex.projectCadLayerEntry OriginalLayerEntry = null;
        /// <summary>
        /// Handed to Functions.CloseParentForm when the dialog closes. Only the optimize button
        /// sets it to false.
        /// </summary>
        public bool _IsCancel = true;      //Standardmäßig gehe ich von einem Abbruch durch den Benutzer aus
        /// <summary>
        /// Length filter object returned by getFilterValues. The visibility filtering reads
        /// VectorLengthCurrent instead, and this field is replaced only in
        /// but_LaengenBereichHinzufuegen_Click.
        /// </summary>
        public xctrlBasisVektorenOptimieren.FilterLaenge _Laengenfilter = new xctrlBasisVektorenOptimieren.FilterLaenge();
        /// <summary>
        /// Colors whose lines SetDataByColors hides. AddFilterColor keeps the entries distinct, and
        /// the same list instance is the data source of listBoxControlFarben.
        /// </summary>
        public List<xctrlBasisVektorenOptimieren.FilterFarbe> _Farbfilter = new List<xctrlBasisVektorenOptimieren.FilterFarbe>();
        /// <summary>
        /// Pick polygons that SetDataByPolygons evaluates in list order and DrawPolygonFilter
        /// draws. It is also the data source of listBoxControlPolygone.
        /// </summary>
        public List<xctrlBasisVektorenOptimieren.FilterPolygon> _Polygonfilter = new List<xctrlBasisVektorenOptimieren.FilterPolygon>();

        /// <summary>
        /// Decides only whether PerformFilteringComplete draws the lines into the temporary display
        /// list; the vector counts are computed either way.
        /// </summary>
        public bool DrawVectorData = true;

        /// <summary>
        /// Anzeigeparameter für das Einlesen der PDF-Bitmapdaten
        /// </summary>
        double VectorLengthMin = double.MaxValue;
        /// <summary>
        /// Min and max start at the opposite extremes so that the first measured length replaces
        /// both. They only feed the label text in LoadDataByLength.
        /// </summary>
        double VectorLengthMax = double.MinValue;
        /// <summary>
        /// Threshold of SetDataByLength: lines at least this long stay visible. It is set by
        /// textEditBisLaenge_EditValueChanged, and the initial 0 keeps every line.
        /// </summary>
        double VectorLengthCurrent = 0.0;

        #region Anzeige und Verwaltung der Filterparameter

        /// <summary>
        /// Parameter, die zur Verwaltung der Filterklassen aus der Oberfläche dienen
        /// </summary>
        public GeoObjectPolyline tempPickedLine = new GeoObjectPolyline();
        /// <summary>
        /// Polygon drawn in magenta instead of blue. It is set when a polygon is added or the
        /// polygon list selection changes, and is null when nothing is selected.
        /// </summary>
        public FilterPolygon currentFilterPolygon = null;

        /// <summary>
        /// Entry of the color filter list; a line whose border color equals _Color is hidden.
        /// </summary>
        public class FilterFarbe
        {
            public Color _Color = Color.Black;
            public FilterFarbe()
            {
            }

            public override string ToString()
            {
                // The list box shows this ARGB integer as text, while
                // listBoxControlFarben_DrawItem paints the row background in the color itself.
                return _Color.ToArgb().ToString();
            }
        }

        public class FilterLaenge
        {
            /// <summary>
            /// Length value entered in the dialog; it is read only through getFilterValues.
            /// </summary>
            public double _BisLaenge = 0.0;
            public FilterLaenge()
            {
            }

            public override string ToString()
            {
                return _BisLaenge.ToString();
            }
        }

        public class FilterPolygon
        {
            /// <summary>
            /// Decides how SetDataByPolygons treats a line whose two end points both lie inside the
            /// polygon. With innerhalb such a line is hidden; with ausserhalb it stays visible and
            /// lines not fully inside are hidden.
            /// </summary>
            public enum Bereich { innerhalb, ausserhalb };
            public Bereich _LoeschBereich = Bereich.ausserhalb;
            public GeoObjectPolyline _Polygon = new GeoObjectPolyline();
            public string _Name = "";

            public FilterPolygon()
            {
            }

            public override string ToString()
            {
                // Text shown in the polygon list, e.g. "Polygon 0 (ausserhalb)".
                return _Name + " (" + _LoeschBereich.ToString() + ")";
            }
        }

        #endregion Anzeige und Verwaltung der Filterparameter

        public xctrlBasisVektorenOptimieren()
        {
            // Icons and defaults are set after InitializeComponent, because the controls only
            // exist from then on.
            InitializeComponent();
            setIcons();

            // All three filters start disabled together with their input groups. As a result, the
            // first PerformFilteringComplete at Load only resets visibility and draws all lines.
            checkEditUeberFarben.Checked = false;
            checkEditUeberLaengen.Checked = false;
            checkEditUeberPolygone.Checked = false;

            this.layoutControlGroupUeberLaengen.Enabled = false;
            this.layoutControlGroupUeberFarben.Enabled = false;
            this.layoutControlGroupUeberPolygone.Enabled = false;
            // The combo box holds the enum values themselves, so the pick handlers can cast
            // SelectedItem straight back to FilterPolygon.Bereich. Text editing is disabled in the
            // designer, so no other value can appear.
            cb_PolygonLoeschBereich.Properties.Items.AddRange(Enum.GetValues(typeof(FilterPolygon.Bereich)));
            cb_PolygonLoeschBereich.SelectedItem = FilterPolygon.Bereich.ausserhalb;

            setDataSources();
        }

        /// <summary>
        /// Button-Objekte mit Ikone belegen
        /// </summary>
        private void setIcons()
        {
            // Both delete buttons use the same eraser image; every icon is requested at 24x24 from
            // the shared image manager.
            but_FarbeVonObjekt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("colorpicker_24x24.png", true, 24, 24);
            but_PolygonPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Polygon_24x24.png", true, 24, 24);
            but_AusgewaehltePolygoneLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("goma2_24x24.png", true, 24, 24);
            but_AusgewaehlteFarbenLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("goma2_24x24.png", true, 24, 24);

            but_Abbrechen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("button_cancel_24x24.png", true, 24, 24);
            but_VektorenOptimieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("button_ok_24x24.png", true, 24, 24);
        }

        /// <summary>
        /// Datasource für die Listen setzen
        /// </summary>
        private void setDataSources()
        {
            // List<T> raises no change notifications, so the source is cleared and assigned again
            // to make both list boxes show added or removed entries. Every method that changes
            // either filter list calls this afterwards.
            listBoxControlFarben.DataSource = null;
            listBoxControlPolygone.DataSource = null;
            listBoxControlFarben.DataSource = _Farbfilter;
            listBoxControlPolygone.DataSource = _Polygonfilter;
        }

        #region Ereignisse für die Oberfläche

        private void checkEditUeberLaengen_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling the group only unlocks its inputs. The filters run again only on refresh,
            // on a display checkbox change, or at Load.
            this.layoutControlGroupUeberLaengen.Enabled = checkEditUeberLaengen.Checked;
        }

        private void checkEditUeberFarben_CheckedChanged(object sender, EventArgs e)
        {
            this.layoutControlGroupUeberFarben.Enabled = checkEditUeberFarben.Checked;
        }

        private void checkEditUeberPolygone_CheckedChanged(object sender, EventArgs e)
        {
            this.layoutControlGroupUeberPolygone.Enabled = checkEditUeberPolygone.Checked;
        }

        private void but_LaengenBereichHinzufuegen_Click(object sender, EventArgs e)
        {
            // Empty text is rejected with a message. Text that fails to parse leaves
            // _Laengenfilter unchanged and shows no message.
            if (textEditBisLaenge.Text.Length == 0)
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Überprüfen Sie Ihre Eingabe. Es ist evtl. ein Bereich nicht vollständig gesetzt.",
                                                             "Hinzufügen einer Lage",
                                                             System.Drawing.SystemIcons.Information, null);
                return;
            }

            //Filterklasse für einen Längenbereich mit Werten belegen
            double bis = 0.0;
            if (double.TryParse(textEditBisLaenge.Text, out bis))
            {
                FilterLaenge filter = new FilterLaenge();
                filter._BisLaenge = bis;

                // The new FilterLaenge replaces the previous one, so only one length filter exists
                // at a time.
                _Laengenfilter = filter;
            }
        }


        private void but_AusgewaehlteFarbenLoeschen_Click(object sender, EventArgs e)
        {
            // Removes each selected FilterFarbe from _Farbfilter and then rebinds. With nothing
            // selected only a message is shown.
            if (listBoxControlFarben.SelectedItems.Count > 0)
            {
                foreach (object o in listBoxControlFarben.SelectedItems)
                {
                    if (o is FilterFarbe)
                    {
                        FilterFarbe filterColor = o as FilterFarbe;
                        if (_Farbfilter.Contains(filterColor))
                        {
                            _Farbfilter.Remove(filterColor);
                        }
                    }
                }

                setDataSources();
            }
            else
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Es sind keine Elemente ausgewählt...", "Farbfilter", System.Drawing.SystemIcons.Information, null);
            }
        }

        private void but_AusgewaehltePolygoneLoeschen_Click(object sender, EventArgs e)
        {
            // Same flow as the color list: removes each selected FilterPolygon, then rebinds the
            // list boxes.
            if (listBoxControlPolygone.SelectedItems.Count > 0)
            {
                foreach (object o in listBoxControlPolygone.SelectedItems)
                {
                    if (o is FilterPolygon)
                    {
                        FilterPolygon filterPolygon = o as FilterPolygon;
                        if (_Polygonfilter.Contains(filterPolygon))
                        {
                            _Polygonfilter.Remove(filterPolygon);
                        }
                    }
                }

                setDataSources();
            }
            else
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Es sind keine Elemente ausgewählt...", "Farbfilter", System.Drawing.SystemIcons.Information, null);
            }
        }

        private void but_FarbeVonObjekt_Click(object sender, EventArgs e)
        {
            // Opens an interactive selection in the graphic view limited to CAD_Data_Base objects.
            // On a successful selection the object's border color becomes a filter color. The
            // context is closed on every path, including a cancelled selection.
            lorlaZa.graphicInteractiveContext context = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            context.AddSelectionByType(typeof(CAD_Data_Base));
            context.DisplayText("Wählen Sie ein Objekt aus, um dessen Farbe auszulesen");
            context.DisableSelectionCheckModeActive();
            if (context.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                BralaVel.CAD_Data_Base cadobj = context.SelectedObject as CAD_Data_Base;
                if (cadobj != null)
                {
                    AddFilterColor(cadobj.GetBorderColor());
                }
            }

            context.CloseContext();
        }

        private void colorPickEditManuelleFarbauswahl_EditValueChanged(object sender, EventArgs e)
        {
            // Every change of the color picker adds the new color at once; AddFilterColor rejects
            // a color already in the list.
            AddFilterColor(colorPickEditManuelleFarbauswahl.Color);
        }

        /// <summary>
        /// Adds a color to _Farbfilter unless an equal one is already there. System.Drawing.Color
        /// equality compares the named-color state as well as the ARGB value, so a named color and
        /// the same color built from ARGB values both end up in the list.
        /// </summary>
        private void AddFilterColor(System.Drawing.Color col)
        {
            FilterFarbe filterfarbe = new FilterFarbe();
            filterfarbe._Color = col;

            //jetzt prüfen wir, ob die Farbe bereits in der Liste vorkommt
            foreach (FilterFarbe cl in _Farbfilter)
            {
                if (cl._Color == filterfarbe._Color)
                {
                    DialogResult resu = garvotorMessageBox.ShowMessage("Die Auswahlfarbe kommt bereits in den Filterdaten vor. Bitte andere Farbe wählen.",
                                                                   "Checkfunktion",
                                                                   System.Drawing.SystemIcons.Information,
                                                                   null);
                    return;
                }
            }

            _Farbfilter.Add(filterfarbe);

            setDataSources();
        }

        private void but_PolygonPicken_Click(object sender, EventArgs e)
        {
            // Lets the user pick a polygon in the graphic view into a fresh tempPickedLine.
            // Objects of type CommonDataNamedPoint are made selectable during the pick.
            lorlaZa.graphicInteractiveContext context = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            context.DisplayText("Wählen Sie den Löschbereich des Vektor-Bitmap-Daten über ein Polygon aus");
            context.AddSelectionByType(typeof(torvaRel.CommonDataNamedPoint));

            //Wir wollen ein Texturregion auswählen. Damit wir uns nicht verwechseln ist ein Teil der 3-D-Funktionen
            //von der Polygondefinition ausgeschlossen
            tempPickedLine = new GeometrieManager.GeoObjectPolyline();
            context.PickPolygon(tempPickedLine, false, 0.0);
            context.CloseContext();

            //Nur wenn ein Polygon gepickt wurde wird eine Aktion ausgelöst
            if (tempPickedLine.GetSegCount() > 2)
            {
                currentFilterPolygon = new FilterPolygon();
                currentFilterPolygon._Polygon = tempPickedLine;

                currentFilterPolygon._LoeschBereich = (FilterPolygon.Bereich)cb_PolygonLoeschBereich.SelectedItem;

                // The name counts the existing filters: with two entries the new one is "Polygon
                // 2". After a deletion a name can repeat; e.g. removing "Polygon 0" from three
                // entries makes the next one "Polygon 2" again.
                currentFilterPolygon._Name = "Polygon " + (this._Polygonfilter.Count).ToString();
                _Polygonfilter.Add(currentFilterPolygon);

                DrawPolygonFilter();
                setDataSources();
            }

            // Redraws the filter polygons even when nothing was added. This also clears the vector
            // lines from the temporary display (see DrawPolygonFilter).
            DrawPolygonFilter();
        }

        /// <summary>
        /// Adds a filter from the last picked polygon without the segment check of
        /// but_PolygonPicken_Click. The new filter shares the same GeoObjectPolyline instance as
        /// tempPickedLine and any filter already built from it.
        /// </summary>
        private void but_PolygonFilterHinzufuegen_Click(object sender, EventArgs e)
        {
            currentFilterPolygon = new FilterPolygon();
            currentFilterPolygon._Polygon = tempPickedLine;

            currentFilterPolygon._LoeschBereich = (FilterPolygon.Bereich)cb_PolygonLoeschBereich.SelectedItem;

            currentFilterPolygon._Name = "Polygon " + (this._Polygonfilter.Count).ToString();
            _Polygonfilter.Add(currentFilterPolygon);

            DrawPolygonFilter();
            setDataSources();
        }

        #endregion Ereignisse für die Oberfläche

        /// <summary>
        /// Anzeige der Farbe, die als Filter hinterlegt ist
        /// </summary>
        private void listBoxControlFarben_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            // Only the background appearance of FilterFarbe rows is changed; other items keep
            // their default look.
            if (e.Item is FilterFarbe)
            {
                e.Appearance.BackColor = (e.Item as FilterFarbe)._Color;
            }
        }

        private void textEditVonAndBisLaenge_TextChanged(object sender, EventArgs e)
        {
            // Clears every error on the provider before the check, so afterwards only the edit
            // that raised the event can carry one. Parsing uses the current culture, so the
            // decimal separator follows the system settings, and empty text also gets the error
            // mark.
            dxErrorProvider.ClearErrors();
            if (sender is DevExpress.XtraEditors.TextEdit)
            {
                DevExpress.XtraEditors.TextEdit tedit = sender as DevExpress.XtraEditors.TextEdit;
                double wert = 0.0;
                if (double.TryParse(tedit.Text, out wert) == false)
                {
                    dxErrorProvider.SetError(tedit, "Nur numerische Werte sind hier zulässig");
                }
            }
        }

        private void but_Abbrechen_Click(object sender, EventArgs e)
        {
            // Cancel removes no objects. Image containers are shown again and every other object,
            // vectors included, is hidden; then the whole graphic is refreshed and the form closed
            // with the cancel flag.
            _IsCancel = true;
            //Zuerst mal alle Daten im Original-Layer normalisieren
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                if (cadobj is BralaVel.CAD_ImageContainer_Position)
                {
                    cadobj.SetIsVisible(true);
                }
                else
                {
                    cadobj.SetIsVisible(false);
                }
            }

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            Functions.CloseParentForm(this, this._IsCancel);
        }

        private void but_VektorenOptimieren_Click(object sender, EventArgs e)
        {
            // Keeps image containers, made visible, and every object the filters left visible;
            // hidden objects are dropped from the layer. For example, one image and ten lines with
            // four hidden end as the image and six lines. The kept non-image objects are set
            // invisible here.
            _IsCancel = false;
            List<CAD_Data_Base> planableObjectList = new List<CAD_Data_Base>();

            //Zuerst mal alle Daten im Original-Layer normalisieren
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                if (cadobj is BralaVel.CAD_ImageContainer_Position)
                {
                    cadobj.SetIsVisible(true);
                    planableObjectList.Add(cadobj);
                }
                else if (cadobj.GetIsVisible() == true)
                {
                    cadobj.SetIsVisible(false);
                    planableObjectList.Add(cadobj);
                }
            }

            // The list is cleared and refilled in place, so every holder of this CADObjectList
            // instance sees the new content.
            OriginalLayer.CADObjectList.Clear();
            OriginalLayer.CADObjectList.AddRange(planableObjectList);

            OriginalLayerEntry.SetDataChanged();

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            Functions.CloseParentForm(this, this._IsCancel);
        }

        /// <summary>
        /// Listen aller Filter liefern einem out dieser Liste
        /// </summary>
        public List<object> getFilterValues()
        {
            // Collects the filter objects of the enabled categories into one untyped list, in the
            // order length, colors, polygons. The entries are the same filter instances in a new
            // list, and with no category enabled the list is empty.
            List<object> resultlist = new List<object>();
            if (checkEditUeberLaengen.Checked)
            {
                resultlist.Add(_Laengenfilter);
            }

            if (checkEditUeberFarben.Checked)
            {
                resultlist.AddRange(this._Farbfilter.ToArray());
            }

            if (checkEditUeberPolygone.Checked)
            {
                resultlist.AddRange(this._Polygonfilter.ToArray());
            }

            return resultlist;
        }

        /// <summary>
        /// Aufrufmethode für das Vektorbild-Optimierungsformular
        /// </summary>
        public static void CallDialog(IWin32Window parentForm, projectCadLayerEntry layerentry)
        {
            // Creates the control, hands it the layer entry and its CadLayer, and shows it
            // non-modally in a frmDialog owned by parentForm. The layer is set before Show because
            // the Load event starts working on it.
            xctrlBasisVektorenOptimieren dialog = new xctrlBasisVektorenOptimieren();
            dialog.OriginalLayerEntry = layerentry;
            dialog.OriginalLayer = layerentry.CadLayer;

            frmDialog newDlg = new frmDialog("Optimierung von Vektor-Bitmap-Daten", true, true, dialog);
            newDlg.Show(parentForm);
        }

        /// <summary>
        /// Startfunction
        /// </summary>
        private void PerformStartFunction()
        {
            // Makes every object visible, image container included, and keeps the image container
            // in PDFBitmap. With several the last one wins; with none PDFBitmap stays null. It
            // then measures the line lengths for the label.
            this.PDFBitmap = null;
            //Zuerst mal alle Daten im Original-Layer normalisieren
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                cadobj.SetIsVisible(true);
                if (cadobj is BralaVel.CAD_ImageContainer_Position)
                {
                    this.PDFBitmap = cadobj as CAD_ImageContainer_Position;
                }
            }

            this.LoadDataByLength();
        }

        private void xctrlBasisVektorenOptimieren_Load(object sender, EventArgs e)
        {
            // The start function runs first: it resets visibility and fills PDFBitmap and the
            // length label before the first filtering pass.
            PerformStartFunction();
            PerformFilteringComplete();
        }

        /// <summary>
        /// Einmalige Analyse der Vektordaten durchführen und danach die Menge als Basisdaten für weitere Filter darstellen
        /// </summary>
        private void PerformFilteringComplete()
        {
            //Zuerst mal alle Daten im Original-Layer normalisieren
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                // Resets every non-image object to visible so each pass starts from the full set.
                // The image's visibility is left to checkEditBitmapAnzeigen.
                if (cadobj is BralaVel.CAD_ImageContainer_Position)
                {
                }
                else
                {
                    cadobj.SetIsVisible(true);
                }
            }

            //jetzt folgen die eigentlichen Filterfunktionen
            if (checkEditUeberLaengen.Checked == true)
            {
                this.SetDataByLength();
            }

            if (checkEditUeberPolygone.Checked == true)
            {
                this.SetDataByPolygons();
            }

            if (checkEditUeberFarben.Checked == true)
            {
                this.SetDataByColors();
            }

            // Rebuilds the temporary display list: each line is drawn green when visible and
            // magenta when hidden, with a color definition added before every line.
            localDisplayList TGL = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.TGL;
            TGL.Clear();
            // CurrentVectorCount counts all CAD_Line and CAD_Line_2D objects and PosVectorCount
            // the visible ones. Both are shown in the information group.
            int PosVectorCount = 0;
            int CurrentVectorCount = 0;

            //CAD-Vektoren einfärben
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                System.Drawing.Color showCol = System.Drawing.Color.Green;
                if (cadobj.GetIsVisible() == false)
                {
                    showCol = System.Drawing.Color.Magenta;
                } 
                
                if (cadobj is BralaVel.CAD_Line)
                {
                    CurrentVectorCount++;
                    if (cadobj.GetIsVisible())
                    {
                        PosVectorCount++;
                    }

                    if (this.DrawVectorData)
                    {
                        TGL.AddColorDef(showCol);
                        BralaVel.CAD_Line ln = cadobj as CAD_Line;
                        TGL.AddLine2D(ln.StartVertex, ln.EndVertex);
                    }
                }
                else if (cadobj is BralaVel.CAD_Line_2D)
                {
                    CurrentVectorCount++;
                    if (cadobj.GetIsVisible())
                    {
                        PosVectorCount++;
                    }

                    if (this.DrawVectorData)
                    {
                        TGL.AddColorDef(showCol);
                        BralaVel.CAD_Line_2D ln = cadobj as CAD_Line_2D;
                        TGL.AddLine2D(ln.StartVertex, ln.EndVertex);
                    }
                }
            }

            // The filter polygons go into the same display list after the lines, so lines and
            // polygons appear together until the next clear.
            DrawPolygonFilter(TGL);
            labelControlVektorenGesamt.Text = CurrentVectorCount.ToString();
            labelControlVektorenAktuell.Text = PosVectorCount.ToString();

            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.RedrawTemp();
        }

        /// <summary>
        /// Anzeige des Polygon-Filters im 2-D-Grafikbereich
        /// </summary>
        private void DrawPolygonFilter()
        {
            // Clears the temporary display list and draws only the filter polygons. Vector lines
            // drawn by PerformFilteringComplete therefore vanish until the next filtering pass.
            localDisplayList TGL = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.TGL;
            TGL.Clear();
            DrawPolygonFilter(TGL);
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.RedrawTemp();
        }


        /// <summary>
        /// Anzeige des Polygon-Filters im 2-D-Grafikbereich
        /// </summary>
        private void DrawPolygonFilter(localDisplayList TGL)
        {
            // Draws each filter polygon, magenta for currentFilterPolygon and blue for the rest.
            // The caller is responsible for clearing and redrawing the list.
            foreach (FilterPolygon filterpoly in _Polygonfilter)
            {
                if (filterpoly == this.currentFilterPolygon)
                {
                    TGL.AddColorDef(Color.Magenta);
                }
                else
                {
                    TGL.AddColorDef(Color.Blue);
                }
                TGL.AddPolyline2D(filterpoly._Polygon);
            }
        }



        /// <summary>
        /// Vektor nach minimalem und maximalem Längenwert durchsuchen
        /// </summary>
        public void LoadDataByLength()
        {
            // With no lines in the layer the extremes stay unchanged and the label prints them.
            // The format keeps at most three decimals, e.g. 12.34567 becomes 12.346.
            VectorLengthMin = double.MaxValue;
            VectorLengthMax = double.MinValue;
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                if (cadobj is BralaVel.CAD_Line)
                {
                    BralaVel.CAD_Line ln = cadobj as CAD_Line;
                    // Only X and Y of the end points are used, so lengths are measured in the
                    // plane.
                    double dist = GeoTool.Get().CoordDistance2D(ln.StartVertex.X, ln.StartVertex.Y, ln.EndVertex.X, ln.EndVertex.Y);
                    VectorLengthMin = Math.Min(VectorLengthMin, dist);
                    VectorLengthMax = Math.Max(VectorLengthMax, dist);
                }
                else if (cadobj is BralaVel.CAD_Line_2D)
                {
                    BralaVel.CAD_Line_2D ln = cadobj as CAD_Line_2D;
                    double dist = GeoTool.Get().CoordDistance2D(ln.StartVertex.X, ln.StartVertex.Y, ln.EndVertex.X, ln.EndVertex.Y);
                    VectorLengthMin = Math.Min(VectorLengthMin, dist);
                    VectorLengthMax = Math.Max(VectorLengthMax, dist);
                }
            }

            labelControlLaengenInfo.Text = "Min: " + string.Format("{0,0:0.###}", VectorLengthMin) + "   Max: " + string.Format("{0,0:0.###}", VectorLengthMax);
        }

        /// <summary>
        /// Eine Sichtbarkeitsfunktion für Längenbasierte Vektorenoptimierung
        /// </summary>
        public void SetDataByLength()
        {
            //Längenoptimierung durchführen
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                // Unlike the other filters, this one can also show lines again, because it does
                // not skip hidden ones. Example: a threshold of 2.5 hides a line of length 2.0 and
                // shows one of 3.0, and a line of exactly 2.5 stays visible.
                if (cadobj is BralaVel.CAD_Line)
                {
                    BralaVel.CAD_Line ln = cadobj as CAD_Line;
                    double dist = GeoTool.Get().CoordDistance2D(ln.StartVertex.X, ln.StartVertex.Y, ln.EndVertex.X, ln.EndVertex.Y);
                    if (dist >= VectorLengthCurrent)
                    {
                        cadobj.SetIsVisible(true);
                    }
                    else
                    {
                        cadobj.SetIsVisible(false);
                    }
                }
                else if (cadobj is BralaVel.CAD_Line_2D)
                {
                    BralaVel.CAD_Line_2D ln = cadobj as CAD_Line_2D;
                    double dist = GeoTool.Get().CoordDistance2D(ln.StartVertex.X, ln.StartVertex.Y, ln.EndVertex.X, ln.EndVertex.Y);
                    if (dist >= VectorLengthCurrent)
                    {
                        cadobj.SetIsVisible(true);
                    }
                    else
                    {
                        cadobj.SetIsVisible(false);
                    }
                }
            }
        }

        /// <summary>
        /// Alle Vektordaten aus der Zeichnung löschen, die sich in dieser gesamten PDF befinden
        /// </summary>
        public void RemoveVectorDataComplete()
        {
            // Drops every CAD_Line and CAD_Line_2D whatever its visibility, keeps image containers
            // visible and all other objects hidden, then marks the entry as changed.
            List<BralaVel.CAD_Data_Base> remainObjectList = new List<BralaVel.CAD_Data_Base>();
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                if (cadobj is BralaVel.CAD_ImageContainer_Position)
                {
                    cadobj.SetIsVisible(true);
                    remainObjectList.Add(cadobj);
                }
                else if ((cadobj is BralaVel.CAD_Line) || (cadobj is BralaVel.CAD_Line_2D))
                {
                    //Vektordaten werden gelöscht, indem sie nicht in die neue Objekteliste aufgenommen werden
                }
                else
                {
                    cadobj.SetIsVisible(false);
                    remainObjectList.Add(cadobj);
                }
            }

            OriginalLayer.CADObjectList.Clear();
            OriginalLayer.CADObjectList.AddRange(remainObjectList);

            OriginalLayerEntry.SetDataChanged();
        }


        private void textEditBisLaenge_EditValueChanged(object sender, EventArgs e)
        {
            // When parsing fails, TryParse writes 0 into VectorLengthCurrent, so invalid or empty
            // text makes the length filter keep all lines.
            bool result = double.TryParse(textEditBisLaenge.Text, out VectorLengthCurrent);
        }

        /// <summary>
        /// Optimierung nach gesetzten Polygonführungen durchführen
        /// </summary>
        public void SetDataByPolygons()
        {
            // The two points are reused for every line to hold its end points in the plane.
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();

            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                // Lines already hidden by the length filter are skipped and stay hidden.
                if (cadobj.GetIsVisible() == false) continue;
                bool recognized = false;

                if (cadobj is BralaVel.CAD_Line)
                {
                    BralaVel.CAD_Line ln = cadobj as CAD_Line;
                    p1.setCoord(ln.StartVertex.X, ln.StartVertex.Y);
                    p2.setCoord(ln.EndVertex.X, ln.EndVertex.Y);
                    recognized = true;
                }
                else if (cadobj is BralaVel.CAD_Line_2D)
                {
                    BralaVel.CAD_Line_2D ln = cadobj as CAD_Line_2D;
                    p1.setCoord(ln.StartVertex.X, ln.StartVertex.Y);
                    p2.setCoord(ln.EndVertex.X, ln.EndVertex.Y);
                    recognized = true;
                }

                //Nur für den Datentyp wird etwas durchgeführt
                if (recognized == true)
                {
                    // isHidden is what gets passed to SetIsVisible, so true keeps the line
                    // visible. With no polygons the loop does not run and the line stays visible.
                    bool isHidden = true;
                    foreach (FilterPolygon polygonFilter in _Polygonfilter)
                    {
                        // A new GeoToolInside is set up per polygon. Only the two end points are
                        // tested, not the segment between them.
                        GeoToolInside IN = new GeoToolInside();

                        bool res = IN.SetLine(polygonFilter._Polygon);
                        bool res1 = IN.CheckPointInside(p1.X, p1.Y);
                        bool res2 = IN.CheckPointInside(p2.X, p2.Y);
                        // For innerhalb, both end points inside hides the line and ends the
                        // search. For ausserhalb, the line is hidden unless both end points are
                        // inside, in which case it is shown and the search ends. Without a break
                        // the last polygon checked decides. Example with [A ausserhalb, B
                        // innerhalb]: inside A only is shown, inside B only is hidden, inside
                        // neither is hidden.
                        if (polygonFilter._LoeschBereich == FilterPolygon.Bereich.innerhalb)
                        {
                            if ((res1 == true) && (res2 == true))
                            {
                                isHidden = false;
                                break;
                            }
                        }
                        else
                        {
                            isHidden = false;
                            if ((res1 == true) && (res2 == true))
                            {
                                isHidden = true;
                                break;
                            }
                        }
                    }

                    cadobj.SetIsVisible(isHidden);
                }
            }
        }

        /// <summary>
        /// Eine Sichtbarkeitsfunktion für Farbbasierte Vektorenoptimierung
        /// </summary>
        private void SetDataByColors()
        {
            //Farbenfilter setzen
            foreach (BralaVel.CAD_Data_Base cadobj in OriginalLayer.CADObjectList)
            {
                // Lines already hidden by the length or polygon filter are skipped.
                if (cadobj.GetIsVisible() == false) continue;
                bool recognized = false;

                if (cadobj is BralaVel.CAD_Line)
                {
                    recognized = true;
                }
                else if (cadobj is BralaVel.CAD_Line_2D)
                {
                    recognized = true;
                }

                //Nur für den Datentyp wird etwas durchgeführt
                if (recognized == true)
                {
                    // isHidden is passed to SetIsVisible. A line whose border color matches any
                    // filter color is hidden and all others stay visible, so an empty color list
                    // keeps every line.
                    bool isHidden = true;
                    //prüfen ob die Farbgebung übereinstimmt mit der gesetzten
                    foreach (FilterFarbe fcol in _Farbfilter)
                    {
                        if (fcol._Color == cadobj.GetBorderColor())
                        {
                            isHidden = false;
                            break;
                        }
                    }

                    cadobj.SetIsVisible(isHidden);
                }
            }
        }

        /// <summary>
        /// Filterfunktionalität erneut aufrufen
        /// </summary>
        private void simpleButton_REFRESH_Click(object sender, EventArgs e)
        {
            // Re-runs all enabled filters from a fully visible set and redraws lines and polygons.
            PerformFilteringComplete();
        }

        private void listBoxControlPolygone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the cast yields null and no polygon is highlighted.
            currentFilterPolygon = listBoxControlPolygone.SelectedItem as FilterPolygon;
            DrawPolygonFilter();
        }

        private void checkEditBitmapAnzeigen_CheckedChanged(object sender, EventArgs e)
        {
            // PDFBitmap is null when Load found no image container; in that case only the redraw
            // happens.
            if (this.PDFBitmap != null)
            {
                if (checkEditBitmapAnzeigen.Checked == true)
                {
                    this.PDFBitmap.SetIsVisible(true);
                }
                else
                {
                    this.PDFBitmap.SetIsVisible(false);
                }
            }
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.DisableCollectPointsForSelection();
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.RedrawAll();

            // After the full redraw, the filter pass rebuilds the temporary display list and the
            // counts.
            PerformFilteringComplete();
        }

        private void checkEditVektorenAnzeigen_CheckedChanged(object sender, EventArgs e)
        {
            // With drawing off, the filters still run and the counts still update; only the lines
            // are left out of the temporary display.
            if (checkEditVektorenAnzeigen.Checked == true)
            {
                DrawVectorData = true;
            }
            else
            {
                DrawVectorData = false;
            }

            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.DisableCollectPointsForSelection();
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.RedrawAll();

            PerformFilteringComplete();
        }

        /// <summary>
        /// Exposes the bitmap checkbox state to callers; there is no setter.
        /// </summary>
        public bool _ShowBitmap
        {
            get
            {
                return this.checkEditBitmapAnzeigen.Checked;
            }
        }

        private void simpleButton_REMOVEALL_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. On Yes it removes all vectors, refreshes the graphic
            // and closes the form, passing the current _IsCancel value unchanged; on No nothing
            // happens.
            if (MessageBox.Show("Wollen Sie wirklich alle Vektor-Bitmap-Daten aus Ihrer Zeichnung entfernen? (dieser Schritt kann nicht rückgängig gemacht werden)", "Vektordaten komplett löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                RemoveVectorDataComplete();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                Functions.CloseParentForm(this, this._IsCancel);
            }
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Stays null, since InitializeComponent does not create it, so the check in Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlFarben;
        private DevExpress.XtraEditors.SimpleButton but_FarbeVonObjekt;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditManuelleFarbauswahl;
        private DevExpress.XtraEditors.LabelControl labelControlLaengenInfo;
        /// <summary>
        /// Wired to two handlers: EditValueChanged updates VectorLengthCurrent, and TextChanged
        /// marks non-numeric input on dxErrorProvider.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditBisLaenge;
        private DevExpress.XtraEditors.CheckEdit checkEditUeberFarben;
        private DevExpress.XtraEditors.CheckEdit checkEditUeberLaengen;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUeberLaengen;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBisLaenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlLaengenInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUeberFarben;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEditManuelleFarbauswahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_FarbeVonObjekt;
        private DevExpress.XtraLayout.LayoutControlItem lc_listBoxControlFarben;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUeberFarben;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUeberLaengen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit checkEditUeberPolygone;
        private DevExpress.XtraEditors.SimpleButton but_AusgewaehltePolygoneLoeschen;
        private DevExpress.XtraEditors.SimpleButton but_AusgewaehlteFarbenLoeschen;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlPolygone;
        private DevExpress.XtraEditors.SimpleButton but_PolygonPicken;
        private DevExpress.XtraEditors.ComboBoxEdit cb_PolygonLoeschBereich;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_AusgewaehlteFarbenLoeschen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUeberPolygone;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_PolygonLoeschBereich;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PolygonPicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_listBoxControlPolygone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUeberPolygone;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        /// <summary>
        /// Shows the non-numeric warning next to textEditBisLaenge; its container control is this
        /// user control.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraEditors.LabelControl labelControlVektorenGesamt;
        private DevExpress.XtraEditors.LabelControl labelControlVektorenAktuell;
        private DevExpress.XtraEditors.SimpleButton but_Abbrechen;
        private DevExpress.XtraEditors.SimpleButton but_VektorenOptimieren;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_VektorenOptimieren;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Abbrechen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInformation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_REFRESH;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditBitmapAnzeigen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditVektorenAnzeigen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_REMOVEALL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases components only on explicit disposal; base.Dispose then handles the control
            // itself and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them in layout groups and wires the event handlers. Both
        /// display checkboxes start checked and the filter checkboxes unchecked. Both list boxes
        /// allow extended multi-selection, which the delete buttons work on.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_REMOVEALL = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditVektorenAnzeigen = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditBitmapAnzeigen = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlVektorenGesamt = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVektorenAktuell = new DevExpress.XtraEditors.LabelControl();
            this.but_Abbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.but_VektorenOptimieren = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_REFRESH = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditUeberPolygone = new DevExpress.XtraEditors.CheckEdit();
            this.but_AusgewaehltePolygoneLoeschen = new DevExpress.XtraEditors.SimpleButton();
            this.but_AusgewaehlteFarbenLoeschen = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControlPolygone = new DevExpress.XtraEditors.ListBoxControl();
            this.but_PolygonPicken = new DevExpress.XtraEditors.SimpleButton();
            this.cb_PolygonLoeschBereich = new DevExpress.XtraEditors.ComboBoxEdit();
            this.listBoxControlFarben = new DevExpress.XtraEditors.ListBoxControl();
            this.but_FarbeVonObjekt = new DevExpress.XtraEditors.SimpleButton();
            this.colorPickEditManuelleFarbauswahl = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlLaengenInfo = new DevExpress.XtraEditors.LabelControl();
            this.textEditBisLaenge = new DevExpress.XtraEditors.TextEdit();
            this.checkEditUeberFarben = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUeberLaengen = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlGroupUeberFarben = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_colorPickEditManuelleFarbauswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_listBoxControlFarben = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_AusgewaehlteFarbenLoeschen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_FarbeVonObjekt = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlGroupUeberPolygone = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_cb_PolygonLoeschBereich = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_listBoxControlPolygone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lc_but_PolygonPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupUeberLaengen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_labelControlLaengenInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lc_textEditBisLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_VektorenOptimieren = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Abbrechen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupInformation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditUeberLaengen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditUeberFarben = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditUeberPolygone = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVektorenAnzeigen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBitmapAnzeigen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUeberPolygone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPolygone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_PolygonLoeschBereich.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFarben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditManuelleFarbauswahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisLaenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUeberFarben.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUeberLaengen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUeberFarben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditManuelleFarbauswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlFarben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_AusgewaehlteFarbenLoeschen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FarbeVonObjekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUeberPolygone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_PolygonLoeschBereich)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlPolygone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PolygonPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUeberLaengen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlLaengenInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBisLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VektorenOptimieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUeberLaengen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUeberFarben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUeberPolygone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.simpleButton_REMOVEALL);
            this.layoutControlMain.Controls.Add(this.checkEditVektorenAnzeigen);
            this.layoutControlMain.Controls.Add(this.checkEditBitmapAnzeigen);
            this.layoutControlMain.Controls.Add(this.labelControlVektorenGesamt);
            this.layoutControlMain.Controls.Add(this.labelControlVektorenAktuell);
            this.layoutControlMain.Controls.Add(this.but_Abbrechen);
            this.layoutControlMain.Controls.Add(this.but_VektorenOptimieren);
            this.layoutControlMain.Controls.Add(this.simpleButton_REFRESH);
            this.layoutControlMain.Controls.Add(this.checkEditUeberPolygone);
            this.layoutControlMain.Controls.Add(this.but_AusgewaehltePolygoneLoeschen);
            this.layoutControlMain.Controls.Add(this.but_AusgewaehlteFarbenLoeschen);
            this.layoutControlMain.Controls.Add(this.listBoxControlPolygone);
            this.layoutControlMain.Controls.Add(this.but_PolygonPicken);
            this.layoutControlMain.Controls.Add(this.cb_PolygonLoeschBereich);
            this.layoutControlMain.Controls.Add(this.listBoxControlFarben);
            this.layoutControlMain.Controls.Add(this.but_FarbeVonObjekt);
            this.layoutControlMain.Controls.Add(this.colorPickEditManuelleFarbauswahl);
            this.layoutControlMain.Controls.Add(this.labelControlLaengenInfo);
            this.layoutControlMain.Controls.Add(this.textEditBisLaenge);
            this.layoutControlMain.Controls.Add(this.checkEditUeberFarben);
            this.layoutControlMain.Controls.Add(this.checkEditUeberLaengen);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(365, -1099, 250, 350);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(614, 474);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControlMain";
            // 
            // simpleButton_REMOVEALL
            // 
            this.simpleButton_REMOVEALL.Location = new System.Drawing.Point(3, 423);
            this.simpleButton_REMOVEALL.Name = "simpleButton_REMOVEALL";
            this.simpleButton_REMOVEALL.Size = new System.Drawing.Size(608, 22);
            this.simpleButton_REMOVEALL.StyleController = this.layoutControlMain;
            this.simpleButton_REMOVEALL.TabIndex = 31;
            this.simpleButton_REMOVEALL.Text = "Alle Vektordaten aus der Zeichnung entfernen";
            this.simpleButton_REMOVEALL.Click += new System.EventHandler(this.simpleButton_REMOVEALL_Click);
            // 
            // checkEditVektorenAnzeigen
            // 
            this.checkEditVektorenAnzeigen.EditValue = true;
            this.checkEditVektorenAnzeigen.Location = new System.Drawing.Point(458, 3);
            this.checkEditVektorenAnzeigen.Name = "checkEditVektorenAnzeigen";
            this.checkEditVektorenAnzeigen.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEditVektorenAnzeigen.Properties.Appearance.Options.UseFont = true;
            this.checkEditVektorenAnzeigen.Properties.Caption = "Vektoren anzeigen";
            this.checkEditVektorenAnzeigen.Size = new System.Drawing.Size(153, 19);
            this.checkEditVektorenAnzeigen.StyleController = this.layoutControlMain;
            this.checkEditVektorenAnzeigen.TabIndex = 30;
            this.checkEditVektorenAnzeigen.CheckedChanged += new System.EventHandler(this.checkEditVektorenAnzeigen_CheckedChanged);
            // 
            // checkEditBitmapAnzeigen
            // 
            this.checkEditBitmapAnzeigen.EditValue = true;
            this.checkEditBitmapAnzeigen.Location = new System.Drawing.Point(301, 3);
            this.checkEditBitmapAnzeigen.Name = "checkEditBitmapAnzeigen";
            this.checkEditBitmapAnzeigen.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEditBitmapAnzeigen.Properties.Appearance.Options.UseFont = true;
            this.checkEditBitmapAnzeigen.Properties.Caption = "Bitmap anzeigen";
            this.checkEditBitmapAnzeigen.Size = new System.Drawing.Size(153, 19);
            this.checkEditBitmapAnzeigen.StyleController = this.layoutControlMain;
            this.checkEditBitmapAnzeigen.TabIndex = 29;
            this.checkEditBitmapAnzeigen.CheckedChanged += new System.EventHandler(this.checkEditBitmapAnzeigen_CheckedChanged);
            // 
            // labelControlVektorenGesamt
            // 
            this.labelControlVektorenGesamt.Location = new System.Drawing.Point(383, 75);
            this.labelControlVektorenGesamt.Name = "labelControlVektorenGesamt";
            this.labelControlVektorenGesamt.Size = new System.Drawing.Size(222, 13);
            this.labelControlVektorenGesamt.StyleController = this.layoutControlMain;
            this.labelControlVektorenGesamt.TabIndex = 28;
            this.labelControlVektorenGesamt.Text = "0";
            // 
            // labelControlVektorenAktuell
            // 
            this.labelControlVektorenAktuell.Location = new System.Drawing.Point(383, 92);
            this.labelControlVektorenAktuell.Name = "labelControlVektorenAktuell";
            this.labelControlVektorenAktuell.Size = new System.Drawing.Size(222, 13);
            this.labelControlVektorenAktuell.StyleController = this.layoutControlMain;
            this.labelControlVektorenAktuell.TabIndex = 27;
            this.labelControlVektorenAktuell.Text = "0";
            // 
            // but_Abbrechen
            // 
            this.but_Abbrechen.Location = new System.Drawing.Point(3, 449);
            this.but_Abbrechen.Name = "but_Abbrechen";
            this.but_Abbrechen.Size = new System.Drawing.Size(298, 22);
            this.but_Abbrechen.StyleController = this.layoutControlMain;
            this.but_Abbrechen.TabIndex = 26;
            this.but_Abbrechen.Text = "Abbrechen";
            this.but_Abbrechen.Click += new System.EventHandler(this.but_Abbrechen_Click);
            // 
            // but_VektorenOptimieren
            // 
            this.but_VektorenOptimieren.Location = new System.Drawing.Point(305, 449);
            this.but_VektorenOptimieren.Name = "but_VektorenOptimieren";
            this.but_VektorenOptimieren.Size = new System.Drawing.Size(306, 22);
            this.but_VektorenOptimieren.StyleController = this.layoutControlMain;
            this.but_VektorenOptimieren.TabIndex = 25;
            this.but_VektorenOptimieren.Text = "Vektoren optimieren";
            this.but_VektorenOptimieren.Click += new System.EventHandler(this.but_VektorenOptimieren_Click);
            // 
            // simpleButton_REFRESH
            // 
            this.simpleButton_REFRESH.Location = new System.Drawing.Point(3, 397);
            this.simpleButton_REFRESH.Name = "simpleButton_REFRESH";
            this.simpleButton_REFRESH.Size = new System.Drawing.Size(608, 22);
            this.simpleButton_REFRESH.StyleController = this.layoutControlMain;
            this.simpleButton_REFRESH.TabIndex = 27;
            this.simpleButton_REFRESH.Text = "Anzeige aktualisieren";
            this.simpleButton_REFRESH.Click += new System.EventHandler(this.simpleButton_REFRESH_Click);
            // 
            // checkEditUeberPolygone
            // 
            this.checkEditUeberPolygone.Location = new System.Drawing.Point(305, 135);
            this.checkEditUeberPolygone.Name = "checkEditUeberPolygone";
            this.checkEditUeberPolygone.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.checkEditUeberPolygone.Properties.Appearance.Options.UseFont = true;
            this.checkEditUeberPolygone.Properties.Caption = "Über Polygone filtern";
            this.checkEditUeberPolygone.Size = new System.Drawing.Size(306, 19);
            this.checkEditUeberPolygone.StyleController = this.layoutControlMain;
            this.checkEditUeberPolygone.TabIndex = 23;
            this.checkEditUeberPolygone.CheckedChanged += new System.EventHandler(this.checkEditUeberPolygone_CheckedChanged);
            // 
            // but_AusgewaehltePolygoneLoeschen
            // 
            this.but_AusgewaehltePolygoneLoeschen.Location = new System.Drawing.Point(311, 365);
            this.but_AusgewaehltePolygoneLoeschen.Name = "but_AusgewaehltePolygoneLoeschen";
            this.but_AusgewaehltePolygoneLoeschen.Size = new System.Drawing.Size(294, 22);
            this.but_AusgewaehltePolygoneLoeschen.StyleController = this.layoutControlMain;
            this.but_AusgewaehltePolygoneLoeschen.TabIndex = 22;
            this.but_AusgewaehltePolygoneLoeschen.Text = "Ausgewählte löschen";
            this.but_AusgewaehltePolygoneLoeschen.Click += new System.EventHandler(this.but_AusgewaehltePolygoneLoeschen_Click);
            // 
            // but_AusgewaehlteFarbenLoeschen
            // 
            this.but_AusgewaehlteFarbenLoeschen.Location = new System.Drawing.Point(9, 365);
            this.but_AusgewaehlteFarbenLoeschen.Name = "but_AusgewaehlteFarbenLoeschen";
            this.but_AusgewaehlteFarbenLoeschen.Size = new System.Drawing.Size(286, 22);
            this.but_AusgewaehlteFarbenLoeschen.StyleController = this.layoutControlMain;
            this.but_AusgewaehlteFarbenLoeschen.TabIndex = 21;
            this.but_AusgewaehlteFarbenLoeschen.Text = "Ausgewählte löschen";
            this.but_AusgewaehlteFarbenLoeschen.Click += new System.EventHandler(this.but_AusgewaehlteFarbenLoeschen_Click);
            // 
            // listBoxControlPolygone
            // 
            this.listBoxControlPolygone.Location = new System.Drawing.Point(311, 244);
            this.listBoxControlPolygone.Name = "listBoxControlPolygone";
            this.listBoxControlPolygone.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxControlPolygone.Size = new System.Drawing.Size(294, 117);
            this.listBoxControlPolygone.StyleController = this.layoutControlMain;
            this.listBoxControlPolygone.TabIndex = 19;
            this.listBoxControlPolygone.SelectedIndexChanged += new System.EventHandler(this.listBoxControlPolygone_SelectedIndexChanged);
            // 
            // but_PolygonPicken
            // 
            this.but_PolygonPicken.Location = new System.Drawing.Point(424, 182);
            this.but_PolygonPicken.Name = "but_PolygonPicken";
            this.but_PolygonPicken.Size = new System.Drawing.Size(181, 22);
            this.but_PolygonPicken.StyleController = this.layoutControlMain;
            this.but_PolygonPicken.TabIndex = 18;
            this.but_PolygonPicken.Text = "Polygon picken";
            this.but_PolygonPicken.Click += new System.EventHandler(this.but_PolygonPicken_Click);
            // 
            // cb_PolygonLoeschBereich
            // 
            this.cb_PolygonLoeschBereich.Location = new System.Drawing.Point(424, 208);
            this.cb_PolygonLoeschBereich.Name = "cb_PolygonLoeschBereich";
            this.cb_PolygonLoeschBereich.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cb_PolygonLoeschBereich.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_PolygonLoeschBereich.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_PolygonLoeschBereich.Size = new System.Drawing.Size(181, 20);
            this.cb_PolygonLoeschBereich.StyleController = this.layoutControlMain;
            this.cb_PolygonLoeschBereich.TabIndex = 17;
            // 
            // listBoxControlFarben
            // 
            this.listBoxControlFarben.Location = new System.Drawing.Point(9, 244);
            this.listBoxControlFarben.Name = "listBoxControlFarben";
            this.listBoxControlFarben.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxControlFarben.Size = new System.Drawing.Size(286, 117);
            this.listBoxControlFarben.StyleController = this.layoutControlMain;
            this.listBoxControlFarben.TabIndex = 14;
            this.listBoxControlFarben.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxControlFarben_DrawItem);
            // 
            // but_FarbeVonObjekt
            // 
            this.but_FarbeVonObjekt.Location = new System.Drawing.Point(122, 182);
            this.but_FarbeVonObjekt.Name = "but_FarbeVonObjekt";
            this.but_FarbeVonObjekt.Size = new System.Drawing.Size(173, 22);
            this.but_FarbeVonObjekt.StyleController = this.layoutControlMain;
            this.but_FarbeVonObjekt.TabIndex = 10;
            this.but_FarbeVonObjekt.Text = "Objekt wählen";
            this.but_FarbeVonObjekt.Click += new System.EventHandler(this.but_FarbeVonObjekt_Click);
            // 
            // colorPickEditManuelleFarbauswahl
            // 
            this.colorPickEditManuelleFarbauswahl.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditManuelleFarbauswahl.Location = new System.Drawing.Point(122, 208);
            this.colorPickEditManuelleFarbauswahl.Name = "colorPickEditManuelleFarbauswahl";
            this.colorPickEditManuelleFarbauswahl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditManuelleFarbauswahl.Size = new System.Drawing.Size(173, 20);
            this.colorPickEditManuelleFarbauswahl.StyleController = this.layoutControlMain;
            this.colorPickEditManuelleFarbauswahl.TabIndex = 9;
            this.colorPickEditManuelleFarbauswahl.EditValueChanged += new System.EventHandler(this.colorPickEditManuelleFarbauswahl_EditValueChanged);
            // 
            // labelControlLaengenInfo
            // 
            this.labelControlLaengenInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlLaengenInfo.Appearance.Options.UseFont = true;
            this.labelControlLaengenInfo.Location = new System.Drawing.Point(9, 100);
            this.labelControlLaengenInfo.Name = "labelControlLaengenInfo";
            this.labelControlLaengenInfo.Size = new System.Drawing.Size(283, 13);
            this.labelControlLaengenInfo.StyleController = this.layoutControlMain;
            this.labelControlLaengenInfo.TabIndex = 8;
            this.labelControlLaengenInfo.Text = "Min: -   Max: -";
            // 
            // textEditBisLaenge
            // 
            this.textEditBisLaenge.Location = new System.Drawing.Point(44, 76);
            this.textEditBisLaenge.Name = "textEditBisLaenge";
            this.textEditBisLaenge.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditBisLaenge.Size = new System.Drawing.Size(248, 20);
            this.textEditBisLaenge.StyleController = this.layoutControlMain;
            this.textEditBisLaenge.TabIndex = 7;
            this.textEditBisLaenge.EditValueChanged += new System.EventHandler(this.textEditBisLaenge_EditValueChanged);
            this.textEditBisLaenge.TextChanged += new System.EventHandler(this.textEditVonAndBisLaenge_TextChanged);
            // 
            // checkEditUeberFarben
            // 
            this.checkEditUeberFarben.Location = new System.Drawing.Point(3, 135);
            this.checkEditUeberFarben.Name = "checkEditUeberFarben";
            this.checkEditUeberFarben.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEditUeberFarben.Properties.Appearance.Options.UseFont = true;
            this.checkEditUeberFarben.Properties.Caption = "Über Farben filtern";
            this.checkEditUeberFarben.Size = new System.Drawing.Size(298, 19);
            this.checkEditUeberFarben.StyleController = this.layoutControlMain;
            this.checkEditUeberFarben.TabIndex = 11;
            this.checkEditUeberFarben.CheckedChanged += new System.EventHandler(this.checkEditUeberFarben_CheckedChanged);
            // 
            // checkEditUeberLaengen
            // 
            this.checkEditUeberLaengen.Location = new System.Drawing.Point(3, 26);
            this.checkEditUeberLaengen.Name = "checkEditUeberLaengen";
            this.checkEditUeberLaengen.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEditUeberLaengen.Properties.Appearance.Options.UseFont = true;
            this.checkEditUeberLaengen.Properties.Caption = "Über Längen filtern";
            this.checkEditUeberLaengen.Size = new System.Drawing.Size(295, 19);
            this.checkEditUeberLaengen.StyleController = this.layoutControlMain;
            this.checkEditUeberLaengen.TabIndex = 5;
            this.checkEditUeberLaengen.CheckedChanged += new System.EventHandler(this.checkEditUeberLaengen_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem1,
            this.layoutControlGroupUeberFarben,
            this.layoutControlGroupUeberPolygone,
            this.layoutControlGroupUeberLaengen,
            this.lc_but_VektorenOptimieren,
            this.lc_but_Abbrechen,
            this.layoutControlGroupInformation,
            this.lc_checkEditUeberLaengen,
            this.lc_checkEditUeberFarben,
            this.lc_checkEditUeberPolygone,
            this.emptySpaceItem5,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(614, 474);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.CustomizationFormText = "Filteroptionen";
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(298, 23);
            this.simpleLabelItem1.Text = "Filteroptionen";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(110, 16);
            // 
            // layoutControlGroupUeberFarben
            // 
            this.layoutControlGroupUeberFarben.CustomizationFormText = "Farbfilter";
            this.layoutControlGroupUeberFarben.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_colorPickEditManuelleFarbauswahl,
            this.lc_listBoxControlFarben,
            this.lc_but_AusgewaehlteFarbenLoeschen,
            this.lc_but_FarbeVonObjekt,
            this.emptySpaceItem7,
            this.simpleSeparator2});
            this.layoutControlGroupUeberFarben.Location = new System.Drawing.Point(0, 155);
            this.layoutControlGroupUeberFarben.Name = "layoutControlGroupUeberFarben";
            this.layoutControlGroupUeberFarben.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupUeberFarben.Size = new System.Drawing.Size(302, 239);
            this.layoutControlGroupUeberFarben.Text = " ";
            // 
            // lc_colorPickEditManuelleFarbauswahl
            // 
            this.lc_colorPickEditManuelleFarbauswahl.Control = this.colorPickEditManuelleFarbauswahl;
            this.lc_colorPickEditManuelleFarbauswahl.CustomizationFormText = "Manuelle Farbauswahl";
            this.lc_colorPickEditManuelleFarbauswahl.Location = new System.Drawing.Point(0, 26);
            this.lc_colorPickEditManuelleFarbauswahl.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_colorPickEditManuelleFarbauswahl.MinSize = new System.Drawing.Size(168, 24);
            this.lc_colorPickEditManuelleFarbauswahl.Name = "lc_colorPickEditManuelleFarbauswahl";
            this.lc_colorPickEditManuelleFarbauswahl.Size = new System.Drawing.Size(290, 24);
            this.lc_colorPickEditManuelleFarbauswahl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_colorPickEditManuelleFarbauswahl.Text = "Manuelle Farbauswahl";
            this.lc_colorPickEditManuelleFarbauswahl.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lc_listBoxControlFarben
            // 
            this.lc_listBoxControlFarben.Control = this.listBoxControlFarben;
            this.lc_listBoxControlFarben.CustomizationFormText = "Farbliste";
            this.lc_listBoxControlFarben.Location = new System.Drawing.Point(0, 62);
            this.lc_listBoxControlFarben.MinSize = new System.Drawing.Size(114, 20);
            this.lc_listBoxControlFarben.Name = "lc_listBoxControlFarben";
            this.lc_listBoxControlFarben.Size = new System.Drawing.Size(290, 121);
            this.lc_listBoxControlFarben.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_listBoxControlFarben.Text = "Farbliste";
            this.lc_listBoxControlFarben.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_listBoxControlFarben.TextSize = new System.Drawing.Size(0, 0);
            this.lc_listBoxControlFarben.TextVisible = false;
            // 
            // lc_but_AusgewaehlteFarbenLoeschen
            // 
            this.lc_but_AusgewaehlteFarbenLoeschen.Control = this.but_AusgewaehlteFarbenLoeschen;
            this.lc_but_AusgewaehlteFarbenLoeschen.CustomizationFormText = "lc_but_AusgewaehlteFarbenLoeschen";
            this.lc_but_AusgewaehlteFarbenLoeschen.Location = new System.Drawing.Point(0, 183);
            this.lc_but_AusgewaehlteFarbenLoeschen.Name = "lc_but_AusgewaehlteFarbenLoeschen";
            this.lc_but_AusgewaehlteFarbenLoeschen.Size = new System.Drawing.Size(290, 26);
            this.lc_but_AusgewaehlteFarbenLoeschen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_AusgewaehlteFarbenLoeschen.TextVisible = false;
            // 
            // lc_but_FarbeVonObjekt
            // 
            this.lc_but_FarbeVonObjekt.Control = this.but_FarbeVonObjekt;
            this.lc_but_FarbeVonObjekt.CustomizationFormText = "Farbe von Objekt";
            this.lc_but_FarbeVonObjekt.Location = new System.Drawing.Point(0, 0);
            this.lc_but_FarbeVonObjekt.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_but_FarbeVonObjekt.MinSize = new System.Drawing.Size(136, 26);
            this.lc_but_FarbeVonObjekt.Name = "lc_but_FarbeVonObjekt";
            this.lc_but_FarbeVonObjekt.Size = new System.Drawing.Size(290, 26);
            this.lc_but_FarbeVonObjekt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_FarbeVonObjekt.Text = "Farbe von Objekt";
            this.lc_but_FarbeVonObjekt.TextSize = new System.Drawing.Size(110, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(290, 10);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 50);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(290, 2);
            // 
            // layoutControlGroupUeberPolygone
            // 
            this.layoutControlGroupUeberPolygone.CustomizationFormText = " ";
            this.layoutControlGroupUeberPolygone.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_cb_PolygonLoeschBereich,
            this.lc_listBoxControlPolygone,
            this.layoutControlItem19,
            this.emptySpaceItem6,
            this.simpleSeparator3,
            this.lc_but_PolygonPicken});
            this.layoutControlGroupUeberPolygone.Location = new System.Drawing.Point(302, 155);
            this.layoutControlGroupUeberPolygone.Name = "layoutControlGroupUeberPolygone";
            this.layoutControlGroupUeberPolygone.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupUeberPolygone.Size = new System.Drawing.Size(310, 239);
            this.layoutControlGroupUeberPolygone.Text = " ";
            // 
            // lc_cb_PolygonLoeschBereich
            // 
            this.lc_cb_PolygonLoeschBereich.Control = this.cb_PolygonLoeschBereich;
            this.lc_cb_PolygonLoeschBereich.CustomizationFormText = "Löschbereich";
            this.lc_cb_PolygonLoeschBereich.Location = new System.Drawing.Point(0, 26);
            this.lc_cb_PolygonLoeschBereich.Name = "lc_cb_PolygonLoeschBereich";
            this.lc_cb_PolygonLoeschBereich.Size = new System.Drawing.Size(298, 24);
            this.lc_cb_PolygonLoeschBereich.Text = "Löschbereich";
            this.lc_cb_PolygonLoeschBereich.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lc_listBoxControlPolygone
            // 
            this.lc_listBoxControlPolygone.Control = this.listBoxControlPolygone;
            this.lc_listBoxControlPolygone.CustomizationFormText = "Polygonliste";
            this.lc_listBoxControlPolygone.Location = new System.Drawing.Point(0, 62);
            this.lc_listBoxControlPolygone.Name = "lc_listBoxControlPolygone";
            this.lc_listBoxControlPolygone.Size = new System.Drawing.Size(298, 121);
            this.lc_listBoxControlPolygone.Text = "Polygonliste";
            this.lc_listBoxControlPolygone.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_listBoxControlPolygone.TextSize = new System.Drawing.Size(0, 0);
            this.lc_listBoxControlPolygone.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.but_AusgewaehltePolygoneLoeschen;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 183);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(298, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 52);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(298, 10);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.AllowHotTrack = false;
            this.simpleSeparator3.CustomizationFormText = "simpleSeparator3";
            this.simpleSeparator3.Location = new System.Drawing.Point(0, 50);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(298, 2);
            // 
            // lc_but_PolygonPicken
            // 
            this.lc_but_PolygonPicken.Control = this.but_PolygonPicken;
            this.lc_but_PolygonPicken.CustomizationFormText = "Polygon auswählen";
            this.lc_but_PolygonPicken.Location = new System.Drawing.Point(0, 0);
            this.lc_but_PolygonPicken.Name = "lc_but_PolygonPicken";
            this.lc_but_PolygonPicken.Size = new System.Drawing.Size(298, 26);
            this.lc_but_PolygonPicken.Text = "Polygon auswählen";
            this.lc_but_PolygonPicken.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlGroupUeberLaengen
            // 
            this.layoutControlGroupUeberLaengen.CustomizationFormText = "Längenfilter";
            this.layoutControlGroupUeberLaengen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_labelControlLaengenInfo,
            this.simpleSeparator1,
            this.lc_textEditBisLaenge});
            this.layoutControlGroupUeberLaengen.Location = new System.Drawing.Point(0, 49);
            this.layoutControlGroupUeberLaengen.Name = "layoutControlGroupUeberLaengen";
            this.layoutControlGroupUeberLaengen.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupUeberLaengen.Size = new System.Drawing.Size(299, 73);
            this.layoutControlGroupUeberLaengen.Text = " ";
            // 
            // lc_labelControlLaengenInfo
            // 
            this.lc_labelControlLaengenInfo.Control = this.labelControlLaengenInfo;
            this.lc_labelControlLaengenInfo.CustomizationFormText = "layoutControlItem5";
            this.lc_labelControlLaengenInfo.Location = new System.Drawing.Point(0, 24);
            this.lc_labelControlLaengenInfo.MaxSize = new System.Drawing.Size(0, 17);
            this.lc_labelControlLaengenInfo.MinSize = new System.Drawing.Size(67, 17);
            this.lc_labelControlLaengenInfo.Name = "lc_labelControlLaengenInfo";
            this.lc_labelControlLaengenInfo.Size = new System.Drawing.Size(287, 17);
            this.lc_labelControlLaengenInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlLaengenInfo.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlLaengenInfo.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 41);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(287, 2);
            // 
            // lc_textEditBisLaenge
            // 
            this.lc_textEditBisLaenge.Control = this.textEditBisLaenge;
            this.lc_textEditBisLaenge.CustomizationFormText = "Länge";
            this.lc_textEditBisLaenge.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditBisLaenge.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_textEditBisLaenge.MinSize = new System.Drawing.Size(89, 24);
            this.lc_textEditBisLaenge.Name = "lc_textEditBisLaenge";
            this.lc_textEditBisLaenge.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditBisLaenge.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditBisLaenge.Text = "Länge";
            this.lc_textEditBisLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_textEditBisLaenge.TextSize = new System.Drawing.Size(30, 13);
            this.lc_textEditBisLaenge.TextToControlDistance = 5;
            // 
            // lc_but_VektorenOptimieren
            // 
            this.lc_but_VektorenOptimieren.Control = this.but_VektorenOptimieren;
            this.lc_but_VektorenOptimieren.CustomizationFormText = "lc_but_VektorenOptimieren";
            this.lc_but_VektorenOptimieren.Location = new System.Drawing.Point(302, 446);
            this.lc_but_VektorenOptimieren.Name = "lc_but_VektorenOptimieren";
            this.lc_but_VektorenOptimieren.Size = new System.Drawing.Size(310, 26);
            this.lc_but_VektorenOptimieren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_VektorenOptimieren.TextVisible = false;
            // 
            // lc_but_Abbrechen
            // 
            this.lc_but_Abbrechen.Control = this.but_Abbrechen;
            this.lc_but_Abbrechen.CustomizationFormText = "lc_but_Abbrechen";
            this.lc_but_Abbrechen.Location = new System.Drawing.Point(0, 446);
            this.lc_but_Abbrechen.Name = "lc_but_Abbrechen";
            this.lc_but_Abbrechen.Size = new System.Drawing.Size(302, 26);
            this.lc_but_Abbrechen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Abbrechen.TextVisible = false;
            // 
            // layoutControlGroupInformation
            // 
            this.layoutControlGroupInformation.CustomizationFormText = "Information";
            this.layoutControlGroupInformation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.simpleLabelItem2,
            this.emptySpaceItem3});
            this.layoutControlGroupInformation.Location = new System.Drawing.Point(299, 23);
            this.layoutControlGroupInformation.Name = "layoutControlGroupInformation";
            this.layoutControlGroupInformation.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupInformation.Size = new System.Drawing.Size(313, 99);
            this.layoutControlGroupInformation.Text = "Information";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControlVektorenGesamt;
            this.layoutControlItem2.CustomizationFormText = "Gesamt:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 17);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(67, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(301, 17);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Gesamt:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControlVektorenAktuell;
            this.layoutControlItem1.CustomizationFormText = "Sichtbar:";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 17);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(67, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(301, 17);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Aktuell:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleLabelItem2.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem2.CustomizationFormText = "Anzahl der Vektoren";
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem2.MaxSize = new System.Drawing.Size(0, 25);
            this.simpleLabelItem2.MinSize = new System.Drawing.Size(114, 25);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(301, 25);
            this.simpleLabelItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem2.Text = "Anzahl der Vektoren";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(110, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 59);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(301, 10);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditUeberLaengen
            // 
            this.lc_checkEditUeberLaengen.Control = this.checkEditUeberLaengen;
            this.lc_checkEditUeberLaengen.CustomizationFormText = "layoutControlItem2";
            this.lc_checkEditUeberLaengen.Location = new System.Drawing.Point(0, 23);
            this.lc_checkEditUeberLaengen.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_checkEditUeberLaengen.MinSize = new System.Drawing.Size(27, 26);
            this.lc_checkEditUeberLaengen.Name = "lc_checkEditUeberLaengen";
            this.lc_checkEditUeberLaengen.Size = new System.Drawing.Size(299, 26);
            this.lc_checkEditUeberLaengen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditUeberLaengen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUeberLaengen.TextVisible = false;
            // 
            // lc_checkEditUeberFarben
            // 
            this.lc_checkEditUeberFarben.Control = this.checkEditUeberFarben;
            this.lc_checkEditUeberFarben.CustomizationFormText = "layoutControlItem7";
            this.lc_checkEditUeberFarben.Location = new System.Drawing.Point(0, 132);
            this.lc_checkEditUeberFarben.MinSize = new System.Drawing.Size(27, 23);
            this.lc_checkEditUeberFarben.Name = "lc_checkEditUeberFarben";
            this.lc_checkEditUeberFarben.Size = new System.Drawing.Size(302, 23);
            this.lc_checkEditUeberFarben.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditUeberFarben.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUeberFarben.TextVisible = false;
            // 
            // lc_checkEditUeberPolygone
            // 
            this.lc_checkEditUeberPolygone.Control = this.checkEditUeberPolygone;
            this.lc_checkEditUeberPolygone.CustomizationFormText = "lc_checkEditUeberPolygone";
            this.lc_checkEditUeberPolygone.Location = new System.Drawing.Point(302, 132);
            this.lc_checkEditUeberPolygone.Name = "lc_checkEditUeberPolygone";
            this.lc_checkEditUeberPolygone.Size = new System.Drawing.Size(310, 23);
            this.lc_checkEditUeberPolygone.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUeberPolygone.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 122);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(612, 10);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_REFRESH;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 394);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(612, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditBitmapAnzeigen;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(298, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(157, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEditVektorenAnzeigen;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(455, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(157, 23);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_REMOVEALL;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 420);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(612, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.listBoxControlFarben;
            this.layoutControlItem12.CustomizationFormText = "Farbliste";
            this.layoutControlItem12.Location = new System.Drawing.Point(342, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(290, 50);
            this.layoutControlItem12.Text = "Farbliste";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(110, 13);
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // xctrlBasisVektorenOptimieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.MinimumSize = new System.Drawing.Size(614, 450);
            this.Name = "xctrlBasisVektorenOptimieren";
            this.Size = new System.Drawing.Size(614, 474);
            this.Load += new System.EventHandler(this.xctrlBasisVektorenOptimieren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVektorenAnzeigen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBitmapAnzeigen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUeberPolygone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPolygone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_PolygonLoeschBereich.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFarben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditManuelleFarbauswahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisLaenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUeberFarben.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUeberLaengen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUeberFarben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditManuelleFarbauswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlFarben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_AusgewaehlteFarbenLoeschen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FarbeVonObjekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUeberPolygone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_PolygonLoeschBereich)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlPolygone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PolygonPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUeberLaengen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlLaengenInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBisLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VektorenOptimieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUeberLaengen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUeberFarben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUeberPolygone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
