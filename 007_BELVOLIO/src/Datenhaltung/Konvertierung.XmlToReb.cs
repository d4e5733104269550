/*
 * Writes a fixed-column text export ("REB") for the axis currently selected in `mainForm`. The
 * name for the `#001` line comes from the first attribute of a header node in the given XML file.
 * All other records come from `mainForm` tables filtered by `ActSelectedAxisID`. Sections are
 * written in a fixed order: `#001` name, `#002` extents, `#003` per-row coordinate lines, `#004`
 * one line per point of each axis part, `#008` lines carrying up to four XY pairs, and the
 * `#999ENDE` marker. The only shared state is the single `StreamWriter` opened at the start and
 * closed at the end.
 */
using BELVOLIO.Util;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;


namespace BELVOLIO.Datenhaltung
{
    partial class Konvertierung
    {
        /// <summary>
        /// `isPrüfdatei` only decides the output encoding. `xmlpath` is loaded completely before
        /// the output file is touched.
        /// </summary>
        public void XMLToREB(String xmlpath, String rebPathFile, Boolean isPrüfdatei)
        {
            string select = "";
            String rebPath = "";
            XmlDocument xmldoc = new XmlDocument();
            // The XML load sits outside the try block, so a missing or malformed XML file raises
            // an exception to the caller before any output file is created.
            xmldoc.Load(xmlpath);


            select = "/GEO-DATA/HEADER";

            // When the start-element check reports true, the name is read from the alternative
            // root path instead of the `GEO-DATA` header.
            if (mainForm.XMLV.hasInvalidStartElement(xmlpath))   //GEO-DATA ist als äusseres Element nicht vorhanden
            {
                select = "/STRASSEN-STDATA/CONTROL-INFO";
            }


            XmlNodeList xnl = xmldoc.SelectNodes(select);

            // Only the first matching node is used, and its first attribute supplies the name
            // text.
            XmlNode xn = xnl[0];


            rebPath = rebPathFile;


            StreamWriter sw = null;
            try
            {
                // Normal exports use code page 1252. Check files use ASCII.
                if (!isPrüfdatei)
                {
                    sw = new StreamWriter(rebPath, false, Encoding.GetEncoding(1252));
                }
                else
                {
                    sw = new StreamWriter(rebPath, false, Encoding.ASCII);  //Prüfdaten
                }
            }
            catch (Exception ex)
            {
                // If the writer cannot be created, the user sees the error and the method returns
                // without writing any section.
                MessageBox.Show("Fehler beim Exportieren von " + rebPath + " : " + ex.Message,
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //______________________________Header_______________________________________________
            sw.Write("#001NAME");//write the string "#001NAME"

            // The name is cut to 60 characters. For example, a 75-character attribute writes only
            // its first 60 characters.
            if (xn.Attributes[0].Value.ToString().Length > 60)
            {
                sw.Write(xn.Attributes[0].Value.ToString().Substring(0, 60));
            }
            else
            {
                sw.Write(xn.Attributes[0].Value.ToString());
            }

            sw.WriteLine();

            // The filter is built by string concatenation with the selected axis ID. Only the
            // first returned row is used below.
            DataTable headerDaten = mainForm.createFilteredSortedDataTable("HEADER", "AXIS_ID = " + mainForm.ActSelectedAxisID + "", "", "", null);
            sw.Write("#002"); //write string "#002"


            // Without a header row the `#002` line holds just its prefix.
            if (headerDaten.Rows.Count > 0)
            {
                // Each extent is multiplied by 1000 before formatting. For example, an `X_MIN` of
                // 12.5 is passed as 12500 with width 16. The widths differ per field and fix the
                // column layout.
                sw.Write(str_format((Double.Parse(headerDaten.Rows[0]["X_MIN"].ToString())) * 1000, 16)); //write xMin with Pad, X_MIN-> XMin
                sw.Write(str_format((Double.Parse(headerDaten.Rows[0]["Y_MIN"].ToString())) * 1000, 10));  //write yMin with Pad
                sw.Write(str_format((Double.Parse(headerDaten.Rows[0]["Z_MIN"].ToString())) * 1000, 7));
                sw.Write(str_format((Double.Parse(headerDaten.Rows[0]["X_MAX"].ToString())) * 1000, 8));
                sw.Write(str_format((Double.Parse(headerDaten.Rows[0]["Y_MAX"].ToString())) * 1000, 7));
                sw.Write(str_format((Double.Parse(headerDaten.Rows[0]["Z_MAX"].ToString())) * 1000, 8));
                sw.Write(str_format((Double.Parse(headerDaten.Rows[0]["REE"].ToString())) * 1000, 15));
            }

            sw.WriteLine();

            //___________________________Mast Koordinaten________________________________________

            DataTable mkDaten = mainForm.createFilteredSortedDataTable("MAST-KOORDINATEN", "AXIS_ID = " + mainForm.ActSelectedAxisID, "", "", null);

            // One `#003` line is written per coordinate row.
            for (int i = 0; i < mkDaten.Rows.Count; i++)
            {
                sw.Write("#003"); //write string "#003"

                // An empty cell is written as 0 in the same width, so the columns stay aligned.
                if (!(mkDaten.Rows[i]["X"].ToString() == ""))
                {
                    sw.Write(str_format((Double.Parse(mkDaten.Rows[i]["X"].ToString()) * 1000), 16)); //write X_Mast with Pad
                }
                else
                {
                    sw.Write(str_format((0), 16));
                }

                if (!(mkDaten.Rows[i]["Y"].ToString() == ""))
                {
                    sw.Write(str_format((Double.Parse(mkDaten.Rows[i]["Y"].ToString()) * 1000), 12)); //write Y_Mast with Pad
                }
                else
                {
                    sw.Write(str_format((0), 12));
                }

                if (!(mkDaten.Rows[i]["BRUECKENLAENGE_AXIS"].ToString() == ""))
                {
                    sw.Write(str_format((Double.Parse(mkDaten.Rows[i]["BRUECKENLAENGE_AXIS"].ToString()) * 1000), 10)); //write BRL with Pad
                }
                else
                {
                    sw.Write(str_format((0), 10));
                }

                if (!(mkDaten.Rows[i]["BRUECKENLAENGE"].ToString() == ""))
                {
                    sw.Write(str_format((Double.Parse(mkDaten.Rows[i]["BRUECKENLAENGE"].ToString()) * 1000), 10)); //write BRLround with Pad
                }
                else
                {
                    sw.Write(str_format((0), 10));
                }

                sw.WriteLine();
            }

            //___________________Achsteile___________________________________

            DataTable achsteileDaten;
            // Axis parts are sorted by `NR`, so their `#004` blocks appear in that order.
            achsteileDaten = mainForm.createFilteredSortedDataTable("ACHSTEILE", "AXIS = " + mainForm.ActSelectedAxisID + "", "NR", "", null);


            for (int i = 0; i < achsteileDaten.Rows.Count; i++)
            {
                DataTable ptsDaten;
                string zeileWriteAchsteile;

                //______________________PunktTabelle_______________
                ptsDaten = mainForm.createFilteredSortedDataTable("ACHSTEILE_PTS", "ACHSTEIL_ID = " + "" + achsteileDaten.Rows[i]["ID"].ToString() + "", "ZEILEN_NR ASC", "", null);

                for (int j = 0; j < ptsDaten.Rows.Count; j++)
                {
                    zeileWriteAchsteile = "#004";
                    // The part number is right-aligned in 7 characters. For example, "12" becomes
                    // five spaces followed by "12".
                    zeileWriteAchsteile += achsteileDaten.Rows[i]["NR"].ToString().PadLeft(7, ' ');
                    zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["LAENGE"].ToString()) * 1000, 9);
                    zeileWriteAchsteile += "  ";
                    if (ptsDaten.Rows[j]["ACHSLAENGE_NORMIERT"].ToString().Trim() != "")
                    {
                        // Unlike the length fields, the normalized and formula values are not
                        // multiplied by 1000 and use width 1. An empty value is replaced by two
                        // spaces.
                        zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["ACHSLAENGE_NORMIERT"].ToString()), 1);
                    }
                    else
                    {
                        zeileWriteAchsteile += "  ";
                    }

                    if (ptsDaten.Rows[j]["ACHSLAENGE_FORMELN"].ToString().Trim() != "")
                    {
                        zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["ACHSLAENGE_FORMELN"].ToString()), 1);
                    }
                    else
                    {
                        zeileWriteAchsteile += "  ";
                    }
                    zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["D"].ToString()) * 1000, 9);
                    zeileWriteAchsteile += "          ";
                    zeileWriteAchsteile += ptsDaten.Rows[j]["VON_BLATTNR"].ToString().PadLeft(2, ' ');
                    zeileWriteAchsteile += ptsDaten.Rows[j]["VON_UNTERBLATTNR"].ToString().PadLeft(2, ' ');
                    if (ptsDaten.Rows[j]["VON_STATION"].ToString().Trim() != "")
                    {
                        zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["VON_STATION"].ToString()) * 1000, 6);
                    }
                    else
                    {
                        // Six characters, matching the width-6 station field, so a missing station
                        // still reads as 0 in the right columns.
                        zeileWriteAchsteile += "     0";
                    }
                    zeileWriteAchsteile += ptsDaten.Rows[j]["BIS_BLATTNR"].ToString().PadLeft(2, ' ');
                    zeileWriteAchsteile += ptsDaten.Rows[j]["BIS_UNTERBLATTNR"].ToString().PadLeft(2, ' ');
                    if (ptsDaten.Rows[j]["BIS_STATION"].ToString().Trim() != "")
                    {
                        zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["BIS_STATION"].ToString()) * 1000, 6);
                    }
                    else
                    {
                        zeileWriteAchsteile += "     0";
                    }

                    zeileWriteAchsteile += ptsDaten.Rows[j]["AUSFUEHRUNG_VON"].ToString().PadLeft(2, ' ');
                    // A literal " 0" follows each execution code.
                    zeileWriteAchsteile += " 0";
                    if (ptsDaten.Rows[j]["QUERNEIGUNG_VON"].ToString().Trim() != "")
                    {
                        zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["QUERNEIGUNG_VON"].ToString()) * 1000, 6);
                    }
                    else
                    {
                        zeileWriteAchsteile += "     0";
                    }
                    zeileWriteAchsteile += ptsDaten.Rows[j]["AUSFUEHRUNG_BIS"].ToString().PadLeft(2, ' ');
                    zeileWriteAchsteile += " 0";
                    if (ptsDaten.Rows[j]["QUERNEIGUNG_BIS"].ToString().Trim() != "")
                    {
                        zeileWriteAchsteile += str_format(Double.Parse(ptsDaten.Rows[j]["QUERNEIGUNG_BIS"].ToString()) * 1000, 6);
                    }
                    else
                    {
                        zeileWriteAchsteile += "     0";
                    }

                    // Padding to 80 puts `BEGRENZUNG_VON` at column 81 whenever the line is
                    // shorter than 80. A longer line is left as is, and the value is appended
                    // directly after it.
                    zeileWriteAchsteile = zeileWriteAchsteile.PadRight(80, ' ');

                    zeileWriteAchsteile += achsteileDaten.Rows[i]["BEGRENZUNG_VON"].ToString();


                    sw.Write(zeileWriteAchsteile);
                    sw.WriteLine();
                }
            }

            //___________________Achslängen_______________________________

            DataTable achslaengenDaten;
            // Axis lengths are sorted by `STATION`, so the `#008` blocks follow station order.
            achslaengenDaten = mainForm.createFilteredSortedDataTable("ACHSLAENGEN", "AXIS = " + mainForm.ActSelectedAxisID + "", "STATION", "", null);

            for (int i = 0; i < achslaengenDaten.Rows.Count; i++)
            {
                string ausgabeAL = "";
                string al;
                // The dot is swapped for a comma before parsing, because `Double.Parse` uses the
                // current culture.
                double stationAL = Double.Parse(achslaengenDaten.Rows[i]["STATION"].ToString().Replace('.', ','));
                // The station is formatted right-aligned in 9 characters with three decimals; for
                // example, 12.5 becomes "   12.500". It is parsed back and scaled by 1000 wherever
                // it is written.
                al = string.Format("{0,9:###0.000}", stationAL);

                DataTable alpDaten = mainForm.createFilteredSortedDataTable("ACHSLAENGEN_PTS", "AXIS_ACHSLAENGEN_ID = " + achslaengenDaten.Rows[i]["ID"].ToString() + "", "", "", null);

                for (int j = 0; j < alpDaten.Rows.Count; j++)
                {
                    // `nr` restarts at 1 for each point group. It numbers that group's `#008`
                    // continuation lines.
                    int nr = 1;
                    ausgabeAL = alpDaten.Rows[j]["NR"].ToString();
                    DataTable alpxyDaten = mainForm.createFilteredSortedDataTable("ACHSLAENGEN_PTS_XY", "AXIS_ACHSLAENGEN_PTS_ID = " + alpDaten.Rows[j]["ID"].ToString() + "", "", "", null);
                    // A group with exactly one XY row writes nothing. A group with no rows runs no
                    // iterations.
                    if (alpxyDaten.Rows.Count != 1)
                    {
                        int alpCountAnz = alpxyDaten.Rows.Count;
                        // `alpCountAnz` holds the rows not yet written. Each pass consumes up to
                        // four rows.
                        for (int w = 0; w < alpxyDaten.Rows.Count; w++)
                        {
                            // With more than four rows remaining, a full line of four XY pairs
                            // starting at row `w` is written. Then the remainder drops by 4 and
                            // the line number rises.
                            if (alpCountAnz > 4)
                            {
                                // Full four-pair lines are not padded. Only the remainder line
                                // below is padded to 80.
                                sw.Write("#008");
                                sw.Write(ausgabeAL.PadLeft(7, ' '));
                                sw.Write(str_format(Double.Parse(al) * 1000, 9));
                                sw.Write(nr.ToString().PadLeft(2, ' '));
                                sw.Write(str_format(((Double.Parse(alpxyDaten.Rows[w]["X"].ToString().Replace('.', ',')) * 1000)), 8));
                                sw.Write(str_format(((Double.Parse(alpxyDaten.Rows[w]["Y"].ToString().Replace('.', ','))) * 1000), 7));
                                sw.Write(str_format(((Double.Parse(alpxyDaten.Rows[w + 1]["X"].ToString().Replace('.', ',')) * 1000)), 8));
                                sw.Write(str_format(((Double.Parse(alpxyDaten.Rows[w + 1]["Y"].ToString().Replace('.', ','))) * 1000), 7));
                                sw.Write(str_format(((Double.Parse(alpxyDaten.Rows[w + 2]["X"].ToString().Replace('.', ',')) * 1000)), 8));
                                sw.Write(str_format(((Double.Parse(alpxyDaten.Rows[w + 2]["Y"].ToString().Replace('.', ','))) * 1000), 7));
                                sw.Write(str_format((((Double.Parse(alpxyDaten.Rows[w + 3]["X"].ToString().Replace('.', ',')))) * 1000), 8));
                                sw.Write(str_format(((Double.Parse(alpxyDaten.Rows[w + 3]["Y"].ToString().Replace('.', ','))) * 1000), 7));
                                sw.WriteLine();
                                alpCountAnz -= 4;
                                nr++;
                            }
                            else if (alpCountAnz <= 4 && alpCountAnz > 0)
                            {
                                string zeileAL = "#008";
                                zeileAL += ausgabeAL.PadLeft(7, ' ');
                                zeileAL += str_format(Double.Parse(al) * 1000, 9);
                                zeileAL += nr.ToString().PadLeft(2, ' ');
                                for (int k = 0; k < alpCountAnz; k++)
                                {
                                    zeileAL += str_format(((Double.Parse(alpxyDaten.Rows[w + k]["X"].ToString().Replace('.', ',')) * 1000)), 8);
                                    zeileAL += str_format(((Double.Parse(alpxyDaten.Rows[w + k]["Y"].ToString().Replace('.', ','))) * 1000), 7);
                                }

                                sw.Write(zeileAL.PadRight(80, ' '));
                                sw.WriteLine();

                            }
                            // Together with the loop's own increment, this advances `w` by four,
                            // to the first row of the next chunk.
                            w = w + 3;
                        }
                    }
                }
            }


            // The end marker is written without a trailing line break.
            sw.Write("#999ENDE");

            // Closing flushes the buffered text and releases the file.
            sw.Close();

        }
    }
}
