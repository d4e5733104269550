using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using DevExpress.XtraBars;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The sewer module's OZ in use (006 clsLvTool.getUsedOZ), as the sewer ribbon's line spaces
    /// window lists them.
    /// </summary>
    public class lorsaTraSewerOzTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraSewerOzTests(lorsaTraStart start)
        {
            _start = start;
        }

        /// <summary>
        /// A pipe given its own OZ: the sewer ribbon's "Zeilenbereiche" lists that OZ, and no
        /// error box comes up while the sewer tables are read for their OZ.
        /// </summary>
        [Fact]
        public void LineSpaces_ListPipeOz()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            _start.Open("KanalOZ", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            var sewer = global::WeldeLin.WeldeLin.Get();
            sewer.iniData(true);
            var pipe = WeldeLinTests.Pipe(WeldeLinTests.Manhole("S1", 0, 100), WeldeLinTests.Manhole("S2", 30, 99.7));
            pipe.setIndividualOZByType(pipe.Nummer, global::WeldeLin.isl_mengenTypen.Rohr, "01.06.0010");
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                lv.OZMask.Mask = "1122PPPP";
                Assert.Empty(lv.AddPosition(new sytaTec.PositionStufe { ValueOZ = "01.06.0010", Kurztext = "Rohr", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m") }));
                var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyKM_Kanal).GetField("but_LineSpaces", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyKM_Kanal._Instance);
                var listed = new List<string>();
                var errors = new List<string>();
                string title = null;
                Dialogs.Answer(button.PerformClick, f =>
                {
                    if (!(f is lorsaTra.xFrmLineSpacesOZ dialog))
                    {
                        // The question whether to start without line spaces is answered Yes; any
                        // other box (an error) is kept with its text and closed.
                        var yes = Dialogs.All(f).OfType<DevExpress.XtraEditors.SimpleButton>().FirstOrDefault(b => b.Text == "Yes");
                        if (yes != null) yes.PerformClick();
                        else { errors.Add(string.Join("|", Dialogs.All(f).Select(c => c.Text))); f.Close(); }
                        return;
                    }
                    if (title != null) return;
                    title = f.Text;
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)dialog.Controls.Find("gridOZ", true).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                    listed.AddRange(Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, view.Columns[0])));
                    f.BeginInvoke((Action)Dialogs.Named<DevExpress.XtraEditors.SimpleButton>(dialog, "butClose").PerformClick);
                });
                Assert.NotNull(title);
                Assert.Empty(errors);
                Assert.Contains("01.06.0010", listed);
            }
            finally
            {
                lv.Clear();
                lv.OZMask.Mask = "";
                sewer.clearAllData(true);
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The sewer module's OZ in use are read afresh each time: once a pipe's own OZ is taken
        /// away, the next reading no longer lists it.
        /// </summary>
        [Fact]
        public void UsedOz_RemovedPipeOz_NoLongerListed()
        {
            _start.Open("KanalOZEntfernt", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            var sewer = global::WeldeLin.WeldeLin.Get();
            sewer.iniData(true);
            var pipe = WeldeLinTests.Pipe(WeldeLinTests.Manhole("S1", 0, 100), WeldeLinTests.Manhole("S2", 30, 99.7));
            try
            {
                pipe.setIndividualOZByType(pipe.Nummer, global::WeldeLin.isl_mengenTypen.Rohr, "01.06.0020");
                var used = new List<string>();
                global::WeldeLin.kanalModuleInterface._Instance.getUsedOZ(ref used);
                Assert.Contains("01.06.0020", used);
                pipe.setIndividualOZByType(pipe.Nummer, global::WeldeLin.isl_mengenTypen.Rohr, "");
                used = new List<string>();
                global::WeldeLin.kanalModuleInterface._Instance.getUsedOZ(ref used);
                Assert.DoesNotContain("01.06.0020", used);
            }
            finally
            {
                sewer.clearAllData(true);
            }
        }

        /// <summary>
        /// The sewer ribbon's "delete LV positions" for those no longer in the bill: of a pipe
        /// position row's OZ, the one in the bill stays and the one not in it is blanked, as is a
        /// pipe's own OZ not in the bill.
        /// </summary>
        [Fact]
        public void DeleteLvPositions_OnlyThoseNotInBill()
        {
            _start.Open("KanalOZLoeschen", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyKM);
            var sewer = global::WeldeLin.WeldeLin.Get();
            sewer.iniData(true);
            var pipe = WeldeLinTests.Pipe(WeldeLinTests.Manhole("S1", 0, 100), WeldeLinTests.Manhole("S2", 30, 99.7));
            pipe.setIndividualOZByType(pipe.Nummer, global::WeldeLin.isl_mengenTypen.Rohr, "01.07.0099");
            var row = sewer.dtPositions.Rows[0];
            row["OZ"] = "01.07.0010";
            row["OZ_Einbau"] = "01.07.0098";
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                lv.OZMask.Mask = "1122PPPP";
                Assert.Empty(lv.AddPosition(new sytaTec.PositionStufe { ValueOZ = "01.07.0010", Kurztext = "Rohr", Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m") }));
                var button = (BarButtonItem)typeof(lorsaTra.xRibbonEasyKM_Kanal).GetField("butDelLvPos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lorsaTra.xRibbonEasyKM_Kanal._Instance);
                Dialogs.Answer(button.PerformClick);
                Assert.Equal("01.07.0010|", row["OZ"] + "|" + row["OZ_Einbau"]);
                Assert.Equal("", pipe.OzList.Single().OZ);
            }
            finally
            {
                row["OZ"] = row["OZ_Einbau"] = "";
                lv.Clear();
                lv.OZMask.Mask = "";
                sewer.clearAllData(true);
            }
        }
    }
}
