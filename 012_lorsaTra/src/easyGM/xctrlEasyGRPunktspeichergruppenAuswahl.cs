/*
 * The base class's load runs first. The override then reads the point groups of the current master
 * project's point source and either adds them as selectable items or, when there are none, sets
 * NoSelectableElements and closes the hosting form. GetSelectedPoinGroups returns whatever the
 * base reports as selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torvaRel;

namespace lorsaTra.easyGM
{
    /// <summary>
    /// Selection of the project's point groups, listed by name; with none in the project the
    /// dialog closes and NoSelectableElements is set.
    /// </summary>
    public class xctrlEasyGRPunktspeichergruppenAuswahl : lorsaTra.Basis.xctrlEasyVKUAuswahlBase<CommonDataPointGroupBase>
    {
        public xctrlEasyGRPunktspeichergruppenAuswahl()
        {
            Name = "xctrlEasyGRPunktspeichergruppenAuswahl";
            // This maps a property name to its column caption. Only the group name is shown,
            // captioned "Name".
            GridFieldNames = new Dictionary<string, string>
            {
                { nameof(CommonDataPointGroupBase.GroupName), "Name" }
            };
        }

        public List<CommonDataPointGroupBase> GetSelectedPoinGroups()
        {
            return GetSelectedItems();
        }

        protected override void xctrlEasyAuswahl_Load(object sender, EventArgs e)
        {
            // The base load runs before the items are added, so its setup is in place first.
            base.xctrlEasyAuswahl_Load(sender, e);
            List<CommonDataPointGroupBase> groups = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Cast<CommonDataPointGroupBase>().ToList();
            // With no groups, no items are added, and the form is closed right away. Callers check
            // NoSelectableElements to tell this apart from a user choice.
            if (groups.Count == 0)
            {
                NoSelectableElements = true;
                SurfaceManagement.Functions.CloseParentForm(this, false);
                return;
            }
            AddItemRange(groups);
        }
    }
}
