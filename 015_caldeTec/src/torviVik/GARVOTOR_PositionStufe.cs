/*
 * Presents one PositionStufe as a read-only object for a property grid. Each public property
 * forwards to a private PositionStufe held by this wrapper. The System.ComponentModel attributes
 * set the German display names, descriptions and categories the grid shows. Both constructors
 * create a new PositionStufe instead of keeping a caller's object, so the setters here write to
 * that new instance. Properties marked Browsable(false) are hidden from the grid but stay readable
 * from code.
 */
using torvaRel;
using solsaBex;
using solvino;
using sytaTec;
using selneVo;
using caldero;
using ObreDex;
using System.ComponentModel;
using System.Drawing;
using static sytaTec.Leistungsverzeichnis.GAEBOZMask;

namespace torviVik
{
    public class GARVOTOR_PositionStufe
    {
        /// <summary>
        /// Set once in each constructor and never null afterwards, because both constructors assign
        /// a new instance.
        /// </summary>
        private readonly sytaTec.PositionStufe _position = null;

        /// <summary>
        /// Fills the new instance from baseClass through SetDataByOther with true as the flag; what
        /// is taken over is decided by PositionStufe.
        /// </summary>
        public GARVOTOR_PositionStufe(PositionStufe baseClass)
        {
            this._position = new PositionStufe();
            this._position.SetDataByOther(baseClass, true);
            return;
        }

        /// <summary>
        /// Only ValueOZ is set; every other property returns PositionStufe's defaults.
        /// GARVOTOR_Position uses this when no linked position is found.
        /// </summary>
        public GARVOTOR_PositionStufe(string posNr)
        {
            this._position = new PositionStufe() { ValueOZ = posNr };
            return;
        }

        /// <summary>
        /// ReadOnly(true) on properties that have setters makes the grid show them as non-editable,
        /// while code can still assign them.
        /// </summary>
        [Browsable(true), ReadOnly(true), DisplayName("OZ-Wert"), Description("OZ-Wert"), Category("Identifikation")]
        public string ValueOZ
        {
            get { return _position.ValueOZ; }
            set { _position.ValueOZ = value; }
        }

        [DisplayName("OZ-Stufe"), ReadOnly(true), Browsable(true), Category("Identifikation"), Description("OZ-Stufe")]
        public string _ValueStufe
        {
            get { return _position.ValueStufe; }
            set { _position.ValueStufe = value; }
        }

        [ReadOnly(true), Browsable(true), Description("OZ Maske"), DisplayName("OZ Maske"), Category("Identifikation")]
        public Leistungsverzeichnis.GAEBOZMask _OZMask
        {
            get { return _position.OZMask; }
            set { _position.OZMask = value; }
        }

        [Description("Kurztext"), Browsable(true), ReadOnly(true), DisplayName("Kurzname"), Category("Identifikation")]
        public string _Kurztext
        {
            get { return _position.Kurztext; }
            set { _position.Kurztext = value; }
        }

        [Category("Identifikation"), Browsable(true), Description("Langtext"), ReadOnly(true), DisplayName("Langname")]
        public string _Langtext
        {
            get { return _position.Langtext; }
            set { _position.Langtext = value; }
        }

        /// <summary>
        /// _Length, _StepMeaning and isPosition have no setters and are hidden from the grid by
        /// Browsable(false).
        /// </summary>
        [ReadOnly(true), Category("Objektdaten"), Browsable(false)]
        public int _Length { get { return this._position.Length; } }

        [Category("Objektdaten"), Browsable(false), ReadOnly(true)]
        public GAEBStep.StepType _StepMeaning { get { return this._position.Type; } }

        [Browsable(false), Category("Objektdaten"), ReadOnly(true)]
        public bool isPosition { get { return this._position.IsPosition; } }

        /// <summary>
        /// _Stil has no setter and returns the StyleLink held by this wrapper's PositionStufe.
        /// </summary>
        [DisplayName("Stil"), Category("Identifikation"), Description("OZ Stil"), Browsable(true), ReadOnly(true)]
        public GARVOTORStyleLink _Stil { get { return _position.StyleLink; } }

        [DisplayName("Einheit"), ReadOnly(true), Browsable(true), Description("OZ Einheit"), Category("Identifikation")]
        public solvino.Einheiten.Einheit_Zuweisung _Einheit
        {
            get { return _position.Einheit; }
            set { _position.Einheit = value; }
        }

        /// <summary>
        /// Placed in the Darstellung category, apart from the Identifikation and Daten groups.
        /// </summary>
        [DisplayName("Objektfarbe"), Browsable(true), ReadOnly(true), Description("OZ Farbe"), Category("Darstellung")]
        public Color _Color
        {
            get { return _position.Color; }
            set { _position.Color = value; }
        }

        [ReadOnly(true), DisplayName("Breite"), Browsable(true), Category("Daten"), Description("OZ Breite")]
        public double _Breite
        {
            get { return _position.Breite; }
            set { _position.Breite = value; }
        }

        [ReadOnly(true), Browsable(true), Category("Daten"), Description("OZ Dicke"), DisplayName("Dicke")]
        public double _Dicke
        {
            get { return _position.Dicke; }
            set { _position.Dicke = value; }
        }

        [ReadOnly(true), Browsable(true), Description("OZ Einzelpreis"), DisplayName("Einzelpreis"), Category("Daten")]
        public double _Einzelpreis
        {
            get { return _position.Einzelpreis; }
            set { _position.Einzelpreis = value; }
        }

        [ReadOnly(true), Browsable(true), Category("Daten"), Description("OZ Gesamtpreis"), DisplayName("Gesamtpreis")]
        public double _Gesamtpreis
        {
            get { return _position.Gesamtpreis; }
            set { _position.Gesamtpreis = value; }
        }

        [Browsable(true), ReadOnly(true), Description("OZ Gewicht"), Category("Daten"), DisplayName("Gewicht")]
        public double _SpezifischesGewicht
        {
            get { return _position.SpezifischesGewicht; }
            set { _position.SpezifischesGewicht = value; }
        }

        /// <summary>
        /// _UserFactor is a string, unlike the numeric Daten properties around it, and is passed
        /// through without parsing.
        /// </summary>
        [Browsable(true), DisplayName("Faktor"), Description("Faktor der Position"), Category("Daten"), ReadOnly(true)]
        public string _UserFactor
        {
            get { return _position.UserFactor; }
            set { _position.UserFactor = value; }
        }

        [Category("Daten"), Description("OZ Lohn"), DisplayName("Lohn"), ReadOnly(true), Browsable(true)]
        public double _Lohn
        {
            get { return _position.Lohn; }
            set { _position.Lohn = value; }
        }

        [ReadOnly(true), Browsable(true), DisplayName("Material"), Category("Daten"), Description("OZ Material")]
        public double _Material
        {
            get { return _position.Material; }
            set { _position.Material = value; }
        }

        /// <summary>
        /// Menge is shown in the Daten category like the price and weight values above it, and is
        /// read-only in the grid.
        /// </summary>
        [Browsable(true), Category("Daten"), ReadOnly(true), Description("OZ Menge"), DisplayName("Menge")]
        public double _Menge
        {
            get { return _position.Menge; }
            set { _position.Menge = value; }
        }
    }
}
