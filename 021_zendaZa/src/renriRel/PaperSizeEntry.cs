/*
 * Wraps a printer paper size with its printer name and a readable size comment, can be serialized
 * and sorts by name. Sizes come from the live PaperSize when one is present, or are otherwise
 * parsed back from the comment.
 */
using caldero;
using System;
using System.Drawing.Printing;

namespace renriRel
{
    public class PaperSizeEntry : IComparable<PaperSizeEntry>, SerializationInterface
    {
        public string name = "";
        public string comment = "";
        public string printerName = "";

        /// <summary>
        /// Not serialized; restored during reading when the printer offers a size of the same name.
        /// </summary>
        public PaperSize PaperSizeOriginal;
        public bool IsUserDefined = false;

        public PaperSizeEntry() { }

        public PaperSizeEntry(string printer, PaperSize ps)
        {
            // PaperSize uses hundredths of an inch: a width of 827 gives 827 / 100 * 2.54 =
            // 21.0058, rounded to 21.01 cm.
            double w = Math.Round(ps.Width / 100.0 * 2.54, 2);
            double h = Math.Round(ps.Height / 100.0 * 2.54, 2);

            this.printerName = printer;
            this.name = ps.PaperName;
            // This exact token layout ("Width:" value, "Height:" value, separated by single
            // spaces) is what getCentimetersFromComment parses.
            this.comment = "Width: " + w.ToString() + " [cm] Height: " + h.ToString() + " [cm]";
            this.PaperSizeOriginal = ps;
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            int version = cb.HandleVersion(1);
            cb.AddString(ref name);
            cb.AddString(ref comment);
            cb.AddString(ref printerName);
            cb.AddBool(ref IsUserDefined);

            // PaperSize itself is not stored. It is looked up again by name on the named printer.
            // If no size matches, PaperSizeOriginal stays unset and the centimetre getters below
            // fall back to the sizes written in the comment.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                PrintDocument pD = new PrintDocument();
                pD.PrinterSettings.PrinterName = printerName;

                var printPaperSizes = pD.PrinterSettings.PaperSizes;

                // The first size whose name matches is taken.
                foreach (PaperSize pS in printPaperSizes)
                {
                    if (pS.PaperName == name)
                    {
                        PaperSizeOriginal = pS;
                        break;
                    }
                }
            }
        }

        public double getWidthInCentimeters()
        {
            if (PaperSizeOriginal == null)
                return getCentimetersFromComment("Width:");
            return Math.Round(PaperSizeOriginal.Width / 100.0 * 2.54, 2);
        }

        public double getHeightInCentimeters()
        {
            if (PaperSizeOriginal == null)
                return getCentimetersFromComment("Height:");
            return Math.Round(PaperSizeOriginal.Height / 100.0 * 2.54, 2);
        }

        private double getCentimetersFromComment(string label)
        {
            // Finds the label token and parses the next one; formatting and parsing both use the
            // current culture. A missing label or an unparsable value gives 0.
            string[] parts = (comment ?? "").Split(' ');
            int i = Array.IndexOf(parts, label);
            double value;
            if (i >= 0 && i + 1 < parts.Length && double.TryParse(parts[i + 1], out value))
                return value;
            return 0;
        }

        /// <summary>
        /// Orders entries by name only.
        /// </summary>
        public int CompareTo(PaperSizeEntry other)
        {
            return name.CompareTo(other.name);
        }

        public override string ToString()
        {
            return name + "; " + comment;
        }
    }
}
