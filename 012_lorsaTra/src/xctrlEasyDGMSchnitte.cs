/*
 * Shows the project's free cut definitions as a list in a single shared user control and lets the
 * user display, edit or delete the selected cut, or pick a temporary control cut. The list is
 * filled from dgmProjectData._Instance.FreeCutList, with each cut wrapped so the list box shows
 * its name. Selecting an entry highlights the cut in the graphics and hands it to the shared
 * xctrleasyDGMAnzeigeSchnitt instance. Only LoadCutDefinitions, through ClearData, attaches the
 * context menu. LoadData, which runs on Load and after a delete, only refills the items.
 */
using System;


using GeometrieManager;

using lorlaZa;
using lorsaTra.easyDGM;
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace lorsaTra
{
    public sealed partial class xctrlEasyDGMSchnitte : XtraUserControl
    {
        /// <summary>
        /// Built anew by each ClearData call. Its single entry routes to PerformDisplayCurrentCut.
        /// </summary>
        System.Windows.Forms.ContextMenu contextMenu;
        /// <summary>
        /// List box entry whose ToString returns the cut's Name, so the cut itself is reachable
        /// from SelectedItem.
        /// </summary>
        private class selectItem
        {
            public bridaVik.DataStructures.dgmFreeCutDefinition CutDef;
            public selectItem()
            {
            }
            public override string ToString()
            {
                return CutDef.Name;
            }
        }
        /// <summary>
        /// Created on first access of _Instance. The private constructor leaves that property as
        /// the only way to get the control.
        /// </summary>
        private static xctrlEasyDGMSchnitte _instance;
        private xctrlEasyDGMSchnitte()
        {
            InitializeComponent();
        }
        public static xctrlEasyDGMSchnitte _Instance
        {
            get
            {
                if (_instance == null)
                {
                	_instance = new xctrlEasyDGMSchnitte();
                }
                return _instance;
            }
        }
        public void ClearData()
        {
            listBoxControlSchnitte.Items.Clear();
            // A fresh menu replaces the old one, so repeated clears do not add duplicate "Schnitt
            // anzeigen" entries.
            contextMenu = new System.Windows.Forms.ContextMenu();
            System.Windows.Forms.MenuItem mnuitemDisplay = new System.Windows.Forms.MenuItem("Schnitt anzeigen");
            mnuitemDisplay.Click += new EventHandler(callDisplayCut);
            contextMenu.MenuItems.Add(mnuitemDisplay);

            listBoxControlSchnitte.ContextMenu = contextMenu;

        }
        public void LoadCutDefinitions()
        {
            // Clearing first keeps cuts from being listed twice when the list is reloaded.
            this.ClearData();
            foreach (bridaVik.DataStructures.dgmFreeCutDefinition cutdef in bridaVik.DataStructures.dgmProjectData._Instance.FreeCutList)
            {
                this.AddCutData(cutdef);
            }
        }

        private void callDisplayCut(object sender, EventArgs e)
        {
            this.PerformDisplayCurrentCut();
        }

        public void PerformDisplayCurrentCut()
        {
            try
            {
                // With no selection, selItem is null and selItem.CutDef throws, so the empty catch
                // ends the call without opening anything.
                selectItem selItem = listBoxControlSchnitte.SelectedItem as selectItem;

                frmDialog frmDia = new frmDialog("Schnitt anzeigen", true, false, new lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt());
                frmDia.Show();
                xctrleasyDGMAnzeigeSchnitt._Instance.SetCutDefinition(selItem.CutDef);
            }
            catch
            {
            }
        }

        public void PerformDisplayControlCut()
        {
            // The control cut is built only in memory, with IsControlCut set. It is never added to
            // FreeCutList, so it does not appear in the list.
            bridaVik.DataStructures.dgmFreeCutDefinition cutdef = new bridaVik.DataStructures.dgmFreeCutDefinition();
            cutdef.IsControlCut = true;
            GeoObjectPolyline cutline = new GeoObjectPolyline();
            lorlaZa.graphicInteractiveContext GC = bridaVik.dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            // PerformDisplayControlCut opens the display dialog only if the user picks a polyline.
            // The interactive context is closed on both branches.
            if (GC.PickPolyline(cutline, false, 0.001))
            {
                cutdef.SetCutLine(cutline);
                GC.CloseContext();
                lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt XctrlAnzeigeSchnitt = new lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt();
                frmDialog frmDia = new frmDialog("Schnitt anzeigen", true, false, XctrlAnzeigeSchnitt);
                // The shown-form handler is registered before Show so that it is in place when the
                // form appears.
                frmDia.SetShownFormEvent(new frmDialog.EventOnShownForm(XctrlAnzeigeSchnitt.OnShownForm));
                frmDia.Show();
                xctrleasyDGMAnzeigeSchnitt._Instance.SetCutDefinition(cutdef);
            }
            else
            {
                GC.CloseContext();

            }
        }
        public void PerformChangeCurrentCut()
        {
            try
            {
                selectItem selItem = listBoxControlSchnitte.SelectedItem as selectItem;
                // Runs the grip tool on the selected cut in a new interactive context, closes the
                // grip tool's context, then highlights the edited cut again.
                graphicInteractiveGripTool._Instance.PerformWithSingleObject(ixderen.baseModuleInterface.GI.CreateInteractiveContext(), selItem.CutDef, true, null);
                graphicInteractiveGripTool._Instance.GC.CloseContext();
                ixderen.baseModuleInterface.GI.HighlightObject(selItem.CutDef, true, false, true);
            }
            catch
            {
            }
        }

        public void PerformRemoveCurrentCut()
        {
            try
            {
                selectItem selItem = listBoxControlSchnitte.SelectedItem as selectItem;
                // The cut is removed and the list reloaded only when the user answers Yes.
                if (System.Windows.Forms.MessageBox.Show("Schnitt " + selItem.CutDef.Name + " löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    bridaVik.DataStructures.dgmProjectData._Instance.RemoveDefinition(selItem.CutDef);
                    this.LoadData();
                }
            }
            catch
            {
            }
        }
        public void AddCutData(bridaVik.DataStructures.dgmFreeCutDefinition cutdef)
        {
            selectItem item = new selectItem();
            item.CutDef = cutdef;
            listBoxControlSchnitte.Items.Add(item);
        }
        /// <summary>
        /// Unlike LoadCutDefinitions, LoadData leaves the context menu as it is.
        /// </summary>
        public void LoadData()
        {
            listBoxControlSchnitte.Items.Clear();
            foreach(bridaVik.DataStructures.dgmFreeCutDefinition cutdef in bridaVik.DataStructures.dgmProjectData._Instance.FreeCutList)
            {
                selectItem item = new selectItem();
                item.CutDef = cutdef;
                int res = listBoxControlSchnitte.Items.Add(item);
            }
        }

        private void listBoxControlSchnitte_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection makes the access inside the try throw, so clearing the list does no
            // highlighting or display update.
            selectItem selItem = listBoxControlSchnitte.SelectedItem as selectItem;
            try
            {
                ixderen.baseModuleInterface.GI.HighlightObject(selItem.CutDef, true, false, true);
                xctrleasyDGMAnzeigeSchnitt._Instance.SetCutDefinition(selItem.CutDef);
            }
            catch
            {
            }
        }

        private void xctrlEasyDGMSchnitte_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }

    }
}
