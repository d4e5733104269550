/*
 * Declares a contract for containers that return their ribbon bar items and WinForms controls,
 * expose a list of disabled components, and switch components, including additional ones, enabled
 * or disabled. It inherits the ribbon-cloneable change events.
 */
using System.Collections.Generic;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

public interface IComponentEnablingContainer : IRibbonCloneable
{
    List<System.ComponentModel.Component> DisabledComponents { get; }

    IEnumerable<BarItem> GetBarItems();

    IEnumerable<System.Windows.Forms.Control> GetControls();

    void SetComponentsEnabled(bool enabled);

    void SetAdditionalComponentsEnabled(bool enabled);
}
