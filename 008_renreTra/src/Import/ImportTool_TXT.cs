/*
 * Loads a point cloud from a space-separated text file whose rows hold x, y and z coordinates
 * followed by red, green and blue bytes, then registers it with the running application and shows
 * it. ImportFileWithDialog only picks the path and hands it to ImportFile, which does all the
 * work. ImportFile reads the file twice: the first pass gathers the coordinate extents so the
 * cloud can be initialised to its bounds, and the second pushes each fully parsed point into it.
 * Only a non-empty cloud is added to the application, written out as a point file with its header,
 * reopened from that file and displayed.
 */
using System;
using System.IO;
using renreTra.DataStructures;
using System.Windows.Forms;

namespace renreTra.Import
{
    public class ImportTool_TXT
    {
        public ImportTool_TXT()
        {

        }

        /// <summary>
        /// Returns false when the user cancels the dialog, otherwise whatever ImportFile reports
        /// for the chosen path.
        /// </summary>
        public bool ImportFileWithDialog()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Bitte .txt-Datei zum Importieren selektieren...";
            dialog.Filter = "XYZRGB-Dateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return ImportFile(dialog.FileName);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true once a cloud with at least one point has been added and shown, and false
        /// when no row yields a complete point; a missing file makes the StreamReader constructor
        /// throw, and nothing here catches it.
        /// </summary>
        public bool ImportFile(string filename)
        {
            string line = null;
            // Only the space character separates fields; runs of spaces collapse because empty
            // entries are removed, but a tab-separated row stays one field and is skipped.
            System.Char[] delimiters = { ' ' };
            double x, y, z;
            byte r, g, b;
            ISinglePointCloud newPointCloud = PointCloudFactory.CreateSinglePointCloud();
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("de-DE");
            Extents3D extents = new Extents3D();
            Int64 rowNumber = 0;
            Int64 validPointCount = 0;

            //1. Durchlauf: Extents-Dimensionen ermitteln:
            using (System.IO.StreamReader inputFile = new System.IO.StreamReader(filename))
            {
                while ((line = inputFile.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        if (rowNumber > 1)
                        {
                            string[] fields = line.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);
                            // Six fields are required here too, though only three are read, so
                            // both passes accept rows by the same column count; columns past the
                            // sixth are ignored.
                            if (fields.Length > 5)
                            {
                                // NumberStyles.AllowDecimalPoint with AllowLeadingSign accepts a
                                // leading sign such as "-1,5" but rejects thousands separators and
                                // exponents, so such rows are skipped. With de-DE, "12,5" parses
                                // as 12.5, while "12.5" fails.
                                if (double.TryParse(fields[0], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, cultureInfo, out x))
                                {
                                    if (double.TryParse(fields[1], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, cultureInfo, out y))
                                    {
                                        if (double.TryParse(fields[2], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, cultureInfo, out z))
                                        {
                                            // Extents come from coordinates alone, so a row whose
                                            // colour fields fail in the second pass still widens
                                            // them.
                                            extents.ExtendByCoord(x, y, z);
                                            validPointCount++;
                                        } //for z
                                    } //for y
                                } //for x
                            } //if-Abfrage ob genügend Spalten vorhanden
                        } //if-Abfrage ob im Datenbereich
                    } //if-Abfrage ob leere Zeile
                    rowNumber++;
                } //while-Schleife
            } //using
            // The cloud is set up from the finished extents before any point is pushed, so the
            // first pass has to complete before the second starts.
            newPointCloud.InitPointCloudByExtents(extents, true);

            // Reset so the second pass skips the same two leading lines as the first.
            rowNumber = 0;
            using (System.IO.StreamReader inputFile = new System.IO.StreamReader(filename))
            {
                while ((line = inputFile.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        if (rowNumber > 1)
                        {
                            string[] fields = line.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);

                            if (fields.Length > 5)
                            {
                                //3 x double:
                                if (double.TryParse(fields[0], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, cultureInfo, out x))
                                {
                                    if (double.TryParse(fields[1], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, cultureInfo, out y))
                                    {
                                        if (double.TryParse(fields[2], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, cultureInfo, out z))
                                        {
                                            //3 x byte:
                                            if (byte.TryParse(fields[3], System.Globalization.NumberStyles.None, cultureInfo, out r))
                                            {
                                                if (byte.TryParse(fields[4], System.Globalization.NumberStyles.None, cultureInfo, out g))
                                                {
                                                    if (byte.TryParse(fields[5], System.Globalization.NumberStyles.None, cultureInfo, out b))
                                                    {
                                                        newPointCloud.PushPointOriginalCoord(x, y, z, r, g, b, 0);
                                                    } //for b
                                                } //for g
                                            } //for r
                                        } //for z
                                    } //for y
                                } //for x
                            } //if-Abfrage ob genügend Spalten vorhanden
                        } //if-Abfrage ob im Datenbereich
                    } //if-Abfrage ob leere Zeile
                    rowNumber++;
                } //while-Schleife
            } //using


            // A file with only leading lines, or with no fully parseable row, ends here before
            // anything is registered or written to disk.
            if (newPointCloud.GetPointCount() == 0)
            {
                return false;
            }

            PointCloudApplication.Instance.AddPointCloud(newPointCloud);
            newPointCloud.CalculateBoxValues();
            // The cloud runs on its point file in the project folder, with its header beside it, as the other imports write them.
            string pointfile = Path.Combine(PointCloudApplication.Instance.GetProjectDirectory(), Path.GetFileNameWithoutExtension(filename) + SinglePointCloud._runtimepointfileextension);
            new renreTra.MemoryFile.MemoryFileHelperWrite().CreatePointcloudFile(pointfile, (SinglePointCloud)newPointCloud);
            new caldero.SerializationTool().WriteToFile(newPointCloud.InternalCloudHeader as caldero.SerializationInterface, Path.ChangeExtension(pointfile, SinglePointCloud._serializationpointfileextension));
            PointCloudApplication.Instance.AddPointCloudFileLink(Path.GetFileName(pointfile), newPointCloud);
            newPointCloud.OpenByFileName(pointfile, false);
            PointCloudApplication.Instance.InitializeGraphicViewDefinitionByCloudData();
            PointCloudApplication.Instance.ZoomAll();
            PointCloudApplication.Instance.RedrawAllMainControl();


            // The sizes shown come from the first-pass extents.
            DialogResult dialogResult = MessageBox.Show("Import erfolgreich abgeschlossen." + Environment.NewLine
                                                      + "Widths:" + extents.GetSizeX() + Environment.NewLine
                                                      + "Depth:" + extents.GetSizeY() + Environment.NewLine
                                                      + "Height:" + extents.GetSizeZ());

            return true;
        } //Methode
    } //Klasse
} //Namespace
