using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using evneVio;
using Xunit;

namespace Program.Tests
{
    public partial class evneVioTests
    {
        /// <summary>
        /// A window (custom 1.50 x 1.25 m) and a door (the standard 0.885 x 2.005 m, its
        /// width snapped at the second click), both without lintel, placed in the storey's front
        /// wall through the ribbon's panels: the wall picked, then the opening's start and
        /// direction clicked on it. The wall loses the openings' volumes.
        /// </summary>
        [Fact]
        public void WindowAndDoor_InStoreyWall_WallVolumeLessOpenings()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                string dir = TempDir();
                Fachkonzept fk = StartModule();
                DrawStorey(fk, dir);
                HB_Bauteil wall = fk._HBData._BauteilList.Values.Where(p => p.GetGeoObject() is HB_GeoWand).OrderBy(p => p._StartPoint.Y + p._EndPoint.Y).First();
                double full = wall._Volumen;

                Assert.Empty(Dialogs.Answer(() => AsUser(() =>
                {
                    fk.OpenFensterAnlegen();
                    var controls = Dialogs.All(_ui.Panel).ToList();
                    controls.OfType<ComboBoxEdit>().Single(c => c.Name == "comboBoxEditMasse").SelectedIndex = 1;
                    controls.Single(c => c.Name == "textEditBreite").Text = "1,5";
                    controls.Single(c => c.Name == "textEditHoehe").Text = "1,25";
                    controls.OfType<CheckEdit>().Single(c => c.Name == "checkEditOhneSturz").Checked = true;
                    controls.OfType<SimpleButton>().Single(b => b.Name == "simpleButtonPickFenster").PerformClick();
                }, 3, 0, 2, 0, 4, 0)));
                Assert.Equal(full - 1.5 * 1.25 * 0.3, wall._Volumen, 2);

                Assert.Empty(Dialogs.Answer(() => AsUser(() =>
                {
                    fk.OpenTuerAnlegen();
                    var controls = Dialogs.All(_ui.Panel).ToList();
                    controls.OfType<CheckEdit>().Single(c => c.Name == "checkEditOhneSturz").Checked = true;
                    controls.OfType<SimpleButton>().Single(b => b.Name == "simpleButtonPickTuer").PerformClick();
                }, 6, 0, 6.5, 0, 7.3, 0)));
                Assert.Equal(full - 1.5 * 1.25 * 0.3 - 0.885 * 2.005 * 0.3, wall._Volumen, 2);
                Directory.Delete(dir, true);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>
        /// The ribbon's window panel with its height cleared: the button marks the field and
        /// creates no opening.
        /// </summary>
        [Fact]
        public void Window_HeightCleared_FieldError()
        {
            Fachkonzept fk = StartModule();
            AsUser(() =>
            {
                fk.OpenFensterAnlegen();
                var controls = Dialogs.All(_ui.Panel).ToList();
                var height = controls.OfType<TextEdit>().Single(c => c.Name == "textEditHoehe");
                height.Text = "";
                controls.OfType<SimpleButton>().Single(b => b.Name == "simpleButtonPickFenster").PerformClick();
                Assert.NotEqual("", height.ErrorText);
            });
            Assert.Empty(fk._HBData._BauteilList);
        }
    }
}
