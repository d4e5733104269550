/*
 * Checks ManholeOrderTemplate with xUnit in three ways: a round trip through WriteToFile and
 * FromFile, the item numbers and file version that CreateFileVersion reports as items are added,
 * and the null result with a message that FromFile gives for a broken or missing file. Each test
 * gets a fresh temporary file name, so the tests share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CaldeDex;
using Xunit;

namespace Program.Tests
{
    public class CaldeDexTests
    {
        private static string TempFile()
        {
            // A new GUID on each call keeps every test's file name distinct. The template's
            // FILE_EXTENSION ends the name, as it does for a real template file.
            return Path.Combine(Path.GetTempPath(), "CaldeDexTests-" + Guid.NewGuid().ToString("N") + ManholeOrderTemplate.FILE_EXTENSION);
        }

        [Fact]
        public void WriteToFileThenFromFileKeepsItemsAndVersions()
        {
            var supplier = new OrderTemplateSupplier(Guid.Empty, 1, "Betonwerk Süd", "M-4711");
            var template = new ManholeOrderTemplate(supplier, new List<OrderTemplateItem>(), new List<OrderTemplateItem>(), "1.0", "");
            template.AddPartDesign("Schachtunterteil DN 1000");
            template.AddConnectingSystem("Gelenkstück KG 160");
            string file = TempFile();

            template.WriteToFile(file);
            // mssg comes back empty after a successful read. A non-empty mssg goes with a null
            // result, as the third test asserts.
            ManholeOrderTemplate loaded = ManholeOrderTemplate.FromFile(file, out string mssg);

            Assert.Equal("", mssg);
            Assert.Equal("1.0", loaded.SchemaVersion);
            Assert.Equal(template.FileVersion, loaded.FileVersion);
            Assert.Equal(supplier.ID, loaded.Supplier.ID);
            // The supplier's ToString joins the third and fourth constructor arguments with " | ".
            Assert.Equal("Betonwerk Süd | M-4711", loaded.Supplier.ToString());
            Assert.Equal(template.BasePartDesigns[0].ID, loaded.BasePartDesigns[0].ID);
            Assert.Equal(template.BasePartDesigns[0].ToString(), loaded.BasePartDesigns[0].ToString());
            Assert.Equal(template.ConnectingSystems[0].ID, loaded.ConnectingSystems[0].ID);
            Assert.Equal(template.ConnectingSystems[0].ToString(), loaded.ConnectingSystems[0].ToString());
        }

        [Fact]
        public void NewTemplateNumbersItsFirstItemsOneAndVersionsThem()
        {
            var template = new ManholeOrderTemplate(null, new List<OrderTemplateItem>(), new List<OrderTemplateItem>(), "1.0", "");
            // With no items yet, the version is "0".
            template.CreateFileVersion();
            Assert.Equal("0", template.FileVersion);

            template.AddPartDesign("Schachtunterteil DN 1000");
            template.CreateFileVersion();
            Assert.Equal("1", template.FileVersion);

            template.AddConnectingSystem("Gelenkstück KG 160");
            template.AddConnectingSystem("Gelenkstück KG 200");
            template.CreateFileVersion();
            // Worked case: the version follows the item count, so 0, 1 and 3 items give "0", "1"
            // and "3". Items print as "number | name", and the second connecting system shows 2.
            Assert.Equal("1 | Schachtunterteil DN 1000", template.BasePartDesigns[0].ToString());
            Assert.Equal("2 | Gelenkstück KG 200", template.ConnectingSystems[1].ToString());
            Assert.Equal("3", template.FileVersion);
        }

        [Fact]
        public void FromFileOfBrokenOrMissingFileGivesNullAndMessage()
        {
            string broken = TempFile();
            // Cut-off JSON text. FromFile must answer with null and a non-empty message, not an
            // exception.
            File.WriteAllText(broken, "{ \"Supplier\": { \"ID\": ");
            Assert.Null(ManholeOrderTemplate.FromFile(broken, out string mssg));
            Assert.NotEqual("", mssg);

            string missing = TempFile();
            Assert.Null(ManholeOrderTemplate.FromFile(missing, out mssg));
            // A path that was never written gives this exact message, with the path inside it.
            Assert.Equal("Datei " + missing + " nicht gefunden", mssg);
        }
    }
}
