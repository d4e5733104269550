using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using isl_importNavDB;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Jobs of 009 islimportNavDB. The Jet OLE DB provider that reads the Access file does not
    /// exist on Mono, so the tables the import reads are given as a DataSet made for the test.
    /// </summary>
    public class islimportNavDBTests
    {
        [Fact]
        public void Tables_FilteredAndSortedAsTheImportReadsThem()
        {
            var points = new DataTable("NAVIGATIONPOINT");
            points.Columns.Add("OBJECTNAME", typeof(string));
            points.Columns.Add("POINTID", typeof(string));
            points.Columns.Add("X", typeof(double));
            points.Rows.Add("Mauer", "2", 12.5);
            points.Rows.Add("Zaun", "1", 3.0);
            points.Rows.Add("Mauer", "1", 10.0);
            points.Rows.Add("O'Brien", "1", 7.0);
            var data = new DataSet();
            data.Tables.Add(points);
            DataAccess access = new DataAccess { Data = data };

            DataTable mauer = access.createFilteredSortedDataTable("NAVIGATIONPOINT", "OBJECTNAME = 'Mauer'", "POINTID", "", null);
            Assert.Equal(new[] { 10.0, 12.5 }, mauer.Rows.Cast<DataRow>().Select(r => (double)r["X"]));

            DataTable quoted = access.createFilteredSortedDataTable("NAVIGATIONPOINT", "OBJECTNAME = '" + "O'Brien".Replace("'", "''") + "'", "", "", null);
            Assert.Equal(7.0, (double)quoted.Rows.Cast<DataRow>().Single()["X"]);

            Assert.Equal(0, access.createFilteredSortedDataTable("NAVIGATIONTRIANGLE", "", "", "", null).Rows.Count);
        }

        /// <summary>
        /// The import picks the file in its dialog; opening it needs the Jet provider, so the
        /// import ends with its error message and no model.
        /// </summary>
        [Fact]
        public void ImportDB_AccessFileWithoutJetProvider_ErrorAndNoModel()
        {
            string mdb = Path.Combine(Path.GetTempPath(), "nav_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.WriteAllBytes(mdb, new byte[2048]);
            try
            {
                var shown = Dialogs.Answer(() => Assert.Null(new Fachkonzept().importDB()), Dialogs.EnterFile(mdb), modalOnly: false);
                Assert.StartsWith("Error|", shown.Last());
                Assert.Empty(DataAccess._Instance.Data.Tables);
            }
            finally
            {
                File.Delete(mdb);
            }
        }
    }
}
