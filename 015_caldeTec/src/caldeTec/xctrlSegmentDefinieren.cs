/*
 * Provides the form for creating or editing a line segment: the user enters a name, chooses a
 * horizon type, collects points picked in the graphic and can choose one area as a cutout. Points
 * and areas are kept in the working lists _Punkte and _Flaechen. The fields of _LineSegment are
 * only assigned in the OK handler, and only after manualValidation passes. The Load handler fills
 * the controls from _LineSegment and the working lists. After OK, a new segment is added to the
 * profile macro, and the main form's segment list and graphic are refreshed.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraBars.Helpers;
using zendeRa;

namespace caldeTec
{
    public partial class xctrlSegmentDefinieren : XtraUserControl
    {
        #region public field
        /// <summary>
        /// Starts as a fresh segment, which OK adds to the profile macro. The second constructor
        /// replaces it with the segment being edited, and OK then changes that object in place.
        /// </summary>
        public lineSegment _LineSegment = new lineSegment();
        /// <summary>
        /// Stays true unless OK passes validation. Its value is handed to CloseParentForm.
        /// </summary>
        public bool _IsCancel = true;
        /// <summary>
        /// Working list of points. In edit mode it is filled from a copy of the segment's
        /// _PointList, so adding or removing points leaves the segment alone until OK assigns this
        /// list to it.
        /// </summary>
        public List<macroPoint> _Punkte = new List<macroPoint>();
        /// <summary>
        /// Working list of cutout areas. The pick and selection handlers clear it and then add at
        /// most one entry.
        /// </summary>
        public List<zendeRa.partOfMacro> _Flaechen = new List<zendeRa.partOfMacro>();
        #endregion
        #region private fields
        /// <summary>
        /// Decides whether the segment's own name is left out of the uniqueness check and whether
        /// OK adds the segment to the profile macro.
        /// </summary>
        private bool _isEditMode;
        #endregion
        #region constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public xctrlSegmentDefinieren()
        {
            InitializeComponent();

            _isEditMode = false;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lineSegment">Bearbeitung Segment</param>
        public xctrlSegmentDefinieren(lineSegment lineSegment)
        {
            InitializeComponent();

            _LineSegment = lineSegment;
            // AddRange copies the entries into this control's own lists, so cancelling leaves
            // _PointList and _FlaechenList unchanged.
            _Punkte.AddRange(_LineSegment._PointList);
            _Flaechen.AddRange(_LineSegment._FlaechenList);
            _isEditMode = true;
        }
        #endregion
        #region events
        /// <summary>
        /// Eingaben werden übernommen und das Fenster geschlossen
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">Parameter</param>
        private void but_OK_Click(object sender, EventArgs e)
        {
            // On failure the error texts are already set on the controls and the form stays open.
            if (!manualValidation()) //Alle Validierung muss OK sein
            {
                return;
            }

            _IsCancel = false;
            _LineSegment._Name = textEditName.Text;
            if (comboBoxEdit_Horizont.SelectedItem != null)
            {
                _LineSegment._HorizonType = (lineSegment.GARVOTOR_horizonType)(comboBoxEdit_Horizont.SelectedItem as OwnEnumValue).EnumerationValue;
            }
            else
            {
                _LineSegment._HorizonType = lineSegment.GARVOTOR_horizonType.Sonstige; ;
            }
            // From here on, the segment holds the very list objects this control worked on, not
            // copies.
            _LineSegment._PointList = _Punkte;
            _LineSegment._FlaechenList = _Flaechen;
            Functions.CloseParentForm(this, _IsCancel);
            // In edit mode _LineSegment is the existing object and has already been changed above,
            // so only a new segment is added.
            if (!_isEditMode)
            {
                Boolean bolAdd = Data._Instance._ProfileMacro.addSegment(_LineSegment);
            }

            // Both the segment list and the graphic show the changed data, so they are rebuilt
            // after saving.
            MainForm._Instance._ctrlSegmente.setDataSources();

            MainForm._Instance.refreshGraphic();
        }

        /// <summary>
        /// Vereinigung der Validierungen
        /// </summary>
        /// <returns>isOK</returns>
        private bool manualValidation()
        {
            ControlValidationTool valTool = new ControlValidationTool();

            // In edit mode the segment's current name (_LineSegment._name) is removed, so saving
            // without renaming is not reported as a duplicate.
            List<string> list_segmentNames = MainForm._Instance.GetAllSegentNames();
            if (_isEditMode)
            {
                list_segmentNames.Remove(_LineSegment._name);
            }

            bool isOK = true;
            // Both checks run even when the first fails, so every error is marked in one pass.
            if (!valTool.validatingTextEdit_NotEmpty(textEditName))
            {
                isOK = false;
            }
            if(!valTool.validatingTextEdit_ValueUnique(textEditName,list_segmentNames))
            {
                isOK = false;
            }
            try
            {
                // The cast doubles as the check: with no selection, `as` yields null and reading
                // EnumerationValue throws, which the catch turns into an error text on the combo
                // box.
                lineSegment.GARVOTOR_horizonType horizonType = (lineSegment.GARVOTOR_horizonType)(comboBoxEdit_Horizont.SelectedItem as OwnEnumValue).EnumerationValue;
            }
            catch (Exception)
            {
                comboBoxEdit_Horizont.ErrorText = "Gelände ist Pflichtangabe!";
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// Es wird das Elternfenster geschlossen
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">Parameter</param>
        private void but_Cancel_Click(object sender, EventArgs e)
        {
            _IsCancel = true;
            Functions.CloseParentForm(this, _IsCancel);
        }

        /// <summary>
        /// Datenquellen setzenen
        /// </summary>
        private void setDatasource()
        {
            textEditName.Text = _LineSegment._Name;

            // Lists every value of the horizon enum and preselects the one of the current segment;
            // a new segment shows whatever its default _HorizonType is.
            OwnEnumValues list_items_horizont = new OwnEnumValues(typeof(lineSegment.GARVOTOR_horizonType));
            comboBoxEdit_Horizont.Properties.Items.AddRange(list_items_horizont.EnumValues);
            comboBoxEdit_Horizont.SelectedItem = list_items_horizont.getOwnEnumValue(_LineSegment._HorizonType);

            listBoxControlPunkte.DataSource = _Punkte;

            List<PartOfMacroComboboxItem> comoboItems = new List<PartOfMacroComboboxItem>();
            // Index 0 wraps null and stands for "no cutout".
            comoboItems.Add(new PartOfMacroComboboxItem(null));
            //Vorhandene Flächen zur Auswahl bereitsellen und die bestehende auswählen
            int iSetSelected = -1;
            foreach (zendeRa.partOfMacro flaeche in Data._Instance._ProfileMacro._MacroParts)
            {
                comoboItems.Add(new PartOfMacroComboboxItem(flaeche));
                // Only the first area of the segment is looked for among the profile macro's
                // parts.
                if (_LineSegment._FlaechenList.Count > 0)
                {
                    if (_Flaechen[0] == flaeche)
                    {
                        // The index counts the null entry. For example, a match with the third
                        // macro part gives Count 4, so the index is 3.
                        iSetSelected = comoboItems.Count - 1;
                    }
                }
            }
            comboBoxEditFlaeche.Properties.Items.AddRange(comoboItems);
            // Greater than 0 because index 0 is the null entry. If no part matches, no item is
            // selected. Setting the index raises SelectedValueChanged, which rebuilds _Flaechen
            // from that item.
            if (iSetSelected > 0)
            {
                comboBoxEditFlaeche.SelectedIndex = iSetSelected;
            }
        }

        /// <summary>
        /// Punkt in Segment einfügen
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">Parameter</param>
        private void but_PunkteHinzufuegen_Click(object sender, EventArgs e)
        {
            List<macroPoint> newPoints = Graphic._Instance.pickMacroPoints();
            _Punkte.AddRange(newPoints);
            // The list box is bound to the same list instance, so it is set to null first to make
            // it rebind and show the changed contents.
            listBoxControlPunkte.DataSource = null;
            listBoxControlPunkte.DataSource = _Punkte;
        }

        /// <summary>
        /// Punkt aus Segment entfernen
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">Parameter</param>
        private void but_AuswahlEntfernen_Click(object sender, EventArgs e)
        {
            if (listBoxControlPunkte.SelectedItems != null)
            {
                foreach (object item in listBoxControlPunkte.SelectedItems)
                {
                    if (item is macroPoint)
                    {
                        // Only macroPoint items are removed; List.Remove takes out the first equal
                        // entry.
                        bool remove = _Punkte.Remove(item as macroPoint);
                    }
                }
                listBoxControlPunkte.DataSource = null;
                listBoxControlPunkte.DataSource = _Punkte;
            }

        }

        /// <summary>
        /// Vorbereitugnen
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">Parameter</param>
        private void xctrlSegmentDefinieren_Load(object sender, EventArgs e)
        {
            // This runs on Load, after a constructor has set _LineSegment and the working lists,
            // so the controls show the segment in both modes.
            setDatasource();
            setIcons();
        }

        /// <summary>
        /// Icons setzen
        /// </summary>
        private void setIcons()
        {
            // Each button image is requested at 24 by 24.
            but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok.png", true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            but_FlaechePicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("point_pick.png", true, 24, 24);
            but_PunkteHinzufuegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit_add.png", true, 24, 24);
            but_AuswahlEntfernen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit_delete.png", true, 24, 24);
        }

        /// <summary>
        /// Flächenpicken
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">Parameter</param>
        private void but_FlaechePicken_Click(object sender, EventArgs e)
        {
            // The picked area replaces any earlier one. It is then looked up in the combo box; if
            // it is not there, item 0, the null entry, is selected.
            zendeRa.partOfMacro flaeche = Graphic._Instance.pickMacroPart();
            //Vorhandene Flächen zur Auswahl bereitsellen und die bestehende auswählen

            _Flaechen.Clear();
            _Flaechen.Add(flaeche);

            PartOfMacroComboboxItem iSetSelected = comboBoxEditFlaeche.Properties.Items[0] as PartOfMacroComboboxItem;
            foreach (PartOfMacroComboboxItem item in comboBoxEditFlaeche.Properties.Items)
            {

                // Compares with ==, so the picked area matches only the entry that == treats as
                // equal.
                if (_Flaechen[0] == item.PartOfMacro)
                {
                    iSetSelected = item;
                    break;
                }

            }
            // If this changes the selection, SelectedValueChanged rebuilds _Flaechen from the
            // chosen item.
            comboBoxEditFlaeche.SelectedItem = iSetSelected;
        }

        /// <summary>
        /// Änderung der Flächenauswahl
        /// </summary>
        /// <param name="sender">auslösendes Objekt</param>
        /// <param name="e">Parameter</param>
        private void comboBoxEditFlaeche_SelectedValueChanged(object sender, EventArgs e)
        {
            PartOfMacroComboboxItem PartOfMacroDisplay = comboBoxEditFlaeche.SelectedItem as PartOfMacroComboboxItem;
            _Flaechen.Clear();
            // The null entry leaves _Flaechen empty, meaning no cutout.
            if (PartOfMacroDisplay.PartOfMacro != null)
            {
                _Flaechen.Add(PartOfMacroDisplay.PartOfMacro);
            }
            // The disabled colour box shows the fill colour of the selected item.
            textEditFlaechenFarbe.BackColor = PartOfMacroDisplay.DisplayFillColor();
        }

        #endregion
    }
}
