/*
 * Surface style: adds layer, fill kind, fill and outline colors, outline width and dash style,
 * hatch style and two hatch colors to the base style, and shows them in a property grid. It builds
 * GDI+ pen and brush objects from these values and can derive a copy that is registered through
 * StyleManagement. Its serializer writes the surface fields and then chains to the base class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using caldero;

namespace ObreDex
{
    [DefaultProperty("Bezeichnung")]
    public class GARVOTORStyleSurface : GARVOTORStyle, SerializationInterface, IISLStyleSurface
    {
        private string surfaceStyleLayer = "";
        /// <summary>
        /// Decides in getSurfaceBrush whether a solid or a hatched brush is made; the grid shows it
        /// read-only through Art.
        /// </summary>
        private FlaecheFuellung flaechenFuellung;
        private Color surfaceStyleColor = Color.White;
        private Color surfaceStyleLineColor = Color.Black;
        private double surfaceStyleLineWidth = 1;
        private HatchStyle surfaceStyleHatchStyle;
        private Color surfaceStyleHatchColor1 = Color.Black;
        private Color surfaceStyleHatchColor2 = Color.Black;
        private DashStyle surfaceStyleLineDashStyle;


        public GARVOTORStyleSurface() : base() {
            
        }

        [Category("Globale Eigenschaften"), Browsable(false), Description("Die Ebene des Flächenstils")]
        public string Ebene { 
            get { return surfaceStyleLayer; }
            set { surfaceStyleLayer = value; } 
        }

        [Description("Die Bezeichnung des Linienstils"), Category("Globale Eigenschaften")]
        public string Bezeichnung
        {
            // An empty meaning is replaced by "-" and written back, so the hyphen is saved from
            // then on; null is returned unchanged.
            get {
                if (styleMeaning == "")
                {
                    styleMeaning = "-";
                }
            return styleMeaning;}
            set { styleMeaning = value; }
        }

        /// <summary>
        /// This class's serializer does not write the comment; only the base block stores it, in
        /// its version 2 and 3 layouts.
        /// </summary>
        [Description("zusätzlicher Text des Stils"), Category("Globale Eigenschaften")]
        public string Kommentar
        {
            get {
                return styleComment;
            }
            set { styleComment = value; }
        }

        [Category("Globale Eigenschaften"), Description("Der Flächencode des Stils"), Browsable(false)]
        public string FlaechenCode
        {
            get { return styleCode; }
            set { styleCode = value; }
        }

        [ReadOnly(true), Description("Darstellungsart der Flächenfüllung"), Category("Globale Eigenschaften")]
        public FlaecheFuellung Art
        {
            get { return flaechenFuellung; }
            set { flaechenFuellung = value; }
        }

        [Category("Flächenstift"), DisplayName("Flächenfarbe"), Description("Die Farbe des Stils")]
        public Color Flaechenfarbe { get { return surfaceStyleColor; } set { surfaceStyleColor = value; } }

        [DisplayName("Schraffur"), Category("Flächenstift"), Browsable(false), Description("die gewählte Schraffur")]
        public HatchStyle Hatch { get { return surfaceStyleHatchStyle; } set { surfaceStyleHatchStyle = value; } }

        [Browsable(false), Description("Die Farbe des Stils"), Category("Flächenstift"), DisplayName("Schraffur Farbe 1")]
        public Color FlaecheSchraffurFarbe1 { get { return surfaceStyleHatchColor1; } set { surfaceStyleHatchColor1 = value; } }

        [Browsable(false), Description("Die Farbe des Stils"), Category("Flächenstift"), DisplayName("Schraffur Farbe 2")]
        public Color FlaecheSchraffurFarbe2 { get { return surfaceStyleHatchColor2; } set { surfaceStyleHatchColor2 = value; } }

        [Category("Linienstift"), DisplayName("Linienfarbe"), Description("Die Farbe des Stils")]
        public Color FlaecheLinienfarbe { get { return surfaceStyleLineColor; } set { surfaceStyleLineColor = value; } }

        [Category("Linienstift"), DisplayName("Linienbreite"), Description("Die Breite des Linienstils")]
        public double FlaecheLinienbreite { get { return surfaceStyleLineWidth; } set { surfaceStyleLineWidth = value; } }

        [Category("Linienstift"), Description("Das Strichmuster des Linienstils"), Browsable(false), DisplayName("Strichmuster")]
        public DashStyle FlaecheLinienstrich { get { return surfaceStyleLineDashStyle; } set { surfaceStyleLineDashStyle = value; } }

        /// <summary>
        /// Same override as in the point style: behaviour is the base's, and only the attributes
        /// change so that the grid shows buzzwords.
        /// </summary>
        [Description(BUZZWORD_STRING_DESCRIPTION), DisplayName("LV-Schlagwörter"), Browsable(true), Category("Globale Eigenschaften")]
        public override string BuzzWordString
        {
            get {
                return base.BuzzWordString;
            }
            set {
                base.BuzzWordString = value;
            }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Version 2 extends the version 1 layout with both hatch colors, the hatch style and
            // the outline dash style. Reading a version 1 stream leaves those at their field
            // defaults, and any other version writes nothing here before the base block.
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref surfaceStyleLayer);
                cb.AddDouble(ref surfaceStyleLineWidth);
                // The enum round-trips as an int; assigning the result back lets the same line
                // serve both reading and writing.
                flaechenFuellung = (FlaecheFuellung)cb.AddEnum((int)flaechenFuellung);
                cb.AddColor(ref surfaceStyleColor);
                cb.AddColor(ref surfaceStyleLineColor);
                cb.AddColor(ref surfaceStyleHatchColor1);
                cb.AddColor(ref surfaceStyleHatchColor2);
                surfaceStyleHatchStyle = (HatchStyle)cb.AddEnum((int)surfaceStyleHatchStyle);
                surfaceStyleLineDashStyle = (DashStyle)cb.AddEnum((int)surfaceStyleLineDashStyle);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref styleMeaning);
                cb.AddString(ref styleCode);
                cb.AddString(ref surfaceStyleLayer);
                cb.AddDouble(ref surfaceStyleLineWidth);
                flaechenFuellung = (FlaecheFuellung)cb.AddEnum((int)flaechenFuellung);
                cb.AddColor(ref surfaceStyleColor);
                cb.AddColor(ref surfaceStyleLineColor);
            }
            // Base data follows the surface fields, so this call must stay last for the stream
            // layout to match.
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Returns a new outline Pen on each call, to be disposed by the caller; the width is
        /// narrowed to float.
        /// </summary>
        public Pen getSurfacePen()
        {
            return new Pen(surfaceStyleLineColor)
            {
                Width = (float)surfaceStyleLineWidth,
                DashStyle = surfaceStyleLineDashStyle
            };
        }

        /// <summary>
        /// A new brush each call that the caller must dispose; only Farbe gives a solid fill,
        /// and every other fill kind gives a hatch.
        /// </summary>
        public Brush getSurfaceBrush()
        {
            Brush brush = null;

            if (flaechenFuellung == FlaecheFuellung.Farbe)
            {
                brush = new SolidBrush(surfaceStyleColor);
            }
            else
            {
                brush = new HatchBrush(surfaceStyleHatchStyle, Color.Black);
            }
            return brush;
        }

        /// <summary>
        /// Copies only fill kind, fill color and hatch style; outline, hatch colors, name, code and
        /// layer stay at their defaults. The caller gets whatever GetOrCreateSurfaceStyle returns
        /// for that copy.
        /// </summary>
        public GARVOTORStyleSurface CreateCopy()
        {
            GARVOTORStyleSurface copy = new GARVOTORStyleSurface();

            copy.flaechenFuellung = flaechenFuellung;
            copy.surfaceStyleColor = surfaceStyleColor;
            copy.surfaceStyleHatchStyle = surfaceStyleHatchStyle;

            return StyleManagement._Instance.GetOrCreateSurfaceStyle(copy);
        }
    }
}
