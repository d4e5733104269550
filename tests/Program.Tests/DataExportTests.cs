/*
 * Checks the REB writers DA11.exportDA11 and DA54.exportDA54 by comparing every line of the
 * written file with fixed-column text. Each test sets the thread culture to de-DE and puts the old
 * culture back in finally. The inputs and expected outputs use decimal commas, and without the
 * finally a failed assertion would leave later tests in de-DE. ReadLines decodes windows-1252 and
 * splits on CRLF or LF, so line endings do not matter. The empty last entry of a DA11 expectation
 * is the text after the final line break.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using DataExport;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 022: REB DA11 and DA54 export of two stations, as the cross-section program hands them over
    /// (five entries a station, edges as string arrays with x/y of start and end at 7 to 10). The
    /// program runs in de-DE, so the numbers carry a decimal comma.
    /// </summary>
    public class DataExportTests
    {
        private static string[] Edge(string x1, string y1, string x2, string y2)
        {
            // Example: Edge("-2,5", "0", "0", "0,3") is the edge from (-2,5|0) to (0|0,3).
            return new[] { "", "", "", "", "", "", "", x1, y1, x2, y2 };
        }

        private static ArrayList TwoStations()
        {
            // Both stations have the same roof shape. Station 100 runs from x = -2,5 to 2,5 with a
            // peak of 0,3 at x = 0. Station 125 runs from -3 to 3 with a peak of 0,25. The third
            // entries (0,95 and 0,9) differ.
            return new ArrayList
            {
                "100", "", "0,95", "", new ArrayList { Edge("-2,5", "0", "0", "0,3"), Edge("0", "0,3", "2,5", "0") },
                "125", "", "0,9", "", new ArrayList { Edge("-3", "0", "0", "0,25"), Edge("0", "0,25", "3", "0") },
            };
        }

        private static string[] ReadLines(string file)
        {
            return File.ReadAllText(file, Encoding.GetEncoding("windows-1252")).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
        }

        private static string TempFile(string name)
        {
            // The name argument goes after the GUID, so the file ends like the exporter's own
            // names, such as si_0001.001.
            return Path.Combine(Path.GetTempPath(), "DataExportTests-" + Guid.NewGuid().ToString("N") + name);
        }

        [Fact]
        public void ExportDA11WritesTwoStationsLineByLine()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string file = TempFile("si_0001.001");
                Assert.True(DA11.exportDA11(TwoStations(), file, "1.2", "00.000", 1, 1, true, true, false, "Ortsumgehung"));
                Assert.Equal(new[]
                {
                    "00        23.003    Ortsumgehung                                                ",
                    "11 1  2     *Flaechen an der Station 100                             0001A0",
                    "11 1  2     *Punkte um 2,500 verschoben                              0001A1",
                    "11 1  2                      22            0000   0000   2500   0300 0001A2",
                    "11 1  2     H                22     1000   2500   0300   5000   0000=0001A3",
                    "11 1  2     *Flaechen an der Station 125                             0001A4",
                    "11 1  2     *Punkte um 3,000 verschoben                              0001A5",
                    "11 1  2                      22            0000   0000   3000   0250 0001A6",
                    "11 1  2     H                22     1000   3000   0250   6000   0000=0001A7",
                    "11 1  2                      23   100000 0001A3                      0001A8",
                    "11 1  2                      23   125000 0001A7=                     0001A9",
                    "",
                }, ReadLines(file));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void ExportDA54WritesTwoStationsLineByLine()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var table = new DataTable();
                foreach (string column in new[] { "StAnfang", "StEnde", "Radius", "Parameter" })
                    table.Columns.Add(column);
                // One element from 0 to 250,5 with empty radius and parameter. Record 50 prints it
                // as 0000 and 250500.
                table.Rows.Add("0", "250,5", "", "");
                string file = TempFile("c54_0001.tmp");

                // The seven values 1 to 7 are all different, so record 51 shows where each one
                // lands, each printed times 1000. Record 54 keeps the unshifted coordinates, for
                // example -2500 for x = -2,5, unlike DA11.
                DA54.exportDA54(TwoStations(), file, "1.2", "Oberboden", "1", "2", "3", "4", "5", "6", "7", table, "Ortsumgehung");
                // Record 51 carries D (7000), since the file is written as 21.033.
                Assert.Equal(new[]
                {
                    "00        21.033    Ortsumgehung                                                ",
                    "50            0000      250500      0000      0000",
                    "51            1000      2000   3000    4000   50006000    7000                     ",
                    "530000012           Oberboden                               ",
                    "540000012   100000 1   -2500   0000    0000    300    2500   0000",
                    "540000012   125000 1   -3000   0000    0000    250    3000   0000",
                    "99",
                }, ReadLines(file));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        /// <summary>
        /// Curve-band DA11 of two positions (1.1 and 1.2) with two stations each, as the cross-section
        /// list hands them over (position name and reduction factor per station, coordinates as a
        /// flat list): each position ends with its averaging formula and K-factor.
        /// </summary>
        [Fact]
        public void ExportDA11CurveBandAveragesEachPosition()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var arr = new ArrayList();
                foreach (var s in new[] { "100|1.1", "125|1.1", "150|1.2", "175|1.2" })
                    arr.AddRange(new object[] { s.Split('|')[0], "", s.Split('|')[1], "0,9", new ArrayList { "-2,5", "0", "0", "0,3", "0", "0,3", "2,5", "0" } });
                string file = TempFile("kb_0001.11");
                Assert.True(DA11.exportDA11(arr, file, "11b", "0.000", 1, 1, false, true, true, "Ortsumgehung"));
                // Position 1.1 ends with the mean of its two area lines, (0001A3+0001A7)/2, times
                // the station distance 125 - 100 = 25,000, under its end station 125,000. The
                // ZK-Faktor line averages the two 0,9 factors. Position 1.2 carries 2 in the
                // position column, and its running ids restart at 0001B0.
                Assert.Equal(new[]
                {
                    "00        23.003    Ortsumgehung                                                ",
                    "111  1      *Flaechen an der Station 100                             0001A0",
                    "111  1      *Punkte um 2,500 verschoben                              0001A1",
                    "111  1                       22            0000   0000   2500   0300 0001A2",
                    "111  1      H                22     1000   2500   0300   5000   0000=0001A3",
                    "111  1      *Flaechen an der Station 125                             0001A4",
                    "111  1      *Punkte um 2,500 verschoben                              0001A5",
                    "111  1                       22            0000   0000   2500   0300 0001A6",
                    "111  1      H                22     1000   2500   0300   5000   0000=0001A7",
                    "111  1       125,000         91(0001A3+0001A7)/2*25,000*             0001A8",
                    "111  1      ZK-Faktor        91(0,90000000+0,90000000)/2=            0001A9",
                    "111  2      *Flaechen an der Station 150                             0001B0",
                    "111  2      *Punkte um 2,500 verschoben                              0001B1",
                    "111  2                       22            0000   0000   2500   0300 0001B2",
                    "111  2      H                22     1000   2500   0300   5000   0000=0001B3",
                    "111  2      *Flaechen an der Station 175                             0001B4",
                    "111  2      *Punkte um 2,500 verschoben                              0001B5",
                    "111  2                       22            0000   0000   2500   0300 0001B6",
                    "111  2      H                22     1000   2500   0300   5000   0000=0001B7",
                    "111  2       175,000         91(0001B3+0001B7)/2*25,000*             0001B8",
                    "111  2      ZK-Faktor        91(0,90000000+0,90000000)/2=            0001B9",
                    "",
                }, ReadLines(file));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }
    }
}
