/*
 * Project-tree node for the section data. It supplies a fixed display name, description and icon
 * name, draws nothing itself, and asks the module for a full graphic refresh when the node is
 * activated. Serialization only declares version 1 and then leaves all data to the base class.
 */
using torvaRel;
using caldero;

namespace zendaZa.garvotor_bauabschnitte
{
    internal class BauabschnittExternalProject : CommonDataExternalProject, solsaBex.garvotor_interface_node_displayname, solsaBex.garvotor_interface_node_displaydescription, solsaBex.garvotor_interface_node_iconname
    {
        internal static readonly string nodeName = "Bauabschnitte";
        internal static readonly string displayname = "Baustellen";
        private readonly string displayDescription = "Bauabschnitte";
        private readonly string iconName = "bauabschnitte_16x16.png";
        public BauabschnittExternalProject() : base() { }
        /// <summary>
        /// Version 1 adds no fields of its own, so neither switch case does anything. All state
        /// passes through the base call after the version has been declared.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            switch (cb.SerializationVersion)
            {
                case 1:
                    break;
                default:
                    break;
            }
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Reports true without adding anything to the display list.
        /// </summary>
        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            return true;
        }

        /// <summary>
        /// Redraws the whole module graphic each time this node becomes active.
        /// </summary>
        public override void ProjectNodeActivated()
        {
            BauabschnittModuleInterface._Instance.RefreshCompleteGraphic();
        }
        public string IF_GetNodeDisplayDescription()
        {
            return this.displayDescription;
        }

        public string GetNodeDisplayName()
        {
            return BauabschnittExternalProject.displayname;
        }

        public string GetNodeIconName()
        {
            return this.iconName;
        }
    }
}
