/*
 * Exposes the module's display settings for pipe and connector labels as plain booleans. The base
 * class keeps the object returned by WeldeLin.Get() at construction, and the two derived classes
 * read its ModuleOptions through that field on every property access, so each flag follows the
 * current setting rather than a copy taken earlier. A flag is true only when its setting equals
 * DisplayOption.Yes; any other value gives false.
 */
using torvaRel;

namespace WeldeLin
{
    public class DisplayTextOption
    {
        /// <summary>
        /// Set once by the base constructor, which runs before each derived constructor, and shared
        /// by every property below.
        /// </summary>
        protected WeldeLin kanal;

        public DisplayTextOption()
        {
            kanal = WeldeLin.Get();
        }
    }

    public class DisplayTextOptionHaltung : DisplayTextOption
    {
        public DisplayTextOptionHaltung()
        {
        }

        public bool ShowHaltungsGefaelle { get { return kanal.ModuleOptions.DisplayPipeSlope == DisplayOption.Yes; } }
        public bool ShowHaltungsLaenge { get { return kanal.ModuleOptions.DisplayPipeLength == DisplayOption.Yes; } }
        public bool ShowHaltungsDimension { get { return kanal.ModuleOptions.DisplayPipeDimension == DisplayOption.Yes; } }
        public bool ShowHaltungsMaterial { get { return kanal.ModuleOptions.DisplayPipeMaterial == DisplayOption.Yes; } }
        public bool ShowHaltungsMaterialkuerzel { get { return kanal.ModuleOptions.DisplayPipeMaterialAbbreviation == DisplayOption.Yes; } }
        public bool ShowHaltungsnummer { get { return kanal.ModuleOptions.DisplayPipeNumber == DisplayOption.Yes; } }
        public bool ShowHaltungsProfiltyp { get { return kanal.ModuleOptions.DisplayPipeProfileType == DisplayOption.Yes; } }
    }

    public class DisplayTextOptionHausanschluss : DisplayTextOption
    {
        public DisplayTextOptionHausanschluss()
        {
        }

        public bool ShowAnschlussNummer { get { return kanal.ModuleOptions.DisplayConnectorNumber == DisplayOption.Yes; } }
        public bool ShowAnschlussbezeichnung { get { return kanal.ModuleOptions.DisplayConnectorDescription == DisplayOption.Yes; } }
        /// <summary>
        /// The 2D, 3D and measured lengths are separate settings, so any combination of them,
        /// including none, may be shown.
        /// </summary>
        public bool ShowAnschlussLaenge2D { get { return kanal.ModuleOptions.DisplayConnectorLength2D == DisplayOption.Yes; } }
        public bool ShowAnschlussLaenge3D { get { return kanal.ModuleOptions.DisplayConnectorLength3D == DisplayOption.Yes; } }
        public bool ShowAnschlussLaengeGemessen { get { return kanal.ModuleOptions.DisplayConnectorLengthMeasured == DisplayOption.Yes; } }

        public bool ShowAnschlussDimension { get { return kanal.ModuleOptions.DisplayConnectorDimension == DisplayOption.Yes; } }
        public bool ShowAnschlussMaterial { get { return kanal.ModuleOptions.DisplayConnectorMaterial == DisplayOption.Yes; } }
        public bool ShowAnschlussMaterialkuerzel { get { return kanal.ModuleOptions.DisplayConnectorMaterialAbbreviation == DisplayOption.Yes; } }
    }
}
