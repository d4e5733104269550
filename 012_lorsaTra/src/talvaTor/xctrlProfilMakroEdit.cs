/*
 * Lets the user pick one standard path macro for an allocation and shows the chosen macro in a 2D
 * preview. The constructor gathers the loaded standard path macros and finds the one whose GUID
 * matches the allocation's first macro id. It then connects the graphics module and calls
 * LoadData, which lists an empty entry first, then every macro, and preselects the matched one.
 * Changing the selection redraws the preview through the shared GI and SelectedMacro. The OK
 * button writes the selected macro's GUID into the current allocation and closes the right panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using ixderen.Koerper3DFunctions;
using garvotor_Imagemanagement;
using zendaZa;
using lorlaZa;
using zendeRa;
using pririVan;
using DevExpress.XtraLayout.Utils;

namespace talvaTor
{
    public partial class xctrlProfilMakroEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Graphics module of the local 2D control, created by CheckGraphicConnection; LoadData and
        /// the selection handler use it without a null check, so it must exist before they run.
        /// </summary>
        private graphicDataSourceModule GI;
        /// <summary>
        /// Macro drawn in the preview; null while the empty entry or nothing is selected.
        /// </summary>
        private garvotorProfileMacro SelectedMacro;
        /// <summary>
        /// Macro matched from the allocation's stored id, used only to preselect a list entry;
        /// stays null when there is no match.
        /// </summary>
        private garvotorProfileMacro _previousProfileMacro;
        List<ToolMacroGatherer.ToolClassLoadedMacro> projectMacros = new List<ToolMacroGatherer.ToolClassLoadedMacro>();

        public xctrlProfilMakroEdit(pririVan.GARVOTOR_PointcodeLVPosAllocation allocation)
        {
            InitializeComponent();

            lci_MacroSelection.Text = garvotorProfileMacroTools.GetMacroDescription();

            if (DesignMode)
                return;

            SetIcons();

            var gatherer = new ToolMacroGatherer();
            projectMacros = gatherer.GetLoadedStandardPathMacros();

            //Vorherige Pfadmakro zu diesem Makrotyp  bestimmen und selektieren
            if (allocation.MacroIds.Any())
            {
                // Only the first stored macro id is compared, so with several ids only the first
                // can be preselected.
                var macros = projectMacros.Where(p => p.Macro.GetID().GetGUID() == allocation.MacroIds.FirstOrDefault());
                if (macros.Any())
                    _previousProfileMacro = macros.First().Macro;
            }
            // The graphics module must be created before LoadData, because LoadData draws through
            // GI outside its try block.
            CheckGraphicConnection();
            LoadData();
        }

        private void SetIcons()
        {
            try
            {
                // If the icon cannot be loaded, the error is ignored and the button has no image.
                but_Ok.Image = Management._Instance.GetImage(garvotorImageName.p1.garvotor_cadItemOk24x24, true, 24,24);
            }
            catch { }
        }

        #region Private Methods

        private void CheckGraphicConnection()
        {
            if (GI == null)
                GI = localGraphicControl2D.InitLocalGraphicModule();
        }

        #endregion
        #region Eventhandler

        private void xctrlProfilMakroEdit_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
        }

        /// <summary>
        /// Zeichne diese Profilmakro im GraficContrl
        /// </summary>
        private void DrawSelectedMacro()
        {
            var GL = GI.GL;
            var a = 0.01;
            var b = 0.01;
            var vertical = true;
            // When no macro is selected, nothing is drawn.
            SelectedMacro?.drawGrafic(GL, a, b, vertical,false,false);
        }
        #endregion
        public void LoadData()
        {
            listBoxControl_Macro.Items.Clear();

            //Leergefäss Makro vorhanden -> Das muss immer drin sein
            var lmEmptyMacro = new garvotorProfileMacro { _Name = LocalListBoxElement.EmptyName };
            // The empty entry always sits at index 0; the selection handler treats that index as
            // "no macro".
            var l = listBoxControl_Macro.Items.Add(new LocalListBoxElementMacro(lmEmptyMacro, true));

            SetCurrentSelection();

            DrawSelectedMacro();

            // Errors from redrawing or zooming are ignored, so a failed preview does not stop the
            // control from loading.
            try
            {
                GI.RedrawNew();
                GI.ZoomAll();
                localGraphicControl2D.ZoomFACTOR(1.1);
            }
            catch
            {
            }
        }

        private void SetCurrentSelection()
        {
            var hasPreviousMacro = _previousProfileMacro != null;

            foreach (var m in projectMacros)
            {
                var lm = new LocalListBoxElementMacro(m.Macro);
                var i = listBoxControl_Macro.Items.Add(lm);

                if (!hasPreviousMacro)
                    continue;

                if (_previousProfileMacro.GetID().GetGUID() == m.Macro.GetID().GetGUID())
                {
                    // The handler is detached so that preselecting does not clear and redraw the
                    // preview; LoadData draws SelectedMacro once afterwards. Count - 1 is the
                    // entry just added: with the empty entry at 0, a match on the third macro
                    // gives index 3.
                    listBoxControl_Macro.SelectedIndexChanged -= listBoxControl_Macro_SelectedIndexChanged;
                    listBoxControl_Macro.SelectedIndex = listBoxControl_Macro.Items.Count - 1;
                    lm.SetLastSelected();
                    SelectedMacro = lm.Macro;
                    listBoxControl_Macro.SelectedIndexChanged += listBoxControl_Macro_SelectedIndexChanged;
                }
            }
        }

        #region Local class

        private class LocalListBoxElementMacro : LocalListBoxElement
        {
            private garvotorProfileMacro internalMacro = new garvotorProfileMacro();

            public LocalListBoxElementMacro(garvotorProfileMacro macro, bool emptyMacro = false) : base(emptyMacro)
            {
                internalMacro = macro;
            }

            public garvotorProfileMacro Macro
            {
                get { return internalMacro; }
            }

            public override string ToString()
            {
                return ToString(internalMacro.GetDisplayName, internalMacro.GetSaveFileName);
            }
        }

        #endregion

        private void listBoxControl_Macro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the empty entry and -1 means no selection; both clear the preview.
            if (listBoxControl_Macro.SelectedIndex == 0 || listBoxControl_Macro.SelectedIndex == -1)
            {
                SelectedMacro = null;
                GI.GL.Clear();
                GI.RedrawNew();
            }
            else
            {
                GI.GL.Clear();
                // The color is added before drawing so that the macro is drawn in dark blue.
                GI.GL.AddColorDef(System.Drawing.Color.DarkBlue);

                var lm = listBoxControl_Macro.Items[listBoxControl_Macro.SelectedIndex] as LocalListBoxElementMacro;

                if (lm != null)
                {
                    SelectedMacro = lm.Macro;

                    DrawSelectedMacro();
                    GI.RedrawNew();

                    GI.ZoomAll();
                    localGraphicControl2D.ZoomFACTOR(1.1);
                }
            }
        }

        private void but_Ok_Click(object sender, EventArgs e)
        {
            var fachkonzept = pririVan.Fachkonzept._Instance;
            var sm = listBoxControl_Macro.SelectedItem as LocalListBoxElementMacro;
            GARVOTOR_PointcodeLVPosAllocation alloc = fachkonzept._ActAllocation;
            // If no item is selected, or it is not a macro entry, sm is null and Guid.Empty is
            // stored.
            alloc.EditMacros(new List<Guid> { sm?.Macro?.GetID().GetGUID() ?? Guid.Empty });
            fachkonzept.CloseRightPanel(true);
        }
    }
}
