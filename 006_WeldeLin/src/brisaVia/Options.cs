/*
 * Keeps application-wide settings in a single lazily created instance. These are a numeric limit
 * and the module's name and description, which are read from the current supply pipe project when
 * there is one.
 */
using zendaZa;
using fennoNor;

namespace brisaVia
{
    public sealed class Options
    {
        private static Options instance;

        /// <summary>
        /// The limit is 100 until a caller sets _Grenzwert.
        /// </summary>
        private int grenzwert = 100;

        Options()
        {
        }

        public static Options _Instance
        {
            get
            {
                // Created on first access. The constructor is private, so this is the only way to
                // obtain an instance.
                if (instance == null)
                {
                    instance = new Options();
                }

                return instance;
            }
        }

        public int _Grenzwert
        {
            get { return grenzwert; }
            set { grenzwert = value; }
        }

        public string _ModuleName
        {
            get
            {
                // Falls back to "Versorgungsleitungen" when there is no root node or the node does
                // not wrap a SupplyPipeProject. The description below falls back to an empty
                // string in the same cases.
                var rootnode = SupplyPipeModuleInterface._Instance.ProjectRootNode;

                if (rootnode != null)
                {
                    var project = rootnode.InternalObject as SupplyPipeProject;
                    if (project != null)
                    {
                        return project.GetNodeDisplayName();
                    }
                }

                return "Versorgungsleitungen";
            }
        }

        public string _ModuleDescription
        {
            get
            {
                var rootnode = SupplyPipeModuleInterface._Instance.ProjectRootNode;

                if (rootnode != null)
                {
                    var project = rootnode.InternalObject as SupplyPipeProject;
                    if (project != null)
                    {
                        return project.IF_GetNodeDisplayDescription();
                    }
                }

                return "";
            }
        }
    }
}
