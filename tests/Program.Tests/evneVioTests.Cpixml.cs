/*
 * Checks that a drawn storey exports to CPIXML with each part carrying the bill position of its
 * layer and a cubic-metre volume. The German culture, the shared bill's mask and its two positions
 * are set up first, and the positions are attached to the matching template layers. Only then is
 * the module export run into a CpixmlExportTool, whose geometries are matched to the parts by CPI
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using evneVio;
using Xunit;

namespace Program.Tests
{
    public partial class evneVioTests
    {
        /// <summary>
        /// CPIXML export with bill-of-quantities positions: the masonry and slab templates
        /// of the storey carry a volume position of a bill with a position-number mask; each part
        /// is exported with its position and its volume as area times thickness.
        /// </summary>
        [Fact]
        public void Storey_CpixmlExport_PartsWithPositionsAndVolumes()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var lv = sytaTec.Leistungsverzeichnis.Instance;
            try
            {
                string dir = TempDir();
                Fachkonzept fk = StartModule();
                DrawStorey(fk, dir);
                // Both position numbers below fit this mask; the test expects AddPosition to
                // return an empty collection for each of them.
                lv.OZMask.Mask = "1122PPPP";
                foreach (var (oz, layerName) in new[] { ("01.02.0030", "KS"), ("01.02.0040", "Beton") })
                {
                    var stufe = new sytaTec.PositionStufe { ValueOZ = oz, Kurztext = layerName, Type = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position, Einheit = solvino.Einheiten.Parse("m3") };
                    Assert.Empty(lv.AddPosition(stufe));
                    // Every template layer named KS or Beton gets the position of the same short
                    // text as a volume position.
                    foreach (var layer in torviVik.GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values.SelectMany(o => o.SchichtenList).Where(l => l.IF_GetName() == layerName))
                        layer.AddPosition(torviVik.GARVOTOR_PositionList.Typ.Volumen, new List<sytaTec.PositionStufe> { stufe });
                }

                var tool = new prirozo.CpixmlExportTool(null);
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PerformModulesExportCPIXML(tool,
                    new[] { ((caltaBex.ModuleBase)BuildingModuleInterface._Instance, true, new caltaBex.ModuleResponsibility(caltaBex.ResponsibilityType.CPIXML) { Description = "Gebäude" }) },
                    new solsaBex.SimpleCPIXMLExportOptions(lv.OZMask));

                // Single() fails if a geometry has not exactly one result, and ToDictionary fails
                // on a repeated geometry name.
                var results = tool.GetAllGeometries().ToDictionary(g => g.Name, g => g.RebResults.Single());
                var parts = fk._HBData._BauteilList.Values.ToList();
                Assert.Equal(parts.Select(p => p.GetCPIName()).OrderBy(n => n), results.Keys.OrderBy(n => n));
                foreach (HB_Bauteil part in parts)
                {
                    var reb = results[part.GetCPIName()];
                    // Slab parts must carry the Beton position and all other parts the KS one; the
                    // volume is compared to two decimals.
                    Assert.Equal(part.GetGeoObject() is HB_GeoDecke ? "01.02.0040" : "01.02.0030", reb.OZ);
                    Assert.Equal(solvino.Einheiten.Einheit.m3, reb.Unit);
                    Assert.Equal(part._Volumen, reb.Result, 2);
                }
                Directory.Delete(dir, true);
            }
            finally { lv.Clear(); System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }
    }
}
