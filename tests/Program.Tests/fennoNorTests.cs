/*
 * Tests a serialization tool, type name translation, property lists, a global GUID registry,
 * German number formatting and parsing, a resource lock manager, PDF reports and their merging, a
 * formula parser and property categories. xUnit builds a new instance for each test, so each test
 * runs under de-DE with its own temporary folder. Dispose puts back the earlier culture and
 * deletes that folder. The nested types are fixtures for single tests. The GUID registry and
 * ResourceManager are static, so their tests remove what they add.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using caldero;
using dalbetia;
using fennoNor;
using fennoNor.caldero;
using PdfSharp.Pdf.IO;
using Root.Reports;
using selneVo;
using telsaLor;
using Xunit;

namespace Program.Tests
{
    public class fennoNorTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the culture as it was
        /// before de-DE is set. Dispose restores it even after the en-US test.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fennoNorTests_" + Guid.NewGuid().ToString("N"));

        public fennoNorTests()
        {
            // Under de-DE the decimal separator is a comma, which the expected strings such as
            // "1234,568" depend on.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            // Recursive delete removes every file the test wrote, including PDFs and serialized
            // graphs.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Writing and reading both go through DefineSerializationData. The ref arguments and
        /// returned values let the callback fill the fields of an empty instance when reading.
        /// </summary>
        public class Node : SerializationInterface
        {
            public string Name = "";
            public double Length;
            public Color Colour = Color.Empty;
            public List<double> Values = new List<double>();
            public List<string> Tags = new List<string>();
            public List<Node> Children = new List<Node>();

            public void DefineSerializationData(SerializationCallback cb)
            {
                // The version comes first, then the fields in a fixed order. Reading uses the same
                // method, so the order always matches within this code.
                cb.HandleVersion(1);
                cb.AddString(ref Name);
                Length = cb.AddDouble(Length);
                Colour = cb.AddColor(Colour);
                cb.AddGenericValueListDouble(ref Values);
                cb.AddGenericValueListString(ref Tags);
                // Children is passed as the existing list without ref, so on reading the callback
                // must add to it; the Assert.Single on read.Children checks that.
                cb.AddGenericObjectList(Children);
            }
        }

        /// <summary>
        /// Gives the class a former name, namespace and assembly. GetTypeTranslations collects
        /// these so that old names resolve to this type.
        /// </summary>
        [TypeAlias("OldNode", "OldNamespace", "OldAssembly")]
        public class RenamedNode
        {
        }

        // An object graph goes to a file and comes back equal.
        [Fact]
        public void SerializationTool_WritesAndReadsObjectGraph()
        {
            Node root = new Node { Name = "Haltung 1", Length = 12.5, Colour = Color.FromArgb(255, 10, 20, 30), Values = { 1.25, -3.5 }, Tags = { "a", "b" } };
            root.Children.Add(new Node { Name = "Schacht", Length = 2.75, Colour = Color.Red, Values = { 0.1 }, Tags = { "c" } });
            string file = Path.Combine(_dir, "graph.bin");

            Assert.True(new SerializationTool().WriteToFile(root, file));
            Node read = new Node();
            Assert.True(new SerializationTool().ReadFromFile(read, file));

            Assert.Equal("Haltung 1", read.Name);
            Assert.Equal(12.5, read.Length);
            // Colours are compared by ToArgb because Color equality also compares the name.
            // Color.Red would then differ from the same ARGB value read back unnamed.
            Assert.Equal(root.Colour.ToArgb(), read.Colour.ToArgb());
            Assert.Equal(new[] { 1.25, -3.5 }, read.Values);
            Assert.Equal(new[] { "a", "b" }, read.Tags);
            Node child = Assert.Single(read.Children);
            Assert.Equal("Schacht", child.Name);
            Assert.Equal(2.75, child.Length);
            Assert.Equal(Color.Red.ToArgb(), child.Colour.ToArgb());
            Assert.Equal(new[] { "c" }, child.Tags);
        }

        // Type names of older program versions resolve to today's types.
        [Fact]
        public void TypeNames_OfOldAssembliesAreTranslated()
        {
            // An assembly name of an old version maps to the assembly that holds the type now.
            Assert.Equal(typeof(PropertyDouble), new SerializationTool().GetTypeObject("selneVo.PropertyDouble,Version_6_1_0_0"));

            // A serialized generic name parses into its parts.
            TypeParser parsed = TypeParser.ParseTypeString(
                "System.Collections.Generic.Dictionary`2[[System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089],[System.Double, mscorlib]], mscorlib");
            Assert.Equal("System.Collections.Generic", parsed.Root.Namespace);
            Assert.Equal("Dictionary`2", parsed.Root.Name);
            Assert.Equal("mscorlib", parsed.Root.Assembly);
            Assert.Equal(new[] { "String", "Double" }, parsed.Root.GenericParameters.Select(p => p.Name));
            // The first generic argument keeps its full assembly string with version, while the
            // second has only "mscorlib".
            Assert.StartsWith("mscorlib, Version=4.0.0.0", parsed.Root.GenericParameters[0].Assembly);
            TypeParser nested = TypeParser.ParseTypeString("selneVo.PropertyList+LocalEditor, fennoNor");
            // A '+' marks a nested type, and Name keeps both the outer and the inner part.
            Assert.True(nested.Root.IsNested);
            Assert.Equal("PropertyList+LocalEditor", nested.Root.Name);
            Assert.Equal("fennoNor", nested.Root.Assembly);

            // A type that carries its former name as TypeAlias is found under that name.
            var aliases = TypeParser.GetTypeTranslations<TypeAliasAttribute>(new[] { typeof(RenamedNode) }, true);
            // The alias is found even inside a generic argument, so List of the old name resolves
            // to List<RenamedNode>.
            Type resolved = TypeParser.ParseTypeString("System.Collections.Generic.List`1[[OldNamespace.OldNode, OldAssembly]], mscorlib").ResolveType(aliases);
            Assert.Equal(typeof(List<RenamedNode>), resolved);
        }

        // A property list survives a round trip, and CloneBase copies it.
        [Fact]
        public void PropertyList_RoundTripAndCloneBase()
        {
            PropertyList list = new PropertyList { Name = "Eigenschaften" };
            // Values of several types, with an optional unit, go into one list. CreateSubList
            // returns the new list, so it can be filled at once.
            list.SetProperty("Tiefe", 1.75, "m");
            list.SetProperty("Material", "Beton");
            list.SetProperty("Anzahl", 3);
            list.SetProperty("Farbe", Color.Blue);
            list.CreateSubList("Unterliste").SetProperty("Breite", 0.5);

            SerializationContainer container = new SerializationContainer();
            container.AddObject(list);
            string file = Path.Combine(_dir, "properties.bin");
            Assert.True(container.WriteToFile(file));
            SerializationContainer readContainer = new SerializationContainer();
            Assert.True(readContainer.ReadFromFile(file));
            // GetObject(0) is the first object added, and its runtime type must survive the round
            // trip.
            PropertyList read = Assert.IsType<PropertyList>(readContainer.GetObject(0));

            // The same checks run on the deserialized list and on a clone, so both must carry
            // every entry, including the sub list.
            foreach (PropertyList l in new[] { read, (PropertyList)list.CloneBase() })
            {
                Assert.Equal("Eigenschaften", l.Name);
                Assert.Equal(1.75, l.GetValueByName("Tiefe"));
                Assert.Equal("Beton", l.GetProperty("Material"));
                // GetProperty returns object, so this passes only if 3 comes back as a boxed int;
                // a boxed double 3.0 would be unequal.
                Assert.Equal(3, l.GetProperty("Anzahl"));
                Assert.Equal(Color.Blue.ToArgb(), ((Color)l.GetProperty("Farbe")).ToArgb());
                Assert.Equal(0.5, ((PropertyList)l.GetByName("Unterliste")).GetValueByName("Breite"));
            }
            PropertyList clone = (PropertyList)list.CloneBase();
            // CloneBase copies the entries themselves, so changing the clone's Tiefe leaves the
            // original at 1.75.
            Assert.NotSame(list.GetByName("Tiefe"), clone.GetByName("Tiefe"));
            clone.SetProperty("Tiefe", 9.0);
            Assert.Equal(1.75, list.GetValueByName("Tiefe"));
        }

        // A link resolves to its original; a GUID added twice gives the defined results.
        [Fact]
        public void GuidRegistry_ResolvesLinkAndReportsDuplicates()
        {
            BaseClassReferenceGUID original = new BaseClassReferenceGUID();
            Guid guid = original.GetID().GetGUID();
            // The registry is a global instance; the original is removed again at the end so later
            // tests see no leftover GUID.
            Assert.Equal(ReferenceGuidAddResult.Success, GlobalGUIDReferenceTool._Instance.TryAddOriginal(original));

            BaseClassGUIDLink link = new BaseClassGUIDLink(original);
            GlobalGUIDReferenceTool._Instance.AddLinkObject(guid, link);
            Assert.Same(original, link.GetLink());
            Assert.Same(link, Assert.Single(GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(guid)));

            // The same object again is fine; another object with this GUID is refused and noted.
            ReferenceGuidAddResult again = GlobalGUIDReferenceTool._Instance.TryAddOriginal(original);
            // Adding the same object twice is reported as equal and still counts as valid.
            Assert.Equal(ReferenceGuidAddResult.GuidAlreadyExistsValueIsEqual, again);
            Assert.True(again.Valid());
            BaseClassReferenceGUID other = new BaseClassReferenceGUID();
            // A second object forced onto the same GUID is refused. The GUID is then marked as an
            // error, but the link still points to the first object.
            other.GetID().InternalReferenceID = guid;
            ReferenceGuidAddResult clash = GlobalGUIDReferenceTool._Instance.TryAddOriginal(other);
            Assert.Equal(ReferenceGuidAddResult.GuidAlreadyExistsValueIsUnequal, clash);
            Assert.False(clash.Valid());
            Assert.True(GlobalGUIDReferenceTool._Instance.IsErrorGuid(guid));
            Assert.Same(original, link.GetLink());
            Assert.True(GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(guid));
        }

        // Number formatting in the program's German style.
        [Fact]
        public void GarvotorFormat_FormatsAndParses()
        {
            // Rounding follows the digit count: 1234.5678 to three places gives 1234,568 with the
            // de-DE comma, and -1.6 to none gives -2.
            Assert.Equal("1234,568", 1234.5678.format(3));
            Assert.Equal("-2", (-1.6).format(0));
            // FormatDot and Format with InvariantCulture write a point whatever the thread
            // culture.
            Assert.Equal("1234.57", 1234.5678.FormatDot(2));
            Assert.Equal("0.5", 0.5.FormatDot(1));
            Assert.Equal("3.142", Math.PI.Format(CultureInfo.InvariantCulture, 3));
            // The integer part gets point grouping and "+" stands where the decimal separator
            // would be. 1051.25 with 3 places gives 1.051+250, and 12345.499 with 2 rounds to
            // 12.345+50.
            Assert.Equal("1.051+250", 1051.25.GetFormattedStationString(3));
            Assert.Equal("12.345+50", 12345.499.GetFormattedStationString(2));

            // TryParse accepts a point or a comma and surrounding spaces. On failure it returns
            // false and sets 0.
            Assert.True("12.5".TryParse(out double dot));
            Assert.Equal(12.5, dot);
            Assert.True(" 7,25 ".TryParse(out double comma));
            Assert.Equal(7.25, comma);
            Assert.False("abc".TryParse(out double none));
            Assert.Equal(0.0, none);
        }

        /// <summary>
        /// An empty implementation is enough here, since the manager is only given the object
        /// itself.
        /// </summary>
        public class Resource : garvotor_interface_managedResource
        {
        }

        // Locking and releasing two resources.
        [Fact]
        public void ResourceManager_LocksAndReleasesTwoResources()
        {
            Resource first = new Resource();
            Resource second = new Resource();
            ResourceManager.AddResource(first);
            Assert.False(ResourceManager.IsLocked(first));

            ResourceManager.LockResource(first);
            // The second resource was never added, yet locking it still makes it locked.
            ResourceManager.LockResource(second);
            Assert.True(ResourceManager.IsLocked(first));
            Assert.True(ResourceManager.CheckIsLocked(second));

            // Releasing one resource leaves the other locked.
            ResourceManager.ReleaseResource(first);
            Assert.False(ResourceManager.IsLocked(first));
            Assert.True(ResourceManager.IsUnLocked(first));
            Assert.True(ResourceManager.IsLocked(second));

            // Removing a locked resource leaves it unlocked. Both are removed because the
            // manager's state is static.
            ResourceManager.RemoveResource(second);
            Assert.False(ResourceManager.IsLocked(second));
            ResourceManager.RemoveResource(first);
        }

        private class TwoPageReport : Report
        {
            private readonly string _title;

            public TwoPageReport(string title)
            {
                _title = title;
            }

            /// <summary>
            /// Builds the title, a rule under it and a table that runs over two pages, then writes
            /// "page/count" on every page.
            /// </summary>
            protected override void Create()
            {
                FontDef fd = new FontDef(this, FontDef.StandardFont.Helvetica);
                FontProp fp = new FontPropMM(fd, 2.5);
                FontProp fpBold = new FontPropMM(fd, 3.0) { bBold = true };
                PenProp pen = new PenProp(this, 0.5);

                new Page(this);
                page_Cur.AddLT_MM(20, 20, new RepString(fpBold, _title));
                page_Cur.AddLT_MM(20, 25, new RepLineMM(pen, 170, 0));

                // A table whose rows overflow the first container and open the second page.
                using (TableLayoutManager tlm = new TableLayoutManager(fpBold))
                {
                    // With 200 mm per container, the 60 rows do not fit in one. eNewContainer
                    // fires for each container.
                    tlm.rContainerHeightMM = 200;
                    bool firstContainer = true;
                    tlm.eNewContainer += (sender, ea) =>
                    {
                        // The first container goes on the page already opened; each later one
                        // opens a new page before it is placed.
                        if (!firstContainer) new Page(this);
                        firstContainer = false;
                        page_Cur.AddMM(20, 40, ea.container);
                    };
                    new TableLayoutManager.ColumnMM(tlm, "Station", 40);
                    new TableLayoutManager.ColumnMM(tlm, "Höhe", 40).rAlignH = 1;
                    for (int i = 0; i < 60; i++)
                    {
                        tlm.NewRow();
                        tlm.Add(0, new RepString(fp, (i * 20.0).GetFormattedStationString(3)));
                        // i / 4.0 is floating division, so for i = 5 the height is 101.25.
                        tlm.Add(1, new RepReal64(fp, 100 + i / 4.0, "0.000"));
                    }
                }
                // Page numbers are added after the table is done, so iPageCount already counts
                // both pages.
                foreach (Page page in enum_Page)
                {
                    page.AddRT_MM(190, 285, new RepString(fp, page.iPageNo + "/" + iPageCount));
                }
            }
        }

        // Reports written through Root.Reports and merged into one file.
        [Fact]
        public void Report_TwoPagePdfsAreMerged()
        {
            string first = RT.CreatePDF(new TwoPageReport("Liste 1"), Path.Combine(_dir, "a.pdf"));
            // A path without an extension gets ".pdf" appended, and CreatePDF returns the path
            // actually written.
            string second = RT.CreatePDF(new TwoPageReport("Liste 2"), Path.Combine(_dir, "b"));
            Assert.Equal(Path.Combine(_dir, "b.pdf"), second);
            Assert.Equal(2, PdfReader.Open(first, PdfDocumentOpenMode.Import).PageCount);
            Assert.Equal(2, PdfReader.Open(second, PdfDocumentOpenMode.Import).PageCount);

            try
            {
                // The merged file is written into _dir as report_cumul.pdf. Its expected page
                // count is 2 + 2 = 4.
                ixritec.ReportManagementTool.ConcatenateReportFiles(new[] { first, second }, _dir);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // The merged file is written before a viewer is started; this machine has none.
            }
            string merged = _dir + @"\report_cumul.pdf";
            Assert.Equal(4, PdfReader.Open(merged, PdfDocumentOpenMode.Import).PageCount);
        }
    
        [Fact]
        public void FormulaParserEvaluatesQuantityFormulas()
        {
            // A comma decimal and ^ as power are read: 2,5 * 4 - 8 = 2.
            Assert.True(Parser.TryEvaluate("2,5 * (3 + 1) - 2^3", out double sum));
            Assert.Equal(2.0, sum, 9);
            // The default mode takes degrees, so sin(90) is 1. Radian mode needs pi / 2 for the
            // same result.
            Assert.True(Parser.TryEvaluate("sin(90)", out double degrees));
            Assert.Equal(1.0, degrees, 9);
            Assert.True(Parser.TryEvaluate("sin(pi / 2)", out double radians, Parser.Mode.Radian));
            Assert.Equal(1.0, radians, 9);
            // A comparison yields 1 for true: 3 - 2 is 1, which is unequal to 0.
            Assert.True(Parser.TryEvaluate("3 - 2 <> ( 0 )", out double unequal));
            Assert.Equal(1.0, unequal);
            // An incomplete expression and a division by zero both report failure.
            Assert.False(Parser.TryEvaluate("2 +", out _));
            Assert.False(Parser.TryEvaluate("1 / 0", out _));
        }

        // The main program runs in en-US; a decimal typed with a point or a comma keeps its value.
        [Fact]
        public void GarvotorFormat_ParsesDecimalsUnderEnglishCulture()
        {
            // Dispose restores the culture saved before the constructor, not de-DE.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Assert.True("12.5".TryParse(out double dot));
            Assert.Equal(12.5, dot);
            // Under en-US the comma is still read as a decimal separator, giving 7.25 rather than
            // 725.
            Assert.True("7,25".TryParse(out double comma));
            Assert.Equal(7.25, comma);
        }

        // Renaming a category to a sibling's name leaves both siblings in the tree.
        [Fact]
        public void PropertyCategory_RenameToSiblingName_KeepsBoth()
        {
            garvotorPropertyCategorie root = new garvotorPropertyCategorie { Name = "Wurzel" };
            garvotorPropertyCategorie a = root.GetOrAddCategory("A", root, CategoryTypes.content);
            root.GetOrAddCategory("B", root, CategoryTypes.content);
            // Renaming A to the existing name B must not merge or drop either child. OrderBy makes
            // the check independent of the order of Childs.
            a.ChangeName("B");
            Assert.Equal(new[] { "A", "B" }, root.Childs.Select(c => c.Name).OrderBy(n => n));
        }
}
}
