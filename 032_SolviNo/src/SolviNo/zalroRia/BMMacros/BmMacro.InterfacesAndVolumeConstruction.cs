/*
 * Defines the contracts that a BmMacro's components implement: ids, names, renaming of expression
 * variables, dependency collection, drawing at a station, and a variable context for evaluating
 * constructions. It also holds the Default volume construction. Default keeps edge constructions
 * keyed by their Guid and an activation condition bound to the macro. Serialization runs in two
 * passes. DefineSerializationData handles its own fields. PostDefineSerializationData receives the
 * parent BmMacro and maps stored Guids to the parent's PointIdentities and Edges. Drawing
 * evaluates the edges at a station and groups them into graphs. Closed loops can be filled as
 * triangulated areas, and every edge is then drawn as a line.
 */
using valtenia.VectorGeometry;
using telneDor.Client;
using Serilog;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using telsaLor;
using caldero;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data;
using System.Linq;
using System.ServiceModel;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using Microsoft.VisualBasic.Logging;
using Svg;
using System.ComponentModel;
using Visibility = System.Windows.Visibility;
using zalroRia;
using Color = System.Drawing.Color;
using static solvino.zalroRia.BMMacros.BmMacro;
using static solvino.zalroRia.BMMacros.BmMacro.VolumeConstruction;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
	{

		public interface IMacroComponentId
		{
			[Browsable(false)]
			Guid Guid { get; }

			void ResetGuids();
		}

		
		public interface IMacroComponentName
		{
			string Name { get; set; }
		}

		/// <summary>
		/// Components whose expressions refer to variables or points by name, so that a rename can
		/// be pushed down to every expression that uses the old name.
		/// </summary>
		public interface IMacroComponentWithExpressions
		{
			void RenameExpressionVariable(string oldName, string newName);
			void RenamePointVariables(string oldName, string newName);
			IEnumerable<Expression> GetLocalExpressions();
		}
		
		public interface IMacroDependantElement
		{
			/// <summary>
			/// Callers pass one cache through the whole walk. Default returns an empty sequence
			/// once the cache reports it as already seen.
			/// </summary>
			IEnumerable<object> GetDependencies(IDependencyCache cache);
		}

		
		public interface IStationedDrawable
		{
			void Draw(localDisplayList displayList, Station station, StationedDrawableOptions options,
				IConstructionVariableContext variables);
		}

		public enum Directions
		{
			[Description("Links")] Left,
			[Description("Rechts")] Right,
		}

		public interface IStation : IPostInitializationSerialization<BmMacro>
		{
			BmMacro Macro { get; }

			string Name { get; }

			Guid Guid { get; }

			bool DynamicCoordinates { get; }

			bool DynamicActive { get; }

			Point GetPoint(PointIdentity identity, IConstructionVariableContext variableContext);

			bool IsActive(IVolumeObjectConstruction volumeConstruction, IConstructionVariableContext variableContext);
		}

		public interface IExpressionDependencyContext
		{
			BmMacro Macro { get; }

			IReadOnlyList<Station> Stations { get; }
		}

		/// <summary>
		/// Holds the state of one evaluation. SetStationedPoints and SetDistance change the current
		/// position, and computed points can be cached by PointIdentity so they are evaluated only
		/// once.
		/// </summary>
		public interface IConstructionVariableContext
		{
			double CrossAngleDeg { get; }
			fennoNor.telnezo.Octree.BoundsOctree<Edge> CrossAngleEdges { get; }
			IReadOnlyDictionary<string, IReadOnlyList<Point>> ExternalLines { get; }
			IStationedPoint StationedPoint { get; }
			IReadOnlyList<IStationedPoint> Points { get; }
			int Index { get; }
			double DistanceToStart { get; }
			double DistanceToEnd { get; }
			Point CrossAngleHit { get; }

			void SetStationedPoints(IReadOnlyList<IStationedPoint> points);
			void SetDistance(double distance, double lineLength);
			bool TryGetValue(string key, out double value);
			bool IsNextSide { get; }
			ExpressionOverrides Overrides { get; }
			IStation Station { get; }
			bool TryGetCachedPoint(PointIdentity identity, out Point point);
			void AddCachedPoint(PointIdentity identity, Point point);
		}

		public interface IDependencyCache
		{
			bool HasCached(object o);
			bool AddCached(object o);
		}
		
		public interface IPointConstruction : IStationedMacroConstruction, IPostInitializationSerialization<Station>
		{
			Point GetPoint(IConstructionVariableContext variableContext);

			IPointConstruction Copy(Station newOwner);
			Matrix3d CalculateTransform(IConstructionVariableContext variableContext);

			IEnumerable<string> GetUsedExternalLines();

		    void CustomDraw(localDisplayList displayList, Station station, StationedDrawableOptions options, IConstructionVariableContext variables);
		}

		public interface IAngleRef : IMacroComponentWithExpressions, IMacroDependantElement,
			IPostInitializationSerialization<IExpressionDependencyContext>, IPostInitializationSerialization<IMacroConstruction>
		{
			double GetAngle(Station station, IConstructionVariableContext variableContext);
			IAngleRef Copy(IExpressionDependencyContext dependencyContext, IMacroConstruction owner);
		}

		
		public interface IComparison : IMacroComponentWithExpressions, IMacroDependantElement,
			IPostInitializationSerialization<IExpressionDependencyContext>
		{
			bool IsMatch(Station station, IConstructionVariableContext variableContext);
			IComparison Copy(IExpressionDependencyContext dependencyContext);
		}

		public interface IMacroConstruction : IMacroComponentId, IMacroComponentWithExpressions,
			IMacroDependantElement
		{
			[Browsable(false)]
			BmMacro Macro { get; }

			bool ShouldRedraw(string fieldName);

			IEnumerable<PointIdentity> GetLocalIdentities();
		}

		public interface IStationedMacroConstruction : IMacroConstruction
		{
			[Browsable(false)]
			Station Station { get; }
		}

		public interface IResettableLookup
		{
			void ResetLookups();
		}


		public static partial class VolumeConstruction
		{

			public sealed partial class Default : IVolumeObjectConstruction, IPostInitializationSerialization<BmMacro>, IStationedDrawable
			{
				/// <summary>
				/// The setter rejects null and copies the condition into this macro's context. It
				/// throws if the copy reports a dependency on this volume, so a condition cannot
				/// depend on the volume it switches on or off.
				/// </summary>
				[TypeConverter(typeof(fennoNor.garvotor_common.PropertyGridNested))]
				[DisplayName("Bedingung")]
				public IComparison ActiveCondition
				{
					get => _activeCondition;
					set
					{
						if (value == null)
							throw new ArgumentNullException(nameof(ActiveCondition));

						value = value.Copy(Macro);

						if (value.HasDependency(this))
							throw new InvalidOperationException(
								$"Max one level of dependencies on Compares allowed. Condition did not compile into constant expression");

						_activeCondition = value;
					}
				}

                /// <summary>
                /// Saved in the post pass by Guid. A null value is written as Guid.Empty, and
                /// reading Guid.Empty leaves the property unset.
                /// </summary>
                [DisplayName("Punkt für Länge")]
                public PointIdentity LengthRepresentation { get; set; }
				
                [Category("Bei geschlossenen Leitlinien")]
				[DisplayName("Reparieren Erwzingen")]
				public bool ForceRepairOnLoop { get; set; }

				/// <summary>
				/// TryAdd keys by Guid, so a second construction with the same Guid returns false
				/// and the stored one is kept.
				/// </summary>
				public bool AddEdge(IEdgeConstruction edge)
				{
					return _edgeConstructions.TryAdd(edge.Guid, edge);
				}

				/// <summary>
				/// The lookup uses only the Guid, so a different instance that shares the Guid also
				/// removes the stored entry.
				/// </summary>
				public bool RemoveEdge(IEdgeConstruction edge)
				{
					if (!_edgeConstructions.TryGetValue(edge.Guid, out _))
						return false;

					_edgeConstructions.Remove(edge.Guid);
					return true;
				}


				/// <summary>
				/// Evaluates every stored edge construction at the station, giving one Edge per
				/// construction.
				/// </summary>
				public Dictionary<IEdgeConstruction, Edge> GetEdges(IStation station,
					IConstructionVariableContext variableContext)
				{
					return _edgeConstructions.Values.ToDictionary(e => e, e => e.GetEdge(station, variableContext));
				}

				public override string ToString()
				{
					return Name;
				}

				/// <summary>
				/// The version cases fall through from newest to oldest, so newer fields come
				/// first. Data written at version 2 skips the ForceRepairOnLoop bool, which keeps
				/// its default value, and then reads the condition, name, Guid and links.
				/// </summary>
				public void DefineSerializationData(SerializationCallback cb)
				{
					const int VERSION = 3;
					cb.HandleVersion(VERSION);

					switch (cb.SerializationVersion)
					{
						case 3:
							ForceRepairOnLoop = cb.AddBool(ForceRepairOnLoop);
							goto case 2;
						case 2:
							_activeCondition = cb.AddObjectNullable(_activeCondition);
							goto case 1;
						case 1:
							Name = cb.AddString(Name);
							Guid = cb.AddGUID(Guid);
							_materialLink.DefineSerializationData(cb);
							_componentTypeLink.DefineSerializationData(cb);
							break;
					}
				}

				/// <summary>
				/// The Guids read here are resolved through parent.PointIdentities and
				/// parent.Edges, so those collections must already be filled when this runs in read
				/// mode.
				/// </summary>
				public void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
				{
					const int VERSION = 3;

					cb.HandleVersion(VERSION);

					// The owner is assigned only on read, because when writing the volume already
					// belongs to this macro.
					if (cb.IsReadMode())
						Macro = parent;

					switch (cb.SerializationVersion)
					{
						case 3:
							// In write mode this stores the Guid. In read mode the returned Guid
							// is looked up in the parent.
							var g = cb.AddGUID(LengthRepresentation?.Guid ?? Guid.Empty);
							if (cb.IsReadMode())
							{
								if (g != Guid.Empty)
									LengthRepresentation = parent.PointIdentities[g];
							}
							goto case 2;
						case 2:
							// Data older than version 2 stored no condition, so a constant true
							// condition is created before its own post pass runs.
							if (ActiveCondition == null)
								_activeCondition = new BmMacro.Comparisons.Constant(parent, true);
							_activeCondition.PostDefineSerializationData(cb, parent);
							goto case 1;
						case 1:
							// For version 1 data this is the only place where the default
							// always-true condition is set.
							if (_activeCondition == null)
								_activeCondition = new BmMacro.Comparisons.Constant(parent, true);

							// On read, each stored Guid is mapped to the parent's edge
							// construction and added. On write, the current keys are collected and
							// saved.
							var edgeKeys = new List<Guid>();
							if (cb.IsReadMode())
							{
								cb.AddGenericValueListGuid(ref edgeKeys);

								foreach (var edge in edgeKeys.Select(g => parent.Edges[g]))
								{
									AddEdge(edge);
								}
							}
							else
							{
								edgeKeys.AddRange(_edgeConstructions.Keys);

								cb.AddGenericValueListGuid(ref edgeKeys);
							}

							break;
					}
				}

				public void Draw(localDisplayList displayList, Station station,
					StationedDrawableOptions options, IConstructionVariableContext variables)
				{
					// An inactive volume draws nothing, neither its area nor its lines.
					if (!station.IsActive(this, variables))
						return;

					// Zero-length edges are dropped, and edges that match in either direction are
					// merged. The rest are grouped into connected graphs.
					var graphs = GetEdges(station, variables).Values.Where(e => e.Length > 0)
						.Distinct(Edge.TwoWayEquality)
						.ToList()
						.ToGraphs();

					var meshEdges = new List<Edge>();
					var lineEdges = new List<Edge>();
					foreach (var graph in graphs)
					{
						// Only closed graphs count as area. Open chains are drawn as outlines
						// only.
						if (graph.IsLoop)
							meshEdges.AddRange(graph.Root.GetAllEdges());
						else
							lineEdges.AddRange(graph.Root.GetAllEdges());
					}

					// A fill needs at least one closed loop and options.DrawArea. The loop edges
					// are triangulated and drawn as a filled 3D triangulation without a border.
					if (meshEdges.Count > 0)
					{
						if (options.DrawArea)
						{
							displayList.AddColorDef(Color);
							var triangles = LineOffsetTriangulator.Triangulate(meshEdges);

							var container = new TriangulationContainer();
							container.ApplyData(triangles);

							displayList.AddBorderFillModes( false, true);
							displayList.AddTriangulationOnly2D();
							displayList.AddTriangulationContainer3D(container, false, 1);
						}
					}

					// The outline pass turns the border on and the fill off, and always runs, even
					// when nothing was filled.
					displayList.AddAdaptiveModesOn();
					displayList.AddBorderFillModes( true, false);

					displayList.AddColorDef(Color);
					displayList.AddLineStyle(new ObreDex.GARVOTORStyleLine() {Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid, Linienbreite = 2});
					if(options.Highlight)
                        displayList.StartHighlightMode();

					foreach (var edge in meshEdges.Concat(lineEdges))
					{
						// The width scales with the options. For example, ThicknessScale 0.5 gives
						// a line width of 1.5.
						displayList.AddLine2D(edge.StartPoint, edge.EndPoint, 3 * options.ThicknessScale);

						// Each line is linked to this volume, so picking a line in the display
						// gives back the construction.
						if(options.SetConnectedObject)
							displayList.SetConnectedObject(this);   
                    }

                    // Matches the StartHighlightMode above, so the highlight state does not carry
                    // over into later drawing.
                    if (options.Highlight)
                        displayList.StopHighlightMode();
				}

				/// <summary>
				/// The result lists the edges' own dependencies first, then the edge constructions
				/// themselves, then the condition's dependencies.
				/// </summary>
				public IEnumerable<object> GetDependencies(IDependencyCache cache)
				{
					if (cache.HasCached(this))
						return Array.Empty<object>();

					return EdgeConstructions.Values.SelectMany(e => e.GetDependencies(cache))
						.Concat(EdgeConstructions.Values)
						.Concat(_activeCondition.GetDependencies(cache));
				}

				/// <summary>
				/// Only the volume's own Guid changes here, because GetLocalExpressions yields
				/// nothing for Default. Keys in the edge lookup are untouched.
				/// </summary>
				void IMacroComponentId.ResetGuids()
				{
					Guid = Guid.NewGuid();

					foreach (var e in GetLocalExpressions())
					{
						((IMacroComponentId)e).ResetGuids();
					}
				}

				
				/// <summary>
				/// Returns true only for LengthRepresentation and ForceRepairOnLoop, the two
				/// properties that change the drawing.
				/// </summary>
				public bool ShouldRedraw(string fieldName)
				{
					return fieldName == nameof(LengthRepresentation) || fieldName == nameof(ForceRepairOnLoop);
				}

				public IEnumerable<PointIdentity> GetLocalIdentities()
				{
					yield break;
				}

				public void RenameExpressionVariable(string oldName, string newName)
				{
					_activeCondition.RenameExpressionVariable(oldName, newName);
				}

				public IEnumerable<Expression> GetLocalExpressions()
				{
					yield break;
				}

				public void RenamePointVariables(string oldName, string newName)
				{
					_activeCondition.RenamePointVariables(oldName, newName);
				}

				public IEnumerable<string> GetUsedExternalLines()
				{
					yield break;
				}

				/// <summary>
				/// Rebuilds the edge lookup with each construction's current Guid as its key.
				/// </summary>
				public void RefreshHashes()
				{
					_edgeConstructions.RefreshHashes(e => e.Guid);
				}
			}

		}

		#region MacroComponents

        /// <summary>
        /// A named line construction, drawn at a station, that gives a Line for a station and a
        /// context.
        /// </summary>
        public interface ILineConstruction : IMacroConstruction, IPostInitializationSerialization<BmMacro>, IStationedDrawable, IMacroComponentName
        { 

            [DisplayName("Doppelseitig")]
            bool DoubleSided { get;  }
            
            bool Inverted { get;  }
            Line GetLine(Station station, IConstructionVariableContext variableContext);   
        }
		

		/// <summary>
		/// An edge runs from the Start point identity to the End point identity. GetEdge resolves
		/// both for a given station and context.
		/// </summary>
		public interface IEdgeConstruction : IMacroConstruction, IPostInitializationSerialization<BmMacro>, IStationedDrawable, IMacroComponentName
		{
			#region Serialization

			PointIdentity Start { get; set; }

			PointIdentity End { get; set; }

			#endregion

			[Browsable(false)]
			Edge GetEdge(IStation station, IConstructionVariableContext variableContext);

			string ExternalKey { get; }

			
		}

        /// <summary>
        /// Lets a component say, per property name, whether a station's drawing should be
        /// highlighted and in which color.
        /// </summary>
        public interface IHighlightableProperties
        {
	        bool ShouldHighlight(string fieldName, Station station, IConstructionVariableContext variableContext);
	        Color GetHighlightColor(string fieldName, Station station, IConstructionVariableContext variableContext);
        }
		#endregion
	}
}
