using System;
using System.IO;
using System.Linq;
using calvaTec;
using calvaTec.DataStructures;
using GeometrieManager;
using solsaBex;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// easyGM jobs: objects edited in the module.
    /// </summary>
    public partial class briraVikTests
    {
        /// <summary>
        /// A new project with the GM module started as the main window starts it (the module
        /// reads its options from the installation's configuration folder), without 012's dialogs.
        /// </summary>
        private static void NewGmProject()
        {
            NewProject();
            gmModuleInterface._Instance.IF_CallDummyFunction();
            InterfaceModuleGM._Instance.IF_RegisterModule();
            new gmModuleUI().EstablishConnection();
            gmModuleInterface._Instance.PerformRefreshAfterLoading();
        }

        private static gmObjectArea GmArea(double x0, double y0, double x1, double y1, string type)
        {
            var outline = new GeoObjectPolyline3D();
            outline.AddPoint(x0, y0, 100); outline.AddPoint(x1, y0, 100); outline.AddPoint(x1, y1, 100); outline.AddPoint(x0, y1, 100);
            return gmModuleInterface._Instance.IF_CreateArea(outline, type, "");
        }

        /// <summary>
        /// Undo: a deleted area lies in the module's recycle bin and is restored from it
        /// into the module's list, in the recycle-bin window of the ribbon's "Papierkorb".
        /// </summary>
        [Fact]
        public void Gm_DeletedAreaRestoredFromRecycleBin()
        {
            using var installation = new Installation(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "briraVik_" + Guid.NewGuid().ToString("N"))).FullName);
            NewGmProject();
            gmObjectArea area = GmArea(0, 0, 8, 5, "Pflaster");

            // What the deletion does once its question is answered yes (this class's message
            // functions, the base ones, answer no question).
            gmModuleUI._Instance.RemoveWorkObject(gmModuleInterface._Instance.GetWorkObject(area));
            Assert.Empty(gmModuleInterface._Instance.GetCompleteObjectList());
            Dialogs.Answer(() => new lorsaTra.easyGM.LocalGmModuleUI().ShowUndoDialog(), form =>
            {
                var list = Dialogs.All(form).OfType<System.Windows.Forms.ListBox>().Single();
                Assert.Equal(1, list.Items.Count);
                list.SelectedIndex = 0;
                Dialogs.All(form).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "buttonRestore").PerformClick();
                Assert.Equal(0, list.Items.Count);
                form.Close();
            });

            var restored = (gmObjectArea)Assert.Single(gmModuleInterface._Instance.GetCompleteObjectList());
            Assert.Equal(40.0, restored.CalculatedArea, 3);
        }
    }
}
