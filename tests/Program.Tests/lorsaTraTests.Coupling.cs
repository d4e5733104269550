using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using evneVio;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The easyGM coupling of a building part, in the main window.
    /// </summary>
    public partial class lorsaTraTests
    {
        /// <summary>
        /// A storey drawn by clicks in the main window's graphic (outline, Escape, corner and x
        /// direction); one of its walls focused in the building tree; the building ribbon's "Ortsmengenobjekt
        /// hinzufügen" docks easyGM's creation panel, where a line drawn by clicks becomes a child
        /// of the wall.
        /// </summary>
        [Fact]
        public void GmCoupling_WallFocusedInBuildingTree_DrawnGmLineIsItsChild()
        {
            _start.Open("Kopplung", true);
            _start.Activate(easyLC.ModuleRegistry.easyGR, easyLC.ModuleRegistry.easyGM, easyLC.ModuleRegistry.easyRB);
            var layers = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance;
            Guid wallTemplate = layers.IF_CreateAndSaveMacro("Mauerwerk", new List<solsaBex.garvotor_interface_oberbauten3D_schicht> { new torviVik.GARVOTOR_Schicht("KS", "KS", 0.3) }).ID;
            Guid slabTemplate = layers.IF_CreateAndSaveMacro("Decke", new List<solsaBex.garvotor_interface_oberbauten3D_schicht> { new torviVik.GARVOTOR_Schicht("Beton", "B", 0.2) }).ID;
            Fachkonzept fk = Fachkonzept._Instance;
            easyHBData before = fk._HBData;
            // The view's own switch: it draws on the UI thread. Its render task and the module's
            // drawing of the selected part (Fachkonzept.drawTemp) both rebuild a part's 2D view,
            // and at once they break each other's enumeration.
            var view = (lorlaZa.SkiaGraphicDataView)_start.Field<lorsaTra.Basis.xctrlMainView>("xctrlMainView").GetWindow2D().GetDataView();
            view.DisableMultiThreading = true;
            try
            {
                var building = _start.Field<RibbonControl>("ribbonControl").PageCategories.GetCategoryByName("easyRB").Pages.Cast<RibbonPage>();
                fk._HBData = new easyHBData();
                fk.createGebaeude("Haus");
                ClickInMainView(() => fk.createGeschoss("EG", 100, 2.75, wallTemplate, slabTemplate, HB_Geschoss.Ebene.EG, 0), 0, 0, 10, 0, 10, 8, 0, 8, 0, 0, double.NaN, double.NaN, 0, 0, 10, 0);
                HB_Bauteil wall = fk._HBData._BauteilList.Values.First(p => p.GetGeoObject() is HB_GeoWand);

                var tree = (DevExpress.XtraTreeList.TreeList)Dialogs.All(evmeVia.xctrlEasyHBObjektdaten._Instance).Single(c => c.Name == "treeList");
                tree.FocusedNode = tree.NodesIterator.All.Single(n => n.Tag == wall);
                var command = building.SelectMany(p => p.Groups.Cast<RibbonPageGroup>()).SelectMany(g => g.ItemLinks.Cast<BarItemLink>())
                    .Select(l => l.Item).OfType<BarButtonItem>().First(i => i.Caption == "Ortsmengenobjekt hinzufügen");
                // No warning: the focused node holds a part.
                Assert.Empty(Dialogs.Answer(command.PerformClick));
                var panel = lorsaTra.easyGM.xctrlEasyGMObjektErstellenNeu._Instance;
                Assert.Contains(panel, _start.Field<DevExpress.XtraBars.Docking.DockPanel>("dockPanelRight").ControlContainer.Controls.Cast<Control>());

                // Line, then free construction: the points clicked, Escape ends the line and the next one.
                var buttons = Dialogs.All(panel).OfType<DevExpress.XtraEditors.CheckButton>().ToList();
                Assert.Contains("@B1EigenschaftenObjekt|", Dialogs.Answer(() => ClickInMainView(() =>
                {
                    buttons.Single(b => b.Name == "checkButtonLinie").PerformClick();
                    buttons.Single(b => b.Name == "checkButtonFrei").PerformClick();
                }, 2, -3, 8, -3)));

                var line = (calvaTec.DataStructures.gmObjectLine)Assert.Single(wall.IF_GetChildObjectList());
                Assert.Equal(new[] { 2.0, 8.0 }, line.InternalLine.CommonLineObject.VertexList.Select(v => Math.Round(v.X, 1)));
                Assert.Contains(line, calvaTec.gmModuleInterface._Instance.GetCompleteObjectList());
            }
            finally
            {
                // The building module keeps its data into the next project, whose save would write it.
                fk._HBData = before;
                calvaTec.gmModuleUI._Instance.StopCoupleMode();
                view.DisableMultiThreading = false;
                _start.Form.clearControlsDockPanel(false);
            }
        }
    }
}
