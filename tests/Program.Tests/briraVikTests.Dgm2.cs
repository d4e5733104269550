using System;
using System.Collections.Generic;
using System.Linq;
using bridaVik;
using bridaVik.DataStructures;
using GeometrieManager;
using solsaBex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyDGM jobs that ask the user: checks and edits of a horizon.
    /// </summary>
    public partial class briraVikTests
    {
        /// <summary>
        /// The tests' message interface (the fixture's): silent like the base one, but while a test
        /// sets Boxes (the main window's message boxes) its yes/no questions show as real boxes.
        /// </summary>
        private sealed class TestMessages : fenreNo.MessageInterface
        {
            internal static fenreNo.MessageInterface Boxes;

            public override fenreNo.Message.DialogResult ShowMessageBoxYesNo(string message, string caption) => Boxes?.ShowMessageBoxYesNo(message, caption) ?? base.ShowMessageBoxYesNo(message, caption);
        }

        /// <summary>Runs the action with real yes/no boxes, each answered by its text; returns "caption|text" of each.</summary>
        private static List<string> AnswerQuestions(Action action, Func<string, System.Windows.Forms.DialogResult> answer)
        {
            Assert.IsType<TestMessages>(fenreNo.MessageInterface.Instance);
            TestMessages.Boxes = new veltaNia.garvotor_commonUI.CommonMessageFunctionsUI();
            try { return Dialogs.Answer(action, f => f.DialogResult = answer(((DevExpress.XtraEditors.XtraMessageBoxForm)f).Args.Text)); }
            finally { TestMessages.Boxes = null; }
        }

        /// <summary>
        /// Point check (the ribbon's point density check), answered yes and then no copy: in
        /// the current horizon itself a border edge of half a millimetre is merged and the heights
        /// are rounded to millimetres.
        /// </summary>
        [Fact]
        public void Dgm_CheckPointDensity_ShortEdgeMergedInCurrentHorizon()
        {
            NewProject();
            var border = new GeoObjectPolyline3D();
            border.AddPoint(0, 0, 100); border.AddPoint(5, 0, 100); border.AddPoint(5.0005, 0, 100); border.AddPoint(10, 0, 100);
            border.AddPoint(10, 10, 102.0004); border.AddPoint(0, 10, 102);
            border.Close();
            var dgm = (dgmHorizon)InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D("Gelände", new List<GeoObjectPolyline3D> { border }, true, true);
            new dgmModuleUI().EstablishConnection();
            dgmModuleUI._Instance.CurrentHorizon = dgm;

            List<string> shown = null;
            WithGraphicWindow(() => shown = AnswerQuestions(dgmModuleUI._Instance.PerformCheckPointDensity,
                text => text.Contains("Kopie") ? System.Windows.Forms.DialogResult.No : System.Windows.Forms.DialogResult.Yes));

            Assert.Equal(2, shown.Count);
            Assert.Same(dgm, dgmModuleInterface._Instance.GetHorizonList().Single());
            var corners = dgm.InternalTriangulation.Groups.GetCompleteTriangleList().SelectMany(t => new[] { t.Vertex1, t.Vertex2, t.Vertex3 }).ToList();
            // The sliver triangle on the short edge is gone with the edge's second point.
            Assert.Equal(9, corners.Count);
            Assert.Equal(5, corners.Select(v => v.X + ";" + v.Y).Distinct().Count());
            Assert.All(corners, v => Assert.Equal(Math.Round(v.Z, 3), v.Z, 9));
            Assert.Equal(102.0, corners.First(v => v.X == 10 && v.Y == 10).Z, 9);
        }
    }
}
