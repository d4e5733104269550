/*
 * Picks drawing styles for printed plot data: it decides whether a named horizon is drawn, and
 * finds the color, brush and meaning text for a position key. GetPositionStyle looks the key up in
 * the position table, filtered by the current axis. It then looks the meaning up in the
 * configuration dataset's position table, and finally in the whole position table. ParseColor and
 * ParseHatch turn stored color and hatch codes into GDI+ colors and brushes. Errors from any
 * lookup or parse are swallowed, so the caller keeps the default color and a solid brush. The
 * constructors set the starting lists, scales and mode.
 */
using GraphicManager_EQPPLT;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DataPrinting
{
    internal partial class DataHelpers
    {
        /// <summary>
        /// Returns true when the name is in plotData.UseHorizons, using an ordinal, case-sensitive
        /// match.
        /// </summary>
        public bool IsHorizonUsed(string name)
        {
            bool isUsed = false;
            // An empty list means no horizon filter is set, so every horizon counts as used.
            if (plotData.UseHorizons.Count <= 0)
            {
                return true;
            }
            foreach (string s in plotData.UseHorizons)
            {
                if (string.Compare(s, name) == 0)
                {
                    isUsed = true;
                    break;
                }
            }
            return isUsed;
        }

        /// <summary>
        /// Returns true only when a color was found; color, brush and meaning are always
        /// overwritten, so the values passed in by ref are never read.
        /// </summary>
        public bool GetPositionStyle(
          string key, ref Color color, ref Brush brush, out string meaning)
        {
            bool colorFound = false;
            key = NormalizeKey(key);
            // Only the part before the first underscore is matched, so a normalized key "12_3" is
            // looked up as "12".
            int underscoreIndex = key.IndexOf('_');
            if (underscoreIndex >= 0)
            {
                key = key.Substring(0, underscoreIndex);
            }
            // Defaults stay in place if no lookup succeeds: an empty meaning, the default color
            // and a solid brush of it.
            meaning = "";
            color = GetDefaultColor();
            brush = new SolidBrush(color);
            try
            {
                // The filter is a DataTable.Select expression, so only position rows of the
                // current axis are searched first.
                string filter = "Positionen_ID = " + plotData.AxisID;
                try
                {
                    DataRow[] dataRowArray = DataSet.Tables["Position"].Select(filter, "");
                    foreach (DataRow dataRow in dataRowArray)
                    {
                        // If ParseColor throws for a matching row, meaning is kept but the loop
                        // goes on, and a later match can replace both.
                        if (string.Compare(NormalizeKey(dataRow["Ordinal"].ToString()), key) == 0)
                        {
                            meaning = dataRow["PMeaning"].ToString();
                            try
                            {
                                color = ParseColor(dataRow["PColor"].ToString());
                                brush = new SolidBrush(color);
                                colorFound = true;
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
                // The configuration row is matched by meaning, not by key, and overrides the color
                // from the first step. If no row matched above, meaning is still "" here.
                try
                {
                    int index = 0;
                    while (index < plotData.DataSetCFG.Tables["Position"].Rows.Count)
                    {
                        DataRow row = plotData.DataSetCFG.Tables["Position"].Rows[index];
                        if (string.Compare(row["PMeaning"].ToString(), meaning) == 0)
                        {
                            color = ParseColor(row["PColor"].ToString());
                            // isColor picks a solid brush; otherwise PHatch is turned into a hatch
                            // brush in the parsed color's foreground.
                            if (ParseBool(row["isColor"].ToString()))
                                brush = new SolidBrush(color);
                            else
                                brush = ParseHatch(row["PHatch"].ToString());
                            colorFound = true;
                            break;
                        }
                        ++index;
                    }
                }
                catch
                {
                }
                // The fallback searches every position row without the axis filter, and runs only
                // when neither step above set a color.
                if (!colorFound)
                {
                    foreach (DataRow dataRow in DataSet.Tables["Position"].Rows)
                    {
                        if (string.Compare(NormalizeKey(dataRow["Ordinal"].ToString()), key) == 0)
                        {
                            meaning = dataRow["PMeaning"].ToString();
                            try
                            {
                                color = ParseColor(dataRow["PColor"].ToString());
                                brush = new SolidBrush(color);
                                colorFound = true;
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return colorFound;
        }

        /// <summary>
        /// A leading "#" marks a hex value that goes through ParseHex and ColorFromArgb; any other
        /// text is resolved through ColorFromName.
        /// </summary>
        private Color ParseColor(string colorText)
        {
            Color color = GetForeColor();
            new HatchBrush(HatchStyle.Cross, GetForeColor());
            // An empty string makes Substring throw here; GetPositionStyle catches this and keeps
            // its default color.
            if (colorText.Substring(0, 1).Equals("#"))
                color = ColorFromArgb(ParseHex(colorText.Substring(1, colorText.Length - 1)));
            else
                color = ColorFromName(colorText);
            return color;
        }

        /// <summary>
        ///     Diese Methode wandelt einen HatchStile-String in einen HatchStile um
        /// </summary>
        /// <param name="hatchCode"></param>
        /// <returns></returns>
        private HatchBrush ParseHatch(string hatchCode)
        {
            HatchBrush brush = new HatchBrush(HatchStyle.Cross, GetForeColor());
            // An empty code gives a Cross hatch in the foreground color, using the two-argument
            // HatchBrush constructor.
            if (hatchCode == "")
            {
                return brush;
            }
            HatchStyle hatchStyle = HatchStyle.Horizontal;
            // The first character is skipped, so "#HOR" and "xHOR" both give Horizontal.
            switch (hatchCode.Substring(1))
            {
                case "HOR":
                    hatchStyle = HatchStyle.Horizontal;
                    break;
                case "VER":
                    hatchStyle = HatchStyle.Vertical;
                    break;
                case "FDI":
                    hatchStyle = HatchStyle.ForwardDiagonal;
                    break;
                case "BDI":
                    hatchStyle = HatchStyle.BackwardDiagonal;
                    break;
                case "LGR":
                    hatchStyle = HatchStyle.Cross;
                    break;
                case "DCR":
                    hatchStyle = HatchStyle.DiagonalCross;
                    break;
                case "P05":
                    hatchStyle = HatchStyle.Percent05;
                    break;
                case "P10":
                    hatchStyle = HatchStyle.Percent10;
                    break;
                case "P20":
                    hatchStyle = HatchStyle.Percent20;
                    break;
                case "P30":
                    hatchStyle = HatchStyle.Percent30;
                    break;
                case "DAH":
                    hatchStyle = HatchStyle.DashedHorizontal;
                    break;
                case "ZIZ":
                    hatchStyle = HatchStyle.ZigZag;
                    break;
                case "LCO":
                    hatchStyle = HatchStyle.LargeConfetti;
                    break;
                case "DBR":
                    hatchStyle = HatchStyle.DiagonalBrick;
                    break;
                case "DOG":
                    hatchStyle = HatchStyle.DottedGrid;
                    break;
                case "DUD":
                    hatchStyle = HatchStyle.DashedUpwardDiagonal;
                    break;
                case "DIV":
                    hatchStyle = HatchStyle.Divot;
                    break;
                case "LCB":
                    hatchStyle = HatchStyle.LargeCheckerBoard;
                    break;
                case "P70":
                    hatchStyle = HatchStyle.Percent70;
                    break;
                case "PLA":
                    hatchStyle = HatchStyle.Plaid;
                    break;
                // Any unknown code falls back to DiagonalCross instead of failing.
                default:
                    hatchStyle = HatchStyle.DiagonalCross;
                    break;
            }
            // Known codes are drawn in the foreground color on a white background.
            return new HatchBrush(hatchStyle, GetForeColor(), GetWhite());
        }

        /// <summary>
        /// Starts with empty horizon, station and row lists, an empty secondary geometry list and
        /// an empty reference label.
        /// </summary>
        public DataHelpers()
        {
            Stations = new List<DataHelpers.HorizonDrawSet>();
            Horizons = new List<DataHelpers.HorizonInfo>();
            datasetHelper = new EQPPLT.DatasetHelper();
            SecondaryGeometries = new GMGeomList();
            // Both fixed scales start at 250.0 and Mode at 1.
            FixedScaleX = 250.0;
            FixedScaleY = 250.0;
            Mode = 1;
            ReferenceLabel = "";
            PagedRows = new List<System.Data.DataRowView>();
        }

        /// <summary>
        /// DefaultScale is static, so its starting value of 40.0 is set once and shared by all
        /// instances.
        /// </summary>
        static DataHelpers()
        {
            DefaultScale = 40.0;
        }
    }
}
