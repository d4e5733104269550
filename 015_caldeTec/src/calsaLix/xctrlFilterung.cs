using System.Collections.Generic;
using DevExpress.XtraEditors;
using static selbeLor.objectIdentityFramework;

namespace calsaLix
{
    /// <summary>
    /// Filter panel of the dialog that links an activity with places: the modules, storeys and
    /// objects chosen, each as the objects themselves and as their links.
    /// </summary>
    public class xctrlFilterung : XtraUserControl
    {
        public List<object> _ListOfSelectedModuls { get; } = new List<object>();

        public List<ID_LongLink> _ListOfSelectedModulsLink { get; } = new List<ID_LongLink>();

        public List<object> _ListOfSelectedGeschosse { get; } = new List<object>();

        public List<ID_LongLink> _ListOfSelectedGeschosseLink { get; } = new List<ID_LongLink>();

        public List<object> _ListOfSelectedObjects { get; } = new List<object>();

        public List<ID_LongLink> _ListOfSelectedObjectsLink { get; } = new List<ID_LongLink>();

        /// <summary>
        /// The choice is valid once at least one object is chosen.
        /// </summary>
        public bool validInputs()
        {
            return _ListOfSelectedObjectsLink.Count > 0;
        }

        /// <summary>
        /// Nothing to mark while no object is chosen in a combo box.
        /// </summary>
        public void markUsedObjectInComboBox()
        {
        }
    }
}
