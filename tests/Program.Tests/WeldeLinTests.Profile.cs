using System.Linq;
using System.Windows.Forms;
using WeldeLin;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The sewer and supply-pipe classes pick in the same graphic window: its render loop is ended
    /// after both.
    /// </summary>
    [CollectionDefinition("WeldeLin")]
    public class WeldeLinCollection : ICollectionFixture<lorlaVexTests.GraphicWindow> { }

    public partial class WeldeLinTests
    {
        /// <summary>
        /// The long section between two manholes picked in the 2D graphic opens with the
        /// pipes between them and the invert levels at the manholes' stations.
        /// </summary>
        [Fact]
        public void LongSection_PickedManholes_InvertLevelsAtStations()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            // Drawn against the flow (the default): each pipe rises from its first manhole.
            GarvotorSchacht s1 = Manhole("L1", 0, 100), s2 = Manhole("L2", 15, 100.15), s3 = Manhole("L3", 30, 100.3);
            Pipe(s1, s2);
            Pipe(s2, s3);
            net.setLinkToPipes();
            // The main window starts the plan frame and terrain modules that the section window uses.
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            bridaVik.dgmModuleInterface._Instance.IF_CallDummyFunction();
            Assert.Empty(Dialogs.Answer(() => lorlaVexTests.RunWithClicks(kanalUserInterface._Instance.LaengsschnittErzeugen, 0, 0, 30, 0)));
            frmProfileDevEx form = Application.OpenForms.OfType<frmProfileDevEx>().Single();
            try
            {
                Assert.Equal(new[] { "L1-L2", "L2-L3" }, form._Profile._PipeSection.Select(p => p.Sewer.Nummer));
                Assert.Equal("L1-L3", form._Profile._Description);
                var inverts = ((ELRILIN.garvotor_textRowValueAtStat)profileParameters._Instance._TextRows["pipeHeightAtStation"])._ObjectList;
                Assert.Equal(new[] { 0, 15, 30.0 }, inverts.Select(v => System.Math.Round(v.Station, 3)));
                Assert.Equal(new[] { 100, 100.15, 100.3 }, inverts.Select(v => System.Math.Round(v.Val, 3)));
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// A pipe that ends 5 cm above its end manhole's invert shows its end invert once in the
        /// long section, beside the manholes' inverts.
        /// </summary>
        [Fact]
        public void LongSection_PipeEndAboveManholeInvert_EndInvertOnce()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht s1 = Manhole("E1", 0, 100), s2 = Manhole("E2", 15, 100.15);
            Pipe(s1, s2).Haltungsende.Z = 100.2;
            net.setLinkToPipes();
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            bridaVik.dgmModuleInterface._Instance.IF_CallDummyFunction();
            Assert.Empty(Dialogs.Answer(() => lorlaVexTests.RunWithClicks(kanalUserInterface._Instance.LaengsschnittErzeugen, 0, 0, 15, 0)));
            frmProfileDevEx form = Application.OpenForms.OfType<frmProfileDevEx>().Single();
            try
            {
                var inverts = ((ELRILIN.garvotor_textRowValueAtStat)profileParameters._Instance._TextRows["pipeHeightAtStation"])._ObjectList;
                Assert.Equal(new[] { 100, 100.2, 100.15 }, inverts.Select(v => System.Math.Round(v.Val, 3)));
            }
            finally { form.Close(); }
        }
    }
}
