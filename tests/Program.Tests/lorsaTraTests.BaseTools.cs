using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lorsaTra.Basis.Filter.UI;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Tools of the base module's volume management (012) in the main window.
    /// </summary>
    public partial class lorsaTraBaseToolsTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBaseToolsTests(lorsaTraStart start)
        {
            _start = start;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        /// <summary>
        /// A closed body of four triangles (a tetrahedron at height z) in the volume storage.
        /// </summary>
        private static zalroRia.VolumeObject3DStorageItem AddBody(string name, double z)
        {
            var body = new zalroRia.VolumeObject3D { _Name = name };
            var c = body._Container;
            var p = new[] { c.AddNewPoint(0, 0, z), c.AddNewPoint(4, 0, z), c.AddNewPoint(0, 4, z), c.AddNewPoint(0, 0, z + 4) };
            c.AddTriangle(p[0], p[2], p[1]);
            c.AddTriangle(p[0], p[1], p[3]);
            c.AddTriangle(p[1], p[2], p[3]);
            c.AddTriangle(p[2], p[0], p[3]);
            zendaZa.VolumeObjectStorage.Default.AddVolumeObject(body);
            return zendaZa.VolumeObjectStorage.Default.VolumeObjects.Single(v => v.VolumeObject3D == body);
        }

        /// <summary>
        /// Opens the volume management with the item selected, as the body's context menu in the
        /// main view does.
        /// </summary>
        private static xctrlVolumeObjectFilter OpenManagement(zalroRia.VolumeObject3DStorageItem item)
        {
            Dialogs.Answer(() => xctrlVolumeObjectFilter.ShowVolumeManagement(new[] { item }));
            return xctrlVolumeObjectFilter.Current;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// "Verschiebung in Z-Richtung" of the volume management: the shift typed into its dialog
        /// raises the selected body's points; text that is no number moves nothing.
        /// </summary>
        [Fact]
        public void VolumeManagement_MoveDeltaZ_ShiftsSelectedBody()
        {
            _start.Open("DeltaZ", true);
            var item = AddBody("Sockel", 10);
            var filter = OpenManagement(item);
            try
            {
                var move = Field<DevExpress.XtraBars.BarButtonItem>(filter, "barButtonMoveDeltaZ");
                Action<Form> enter(string text) => f =>
                {
                    var ctrl = Dialogs.All(f).OfType<xctrlPointTransformDeltaZ>().Single();
                    Dialogs.All(ctrl).OfType<DevExpress.XtraEditors.TextEdit>().Single().Text = text;
                    Dialogs.All(ctrl).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                    if (f.Visible) f.Close();
                };
                Assert.Single(Dialogs.Answer(move.PerformClick, enter("abc")));
                Assert.Equal(new[] { 10.0, 10, 10, 14 }, item.VolumeObject3D._Container.PointList.Select(p => p.Z));

                Assert.Single(Dialogs.Answer(move.PerformClick, enter("1,5")));
                Assert.Equal(new[] { 11.5, 11.5, 11.5, 15.5 }, item.VolumeObject3D._Container.PointList.Select(p => p.Z));
            }
            finally
            {
                filter.ParentForm.Close();
            }
        }
    }
}
