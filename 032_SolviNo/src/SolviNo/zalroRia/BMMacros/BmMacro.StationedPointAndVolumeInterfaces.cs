/*
 * Declares two interfaces nested in the partial macro class. The first describes a point placed at
 * a station: its position and local frame (direction, up, tangent-plane normal, projection plane,
 * coordinate system), its neighbouring stations, and a variable context and expression overrides
 * for each of the previous and next sides. The second describes a volume construction made of edge
 * constructions keyed by Guid. It carries display and material settings and an activation
 * condition, and can evaluate its edges at a given station.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using static galnono.CoordinateSystemTool;
using caldero;
using valtenia.VectorGeometry;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
	{
		public interface IStationedPoint
		{
			valtenia.VectorGeometry.Point Point { get; }

			Vector3d DirectionVector { get; }

			Vector3d Up { get; }

			Vector3d LastUp { get; }

			Vector3d TangentPlaneNormal { get; }

			double ScaleOffsetFactor { get; }

			bool BorderPoint { get; }

			Plane ProjectionPlane { get; }

			CoordinateSystem3D CoordinateSystem { get; }

			BmMacro.IStation Previous { get; }

			BmMacro.IStation Next { get; }

			/// <summary>
			/// Backward and forward contexts pair with Previous and Next, so expressions can be
			/// evaluated against either neighbouring station.
			/// </summary>
			BmMacro.IConstructionVariableContext VariableContextBackward { get; }

			BmMacro.IConstructionVariableContext VariableContextForward { get; }

			BmMacro.ExpressionOverrides OverridesPrev { get; }

			BmMacro.ExpressionOverrides OverridesNext { get; }

			bool Loop { get; }

			/// <summary>
			/// Maps a point into this stationed frame; UnTransform is declared beside it, but the
			/// interface itself does not require the two to be inverses.
			/// </summary>
			valtenia.VectorGeometry.Point Transform(valtenia.VectorGeometry.Point p);

			valtenia.VectorGeometry.Point UnTransform(valtenia.VectorGeometry.Point p);
		}

		public interface IVolumeObjectConstruction : IPostInitializationSerialization<BmMacro>, SerializationInterface, BmMacro.IMacroConstruction, BmMacro.IMacroComponentId, BmMacro.IMacroComponentWithExpressions, BmMacro.IMacroDependantElement, BmMacro.IMacroComponentName, BmMacro.IStationedDrawable
		{
			/// <summary>
			/// Extension helpers such as IsClosed read only the Values of this dictionary, so the
			/// Guid keys play no part in the closure test.
			/// </summary>
			IReadOnlyDictionary<Guid, BmMacro.IEdgeConstruction> EdgeConstructions { get; }

			Color Color { get; }

			garvotor_ComponentType ComponentType { get; set; }

			ObreDex.GARVOTORMaterial Material { get; set; }

			/// <summary>
			/// IsActive evaluates this condition against a station and variable context, so it must
			/// be set before that call.
			/// </summary>
			BmMacro.IComparison ActiveCondition { get; set; }

			BmMacro.PointIdentity LengthRepresentation { get; set; }

			bool ForceRepairOnLoop { get; set; }

			/// <summary>
			/// Returns one evaluated Edge per edge construction for the given station and variable
			/// context, keyed by the construction that produced it.
			/// </summary>
			Dictionary<BmMacro.IEdgeConstruction, Edge> GetEdges(BmMacro.IStation station, BmMacro.IConstructionVariableContext variableContext);

			bool AddEdge(BmMacro.IEdgeConstruction edge);

			bool RemoveEdge(BmMacro.IEdgeConstruction edge);

			void RefreshHashes();
		}
	}
}
