using System;
using System.Collections.Generic;
using System.Linq;
using easyLC;
using caltaBex;
using fennoNor.Extensions.Generic;
using System.Windows.Forms;

namespace lorsaTra.Common
{
    /// <summary>
    /// Factory methods that build module-selection controls for each export type and show them in a
    /// modal dialog that returns the user's choice.
    /// </summary>
    public static class CommonModuleSelectionWithOptionsPresets
    {
        /// <summary>
        /// Creates a CPI-XML-based <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> control which shows all modules which produce CPI-XML output.
        /// </summary>
        /// <typeparam name="TOptions">Global options class (type) to bind to the common global option class for the resulting list.</typeparam>
        /// <param name="type">CPI-XML type to filter for and to show in the resulting list of modules (<see cref="CPIXMLModuleSelection.ModuleResponsibility"/>).</param>
        /// <param name="globalOptions">Global options class to bind to the resulting list (<see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}.GlobalOptions"/>).</param>
        /// <returns>
        /// A control which shows all possible CPI-XML modules which produce output matching filter <see paramref="type"/> and which
        /// enables the user to change the global options using UI elements.
        /// </returns>
        private static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, TOptions> CreateCPIXMLBasedModuleSelection<TOptions>(
            ResponsibilityType type, TOptions globalOptions) where TOptions : class
        {
            // Create module option list with type.
            var moduleOptions = new List<CPIXMLModuleSelection>();
            // A project module is kept only if its name matches a registered module with a
            // non-empty name whose feature is licensed; unregistered or unlicensed modules never
            // appear in the list.
            var modules = projectManagermentInterface._Instance.ModuleList.Select(m => new
                   {
                       Module = ModuleRegistry.All.FirstOrDefault(mod => mod.ModuleName == m.ModuleInformation.ModuleName),
                       OriginalModule = m
                   })
                   .Where(item =>
                       item.Module != null
                       && !string.IsNullOrEmpty(item.Module.ModuleName)
                       && LicenceManager.Instance.IsModuleLicenced(item.Module.FeatureId))
                   .Select(item => item.OriginalModule);

            var groupRequired = false;
            foreach (var module in modules)
            {
                // Collects every responsibility of this module that matches the requested type;
                // one module can yield several rows.
                var responsibilities = module.ModuleResponsibilities.Where(r => r.MatchAny(type)).ToList();
                if (responsibilities.Count == 0)
                {
                    // Modules with no matching responsibility add no rows, so the list can end up
                    // empty when nothing matches or nothing is licensed.
                    continue;
                }

                // Only add group-by column if more than one module is linked to a CPI-XML export.
                if (responsibilities.Count > 1)
                {
                    // Grouping is turned on only when a single module contributes two or more
                    // rows; many modules with one row each stay ungrouped.
                    groupRequired = true;
                }

                // Create many entries with the same module but different CPI-XML export-styles (e.g. PRIROZO and PRIROZOLineworkFormat).
                responsibilities
                    .Select(r => new CPIXMLModuleSelection(module, r)
                    {
                        Description = r.Description,
                        Checked = true
                    })
                    .ForEach(o => moduleOptions.Add(o));
            }

            // Create the control.
            var ctrl = new CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, TOptions>(
                moduleOptions, globalOptions);

            // Configure grid control.
            if (groupRequired)
            {
                // Rows are grouped by name so the several entries of one module sit together under
                // a single group.
                ctrl.GroupByName();
                // Column widths are fitted again after grouping, because grouping changes the
                // layout of the grid.
                ctrl.GridView.EndGrouping += (s, e) => ctrl.GridView.BestFitColumns();
            }

            // The control owns the global options instance passed in; the caller reads it back
            // through GlobalOptions after the dialog.
            return ctrl;
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> instance filtering for modules which produce CPI-XML output for CPIXML export.
        /// </summary>
        /// <param name="uiOwner">The form to use as owner for message boxes.</param>
        /// <returns>Module option with filter for CPI-XML modules and with CPI-XML-styled global options.</returns>
        public static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, CPIXMLExportOptions> CPIXML(Form uiOwner)
        {
            // The plain CPI-XML export and the QTO and MMC variants use the same CPI_XML filter
            // and differ only in their options type.
            return CreateCPIXMLBasedModuleSelection(
                ResponsibilityType.CPIXML, new CPIXMLExportOptions(uiOwner));
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> instance filtering for modules which produce CPI-XML output for CPIXML QTO export.
        /// </summary>
        /// <param name="uiOwner">The form to use as owner for message boxes.</param>
        /// <returns>Module option with filter for CPI-XML modules and with CPI-XML-styled global options.</returns>
        public static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, CPIXMLExportOptionsQtoCalculation> CPIXMLQtoCalculation(Form uiOwner)
        {
            return CreateCPIXMLBasedModuleSelection(
                ResponsibilityType.CPIXML, new CPIXMLExportOptionsQtoCalculation(uiOwner));
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> instance filtering for modules which produce CPI-XML output for 3D-PDF export.
        /// </summary>
        /// <param name="uiOwner">The form to use as owner for message boxes.</param>
        /// <returns>Module option with filter for CPI-XML modules and with 3D-PDF-styled global options.</returns>
        public static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, PDF3DExportOptions> PDF3D(Form uiOwner)
        {
            return CreateCPIXMLBasedModuleSelection(
                ResponsibilityType.PDF3D, new PDF3DExportOptions(uiOwner));
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> instance filtering for modules which produce CPI-XML output for IFC export.
        /// </summary>
        /// <param name="uiOwner">The form to use as owner for message boxes.</param>
        /// <returns>Module option with filter for CPI-XML modules and with IFC-styled global options.</returns>
        public static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, IFCExportOptions> IFC(Form uiOwner)
        {
            return CreateCPIXMLBasedModuleSelection(
                ResponsibilityType.IFC, new IFCExportOptions(uiOwner));
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> instance filtering for modules which produce CPI-XML output for OBJ export.
        /// </summary>
        /// <param name="uiOwner">The form to use as owner for message boxes.</param>
        /// <returns>Module option with filter for CPI-XML modules and with OBJ-styled global options.</returns>
        public static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, OBJExportOptions> OBJ(Form uiOwner)
        {
            return CreateCPIXMLBasedModuleSelection(
                ResponsibilityType.OBJ, new OBJExportOptions(uiOwner));
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> instance filtering for modules which produce CPI-XML output for MMC export.
        /// </summary>
        /// <param name="uiOwner">The form to use as owner for message boxes.</param>
        /// <returns>Module option with filter for CPI-XML modules and with MMC-styled global options.</returns>
        public static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, MMCExportOptions> MMC(Form uiOwner)
        {
            // MMC uses the CPI_XML responsibility filter, not a type of its own, so it lists the
            // same modules as the CPI-XML export.
            return CreateCPIXMLBasedModuleSelection(
                ResponsibilityType.CPIXML, new MMCExportOptions(uiOwner));
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/> instance filtering for modules which produce CPI-XML output for internal export.
        /// </summary>
        /// <param name="uiOwner">The form to use as owner for message boxes.</param>
        /// <returns>Module option with filter for CPI-XML modules and with internal export-styled global options.</returns>
        public static CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, InternalExportOptions> Internal(Form uiOwner)
        {
            return CreateCPIXMLBasedModuleSelection(
                ResponsibilityType.Internal, new InternalExportOptions(uiOwner));
        }

        /// <summary>
        /// Creates a <see cref="CommonModuleSelectionWithOptions{TModuleSelection}"/> instance which shows all loaded GARVOTOR modules.
        /// </summary>
        public static CommonModuleSelectionWithOptions<BasicModuleSelection> Basic =>
            new CommonModuleSelectionWithOptions<BasicModuleSelection>(
                projectManagermentInterface._Instance.ModuleList,
                m => new BasicModuleSelection(m));

        /// <summary>
        /// Shows the modal form containing the configuration <see cref="CommonModuleSelectionWithOptions{TModuleSelection}"/> and returns the acceptable result (if available).
        /// </summary>
        /// <typeparam name="TModuleSelection">Type for the <see cref="CommonModuleSelectionWithOptions{TModuleSelection}"/> control and for the returning module selection.</typeparam>
        /// <typeparam name="TControl">More precise type for derived classes</typeparam>
        /// <param name="dialogFormTitle">The title of the new form containing the configuration control.</param>
        /// <param name="ctrl">The configuration control which was filled with any <see cref="IModuleSelection"/>s.</param>
        /// <param name="result">The result of the configuration using the form. Returns <c>null</c>, if the users aborts/closes the configuration form.</param>
        /// <param name="customFormTransform">Optional custom form transformation before the form is shown. May not close the form.</param>
        /// <returns><c>true</c>, if the operation was successful, otherwise <c>false</c>.</returns>
        public static bool TryGetModuleOptionsDialogResult<TModuleSelection, TControl>(
            string dialogFormTitle, TControl ctrl, out TModuleSelection[] result, Action<garvotorForm> customFormTransform = null)
            where TModuleSelection : IModuleSelection where TControl : CommonModuleSelectionWithOptions<TModuleSelection>
        {
            // Result stays null on every path that returns false.
            result = null;
            // The form is disposed when the using block ends, so the control added to it may be
            // disposed too; a control should not be shown in a second dialog after this.
            using (var frm = new garvotorForm(dialogFormTitle, true, true, true)
            {
                Name = "CommonModuleSelectionWithOptionsPresets.TryGetTypedModuleOptionsDialogResult<#1>"
            })
            {
                // Written only by the OnUserAccept handler; if the user closes the form any other
                // way it stays null.
                TModuleSelection[] dialogResult = null;
                frm.AddControl(ctrl);
                // Width is taken from the control's best-fit width, so the control must be filled
                // before this call.
                frm.Width = ctrl.GetBestFitWidth();

                // Assign user choice when user accepts the changes.
                ctrl.OnUserAccept += r =>
                {
                    // Close is called before the result is stored, but the handler finishes before
                    // ShowDialog returns, so the assignment is still seen below.
                    frm.Close();
                    dialogResult = r;
                };

                // Custom form transformation before showing the form.
                if (customFormTransform != null)
                {
                    // The transform runs before ShowDialog; if it disposes the form, an exception
                    // is thrown instead of showing a dead form.
                    customFormTransform(frm);
                    if (frm.IsDisposed)
                    {
                        throw new InvalidOperationException(frm.Name + ": form was closed or disposed though it must not be.");
                    }
                }

                // Show the form and get the selection, if available.
                frm.ShowDialog();
                // An accepted but empty selection counts as a failure, the same as cancelling.
                if (dialogResult == null || dialogResult.Length == 0)
                {
                    return false;
                }

                result = dialogResult;
                return true;
            }
        }

        /// <summary>
        /// Non-template version of <see cref="TryGetModuleOptionsDialogResult{TModuleSelection,TControl}"/>.
        /// </summary>
        public static bool TryGetModuleOptionsDialogResult<TModuleSelection>(
            string dialogFormTitle, CommonModuleSelectionWithOptions<TModuleSelection> ctrl, out TModuleSelection[] result, Action<garvotorForm> customFormTransform = null)
            where TModuleSelection : IModuleSelection
        {
            // Forwards with the base control type as TControl so callers do not have to name both
            // type parameters.
            return TryGetModuleOptionsDialogResult<TModuleSelection, CommonModuleSelectionWithOptions<TModuleSelection>>(dialogFormTitle, ctrl, out result, customFormTransform);
        }

        /// <summary>
        /// Shows the modal form containing the configuration <see cref="CommonModuleSelectionWithAdvancedOptions{TModuleSelection,TOptions}"/>
        /// and returns the acceptable results (if available).
        /// </summary>
        /// <typeparam name="TModuleSelection">Module selection type.</typeparam>
        /// <typeparam name="TOptions">Global options type.</typeparam>
        /// <param name="dialogFormTitle">The title of the new form containing the configuration control.</param>
        /// <param name="ctrl">The configuration control which was filled with any <see cref="CPIXMLModuleSelection"/>s.</param>
        /// <param name="resultSelection">The module selections to run.</param>
        /// <param name="resultOptions">The global options to use.</param>
        /// <param name="customFormTransform">Optional custom form transformation before the form is shown. May not close the form.</param>
        /// <returns><c>true</c>, if the operation was successful, otherwise <c>false</c>.</returns>
        public static bool TryGetModuleOptionsDialogResult<TModuleSelection, TOptions>(
            string dialogFormTitle, CommonModuleSelectionWithAdvancedOptions<TModuleSelection, TOptions> ctrl,
            out TModuleSelection[] resultSelection, out TOptions resultOptions, Action<garvotorForm> customFormTransform = null)
            where TModuleSelection : IModuleSelection where TOptions : class
        {
            // Options stay at their default unless the selection dialog succeeds, so callers get
            // no options after a cancel or an empty selection.
            resultOptions = default;
            if (!TryGetModuleOptionsDialogResult<TModuleSelection, CommonModuleSelectionWithOptions<TModuleSelection>>(dialogFormTitle, ctrl, out resultSelection, customFormTransform))
            {
                return false;
            }

            // Returns the same options instance the control was built with, now holding any
            // changes the user made.
            resultOptions = ctrl.GlobalOptions;
            return true;
        }
    }
}
