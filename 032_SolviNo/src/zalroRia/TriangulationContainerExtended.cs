/*
 * Extends a triangulation container with data for a length-based quantity and with a list of
 * holes. The REB_ fields, the holes and the optional length polyline are read and written in a
 * fixed order that depends on the serialization version, and the base data always comes last.
 * FromContainer turns a plain container into this type by copying it and collecting every group's
 * triangles into the automatic quantity group. The length polyline is set either by
 * CreateLengthRep or by SetLengthRepresentation. The GetREB_Length overloads measure it in 2D or
 * 3D and log an error when no polyline is present.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solvino;
using caldero;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using System.Collections.Generic;


namespace zalroRia
{
    /*#############################################################################################*/

    public class TriangulationContainerExtended : TriangulationContainer, SerializationInterface
    {
        /*#############################################################################################*/

        private GeoObjectPolyline3D _lengthRepresentation = null;

        /// <summary>
        /// Holes are persisted only from serialization version 2 on, so data at version 1 loads
        /// with an empty list.
        /// </summary>
        private readonly List<TriangulationContainerHole> _holes = new List<TriangulationContainerHole>();

        /// <summary>
        /// The geometry type and four values are written in every version. When the type is
        /// undefined, GetFormulaNr falls back to a number supplied by the caller.
        /// </summary>
        public REB_Type REB_GeomType = REB_Type.F91;
        public double REB_Val1 = 0.0;
        public double REB_Val2 = 0.0;
        public double REB_Val3 = 0.0;
        public double REB_Val4 = 0.0;

        /*#############################################################################################*/

        public TriangulationContainerExtended()
            : base()
        { }

        /*#############################################################################################*/

        public GeoObjectPolyline3D LengthRepresentation => _lengthRepresentation;
        /// <summary>
        /// True only when a polyline exists and holds at least one point, so a polyline created
        /// from an empty sequence still counts as absent.
        /// </summary>
        public bool HasLengthRepresentation
        {
            get
            {
                if (_lengthRepresentation != null)
                    return _lengthRepresentation.PL.Count > 0;
                return false;
            }
        }

        /// <summary>
        /// Gives callers a read-only view of the hole list, so the list can change only through
        /// AddHole or deserialization.
        /// </summary>
        public IReadOnlyList<TriangulationContainerHole> ListOfHoles => _holes.AsReadOnly();

        /*#############################################################################################*/

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // A placeholder bool that is written at versions 2 and 3 to keep the record layout
            // fixed. Any value read into it is dropped.
            bool reserv = false;
            // Version 3 is the current write format. The branches below replay the exact field
            // order of each older version so that old data keeps reading correctly.
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                REB_GeomType = (REB_Type)cb.AddEnum((int)REB_GeomType);
                cb.AddDouble(ref REB_Val1);
                cb.AddDouble(ref REB_Val2);
                cb.AddDouble(ref REB_Val3);
                cb.AddDouble(ref REB_Val4);
                cb.AddBool(ref reserv);
                cb.AddGenericObjectList(_holes);
                // The nullable length polyline exists only in version 3 and follows the holes.
                // Moving it would shift every field after it.
                _lengthRepresentation = cb.AddObjectNullable(_lengthRepresentation);
            }
            else if (cb.SerializationVersion == 2)
            {
                REB_GeomType = (REB_Type)cb.AddEnum((int)REB_GeomType);
                cb.AddDouble(ref REB_Val1);
                cb.AddDouble(ref REB_Val2);
                cb.AddDouble(ref REB_Val3);
                cb.AddDouble(ref REB_Val4);
                cb.AddBool(ref reserv);
                cb.AddGenericObjectList(_holes);
            }
            else if (cb.SerializationVersion == 1)
            {
                REB_GeomType = (REB_Type)cb.AddEnum((int)REB_GeomType);
                cb.AddDouble(ref REB_Val1);
                cb.AddDouble(ref REB_Val2);
                cb.AddDouble(ref REB_Val3);
                cb.AddDouble(ref REB_Val4);
            }
            // The base container data follows this class's fields in every version.
            base.DefineSerializationData(cb);
        }

        /*#############################################################################################*/

        public static TriangulationContainerExtended FromContainer(TriangulationContainer container)
        {
            // A container that is already extended is returned as the same instance, not a copy,
            // so changes made by the caller affect the original.
            if (container is TriangulationContainerExtended tre)
                return tre;

            var result = new TriangulationContainerExtended();
            result.Assign(container);

            // After Assign, the triangles of every source group are added to the automatic
            // quantity group, and then the vertex references are rebuilt for the combined set.
            var defaultGroup = result.GetAutomaticQtyGroup();
            foreach (var group in container.Groups)
            {
                defaultGroup.AddTriangles(group.Triangles);
            }
            result.RefreshVertexReferences();
            return result;
        }

        /*#############################################################################################*/

        public override void Assign(TriangulationContainer container)
        {
            base.Assign(container);
        }

        /*#############################################################################################*/

        public void AddHole(TriangulationContainerHole hole)
        {
            _holes.Add(hole);
        }

        /*#############################################################################################*/

        public void CreateLengthRep(GeoObjectPolyline3D newLine)
        {
            // The polyline is stored first and then passed to ElevationTool.getElevations together
            // with the Top-type triangles, so it must not be null.
            _lengthRepresentation = newLine;
            var triangles = GetTrianglesByQtyType(TriangleGroupQuantityTypes.Top, true);
            ElevationTool.getElevations(triangles, _lengthRepresentation, 0.3);
        }

        /*#############################################################################################*/

        public void SetLengthRepresentation(IEnumerable<GeoPoint3D> points)
        {
            // A null argument clears the length representation. Otherwise a new polyline replaces
            // the old one and receives the points in sequence order.
            if (points == null)
            {
                _lengthRepresentation = null;
                return;
            }

            _lengthRepresentation = new GeoObjectPolyline3D();
            _lengthRepresentation.PL.AddRange(points);
        }

        /*#############################################################################################*/

        public bool GetREB_Length(string name, volumeQTO_Types QTO_Type, out double rebLength)
        {
            // QTO_Type length selects the 2D length, and any other type selects the 3D length.
            // With no polyline, an error naming the object is logged, and the method returns false
            // with rebLength 0.
            if (GetREB_Length(out var length2D, out var length3D))
            {
                rebLength = QTO_Type == volumeQTO_Types.length ? length2D : length3D;
                return true;
            }

            GARVOTOR_errorList._Instance.addError($"{name} has no REB-Length");
            rebLength = 0;
            return false;
        }

        private bool GetREB_Length(out double rebLength2D, out double rebLength3D)
        {
            // Both outputs are zeroed first so that they hold defined values on the early false
            // return.
            rebLength3D = 0;
            rebLength2D = 0;
            if (!HasLengthRepresentation)
                return false;

            var result = _lengthRepresentation.CalculateLength(out rebLength2D, out rebLength3D);
            // Reports success only when CalculateLength succeeded.
            return result;
        }

        /*#############################################################################################*/

        public static string GetUnitByType(QuantityTypes searchedType)
        {
            // The unit comes from the QtyUnitAttribute on the enum value. Types without that
            // attribute get the fixed text "m?".
            if (searchedType.TryGetAttribute<QtyUnitAttribute>(out var attr))
                return attr.Unit;
            return "m?";
        }

        /*#############################################################################################*/

        public int GetFormulaNr(int valueForUndefined = 91)
        {
            // Example: with REB_GeomType undefined and the default argument, the result is 91. Any
            // other type returns its ToFormulaNumber value as an int.
            return REB_GeomType == REB_Type.undefined ? valueForUndefined : (int)REB_GeomType.ToFormulaNumber();
        }
    }

    /*#############################################################################################*/
}
