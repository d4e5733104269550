using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static Program.Tests.Dialogs;

namespace Program.Tests
{
    /// <summary>
    /// Line tools of the main window that were empty placeholders (line cleaning, DA11 line
    /// spaces of the positions, pit groups), run from their buttons behind the licence check.
    /// </summary>
    public class lorsaTraLineToolsTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraLineToolsTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static string Coords(torvaRel.CommonDataNamedLine line)
        {
            var de = new CultureInfo("de-DE");
            return string.Join(" ", line.VertexList.Select(v => v.X.ToString("F3", de) + ";" + v.Y.ToString("F3", de)));
        }

        /// <summary>
        /// The line edit panel's "Linienzug bereinigen" for the current line: with both smoothing
        /// options checked, the vertex lying on the straight between its neighbours and the vertex
        /// 5 mm before the next one are removed.
        /// </summary>
        [Fact]
        public void CleanLine_StraightAndNearVerticesRemoved()
        {
            _start.Open("Bereinigen", true);
            var line = new torvaRel.CommonDataNamedLine { Name = "Kante" };
            foreach (var p in new[] { (0, 0), (4, 0), (8, 0), (8, 4), (8.005, 4), (12, 4) })
                line.AddPoint(p.Item1, p.Item2, 10, 0);
            var source = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            var lines = source.CurrentLineGroup = source.GetStandardLinegroup();
            lines.LineList.Add(line);
            var edit = ixderen.LineDataFunctions.baseModuleLineEdit._Instance;
            edit.SetCurrentLine(line);
            edit.EditLineLocal();
            var panel = _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.OfType<lorsaTra.xctrlKonstruktionLinienzugAendern>().Single();
            try
            {
                Named<SimpleButton>(panel, "simpleButtonLinienzugBereinigen").PerformClick();
                Form form = Application.OpenForms.Cast<Form>().Last(f => All(f).Any(c => c is lorsaTra.Basis.xCtrlCleanAndSmooth));
                Assert.Equal("Linienzug bereinigen", form.Text);
                Named<SimpleButton>(form, "simpleButtonOK").PerformClick();
                Assert.False(form.Visible);
                Assert.Equal("0,000;0,000 8,000;0,000 8,005;4,000 12,000;4,000", Coords(line));
            }
            finally { _start.Form.clearControlsDockPanel(false); }
        }
    }
}
