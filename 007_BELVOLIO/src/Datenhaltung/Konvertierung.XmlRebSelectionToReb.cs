/*
 * Writes a fixed-column text file encoded with code page 1252 from the currently selected axis.
 * The data comes from filtered, sorted tables returned by mainForm.createFilteredSortedDataTable
 * and easyQP.Get(). The file holds a header line, one MCOM line of axis values, one MCOM line per
 * single-series row, one measurement line per point of each chosen position, and, for each
 * station/horizon pair, lines carrying up to four point value pairs. It ends with MEND. Numeric
 * values are parsed with the current culture, multiplied by 1000 and written through str_format
 * with a field width.
 */
using BELVOLIO.Visualisierung;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BELVOLIO.Datenhaltung
{
  partial class Konvertierung
  {
    /// <summary>
    /// Overwrites rebPathFile. Each positionList entry is cut down to a lagezahl and an optional
    /// index before lookup. Stations, horizons and points are used only as filter values.
    /// </summary>
    public void XMLREBSelectionToREB(string rebPathFile, List<string> positionList, List<string> stationList, List<string> horizonList, List<string> pointList)
    {
      // The wait cursor is reset on both exits: when the file fails to open and at the end.
      Cursor.Current = Cursors.WaitCursor;
      string lagezahl = "";
      DataRow drOut;
      DataTable dtPoints = new DataTable();
      DataTable dtHori = new DataTable();
      DataTable dtAllPoints;
      DataTable dtDist = new DataTable();
      DataColumn dtDistCol1 = dtPoints.Columns.Add(mainForm.strrht, typeof(string));
      DataColumn dtDistCol2 = dtPoints.Columns.Add(mainForm.strrhh, typeof(string));

      DataTable dtHoriColl = new DataTable();
      // Typed as double so the DataView below sorts numerically. For example, 9 comes before 10
      // here, whereas with string sorting "10" would come first.
      dtHoriColl.Columns.Add(mainForm.strrht, typeof(double));
      dtHoriColl.Columns.Add(mainForm.strrhh, typeof(double));

      Dictionary<int, string> strMHOR = new Dictionary<int, string>();
      Dictionary<string, string> GZP = new Dictionary<string, string>();

      DataTable dtREBMesswerte = new DataTable();//Schwenkmessungen Dataview für Sortierung
      DataColumn dt3 = dtREBMesswerte.Columns.Add(mainForm.strHorizontalAngle, typeof(int));

      DataView dtREBMesswerteDtVi = new DataView(dtREBMesswerte);
      dtREBMesswerteDtVi.Sort = mainForm.strrho;

      DataTable dtStat = new DataTable();//Stati für Sortierung
      DataColumn dt4 = dtStat.Columns.Add(mainForm.strAP, typeof(string));
      DataColumn dt5 = dtStat.Columns.Add(mainForm.strSollP, typeof(double));

      StreamWriter sw = null;

      try
      {
        // Passing false truncates any existing file. If opening fails, a message is shown and the
        // method returns without writing anything.
        sw = new StreamWriter(rebPathFile, false, Encoding.GetEncoding(1252));
      }
      catch (Exception e)
      {
        MessageBox.Show(mainForm.strREBofileOpenErrCheckforBroker + rebPathFile + mainForm.strREBofileOpenErrCheckforBroker1 + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        Cursor.Current = Cursors.Default;
        return;
      }

      sw.Write("REB 2003   0101"); sw.WriteLine();

      //Info Hz-Achse absolut
      DataTable dtErg1 = mainForm.createFilteredSortedDataTable(mainForm.strError, "(" + mainForm.strTypeA0003 + " = " + "'" + mainForm.ActSelectedAxisID + "'" + ")", "", "", null);

      // This line is written even if no error row matches. In that case it holds only the label
      // and the line break.
      sw.Write("MCOM                       "); //x Position bei 		
      if (dtErg1.Rows.Count > 0)
      {
        // Only the first matching row is used. Each value is scaled by 1000 and written in its own
        // width: 16, 10, 7, 8, 7, 8, 15.
        sw.Write(str_format(double.Parse(dtErg1.Rows[0]["zhz"].ToString()) * 1000.0d, 16)); //zhz
        sw.Write(str_format(double.Parse(dtErg1.Rows[0]["abssignzhzabssign"].ToString()) * 1000.0d, 10)); //abss
        sw.Write(str_format(double.Parse(dtErg1.Rows[0]["erhz"].ToString()) * 1000.0d, 7)); //erhz
        sw.Write(str_format(double.Parse(dtErg1.Rows[0]["erra"].ToString()) * 1000.0d, 8)); //erra
        sw.Write(str_format(double.Parse(dtErg1.Rows[0]["erza"].ToString()) * 1000.0d, 7)); //erza
        sw.Write(str_format(double.Parse(dtErg1.Rows[0]["drall"].ToString()) * 1000.0d, 8)); //drall
        sw.Write(str_format(double.Parse(dtErg1.Rows[0]["db"].ToString()) * 1000.0d, 15)); //db
      }

      sw.WriteLine();

      //Uerteilerfehler

      DataTable dtErg = mainForm.createFilteredSortedDataTable(mainForm.strSingle, mainForm.strTypeA0004SERIESID + mainForm.ActSelectedAxisID, "", "", null);
      // One MCOM line per single-series row of the selected axis. Fields have widths 16, 12, 10
      // and 10. An empty cell writes 0 in the same width, so later fields stay in their columns.
      for (int j = 0; j < dtErg.Rows.Count; j++)
      {
        sw.Write("MCOM");
        if (dtErg.Rows[j]["drall"].ToString() != "")
        {
          // Non-empty cells are parsed as float, scaled by 1000 and formatted.
          sw.Write(str_format(float.Parse(dtErg.Rows[j]["drall"].ToString()) * 1000.0f, 16));
        }
        else
        {
          sw.Write(str_format(0.0, 16));
        }

        if (dtErg.Rows[j]["cos"].ToString() != "")
        {
          sw.Write(str_format(float.Parse(dtErg.Rows[j]["cos"].ToString()) * 1000.0f, 12));
        }
        else
        {
          sw.Write(str_format(0.0, 12));
        }

        if (dtErg.Rows[j]["stat"].ToString() != "")
        {
          sw.Write(str_format(float.Parse(dtErg.Rows[j]["stat"].ToString()) * 1000.0f, 10));
        }
        else
        {
          sw.Write(str_format(0.0, 10));
        }

        if (dtErg.Rows[j]["nfrko"].ToString() != "")
        {
          sw.Write(str_format(float.Parse(dtErg.Rows[j]["nfrko"].ToString()) * 1000.0f, 10));
        }
        else
        {
          sw.Write(str_format(0.0, 10));
        }

        sw.WriteLine();

      }

      // Example trace: "12|3 - x" is cut at "-" to "12|3", giving lagezahl "12" and index "3".
      // "12" alone gives lagezahl "12" and an empty index.
      for (int i = 0; i < positionList.Count; i++)
      {
        //gesamte Schwenkmessung um Lagezahl falls vorhanden
        string strPosID = positionList[i].ToString();

        string strLageZa = "";
        string strIndexDref1 = ""; //zweiter Index falls vorhanden

        //Indexe
        //IndexU von IndexL
        int ind = strPosID.IndexOf("-");
        if (ind != -1)
        {
          strPosID = strPosID.Substring(0, ind).Trim(); //bis "-"
        }

        if (strPosID.Contains("|"))
        {
          ind = strPosID.IndexOf("|"); //"| Zeichen suchen"
          strLageZa = strPosID.Substring(0, ind).Trim(); //bis "|"

          strIndexDref1 = strPosID.Substring(ind + 1).Trim();
        }
        else
        {
          strLageZa = strPosID.Trim();
        }

        DataTable dtID = Visualisierung.easyQP.Get().createFilteredSortedDataTable(mainForm.strPositions, mainForm.strTypeA10105AXISID0 + Visualisierung.easyQP.Get().ActSelectedAxisID + mainForm.strTypeA10105LAGEZAHL + strLageZa + mainForm.strTypeA10105INDEXU + strIndexDref1 + mainForm.indexAquotRE, "", "", null);

        // A position with no matching row writes nothing. Only the first matching row supplies ID
        // and UUID.
        if (dtID.Rows.Count != 0)
        {
          DataTable tb2;

          // Measurements of the position are sorted by point name, so lines come out in that
          // order.
          tb2 = Visualisierung.easyQP.Get().createFilteredSortedDataTable(mainForm.strMeasurement, mainForm.strTypeA10109SERIESID + dtID.Rows[0]["ID"].ToString() + mainForm.indexAquotRE, mainForm.strTypeA10109POINTNAME, "", null);

          for (int j = 0; j < tb2.Rows.Count; j++)
          {
            // Each line starts with the record prefix followed by the position UUID, right-aligned
            // in 7 characters.
            string my = mainForm.strTypeA10108 + dtID.Rows[0]["UUID"].ToString().PadLeft(7, ' ');
            //Winkel
            my += str_format(double.Parse(tb2.Rows[j]["hz"].ToString()) * 1000.0d, 9);

            my += " ";

            // An empty s or sk cell is replaced by a single blank.
            if (tb2.Rows[j]["s"].ToString().Trim() != "")
            {
              my += str_format(double.Parse(tb2.Rows[j]["s"].ToString()), 1);
            }
            else
            {
              my += " ";
            }

            if (tb2.Rows[j]["sk"].ToString().Trim() != "")
            {
              my += str_format(double.Parse(tb2.Rows[j]["sk"].ToString()), 1);
            }
            else
            {
              my += " ";
            }

            my += str_format(double.Parse(tb2.Rows[j]["za"].ToString()) * 1000.0d, 9);

            // The literal " 0 0" is written before the HA/GA codes on every measurement line.
            my += " 0 0";
            my += tb2.Rows[j]["HA"].ToString().PadLeft(2, ' ');
            my += tb2.Rows[j]["GA"].ToString().PadLeft(2, ' ');
            if (tb2.Rows[j]["AA"].ToString().Trim() != "")
            {
              my += str_format((double.Parse(tb2.Rows[j]["AA"].ToString()) * 1000.0d), 6);
            }
            else
            {
              // Six blanks stand in for the six-wide AA field. AE, AK and AI use the same
              // placeholder below.
              my += "      "; // 6
            }

            my += tb2.Rows[j]["HE"].ToString().PadLeft(2, ' ');
            my += tb2.Rows[j]["GE"].ToString().PadLeft(2, ' ');

            if (tb2.Rows[j]["AE"].ToString().Trim() != "")
            {
              my += str_format(double.Parse(tb2.Rows[j]["AE"].ToString()) * 1000.0d, 6); // 0.000
            }
            else
            {
              my += "      ";
            }

            my += tb2.Rows[j]["HK"].ToString().PadLeft(2, ' ');//00
            my += "0";
            if (tb2.Rows[j]["AK"].ToString().Trim() != "")
            {
              my += str_format(double.Parse(tb2.Rows[j]["AK"].ToString()) * 1000.0d, 6); //0.000
            }
            else
            {
              my += "      ";
            }

            my += tb2.Rows[j]["HI"].ToString().PadLeft(2, ' ');

            my += "0";

            if (tb2.Rows[j]["AI"].ToString().Trim() != "")
            {
              my += str_format(double.Parse(tb2.Rows[j]["AI"].ToString()) * 1000.0d, 6); //0.0000
            }
            else
            {
              my += "      ";
            }

            // PadRight lengthens the line to at least 80 characters but does not shorten a longer
            // one.
            sw.Write(my.PadRight(80, ' '));
            sw.WriteLine();


          }

        }
      }
      //wichtig
      foreach (string stationName in stationList)
      {
        // The lagezahl for all lines of this station is the SollP value of the first matching
        // station row.
        lagezahl = mainForm.createFilteredSortedDataTable(mainForm.strStation, mainForm.strTypeA10008 + stationName + mainForm.indexAquotRE, "", "", null).Rows[0][mainForm.strSollP].ToString();
        foreach (string horiName in horizonList)
        {
          // Rows are sorted by stand, and only the first row's ID is used to look up points.
          dtHori = mainForm.createFilteredSortedDataTable(mainForm.strHorizontalAngle, mainForm.strTypeA10008 + stationName + mainForm.strTypeA1004HORIZON + horiName + mainForm.indexAquotRE, mainForm.strTypeA1004STAND, "", null);
          // Both tables are cleared for every horizon so that no points carry over from the
          // previous station/horizon pair.
          dtPoints.Clear();
          dtHoriColl.Clear();

          if (dtHori.Rows.Count != 0)
          {
            foreach (string point in pointList)
            {
              // For each requested point, the first row found in this horizontal-angle series
              // supplies rht and rhh. Points that are not found are skipped.
              dtAllPoints = mainForm.createFilteredSortedDataTable(mainForm.strPoints, mainForm.strTypeA1001HORIZONTALANGLESERIES + dtHori.Rows[0]["ID"].ToString() + mainForm.strTypeA1001POINTID + point + mainForm.indexAquotRE, "", "", null); //nur die Punkten im Satz filtern

              if (dtAllPoints.Rows.Count != 0)
              {
                drOut = dtHoriColl.NewRow();
                drOut[mainForm.strrht] = double.Parse(dtAllPoints.Rows[0][mainForm.strrht].ToString());
                drOut[mainForm.strrhh] = double.Parse(dtAllPoints.Rows[0][mainForm.strrhh].ToString());
                dtHoriColl.Rows.Add(drOut);
              }
            }

            DataView dv = new DataView(dtHoriColl);
            // The view sorts by the rht column. The sorted rows are then copied into dtPoints as
            // strings, in that order.
            dv.Sort = mainForm.strrht;


            for (int i = 0; i < dv.Count; i++)
            {
              drOut = dtPoints.NewRow();
              drOut[mainForm.strrht] = dv[i][mainForm.strrht].ToString();
              drOut[mainForm.strrhh] = dv[i][mainForm.strrhh].ToString();
              dtPoints.Rows.Add(drOut);
            }

            // SA numbers the output lines from 1. SE counts the points not yet written and stays
            // equal to the row count minus i.
            int SA = 1, SE = dtPoints.Rows.Count;

            // Each pass covers four points, since the i += 3 below adds to the loop's i++. Trace
            // with 10 points: at i=0, SE=10 gives a full line, then SE=6 and SA=2. At i=4, SE=6
            // gives another full line, then SE=2 and SA=3. At i=8, the last line holds 2 pairs.
            for (int i = 0; i < dtPoints.Rows.Count; i++)
            {
              // A full line is written only while more than four points remain. With exactly four
              // left, the else branch writes them and pads the line to 80.
              if (SE > 4)
              {

                sw.Write(mainForm.MCOM);
                sw.Write(horiName.PadLeft(7, ' '));
                sw.Write(str_format(double.Parse(lagezahl) * 1000.0d, 9));

                sw.Write(SA.ToString().PadLeft(2));
                // Any "." in the stored rht string is replaced by the current culture's decimal
                // separator before parsing. rhh is parsed as stored.
                sw.Write(str_format(double.Parse(dtPoints.Rows[i][mainForm.strrht].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000.0d, 8));
                sw.Write(str_format(double.Parse(dtPoints.Rows[i][mainForm.strrhh].ToString()) * 1000.0d, 7));

                sw.Write(str_format(double.Parse(dtPoints.Rows[i + 1][mainForm.strrht].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000.0d, 8));
                sw.Write(str_format((double.Parse(dtPoints.Rows[i + 1][mainForm.strrhh].ToString())) * 1000.0d, 7));

                sw.Write(str_format(double.Parse(dtPoints.Rows[i + 2][mainForm.strrht].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000.0d, 8));
                sw.Write(str_format((double.Parse(dtPoints.Rows[i + 2][mainForm.strrhh].ToString())) * 1000.0d, 7));

                sw.Write(str_format(double.Parse(dtPoints.Rows[i + 3][mainForm.strrht].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000.0d, 8));
                sw.Write(str_format((double.Parse(dtPoints.Rows[i + 3][mainForm.strrhh].ToString())) * 1000.0d, 7));

                sw.WriteLine();

                // Only full lines reduce SE. After the last partial line, i moves past the row
                // count, so the loop ends.
                SE -= 4;
                SA += 1;

              }
              else
              if (SE <= 4 && SE > 0)
              {
                // Builds the same prefix as a full line. The loop then adds one 8-wide rht field
                // and one 7-wide rhh field for each of the 1 to 4 remaining points.
                string dX = mainForm.MCOM;
                dX += horiName.PadLeft(7, ' ');
                dX += str_format(double.Parse(lagezahl) * 1000.0d, 9);
                dX += SA.ToString().PadLeft(2, ' ');
                for (int j = 0; j < SE; j++)
                {
                  dX += str_format(double.Parse(dtPoints.Rows[i + j][mainForm.strrht].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) * 1000.0d, 8);
                  dX += str_format(double.Parse(dtPoints.Rows[i + j][mainForm.strrhh].ToString()) * 1000.0d, 7);
                }
                sw.Write(dX.PadRight(80, ' '));
                sw.WriteLine();
              }

              i += 3;
            }
          }

        }


      }
      // The MEND marker closes the content. The completion message is shown before Close runs, so
      // buffered output reaches the file only after the dialog is dismissed.
      sw.Write(mainForm.MEND);
      Cursor.Current = Cursors.Default;
      MessageBox.Show(mainForm.strDoneConversion);
      sw.Close();

    }

  }
}
