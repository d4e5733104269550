using System.Linq;
using System.Windows.Forms;
using WeldeLin;
using Xunit;

namespace Program.Tests
{
    public partial class WeldeLinTests
    {
        private static Control Field(Form form, string name) => Dialogs.All(form).First(c => c.Name == name);

        private static void Enter(Form form, params string[] nameValue)
        {
            for (int i = 0; i < nameValue.Length; i += 2) Field(form, nameValue[i]).Text = nameValue[i + 1];
        }

        /// <summary>
        /// Manholes entered in the manhole editor (new manhole) stand at the typed cover and
        /// bottom with the shown wall thickness; the editor opened on one of them (edit manhole)
        /// shows it and saves its new bottom.
        /// </summary>
        [Fact]
        public void ManholeEditor_NewAndEdited()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            kanalUserInterface ui = kanalUserInterface._Instance;
            Assert.Empty(Dialogs.Answer(() =>
            {
                ui.createNewDrain();
                Form form = Application.OpenForms.OfType<frmEditSchachtDX>().Single();
                Enter(form, "textBoxNumber", "N1", "textBoxDX", "10", "textBoxDY", "5", "textBoxDZ", "102,5", "textBoxSX", "10", "textBoxSY", "5", "textBoxSZ", "100", "textBoxSoilHeigth", "102,5");
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                // The editor stays open for the next manhole, whose fall is set to automatic.
                ((DevExpress.XtraEditors.CheckEdit)Field(form, "cBisAutomaticFall")).Checked = true;
                Enter(form, "textBoxNumber", "N2", "textBoxDX", "30", "textBoxDY", "5", "textBoxDZ", "102,5", "textBoxSX", "30", "textBoxSY", "5", "textBoxSZ", "100,2", "textBoxSoilHeigth", "102,5");
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                form.Close();

                GarvotorSchacht n2 = net.dictManholes["N2"];
                Assert.Equal(new[] { 10.0, 5, 100 }, new[] { net.dictManholes["N1"].Schachtmitte.X, net.dictManholes["N1"].Schachtmitte.Y, net.dictManholes["N1"].Schachtmitte.Z });
                Assert.Equal(102.5, n2.Deckelmitte.Z, 3);
                Assert.Equal(0.1, n2.Wandstaerke, 3);

                ui.CurrentManhole = n2;
                ui.EditCurrentManhole();
                Assert.Equal("N2", Field(form, "textBoxNumber").Text);
                Enter(form, "textBoxSZ", "100,4");
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                Assert.False(form.Visible);
            }));
            Assert.Equal(100.4, net.dictManholes["N2"].Schachtmitte.Z, 3);
            Assert.Equal(30, net.dictManholes["N2"].Schachtmitte.X, 3);
        }

        /// <summary>
        /// A pipe entered in the pipe editor between two manholes picked in the 2D graphic
        /// runs from manhole centre to centre with the gradient of their bottoms, without a warning.
        /// </summary>
        [Fact]
        public void PipeEditor_NewPipeBetweenPickedManholes()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            Manhole("P1", 0, 100);
            Manhole("P2", 20, 100.2);
            Assert.Empty(Dialogs.Answer(() =>
            {
                kanalUserInterface._Instance.createPipe();
                Form form = Application.OpenForms.OfType<frmEditPipeDX>().Single();
                lorlaVexTests.RunWithClicks(((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSearchFrom")).PerformClick, 0, 0);
                lorlaVexTests.RunWithClicks(((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSearchTo")).PerformClick, 20, 0);
                Assert.Equal("P1@P2", Field(form, "textBoxPipeNumber").Text);
                Enter(form, "textBoxMaterial", "PVC", "textBoxWidth", "300", "textBoxHigth", "300", "textBoxThickness", "10");
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonClose")).PerformClick();
            }));
            GarvotorHaltung pipe = net.dictPipes["P1@P2"];
            Assert.Equal(20, pipe.Haltungslaenge, 3);
            // Drawn against the flow (the default), the pipe rises from its first manhole.
            Assert.Equal(-10, pipe.HaltungsGefaellePromille, 3);
            Assert.Equal(300, pipe.Breite);
            Assert.Equal("PVC", pipe.Material);
        }

        /// <summary>
        /// A manhole whose cover lies more than 10 m above its bottom is saved when the user
        /// answers that he goes on anyway.
        /// </summary>
        [Fact]
        public void ManholeEditor_HighCoverConfirmed_Saved()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            var shown = Dialogs.Answer(() =>
            {
                kanalUserInterface._Instance.createNewDrain();
                Form form = Application.OpenForms.OfType<frmEditSchachtDX>().Single();
                Enter(form, "textBoxNumber", "H1", "textBoxDX", "10", "textBoxDY", "5", "textBoxDZ", "112,5", "textBoxSX", "10", "textBoxSY", "5", "textBoxSZ", "100", "textBoxSoilHeigth", "112,5");
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                form.Close();
            }, f => { if (f is DevExpress.XtraEditors.XtraMessageBoxForm) f.DialogResult = DialogResult.Yes; else f.Close(); });
            Assert.Single(shown);
            Assert.Equal(112.5, net.dictManholes["H1"].Deckelmitte.Z, 3);
        }

        /// <summary>
        /// An edited pipe whose save is refused, against the flow or under another pipe's name,
        /// keeps its width and name when the user then cancels.
        /// </summary>
        [Fact]
        public void PipeEditor_RefusedSaveCancelled_PipeUnchanged()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht w1 = Manhole("W1", 0, 100.3), w2 = Manhole("W2", 30, 100);
            GarvotorHaltung pipe = Pipe(w1, w2);
            Pipe(w2, Manhole("W3", 60, 99.7));
            double width = pipe.Breite;
            var shown = Dialogs.Answer(() =>
            {
                kanalUserInterface._Instance.LocPipe = pipe;
                kanalUserInterface._Instance.editPipe();
                Form form = Application.OpenForms.OfType<frmEditPipeDX>().Single();
                Enter(form, "textBoxMaterial", "PVC", "textBoxWidth", "400", "textBoxHigth", "400");
                // Drawn against the flow from the higher manhole: the user does not confirm it.
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                w1.Schachtmitte.Z = 99.9;
                Enter(form, "textBoxPipeNumber", "W2-W3");
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonClose")).PerformClick();
            }, f => { if (f is DevExpress.XtraEditors.XtraMessageBoxForm) f.DialogResult = DialogResult.No; else f.Close(); });
            Assert.Equal(2, shown.Count);
            Assert.Equal(width, pipe.Breite);
            Assert.Equal("W1-W2", pipe.Nummer);
            Assert.Same(pipe, net.dictPipes["W1-W2"]);
        }

        /// <summary>
        /// A user formula on a pipe is resolved with the pipe's own values, named by their
        /// variable names (here its length), through the module's formula manager, and evaluated.
        /// </summary>
        [Fact]
        public void UserFormula_ResolvedWithPipeLength()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("U1", 0, 100), Manhole("U2", 40, 99.6));
            var formula = (GARVOTOR_UserFormula)pipe.FormulaManager.CreateUserFormula("haltungslaenge*2");
            Assert.True(pipe.FormulaManager.TestFormula(formula, out string message), message);
            Assert.Equal("40*2", formula.GetDissolvedFormulaText());
            Assert.Equal(80, formula.Result);
        }

        /// <summary>
        /// A pipe of the net opened in the pipe editor (edit pipe) takes its new profile and
        /// is entered in the pipe catalogue; its manhole edited afterwards (a manhole with pipes)
        /// carries the pipe's gradient with it.
        /// </summary>
        [Fact]
        public void PipeEditor_EditedPipeAndItsManhole()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorSchacht e1 = Manhole("E1", 0, 100), e2 = Manhole("E2", 30, 100.3);
            e1.Schachtmitte.Y = e2.Schachtmitte.Y = 5;
            GarvotorHaltung pipe = Pipe(e1, e2);
            Assert.Empty(Dialogs.Answer(() =>
            {
                kanalUserInterface._Instance.LocPipe = pipe;
                kanalUserInterface._Instance.editPipe();
                Form form = Application.OpenForms.OfType<frmEditPipeDX>().Single();
                Enter(form, "textBoxMaterial", "PVC", "textBoxWidth", "400", "textBoxHigth", "400");
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "buttonSave")).PerformClick();
                Assert.False(form.Visible);
                System.Data.DataRow row = clsPipeTools.getPipeValuesByID(pipe.PipeID);
                Assert.Equal(new object[] { "PVC", 400.0, 400.0 }, new[] { row["Material"], row["Breite"], row["Hoehe"] });

                kanalUserInterface._Instance.CurrentManhole = e2;
                kanalUserInterface._Instance.EditCurrentManhole();
                Form manholeForm = Application.OpenForms.OfType<frmEditSchachtDX>().Single();
                // The test's manholes have no cover yet: it is entered with the new bottom.
                ((DevExpress.XtraEditors.CheckEdit)Field(manholeForm, "cBisAutomaticFall")).Checked = true;
                Enter(manholeForm, "textBoxDX", "30", "textBoxDY", "5", "textBoxDZ", "102,8", "textBoxSZ", "100,6");
                ((DevExpress.XtraEditors.SimpleButton)Field(manholeForm, "buttonSave")).PerformClick();
            }));
            Assert.Equal(400, pipe.Breite);
            Assert.Equal(100.6, e2.Schachtmitte.Z, 3);
            Assert.Equal(-20, pipe.HaltungsGefaellePromille, 3);
        }

        /// <summary>
        /// The pipe filter dialog reopened in the criterion mode it was closed in checks, by a
        /// date range, exactly the pipes finalized in that range.
        /// </summary>
        [Fact]
        public void PipeFilter_CriterionDate_ChecksPipesFinalizedInRange()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            GarvotorHaltung done = Pipe(Manhole("F1", 0, 100), Manhole("F2", 30, 99.7));
            Pipe(net.dictManholes["F2"], Manhole("F3", 60, 99.4));
            done.IsFinalizedReal = true;
            done.TotalFinalizationReal = new System.DateTime(2024, 5, 10);
            kanalModuleInterface._Instance.clearFilters();
            // As the dialog's close leaves it after a filter in criterion mode.
            net.ObjectFilterType = ObjectFilterTypes.ctriterium;
            var form = new frmPipeFilterDevEx();
            T F<T>(string name) => (T)typeof(frmPipeFilterDevEx).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            form.Show();
            try
            {
                F<DevExpress.XtraEditors.CheckEdit>("checkBoxDate").Checked = true;
                F<DevExpress.XtraEditors.DateEdit>("datePickerStart").DateTime = new System.DateTime(2024, 5, 1);
                F<DevExpress.XtraEditors.DateEdit>("datePickerEnd").DateTime = new System.DateTime(2024, 5, 31);
                F<DevExpress.XtraEditors.SimpleButton>("buttonSetFilter").PerformClick();
                var pipes = F<DevExpress.XtraEditors.CheckedListBoxControl>("checkedListBoxPipes");
                Assert.Equal(new[] { true, false }, Enumerable.Range(0, pipes.Items.Count).Select(pipes.GetItemChecked));
            }
            finally
            {
                Dialogs.Answer(form.Close);
                net.ObjectFilterType = ObjectFilterTypes.all;
                kanalModuleInterface._Instance.clearFilters();
            }
        }

        /// <summary>
        /// An OZ entered for a pipe in the table of positions at objects is on the pipe after
        /// saving; the table's depth columns are read back without error.
        /// </summary>
        [Fact]
        public void PositionsAtObjects_PipeOzSaved()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("T1", 0, 100), Manhole("T2", 30, 99.7));
            TC_PositionAtObjects.clearTables(sewerObjectType.Haltung);
            TC_PositionAtObjects.SetValues();
            System.Data.DataTable pipes = TC_PositionAtObjects.GetDataSet().Tables["Haltungen"];
            pipes.Rows[0]["Aushub"] = "01.02.0010";
            TC_PositionAtObjects.SaveAllPositions();
            Assert.Contains(pipe.OzList, link => link.typ == isl_mengenTypen.Aushub && link.OZ == "01.02.0010");
        }

        /// <summary>
        /// A fill section edited so that it encloses another section of the pipe is refused as
        /// an overlap.
        /// </summary>
        [Fact]
        public void FillSections_EditedToEncloseAnother_Overlaps()
        {
            global::WeldeLin.WeldeLin.Get().iniData(true);
            GarvotorHaltung pipe = Pipe(Manhole("V1", 0, 100), Manhole("V2", 30, 99.7));
            garvotorFillSection first = new garvotorFillSection { StartStat = 0, EndStat = 5 };
            Assert.True(pipe.addSection(first, out string msg), msg);
            Assert.True(pipe.addSection(new garvotorFillSection { StartStat = 10, EndStat = 15 }, out msg), msg);
            first.StartStat = 8;
            first.EndStat = 20;
            Assert.True(pipe.HasSectOverlappings(first, out msg));
        }

        /// <summary>
        /// A supply pipe's chainage label under the German culture: 1234.5 m reads 1.234.500,
        /// kilometre, metres and millimetres split by points.
        /// </summary>
        [Fact]
        public void SupplyPipeStation_LabelUnderGermanCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal("1.234.500", new brisaVia.SupplyPipe.Station().GetFormatStationValue(1234.5));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The orientation check of an area leaves the area's corners where they are; the
        /// corners given against the clock are found so.
        /// </summary>
        [Fact]
        public void AreaOrientationCheck_KeepsCorners()
        {
            var area = new MELSANOR.GARVOTOR_TEILFLAECHE();
            area._PointList.AddRange(new[] { new MELSANOR.GARVOTOR_PUNKT(0, 0), new MELSANOR.GARVOTOR_PUNKT(10, 1), new MELSANOR.GARVOTOR_PUNKT(6, 10), new MELSANOR.GARVOTOR_PUNKT(-2, 5) });
            Assert.False(area.imUhrzeigersinn());
            Assert.Equal(new[] { 0.0, 0, 10, 1, 6, 10, -2, 5 }, area._PointList.SelectMany(p => new[] { p._PositionX, p._PositionY }));
        }

        /// <summary>
        /// A returned manhole order with a polygonal manhole, whose base the export wrote as a
        /// polygon, is read in for every manhole.
        /// </summary>
        [Fact]
        public void ManholeOrder_PolygonalManholeImported()
        {
            global::WeldeLin.WeldeLin net = global::WeldeLin.WeldeLin.Get();
            net.iniData(true);
            Pipe(Manhole("G1", 0, 100), Manhole("G2", 30, 99.7));
            foreach (GarvotorSchacht m in net.dictManholes.Values)
            {
                m.ManholeSupplier = new CaldeDex.OrderTemplateSupplier(System.Guid.Empty, 1, "Betonwerk", "4711");
                m.BasePartDesign = new CaldeDex.OrderTemplateItem(System.Guid.Empty, "Standard", 1);
                m.ConnectingSystem = new CaldeDex.OrderTemplateItem(System.Guid.Empty, "Falz", 1);
            }
            GarvotorSchacht g1 = net.dictManholes["G1"];
            g1.SetManholeType(GarvotorSchacht.schachtTypeList.polygonal);
            foreach (var c in new[] { (-1, -1), (1, -1), (1, 1), (-1, 1), (-1, -1) }) g1.polyShape.AddPoint(new GeometrieManager.GeoPoint3D(c.Item1, c.Item2, 100));
            net.setLinkToPipes(false);
            string file = System.IO.Path.Combine(dir, "auftrag" + global::WeldeLin.FbsManholeOrder.SewereOrderTool.GetFileExtension(global::WeldeLin.FbsManholeOrder.FileTypes.CompanyToManufacturerPricingInquiry));
            var order = new global::WeldeLin.FbsManholeOrder.OrderDataAdditional(System.DateTime.Now, new solvino.CondensedAddress(), new solvino.CondensedAddress(), "auftrag",
                global::WeldeLin.FbsManholeOrder.FileTypes.CompanyToManufacturerPricingInquiry);
            string mssg = null;
            CloseWindows(() => Assert.True(global::WeldeLin.FbsManholeOrder.SewereOrderTool.ExportManholeOrder(net.AllNewManholes[0].ManholeSupplier, order, net.AllNewManholes.ToList(), true, file, out mssg), mssg));
            Assert.True(global::WeldeLin.FbsManholeOrder.ManholeOrderRoot.FromFile(file, out var root, out mssg), mssg);
            foreach (GarvotorSchacht m in net.dictManholes.Values) m.StandardShaft.Parts.Clear();
            Assert.True(global::WeldeLin.FbsManholeOrder.SewereOrderTool.ImportManholeOrder(root));
            Assert.All(net.dictManholes.Values, m => Assert.NotEmpty(m.StandardShaft.Parts));
        }
    }
}
