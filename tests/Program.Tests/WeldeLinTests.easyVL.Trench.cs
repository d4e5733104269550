using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using brisaVia;
using Xunit;

namespace Program.Tests
{
    public partial class WeldeLinTests
    {
        public partial class easyVL
        {
            /// <summary>
            /// Job 9, multi-utility trench: a range entered in the multi-utility window (stations 5
            /// to 15 of the pipe) is stored on the pipe, its trench as wide as the pipe's own.
            /// </summary>
            [Fact]
            public void MultiUtilityTrench_RangeEntered()
            {
                SupplyPipe pipe = NewPipe("VL 7");
                Fachkonzept._Instance.SetCurrentObject(pipe, refreshAll: false);
                Assert.Empty(Dialogs.Answer(() =>
                {
                    Fachkonzept._Instance.ShowMultiSectorDitchForm();
                    Form form = Application.OpenForms.OfType<frmMehrsparten>().Single();
                    // The user opens the multi-utility tab, then adds a range.
                    var tabs = (DevExpress.XtraTab.XtraTabControl)Dialogs.All(form).First(c => c.Name == "xtraTabControl1");
                    tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(t => t.Name == "xtraTabPageMehrsparten");
                    ((DevExpress.XtraBars.BarButtonItem)typeof(frmMehrsparten).GetField("barButtonItemMSGAnlegen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    Form range = Application.OpenForms.OfType<frmEditRange>().Single();
                    var stations = Dialogs.All(range).OfType<DevExpress.XtraEditors.TextEdit>().ToList();
                    stations[0].Text = "5";
                    stations[1].Text = "15";
                    Dialogs.All(range).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "OK").PerformClick();
                    form.Close();
                }));
                multiPitRangeDef stored = pipe.RangeListContainer.mehrspartenListe.Single();
                Assert.Equal(new[] { 5.0, 15 }, new[] { stored.StartStationMain.StationValue, stored.EndStationMain.StationValue });
                Assert.Equal(pipe._GrabenbreiteM / 2, stored.getWidth().leftWidth, 6);
            }
        }
    }
}
