using System;
using solvino;
using caldero;
using fennoNor;
using briraTo.DataStructures;
using solsaBex;

namespace briraTo
{
    /// <summary>
    /// Marked obsolete, but the type still registers itself as the module instance.
    /// </summary>
    [fennoNor.garvotor_system.Attributes.Orphaned(fennoNor.garvotor_system.Attributes.OrphanedAttribute.TypeStatus.Deprecated)]
    public class aufmassassistentModuleInterface : caltaBex.ModuleBase, garvotor_interface_moduleAufmassassistent
    {
        /// <summary>
        /// The constructor publishes this object through the shared data interface, so the static
        /// field below must be created before any caller reads that interface.
        /// </summary>
        private aufmassassistentModuleInterface ()
        {
            solsaBex.InterfaceModuleAufmassassistent._Instance = this;
        }

        /// <summary>
        /// Created eagerly when the type is first used, so the registration in the constructor runs
        /// exactly once.
        /// </summary>
        private static aufmassassistentModuleInterface _instance = new aufmassassistentModuleInterface();
        /// <summary>
        /// Gibt die Singleton-Instanz des Moduls zurück
        /// </summary>
        public new static aufmassassistentModuleInterface _Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Registriert das Modul beim Projektmanagement
        /// </summary>
        public override void IF_RegisterModule ()
        {
            // Always registers the singleton, no matter which instance this method is called on.
            var module = _Instance;
            module.ModuleInformation.ModuleName = "Aufmassassistent";
            module.ModuleInformation.ModuleDisplayName = "Aufmassassistent";
            caltaBex.projectManagermentInterface._Instance.RegisterModule(module);
        }

        /// <summary>
        /// Gibt den Namen des Moduls zurück
        /// </summary>
        public override string GetTitle ()
        {
            return "Aufmassassistent";
        }
        
        /// <summary>
        /// Gibt die Anzeige des Moduls zurück
        /// </summary>
        public override string GetCaption ()
        {
            return "Aufmass automatisch";
        }

        /// <summary>
        /// Gibt den vollständigen Namen des Moduls zurück
        /// </summary>
        public override string IF_GetFullName ()
        {
            // Example: "Aufmassassistent - Aufmass automatisch".
            return GetTitle() + " - " + GetCaption();
        }

        /// <summary>
        /// This module has no local graphic to refresh.
        /// </summary>
        public override void PerformRefreshLocalGraphic()
        {
        }
    }
}
