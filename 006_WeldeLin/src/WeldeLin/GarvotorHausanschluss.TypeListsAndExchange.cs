/*
 * Defines the fitting and connection type lists of GarvotorHausanschluss, recalculates the height
 * of the connecting point and the pit extra width, and moves the pipe polygon in and out of a
 * CalleVia composite. The height comes from the linked haltung's pipe bottom at this station or,
 * when a parent connector exists, from the parent's 3D axis. ExportObmenoXChange writes the
 * polygon as an indexed mesh under the key "Polygon", and TryUpdateEntity reads the first such
 * element back, overwriting points in place only when the point counts match. Spatial filtering,
 * global change transfer and StringBuilder separator helpers are also here.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using static talbeNia.filterFramework;
using solvino;
using solvino.CalleVia;
using lorlaZa;
using dalbetia;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using CalleVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace WeldeLin
{
    public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
	 {

        /// <summary>
        /// The values are given explicitly, so inserting a new member does not shift the numbers of
        /// the existing ones.
        /// </summary>
        public enum formStueckTypeList : int
		{
            Abzweig = 0,
            Anbohr = 1,
            werkseitig = 2,
	        bogen = 3,
            redStueck = 4,
            AbzweigAnschl = 5,
            kein = 6
        }



        /// <summary>
        /// Description gives the short labels HA and SA; Unbestimmt has no attribute and takes the
        /// implicit value 2.
        /// </summary>
        public enum haTypeList : int
        {
            [Description("HA")]
            Hausanschluss = 0,
            [Description("SA")]
            Strassenablauf = 1,
            Unbestimmt
        }


        /// <summary>
        /// actualiseHigthValuesConnectingPoint
        /// Die berechnete Höhe  wird jeweils im PipeAxis3D gespeichert
        /// </summary>
        /// <param name="optionIndex"></param>
        /// <param name="manualZ"></param>
        public void actualiseHigthValuesConnectingPoint(int optionIndex, double manualZ)
        {
            // Without a parent the height comes from the haltung; with neither a parent nor a
            // haltung the point is left unchanged.
            if (parentConnector == null)
            {
                if (this.haltung != null)
                {
                    var pipeBottom = this.haltung.getPipeBottomAtStation(this.Station);
                    refreshTopSoilHeigth(isTopSoilNew);

                    // The result of getConnectingZ replaces the stored Z; optionIndex and manualZ
                    // are not used on this branch.
                    this.PipeAxis3D.ConnectingPoint.Z = WeldeLin.getConnectingZ(pipeBottom, this.haltung.Hoehe,
                        this.PipeAxis3D.ConnectingPoint.Z, this.lageAnschluss);
                    return;
                }
            }
            else
            {
                // The reference height returned by the parent path is discarded here.
                actualiseConnectPointByParent(optionIndex, manualZ);
                return;
            }



        }

        /// <summary>
        /// The connecting point goes by ref to the parent's axis, which may change it, and the
        /// parent's reference height is returned. The method expects a parent connector; it returns
        /// 0 if the connecting point is null.
        /// </summary>
        public double actualiseConnectPointByParent(int optionIndex, double manualZ) 
        {
            var point = this.pipeAxis3D.ConnectingPoint;
            if (point != null)
            {
                this.ParentConnector.PipeAxis3D.getHeigthNearPoint(this, ref point, optionIndex, manualZ,out double refZ);
                return refZ;
            }
            return 0;
        }


        private  void calcPitSub()
        {
            // Trench extensions are recalculated first, even when PitSub then ends up as 0.
            calcGrabenverlaengerungen();
            if (this.parentConnector == null && this.haltung == null)
            {
                this.PitSub = 0;
                return;
            }
            if (!WeldeLin.Get().isPitSub)
            {
                this.PitSub = 0;
                return;
            }
            // With a parent, the value is half the difference between the parent's mid width and
            // its Durchmesser divided by 1000; e.g. a mid width of 1.2 and a Durchmesser of 200
            // give (1.2 - 0.2) / 2 = 0.5.
            if (this.parentConnector == null)
            {
                if (this.isAtManhole)
                {
                    // If no manhole is linked, PitSub keeps its previous value.
                    if (this.connctedManhole != null)
                    {
                        this.PitSub = this.connctedManhole.Arbeitsraum;
                    }
                    

                }
                else
                {
                    // An existing haltung adds no extra width; otherwise the trench width at this
                    // station is used.
                    if (this.haltung.IsExisting)
                    {
                        this.PitSub = 0;
                    }
                    else
                    {
                        this.PitSub = this.haltung.GetTrenchWidthAtStationOfConnector(this.Station);
                    }
                }

            }
            else
            {
                // nur wenn auf Parent aufgesetzt, kann Mehrbreite des übergeordneten
                // Hausansclusses maßgebend sein.
                this.PitSub = (this.parentConnector.getMidWidth() - this.parentConnector.Durchmesser / 1000d) / 2;
            }
            
        }


        public override bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            var inFilter = filter;
            // The object is added only when its whole pipe polygon lies inside the filter polygon;
            // the method returns true either way.
            if (inFilter.CheckInsideComplete(this.PipeAxis3D.PipePolygon.ToArray()))
            {
                    filterEntryBaseClass fObj = inFilter.addObject(this);
            }
            return true;
        }

        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
        {
            // An empty list returns early, so the text block and the 3D pipe are not rebuilt.
            if (transferTools.Count == 0)
            {
                return;
            }
            // All tools write into this object before the text block and the 3D pipe are rebuilt,
            // so both reflect the combined changes.
            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
            this.setTextBlock();
            createREB_Pipe3D(true);
        }

        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            // Returns an empty list, never null, when text is not allowed.
            if (!allowText)
            {
                return new List<IGlobalChangeable>();
            }

            return new List<IGlobalChangeable>()
            {
                this.textBlockEnde
            };
        }

        public override solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // The info argument is ignored; the property data only wraps this object.
            return graphicInteractivePropertyData.Create(new PropertyData(this));
        }

        internal void ExportObmenoXChange(CompositeType composite)
        {
            WeldeLin weldeLin = WeldeLin.Get();
            entwTypeList entwaesserungstyp;
            // A linked haltung decides the dewatering type, and with it the pen color; otherwise
            // the object's own EntwaesserungsTyp is used.
            if (Haltung != null)
            {
                entwaesserungstyp = Haltung.GetDewateringTypeParent();
            }
            else
            {
                entwaesserungstyp = EntwaesserungsTyp;
            }

            System.Drawing.Color color = weldeLin.getPenBySewerType(entwaesserungstyp).Color;


            IndexedGeometryType indexedGeometry = new IndexedGeometryType("hausa", "PolygonXY")
            {
                Indices = new IndexArrayType(),
                Vertices = new List<BaseVertexType>(),
                Type = IndexedGeometriesEnum.Mesh,
                HexColor = color.ToHexString(),
            };


            // Each vertex's index equals its position, so three points give indices 0, 1, 2 in
            // polygon order.
            for (int i = 0; i < PipeAxis3D.PipePolygon.Count; i++)
            {
                var point = PipeAxis3D.PipePolygon[i];
                indexedGeometry.Vertices.Add(new VertexType(point.X, point.Y, point.Z));
                indexedGeometry.Indices.Value.Add(i);
            }

            // The key "Polygon" is the one that TryUpdateEntity filters for on import.
            composite.Add(indexedGeometry, "Polygon");
        }

        public bool TryUpdateEntity(CalleVia.EntityType entity, solvino.CalleVia.CalleViaImport context, out IReadOnlyList<LogEntry> errors)
        {
            if (entity is not CompositeType composite)
            {
                errors = new List<LogEntry>
                {
                    new LogEntry(LogSeverities.Error, "Das Entity ist nicht vom Typ Composite: " + GetDisplayName(), entity)
                };
                return false;
            }

            // Only elements keyed "Polygon" that carry an IndexedGeometryType are considered.
            var indexedGeometries = composite.CompositeElement
                .Where(g => g.UniqueKey == "Polygon")
                .Where(g => g.GeometrySub is IndexedGeometryType).ToList();
            if (indexedGeometries.Count == 0)
            {
                errors = new List<LogEntry>
                {
                    new LogEntry(LogSeverities.Error, "Keine Polygon gefunden: " + GetDisplayName(), entity)
                };
                return false;
            }

            var logs = new List<LogEntry>();

            // Several matches are logged as an error, but the update goes on with the first.
            if (indexedGeometries.Count > 1)
            {
                logs.Add(new LogEntry(LogSeverities.Error, "Mehrere Polygons gefunden. Die erste wird verwendet. " + GetDisplayName(), entity));
            }
            var indexedGeo = indexedGeometries.First().GeometrySub;

            var points = context.GetPoly(indexedGeo, GetDisplayName(), out var log);
            // Log entries from GetPoly are kept and returned with the method's own messages.
            logs.AddRange(log);
            if (points.Count < 2)
            {
                logs.Add(new LogEntry(LogSeverities.Error, "Polygon der Geometrie nicht vorhanden: " + GetDisplayName(), entity));
                errors = logs.AsReadOnly();
                return false;
            }

            // A different point count is rejected before any point is written; e.g. 5 imported
            // points against 4 stored ones returns false and leaves the polygon unchanged.
            if (points.Count != PipeAxis3D.PipePolygon.Count)
            {
                logs.Add(new LogEntry(LogSeverities.Error, $"Änderung des Koordinatenfeldes {GetDisplayName()} = {PipeAxis3D.PipePolygon.Count} nicht erlaubt, es wird aber versucht Sie die Daten anzupassen. Anzahl Importdaten = {points.Count}", null));
                errors = logs.AsReadOnly();
                return false;
            }

            // Stored point i receives imported point i through set3D, keeping the original order.
            for (int i = 0; i < points.Count; i++)
            {
                var editPoint = points[i];
                PipeAxis3D.PipePolygon[i].set3D(editPoint);
            }

            // A successful update can still return an error entry for multiple polygons.
            errors = logs.AsReadOnly();
            return true;
        }

        public bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors)
        {
            // Always returns false with an empty log.
            errors = Array.Empty<LogEntry>();
            return false;
        }

        public class PropertyData : graphicInteractivePropertyDataBase
        {
            private GarvotorHausanschluss original;

            public PropertyData(GarvotorHausanschluss obj)
            {
                this.original = obj;
            }

            public override void SaveChanges()
            {
            }
        }

        /// <summary>
        /// A separator is added only after existing text, so the first item gets none; e.g. an
        /// empty builder stays empty and "a" becomes "a;". The same builder is returned for
        /// chaining.
        /// </summary>
        internal static StringBuilder AppendSemicolonSeparator(StringBuilder textbuilder)
        {
            if (textbuilder.Length > 0)
            {
                textbuilder.Append(";");
            }
            return textbuilder;
        }

        internal static StringBuilder AppendCommaSeparator(StringBuilder textbuilder)
        {
            if (textbuilder.Length > 0)
            {
                textbuilder.Append(", ");
            }
            return textbuilder;
        }
    }
}
