/*
 * Base class for projects attached to a module; it holds a back-reference to that module and its
 * own graphic data module, and has virtual load, save and refresh hooks that default to false.
 */
using lorlaZa;

namespace caltaBex
{
    public class ProjectBase
    {
        ModuleBase connectedModule;
        public graphicDataSourceModule graphicInterface;

        public ProjectBase()
        {
            // Created without registering it; ModuleBase.ConnectWithProject registers it with the
            // shared graphic connection.
            graphicInterface = new graphicDataSourceModule();
        }

        public ModuleBase ConnectedModule
        {
            get
            {
                return connectedModule;
            }
            set
            {
                connectedModule = value;
            }
        }

        public graphicDataSource graphicConnection
        {
            get
            {
                // Returns the shared connection from the singleton, not this project's
                // graphicInterface.
                return projectManagermentInterface._Instance.GraphicConnection;
            }
        }

        /// <summary>
        /// Lädt das Projekt aus einem File.
        /// </summary>
        public virtual bool PROJECT_LoadOrCreate() { return false; }

        /// <summary>
        /// Speichert das Projekt in ein File.
        /// </summary>
        public virtual bool PROJECT_Save() { return false; }
        
        public virtual bool PROJECT_RefreshCompleteGrafic() {return false;}
        public virtual void PROJECT_ConnectToBaseDataManagement() { }
    }
}
