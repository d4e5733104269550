using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using StepType = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType;

namespace lorsaTra.Basis.LvUpdate
{
    /// <summary>
    /// Asks for the numbering width of each title and position level of the OZ mask (all steps
    /// but the position step). A level that a StepDisabled handler disables keeps its input
    /// read-only. Ok hands the widths per level to Accepted, Abbrechen raises Cancelled.
    /// </summary>
    public class xctrlRenumberPositionsSteps : DevExpress.XtraEditors.XtraUserControl
    {
        public class StepDisabledEventArgs : EventArgs
        {
            public StepDisabledEventArgs(int level) { Level = level; }
            public int Level { get; }
            public bool Disabled { get; set; }
        }

        readonly List<SpinEdit> _widths = new List<SpinEdit>();

        public xctrlRenumberPositionsSteps(sytaTec.Leistungsverzeichnis.GAEBOZMask gAEBOZMask1)
        {
            Name = "xctrlRenumberPositionsSteps";
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            var steps = gAEBOZMask1.GAEBSteps.Where(s => s.Type != StepType.Position).ToList();
            for (int i = 0; i < steps.Count; i++)
            {
                // The largest width a level can take is the largest number its length holds.
                var spin = new SpinEdit { Name = "spinEditStep" + i, Value = 1 };
                spin.Properties.MinValue = 1;
                spin.Properties.MaxValue = (decimal)Math.Pow(10, steps[i].Length) - 1;
                spin.Properties.IsFloatValue = false;
                _widths.Add(spin);
                table.Controls.Add(new LabelControl { Text = $"Stufe {i + 1} ({steps[i].Length} Stellen)", AutoSize = true }, 0, i);
                table.Controls.Add(spin, 1, i);
            }
            var ok = new SimpleButton { Name = "simpleButtonOk", Text = "Ok" };
            var cancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen" };
            ok.Click += (s, e) => Accepted?.Invoke(_widths.Select(w => (int)w.Value).ToArray());
            cancel.Click += (s, e) => Cancelled?.Invoke();
            table.Controls.Add(ok, 0, steps.Count);
            table.Controls.Add(cancel, 1, steps.Count);
            Controls.Add(table);
        }

        public event Action<int[]> Accepted;

        public event Action Cancelled;

        public event EventHandler<StepDisabledEventArgs> StepDisabled;

        /// <summary>
        /// The handlers are attached after construction, so the levels are asked here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int i = 0; i < _widths.Count; i++)
            {
                var args = new StepDisabledEventArgs(i);
                StepDisabled?.Invoke(this, args);
                _widths[i].Properties.ReadOnly = args.Disabled;
            }
        }
    }
}
