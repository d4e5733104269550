/*
 * Exposes the settings of one module as properties with DisplayName, Category and Description
 * attributes so that a property grid can show them in German-labelled groups. Nearly every
 * property forwards to one DefaultKMModuleOptions object, which is the single store for the
 * values. The WeldeLin tool reference supplies the live statistics and the construction direction,
 * and the global project information supplies the fallback project title. DefineSerializationData
 * persists the options object together with the project title. SaveAsDefault and LoadFromDefault
 * move only the options object to and from a per-user file, and RefreshModuleData makes every
 * manhole rebuild its text block.
 */
using System;
using fennoNor.Extensions.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Utils.Extensions;
using torvaRel;
using WeldeLin;
using caldero;
using fennoNor;
using solsaBex;
using lorlaZa;

namespace WeldeLin
{
    /// <summary>
    /// Values shown in the grid mostly live in _defaultOptions, so replacing or refilling that
    /// object changes every forwarded property at once. Project title and path are kept in separate
    /// fields, so they never travel with the per-user defaults file.
    /// </summary>
    public class KMModuleOptions : graphicInteractivePropertyDataBase, SerializationInterface, IModuleOptions
    {
        /// <summary>
        /// The member Descriptions "1", "2" and "3" are the only link between this enum and the
        /// integer stored in the options object. Precision converts in both directions by comparing
        /// and parsing those strings, so changing a Description changes the stored number.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        [Description("Anzahl Nachkommastellen")]
        public enum DecimalPlaces
        {
            /// <summary>
            /// Must equal the ToString of the stored integer for the Precision getter to find this
            /// member.
            /// </summary>
            [Description("1")]
            One,
            [Description("2")]
            Two,
            [Description("3")]
            Three
        }

        /// <summary>
        /// Source of the pipe, manhole, connector and crossing counts, the net length, the flow
        /// direction and the manhole dictionary. It is not written by DefineSerializationData, so
        /// it must come from the constructor.
        /// </summary>
        private WeldeLin _internalKanalTool;
        /// <summary>
        /// Backing store for all forwarded settings. DefineSerializationData may replace it with
        /// the object that the callback returns, while LoadFromDefault passes the existing instance
        /// to the reader.
        /// </summary>
        private DefaultKMModuleOptions _defaultOptions;

        /// <summary>
        /// The parameterless constructor leaves the tool reference null. ConstructionDirection, the
        /// statistics properties and RefreshModuleData dereference it, so they may only be used on
        /// instances built with the WeldeLin overload.
        /// </summary>
        public KMModuleOptions()
        {
            // Created first because every forwarded getter and setter dereferences it, and a null
            // store would fail on the first property read.
            _defaultOptions = new DefaultKMModuleOptions();

            // Empty strings count as absent for ProjectTitle, because IsNullOrWhiteSpace is true
            // for them, so the title falls back to the global project information until an
            // override is set.
            _projectTitle = string.Empty;
            _projectPath = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the options store and the empty strings exist
        /// before the tool is attached.
        /// </summary>
        public KMModuleOptions(WeldeLin kanalTool) : this()
        {
            _internalKanalTool = kanalTool;
        }

        /// <summary>
        /// Like the forwarded properties below, this one passes reads and writes straight through
        /// to the options object with no range or value check, so any value the grid accepts is
        /// stored as given.
        /// </summary>
        [Description("Beschriftungsfahne der Hausanschlüsse mit Formstücken anzeigen")]
        [DisplayName("Beschriftungsfahne Hausanschluss mit Formstücken")]
        [Category("Darstellung")]
        public DisplayOption IsDrawParts
        {
            get => _defaultOptions.IsDrawParts;
            set => _defaultOptions.IsDrawParts = value;
        }

        [Description("Texte werden in der Farbe der Linien gemäß Entwässerungsart gezeichnet, anderenfalls schwarz")]
        [DisplayName("Textfarbe wie Entwässerungsart")]
        [Category("Darstellung")]
        public WeldeLin.garvotor_Decision IsTextColorLikeObject
        {
            get => _defaultOptions.IsTextColorLikeObject;
            set => _defaultOptions.IsTextColorLikeObject = value;
        }

        [Description("Bestand in Schwarz zeichnen")]
        [Category("Darstellung")]
        [DisplayName("Bestand in Schwarz")]
        public WeldeLin.garvotor_Decision IsInventoryBlack
        {
            get => _defaultOptions.IsInventoryBlack;
            set => _defaultOptions.IsInventoryBlack = value;
        }

        [Description("Anschluss-Texte mit Höhen anzeigen")]
        [Category("Darstellung")]
        [DisplayName("Anschluss-Texte mit Höhen")]
        public DisplayOption IsConnectorHeightsText
        {
            get => _defaultOptions.IsConnectorHeightsText;
            set => _defaultOptions.IsConnectorHeightsText = value;
        }

        [Category("Darstellung")]
        [DisplayName("Anschluss-Texte vereinen")]
        [Description("Anschluss-Texte Leitung und Ende vereinen")]
        public WeldeLin.garvotor_Decision IsConnectorOnlyOneText
        {
            get => _defaultOptions.IsConnectorOnlyOneText;
            set => _defaultOptions.IsConnectorOnlyOneText = value;
        }

        /// <summary>
        /// DefaultValue(0.1) only tells the grid which value counts as the default for bold display
        /// and reset. It does not set the initial value, which comes from DefaultKMModuleOptions.
        /// </summary>
        [Description("Texthöhe der Schächte im Grundriss")]
        [Category("Darstellung")]
        [DisplayName("Texthöhe Schacht")]
        [DefaultValue(0.1)]
        public double TextHeightManhole
        {
            get => _defaultOptions.TextHeightManhole;
            set => _defaultOptions.TextHeightManhole = value;
        }

        [Category("Darstellung")]
        [Description("Texthöhe der Haltungen im Grundriss")]
        [DefaultValue(0.1)]
        [DisplayName("Texthöhe Haltung")]
        public double TextHeightPipe
        {
            get => _defaultOptions.TextHeightPipe;
            set => _defaultOptions.TextHeightPipe = value;
        }

        [DefaultValue(0.1)]
        [Description("Texthöhe der Anschlüsse im Grundriss")]
        [Category("Darstellung")]
        [DisplayName("Texthöhe Anschluss")]
        public double TextHeightConnector
        {
            get => _defaultOptions.TextHeightConnector;
            set => _defaultOptions.TextHeightConnector = value;
        }

        [DefaultValue(0.1)]
        [DisplayName("Texthöhe Querung")]
        [Category("Darstellung")]
        [Description("Texthöhe der Querungen im Grundriss")]
        public double TextHeightCrossing
        {
            get => _defaultOptions.TextHeightCrossing;
            set => _defaultOptions.TextHeightCrossing = value;
        }

        /// <summary>
        /// Unlike the text heights above, the text sizes carry no DefaultValue attribute, so the
        /// grid has no declared default to compare them against.
        /// </summary>
        [Category("Darstellung")]
        [DisplayName("Textgröße Station")]
        [Description("Textgröße des Stationsanschrieb im Längsschnitt")]
        public double TextSizeStation
        {
            get => _defaultOptions.TextSizeStation;
            set => _defaultOptions.TextSizeStation = value;
        }
        
        [Category("Darstellung")]
        [Description("Textgröße in der Mengentabelle im Längsschnitt")]
        [DisplayName("Textgröße Mengentabelle")]
        public double TextSizeMassTable
        {
            get => _defaultOptions.TextSizeMassTable;
            set => _defaultOptions.TextSizeMassTable = value;
        }

        [Description("Textgröße der Schächte im Längsschnitt")]
        [Category("Darstellung")]
        [DisplayName("Textgröße Schacht Längsschnitt")]
        public double TextSizeManholeProfile
        {
            get => _defaultOptions.TextSizeManholeProfile;
            set => _defaultOptions.TextSizeManholeProfile = value;
        }

        [DisplayName("Länge der Schenkel der Fließpfeile")]
        [Category("Darstellung")]
        [Description("Länge der Schenkel der Fließpfeile")]
        public double ArrowLength
        {
            get => _defaultOptions.ArrowLength;
            set => _defaultOptions.ArrowLength = value;
        }

        [DisplayName("Vorzeichen in Fließrichtung")]
        [Description("Vorzeichen in Fließrichtung bei Gefälle positiv")]
        [Category("Darstellung")]
        public WeldeLin.garvotor_Decision SignDirectionPositive
        {
            get => _defaultOptions.SignDirectionPositive;
            set => _defaultOptions.SignDirectionPositive = value;
        }

        [Category("Darstellung")]
        [DisplayName("Erweiterte Schachtbeschriftung")]
        [Description("Erweiterte Schachtbeschriftung zeigt auch das Material von Ober- und Unterteil sowie den Durchmesser!")]
        public DisplayOption ExtendedManholeText
        {
            get => _defaultOptions.ExtendedManholeText;
            set => _defaultOptions.ExtendedManholeText = value;
        }

        [Description("Fiktive Schächte beschriften")]
        [Category("Darstellung")]
        [DisplayName("Fiktive Schächte beschriften")]
        public WeldeLin.garvotor_Decision IsFictiveManholeText
        {
            get => _defaultOptions.IsFictiveManholeText;
            set => _defaultOptions.IsFictiveManholeText = value;
        }

        [DisplayName("Schachtbeschriftung Hintergrund")]
        [Category("Darstellung")]
        [Description("Hintergrund für die Schachtbeschriftung verwenden")]
        public DisplayOption DisplayManholeTextBackground
        {
            get => _defaultOptions.DisplayManholeTextBackground;
            set => _defaultOptions.DisplayManholeTextBackground = value;
        }

        [DisplayName("Schachtbeschriftung Hintergrundfarbe")]
        [Description("Die Hintergrundfarbe der Schachtbeschriftung")]
        [Category("Darstellung")]
        public Color ManholeTextBackgroundColor
        {
            get => _defaultOptions.ManholeTextBackgroundColor;
            set => _defaultOptions.ManholeTextBackgroundColor = value;
        }

        [Description("Gelände- und Sohlhöhe am Anschluss-Ende beschriften")]
        [Category("Darstellung")]
        [DisplayName("Beschriftung Anschluss-Ende")]
        public WeldeLin.garvotor_Decision IsConnectorEndText
        {
            get => _defaultOptions.IsConnectorEndText;
            set => _defaultOptions.IsConnectorEndText = value;
        }

        [DisplayName("Beschriftung Anschlussstation")]
        [Category("Darstellung")]
        [Description("Station am Anschluss-Anfang beschriften")]
        public WeldeLin.garvotor_Decision IsConnectorStationText
        {
            get => _defaultOptions.IsConnectorStationText;
            set => _defaultOptions.IsConnectorStationText = value;
        }

        [DisplayName("Nachkommastellen")]
        [Description("Anzahl der Nachkommastellen bei Höhen und Längen")]
        [Category("Darstellung")]
        public DecimalPlaces Precision
        {
            // Walks all enum members and returns the first whose Description equals the stored
            // integer as text: 2 gives "2", which matches Two. A stored value with no matching
            // member, such as 4 or 0, makes FirstOrDefault return default(DecimalPlaces), which is
            // One, while the stored integer stays unchanged.
            get
            {
                return Enum.GetValues(typeof(DecimalPlaces)).Cast<DecimalPlaces>().FirstOrDefault(e => _defaultOptions.Precision.ToString() == e.GetDescription());
            }
            set
            {
                // Three has the Description "3", which parses to 3 and is stored. If the
                // Description did not parse as an integer, the stored precision would silently
                // keep its old value.
                if (Int32.TryParse(value.GetDescription(), out var val))
                {
                    _defaultOptions.Precision = val;
                }
            }
        }

        [Description("Linienbreite der Haltungsdarstellung")]
        [Category("Darstellung")]
        [DefaultValue(0.1)]
        [DisplayName("Linienbreite Haltung")]
        public double LineWidthPipe
        {
            get => _defaultOptions.LineWidthPipe;
            set => _defaultOptions.LineWidthPipe = value;
        }

        [DisplayName("Linienbreite Schacht")]
        [DefaultValue(0.1)]
        [Category("Darstellung")]
        [Description("Linienbreite der Schachtdarstellung")]
        public double LineWidthManhole
        {
            get => _defaultOptions.LineWidthManhole;
            set => _defaultOptions.LineWidthManhole = value;
        }

        [Category("Darstellung")]
        [DisplayName("Linienbreite Anschluss")]
        [DefaultValue(0.1)]
        [Description("Linienbreite der Anschlussdarstellung")]
        public double LineWidthConnector
        {
            get => _defaultOptions.LineWidthConnector;
            set => _defaultOptions.LineWidthConnector = value;
        }

        [Category("Darstellung")]
        [DisplayName("Linienbreite Kreuzung")]
        [Description("Linienbreite der Kreuzungsdarstellung")]
        [DefaultValue(0.1)]
        public double LineWidthCrossroad
        {
            get => _defaultOptions.LineWidthCrossroad;
            set => _defaultOptions.LineWidthCrossroad = value;
        }

        [DisplayName("Darstellung Kanaltexte")]
        [Description("Darstellung Kanaltexte")]
        [Category("Darstellung")]
        public WeldeLin.garvotor_Decision IsManholeText
        {
            get => _defaultOptions.IsManholeText;
            set => _defaultOptions.IsManholeText = value;
        }

        /// <summary>
        /// A value of 0 is forwarded like any other number; the interpretation named in the
        /// Description is left to whatever reads the options object.
        /// </summary>
        [Description("Ändert die Linienstärke an den Querungen (0 = automatisch nach Durchmesser)")]
        [DisplayName("Linienstärke Querungen")]
        [Category("Darstellung")]
        public double CrossingLineWidth
        {
            get => _defaultOptions.CrossingLineWidth;
            set => _defaultOptions.CrossingLineWidth = value;
        }

        [Description("Ändert die Linienfarbe an den Querungen")]
        [Category("Darstellung")]
        [DisplayName("Linienfarbe Querungen")]
        public Color CrossingLineColor
        {
            get => _defaultOptions.CrossingLineColor;
            set => _defaultOptions.CrossingLineColor = value;
        }


        /// <summary>
        /// Properties in this category and the connector category below are switches that each
        /// select whether one field of the pipe or connector labels is shown.
        /// </summary>
        [DisplayName("Haltungsnummer")]
        [Category("Beschriftung Haltungen")]
        [Description("Bestimmt ob die Haltungsnummer angezeigt werden soll")]
        public DisplayOption DisplayPipeNumber
        {
            get => _defaultOptions.DisplayPipeNumber;
            set => _defaultOptions.DisplayPipeNumber = value;
        }

        [Category("Beschriftung Haltungen")]
        [DisplayName("Haltungslänge")]
        [Description("Bestimmt ob die Haltungslänge angezeigt werden soll")]
        public DisplayOption DisplayPipeLength
        {
            get => _defaultOptions.DisplayPipeLength;
            set => _defaultOptions.DisplayPipeLength = value;
        }

        [Description("Bestimmt ob das Gefälle der Haltung angezeigt werden soll")]
        [Category("Beschriftung Haltungen")]
        [DisplayName("Gefälle")]
        public DisplayOption DisplayPipeSlope
        {
            get => _defaultOptions.DisplayPipeSlope;
            set => _defaultOptions.DisplayPipeSlope = value;
        }

        /// <summary>
        /// Selects the unit rather than switching a field, so it is typed with the tool's own unit
        /// enum instead of DisplayOption.
        /// </summary>
        [DisplayName("Gefälleeinheit")]
        [Description("Bestimmt die angezeigte Gefälleeinheit der Haltung")]
        [Category("Beschriftung Haltungen")]
        public WeldeLin.garvotor_GefaelleEinheit PipeSlopeUnit
        {
            get => _defaultOptions.PipeSlopeUnit;
            set => _defaultOptions.PipeSlopeUnit = value;
        }

        [DisplayName("Dimension")]
        [Category("Beschriftung Haltungen")]
        [Description("Bestimmt ob die Dimension der Haltung angezeigt werden soll")]
        public DisplayOption DisplayPipeDimension
        {
            get => _defaultOptions.DisplayPipeDimension;
            set => _defaultOptions.DisplayPipeDimension = value;
        }

        [Category("Beschriftung Haltungen")]
        [Description("Bestimmt ob das Material der Haltung angezeigt werden soll")]
        [DisplayName("Material")]
        public DisplayOption DisplayPipeMaterial
        {
            get => _defaultOptions.DisplayPipeMaterial;
            set => _defaultOptions.DisplayPipeMaterial = value;
        }

        [Category("Beschriftung Haltungen")]
        [Description("Bestimmt ob das Materialkürzel der Haltung angezeigt werden soll")]
        [DisplayName("Materialkürzel")]
        public DisplayOption DisplayPipeMaterialAbbreviation
        {
            get => _defaultOptions.DisplayPipeMaterialAbbreviation;
            set => _defaultOptions.DisplayPipeMaterialAbbreviation = value;
        }

        [DisplayName("Profiltyp")]
        [Description("Bestimmt ob der Profiltyp der Haltung angezeigt werden soll")]
        [Category("Beschriftung Haltungen")]
        public DisplayOption DisplayPipeProfileType
        {
            get => _defaultOptions.DisplayPipeProfileType;
            set => _defaultOptions.DisplayPipeProfileType = value;
        }


        [Description("Bestimmt ob die Anschlussnummer angezeigt werden soll")]
        [Category("Beschriftung Anschlüsse")]
        [DisplayName("Anschlussnummer")]
        public DisplayOption DisplayConnectorNumber
        {
            get => _defaultOptions.DisplayConnectorNumber;
            set => _defaultOptions.DisplayConnectorNumber = value;
        }

        [DisplayName("Anschlussbezeichnung")]
        [Category("Beschriftung Anschlüsse")]
        [Description("Bestimmt ob die Anschlussbezeichnung angezeigt werden soll")]
        public DisplayOption DisplayConnectorDescription
        {
            get => _defaultOptions.DisplayConnectorDescription;
            set => _defaultOptions.DisplayConnectorDescription = value;
        }

        [Category("Beschriftung Anschlüsse")]
        [DisplayName("Länge 2D")]
        [Description("Bestimmt ob die 2D-Länge des Anschlusses angezeigt werden soll")]
        public DisplayOption DisplayConnectorLength2D
        {
            get => _defaultOptions.DisplayConnectorLength2D;
            set => _defaultOptions.DisplayConnectorLength2D = value;
        }

        [Description("Bestimmt ob die 3D-Länge des Anschlusses angezeigt werden soll")]
        [DisplayName("Länge 3D")]
        [Category("Beschriftung Anschlüsse")]
        public DisplayOption DisplayConnectorLength3D
        {
            get => _defaultOptions.DisplayConnectorLength3D;
            set => _defaultOptions.DisplayConnectorLength3D = value;
        }

        [Category("Beschriftung Anschlüsse")]
        [Description("Bestimmt ob die Messlänge des Anschlusses angezeigt werden soll")]
        [DisplayName("Länge gemessen")]
        public DisplayOption DisplayConnectorLengthMeasured
        {
            get => _defaultOptions.DisplayConnectorLengthMeasured;
            set => _defaultOptions.DisplayConnectorLengthMeasured = value;
        }
        
        [Description("Bestimmt ob die Dimension des Anschlusses angezeigt werden soll")]
        [Category("Beschriftung Anschlüsse")]
        [DisplayName("Dimension")]
        public DisplayOption DisplayConnectorDimension
        {
            get => _defaultOptions.DisplayConnectorDimension;
            set => _defaultOptions.DisplayConnectorDimension = value;
        }
        
        [Description("Bestimmt ob das Material des Anschlusses angezeigt werden soll")]
        [DisplayName("Material")]
        [Category("Beschriftung Anschlüsse")]
        public DisplayOption DisplayConnectorMaterial
        {
            get => _defaultOptions.DisplayConnectorMaterial;
            set => _defaultOptions.DisplayConnectorMaterial = value;
        }

        [Category("Beschriftung Anschlüsse")]
        [DisplayName("Materialkürzel")]
        [Description("Bestimmt ob das Materialkürzel des Anschlusses angezeigt werden soll")]
        public DisplayOption DisplayConnectorMaterialAbbreviation
        {
            get => _defaultOptions.DisplayConnectorMaterialAbbreviation;
            set => _defaultOptions.DisplayConnectorMaterialAbbreviation = value;
        }

        /// <summary>
        /// These three properties appear together under the DIN 2425 category, and like the rest
        /// they are stored in the options object, so they are included in the defaults file.
        /// </summary>
        [DisplayName("Druckmaßstab")]
        [Description("Druckmaßstab, bestimmt die Strichlierungslänge nach DIN 2425")]
        [Category("DIN 2425")]
        public double PrintScale
        {
            get => _defaultOptions.PrintScale;
            set => _defaultOptions.PrintScale = value;
        }

        [Category("DIN 2425")]
        [Description("Maß 'a' nach DIN 2425")]
        [DisplayName("Basismaß Strichlierung")]
        public double LengthDIN
        {
            get => _defaultOptions.LengthDIN;
            set => _defaultOptions.LengthDIN = value;
        }

        [Description("Druckmodus ja = Darstellung nach DIN 2425")]
        [Category("DIN 2425")]
        [DisplayName("Druckmodus")]
        public WeldeLin.garvotor_Decision IsPrintMode
        {
            get => _defaultOptions.IsPrintMode;
            set => _defaultOptions.IsPrintMode = value;
        }

        [DisplayName("erweiterte Daten Haltungsskizze")]
        [Category("Druck-Optionen")]
        [Description("Ausdruck erweiterter Daten wie Koordinaten an der Haltungsskizze")]
        public WeldeLin.garvotor_Decision IsPrintBaseDetails
        {
            get => _defaultOptions.IsPrintBaseDetails;
            set => _defaultOptions.IsPrintBaseDetails = value;
        }

        /// <summary>
        /// Values such as a negative height difference or a BackupCounterLimit of 0 are stored
        /// without checks, so any limit must be enforced by the code that reads them.
        /// </summary>
        [DisplayName("Maximaler Höhenunterschied Zuläufe")]
        [Description("Maximaler Höhenunterschied Zuläufe im Schachtuntereil in Meter")]
        [Category("Globale Optionen")]
        public double MaxPipeHightDiff
        {
            get => _defaultOptions.MaxPipeHightDiff;
            set => _defaultOptions.MaxPipeHightDiff = value;
        }

        [Description("Kenziffer des Urgeländes")]
        [Category("Globale Optionen")]
        [DisplayName("Urgelände-KZ")]
        public int GroundID
        {
            get => _defaultOptions.GroundID;
            set => _defaultOptions.GroundID = value;
        }

        [Description("Name der anwendenden Firma")]
        [ReadOnly(true)]
        [Category("Globale Optionen")]
        [DisplayName("Firmenname")]
        public string CompanyName => WelvaNix.Firma._Instance._Adresse._Name + " " +
                                     WelvaNix.Firma._Instance._Adresse._Name2;

        [DisplayName("Konstruktionsrichtung")]
        [Category("Globale Optionen")]
        [ReadOnly(true)]
        [Description("Konstruktionsrichtung")]
        public string ConstructionDirection
        {
            get
            {
                // Read on every access from the tool's current flow flag, so the grid always shows
                // the present state. false maps to the against-flow text and true maps to the
                // in-flow text.
                if (!_internalKanalTool.isInFlowDirection)
                    return "gegen Fließrichtung";
                return "in Fließrichtung";
            }
        }

        [Category("Globale Optionen")]
        [Description("Daten werden nach dem Öffnen im Ordner 'Sicherungen' gespeichert")]
        [DisplayName("Automatische Sicherung")]
        public WeldeLin.garvotor_Decision SaveBackupAfterLoad
        {
            get => _defaultOptions.SaveBackupAfterLoad;
            set => _defaultOptions.SaveBackupAfterLoad = value;
        }

        [DisplayName("Automatische Sicherung fortlaufend")]
        [Description(
            "Daten werden alle 'x' Konstruktionsschritte lokal gesichert. Bei 'nein' erfolgt die Sicherung in den Projetkordner/Sicherungen")]
        [Category("Globale Optionen")]
        public WeldeLin.garvotor_Decision SaveBackupAfterConstruction
        {
            get => _defaultOptions.SaveBackupAfterConstruction;
            set => _defaultOptions.SaveBackupAfterConstruction = value;
        }

        [Description("Speichern nach Anzahl, des angegebenen Werts, von neuen Objekten")]
        [DisplayName("Sichern nach x Änderungen")]
        [Category("Globale Optionen")]
        public int BackupCounterLimit
        {
            get => _defaultOptions.BackupCounterLimit;
            set => _defaultOptions.BackupCounterLimit = value;
        }

        [Description(
            "Bei neuen Schächten die Option setzen. Schachtgefälle nicht automatisch erzwingt Eingabe Gefälle am Schacht")]
        [DisplayName("Schachtgefälle automatisch")]
        [Category("Globale Optionen")]
        public WeldeLin.garvotor_Decision IsAutomaticManholeFall
        {
            get => _defaultOptions.IsAutomaticManholeFall;
            set => _defaultOptions.IsAutomaticManholeFall = value;
        }
        
        [Description("Bei der Erfassung über Messpunkte 0 und negative Höhen zulassen")]
        [Category("Globale Optionen")]
        [DisplayName("Negative Höhen und 0,0 zulässig")]
        public WeldeLin.garvotor_Decision AllowNegativeHeight
        {
            get => _defaultOptions.AllowNegativeHeight;
            set => _defaultOptions.AllowNegativeHeight = value;
        }

        [Category("Projektdaten")]
        [DisplayName("Projektbezeichnung")]
        [Description("Name des Projekts")]
        public string ProjectTitle
        {
            get
            {
                // An explicit override wins, and a whitespace-only override counts as absent.
                // Otherwise the title is the project designation, followed by a space and the
                // construction site if the site is not blank: "A" with site "B" gives "A B", and
                // with a blank site it gives "A".
                if (!string.IsNullOrWhiteSpace(InternalProjectTitle))
                    return InternalProjectTitle;

                var ret = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;
                if (!string.IsNullOrWhiteSpace(WelvaNix.Projekt._Instance._Projektinformationen._Baustelle))
                    ret += " " + WelvaNix.Projekt._Instance._Projektinformationen._Baustelle;

                return ret;
            }
            // Writes only the override, so assigning an empty or blank string brings back the
            // fallback built from the project information.
            set => InternalProjectTitle = value;
        }

        /// <summary>
        /// Hidden from the grid with Browsable(false). It gives direct access to the raw override,
        /// which DefineSerializationData persists through _projectTitle.
        /// </summary>
        [Browsable(false)] public string InternalProjectTitle
        {
            get => _projectTitle;
            set => _projectTitle = value;
        }

        [DisplayName("Projektpfad")]
        [Category("Projektdaten")]
        [Description("Pfad zur Projekt-Datei")]
        [ReadOnly(true)]
        public string ProjectPath
        {
            // The setter stays public although the grid shows the property read-only, so code can
            // assign it. It is not written by DefineSerializationData or by the defaults file.
            get => _projectPath;
            set => _projectPath = value;
        }

        [DisplayName("Anzahl der Haltungen")]
        [Description("Anzahl der Haltungen")]
        [Category("Statistik")]
        [ReadOnly(true)]
        public int PipeCount => _internalKanalTool.Anzahl_Haltungen;


        [Category("Statistik")]
        [Description("Anzahl der Schächte")]
        [DisplayName("Anzahl der Schächte")]
        [ReadOnly(true)]
        public int ManholeCount => _internalKanalTool.Anzahl_Schaechte;

        [DisplayName("Anzahl der Anschlüsse")]
        [ReadOnly(true)]
        [Category("Statistik")]
        [Description("Anzahl der Anschlüsse")]
        public int ConnectorCount => _internalKanalTool.Anzahl_Anschluesse;

        [Category("Statistik")]
        [DisplayName("Anzahl der Querungen")]
        [ReadOnly(true)]
        [Description("Anzahl der Querungen")]
        public int CrossingCount => _internalKanalTool.Anzahl_Querungen;

        [ReadOnly(true)]
        [Description("Länge aller Haltungen")]
        [Category("Statistik")]
        [DisplayName("Netzlänge")]
        public double NetLength => _internalKanalTool.Netzlaenge;

        /// <summary>
        /// Declares version 1 and adds fields only in the version-1 branch. If the callback reports
        /// any other version, nothing is added and both fields keep their current values.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // The returned object is assigned back to the field, so after reading, the options
                // store may be a different instance than the one the constructor created. The
                // project path and the tool reference are not part of this data.
                _defaultOptions = cb.AddObjectNullable(_defaultOptions);
                cb.AddString(ref _projectTitle);
            }
        }

        public void RefreshModuleData()
        {
            // Calls SetTextBlock on every manhole in the tool's manhole dictionary and touches no
            // pipes or connectors. An empty dictionary does nothing, and the tool reference must
            // be set.
            _internalKanalTool.dictManholes.Values.ForEach(mh => mh.SetTextBlock());
        }

        public void SaveAsDefault()
        {
            // Writes only the options object to the per-user configuration folder. The project
            // title and path stay out of the file, so the saved defaults apply across projects.
            var defaultModuleOptionsFilePath = Path.Combine(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
            var worked = new SerializationTool().WriteToFile(_defaultOptions, defaultModuleOptionsFilePath);
        }

        public void LoadFromDefault()
        {
            // Uses the same file as SaveAsDefault. The read targets the existing options instance
            // and does not reassign the field, unlike the deserialization path above.
            var defaultModuleOptionsFilePath = Path.Combine(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
            var worked = new SerializationTool().ReadFromFile(_defaultOptions, defaultModuleOptionsFilePath, true, false);
        }

        /// <summary>
        /// Shared by SaveAsDefault and LoadFromDefault so that both resolve the same file under the
        /// user configuration path.
        /// </summary>
        private const string OPTIONS_FILE_NAME = "kmOptions.cfg";
        /// <summary>
        /// Holds the title override. It is persisted with the module data through
        /// DefineSerializationData but not through the defaults file.
        /// </summary>
        private string _projectTitle;
        private string _projectPath;
    }
}
