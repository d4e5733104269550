/*
 * Builds file exports and imports for a ribbon of import and export buttons. The LandXML export
 * offers the payload kinds the project has data for, lets the user pick some, fills a LandXml
 * document with horizons, points, lines and axes, and saves it to a chosen file. The XChange
 * export fills a RootContainer from the project, serializes it, and checks the written file
 * against an XSD schema. The XChange import reads such a file back and hands it to CalleViaImport.
 * The CityGML and GeoJSON buttons pass straight to GeoFileImport.
 */
using solvino;
using solvino.CalleVia;
using braleMex;
using braleMex.Extensions.LandXML;
using gardeZo.Interactive;
using zendaZa.Extensions.LandXML;
using briraVik.bridaVik.Extensions.LandXML;
using caltaBex;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using CalleVia;
using bridaVik;
using LandXML1_2;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using torvaRel;
using fennoNor;
using AchsManager;
using bridaVik.DataStructures;
using WelvaNix;

namespace lorsaTra.Basis
{
    public sealed partial class xRibbonBasisImportExport
    {
        #region LandXml-Export

        /// <summary>
        /// Only the payloads chosen in the grid are exported, and all data is gathered before the
        /// save dialog opens, so cancelling the dialog discards the built document.
        /// </summary>
        private void barButtonItemLandXmlExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var possiblePayloads = GetPossiblePayloads();
            var entries = possiblePayloads.Select(p => new LandXmlExportEntry(p, false)).AsReadOnly();

            // No payload kind has data, so a notice is shown instead of an empty grid.
            if (entries.Count == 0)
            {
                garvotorMessageBox.ShowMessage("No payload data available.", "Hinweis", MainForm._Instance);
                return;
            }

            // A false result ends the export without writing anything.
            if (!ReusableSelectionGrid.TrySelectMultiple(
                entries,
                "LandXML Inhalte",
                out var selectionResult,
                MainForm._Instance,
                null,
                entries,
                true)) { return; }

            // This guard is needed because Aggregate throws on an empty sequence.
            if (selectionResult.Count == 0)
            {
                return;
            }

            // The chosen flags are combined with bitwise OR. For example, picking Lines and Axes
            // gives a value for which HasFlag is true for both, and the blocks below each test one
            // flag.
            var payload = selectionResult.Select(s => s.Payload).Aggregate((a, b) => a | b);

            // Each entry's IgnoreVisibility setting is looked up by its payload in the blocks
            // below. Entries come from GetPossiblePayloads, which yields each kind at most once,
            // so ToDictionary meets no duplicate keys.
            var ignoredVisibility = selectionResult.ToDictionary(s => s.Payload, s => s.IgnoreVisibility);

            var lXml = new LandXml();
            lXml.DefaultInitialize();

            if (payload.HasFlag(LandXMLPayloads.Surfaces))
            {
                // When visibility is ignored, every horizon is exported. Otherwise only the active
                // horizons are exported, and none at all while the module is hidden.
                IEnumerable<dgmHorizon> horizons =
                    ignoredVisibility[LandXMLPayloads.Surfaces]
                        ? dgmModuleInterface._Instance.GetHorizonList()
                        : dgmModuleInterface._Instance.IsModuleVisible() ? dgmModuleInterface._Instance.GetActiveHorizonList() : Enumerable.Empty<dgmHorizon>();

                foreach (var horizon in horizons)
                    lXml.AddDgmHorizon(horizon);
            }

            if (payload.HasFlag(LandXMLPayloads.GlobalPoints))
            {
                var pointGroups = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.AsReadOnly().Cast<CommonDataPointGroupBase>();

                // This reads the visibility of the point-storage node in the project tree. The
                // node is created if it is missing.
                var allPointGroups = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(caltaBex.MasterProject.NODE_NAME_PUNKTSPEICHER).IsVisible;

                if (!ignoredVisibility[LandXMLPayloads.GlobalPoints])
                {
                    // When visibility counts, a hidden storage node exports no points, and a
                    // visible one exports only the active groups.
                    pointGroups = allPointGroups ? pointGroups.Where(g => g.IsActive) : Enumerable.Empty<CommonDataPointGroupBase>();
                }

                var points = pointGroups.SelectMany(g => g.GetValidPointlist()).ToList();

                lXml.AddPoints(points);
            }

            if (payload.HasFlag(LandXMLPayloads.Lines))
            {
                var lineGroups = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.AsReadOnly().Cast<CommonDataLineGroupBase>();

                var allLineGroups = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(caltaBex.MasterProject.NODE_NAME_LINIENSPEICHER).IsVisible;

                if (!ignoredVisibility[LandXMLPayloads.Lines])
                {
                    // Same rule as for points: a hidden line-storage node gives no lines, and a
                    // visible one gives only the active groups.
                    lineGroups = allLineGroups ? lineGroups.Where(g => g.IsActive) : Enumerable.Empty<CommonDataLineGroupBase>();
                }

                var lines = lineGroups.SelectMany(g => g.GetAllLines()).ToList();

                lXml.AddLines(lines);
            }

            if (payload.HasFlag(LandXMLPayloads.Axes))
            {
                var allAxes = AchsManager.Data._Instance.listOfAxes.AsReadOnly().AsEnumerable();

                if (!ignoredVisibility[LandXMLPayloads.Axes])
                {
                    // Unless visibility is ignored, only visible axes are exported, and none while
                    // the module itself is hidden.
                    allAxes = amModuleInterface._Instance.IsModuleVisible() ? allAxes.Where(a => a.IsVisible) : Enumerable.Empty<AchsManager.Data.AxisObject>();
                }

                lXml.AddAxes(allAxes.AsReadOnly());
            }

            // The dialog is disposed when the using block ends, so the chosen path is copied out
            // first.
            var dir = new SaveFileDialog { Filter = "XML-Datei (*.xml)|*.xml" };
            string landxmlPath;

            using (dir)
            {
                if (dir.ShowDialog(MainForm._Instance) != DialogResult.OK)
                    return;

                landxmlPath = dir.FileName;
            }

            // Save failures are shown in a message box rather than thrown out of the click
            // handler.
            try
            {
                lXml.Save(landxmlPath);

                var result = garvotorMessageBox.ShowMessage("Speichern erfolgreich! Daten anzeigen?", "Hinweis", MainForm._Instance);
            }
            catch (Exception ex)
            {
                var result = garvotorMessageBox.ShowMessage($"Speichern fehlgeschlagen! Daten anzeigen? Fehlermeldung: {ex.Message}", "Fehler", MainForm._Instance);
            }
        }


        /// <summary>
        /// The payloads the project holds data for, read from the same sources as the export:
        /// point groups, line groups, axes and horizons.
        /// </summary>
        private IEnumerable<LandXMLPayloads> GetPossiblePayloads()
        {
            // The method is an iterator, so these checks run only when the caller enumerates it.
            // The order here sets the order of the grid rows.
            var project = projectManagermentInterface._Instance.CurrentMasterProject;

            if (project.PointSource.InternalData.PointGroupList.Any()) yield return LandXMLPayloads.GlobalPoints;
            if (project.LineSource.LineGroupList.Any()) yield return LandXMLPayloads.Lines;
            if (AchsManager.Data._Instance.listOfAxes.Any()) yield return LandXMLPayloads.Axes;
            if (dgmModuleInterface._Instance.GetHorizonList().Any()) yield return LandXMLPayloads.Surfaces;
        }
        #endregion LandXml-Export

        #region CityGML

        private void barButtonCity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GeoFileImport.ImportCityGML();
        }

        private void butImportGeoJson_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GeoFileImport.ImportGeoJson();
        }

        #endregion CityGML

        #region Obmeno-XChange

        /// <summary>
        /// Every validation event becomes an Error log entry, whatever its severity. Each schema
        /// provider is called once and its stream is disposed after the schema is read. The empty
        /// handler passed to XmlSchema.Read receives schema read problems, and they are not logged.
        /// </summary>
        private static IReadOnlyList<LogEntry> ValidateXmlSchema(string xml, params Func<Stream>[] fileStreams)
        {
            var log = new List<LogEntry>();

            var settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;

            settings.ValidationEventHandler += (_, a) =>
            {
                log.Add(new LogEntry(LogSeverities.Error, a.Message, a));
            };

            foreach (var streamProvider in fileStreams)
                using (var stream = streamProvider())
                    settings.Schemas.Add(XmlSchema.Read(stream, (_, a) => { }));

            // The XML is UTF-8 encoded into memory. Reading to the end is what makes the
            // validating reader raise its events.
            using (var strIn = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            using (var reader = XmlReader.Create(strIn, settings))
            {
                while (reader.Read())
                { }
            }

            return log.AsReadOnly();
        }

        private void barButtonItemObmenoXChangeExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var epsgDescription = string.Empty;

            // The project's EPSG value gets the prefix EPSG and is parsed as an enum member name,
            // so 1234 becomes EPSG1234. If the parse fails, epsg keeps its default value, which is
            // passed by ref as the preselection in the grid.
            if (Enum.TryParse($"EPSG{Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG}", out EpsgEnum epsg))
            {
                epsgDescription = "(derived from Project data)";
            }
            else if (ReusableSelectionGrid.TrySelectEnumValue(Enum.GetValues(typeof(EpsgEnum)).Cast<EpsgEnum>(), "EPSG-Code: ", ref epsg, MainForm._Instance))
            {
                epsgDescription = "(manually selected)";
            }
            else
            {
                // Without a code from the project or from the user, nothing is exported.
                return;
            }

            // The container starts with an empty entity list and an empty list of shared vertices,
            // which the project export fills in. Created is the local time in round-trip format.
            var mtsxChange = new RootContainer
            {
                MetaData = new MetaDataType
                {
                    AuthoringApplication = "garvotorConnect",
                    CoordinateSystem = new CalleVia.CoordinateSystem
                    {
                        EpsgCode = epsg,
                        Description = epsgDescription
                    },
                    Created = $"{DateTime.Now:o}"
                },
                Entities = new GenericEntityListType(),
                SharedVertices = new List<IdVertexType>(),
                Version = "0.1-beta"
            };

            projectManagermentInterface._Instance.ExportObmenoXChange(mtsxChange);
            // Promote runs after the project has filled the container, so it works on the exported
            // entities.
            mtsxChange.Promote();

            var dir = new SaveFileDialog { Filter = "XML-Datei (*.xml)|*.xml" };

            using (dir)
            {
                if (dir.ShowDialog(MainForm._Instance) != DialogResult.OK)
                    return;

                // File.OpenWrite does not truncate an existing file. SetLength(0) clears old
                // content that would otherwise trail after shorter new output.
                using (var f = File.OpenWrite(dir.FileName))
                {
                    f.SetLength(0);

                    var serializer = new XmlSerializer(typeof(RootContainer));
                    serializer.Serialize(f, mtsxChange);
                }

                // The file is read back from disk, so the log describes the bytes that were
                // actually written, validated against the schema stream from CalleViaImport.
                ReusableLogList.ShowLog(
                    ValidateXmlSchema(File.ReadAllText(dir.FileName),
                        () => CalleViaImport.GetXSDFileStream()));
            }
        }

        /// <summary>
        /// A cancelled dialog returns before any refresh. Once a file is chosen, the graphics are
        /// refreshed whether the import succeeds or fails.
        /// </summary>
        private void barButtonItemObmenoXChangeImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var dir = new OpenFileDialog { Filter = "XML-Datei (*.xml)|*.xml" };
            string mtsxPath;

            using (dir)
            {
                if (dir.ShowDialog(MainForm._Instance) != DialogResult.OK)
                    return;

                mtsxPath = dir.FileName;
            }

            // Errors from opening, deserializing or updating are shown as a single Error entry in
            // the same log view that is used for import results.
            try
            {
                using (var f = File.OpenRead(mtsxPath))
                {
                    var serializer = new XmlSerializer(typeof(RootContainer));

                    var mtsxChange = (RootContainer)serializer.Deserialize(f);

                    var import = new CalleViaImport(mtsxChange);

                    var log = import.UpdateEntities();

                    ReusableLogList.ShowLog(log);
                }
            }
            catch (Exception ex)
            {
                ReusableLogList.ShowLog(new[] { new LogEntry(LogSeverities.Error, ex.Message, ex) });
            }

            projectManagermentInterface._Instance.IF_PerformGraphicRefresh();
        }

        #endregion Obmeno-XChange

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call (disposing is
        /// true), not from a finalizer. The base class always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
