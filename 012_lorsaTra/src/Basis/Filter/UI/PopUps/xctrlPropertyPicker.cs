/*
 * Lists each given property selection as a check box and returns the properties of the checked
 * ones. The caller handles OnUserAccept and then reads GetSelected and IsValid itself. The OK
 * button does nothing but raise the event, so closing and checking for an empty choice are left to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    /// <summary>
    /// Picks properties out of the given property selections: one check box per column property,
    /// enabled only where the property may be deleted. OK raises OnUserAccept; IsValid tells
    /// whether anything was checked.
    /// </summary>
    public class xctrlPropertyPicker : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly CheckedListBoxControl checkedListBoxControlProperties = new CheckedListBoxControl { Name = "checkedListBoxControlProperties", Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Dock = DockStyle.Bottom };

        public xctrlPropertyPicker(IEnumerable<PropertySelection> selections)
        {
            Name = "xctrlPropertyPicker";
            Size = new System.Drawing.Size(350, 300);
            Controls.Add(checkedListBoxControlProperties);
            Controls.Add(simpleButtonOK);
            foreach (var selection in selections)
            {
                // The item's value is the selection itself, so GetSelected can cast it back. Items
                // start unchecked, and the last argument enables only deletable ones; a caption
                // "Height" of type "double" shows as "Height (double)".
                checkedListBoxControlProperties.Items.Add(new CheckedListBoxItem(selection, $"{selection.PropertyColumnCaption} ({selection.PropertyTypeString})", System.Windows.Forms.CheckState.Unchecked, selection.IsDeletable));
            }
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("SolviNo.BasicRenderSurface.bSetze_aktiv.png", true, 24, 24);
            // With no subscriber, the ?. makes a click do nothing.
            simpleButtonOK.Click += (s, e) => OnUserAccept?.Invoke(this, EventArgs.Empty);
        }

        public List<selneVo.PropertyBase> GetSelected()
        {
            // Only checked items are read, so with nothing checked this returns an empty list.
            return checkedListBoxControlProperties.CheckedItems.Cast<CheckedListBoxItem>().Select(i => ((PropertySelection)i.Value).Property).ToList();
        }

        public bool IsValid => checkedListBoxControlProperties.CheckedItemsCount > 0;

        public event System.Action<object,object> OnUserAccept;
    }
}
