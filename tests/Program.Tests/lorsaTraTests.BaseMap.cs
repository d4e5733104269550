using System;
using System.Linq;
using System.Windows.Forms;
using calvaTec;
using calvaTec.DataStructures;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of the main window's base module: the object storage (clipboard elements).
    /// </summary>
    public partial class lorsaTraBaseMapTests : IClassFixture<lorsaTraStart>
    {
        private readonly lorsaTraStart _start;

        public lorsaTraBaseMapTests(lorsaTraStart start)
        {
            _start = start;
        }

        private static DevExpress.XtraBars.BarButtonItem GmButton(string name)
        {
            lorsaTra.xRibbonEasyGM ribbon = null;
            Dialogs.Answer(() => ribbon = lorsaTra.xRibbonEasyGM._Instance);
            return (DevExpress.XtraBars.BarButtonItem)typeof(lorsaTra.xRibbonEasyGM).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon);
        }

        /// <summary>
        /// A GM area of 10 x 6 m saved by the easyGM ribbon's "Zwischenablage speichern"; its
        /// "Zwischenablage laden" lists the save, which, picked in another project, is read
        /// and offered for placing ("Objekt platzieren ?").
        /// </summary>
        [Fact]
        public void ObjectStorage_SavedArea_ReadInOtherProject()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            _start.Open("Zwischenablage", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            var outline = new GeometrieManager.GeoObjectPolyline3D();
            outline.AddPoint(0, 0, 100); outline.AddPoint(10, 0, 100); outline.AddPoint(10, 6, 100); outline.AddPoint(0, 6, 100);
            gmObjectArea area = null;
            Dialogs.Answer(() => area = gmModuleInterface._Instance.IF_CreateArea(outline, "Pflaster", ""));
            var before = gmModuleInterface._Instance.GetCompleteObjectList(false);

            Assert.Contains(Dialogs.Answer(GmButton("easyGMZwischenablageSpeichern").PerformClick), s => s.Contains("Objekte wurden gesichert"));
            // Another project of the same folder takes it.
            _start.Open("Zwischenablage", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM);
            before = gmModuleInterface._Instance.GetCompleteObjectList(false);
            GmButton("easyGMZwischenablageLaden").PerformClick();
            var panel = (lorsaTra.xctrlObjectStorageLoad)zendaZa.torvaRel.ContextControlManagement.Forms.Last().UsedControl.InternalControl;
            var list = (DevExpress.XtraEditors.ListBoxControl)panel.Controls["listBoxControlStorage"];
            Assert.Equal(1, list.Items.Count);
            Assert.StartsWith("gmModuleStorage", list.SelectedItem.ToString());

            // Placing it runs the import as a background task, which ends the test host here
            // (see the report): the question is answered No, so nothing is added.
            var shown = Dialogs.Answer(((DevExpress.XtraEditors.SimpleButton)panel.Controls["simpleButtonOK"]).PerformClick);
            Assert.Contains(shown, s => s.StartsWith("Bitte wählen...|Objekt platzieren"));
            Assert.Empty(gmModuleInterface._Instance.GetCompleteObjectList(false).Except(before));
            Assert.False(zendaZa.torvaRel.ContextControlManagement.Forms.Last().InternalForm.Visible);
        }
    }
}
