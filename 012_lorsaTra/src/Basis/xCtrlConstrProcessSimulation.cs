/*
 * The graphic wiring and the group list are set up in Load, so _GI is assigned before any group
 * can be chosen. Picking a group builds a fresh BauabschnittConstructionSimulation that shares
 * that _GI, prepares it, sorts its finish dates in ascending order and shows the earliest. The
 * step buttons then move the simulation's current date and update the date label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaZa;
using zendaZa.garvotor_bauabschnitte;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Construction progress simulation: the chosen main group's parts drawn in a 3D graphic of
    /// its own as they stand at one of their finish dates (021 BauabschnittConstructionSimulation);
    /// the two buttons step back and forward through the finish dates.
    /// </summary>
    public class xCtrlConstrProcessSimulation : DevExpress.XtraEditors.XtraUserControl
    {
        readonly graphicControl3D graphicControl3D1 = new graphicControl3D { Name = "graphicControl3D1", Dock = DockStyle.Fill };
        readonly ComboBoxEdit comboMainGroup = new ComboBoxEdit { Name = "comboMainGroup", Dock = DockStyle.Top };
        readonly LabelControl labelSpan = new LabelControl { Name = "labelSpan", Dock = DockStyle.Top };
        readonly LabelControl labelDate = new LabelControl { Name = "labelDate", Dock = DockStyle.Top };
        readonly SimpleButton butBack = new SimpleButton { Name = "butBack", Text = "<", Dock = DockStyle.Left };
        readonly SimpleButton butForward = new SimpleButton { Name = "butForward", Text = ">", Dock = DockStyle.Right };
        readonly graphicDataSource graphicConnection = new graphicDataSource();
        graphicDataSourceModule _GI;
        BauabschnittConstructionSimulation _simulation;

        public xCtrlConstrProcessSimulation()
        {
            Name = "xCtrlConstrProcessSimulation";
            Size = new System.Drawing.Size(800, 600);
            var steps = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            steps.Controls.Add(butBack);
            steps.Controls.Add(butForward);
            Controls.Add(graphicControl3D1);
            Controls.Add(steps);
            Controls.Add(labelDate);
            Controls.Add(labelSpan);
            Controls.Add(comboMainGroup);
            comboMainGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The cast relies on the combo holding only Bauabschnitt_MainGroup items, which is all
            // that Load adds to it.
            comboMainGroup.SelectedIndexChanged += (s, e) => StartSimulation((Bauabschnitt_MainGroup)comboMainGroup.SelectedItem);
            butBack.Click += (s, e) => Step(false);
            butForward.Click += (s, e) => Step(true);
            Load += (s, e) =>
            {
                // The 3D control's data view is attached first; AddStandardModule then returns the
                // module kept in _GI.
                graphicConnection.AddDataView(graphicControl3D1.GetDataView(), true, false);
                _GI = graphicConnection.AddStandardModule();
                // This simulation instance is created only to read GlobalMainGroups and is not
                // kept.
                comboMainGroup.Properties.Items.AddRange(new BauabschnittConstructionSimulation().GlobalMainGroups.ToArray());
            };
        }

        /// <summary>A new simulation of the group, shown at its first finish date.</summary>
        void StartSimulation(Bauabschnitt_MainGroup group)
        {
            _simulation = new BauabschnittConstructionSimulation { _GI = _GI, currentGroup = group };
            // These preparation calls run in this order before the span label is read and the
            // first date is set.
            _simulation.SortParts();
            _simulation.getConstrTimeSpan();
            // Sorting in ascending order makes index 0 the earliest finish date; for example,
            // dates d3, d1, d2 become [d1, d2, d3], and the view starts at d1.
            _simulation.ConstrDateSteps = _simulation.GetConstructionTimeSteps().OrderBy(d => d).ToList();
            labelSpan.Text = _simulation.constructionSpanAsText;
            // When there are no dates, only the span label changes; the graphic and the date label
            // keep their previous content.
            if (_simulation.ConstrDateSteps.Count == 0)
                return;
            _simulation.actDate = _simulation.ConstrDateSteps[0];
            _simulation.changeDate(_simulation.actDate);
            labelDate.Text = _simulation.constructionDateAsText;
            _GI.ZoomAll();
        }

        void Step(bool moveForwards)
        {
            // Stepping does nothing until a group was chosen, or when the chosen group has no
            // finish dates.
            if (_simulation?.ConstrDateSteps == null || _simulation.ConstrDateSteps.Count == 0)
                return;
            _simulation.changeTime(moveForwards);
            labelDate.Text = _simulation.constructionDateAsText;
        }
    }
}
