/*
 * Lets the user pick a file and reads it line by line into PointList, one point per line that has
 * at least eight space-separated fields. CallImport drives the flow: it clears PointList, shows
 * the file dialog and hands the chosen path to PerformImport, so points from an earlier import
 * never mix with new ones. The number comes from field 0, and the coordinates come from fields 5
 * to 7 divided by 1000. Lines that cannot be split or cut are skipped without notice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace valleTia
{
    public class ImportLeicaIF
    {
        public List<importPoint> PointList = new List<importPoint>();

        public ImportLeicaIF()
        {
        }

        public bool CallImport()
        {
            PointList.Clear();
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = EncryptedStrings.Get(27256);
            openDialog.ShowDialog();
            // Cancelling leaves FileName empty, so no file is read and the cleared list stays
            // empty.
            if (openDialog.FileName == "")
            {
                return false;
            }

            PerformImport(openDialog.FileName);

            // A file whose lines all failed counts as a failed import, the same as cancelling.
            if (PointList.Count > 0)
            {
                return true;
            }
            return false;
        }

        private void PerformImport(string filepath)
        {
            StreamReader reader = new StreamReader(filepath, Encoding.GetEncoding(EncryptedStrings.Get(11840)));
            string line;
            // Split keeps empty entries, so two spaces in a row give an empty word and shift every
            // later field position.
            char[] separators = new char[] { ' ' };

            while ((line = reader.ReadLine()) != null)
            {
                // Tabs become spaces so that tab-separated and space-separated lines split the
                // same way.
                line = line.Replace('\t', ' ');
                // Any exception in this block, including a line with fewer than eight words, drops
                // only this line, and reading goes on.
                try
                {
                    string[] words = line.Split(separators);
                    int index;
                    double value;
                    int nummer;
                    importPoint newPoint = new importPoint();

                    // The field is cut from the last occurrence of one marker string, or of a
                    // second one if the first is absent, and the marker stays in the parsed text.
                    // If neither is found, Substring(-1) throws and the catch skips the line.
                    index = words[0].LastIndexOf(EncryptedStrings.Get(27309));
                    if (index == -1)
                    {
                        index = words[0].LastIndexOf(EncryptedStrings.Get(16543));
                    }
                    // A failed TryParse leaves nummer at 0, and the point is still added.
                    int.TryParse(words[0].Substring(index), out nummer);
                    newPoint.nummer = nummer;

                    index = words[5].LastIndexOf(EncryptedStrings.Get(27309));
                    if (index == -1)
                    {
                        index = words[5].LastIndexOf(EncryptedStrings.Get(16543));
                    }
                    double.TryParse(words[5].Substring(index), out value);
                    // The stored value is the parsed field divided by 1000, e.g. 12345 becomes
                    // 12.345.
                    newPoint.x = value / 1000d;

                    index = words[6].LastIndexOf(EncryptedStrings.Get(27309));
                    if (index == -1)
                    {
                        index = words[6].LastIndexOf(EncryptedStrings.Get(16543));
                    }
                    double.TryParse(words[6].Substring(index), out value);
                    newPoint.y = value / 1000d;

                    // For the height field the two markers are tried in the opposite order.
                    index = words[7].LastIndexOf(EncryptedStrings.Get(16543));
                    if (index == -1)
                    {
                        index = words[7].LastIndexOf(EncryptedStrings.Get(27309));
                    }
                    double.TryParse(words[7].Substring(index), out value);
                    newPoint.z = value / 1000d;

                    PointList.Add(newPoint);
                }
                catch
                {
                }
            }

            reader.Close();
        }

        public class importPoint
        {
            public int nummer;
            public double x;
            public double y;
            public double z;
            /// <summary>
            /// The import never sets code, so it stays empty.
            /// </summary>
            public string code = string.Empty;

            public importPoint()
            {
            }
        }
    }
}
