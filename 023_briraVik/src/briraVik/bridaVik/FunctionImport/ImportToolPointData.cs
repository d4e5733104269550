/*
 * Reads a text point list into a terrain horizon, taking the field delimiter from the first line
 * and turning every later line with three or more fields into a point. ImportWithFileSelection
 * only asks for a file in a dialog that opens in the current master project folder, then hands
 * that path to ImportWithFilePath with point numbers switched on. ImportWithFilePath either adds
 * named points through dgmHorizon.AddPoint or puts bare coordinates straight into the internal
 * triangulation point data.
 */
using System;
using System.Globalization;
using System.IO;

using System.Windows.Forms;

using solbeNia;
using solsaBex;

using zalroRia;

using torvaRel;


using talneRa;
using bridaVik.DataStructures;
using caltaBex;

namespace briraVik.bridaVik.FunctionImport
{
    public class ImportToolPointData
    {
        public ImportToolPointData() {}
         /// <summary>
        /// makiert - wird nicht verwendet > 17.3.19
        /// </summary>
        [Obsolete]
        public bool ImportWithFileSelection(dgmHorizon dgm)
        {
            bool retval = false;

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Urgelände - Punktliste einlesen";

            dialog.Filter = "TXT (*.txt)|*.txt";

            // The dialog starts in the project folder of the current master project, so a master
            // project must be open.
            string path = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;

            dialog.InitialDirectory = path;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string mssg = string.Empty;
                // Point numbers are always used here, and the message from the import is dropped.
                retval = this.ImportWithFilePath(dgm,dialog.FileName,true,out mssg);
            }
            return retval;
        }
        
        public bool ImportWithFilePath(dgmHorizon dgm,string filepath,bool withPointNumber, out string mssg)
        {
            mssg = "";
            bool retval = false;
            string[] splits = new string[] { };
            Char testDelemiter = ';';
            int cnt = 0;
            int lines = 0;
            string numb = "";
            double xpt = 0.0;
            double ypt = 0.0;
            double zpt = 0.0;

            // The reader is opened outside the try, so a file that cannot be opened throws to the
            // caller instead of reaching the message box below.
            using (StreamReader sr = new StreamReader(filepath))
            {
                try
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        lines++;
                        // cnt works as a first-line flag: only the first line is used to find the
                        // delimiter, which starts as ';' and may be changed through the ref
                        // argument.
                        if (cnt == 0)
                        { 
                            // testen ob delemiter in datei := ';', ' ' 
                            if(dataFunctions.testSplitChar(line,ref testDelemiter) == false)
                            {
                                mssg = "Ausgewählte Datei beinhaltet unbekanntes Trennzeichen";
                                // Leaving here ends the using block, so the reader is still
                                // closed.
                                return false;
                            }
                            cnt++;
                        }

                        // Tabs are changed only after the delimiter test, so a tab-separated file
                        // must pass that test on its raw first line.
                        line = line.Replace('\t', ' ');

                        // white spaces immer im hinterstübchen
                        if (testDelemiter == ' ')
                            line = dataFunctions.NormalizeWhiteSpace(line);

                        splits = line.Split(new Char[] { testDelemiter });
                        // mit punktnummer
                        if (splits.Length > 3)
                        {
                            numb = splits[0].ToString();
                            // Commas become dots before parsing with the invariant culture, so this
                            // works for both decimal separators on any system culture.
                            xpt = Double.Parse(splits[1].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                            ypt = Double.Parse(splits[2].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                            zpt = Double.Parse(splits[3].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                            string strcode = string.Empty; // gültiger code

                            if (splits.Length > 4)
                            {
                                string extCode = splits[4].ToString();
                            }

                            retval = true;
                        }
                        // ohne punktnummer
                        else if (splits.Length == 3)
                        {
                            // Exactly three fields are read as x, y, z with no number; lines with
                            // fewer fields are skipped.
                            xpt = Double.Parse(splits[0].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                            ypt = Double.Parse(splits[1].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                            zpt = Double.Parse(splits[2].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                            retval = true;
                        }
                        else
                            continue;

                        // withPointNumber decides the target: the named AddPoint on the horizon,
                        // or an unnamed vertex in the internal triangulation point data.
                        if (withPointNumber)
                        {
                            dgm.AddPoint(xpt, ypt, zpt, numb, "");
                        }
                        else
                        {
                            constrainedTriangulationVertex vertex = dgm.InternalTriangulation.InternalPointData.AddPoint(xpt, ypt, zpt);
                        }

                       
                    }
                }
                catch
                {
                    // A parse error on any line ends the import here. Points added before that
                    // line stay in the horizon, and the method still returns true if at least one
                    // earlier line was read.
                    MessageBox.Show("Import der Punktliste technisch nicht möglich, Datei enthält nicht spezifiziertes Trennzeichen", "Punktliste? ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return retval;
        }
    }
}
