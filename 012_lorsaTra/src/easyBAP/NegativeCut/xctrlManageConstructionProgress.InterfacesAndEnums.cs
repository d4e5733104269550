/*
 * Declares the nested flag enums and interfaces that describe tree nodes, columns and export
 * targets for the construction-progress control, plus an async export routine. That routine first
 * collects quantities from the given cuttables into one exportD11 object. It then re-pushes that
 * same object as the current instance once per selected D11 mode, to export, print, show a balance
 * sheet or upload to GAEB365. Every PushInstance is matched by a PopInstance, including on early
 * returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Exceptions;
using DevExpress.Data.Helpers;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using zendaZa.RestAPIs.OAuth2;
using zendaZa.RestAPIs.OAuth2.Anouri;
using zendaZa.garvotor_d11Export;
using callator;
using solsaBex;
using WelvaNix;
using sytaTec;
using veltaNia.WebApi.GAEB365;
using veltaNia;
using fennoNor.Extensions.Generic;
using fennoNor.Extensions;
using fennoNor;
using telneDor.Client;

namespace lorsaTra.easyBAP.NegativeCut
{
    public partial class xctrlManageConstructionProgress : XtraUserControl
    {
        #region Functionalities
        /// <summary>
        /// Bit flags, so a node can offer several buttons at once; None is zero so "no buttons"
        /// tests cleanly.
        /// </summary>
        [Flags]
        private enum ButtonFunctionalities
        {
            None = 0,
            New = 1,
            Remove = 1 << 1,
            Duplicate = 1 << 2,
            Pick = 1 << 3,
            AxisToPoly = 1 << 4
        }

        /// <summary>
        /// Lets each node type decide its own read-only state, button set, disabled cells and
        /// styling, and run a button action against its tree node.
        /// </summary>
        private interface IEditableHierarchyNode
        {
            bool Readonly { get; }

            ButtonFunctionalities Functionalities { get; }

            bool IsCellDisabled(ColumnTags tag);

            bool IsButtonDisabled(ButtonFunctionalities functionality);

            void Execute(TreeListNode current, ButtonFunctionalities func);

            void CustomAppearance(AppearanceObject appearance);
        }
        #endregion

        #region Hierarchy
        private interface INotifyExpanded
        {
            void NotifyExpanded();

            void NotifyCollapsed();
        }

        private interface IUnboundRecord
        {
            /// <summary>
            /// Indexer keyed by column; the SupportsColumnGet and SupportsColumnSet checks tell
            /// callers which columns a record can read or write through it.
            /// </summary>
            object this[ColumnTags tag] { get; set; }

            bool SupportsColumnGet(ColumnTags tag);
            bool SupportsColumnSet(ColumnTags tag);
        }

        /// <summary>
        /// Undefined is -1 so it stays apart from the real column indexes 0 to 4.
        /// </summary>
        private enum ColumnTags
        {
            Undefined = -1,
            Main = 0,
            Secondary = 1,
            Tertiary = 2,
            Quaternary = 3,
            Buttons = 4
        }
        #endregion

        /// <summary>
        /// Each member ORs a pipeline bit in the top two bits with its own low bit, e.g. D11Print =
        /// 0x80000000 | 0x20 = 0x80000020. Because HasFlag needs every bit of the argument, modes =
        /// D11Print | D11Balance (0x80000060) does not match D11Export (0x80000010).
        /// </summary>
        [Flags]
        private enum ExportModes : uint
        {
            [Description("Cpixml")]
            CPIXML  = CPIXML_Pipeline | (1U <<  0),
            [Description("3D-PDF")]
            PDF3D   = CPIXML_Pipeline | (1U <<  1),
            [Description("IFC")]
            IFC     = CPIXML_Pipeline | (1U <<  2),
            [Description("Als Volumenkörper")]
            Internal= CPIXML_Pipeline | (1U <<  3),

            [Description("Mengen")]
            D11Export   = D11_Pipeline | (1U <<  4),
            [Description("Druck")]
            D11Print    = D11_Pipeline | (1U <<  5),
            [Description("Bilanz")]
            D11Balance  = D11_Pipeline | (1U <<  6),
            [Description("Ansätze nach GAEB365")]
            D11Gaeb365  = D11_Pipeline | (1U <<  7),

            [Description("MultiModelContainer")]
            MMC     = CPIXML_Pipeline | (1U << 8),

            /// <summary>
            /// The pipeline bits are hidden from property browsing since they only group the
            /// selectable modes; D11_Pipeline needs the uint base type to hold 0x80000000.
            /// </summary>
            [Browsable(false)]
            CPIXML_Pipeline = 0x40000000U,
            [Browsable(false)]
            D11_Pipeline = 0x80000000U,
        }

        #region Socket Messages

        /// <summary>
        /// async void, so callers cannot await it, and exceptions after the first await are not
        /// returned to them.
        /// </summary>
        private async void exportD11(IEnumerable<ICuttable> cuttables, ExportModes modes)
        {
            // Uses the pushed instance only to gather quantities; keeping the reference in export
            // lets the later branches push the same object again.
            callator.exportD11.PushInstance();
                var export = callator.exportD11._Instance;
                var qties = cuttables.GetQty();
                // writeResult runs on each quantity before it is added to the export list.
                qties.ForEach(m => m.writeResult());

                export._ListOfObj.AddRange(qties);
            callator.exportD11.PopInstance();

            if (modes.HasFlag(ExportModes.D11Export))
            {
                callator.exportD11.PushInstance(export);
                    // The export only starts when iniExport succeeds with the given lambda.
                    if (callator.exportD11._Instance.iniExport(true, a => a.IgnoreAZ()))
                    {
                        // Speichern und Abschluss durchführen durchführen:
                        var bb = callator.exportD11._Instance.startExportBRZ_D11(Leistungsverzeichnis.Instance.OZMask.ToString());
                    }
                callator.exportD11.PopInstance();
            }

            if (modes.HasFlag(ExportModes.D11Print))
            {
                // Project name and company name are read here because the print call needs both.
                string projectName = Projekt._Instance._Projektinformationen._Projektbezeichnung;
                string companyString = Firma._Instance._Adresse._Name + " " + Firma._Instance._Adresse._Name2;

                // Drucken:
                callator.exportD11.PushInstance(export);
                    callator.exportD11._Instance.startPDFPrint(companyString, projectName);
                callator.exportD11.PopInstance();
            }

            if (modes.HasFlag(ExportModes.D11Balance))
            {
                callator.exportD11.PushInstance(export);
                    // The balance sheet gets the collected object list and is shown modally over
                    // the parent form.
                    var ctrlBalance = new xctrlBalanceSheet(export._ListOfObj);
                    using (var form = new garvotorForm("Bilanz", true, true, ctrlBalance) { TopMost = false, FormBorderStyle = FormBorderStyle.Sizable })
                    {
                        form.ShowDialog(ParentForm);
                    }
                callator.exportD11.PopInstance();
            }

            if (modes.HasFlag(ExportModes.D11Gaeb365))
            {
                callator.exportD11.PushInstance(export);
                    // Page numbers are set on each D11 entry from its position's OZ before the
                    // upload data is built.
                    callator.exportD11._Instance.ListD11.ForEach(d => d.pageNumber = PageCounterTool._Instance.GetPageNumber(d.position.OZ));

                    using (var api = new Gaeb365Api())
                    {
                        Gaeb365Api.BoQ boq = null;

                        // The picker returns the project and hands back the chosen BoQ through the
                        // out parameter; its UId is needed for both the info request and the
                        // upload.
                        Gaeb365Api.Project proj = GAEB365ProjectPicker.PickProject(out boq, api);

                        if (proj == null)
                        {
                            DialogResult gRes = garvotorMessageBox.ShowMessage("Es wurde kein Projekt im Gaeb365-Web angegeben.", "Hinweis", this);

                            // Pops before the early return so the instance stack stays balanced;
                            // the using block still disposes the API object.
                            callator.exportD11.PopInstance();
                            return;
                        }

                        var project = await api.GetProjectDetail(proj.UId);

                        var project_info = await api.GetMwmProjectInfo(boq.UId);

                        // Both the project detail and the project info must succeed; the info
                        // value goes into the upload payload.
                        if (!project.Successful || !project_info.Successful)
                        {
                            DialogResult gRes = garvotorMessageBox.ShowMessage("Gelesene Projektinformationen konnten nicht geladen werden.", "Hinweis", this);

                            callator.exportD11.PopInstance();
                            return;
                        }

                        // Builds the upload from the D11 list, all positions of the current
                        // Leistungsverzeichnis, the REB mode and the loaded project info.
                        Gaeb365Api.D11 mass = new Gaeb365Api.D11(callator.exportD11._Instance.ListD11, Leistungsverzeichnis.Instance.GetAllPositions(), callator.exportD11._Instance.REB_Mode, project_info.Value);

                        await api.UploadMwmQty(mass, boq.UId);
                    }
                callator.exportD11.PopInstance();
            }
        }
        #endregion
    }
}
