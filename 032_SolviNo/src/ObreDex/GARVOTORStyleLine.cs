/*
 * Line style: adds layer, pen width, color, dash style, line cap and a custom dash pattern to the
 * base style, and shows them in a property grid under German names. It turns these values into a
 * GDI+ pen and can derive a copy that it hands to the shared StyleManagement instance.
 * Serialization writes the line fields first and then chains to the base class, whose own
 * versioned block follows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using caldero;

namespace ObreDex
{
    [DefaultProperty("Bezeichnung")]
    public class GARVOTORStyleLine : GARVOTORStyle, SerializationInterface, IISLStyleLine
    {
        private string lineStyleLayer = "";
        private DashStyle lineStyleDashStyle;
        /// <summary>
        /// Math.Round(0.01, 3) is just 0.01, the pen width a new style has before any value is set
        /// or read.
        /// </summary>
        private double lineStylePenWidth = Math.Round(0.01, 3);
        private System.Drawing.Color lineStyleColor = Color.Black;
        /// <summary>
        /// Starts empty; only version 3 and 4 streams carry values for it.
        /// </summary>
        private System.Collections.Generic.List<double> lineStyleDashPattern = new System.Collections.Generic.List<double>();
        private LineCap lineStyleLineCap;

        public GARVOTORStyleLine() : base() {

        }

        [Description("Die Ebene des Linienstils"), Browsable(false), Category("Globale Eigenschaften")]
        public string Ebene {
            get { return lineStyleLayer; }
            set { lineStyleLayer = value; }
        }

        [Description("Die Bezeichnung des Linienstils"), Category("Globale Eigenschaften")]
        public string Bezeichnung
        {
            // An empty meaning is replaced by "-" and stored back into the field, so after one
            // read the hyphen is also what gets serialized; a null meaning is returned unchanged.
            get {
                if (styleMeaning == "")
                {
                    styleMeaning = "-";
                }
                return styleMeaning;
                }
            set { styleMeaning = value; }
        }

        [Description("zusätzlicher Text des Stils"), Category("Globale Eigenschaften")]
        public string Kommentar
        {
            get {
                return styleComment;
            }
            set { styleComment = value; }
        }

        [Browsable(false), Description("Der Liniencode des Stils"), Category("Globale Eigenschaften")]
        public string LinienCode
        {
            get { return styleCode; }
            set { styleCode = value; }
        }

        [Category("Stift"), Description("Die Farbe des Stils")]
        public Color Linienfarbe { get { return lineStyleColor; } set { lineStyleColor = value; } }

        [Description("Die Breite des Linienstils"), Category("Stift")]
        public double Linienbreite { get { return lineStylePenWidth; } set { lineStylePenWidth = value; } }

        [Description("Das Strichmuster des Linienstils"), Category("Stift")]
        public DashStyle Linienstrich { get { return lineStyleDashStyle; } set { lineStyleDashStyle = value; } }

        [Description("Die Kappe des Linienstils"), Browsable(false), Category("Stift")]
        public LineCap Linienende { get { return lineStyleLineCap; } set { lineStyleLineCap = value; } }

        [Browsable(false), Category("Stift"), Description("Benutzerdefiniertes Strichmuster")]
        public System.Collections.Generic.List<double> Strichlierungsmuster { get { return lineStyleDashPattern; } set { lineStyleDashPattern = value; } }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(4);

            // Each newer version is the older one plus fields. Version 2 adds dash style and line
            // cap, and versions 3 and 4 add the dash pattern, with 4 passing a typed list by ref.
            // Any other version, such as 1, stores only the first five fields.
            if (cb.SerializationVersion == 4)
            {
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref lineStyleLayer);
                cb.AddDouble(ref lineStylePenWidth);
                cb.AddColor(ref lineStyleColor);
                // AddEnum works on an int and its result is assigned back, so in read mode the
                // field takes the value from the stream.
                lineStyleDashStyle = (DashStyle)cb.AddEnum((int)lineStyleDashStyle);
                lineStyleLineCap = (LineCap)cb.AddEnum((int)lineStyleLineCap);
                cb.AddGenericValueListDouble(ref lineStyleDashPattern);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref lineStyleLayer);
                cb.AddDouble(ref lineStylePenWidth);
                cb.AddColor(ref lineStyleColor);
                lineStyleDashStyle = (DashStyle)cb.AddEnum((int)lineStyleDashStyle);
                lineStyleLineCap = (LineCap)cb.AddEnum((int)lineStyleLineCap);
                cb.AddGenericObjectList(lineStyleDashPattern);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref lineStyleLayer);
                cb.AddDouble(ref lineStylePenWidth);
                cb.AddColor(ref lineStyleColor);
                lineStyleDashStyle = (DashStyle)cb.AddEnum((int)lineStyleDashStyle);
                lineStyleLineCap = (LineCap)cb.AddEnum((int)lineStyleLineCap);

            }
            else
            {
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref lineStyleLayer);
                cb.AddDouble(ref lineStylePenWidth);
                cb.AddColor(ref lineStyleColor);
            }
            // The base block runs after the line fields, so the stream holds subclass data first;
            // moving this call would stop existing data from reading back correctly.
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Returns a new Pen on each call, which the caller must dispose; the double width is
        /// narrowed to float.
        /// </summary>
        public Pen getLinePen()
        {
            return new Pen(lineStyleColor)
            {
                Width = (float)lineStylePenWidth,
                DashStyle = lineStyleDashStyle,
                EndCap = lineStyleLineCap
            };
        }

        /// <summary>
        /// Copies only color, dash style, width and dash pattern; name, code, layer and cap stay at
        /// their defaults. The pattern list is shared by reference, so editing it through one style
        /// changes it for the other.
        /// </summary>
        public GARVOTORStyleLine CreateCopy()
        {
            GARVOTORStyleLine copy = new GARVOTORStyleLine();
         
            copy.lineStyleColor = lineStyleColor;
            copy.lineStyleDashStyle = lineStyleDashStyle;
            copy.lineStylePenWidth = lineStylePenWidth;
            copy.lineStyleDashPattern = lineStyleDashPattern;

            // The caller gets whatever GetOrCreateLineStyle returns for the copy, which need not
            // be the copy object itself.
            return StyleManagement._Instance.GetOrCreateLineStyle(copy);
        }
    }
}
