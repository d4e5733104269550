/*
 * Point style: adds layer, symbol path, diameters, color, and an optional 3D mesh file with a
 * fallback display mode to the base style. It overrides the buzzword property only to attach
 * attributes that make it visible in the property grid. The mesh setter checks the file format
 * through PreFabCache, while serialization assigns the field directly. Point fields are written
 * first, then the base class block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using solvino.lorlaZa;
using caldero;

namespace ObreDex
{
    [DefaultProperty("Bezeichnung")]
    public class GARVOTORStylePoint : GARVOTORStyle, SerializationInterface, IISLStylePoint
    {
        private string pointStyleLayer = "";
        private string pointStyleSymbolPath = "";
        private double pointStyleDiameter = 1;
        private double pointStyleDiameterPixel = 1;

        private Color pointStyleColor = Color.Black;

        private FileInfo _representationMeshObjFile = null;

        public GARVOTORStylePoint() : base() { }

        [Description("Die Ebene des Punktstils"), Browsable(false), Category("Globale Eigenschaften")]
        public string Ebene
        {
            get { return pointStyleLayer; }
            set { pointStyleLayer = value; }
        }

        [Category("Globale Eigenschaften"), Description("Der Punktcode des Punktstils")]
        public string Punktcode {
            // An empty code becomes "-" and is kept in the field, so it is stored that way on the
            // next save.
            get
            {
                if (styleCode == "")
                {
                    styleCode = "-";
                }
                return styleCode;
            }
            set { styleCode = value; }
        }

        [Description("Die Bezeichnung des Punktstils"), Category("Globale Eigenschaften")]
        public string Bezeichnung
        {
            get {
                if (styleMeaning == "") {
                    styleMeaning = "-";
                }
                return styleMeaning;
            }
            set { styleMeaning = value; }
        }

        [Category("Globale Eigenschaften"), Description("zusätzlicher Text des Stils")]
        public string Kommentar
        {
            get {
                return styleComment;
            }
            set { styleComment = value; }
        }

        [Category("Darstellung"), Description("Die Farbe des Punktstils")]
        public Color Punktfarbe { get { return pointStyleColor; } set { pointStyleColor = value; } }

        [Category("Darstellung"), Description("Das Symbol des Punktstils")]
        public string Symbol { get { return pointStyleSymbolPath; } set { pointStyleSymbolPath = value; } }

        [Browsable(false), Description("Der Punktdurchmesser des Punktstils"), Category("Darstellung")]
        public double Durchmesser { get { return pointStyleDiameter; } set { pointStyleDiameter = value; } }
        [Category("Darstellung"), Browsable(false), Description("Der Punktdurchmesser des Punktstils in Pixel"), DisplayName("Durchmesser (pixel)")]
        public double DurchmesserPixel { get { return pointStyleDiameterPixel; } set { pointStyleDiameterPixel = value; } }

        /// <summary>
        /// Behaviour is the base's; the override exists so these attributes make the property
        /// visible, since the base marks it hidden.
        /// </summary>
        [Browsable(true), Category("Globale Eigenschaften"), Description(BUZZWORD_STRING_DESCRIPTION), DisplayName("LV-Schlagwörter")]
        public override string BuzzWordString
        {
            get {
                return base.BuzzWordString;
            }
            set {
                base.BuzzWordString = value;
            }
        }

        [Category("Darstellung"), DisplayName("3D-Symbol")]
        public FileInfo RepresentationMeshFile { 
            get { return _representationMeshObjFile; }
            set {
                // Setting the file that is already set returns early, and clearing with null needs
                // no format check.
                var old = _representationMeshObjFile;
                if (old?.Equals(value) == true)
                    return;

                if (value == null) {
                    _representationMeshObjFile = null;
                    return;
                }

                // An unsupported extension throws before the field changes, so the previous mesh
                // file stays set.
                if (!PreFabCache.SupportsFormat(value.Extension))
                    throw new ArgumentException("unsupported Format");

                _representationMeshObjFile = value;
            }
        }

        [Category("Darstellung"), DisplayName("3D-Symbol Ersatzdarstellung"), Description("Wenn kein 3D-Symbol gesetzt ist kann bestimmt werden wie der Punkt ansonsten dargestellt werden soll")]
        public Symbol3DReplacements Symbol3DReplacement { get; set; } = Symbol3DReplacements.None;
        public enum Symbol3DReplacements
        {
            [Description("Keine Darstellung")]
            None,
            
            [Description("Flach")]
            Flat,
            
            [Description("Aufrecht")]
            Billboard,
        }

        /// <summary>
        /// Takes the file name without folder or extension, for example "symbols/tree.png" gives
        /// "tree".
        /// </summary>
        public string getSymbolName()
        {
            return Path.GetFileNameWithoutExtension(pointStyleSymbolPath);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // In version 2 streams the 3D fields come first, ahead of the common fields. Version 1
            // streams lack them, so Symbol3DReplacement keeps its current value, None on a new
            // object.
            if (cb.SerializationVersion >= 2) {
                Symbol3DReplacement = (Symbol3DReplacements)cb.AddEnum((int)Symbol3DReplacement);
                // The result of SerializeRelative goes straight into the field and bypasses the
                // format check in RepresentationMeshFile.
                _representationMeshObjFile = PreFabCache.SerializeRelative(cb, _representationMeshObjFile);
            }

            // These fields are the same in every version, so no branch is needed.
            cb.AddString(ref styleMeaning);
            cb.AddString(ref styleCode);
            cb.AddString(ref pointStyleLayer);
            cb.AddString(ref pointStyleSymbolPath);
            cb.AddDouble(ref pointStyleDiameter);
            cb.AddDouble(ref pointStyleDiameterPixel);
            cb.AddColor(ref pointStyleColor);

            base.DefineSerializationData(cb);
        }
    }
}
