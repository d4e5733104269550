/*
 * Connects the general application hooks inherited from Fachkonzept to the ditch editor window and
 * its shared controls. The Show methods place a control in the left or right dock panel of the
 * xfrmGrabeneditor instance and set that panel's title. The other overrides pass refresh, property
 * grid and node-expansion requests on to the shared xctrlFlaechendaten and xctrlMain instances.
 */
using System;
using System.Windows.Forms;
using MELSANOR;
using DevExpress.XtraEditors;


namespace GALVIRIO
{
    public class ModuleConnection : MELSANOR.Fachkonzept
    {
        #region Konstruktoren
        public ModuleConnection()
        {

        }
        #endregion

        #region private-Methoden

        /// <summary>
        /// Makes the chosen dock panel visible, adds the control and uses Titel as the panel
        /// caption. A Site value other than left or right changes no panel and only sets the
        /// control's docking.
        /// </summary>
        private void ShowToolbox(XtraUserControl myControl, string Titel, Site site)
        {
            if (site == Site.left)
            {
                xfrmGrabeneditor._Instance.leftDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                
                xfrmGrabeneditor._Instance.leftDockPanel.Controls.Add(myControl);
                xfrmGrabeneditor._Instance.leftDockPanel.Text = Titel;
            }
            else if (site == Site.right)
            {
                xfrmGrabeneditor._Instance.rightDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                // Requires the right panel to have at least one child control. The first child of
                // that first control is removed before the new control is added.
                if (xfrmGrabeneditor._Instance.rightDockPanel.Controls[0].Controls.Count > 0)
                {
                    xfrmGrabeneditor._Instance.rightDockPanel.Controls[0].Controls.RemoveAt(0);
                }

                xfrmGrabeneditor._Instance.rightDockPanel.Controls.Add(myControl);
                xfrmGrabeneditor._Instance.rightDockPanel.Text = Titel;
            }

            // Fill docking makes the control take the whole client area of the panel.
            myControl.Dock = DockStyle.Fill;
        }
        #endregion

        #region öffentliche Methoden
        public override void refreshAll()
        {
            // The base refresh runs first, then the data source is rebound, then the main view is
            // redrawn.
            base.refreshAll();

            xctrlFlaechendaten._Instance.setDataSource();
            xctrlMain._Instance.drawAll();
        }

        public override void setPropertyGrid(object actObject)
        {
            xctrlFlaechendaten._Instance.setPropertyGrid(actObject);
        }

        public override void ShowFlaechendaten()
        {
            ShowToolbox(xctrlFlaechendaten._Instance, "Flächendaten", Site.left);
        }

        public override void ShowCreateDitch()
        {
            ShowToolbox(xctrlGrabenAnlegen._Instance, "Grabenanlegen", Site.right);
        }

        public override void ShowCreateSubarea()
        {
            ShowToolbox(xctrlTeilflaecheAnlegen._Instance, "Teilflächeanlegen", Site.right);
            // setValue runs after the control is placed in the panel.
            xctrlTeilflaecheAnlegen._Instance.setValue();
        }

        public override void ShowPointKonstruction(Type objectType)
        {
            // Unlike the other Show methods, a new construction control is created on every call,
            // carrying the requested object type.
            xctrlPunktKonstruktion tempKonstruktion = new xctrlPunktKonstruktion();
            tempKonstruktion.objektType = objectType;
            ShowToolbox(tempKonstruktion, "Punkt", Site.right);
        }

        public override void expandGrabenNode(GARVOTOR_GRABEN graben)
        {
            xctrlFlaechendaten._Instance.expandGrabenNode(graben);
        }
        #endregion
        
        #region Stuff
        private enum Site
        {
            left = 0,
            right = 1
        }
        #endregion
    }
}
