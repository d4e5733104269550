using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using gardeZo;
using BELVOLIO.Visualisierung;

namespace BELVOLIO.Datenhaltung
{
    partial class Konvertierung
    {
        /// <summary>
        /// Reads the "AH2" header records of a text file and enters their band segments into the
        /// currently selected axis. Returns early without changes if the file cannot be opened, has
        /// no "AH2" records, or the axis choice is cancelled.
        /// </summary>
        public void ImportDataFromNonREB(String fileName, ArrayList selectedDATypes)
        {
            //Datatable für das Formular mit Daten füllen
            DataTable dt = new DataTable();
            DataColumn Column1 = dt.Columns.Add(DatasetConst.ACHSE, typeof(String));
            /* hier soll nur die Achsnummer dargestellt werden, der Achsname ist nicht relevant..*/
            dt.Columns.Add(DatasetConst.ACHSENNR, typeof(String));
            ArrayList alContent = new ArrayList();              // im ersten Anlauf den gesamten File-Inhalt  gefiltert nach AH einlesen ...
            int noOfRecord = 0;                                 // Zähler der AH's im File
            string old_id = "";                     // Achsnummer
            string id = "";
            string SaveAchsname = "";
            string oldDAD = "";
            StreamReader sr = null;

            try
            {
                sr = new StreamReader(fileName, UTF8Encoding.UTF8);
            }
            catch (Exception exp)
            {
                DialogResult qdr = System.Windows.Forms.MessageBox.Show(MultiLanguage.ML.L(ConstValues.loestr_051) + fileName + "\r\n" + MultiLanguage.ML.L(ConstValues.loestr_052) + exp.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string line = null;
            while ((line = sr.ReadLine()) != null)      // AH's in alContent speichern ...
            {
                // The length check of at least 5 guards the two-character axis number read at
                // offset 3; shorter lines would throw in Substring.
                if (line.Length >= 5 && line.Substring(0, 3) == "AH2")           // nur Achsbänder im Dataset anlegen ...
                {
                    id = line.Substring(3, 2).Trim();          // Achsbezeichnung -> in Datatable schreiben
                    if (oldDAD == "")
                    {
                        oldDAD = "AH2";
                    }
                    else if (oldDAD != "AH2") // im REB-File kann nur eine Achse definiert sein ...
                    {
                        MessageBox.Show(MultiLanguage.ML.L(ConstValues.loestr_053));
                    }
                    alContent.Add(line);
                    // A new table row is added only when the axis number changes between
                    // consecutive records, so repeated records of one axis give one row, but an
                    // axis recurring after another gives a second row.
                    if ((noOfRecord == 0) || (id != old_id))
                    {
                        if (SaveAchsname == "")
                        {
                            // The name column keeps the first axis number found for every row, so
                            // only the number column tells the rows apart.
                            SaveAchsname = id;
                        }
                        DataRow dr = dt.NewRow();
                        dr[DatasetConst.ACHSE] = SaveAchsname;
                        dr[DatasetConst.ACHSENNR] = id;
                        dt.Rows.Add(dr);
                        old_id = id;
                    }
                    noOfRecord++;
                }
            }
            sr.Close();
            if (dt.Rows.Count == 0)
            {
                DialogResult qdr = System.Windows.Forms.MessageBox.Show(MultiLanguage.ML.L(ConstValues.loestr_054));
                return;
            }
            // The chosen axis number is stored in id, and the second pass uses only the
            // collected records of that axis.
            if (dt.Rows.Count > 1)
            {
                frmChooseAxis autoForm = new frmChooseAxis(dt);
                DialogResult qdr = autoForm.ShowDialog();
                if (autoForm.IsCanceled)
                {
                    return;
                }
                id = autoForm.Axisnumber;
            }
            // ... anschließend die relevanten Daten dem Profilblatt entnehmen 
            int counter = 0;
            string stationRB = "";
            string feedRB = "";
            string widthRB = "";
            try
            {
                for (int anz = 0; anz < alContent.Count; anz++)
                {
                    line = alContent[anz].ToString();
                    if (line.Substring(3, 2).Trim() != id)
                    {
                        continue;
                    }
                    string nextStation = "";
                    counter++;

                    // The stations are cleared only once, before the first record, and that record
                    // only primes the start values.
                    if (counter == 1)
                    {
                        mainForm.TabV.resetDataTypeInAxis(mainForm.ActSelectedAxisID, ConstValues.KEY_STATIONSPOS, DatasetConst.OBERER_BANDSATZ);
                        stationRB = getValFromString(line, 5, 10, 3);    // Bandposition Anlauf
                        widthRB = getValFromString(line, 23, 12, 4);     // Bandbreite Anlauf
                        feedRB = getValFromString(line, 35, 9, 3);       // Vorschub Anlauf
                    }
                    else
                    {
                        // Each later record closes the previous segment: the segment runs from the
                        // previous position to this one and keeps the previous width and feed.
                        // With three records, two segments are entered and the last record's width
                        // and feed are never used.
                        nextStation = getValFromString(line, 5, 10, 3);

                        // hintere Stationsposition des Banddatensatzes: Start
                        mainForm.TabV.insertCurvebandPositionToDataset(mainForm.ActSelectedAxisID, stationRB, nextStation, widthRB, feedRB);
                        // nach dem Füllen des Bandsatzes wird der vordere Wert mit den Werten von Aktivzeile überschrieben 
                        stationRB = getValFromString(line, 5, 10, 3);
                        widthRB = getValFromString(line, 23, 12, 4);
                        feedRB = getValFromString(line, 35, 9, 3);
                    }

                }
            }
            catch (Exception)
            {
            }
        }
    }
}
