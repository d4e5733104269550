/*
 * Lets the user pick, save, load and delete named filter strings for a grid, then confirm or
 * cancel the choice. SetFilters puts the names from the name-to-filter map into the list box. It
 * also checks each filter's field names against the grid's column names and records the result in
 * _validMap. The draw handler and the load button read that map to mark and block invalid filters.
 * _currFilter holds the working choice that Value returns, and both Accept (when a filter is set)
 * and Cancel raise OnUserAccept, with Valid telling the subscriber which one ended the control.
 */
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using gardeZo.Interactive;
using fennoNor.Extensions.Generic;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    public class xctrlGridFilterSelection : XtraUserControl, IUserControlUserAcceptable<xctrlGridFilterSelection>
    {
        /// <summary>
        /// Set only by the second constructor; Cancel copies it back into _currFilter so Value
        /// returns what the caller passed in.
        /// </summary>
        private readonly string _originalFilter;

        /// <summary>
        /// Column field names the grid offers; a filter that references any name outside this set
        /// counts as invalid.
        /// </summary>
        private readonly HashSet<string> _existingColumnFieldNames;

        private IContainer components;
        private ListBoxControl listBoxControlFilterView;
        private SimpleButton simpleButtonSaveFilter;
        private TextEdit textEditFilterName;
        private SimpleButton simpleButtonLoadFilter;
        private LabelControl labelControlCurrentFilter;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonAccept;
        private SimpleButton simpleButtonDeleteFilter;

        public xctrlGridFilterSelection()
        {
            InitializeComponent();
            // Empty maps here let the draw handler run safely, but _filterMap stays null until the
            // Filters setter or the other constructor supplies one.
            _validMap = new Dictionary<string, bool>();
            _existingColumnFieldNames = new HashSet<string>();
        }

        /// <summary>
        /// The chained this() call runs InitializeComponent first, which SetFilters needs because
        /// it fills the list box created there.
        /// </summary>
        public xctrlGridFilterSelection(Dictionary<string, string> filterMap, string currFilter, 
            IEnumerable<string> existingFieldNames) : this()
        {
            _filterMap = filterMap;
            _currFilter = currFilter;
            _originalFilter = currFilter;
            _existingColumnFieldNames = new HashSet<string>(existingFieldNames);
            // Replaces the empty map from this() with one sized for the known filters.
            _validMap = new Dictionary<string, bool>(_filterMap.Count);
            SetFilters();
        }

        /// <summary>
        /// Dieses Event wird aufgerufen, wenn das UserControl beendet wurde
        /// </summary>
        public event UserAccept<xctrlGridFilterSelection> OnUserAccept;

        /// <summary>
        /// Der ausgewählte Filter.
        /// </summary>
        public string Value => _currFilter;

        /// <summary>
        /// Boolean, ob das Accept-Event mit einer Auswahl geendet hat.
        /// </summary>
        public bool Valid => _valid;

        /// <summary>
        /// Die bekannten Filter.
        /// </summary>
        public Dictionary<string, string> Filters
        {
            set
            {
                // Assigning a new map rebuilds the list and revalidates every entry against the
                // same column names.
                _filterMap = value;
                SetFilters();
            }
            get => _filterMap;
        }

        /// <summary>
        /// Setzt die Filter im Listenfenster.
        /// </summary>
        private void SetFilters()
        {
            // Values setzen.
            listBoxControlFilterView.Items.Clear();

            // The Select steps are lazy, so each name is added to the list and validated only as
            // ForEach walks the sequence.
            _filterMap.Select(f => f.Key)
                .Select(f => listBoxControlFilterView.Items.Add(f))
                .Select(index => listBoxControlFilterView.Items[index] as string)
                .ForEach(item =>
                {
                    bool valid = ValidateFilterInGridContext(_filterMap[item], out _);
                    _validMap[item] = valid;
                    return valid;
                });

            // When no stored filter equals _currFilter, FirstOrDefault returns a default pair
            // whose Key is null, so the label falls back to the no-filter text.
            var currentFilterName = _filterMap.FirstOrDefault(kv => kv.Value == _currFilter).Key;
            UpdateFilterLabel(currentFilterName ?? "Ohne Filter");
        }

        /// <summary>
        /// Aktualisiert das Label für den gerade ausgewählten Filter.
        /// </summary>
        /// <param name="filterName">Name des Filters.</param>
        private void UpdateFilterLabel(string filterName)
        {
            labelControlCurrentFilter.Text = "Filter: " + filterName;
        }

        /// <summary>
        /// Speichert den aktuellen Filter unter dem bereitgestellten Namen.
        /// </summary>
        private void simpleButtonSaveFilter_Click(object sender, EventArgs e)
        {
            var filterName = textEditFilterName.Text;
            if (string.IsNullOrWhiteSpace(filterName))
            {
                var _ = garvotorMessageBox.ShowMessage("Bitte geben Sie einen Namen für den Filter an.", "Hinweis",
                    (IWin32Window)null);
                return;
            }

            // Matching is by filter text: if the current filter is already stored under any name,
            // saving it again under another name is refused.
            var entryWithName = _filterMap.FirstOrDefault(kv => kv.Value == _currFilter);
            if (entryWithName.Key != null)
            {
                var _ = garvotorMessageBox.ShowMessage($"Der Filter besitzt bereits einen Namen ({entryWithName.Key})."
                        +"Bitte Ausselektieren um einen Filter mit neuem Namen speichern zu können."
                    ,"Hinweis", (IWin32Window)null);
                return;
            }

            // Reaching here means the current filter is not stored yet, so an existing name would
            // be overwritten with different filter text after confirmation.
            if (_filterMap.ContainsKey(filterName))
            {
                if (garvotorMessageBox.ShowMessage("Name bereits in verwendung, den bestehenden Filter überschreiben?",
                        "Überschreiben?", [DialogResult.Yes, DialogResult.No], IconTypes.Frage, (IWin32Window)null)
                    == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                listBoxControlFilterView.Items.Add(filterName);
            }

            UpdateFilterLabel(filterName);
            _filterMap[filterName] = _currFilter;
            // Marked valid without running the validation; the list box item is redrawn with the
            // default look.
            _validMap[filterName] = true;
        }

        /// <summary>
        /// Lädt den selektierten Filter.
        /// </summary>
        private void simpleButtonLoadFilter_Click(object sender, EventArgs e)
        {
            if (listBoxControlFilterView.SelectedValue is string itemName)
            {
                // Every listed name has an entry here, because SetFilters and Save fill _validMap
                // for each item they add.
                if(_validMap[itemName] == false)
                {
                    // Validation is rerun only to get the offending field names. For example, a
                    // filter using A and B on a grid with only column A reports B.
                    var _ = ValidateFilterInGridContext(_filterMap[itemName], out var fields);
                    garvotorMessageBox.ShowMessage("Ungültiger Filter, das aktuelle Grid enthält/erlaubt folgende Felder nicht: "
                                                      +string.Join(", ", fields)+".",
                        "Hinweis", (IWin32Window)null);
                    return;
                }

                _currFilter = _filterMap[itemName];
                UpdateFilterLabel(itemName);
            }
        }

        /// <summary>
        /// Per filter name, whether its field names all exist in the grid; filled by SetFilters and
        /// Save, read by the load and draw handlers.
        /// </summary>
        private readonly Dictionary<string, bool> _validMap;
        private Dictionary<string, string> _filterMap;
        /// <summary>
        /// Set true only by Accept and false by Cancel; exposed as Valid for the OnUserAccept
        /// subscriber.
        /// </summary>
        private bool _valid;
        /// <summary>
        /// Working filter text; changed by loading a stored filter and reset by Cancel.
        /// </summary>
        private string _currFilter;

        /// <summary>
        /// Validiert den übergebenen Filter im Kontext eines Grids.
        /// </summary>
        /// <param name="filter">Zu validierende Filterzeichenkette.</param>
        /// <param name="errorFields">Liste von Feldern, die im Filter verwendet werden, des Grids jedoch fehlen.</param>
        /// <returns>True, wenn der Filter bestätigt werden kann.</returns>
        private bool ValidateFilterInGridContext(string filter, out List<string> errorFields)
        {
            errorFields = null;

            // Keeps each used field name the grid does not contain; an empty result means every
            // referenced field exists.
            errorFields = xctrlVolumeObject3DFilterGrid.GetUsedFieldNamesFromFilter(filter).Where(p => !_existingColumnFieldNames.Contains(p)).ToList();

            return errorFields.Count == 0;
        }

        /// <summary>
        /// Entfernt den selektierten Filter.
        /// </summary>
        private void simpleButtonDeleteFilter_Click(object sender, EventArgs e)
        {
            if (listBoxControlFilterView.SelectedItem is string itemName)
            {
                // The entry stays in _validMap, and _currFilter and the label are left as they
                // were, even if the deleted filter was the one loaded.
                var removed = _filterMap.Remove(itemName);
                listBoxControlFilterView.Items.Remove(itemName);
            }
        }

        /// <summary>
        /// Löst das Accept-Event aus und übernimmt den aktuellen Filter.
        /// </summary>
        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // Accepting with no filter, for example after being built with a null currFilter,
            // shows a notice instead of raising the event.
            if (_currFilter == null)
            {
                var _ = garvotorMessageBox.ShowMessage("Es ist kein Filter angegeben", "Hinweis", (IWin32Window)null);
                return;
            }
            // Valid must be set before the event fires, because subscribers read Value and Valid
            // from the control passed to them.
            _valid = true;
            OnUserAccept?.Invoke(this);
        }

        /// <summary>
        /// Löst das Accept-Event aus, stellt den ursprünglichen Filter wieder her und markiert die Auswahl als ungültig.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Discards any filter loaded since construction before notifying the subscriber.
            _currFilter = _originalFilter;
            _valid = false;
            OnUserAccept?.Invoke(this);
        }

        /// <summary>
        /// Zeichnet die einzelnen Items des Listenfensters selbst.
        /// </summary>
        private void listBoxControlFilterView_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Keine Zeichnung, wenn Filter valid auf Grid-Kontext
            bool valid = true;
            // Names missing from _validMap get false from TryGetValue and fall through to the red
            // painting, just like invalid filters.
            if (e.Item is string && _validMap.TryGetValue((string)e.Item, out valid) && valid)
            {
                e.Handled = false;
                return;
            }

            // Selected invalid items are drawn in a brighter red so the selection stays visible
            // over the warning colour.
            Brush appearance = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? Brushes.Red : Brushes.IndianRed;
            string text = (sender as ListBoxControl).GetItemText(e.Index);

            e.Cache.FillRectangle(appearance, e.Bounds);
            e.Cache.DrawString(text, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());

            // Handled tells the list box to skip its own drawing for this item.
            e.Handled = true;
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
        /// Creates the child controls, lays them out and attaches the click and draw handlers that
        /// drive the logic above.
        /// </summary>
        private void InitializeComponent()
        {
            listBoxControlFilterView = new ListBoxControl();
            simpleButtonSaveFilter = new SimpleButton();
            textEditFilterName = new TextEdit();
            simpleButtonLoadFilter = new SimpleButton();
            labelControlCurrentFilter = new LabelControl();
            simpleButtonCancel = new SimpleButton();
            simpleButtonAccept = new SimpleButton();
            simpleButtonDeleteFilter = new SimpleButton();
            ((ISupportInitialize)listBoxControlFilterView).BeginInit();
            ((ISupportInitialize)textEditFilterName.Properties).BeginInit();
            SuspendLayout();
            // 
            // listBoxControlFilterView
            // 
            listBoxControlFilterView.Cursor = Cursors.Default;
            listBoxControlFilterView.Location = new Point(13, 13);
            listBoxControlFilterView.Name = "listBoxControlFilterView";
            listBoxControlFilterView.Size = new Size(178, 104);
            listBoxControlFilterView.TabIndex = 0;
            listBoxControlFilterView.DrawItem += listBoxControlFilterView_DrawItem;
            // 
            // simpleButtonSaveFilter
            // 
            simpleButtonSaveFilter.Location = new Point(197, 40);
            simpleButtonSaveFilter.Name = "simpleButtonSaveFilter";
            simpleButtonSaveFilter.Size = new Size(178, 23);
            simpleButtonSaveFilter.TabIndex = 1;
            simpleButtonSaveFilter.Text = "";
            simpleButtonSaveFilter.Click += simpleButtonSaveFilter_Click;
            // 
            // textEditFilterName
            // 
            textEditFilterName.Location = new Point(197, 14);
            textEditFilterName.Name = "textEditFilterName";
            textEditFilterName.Size = new Size(178, 20);
            textEditFilterName.TabIndex = 2;
            // 
            // simpleButtonLoadFilter
            // 
            simpleButtonLoadFilter.Location = new Point(197, 69);
            simpleButtonLoadFilter.Name = "simpleButtonLoadFilter";
            simpleButtonLoadFilter.Size = new Size(178, 23);
            simpleButtonLoadFilter.TabIndex = 3;
            simpleButtonLoadFilter.Text = "";
            simpleButtonLoadFilter.Click += simpleButtonLoadFilter_Click;
            // 
            // labelControlCurrentFilter
            // 
            labelControlCurrentFilter.Location = new Point(13, 123);
            labelControlCurrentFilter.Name = "labelControlCurrentFilter";
            labelControlCurrentFilter.Size = new Size(91, 13);
            labelControlCurrentFilter.TabIndex = 4;
            labelControlCurrentFilter.Text = "";
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new Point(197, 142);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new Size(178, 23);
            simpleButtonCancel.TabIndex = 5;
            simpleButtonCancel.Text = "";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            // 
            // simpleButtonAccept
            // 
            simpleButtonAccept.Location = new Point(13, 142);
            simpleButtonAccept.Name = "simpleButtonAccept";
            simpleButtonAccept.Size = new Size(178, 23);
            simpleButtonAccept.TabIndex = 6;
            simpleButtonAccept.Text = "";
            simpleButtonAccept.Click += simpleButtonAccept_Click;
            // 
            // simpleButtonDeleteFilter
            // 
            simpleButtonDeleteFilter.Location = new Point(197, 98);
            simpleButtonDeleteFilter.Name = "simpleButtonDeleteFilter";
            simpleButtonDeleteFilter.Size = new Size(178, 23);
            simpleButtonDeleteFilter.TabIndex = 7;
            simpleButtonDeleteFilter.Text = "";
            simpleButtonDeleteFilter.Click += simpleButtonDeleteFilter_Click;
            // 
            // xctrlGridFilterSelection
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(simpleButtonDeleteFilter);
            Controls.Add(simpleButtonAccept);
            Controls.Add(simpleButtonCancel);
            Controls.Add(labelControlCurrentFilter);
            Controls.Add(simpleButtonLoadFilter);
            Controls.Add(textEditFilterName);
            Controls.Add(simpleButtonSaveFilter);
            Controls.Add(listBoxControlFilterView);
            Name = "xctrlGridFilterSelection";
            Size = new Size(387, 177);
            ((ISupportInitialize)listBoxControlFilterView).EndInit();
            ((ISupportInitialize)textEditFilterName.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
