/*
 * Describes a volume taken from a picked construction macro: the macro body serves as the original
 * object, and the macro name and area name are appended to the displayed name. The macro body is
 * set by the constructor or by SetData when the construction property's volume is an
 * IConstructionBody; the name record is a plain holder of auto-properties.
 */
using System;
using System.Windows.Forms;

using solsaBex;
using lorlaZa;
using fennoNor.selbeLor;
using caldero;

using zendaZa.ixderen.Koerper3DFunctions.BAP;
using solvino;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Flächen-Höhenklassenpolylinienbeschreibung zur Erstellung entsprechender Schnittvolumen
    /// </summary>
    public class VolumeDescriptionPickedMacroPropertiesMacro
    {
        public VolumeDescriptionPickedMacroPropertiesMacro()
        {

        }

        public string macroName
        {
            get;
            set;
        }
        public string AreaName
        {
            get;
            set;
        }
        public string ElementName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Singlevolume mit Makrobeschreibung.
    /// </summary>
    public class VolumeDescriptionPickedMacro : VolumeDescription
    {
        #region Constructor

        public VolumeDescriptionPickedMacro()
            : base()
        {

        }

        /// <summary>
        /// Stores the picked macro body; macroinfo is not read here.
        /// </summary>
        public VolumeDescriptionPickedMacro(IConstructionBody volumeMacro, Bauabschnitt_ConstructionMacroSelection macroinfo)
            : this()
        {
            pickedMacroObject = volumeMacro;
        }
        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 writes no fields of its own; only the version marker comes before the base
            // data.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {

            }
            base.DefineSerializationData(cb);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Set only by the constructor and SetMacroData.
        /// </summary>
        IConstructionBody pickedMacroObject;
        VolumeDescriptionPickedMacroPropertiesMacro macroProperties = new VolumeDescriptionPickedMacroPropertiesMacro();

        internal string MacroName
        {
            get
            {
                return macroProperties.macroName;
            }
        }
        internal string AreaName
        {
            get
            {
                return macroProperties.AreaName;
            }
        }
        internal string ElementName
        {
            get
            {
                return macroProperties.ElementName;
            }
        }
        
        /// <summary>
        /// Only the getter is overridden, so SetData's assignment still stores into the base field
        /// original.
        /// </summary>
        public override IVolumeInformation Originalobject
        {
            get
            {
                return this.pickedMacroObject;
            }
        }
        #endregion

        #region object

        public override string ToString()
        {
            string t = base.ToString();
            // The macro name and then the area name are appended, each only when non-empty, e.g.
            // "Wall" plus "M1" and "A" gives "Wall M1 A".
            if (!string.IsNullOrEmpty(MacroName))
            {
                t += " " + MacroName;
            }
            if (!string.IsNullOrEmpty(AreaName))
            {
                t += " " + AreaName;
            }
            return t;
        }
        #endregion

        public override void SetSpecificElementProperties()
        {
            SetMacroProperties();
        }
        public override void ResetSpecificElementProperties()
        {
            ResetMacroProperties();
        }

        /// <summary>
        /// Throws NotImplementedException unless a further subclass overrides it;
        /// CreateInternalVolume reaches this through SetSpecificElementProperties.
        /// </summary>
        protected virtual void SetMacroProperties()
        {
            throw new NotImplementedException("SetMacroProperties");
        }

        protected virtual void ResetMacroProperties()
        {
            throw new NotImplementedException("SetMacroProperties");
        }

        internal override void RestoreRuntimeData()
        {
            // The base method calls the virtual SetData, so the override below restores the macro
            // body from the linked construction property.
            base.RestoreRuntimeData();
        }

        /// <summary>
        /// Originalwerte in die nicht serialisierten Felder übernehmen
        /// </summary>
        /// <param name="macroInfo">Construction-Makro Beschreibung</param>
        void SetMacroData(IConstructionBody pickedMacroObject, Bauabschnitt_ConstructionMacroSelection macroInfo)
        {
            this.pickedMacroObject = pickedMacroObject;
        }

        /// <summary>
        /// The macro body is taken over only when the property's volume is an IConstructionBody;
        /// the base SetData then sets the polyline, link and options.
        /// </summary>
        internal override void SetData(Bauabschnitt_ConstructionProperty macroConstructionProperty, VolumeDescriptionPolyline polyline)
        {
            var vol = macroConstructionProperty.VolumeInfo;
            var macroBody = vol as IConstructionBody;
            if (macroBody != null)
            { 
                SetMacroData(macroBody, macroConstructionProperty.MacroInfo); 
            }

            base.SetData(macroConstructionProperty, polyline);
        }     
    }
}
