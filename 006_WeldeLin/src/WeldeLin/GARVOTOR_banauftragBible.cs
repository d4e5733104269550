/*
 * Describes manhole parts (bases, cones, rings, plates and others) with their geometry, order
 * state and price, and the 3D sewer parts used for display and export. Catalogue values arrive in
 * an immutable ManholePartParameters, usually built by GetParametersFromRow from a data row, and
 * are handed to the GARVOTOR_SchachtUnterteil or GARVOTOR_Schachtbauteil constructor. A part sorts
 * by build height, reports a short info text, computes the volume of its outer envelope and draws
 * a 2D outline with a dimension line, placed vertically by OffsetY. SewerParts3D holds a
 * triangulation and a color, draws them in 3D, forwards selection to its parent object and writes
 * pipe attributes to a CPI volume.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using solvino;
using lorlaZa;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// A manhole base part that adds the channel type; its parameter constructor is the only one
    /// here that also takes the floor thickness from ManholePartParameters.
    /// </summary>
    public class GARVOTOR_SchachtUnterteil : GARVOTOR_Schachtbauteil, IComparable<GARVOTOR_Schachtbauteil>, garvotor_interface_drawable
    {
        private string gerinneTyp = "";

        public GARVOTOR_SchachtUnterteil(ManholePartParameters partParameters)
            : base(partParameters)
        {

            // The base constructor has already copied the shared values; channel type and floor
            // thickness are set here because the base constructor skips both.
            GerinneTyp = partParameters.ChannelType;
            Wandstaerke_Boden = partParameters.BottomThickness;
        }

        /// <summary>
        /// Leaves every field at its default: empty channel type, zero dimensions and type
        /// sonstiges.
        /// </summary>
        public GARVOTOR_SchachtUnterteil()
        {
        }

        /// <summary>
        /// The ReadOnly and Category attributes only shape how a property grid shows the value;
        /// code can still assign it through the setter.
        /// </summary>
        [DefaultValue("GerinneTyp"), ReadOnly(true), Category("Sonstiges"), Description("GerinneTyp")]
        public string GerinneTyp
        {
            get
            {
                return this.gerinneTyp;
            }
            set
            {
                this.gerinneTyp = value;
            }
        }

        /// <summary>
        /// Keeps the base ordering, so a base part sorts among other parts by Bauhoehe alone and
        /// the channel type plays no part.
        /// </summary>
        public override int CompareTo(GARVOTOR_Schachtbauteil otherPart)
        {
            return base.CompareTo(otherPart);
        }
    }

    /// <summary>
    /// Immutable carrier of one part's catalogue values between a data row and the part
    /// constructors; every property is set once in the constructor.
    /// </summary>
    public class ManholePartParameters
    {
        public ManholePartParameters(IslSchachtbauteilTyp type,
                                     string oz,
                                     bool hasBonus,
                                     string description,
                                     double lowerDiameter, double wallThickness, double bottomThickness, double height, string channelType)
        {
            Type = type;
            Oz = oz;
            HasBonus = hasBonus;
            Description = description;
            LowerDiameter = lowerDiameter;
            WallThickness = wallThickness;
            BottomThickness = bottomThickness;
            Height = height;
            ChannelType = channelType;
        }

        public IslSchachtbauteilTyp Type { get; }
        public string Oz { get; }
        public bool HasBonus { get; }
        public string Description { get; }
        public double LowerDiameter { get; }
        public double WallThickness { get; }
        /// <summary>
        /// Read only by the GARVOTOR_SchachtUnterteil constructor; the base constructor skips it,
        /// as it does ChannelType.
        /// </summary>
        public double BottomThickness { get; }
        public double Height { get; }
        public string ChannelType { get; }
    }


    /// <summary>
    /// One manhole part with its geometry, order and price state; sorting, envelope volume, info
    /// text and 2D drawing all read these fields directly.
    /// </summary>
    public class GARVOTOR_Schachtbauteil : IComparable<GARVOTOR_Schachtbauteil>, garvotor_interface_drawable, fennoNor.selbeLor.garvotor_interface_objectInformation
    {
        private int id = 0;

        private string bezeichnung = "";
        private IslSchachtbauteilTyp typ = IslSchachtbauteilTyp.sonstiges;
        /// <summary>
        /// Grouping value that no calculation or drawing here reads, and that copyValues does not
        /// carry over.
        /// </summary>
        private GARVOTOR_SchachtbauteilGruppe group = GARVOTOR_SchachtbauteilGruppe.Schachtunterteil;

        private double durchmesserUnten = 0;
        /// <summary>
        /// Top diameter, used for cones; when it is zero drawMe falls back to the bottom diameter,
        /// and GetHullVolume reads it only for Schachtkonus.
        /// </summary>
        private double durchmesserOben = 0;
        private double bauhoehe = 0;
        private string oz = "";

        private double maxRohrdurchmesser = 0;

        private double wandstaerkeBoden = 0;
        private double wandstaerkeWand = 0;

        /// <summary>
        /// Vertical position of the part's bottom in the 2D drawing; every line drawMe emits is
        /// shifted up by it.
        /// </summary>
        private double offsetY = 0;

        /// <summary>
        /// isOrdered, hightHasChanged and price are plain state for display; no computation here
        /// reads them and copyValues does not copy them.
        /// </summary>
        private bool isOrdered = false;
        private bool hightHasChanged = false;

        private double price = 0;
        private bool isBonus = false;

        public GARVOTOR_Schachtbauteil()
        { }

        /// <summary>
        /// Takes description, type, bottom diameter, wall thickness, OZ, bonus flag and height; top
        /// diameter, floor thickness, max pipe diameter and offset stay zero, so a cone built here
        /// needs Durchmesser_oben set afterwards for its volume and drawing.
        /// </summary>
        public GARVOTOR_Schachtbauteil(ManholePartParameters partParameters)
        {
            this.bezeichnung = partParameters.Description;
            this.typ = partParameters.Type;
            this.durchmesserUnten = partParameters.LowerDiameter;
            this.wandstaerkeWand = partParameters.WallThickness;
            this.oz = partParameters.Oz;
            this.isBonus = partParameters.HasBonus;
            this.bauhoehe = partParameters.Height;
        }

        /// <summary>
        /// Reads one catalogue row by column name; a missing column makes the DataRow indexer throw
        /// ArgumentException.
        /// </summary>
        public static ManholePartParameters GetParametersFromRow(IslSchachtbauteilTyp type, DataRow dR)
        {
            double lowerDiameter;
            // double.TryParse uses the current culture; a value that fails to parse, including
            // DBNull, which gives an empty string, leaves 0.
            var ldSucess = double.TryParse(dR["Durchm."].ToString(), out lowerDiameter);

            double wallThickness;
            var wtSucess = double.TryParse(dR["Wandstaerke"].ToString(), out wallThickness);

            double bottomThickness;
            double.TryParse(dR["Bodenstaerke"].ToString(), out bottomThickness);

            double height;
            var heightSucess = double.TryParse(dR["Hoehe_P"].ToString(), out height);

            // bool.Parse accepts only "True" or "False" in any case, with surrounding whitespace
            // allowed, and throws FormatException otherwise, so an empty isBonus cell aborts the
            // whole row.
            return new ManholePartParameters(type,
                                             dR["OZ"].ToString(),
                                             bool.Parse(dR["isBonus"].ToString()), //isBonus
                                             dR["Bezeichnung"].ToString(),
                                             lowerDiameter, wallThickness, bottomThickness, height, dR["Gerinne"].ToString());
        }

        public override string ToString()
        {
            return bezeichnung;
        }

        /// <summary>
        /// Orders parts by build height only, ascending, e.g. 0.5 before 1.0; equal heights, and
        /// any comparison with NaN where both tests fail, give 0. A null otherPart throws
        /// NullReferenceException.
        /// </summary>
        public virtual int CompareTo(GARVOTOR_Schachtbauteil otherPart)
        {
            int returnvalue = 0;

            if (this.bauhoehe < otherPart.bauhoehe)
            { returnvalue = -1; }
            else if (this.bauhoehe > otherPart.bauhoehe)
            { returnvalue = 1; }
            else
            { returnvalue = 0; }

            return returnvalue;
        }
        #region Eigenschaften

        /// <summary>
        /// Identifier hidden from the property grid (Browsable false) and not copied by copyValues.
        /// </summary>
        [ReadOnly(true), Browsable(false), DefaultValue("Test"), Category("Sonstiges"), Description("ID")]
        public int _Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [Browsable(false), ReadOnly(true), Category("Geometrie")]
        public double OffsetY
        {
            get { return offsetY; }
            set { offsetY = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Geometrie"), Description("Wandstärke [m]")]
        public double Wandstaerke_Wand
        {
            get { return wandstaerkeWand; }
            set { wandstaerkeWand = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Geometrie"), Description("Stärke Boden [m]")]
        public double Wandstaerke_Boden
        {
            get { return wandstaerkeBoden; }
            set { wandstaerkeBoden = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Geometrie"), Description("Durchmesser größtes Rohr am Schachtunterteil")]
        public double Max_Rohrdurchmesser
        {
            get { return maxRohrdurchmesser; }
            set { maxRohrdurchmesser = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Sonstiges"), Description("Bauteil-Typ")]
        public IslSchachtbauteilTyp Bauteil_Typ
        {
            get { return this.typ; }
            set { this.typ = value; }
        }

        [ReadOnly(true), Browsable(false), DefaultValue("Test"), Category("Sonstiges"), Description("Bauteil-Gruppe")]
        public GARVOTOR_SchachtbauteilGruppe _Group
        {
            get { return this.group; }
            set { this.group = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Sonstiges"), Description("Ordnungszahl der Position im LV")]
        public string Ordnungszahl
        {
            get { return this.oz; }
            set { this.oz = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Geometrie"), DisplayName("Durchmesser oben [m]"), Description("Durchmesser oben bei Typ Konus")]
        public double Durchmesser_oben
        {
            get { return this.durchmesserOben; }
            set { this.durchmesserOben = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Geometrie"), DisplayName("Durchmesser unten [m]"), Description("Durchmesser unten")]
        public double Durchmesser_unten
        {
            get { return this.durchmesserUnten; }
            set { this.durchmesserUnten = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Sonstiges"), Description("Bezeichnung des Bauteils")]
        public string Bezeichnung
        {
            get { return this.bezeichnung; }
            set { this.bezeichnung = value; }
        }

        [DefaultValue("Test"), ReadOnly(true), Category("Geometrie"), DisplayName("Bauhöhe [m]"), Description("Bauhöhe")]
        public double Bauhoehe
        {
            get { return this.bauhoehe; }
            set { this.bauhoehe = value; }
        }

        [Description("Bestellt ja / nein"), ReadOnly(true), DisplayName("Bestellt"), Category("Sonstiges")]
        public bool IsOrdered
        {
            get { return this.isOrdered; }
            set { this.isOrdered = value; }
        }

        [Description("Die Höhe wurde geändert wegen Absturz"), ReadOnly(true), DisplayName("Höhe geändert"), Category("Sonstiges")]
        public bool HightHasChanged
        {
            get { return this.hightHasChanged; }
            set { this.hightHasChanged = value; }
        }

        [Description("Preis nach Anfrage"), ReadOnly(true), DisplayName("Preis [€]"), Category("Kalkulation")]
        public double Price
        {
            get { return this.price; }
            set { this.price = value; }
        }

        [Browsable(false), Description("Preis als Zulage"), ReadOnly(true), DisplayName("Zulage"), Category("Kalkulation")]
        public bool IsBonus
        {
            get { return this.isBonus; }
            set { this.isBonus = value; }
        }
        #endregion

        /// <summary>
        /// Sends a one-line label to the callback: the description, then height and bottom
        /// diameter, each passed to garvotorFormat.format with 3; for Bezeichnung "Ring" the text
        /// begins "Ring; Höhe=".
        /// </summary>
        public void IF_GetObjectInformation(fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.bezeichnung);
            sb.Append(@"; Höhe=" + garvotorFormat.format(this.bauhoehe, 3) + "m ");
            sb.Append(@"; Durchmesser unten=" + garvotorFormat.format(this.durchmesserUnten, 3) + "m ");
            cb.IF_SetObjectName(sb.ToString());
        }

        /// <summary>
        /// Returns the volume of the solid outer envelope with the inner void not subtracted: a
        /// frustum for Schachtkonus, a cylinder for every other type, each radius widened by the
        /// wall thickness.
        /// </summary>
        public double GetHullVolume()
        {
            double returnValue = 0;

            if (this.typ == IslSchachtbauteilTyp.Schachtkonus)
            {
                // Example: top 0.6, bottom 1.0, wall 0.1, height 0.6 give radii 0.4 and 0.6, a sum
                // of products 0.16 + 0.24 + 0.36 = 0.76 and a volume of π·0.6·0.76/3 ≈ 0.478.
                double outerRadiusTop = (this.durchmesserOben / 2) + wandstaerkeWand;
                double outerRadiusBottom = (this.durchmesserUnten / 2) + wandstaerkeWand;

                //von https://de.wikipedia.org/wiki/Kegelstumpf, etwa Mitte des Quellcodes im Artikel
                returnValue = 1d / 3d * Math.PI * this.bauhoehe * (outerRadiusTop * outerRadiusTop + outerRadiusTop * outerRadiusBottom + outerRadiusBottom * outerRadiusBottom);
            }
            else
            {
                // The floor thickness is not added to the height. Example: bottom 1.0, wall 0.1,
                // height 2.0 give radius 0.6 and volume 0.36·π·2 ≈ 2.262.
                double outerRadius = this.durchmesserUnten / 2 + this.wandstaerkeWand;
                returnValue = outerRadius * outerRadius * Math.PI * this.bauhoehe;
            }

            return returnValue;
        }

        /// <summary>
        /// Copies geometry, naming, type, offset and bonus flag from other; id, group, order state,
        /// height-changed flag, price and, for base parts, the channel type keep this object's
        /// values.
        /// </summary>
        public void copyValues(GARVOTOR_Schachtbauteil other)
        {
            this.bezeichnung = other.bezeichnung;
            this.bauhoehe = other.bauhoehe;
            this.durchmesserUnten = other.durchmesserUnten;
            this.durchmesserOben = other.durchmesserOben;
            this.oz = other.oz;
            this.typ = other.typ;

            this.maxRohrdurchmesser = other.maxRohrdurchmesser;
            this.wandstaerkeBoden = other.wandstaerkeBoden;
            this.wandstaerkeWand = other.wandstaerkeWand;
            this.offsetY = other.offsetY;
            this.isBonus = other.isBonus;
        }
        
        #region IF_drawable Members

        /// <summary>
        /// Draws an outline with the left edge at x = 0, the top edge from x = 0 to the top
        /// diameter and a right edge from there down to the bottom diameter, all raised by OffsetY;
        /// base parts add a floor below, and every part gets a dimension line at x = -0.25.
        /// </summary>
        public void drawMe(localDisplayList GL, bool isTemp = false)
        {
            double topDia = this.durchmesserOben;
            double teilungsLinieOffsetUnten = 0;
            double teilungsLinieOffsetOben = 0;

            double zoomSize = 0.01;

            // StartGroup and StopGroup must pair so that all lines of this part form one group
            // tied to this object.
            GL.StartGroup(this);
            GL.AddAdaptiveModesOff();

            // A zero top diameter means the same as the bottom, so cylinders draw as rectangles; a
            // cone with top 0.6 and bottom 1.0 draws a slanted right edge.
            if (topDia == 0)
            {
                topDia = this.durchmesserUnten;
            }

            // Transition plates always draw with the bottom diameter, whatever top diameter they
            // carry.
            if (this.typ == IslSchachtbauteilTyp.Uebergangsplatte)
            {
                topDia = this.durchmesserUnten;
            }

            // Temporary previews are drawn magenta and stored parts black; gray is passed as the
            // second color in both cases.
            if (isTemp)
            {
                GL.AddColorDef(Color.Magenta, Color.Gray);
                zoomSize = 0.01;
            }
            else
            {
                GL.AddColorDef(Color.Black, Color.Gray);
            }

            // No bottom edge is drawn here; only base parts get lines below OffsetY, through the
            // floor outline.
            GL.AddLine2D(0, this.offsetY, 0, this.offsetY + this.bauhoehe, zoomSize);
            GL.AddLine2D(0, this.offsetY + this.bauhoehe, topDia, this.offsetY + this.bauhoehe, zoomSize);
            GL.AddLine2D(topDia, this.offsetY + this.bauhoehe, this.durchmesserUnten, this.offsetY, zoomSize);


            if (this.typ == IslSchachtbauteilTyp.Schachtunterteil)
            {
                teilungsLinieOffsetUnten = 0.05;

                // Floor outline: two verticals down by the floor thickness and a closing
                // horizontal, e.g. floor 0.2 at OffsetY 0 spans y = 0 to -0.2.
                GL.AddLine2D(0, this.offsetY, 0, this.offsetY - this.wandstaerkeBoden, zoomSize);
                GL.AddLine2D(this.durchmesserUnten, this.offsetY, this.durchmesserUnten, this.offsetY - this.wandstaerkeBoden, zoomSize);
                GL.AddLine2D(0, this.offsetY - this.wandstaerkeBoden, this.durchmesserUnten, this.offsetY - this.wandstaerkeBoden, zoomSize);

                // Here ye lies below ya, so the label shows the floor thickness with a minus sign,
                // e.g. -0.20 for 0.2.
                drawMessureLine(GL, -0.25, this.offsetY, this.offsetY - this.wandstaerkeBoden, teilungsLinieOffsetUnten, teilungsLinieOffsetOben);
            }
            else if (typ == IslSchachtbauteilTyp.Ausgleichsring)
            {
                teilungsLinieOffsetOben = 0.05;
            }

            // Dimension line for the build height, labelled e.g. 1.00 for a Bauhoehe of 1.0.
            drawMessureLine(GL, -0.25, this.offsetY, this.offsetY + this.bauhoehe, teilungsLinieOffsetUnten, teilungsLinieOffsetOben);
            GL.StopGroup();
        }

        /// <summary>
        /// Draws a vertical line at x = xa from ya - offsetUnten to ye + offsetOben; each end gets
        /// a 0.1-wide horizontal tick and a 45° slash, and the label is ye - ya with two decimals
        /// in the current culture.
        /// </summary>
        public void drawMessureLine(localDisplayList GL, double xa, double ya, double ye, double offsetUnten, double offsetOben)
        {
            double h = ye - ya;
            GL.AddLine2D(xa, ya - offsetUnten, xa, ye + offsetOben, 0.01);
            GL.AddLine2D(xa - 0.05, ya, xa + 0.05, ya, 0.01);
            GL.AddLine2D(xa - 0.05, ya - 0.05, xa + 0.05, ya + 0.05, 0.01);

            GL.AddLine2D(xa - 0.05, ye, xa + 0.05, ye, 0.01);
            GL.AddLine2D(xa - 0.05, ye - 0.05, xa + 0.05, ye + 0.05, 0.01);

            GL.AddTextOnLine2D(string.Format("{0:0.00}", h), xa, ya, xa, ye, 0.04, -90, 2, false);
        }

        /// <summary>
        /// Interface entry for drawing; it always draws the part as non-temporary and always
        /// reports success.
        /// </summary>
        public bool drawObject(localDisplayList graphiclist)
        {
            this.drawMe(graphiclist);
            return true;
        }
        #endregion
    }

    /// <summary>
    /// für das Kalkulationsobjekt ausgelagert
    /// um verschiedene Gruppen zu triangulieren,
    /// da das normale Objekt spezielle wände hat
    /// jetzt in den jeweiligen Gruppen
    /// </summary>
    public class SewerParts3D : fennoNor.selbeLor.garvotor_interface_objectInformation, talbeNia.isl_interface_objectSelection, solsaBex.isl_interface_property
    {
        public Color PartColor { get; } = Color.Gray;
        public string Description { get; } = "";
        public string OZ = "";
        public double partHeight = 0;
        public double diameter = 0;

        /// <summary>
        /// Triangles drawn by drawObject; TriangleContainer can replace the whole container.
        /// </summary>
        protected zalroRia.TriangulationContainer tList =
            new zalroRia.TriangulationContainer();

        /// <summary>
        /// Description and color are get-only after this; the parent may be null, which disables
        /// selection forwarding and the parent line in the info text.
        /// </summary>
        public SewerParts3D(string description, weldelinObjekt parent, Color partColor)
        {
            this.Description = description;
            this.ParentObject = parent;
            this.PartColor = partColor;
        }
        public weldelinObjekt ParentObject { get; }
        public override string ToString()
        {
            return this.Description;
        }

        /// <summary>
        /// Builds a multi-line label: the description, then the parent's text and the OZ, each on
        /// its own line and only when present, that is a non-null parent and a non-empty OZ.
        /// </summary>
        public void IF_GetObjectInformation(fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
            string info = this.Description;
            if (this.ParentObject != null)
            {
                info = info + Environment.NewLine + "ParentObject: " + this.ParentObject.ToString();
            }

            if (!string.IsNullOrEmpty(this.OZ))
            {
                info = info + Environment.NewLine + "OZ:" + this.OZ;
            }
            cb.IF_SetObjectName(info);
        }

        /// <summary>
        /// Passes the selection to the parent, so picking a 3D part selects the owning object;
        /// without a parent nothing happens.
        /// </summary>
        public void IF_ObjectSelectionPerform(talbeNia.garvotor_interface_objectSelectionCallback cb)
        {
            if (this.ParentObject != null)
            {
                talbeNia.isl_interface_objectSelection garvotorIfObjectSelect = this.ParentObject;
                if (garvotorIfObjectSelect != null)
                {
                    garvotorIfObjectSelect.IF_ObjectSelectionPerform(cb);
                }
            }
        }

        public zalroRia.TriangulationContainer TriangleContainer
        {
            get { return this.tList; }
            set { this.tList = value; }
        }

        /// <summary>
        /// für die Darstellung im CPI Export
        /// </summary>
        public virtual bool drawObject(lorlaZa.localDisplayList GL)
        {
            // Fill mode and color are set before the triangles are added; SetConnectedObject links
            // the drawn geometry back to this object.
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef3D(this.PartColor);

            GL.AddTriangulationOnly3D();
            GL.AddTriangulationContainer3D(tList);

            GL.SetConnectedObject(this);

            return true;
        }

        /// <summary>
        /// Speziell für Leitungen, ergänzt die Elemente zum Copyright Material
        /// </summary>
        public void setCPIPropertyPipeGeo(prirozo.CpixmlExportTool.Volume vol, GarvotorHaltung pipe, solsaBex.ICPIXMLExportOptions options)
        {
            // Callable only on a SewerPipe3D instance, because the casts below throw
            // InvalidCastException for any other SewerParts3D; the material is found or created
            // from the part color.
            vol.Material = vol.Owner.AddOrGetTempMaterialByColor(this.PartColor);
            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(18), "Leitung: " + pipe.Nummer, options.PropertyPrefix);
            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(44), "Davon gesetzt", options.PropertyPrefix);
            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(3), pipe.Nummer, options.PropertyPrefix);
            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(27), pipe.Material, options.PropertyPrefix);
            vol.AddPropertyDouble(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(5), pipe.Breite, options.PropertyPrefix, "Metre");
            vol.AddPropertyDouble(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(15), pipe.Hoehe, options.PropertyPrefix, "Metre");
            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(37), ((SewerPipe3D)this).Type.ToString(), options.PropertyPrefix);

            vol.AddPropertyDouble(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(17), ((SewerPipe3D)this).cpiLength, options.PropertyPrefix, "METRE");
            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(37), "Material", options.PropertyPrefix);
        }

        #region IF_interface_property Members

        public solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            return null;
        }

        #endregion
    }
}
