/*
 * Extends IFormRoot with a right side panel: add a titled XtraUserControl, hide the panel, and be
 * notified when it is hidden.
 */
using DevExpress.XtraEditors;
using fennoNor.garvotor_common;
using System;

namespace solvino.garvotor_common
{
    public interface IMainForm : IFormRoot
    {
        event Action DockPanelRightHidden;

        void AddToSidePanelRight(XtraUserControl control, string text);

        void HideSidePanelRight();
    }
}
