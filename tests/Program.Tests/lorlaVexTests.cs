using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using bradeNor;
using caltaBex;
using GeometrieManager;
using lorlaVex;
using torvaRel;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 019 lorlaVex, the CAD module: drawing objects, editing them, symbols and layers, embankment
    /// hatching; each as 012's ribbon handlers reach it.
    /// </summary>
    public class lorlaVexTests : IDisposable
    {
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lorlaVexTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// As the main window starts: styles, project manager, base module, the CAD module, then a
        /// new project whose CAD node the module loads.
        /// </summary>
        public lorlaVexTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(_dir);
            if (fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.Implementation == null)
                fennoNor.fenreNo.ImplementationContainer<fenreNo.MessageInterface>.Instance.SetImplementationInstance(new fenreNo.MessageInterface());
            ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            if (projectManagermentInterface._Instance == null) projectManagermentInterface.EstablishConnection();
            if (ixderen.baseModuleInterface._Instance == null) ixderen.baseModuleInterface._Instance = new ixderen.baseModuleInterface();
            cadModuleInterface._Instance.IF_CallDummyFunction();
            solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();
            projectManagermentInterface._Instance.CreateNewMasterproject().CompleteProjectPath = Path.Combine(_dir, "Plan.xml");
            cadModuleInterface._Instance.ClearRootNode();
            cadModuleInterface._Instance.LoadRootNode();
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            // A new project makes the project catalogue folder of the one before it; done here, that
            // happens before the test's folder is deleted.
            projectManagermentInterface._Instance.CreateNewMasterproject();
            Directory.Delete(_dir, true);
        }

        private static cadDataCurveNamedLineSpecialVersion Line(params double[] xy)
        {
            var line = new cadDataCurveNamedLineSpecialVersion();
            for (int i = 0; i < xy.Length; i += 2)
                line.InternalLine.AddPoint(xy[i], xy[i + 1], 0, 0);
            return line;
        }

        // Job 1: a circle by centre and radius gets its outline; the module keeps a standard layer.
        [Fact]
        public void Circle_ByCentreAndRadius_OutlineLiesOnCircle()
        {
            var circle = new cadDataCircle2D();
            circle._StartPoint.setCoord(10, 20);
            circle.SetRadius(5, true);
            circle.CalculateMe();
            cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(circle);

            // The outline is two half circles: both vertices on the circle, each with its radius.
            Assert.True(circle._MainPolygon.InternalLine.VertexList.Count >= 2);
            foreach (var v in circle._MainPolygon.InternalLine.VertexList)
            {
                Assert.Equal(5, GeoTool.Get().CoordDistance2D(10, 20, v.X, v.Y), 6);
                Assert.Equal(5, v.Radius, 6);
            }
            Assert.Contains(circle, cadDataConnection._Instance.GetSimpleModel().GlobalModelSpace.GetEntityList());
            Assert.NotNull(cadDataConnection._Instance.GetSimpleModel().GlobalLayerCollection.GetLayerByName("0"));
        }

        // Job 2: moving and rotating (the transformations the edit functions hand to the objects).
        [Fact]
        public void MoveAndRotate_LineAndCircleKeepTheirShape()
        {
            var line = Line(0, 0, 10, 0);
            var circle = new cadDataCircle2D();
            circle._StartPoint.setCoord(10, 0);
            circle.SetRadius(2, true);
            circle.CalculateMe();
            var model = cadDataConnection._Instance.GetSimpleModel();
            model.AddToModelSpace(line);
            model.AddToModelSpace(circle);

            var move = new galnono.transformationDefinitionMoveRotateScale2D();
            move.SetTranslation(5, 5);
            line.transformCadObject(move);
            circle.transformCadObject(move);
            var rotate = new galnono.transformationDefinitionMoveRotateScale2D();
            rotate.SetRotation(5, 5, Math.PI / 2);
            line.transformCadObject(rotate);
            circle.transformCadObject(rotate);

            var p0 = line.InternalLine.VertexList[0];
            var p1 = line.InternalLine.VertexList[1];
            Assert.Equal(5, p0.X, 6);
            Assert.Equal(5, p0.Y, 6);
            Assert.Equal(10, GeoTool.Get().PointDistance(p0, p1), 6);
            Assert.Equal(5, circle.GetMiddlePoint().X, 6);
            Assert.Equal(2, circle._Radius, 6);
            Assert.Equal(Math.Abs(p1.Y - 5), 10, 6);
            Assert.Equal(p1.Y, circle.GetMiddlePoint().Y, 6);
        }

        // Job 3: a symbol built from parts (as the DWG symbol import does) is saved to the project
        // catalogue and placed in the drawing as a block.
        [Fact]
        public void Symbol_BuiltFromParts_IsSavedAndPlacedAsBlock()
        {
            var cad = solsaBex.InterfaceModuleCAD.Instance;
            // The import makes the catalogue folder before it adds symbols to it.
            Directory.CreateDirectory(Path.Combine(cad.IF_GetCatalogpath(false), "Schacht"));
            cad.IF_StartAddingSymbol("Schacht", "Deckel");
            cad.IF_AddSymbolLine(new GeoPoint3D(0, 0, 0), new GeoPoint3D(1, 0, 0), Color.Red);
            cad.IF_AddSymbolCircle(new GeoPoint3D(0, 0, 0), 0.5, Color.Red);
            cad.IF_FinishAddingSymbol(false);

            string file = Path.Combine(cad.IF_GetCatalogpath(false), "Schacht", "Deckel" + cad.IF_GetSymbolFileExtension());
            Assert.True(File.Exists(file), file);
            var model = cadDataConnection._Instance.GetSimpleModel();
            // As the add-symbol function places it: a reference bound to the model, then added.
            var reference = cadDataConnection._Instance.CreateSymbolWithContainerConnection(model, file, "Schacht", "Deckel");
            model.AddToModelSpace(reference);
            Assert.Contains(reference, model.GlobalModelSpace.GetEntityList());

            // The block is named catalogue:symbol and holds the symbol read back from its file.
            var block = reference.GetInternalBlock();
            Assert.Same(block, model.GlobalBlockTable.FindBlockByName("Schacht:Deckel"));
            var symbol = block.EntityList.GetEntityList().OfType<cadDataSymbolDefinitionInternal>().Single();
            Assert.Equal("Deckel", symbol.SymbolName);
            var parts = symbol.EntityList.GetEntityList();
            Assert.Equal(2, parts.Count);
            Assert.IsType<cadDataCurveLine2D>(parts[0]);
            Assert.Equal(0.5, ((cadDataCircle2D)parts[1])._Radius, 6);
            // A second placement reuses the loaded block.
            Assert.Same(block, cadDataConnection._Instance.CreateSymbolWithContainerConnection(model, file, "Schacht", "Deckel").GetInternalBlock());
        }

        // Job 3: a symbol catalogue from image files, one symbol per image, as
        // PerformCreateSymbolCatalogByFiles converts each file of the chosen folder.
        [Fact]
        public void SymbolCatalogByFiles_ImageBecomesSymbolOfTheCatalogue()
        {
            string png = Path.Combine(_dir, "Baum.png");
            using (var bmp = new Bitmap(4, 2))
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            string catalog = Path.Combine(cadDataConnection.GetCatalogpath(false), "Pflanzen");
            Directory.CreateDirectory(catalog);

            cadDataConnection._Instance.ConvertSingleSymbol("Baum", png, catalog);

            Assert.Equal(new[] { "Baum.CADSymbol" }, Directory.GetFiles(catalog).Select(Path.GetFileName).ToArray());
            Assert.Contains("Pflanzen", cadDataConnection.GetLocalCatalogList().Select(c => c.CatalogName));
            var symbol = (cadDataSymbolDefinitionInternal)cadDataConnection._Instance.CreateSymbolWithoutReference(Path.Combine(catalog, "Baum.CADSymbol"), "Baum");
            Assert.IsType<cadDataImageContainerInsertRotationSize>(symbol.EntityList.GetEntityList().Single());
        }

        // Job 4: embankment hatching between a top and a bottom edge, as the ribbon's dialog makes it.
        [Fact]
        public void EmbankmentHatching_StrokesRunFromTopEdgeTowardsBottomEdge()
        {
            var model = cadDataConnection._Instance.GetSimpleModel();
            var hatch = new cadDataBlockEmbankmentHatching();
            hatch.BlockName = "BKBohrprofil";
            hatch._TopLine = Line(0, 0, 25, 0);
            hatch._BottomLine = Line(0, -6, 25, -6);
            hatch._GapDistance = 10;
            hatch.CalculateHatchingLine();
            model.AddToModelSpace(hatch);
            hatch.AddDrawableObjects(model);

            var v = hatch._HatchingLine.InternalLine.VertexList;
            Assert.Equal(6, v.Count);
            // Long stroke at station 0 down to the bottom edge, short stroke at 10, long at 20.
            Assert.Equal(0, v[0].X, 6); Assert.Equal(0, v[0].Y, 6);
            Assert.Equal(0, v[1].X, 6); Assert.Equal(-6, v[1].Y, 6);
            Assert.Equal(10, v[2].X, 6); Assert.Equal(0, v[2].Y, 6);
            Assert.Equal(-3, v[3].Y, 6);
            Assert.Equal(20, v[4].X, 6); Assert.Equal(-6, v[5].Y, 6);
            Assert.Equal(new[] { 0, 1, 0, 1, 0, 1 }, v.Select(p => p.SegmentType == CommonDataLineVertex.SegmentTypeDef.Gap ? 1 : 0).ToArray());
        }
    }
}
