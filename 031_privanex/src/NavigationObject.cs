using caldero;
using System.ComponentModel;

namespace privanex
{
    /// <summary>
    /// Diese Klasse bildet die Basis für die NavigationsObjekte.
    /// Hier werden wichtige Variablen und Schnittstellen definiert,
    /// was praktischerweise viele Fehler verhinderte :-)
    /// </summary>
    public class NavigationObject : SerializationInterface
    {
        // Dazu gehört:
        protected string name = "";
        protected string bezeichnung = "";
        protected string beschreibung = "";

        protected bool isVisible = true;                    // durch den Benutzer sichtbar / nicht sichtbar darstellen
        /// <summary>
        /// Private, unlike isVisible, so subclasses reach it only through _IsActive.
        /// </summary>
        private bool isActive = true;                       // aktiviert / deaktiviert (logische Achse über visible)
        
        /// <summary>
        /// These sizes are in drawing units, not pixels. The selection width is slightly larger
        /// than the plain line width so the highlight shows around the line.
        /// </summary>
        protected double lineWidth = 0.018;                 // breite der linien, wenn es welche gibt... ein paar pixel
        protected double lineWidthSelection = 0.02;         // breite der markierung linien
        
        // gruppen punkte... (es sind ja noch best-fit-punkte möglich!)
        protected double diameterStaticPointActive = 0.25;
        /// <summary>
        /// Each inactive diameter is smaller than its active one, here 0.15 against 0.25, so active
        /// points stand out.
        /// </summary>
        protected double diameterStaticPointInactive = 0.15;
        
        // arbeitspunkte
        protected double diameterPointActive = 0.05;
        /// <summary>
        /// Working points are drawn much smaller than group points, 0.05 against 0.25 when active.
        /// </summary>
        protected double diameterPointInactive = 0.035;

        /// <summary>
        /// Not saved; whoever loads or builds the object has to set this again.
        /// </summary>
        protected ComponentObject parentComponent = null;   // das Bauteil, was das NavObjekt enthält

        /// <summary>
        /// Stays 0 unless set through _ID. Nothing shown assigns or checks it for uniqueness.
        /// </summary>
        private int ID = 0;

        /// <summary>
        /// Starts false and is set only through WasNavigatedTo; it is not saved.
        /// </summary>
        private bool wasNavigatedTo = false;

        /// <summary>
        /// Jedes Objekt implementiert die Schnittstelle
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Only name, beschreibung and bezeichnung are written; visibility, active state, ID,
            // parent and the navigated flag are not saved and fall back to their field defaults
            // after loading.
            cb.HandleVersion(1);
            // The three strings go in the order name, beschreibung, bezeichnung, and reading
            // depends on that order, so swapping two of them mixes up the saved values.
            cb.AddString(ref this.name);
            cb.AddString(ref this.beschreibung);
            cb.AddString(ref this.bezeichnung);
        }

        /// <summary>
        /// Sichtbar/unsichtbar schalten
        /// </summary>
        [DescriptionAttribute("Sichtbar"), DisplayName("Sichtbar"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public bool _IsVisible
        {
            get { return this.isVisible; }
            set { this.isVisible = value; }
        }
        
        /// <summary>
        /// Beschreibung
        /// </summary>
        [DescriptionAttribute("Beschreibung"), DisplayName("Beschreibung"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public string _Beschreibung
        {
            get { return this.beschreibung; }
            set { this.beschreibung = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        [DescriptionAttribute("Name"), DisplayName("Name"), CategoryAttribute("Eigenschaften"), BrowsableAttribute(false)]
        public string _Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// bin ich aktiviert?!
        /// </summary>
        public bool _IsActive
        {
            get { return this.isActive; }
            set { this.isActive = value; }
        }

        /// <summary>
        /// gibt das zum aktuellen Objekt zugehörige Bauteil zurück
        /// </summary>
        public ComponentObject _ParentComponent
        {
            get { return this.parentComponent; }
            set { this.parentComponent = value; }
        }
        
        /// <summary>
        /// Bezeichnung
        /// </summary>
        public string _Bezeichnung
        {
            get { return this.bezeichnung; }
            set { this.bezeichnung = value; }
        }
        
        /// <summary>
        /// gibt die ID des Objektes zurück
        /// </summary>
        public int _ID
        {
            get { return this.ID; }
            set { this.ID = value; }
        }

        /// <summary>
        /// Gibt an, ob der Punkt bereits einmal einem ComponentRun zugeordnet wurde.
        /// </summary>
        public bool WasNavigatedTo
        {
            get { return this.wasNavigatedTo; }
            set { this.wasNavigatedTo = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>            
        public NavigationObject() { }
    }
}
