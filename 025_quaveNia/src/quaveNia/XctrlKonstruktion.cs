/*
 * Subclasses add their labelled inputs in their constructors, and the owning XctrlEditPoint must
 * set PointControl before any other call. setConstructionVisibilityAndDatasource then enables or
 * disables the shared side box, refills every choice list and, only when the edited construction's
 * type belongs to this panel, has the subclass copy its values in. Before saving,
 * checkForValidInput flags blank inputs, and changeConstructionValues writes all inputs back. Pick
 * buttons forward clicks to XctrlEditPoint, which returns the picked text through setBezugsText or
 * fills the box found by getHorizontComboBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Common part of the point construction panels of XctrlEditPoint: a column of labelled
    /// inputs (reference points, values or variables, units, horizons), filled from the active
    /// cross section, loaded from the edited construction and checked before saving. Point and
    /// horizon inputs have a button that picks them in the graphic through XctrlEditPoint.
    /// </summary>
    public abstract class XctrlKonstruktion : XtraUserControl, IProfileConstructionControl
    {
        /// <summary>
        /// Decides which choice list an input gets and whether it has a pick button; Text inputs
        /// get neither.
        /// </summary>
        protected enum FieldKind { Point, Value, Unit, Horizon, Text }

        /// <summary>
        /// Three columns per row: the caption, the input stretched over the free width, and an
        /// optional pick button.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3 };
        /// <summary>
        /// Inputs in the order they were added, each with its kind. This list drives both the
        /// refilling of choice lists and the blank-input check.
        /// </summary>
        private readonly List<KeyValuePair<FieldKind, ComboBoxEdit>> fields = new List<KeyValuePair<FieldKind, ComboBoxEdit>>();
        /// <summary>
        /// Maps each pick button to its input, so the click sender alone tells which box receives
        /// the picked value.
        /// </summary>
        private readonly Dictionary<object, ComboBoxEdit> pickButtons = new Dictionary<object, ComboBoxEdit>();
        private readonly bool usesSide;
        /// <summary>
        /// Construction types this panel edits; a construction of any other type is never loaded
        /// into it.
        /// </summary>
        private readonly GARVOTOR_profilePointConstrType[] types;
        private XctrlEditPoint pointControl;

        protected XctrlKonstruktion(string title, bool usesSide, params GARVOTOR_profilePointConstrType[] types)
        {
            this.usesSide = usesSide;
            this.types = types;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // The title is added after the table, so with both docked to the top it is laid out
            // first and appears above the inputs.
            Controls.Add(table);
            Controls.Add(new LabelControl() { Text = title, Dock = DockStyle.Top });
            Height = 200;
        }

        public XctrlEditPoint PointControl
        {
            get { return pointControl; }
            set { pointControl = value; }
        }

        protected ComboBoxEdit AddField(string caption, FieldKind kind)
        {
            ComboBoxEdit edit = new ComboBoxEdit() { Dock = DockStyle.Fill, Tag = caption };
            // RowCount++ yields the old count, so the first field lands in row 0 and raises
            // RowCount to 1, and the next field goes into row 1.
            int row = table.RowCount++;
            table.Controls.Add(new LabelControl() { Text = caption }, 0, row);
            table.Controls.Add(edit, 1, row);
            if (kind == FieldKind.Point || kind == FieldKind.Horizon)
            {
                SimpleButton pick = new SimpleButton() { Text = "...", Width = 30 };
                // The lambda captures kind, so one handler serves both button kinds; without a
                // PointControl the click does nothing.
                pick.Click += (s, e) =>
                {
                    if (kind == FieldKind.Point) pointControl?.simpleButtonBezugspunkt_Click(s, e);
                    else pointControl?.simpleButtonSelectHorizon_Click(s, e);
                };
                pickButtons.Add(pick, edit);
                table.Controls.Add(pick, 2, row);
            }
            fields.Add(new KeyValuePair<FieldKind, ComboBoxEdit>(kind, edit));
            return edit;
        }

        public void setConstructionVisibilityAndDatasource()
        {
            // Needs PointControl to be set, because the side box and the current construction are
            // read without a null check.
            pointControl.cb_Seite.Enabled = usesSide;
            foreach (KeyValuePair<FieldKind, ComboBoxEdit> field in fields)
            {
                ComboBoxEdit edit = field.Value;
                // Clearing first keeps repeated calls from piling up duplicate entries.
                edit.Properties.Items.Clear();
                switch (field.Key)
                {
                    case FieldKind.Point:
                        // A blank first entry lets a point input be emptied again.
                        edit.Properties.Items.Add("");
                        edit.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());
                        break;
                    case FieldKind.Value:
                        edit.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfVariables.ToArray());
                        break;
                    case FieldKind.Unit:
                        edit.Properties.Items.AddRange(RQ._Instance._DictEinheiten.Keys.ToArray());
                        break;
                    case FieldKind.Horizon:
                        edit.Properties.Items.Add("");
                        edit.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfSortedActiveHorizons.ToArray());
                        break;
                }
            }
            // The lists are filled before loading so that SetUnit and SetHorizonKZ find the items
            // they select; loading first would leave those boxes unselected.
            GARVOTOR_ProfileConstruction construction = pointControl.currentConstruction;
            if (construction != null && types.Contains(construction._ConstructionType))
            {
                loadValues(construction);
            }
        }

        /// <summary>
        /// Shows the values of the edited construction in the inputs.
        /// </summary>
        protected abstract void loadValues(GARVOTOR_ProfileConstruction construction);

        public abstract void changeConstructionValues(GARVOTOR_ProfileConstruction construction);

        public void checkForValidInput(DXErrorProvider provider)
        {
            foreach (KeyValuePair<FieldKind, ComboBoxEdit> field in fields)
            {
                // Whitespace-only text counts as blank. The message names the field through the
                // caption kept in Tag.
                if (field.Value.Text.Trim() == "")
                {
                    provider.SetError(field.Value, "Es wurde kein Wert für \"" + field.Value.Tag + "\" angegeben!");
                }
            }
        }

        public ComboBoxEdit getHorizontComboBox(object sender)
        {
            // Returns the input only when the sender is the pick button of a Horizon field; point
            // buttons and unknown senders give null.
            return pickButtons.TryGetValue(sender, out ComboBoxEdit edit) && fields.Any(f => f.Value == edit && f.Key == FieldKind.Horizon) ? edit : null;
        }

        public void setBezugsText(object sender, string text)
        {
            // A sender that is not one of this panel's pick buttons is ignored.
            if (pickButtons.TryGetValue(sender, out ComboBoxEdit edit))
            {
                edit.Text = text;
            }
        }

        protected GARVOTOR_ProfilePoint Point
        {
            get { return pointControl._ProfilePoint; }
        }

        protected GARVOTOR_profileSide Side
        {
            // The side lives in the shared side box of XctrlEditPoint, not in this panel, and is
            // converted to and from that box's text.
            get { return pointControl.getSideFromText(pointControl.cb_Seite.Text); }
            set { pointControl.cb_Seite.SelectedItem = pointControl.getTextFromSide(value); }
        }

        protected GARVOTOR_profileUnit GetUnit(ComboBoxEdit edit)
        {
            return pointControl.getEinheitFromText(edit.Text);
        }

        protected void SetUnit(ComboBoxEdit edit, GARVOTOR_profileUnit unit)
        {
            edit.SelectedItem = pointControl.getTextFromEinheit(unit);
        }

        protected static int GetHorizonKZ(ComboBoxEdit edit)
        {
            // A selected horizon gives its own number. Otherwise the typed text is parsed, so "12"
            // gives 12, and blank text or "abc" gives 0.
            if (edit.SelectedItem is GARVOTOR_Horizon horizon)
            {
                return horizon._HorizonKZ;
            }
            return int.TryParse(edit.Text, out int kz) ? kz : 0;
        }

        protected static void SetHorizonKZ(ComboBoxEdit edit, int kz)
        {
            // Searches the filled list for the horizon with that number; with no match,
            // FirstOrDefault yields null and that becomes the selection.
            edit.SelectedItem = edit.Properties.Items.OfType<GARVOTOR_Horizon>().FirstOrDefault(h => h._HorizonKZ == kz);
        }
    }
}
