/*
 * Implements the window-side operations of the Fachkonzept base class for the allocation window
 * xfrmCodeWithLVPosAllocation. Edit actions build a new editor control for the current allocation
 * (Fachkonzept._Instance._ActAllocation) and put it into the left or right panel in place of
 * whatever was there. Closing the right panel only disables its controls, and can also refresh the
 * point code navigation control. Imports and new point codes go to the shared Fachkonzept instance
 * first, and the navigation control is refreshed afterwards.
 */
using DevExpress.XtraEditors;
using pririVan;
using caltaBex;
using bridaVo;
using brisaVia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace talvaTor
{
    internal class ModuleConnection : pririVan.Fachkonzept //Kommunikation zwischen Hauptfenster und Fachkonzept
    {

        public enum Site
        {
            left,
            right,
        }

        public ModuleConnection()
        {
        }

        /// <summary>
        /// Fills the chosen panel through ReplaceControlsWithNew and then docks the control to fill
        /// it; the Dock assignment runs for every site value.
        /// </summary>
        private void ShowToolbox(xfrmCodeWithLVPosAllocation ribbonform, XtraUserControl myControl, string Titel, Site site)
        {
            switch (site)
            {
                case Site.left:
                    {
                        PanelControl myPanel = ribbonform.Get_leftPanelControl;
                        ReplaceControlsWithNew(myControl, Titel, myPanel);
                        break;
                    }
                case Site.right:
                    {
                        PanelControl myPanel = ribbonform.Get_rightPanelControl;
                        ReplaceControlsWithNew(myControl, Titel, myPanel);
                        break;
                    }
            }
            myControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Clearing first leaves exactly one control in the panel, and the panel text becomes the
        /// given title.
        /// </summary>
        private void ReplaceControlsWithNew(XtraUserControl myControl, string Titel, PanelControl myPanel)
        {
            myPanel.Controls.Clear();
            myPanel.Text = Titel;
            myPanel.Controls.Add(myControl);
        }

        public override void ShowCodeHinzufuegen(Object ribbonForm)
        {
            ShowPunktcodeNameFrame();
        }

        /// <summary>
        /// The existing point code strings are handed to the input dialog with the prompt. Only
        /// when the dialog returns true is the new code added, and then the right panel is closed
        /// with a refresh so the navigation control shows it.
        /// </summary>
        void ShowPunktcodeNameFrame()
        {
            IEnumerable<GARVOTOR_Code> codes = pririVan.Fachkonzept._Instance.GetPointCodes();
            List<string> codesStr = codes.Select(c => c.PointCode).ToList<string>();
            if (fenreNo.InputInterface.Instance.InputName("Name des neuen Punktcodes.", codesStr, out string name))
            {
                GARVOTOR_Code myCode = new GARVOTOR_Code { PointCode = name };
                pririVan.Fachkonzept._Instance.AddPointCode(myCode);
                pririVan.Fachkonzept._Instance.CloseRightPanel(true);
            }
        }

        public override void ShowPositionAndern(Object ribbonForm)
        {
            // A ribbonForm that is not an xfrmCodeWithLVPosAllocation throws ArgumentException
            // here. ShowMyTypeAndern handles the same case by returning silently.
            xfrmCodeWithLVPosAllocation ribbonform = ribbonForm as xfrmCodeWithLVPosAllocation ?? throw new ArgumentException("ribbonForm is not from type: MasterRibbonForm", nameof(ribbonForm));
            ShowToolbox(ribbonform, new xctrlLVPositionAendern(pririVan.Fachkonzept._Instance._ActAllocation), "Linienverlauf-Position", Site.right);
        }

        public override void ShowMakroAndern(Object ribbonForm)
        {
            xfrmCodeWithLVPosAllocation ribbonform = ribbonForm as xfrmCodeWithLVPosAllocation ?? throw new ArgumentException("ribbonForm is not from type: MasterRibbonForm", nameof(ribbonForm));
            ShowToolbox(ribbonform, new xctrlProfilMakroEdit(pririVan.Fachkonzept._Instance._ActAllocation), "Profil (Makro)", Site.right);
        }

        public override void ShowLayerDefinitionAndern(Object ribbonForm)
        {
            xfrmCodeWithLVPosAllocation ribbonform = ribbonForm as xfrmCodeWithLVPosAllocation ?? throw new ArgumentException("ribbonForm is not from type: MasterRibbonForm", nameof(ribbonForm));
            ShowToolbox(ribbonform, new xctrlLayerDefinitionEdit(pririVan.Fachkonzept._Instance._ActAllocation), "Layerdefinition", Site.right);
        }

        public override void ShowSupplyPipeTypeAndern(object ribbonForm)
        {
            // The provider comes from an "as" cast, so it is null when that module instance does
            // not implement IAllocationDataProvider.
            ShowMyTypeAndern<SupplyPipeType>(ribbonForm, pririVan.Fachkonzept._Instance._ActAllocation, solsaBex.InterfaceModuleVL._Instance as IAllocationDataProvider, "Versorgungsart", Site.right);
        }

        /// <summary>
        /// Forwards to the internal overload and always places the editor in the right panel.
        /// </summary>
        public override void ShowMyTypeAndern<T>(object ribbonForm, GARVOTOR_PointcodeLVPosAllocation allocation, IAllocationDataProvider allocationDataProvider, string header)
        {
            ShowMyTypeAndern<T>(ribbonForm, allocation, allocationDataProvider, header, Site.right);
        }

        internal void ShowMyTypeAndern<T>(object ribbonForm, GARVOTOR_PointcodeLVPosAllocation allocation, IAllocationDataProvider allocationDataProvider, string header, Site site = Site.right) where T : class, bridaVo.IAllocationData, new()
        {
            // A ribbonForm of the wrong type makes this return with nothing shown and no
            // exception.
            xfrmCodeWithLVPosAllocation ribbonform = ribbonForm as xfrmCodeWithLVPosAllocation;
            if (ribbonform == null)
            {
                return;
            }
            ShowToolbox(ribbonform, new xctrlAllocationDataEdit<T>(allocation, allocationDataProvider), header, site);
            return;
        }

        public override void ImportPointCodes(PointCodeImportTypes importType)
        {
            // Sources are a file import, or all survey codes of the current project's point or
            // line source. An unknown import type, or a null result from the source, ends the
            // method before any codes are added or anything is refreshed.
            ISurveyContainer surveys = null;
            switch (importType)
            {
                case PointCodeImportTypes.Obmeno_pal:
                    PointsAndLinesOBMENOImportTool pl = new PointsAndLinesOBMENOImportTool();
                    surveys = pl.ImportPointsAndLinesXML(true);
                    break;
                case PointCodeImportTypes.Pointsource:
                    surveys = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.GetAllSurveyCodes();
                    break;
                case PointCodeImportTypes.Linesource:
                    surveys = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetAllSurveyCodes();
                    break;
                default:
                    return;
            }
            if (surveys == null) return;
            // Codes are added before the refresh, so the navigation control of the singleton form
            // reloads them.
            pririVan.Fachkonzept.AddNewCodes(pririVan.Fachkonzept.GetImportCodes(surveys));
            xfrmCodeWithLVPosAllocation myForm = xfrmCodeWithLVPosAllocation._Instance;
            RefreshAll(myForm.Get_PointcodeNavigationControl);
        }

        /// <summary>
        /// Direct cast, so an argument that is not an xctrlPointcodeData throws
        /// InvalidCastException.
        /// </summary>
        public override void RefreshAll(Object myControl)
        {
            ((xctrlPointcodeData)myControl).setDataSource();
        }

        /// <summary>
        /// The editor stays in the right panel but disabled until the next ShowToolbox call
        /// replaces it.
        /// </summary>
        public override void CloseRightPanel(bool refresh)
        {
            xfrmCodeWithLVPosAllocation rib = xfrmCodeWithLVPosAllocation._Instance;
            disableToolbox(rib, Site.right);
            if (refresh) RefreshAll(rib.Get_PointcodeNavigationControl);
        }

        public override void DeleteFocusedNodeElement(Object myControl)
        {
            ((xctrlPointcodeData)myControl).deleteFocudesNodeElement();
        }

        /// <summary>
        /// The caller gets true and the chosen file only when the dialog returns Yes. Any other
        /// result gives false and an empty path.
        /// </summary>
        protected override bool ShowVorlageWahl(string[] files, out string selectedFilepath)
        {
            if (xctrlVorlageLaden.CallDialog(files) == DialogResult.Yes)
            {
                selectedFilepath = xctrlVorlageLaden.SelectedFile;
                return true;
            }
            selectedFilepath = string.Empty;
            return false;
        }

        /// <summary>
        /// Saves globally first and then to the project under the entered name. Nothing is saved if
        /// the input dialog returns false.
        /// </summary>
        public override void ShowVorlageSpeichern()
        {
            if(fenreNo.InputInterface.Instance.InputName("Name der Vorlage.", out string name))
            {
                pririVan.Fachkonzept._Instance.PerformSaveGlobal(name);
                pririVan.Fachkonzept._Instance.PerformSaveProject();
            }
        }

        /// <summary>
        /// Disables only the direct child controls of the panel.
        /// </summary>
        private void disableToolbox(xfrmCodeWithLVPosAllocation ribbonform, Site site)
        {
            switch (site)
            {
                case Site.left:
                    foreach (Control c in ribbonform.Get_leftPanelControl.Controls)
                    {
                        c.Enabled = false;
                    }
                    break;
                case Site.right:
                    foreach (Control c in ribbonform.Get_rightPanelControl.Controls)
                    {
                        c.Enabled = false;
                    }
                    break;
            }
        }
    }
}
