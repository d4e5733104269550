/*
 * Nested helper types of the named polyline. A property-grid view shows name, type, vertex count
 * and 2D/3D length, and writes only the name back to the line. A container copies a vertex's
 * coordinates and radius while keeping a reference to the source vertex. Small holders pair a
 * vertex with an index and its neighbouring angles. An interactive-editing state snapshots every
 * vertex coordinate when it is constructed; applying it later either restores that snapshot or,
 * for a line that was closed at construction, moves the last vertex onto the first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using dalbetia;
using telsaLor;
using caldero;
using galnono;
using static jaldavex.UndoBaseSolution;
#nullable disable
namespace torvaRel;

/// <summary>
/// Attribuierte Polyline mit vollständigen Unterstützung für die Bearbeitung mit der Grafik
/// </summary>
public partial class CommonDataNamedLine : BaseClassReferenceGUID, 
    caldero.SerializationInterface,
    galnono.garvotor_interface_transformable,
    lorlaZa.garvotor_interface_drawable,
    lorlaZa.garvotor_interface_remove,
    solsaBex.isl_interface_property,
    lorlaZa.garvotor_interface_grip,
    lorlaZa.garvotor_interface_grip_selection,
    torvaRel.garvotor_interface_named_curve,
    solsaBex.InterfaceComplexCurve,
    solsaBex.InterfaceCurveBase,
    solsaBex.IFGeometricCurveComplex,
    solsaBex.IFGeometricCurveComplexAccess,       //Um den Zugriff auf Arbeitsstrukturen der Geometrischen Verarbeitung zu erhalten...
    solsaBex.IFGeometricCurve,
    solsaBex.IFGeometricBase,
    solsaBex.isl_interface_commonDataNamedLine,
    solsaBex.isl_interface_dwgdxf_CHECKEXPORT,
    lorlaZa.garvotor_interface_interactiveSelection,
    dalbetia.dalbetia_interface,
    solsaBex.isl_interface_UndoObject,
    solsaBex.IGeoInsideSelection,
    telsaLor.ILinkedObjects,
    jaldavex.UndoBaseSolution.IUndoConnection,
    lorlaZa.IInteractiveObjectStateAccess,
    lorlaZa.IBufferedDrawableEmbedded,
    ICalleViaImportUpdatable
{

    #region Property

    /// <summary>
    /// Propertyinterface für den gesamten Bereich des Kanaldetails
    /// </summary>
    public partial class PropertyData : graphicInteractivePropertyDataBase
    {

        #region Identifikation
        [ReadOnly(true)]
        [DisplayName("Bezeichnung")]
        [Category("Identifikation")]
        [Description("der Name des Objektes")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ReadOnly(true)]
        [DisplayName("Typ")]
        [Category("Identifikation")]
        [Description("der Typ des Objektes")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion
        //- - - - - - - - - - - - - - - - 
        #region Statistik

        [ReadOnly(true)]
        [DisplayName("Anzahl Linienstützpunkte")]
        [Category("Statistik")]
        [Description("die Anzahl der Stützpunkte")]
        public int VertexCount
        {
            // The statistic getters only return their stored field and never recompute anything
            // from the line, so whoever fills this view must set the values.
            get { return _vertexcount; }
            set { _vertexcount = value; }
        }

        [ReadOnly(true)]
        [DisplayName("2D Länge")]
        [Category("Statistik")]
        [Description("Linienlänge 2D")]
        public double Length2D
        {
            get { return _length2D; }
            set { _length2D = value; }
        }
        
        [ReadOnly(true)]
        [DisplayName("3D Länge")]
        [Category("Statistik")]
        [Description("Linienlänge 3D")]
        public double Length3D
        {
            get { return _length3D; }
            set { _length3D = value; }
        }

        #endregion

        #region Overrider
        /// <summary>
        /// Changes im Property Grid ins Objekt übernehmen
        /// </summary>
        public override void SaveChanges()
        {
            // Only the name is copied back to the line; grid values for type, vertex count and
            // lengths never reach it.
            this.internalLine.Name = this.Name;
        }
        #endregion
    }



    #endregion

    #region Context und Containerklassen

    /// <summary>
    /// Hilfsstruktur zum Aufbau der Vector.NetTopology-Poly. Die Datenstruktur erlaubt den Zugriff auf den Ursprungsvertex!
    /// </summary>
    public class CommonDataLineVertexContainer
    {
        /// <summary>
        /// Keeps the source vertex so that values built from the copied X, Y, Z and Radius can be
        /// mapped back to the vertex they came from.
        /// </summary>
        public CommonDataLineVertex OriginalVextex;
        public double X;
        public double Y;
        public double Z;
        public double Radius;


        public CommonDataLineVertexContainer (CommonDataLineVertex vertex)
        {
            OriginalVextex = vertex;
            // The coordinates are copied as doubles through the vertex's point view, so later
            // moves of the vertex do not change this container, and edits to the container do not
            // move the vertex.
            X = ((valtenia.VectorGeometry.Point)vertex).X;
            Y = ((valtenia.VectorGeometry.Point)vertex).Y;
            Z = ((valtenia.VectorGeometry.Point)vertex).Z;
            Radius = vertex.Radius;
       }
    }

    /// <summary>
    /// Container für Winkelbeziehung
    /// </summary>
    public class rectAngle
    {
        /// <summary>
        /// Holds -1 until the code that fills the record assigns an index.
        /// </summary>
        public int Index=-1;
        public CommonDataLineVertex vertex;
        public double prevAngle;
        public double nextAngle;
    }

    /// <summary>
    /// Groups two angle records; which two belong together is decided by the code that fills the
    /// pair.
    /// </summary>
    public class rectAnglePair
    {
        public rectAngle r1;
        public rectAngle r2;
    }

    /// <summary>
    /// Klasse für die Operation Bearbeitung entlang der Linie
    /// </summary>
    private class InteractiveObjectState : IInteractiveObjectState
    {
        CommonDataNamedLine _line;
        /// <summary>
        /// One new GeoPoint3D per vertex, in list order, taken when the state is constructed; Reset
        /// matches them back to the vertices by position.
        /// </summary>
        List<GeoPoint3D> _oldVertices = new List<GeoPoint3D>();
        bool _isClosed = false;
        /// <summary>
        /// Konstruktor mit der bearbeiteten Linie als Parameter
        /// Die alten Stützpunktkoordinaten werden gesichert um gegebenenfalls das Undo-Objekt anwenden zu können
        /// </summary>
        /// <param name="line"></param>
        public InteractiveObjectState(CommonDataNamedLine line)
        {
            _line = line;
            _line.VertexList.ForEach(v => _oldVertices.Add(new GeoPoint3D((InterfacePointBase)v)));
            // Closed-ness is captured once here, so Apply acts on the state from before editing
            // rather than the line's current state.
            _isClosed = line.IsClosed();
        }
        /// <summary>
        /// wenn im Interaktiven Lauf eine Abwahl zum BegenLauf erforderlich wird, die alten Koordinaten wiederherstellen
        /// </summary>
        /// <param name="applyType"></param>
        public void ApplyInteractiveObjectState(ApplyInteractiveObjectStateType applyType = ApplyInteractiveObjectStateType.Apply)
        {
            if (applyType == ApplyInteractiveObjectStateType.Reset)
            {
                // Restores by index only. Example: the snapshot holds 4 points and the line now
                // has 5 vertices; vertices 0 to 3 get their old coordinates and vertex 4 keeps its
                // current ones. Vertices removed since the snapshot are not put back.
                for (int i = 0; i < _line.VertexList.Count; i++)
                {
                    if (i < _oldVertices.Count)
                        PointExtensions.SetCoord3D((InterfacePointBase)_line.VertexList[i], (InterfacePointBase)_oldVertices[i]);
                }
            }
            else
            {
                // Every type other than Reset lands here. For a line that was closed when the
                // state was built, the last vertex is set to the first vertex's coordinates, so
                // the closing point matches the start again after editing.
                if (_isClosed)
                    PointExtensions.SetCoord3D((InterfacePointBase)_line.GetLastVertex(), (InterfacePointBase)_line.GetFirstVertex());
            }
        }
    }


    #endregion
}
