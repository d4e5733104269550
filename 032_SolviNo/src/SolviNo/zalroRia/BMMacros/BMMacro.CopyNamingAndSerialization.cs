/*
 * Handles renaming, copying, serialization and name generation for a BmMacro, whose stations,
 * lines, edges, volumes, station chains and identities are held in dictionaries keyed by Guid or
 * by name. Renames first call RefreshHashes with the name selector on the macro's name-keyed
 * identity dictionaries, then pass the old and new name to every component in the station, line,
 * edge and volume collections. Copy deep-clones the macro through the serialization tool, gives
 * the macro and its objects new Guids and then re-keys the Guid dictionaries.
 * DefineSerializationData reads or writes version-layered data, with the V1 and V2 routines as the
 * innermost layers. Nested types cover drawing options, expression function names, dependency
 * caches and point identities.
 */
using System.Linq;
using System.Reflection;
using solvino.drareTra;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro : caldero.SerializationInterface, BmMacro.IExpressionDependencyContext
	{
		/// <summary>
		/// Renames an expression variable across the macro: refreshes the identity hashes, visits
		/// every station, line, edge and volume in that order, and raises ExpressionNameChanged
		/// last. Line, edge and volume entries are cast to IMacroComponentWithExpressions, so each
		/// entry in those collections must implement it or the cast throws.
		/// </summary>
		private void RenameExpression(string oldName, string newName)
		{
			// Runs before the components are visited, so _expressionIdentities and each station's
			// own expression table are already keyed by the identities' current names when the
			// component renames happen.
			RefreshExpressionHashes();
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.Station>.ValueCollection.Enumerator stationEnumerator = _stations.Values.GetEnumerator())
			{
				while (stationEnumerator.MoveNext())
				{
					BmMacro.Station station = stationEnumerator.Current;
					station.RenameExpressionVariable(oldName, newName);
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.ILineConstruction>.ValueCollection.Enumerator lineEnumerator = _lines.Values.GetEnumerator())
			{
				while (lineEnumerator.MoveNext())
				{
					BmMacro.ILineConstruction line = lineEnumerator.Current;
					((BmMacro.IMacroComponentWithExpressions)line).RenameExpressionVariable(oldName, newName);
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.IEdgeConstruction>.ValueCollection.Enumerator edgeEnumerator = _edges.Values.GetEnumerator())
			{
				while (edgeEnumerator.MoveNext())
				{
					BmMacro.IEdgeConstruction edge = edgeEnumerator.Current;
					((BmMacro.IMacroComponentWithExpressions)edge).RenameExpressionVariable(oldName, newName);
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.IVolumeObjectConstruction>.ValueCollection.Enumerator volumeEnumerator = _volumes.Values.GetEnumerator())
			{
				while (volumeEnumerator.MoveNext())
				{
					BmMacro.IVolumeObjectConstruction volume = volumeEnumerator.Current;
					((BmMacro.IMacroComponentWithExpressions)volume).RenameExpressionVariable(oldName, newName);
				}
			}
			// Raised only after every component has been renamed, so handlers see the finished
			// state; with no subscribers nothing is raised.
			ExpressionNameChanged?.Invoke(this, new BmMacro.ExpressionNameChangedEventArgs(oldName, newName));
		}

		/// <summary>
		/// Refreshes the macro-level expression table, keyed by ExpressionIdentity.Name, and then
		/// lets each station in _stations refresh its own tables.
		/// </summary>
		private void RefreshExpressionHashes()
		{
			_expressionIdentities.RefreshHashes((BmMacro.ExpressionIdentity e) => e.Name);
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.Station>.ValueCollection.Enumerator stationEnumerator = _stations.Values.GetEnumerator())
			{
				while (stationEnumerator.MoveNext())
				{
					BmMacro.Station station = stationEnumerator.Current;
					station.RefreshExpressionHashes();
				}
			}
		}

		private void RefreshPointIdentityHashes()
		{
			System.Collections.Generic.Dictionary<string, BmMacro.PointIdentity> pointIdentitiesByName = _pointIdentitiesByName;
			// Refreshes only the name-keyed point dictionary; _pointIdentities is keyed by Guid,
			// and a rename does not change a Guid.
			pointIdentitiesByName.RefreshHashes((BmMacro.PointIdentity e) => e.Name);
		}

		/// <summary>
		/// Same pattern as RenameExpression for point names: the name index is refreshed first,
		/// then stations, lines, edges and volumes update their references. No event is raised
		/// here.
		/// </summary>
		private void RenamePointVariables(string oldName, string newName)
		{
			RefreshPointIdentityHashes();
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.Station>.ValueCollection.Enumerator stationEnumerator = _stations.Values.GetEnumerator())
			{
				while (stationEnumerator.MoveNext())
				{
					BmMacro.Station station = stationEnumerator.Current;
					station.RenamePointVariables(oldName, newName);
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.ILineConstruction>.ValueCollection.Enumerator lineEnumerator = _lines.Values.GetEnumerator())
			{
				while (lineEnumerator.MoveNext())
				{
					BmMacro.ILineConstruction line = lineEnumerator.Current;
					((BmMacro.IMacroComponentWithExpressions)line).RenamePointVariables(oldName, newName);
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.IEdgeConstruction>.ValueCollection.Enumerator edgeEnumerator = _edges.Values.GetEnumerator())
			{
				while (edgeEnumerator.MoveNext())
				{
					BmMacro.IEdgeConstruction edge = edgeEnumerator.Current;
					((BmMacro.IMacroComponentWithExpressions)edge).RenamePointVariables(oldName, newName);
				}
			}
			foreach (BmMacro.IVolumeObjectConstruction volume in _volumes.Values)
			{
				((BmMacro.IMacroComponentWithExpressions)volume).RenamePointVariables(oldName, newName);
			}
		}

		/// <summary>
		/// Returns an independent macro with new identities. The Guid resets must all happen before
		/// the RefreshHashes calls, because the cloned dictionaries are still keyed by the source's
		/// Guids until they are re-keyed from the new values.
		/// </summary>
		public BmMacro Copy()
		{
			// Everything the serialization path covers is duplicated here; the rest of the method
			// only replaces identities in the clone.
			BmMacro bmMacro = caldero.SerializationTool.DeepClone<BmMacro>(this);
			// The two stations held outside _stations, Interpolated and Interrupted, get new Guids
			// explicitly, just like the macro itself.
			bmMacro.Guid = System.Guid.NewGuid();
			bmMacro.Interpolated.ResetGuids();
			bmMacro.Interrupted.ResetGuids();
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.PointIdentity>.ValueCollection.Enumerator pointIdentityEnumerator = bmMacro._pointIdentities.Values.GetEnumerator())
			{
				while (pointIdentityEnumerator.MoveNext())
				{
					BmMacro.PointIdentity pointIdentity = pointIdentityEnumerator.Current;
					((BmMacro.IMacroComponentId)pointIdentity).ResetGuids();
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.ILineConstruction>.ValueCollection.Enumerator lineEnumerator = bmMacro._lines.Values.GetEnumerator())
			{
				while (lineEnumerator.MoveNext())
				{
					BmMacro.ILineConstruction line = lineEnumerator.Current;
					((BmMacro.IMacroComponentId)line).ResetGuids();
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.IEdgeConstruction>.ValueCollection.Enumerator edgeEnumerator = bmMacro._edges.Values.GetEnumerator())
			{
				while (edgeEnumerator.MoveNext())
				{
					BmMacro.IEdgeConstruction edge = edgeEnumerator.Current;
					((BmMacro.IMacroComponentId)edge).ResetGuids();
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.IVolumeObjectConstruction>.ValueCollection.Enumerator volumeEnumerator = bmMacro._volumes.Values.GetEnumerator())
			{
				while (volumeEnumerator.MoveNext())
				{
					BmMacro.IVolumeObjectConstruction volume = volumeEnumerator.Current;
					((BmMacro.IMacroComponentId)volume).ResetGuids();
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.Station>.ValueCollection.Enumerator stationEnumerator = bmMacro._stations.Values.GetEnumerator())
			{
				while (stationEnumerator.MoveNext())
				{
					BmMacro.Station station = stationEnumerator.Current;
					((BmMacro.IMacroComponentId)station).ResetGuids();
				}
			}
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.StationChain>.ValueCollection.Enumerator stationChainEnumerator = bmMacro._stationChains.Values.GetEnumerator())
			{
				while (stationChainEnumerator.MoveNext())
				{
					BmMacro.StationChain stationChain = stationChainEnumerator.Current;
					stationChain.ResetGuids();
				}
			}
			// Re-keys each Guid dictionary with the same selector its serialization uses.
			// _expressionIdentities and _pointIdentitiesByName are keyed by name, and names are
			// unchanged, so they are not refreshed.
			bmMacro._pointIdentities.RefreshHashes((BmMacro.PointIdentity p) => p.Guid);
			bmMacro._lines.RefreshHashes((BmMacro.ILineConstruction l) => ((BmMacro.IMacroComponentId)l).Guid);
			bmMacro._edges.RefreshHashes((BmMacro.IEdgeConstruction e) => ((BmMacro.IMacroComponentId)e).Guid);
			bmMacro._volumes.RefreshHashes((BmMacro.IVolumeObjectConstruction v) => ((BmMacro.IMacroComponentId)v).Guid);
			bmMacro._stations.RefreshHashes((BmMacro.Station s) => s.Guid);
			bmMacro._stationChains.RefreshHashes((BmMacro.StationChain c) => c.Guid);
			// Stations and volumes keep keyed tables of their own, which are refreshed after the
			// macro-level dictionaries.
			bmMacro._stations.Values.ForEach(delegate(BmMacro.Station s)
			{
				s.RefreshHashes();
			});
			bmMacro.Volumes.Values.ForEach(delegate(BmMacro.IVolumeObjectConstruction v)
			{
				v.RefreshHashes();
			});
			return bmMacro;
		}

		/// <summary>
		/// Looks in _stations first, then compares against Interpolated and Interrupted; returns
		/// null when no station has the Guid.
		/// </summary>
		public BmMacro.IStation GetStation(System.Guid guid)
		{
			BmMacro.Station result;
			if (this._stations.TryGetValue(guid, out result))
			{
				return result;
			}
			if (guid == this.Interpolated.Guid)
			{
				return this.Interpolated;
			}
			if (guid == this.Interrupted.Guid)
			{
				return this.Interrupted;
			}
			return null;
		}

		/// <summary>
		/// Reads or writes the macro in a version-layered order. For version 6 the stream holds
		/// Interrupted, the expression overrides, SourceGuid, Interpolated, the V1 body, then the
		/// station chains. Reader and writer share this sequence, so a new field has to go behind
		/// its own version check without moving existing ones.
		/// </summary>
		public void DefineSerializationData(caldero.SerializationCallback cb)
		{
			// HandleVersion(6) declares 6 as the current version; the switch then branches on the
			// version reported by cb.SerializationVersion.
			cb.HandleVersion(6);
			int version = cb.SerializationVersion;
			// Version 1 uses only the V1 body and version 2 uses the V2 body. Versions 3 to 6 fall
			// through to the layered code below. Any other value, for example 0 or 7, returns
			// without reading or writing anything.
			switch (version)
			{
			case 1:
				this.DefineSerializationData_V1(cb);
				return;
			case 2:
				this.DefineSerializationData_V2(cb);
				return;
			case 3:
			case 4:
			case 5:
			case 6:
				break;
			default:
				return;
			}
			// A version 4 stream skips this block and the overrides, starts at SourceGuid, then
			// reads V2 and the station chains.
			if (version >= 6)
			{
				Interrupted.DefineSerializationData(cb);
				Interrupted.PostDefineSerializationData(cb, this);
			}
			if (version >= 5)
			{
				// Each override gets PostDefineSerializationData with this macro once the whole
				// list has been handled.
				cb.AddGenericObjectList((System.Collections.IList)this._expressionOverrides);
				foreach (BmMacro.ExpressionOverrides current in this._expressionOverrides)
				{
					current.PostDefineSerializationData(cb, this);
				}
			}
			if (version >= 4)
			{
				SourceGuid = cb.AddGUID(SourceGuid);
			}
			// V2 writes Interpolated ahead of the V1 body, so Interpolated always precedes the
			// point, line, edge, volume and station dictionaries.
			this.DefineSerializationData_V2(cb);
			// Station chains come last, so they are handled after every dictionary in the V1 body.
			cb.AddDictionary<System.Guid, BmMacro.StationChain>(this._stationChains, (BmMacro.StationChain s) => s.Guid, new System.Func<BmMacro.StationChain, BmMacro.StationChain>(cb.AddObjectNullable<BmMacro.StationChain>));
			foreach (BmMacro.StationChain stationChain in this._stationChains.Values)
			{
				stationChain.PostDefineSerializationData(cb, this);
			}
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Registers the identity once, then gives each station in Stations an expression. Only
		/// currentStation receives the passed instance; every other station gets
		/// expression.Copy(station), which is built for that station. If currentStation is not
		/// among Stations, every station gets a copy.
		/// </summary>
		public void AddExpressionToAllStations(BmMacro.ExpressionIdentity identity, BmMacro.Station currentStation, BmMacro.Expression expression)
		{
			AddExpressionIdentity(identity);
			using (System.Collections.Generic.IEnumerator<BmMacro.Station> enumerator = Stations.Values.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					BmMacro.Station station = enumerator.Current;
					if (station == currentStation)
					{
						station.AddExpression(identity, expression);
					}
					else
					{
						station.AddExpression(identity, expression.Copy(station));
					}
				}
			}
		}

		/// <summary>
		/// Same sharing rule as AddExpressionToAllStations, applied to points: the passed
		/// construction goes only to currentStation and the others get construction.Copy(station).
		/// No identity is registered in this method.
		/// </summary>
		public void AddPointToAllStations(BmMacro.Station currentStation, BmMacro.PointIdentity identity, BmMacro.IPointConstruction construction)
		{
			foreach (BmMacro.Station station in _stations.Values)
			{
				if (station == currentStation)
				{
					station.AddPoint(identity, construction);
				}
				else
				{
					station.AddPoint(identity, construction.Copy(station));
				}
			}
		}

		/// <summary>
		/// When name is null it is generated from the existing point identities. When construction
		/// is null, a RelativeOffset from Origin with a zero offset is used, which places the new
		/// point on Origin. The returned identity is the one added to all stations.
		/// </summary>
		public BmMacro.PointIdentity AddNewPointToAllStations(BmMacro.Station currentStation, string name = null, BmMacro.IPointConstruction construction = null, bool selectInTree = true)
		{
			string name2 = name ?? GetNextPointIdentityName();
			BmMacro.PointIdentity newPointIdentity = GetNewPointIdentity(name2);
			construction = (construction ?? new BmMacro.PointConstruction.RelativeOffset(currentStation, Origin, valtenia.VectorGeometry.Point.Zero, "A string arg"));
			AddPointToAllStations(currentStation, newPointIdentity, construction);
			return newPointIdentity;
		}

		/// <summary>
		/// Extracts each component's Name and passes the names, prefix and case flag to the shared
		/// Naming helper, which produces a name from the prefix that is checked against them.
		/// </summary>
		public static string GetNextName(System.Collections.Generic.IEnumerable<BmMacro.IMacroComponentName> components, string prefix, bool ignoreCase = false)
		{
			return fennoNor.garvotor_common.Naming.GetNextName<BmMacro.IMacroComponentName>(components, (BmMacro.IMacroComponentName c) => c.Name, prefix, ignoreCase);
		}

		public string GetNextPointIdentityName()
		{
			return BmMacro.GetNextName(this._pointIdentities.Values, "Punkte", false);
		}

		public string GetNextLineConstructionName()
		{
			return BmMacro.GetNextName(this._lines.Values, "Linie", false);
		}

		public string GetNextEdgeConstructionName()
		{
			return BmMacro.GetNextName(this._edges.Values, "Kante", false);
		}

		public string GetNextVolumeConstructionName()
		{
			return BmMacro.GetNextName(this._volumes.Values, "Fläche", false);
		}

		public string GetNextStationVariantName()
		{
			return fennoNor.garvotor_common.Naming.GetNextName<BmMacro.Station>(this._stations.Values, (BmMacro.Station s) => s.Name, "Variante", false);
		}

		public string GetNextExpressionName(string proposedName = null)
		{
			// Treats BaseVariableContext.ReservedNames as taken in addition to existing expression
			// names, and compares case-insensitively, unlike the other GetNext methods.
			// proposedName replaces the default prefix.
			return fennoNor.garvotor_common.Naming.GetNextName(this._expressionIdentities.Keys.Concat(BmMacro.BaseVariableContext.ReservedNames), proposedName ?? "Rechnung", true);
		}

		/// <summary>
		/// The innermost layer: Guid, Name, Origin, then points, lines, edges, volumes, expression
		/// identities, stations and DefaultVariables. Each group's PostDefineSerializationData runs
		/// after that group's dictionary is handled and after all groups before it.
		/// </summary>
		private void DefineSerializationData_V1(caldero.SerializationCallback cb)
		{
			this.Guid = cb.AddGUID(this.Guid);
			this.Name = cb.AddString(this.Name);
			cb.AddObject(this.Origin);
			cb.AddDictionary<System.Guid, BmMacro.PointIdentity>(this._pointIdentities, (BmMacro.PointIdentity p) => p.Guid, new System.Func<BmMacro.PointIdentity, BmMacro.PointIdentity>(cb.AddObjectNullable<BmMacro.PointIdentity>));
			this._pointIdentities.Values.ForEach(delegate(BmMacro.PointIdentity p)
			{
				p.PostDefineSerializationData(cb, this);
			});
			// The name index is rebuilt from scratch from _pointIdentities. Dictionary.Add throws
			// on a repeated key, so two point identities with the same name make this step fail.
			this._pointIdentitiesByName.Clear();
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.PointIdentity>.ValueCollection.Enumerator pointIdentityEnumerator = this._pointIdentities.Values.GetEnumerator())
			{
				while (pointIdentityEnumerator.MoveNext())
				{
					BmMacro.PointIdentity pointIdentity = pointIdentityEnumerator.Current;
					this._pointIdentitiesByName.Add(pointIdentity.Name, pointIdentity);
				}
			}
			// In read mode Origin is stored under its Guid by indexer assignment, which replaces
			// any entry with that key instead of throwing.
			if (cb.IsReadMode())
			{
				this._pointIdentities[this.Origin.Guid] = this.Origin;
			}
			// Line, edge and volume entries are keyed through the IMacroComponentId cast, and
			// their post step through IPostInitializationSerialization, so each entry must
			// implement both interfaces.
			cb.AddDictionary<System.Guid, BmMacro.ILineConstruction>(this._lines, (BmMacro.ILineConstruction l) => ((BmMacro.IMacroComponentId)l).Guid, new System.Func<BmMacro.ILineConstruction, BmMacro.ILineConstruction>(cb.AddObjectNullable<BmMacro.ILineConstruction>));
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.ILineConstruction>.ValueCollection.Enumerator lineEnumerator = this._lines.Values.GetEnumerator())
			{
				while (lineEnumerator.MoveNext())
				{
					BmMacro.ILineConstruction line = lineEnumerator.Current;
					((caldero.IPostInitializationSerialization<BmMacro>)line).PostDefineSerializationData(cb, this);
				}
			}
			cb.AddDictionary<System.Guid, BmMacro.IEdgeConstruction>(this._edges, (BmMacro.IEdgeConstruction e) => ((BmMacro.IMacroComponentId)e).Guid, new System.Func<BmMacro.IEdgeConstruction, BmMacro.IEdgeConstruction>(cb.AddObjectNullable<BmMacro.IEdgeConstruction>));
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.IEdgeConstruction>.ValueCollection.Enumerator edgeEnumerator = this._edges.Values.GetEnumerator())
			{
				while (edgeEnumerator.MoveNext())
				{
					BmMacro.IEdgeConstruction edge = edgeEnumerator.Current;
					((caldero.IPostInitializationSerialization<BmMacro>)edge).PostDefineSerializationData(cb, this);
				}
			}
			cb.AddDictionary<System.Guid, BmMacro.IVolumeObjectConstruction>(this._volumes, (BmMacro.IVolumeObjectConstruction v) => ((BmMacro.IMacroComponentId)v).Guid, new System.Func<BmMacro.IVolumeObjectConstruction, BmMacro.IVolumeObjectConstruction>(cb.AddObjectNullable<BmMacro.IVolumeObjectConstruction>));
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.IVolumeObjectConstruction>.ValueCollection.Enumerator volumeEnumerator = this._volumes.Values.GetEnumerator())
			{
				while (volumeEnumerator.MoveNext())
				{
					BmMacro.IVolumeObjectConstruction volume = volumeEnumerator.Current;
					((caldero.IPostInitializationSerialization<BmMacro>)volume).PostDefineSerializationData(cb, this);
				}
			}
			cb.AddDictionary<string, BmMacro.ExpressionIdentity>(this._expressionIdentities, (BmMacro.ExpressionIdentity ex) => ex.Name, new System.Func<BmMacro.ExpressionIdentity, BmMacro.ExpressionIdentity>(cb.AddObjectNullable<BmMacro.ExpressionIdentity>));
			using (System.Collections.Generic.Dictionary<string, BmMacro.ExpressionIdentity>.ValueCollection.Enumerator expressionIdentityEnumerator = this._expressionIdentities.Values.GetEnumerator())
			{
				while (expressionIdentityEnumerator.MoveNext())
				{
					BmMacro.ExpressionIdentity expressionIdentity = expressionIdentityEnumerator.Current;
					expressionIdentity.PostDefineSerializationData(cb, this);
				}
			}
			cb.AddDictionary<System.Guid, BmMacro.Station>(this._stations, (BmMacro.Station s) => s.Guid, new System.Func<BmMacro.Station, BmMacro.Station>(cb.AddObjectNullable<BmMacro.Station>));
			using (System.Collections.Generic.Dictionary<System.Guid, BmMacro.Station>.ValueCollection.Enumerator stationEnumerator = this._stations.Values.GetEnumerator())
			{
				while (stationEnumerator.MoveNext())
				{
					BmMacro.Station station = stationEnumerator.Current;
					station.PostDefineSerializationData(cb, this);
				}
			}
			this.DefaultVariables.DefineSerializationData(cb);
		}

		/// <summary>
		/// Version 2 layer: Interpolated is handled and post-initialised with this macro before the
		/// whole V1 body.
		/// </summary>
		private void DefineSerializationData_V2(caldero.SerializationCallback cb)
		{
			this.Interpolated.DefineSerializationData(cb);
			this.Interpolated.PostDefineSerializationData(cb, this);
			this.DefineSerializationData_V1(cb);
		}

		/// <summary>
		/// Immutable drawing settings. The extents stay private and are widened by a buffer once,
		/// at construction; LineLength is derived from the widened extents.
		/// </summary>
		public sealed class StationedDrawableOptions
		{
			private readonly GeometrieManager.GeoExtents _geoExtents;

			public StationedDrawableOptions(GeometrieManager.GeoExtents extents, bool setConnectedObject, bool highlight, bool drawPointSources, bool drawPointNames, bool drawLines, bool drawArea)
			{
				// Only the result of extents.Copy() is stored and buffered, never the argument
				// itself. A null argument leaves the field null and makes the next check throw
				// ArgumentNullException.
				this._geoExtents = ((extents != null) ? extents.Copy() : null);
				bool flag = this._geoExtents == null;
				if (flag)
				{
					throw new System.ArgumentNullException("Extent mussn't be null");
				}
				this.SetConnectedObject = setConnectedObject;
				this.Highlight = highlight;
				this.DrawPointSources = drawPointSources;
				this.DrawPointNames = drawPointNames;
				this.AddBufferToExtents(this._geoExtents);
				// Called after AddBufferToExtents, so the length is measured on the widened
				// extents.
				this.LineLength = this.GetLineLength(this._geoExtents);
				this.DrawLines = drawLines;
				this.DrawArea = drawArea;
			}

			/// <summary>
			/// Returns a new GeoExtents extended by the stored one instead of handing out the
			/// private field, so callers cannot widen the stored extents.
			/// </summary>
			public GeometrieManager.GeoExtents Extents
			{
				get
				{
					return new GeometrieManager.GeoExtents().With(delegate(GeometrieManager.GeoExtents e)
					{
						e.ExtendByExtent(this._geoExtents);
					});
				}
			}

			public bool SetConnectedObject
			{
				get;
			}

			public bool Highlight
			{
				get;
			}

			public bool DrawPointSources
			{
				get;
			}

			public bool DrawPointNames
			{
				get;
			}

			public bool DrawLines
			{
				get;
			}

			public bool DrawArea
			{
				get;
			}

			public double LineLength
			{
				get;
			}

			/// <summary>
			/// Highlighted drawing uses 1.5 times the normal thickness; otherwise the factor is
			/// 1.0.
			/// </summary>
			public double ThicknessScale
			{
				get
				{
					double result;
					if (!this.Highlight)
					{
						result = 1.0;
					}
					else
					{
						result = 1.5;
					}
					return result;
				}
			}

			/// <summary>
			/// Grows the extents from their current corners. With MinPoint (0,0) and MaxPoint
			/// (10,10), the extents are extended by (12,12) and by (0,0)-(2,2) = (-2,-2).
			/// </summary>
			private void AddBufferToExtents(GeometrieManager.GeoExtents extents)
			{
				valtenia.VectorGeometry.Point valteniaPoint = extents.MaxPoint.ToValteniaPoint();
				valtenia.VectorGeometry.Point valteniaPoint2 = extents.MinPoint.ToValteniaPoint();
				extents.ExtendByPoint(valteniaPoint * 1.2);
				extents.ExtendByPoint(valteniaPoint2 - valteniaPoint * 0.2);
			}

			/// <summary>
			/// Twice the diagonal of the extents: width 3 and height 4 give a diagonal of 5 and a
			/// length of 10.
			/// </summary>
			private double GetLineLength(GeometrieManager.GeoExtents extents)
			{
				double width = extents.GetWidth();
				double height = extents.GetHeight();
				double num = System.Math.Sqrt(width * width + height * height) * 2.0;
				bool flag = num != 0.0;
				double result;
				if (flag)
				{
					result = num;
				}
				else
				{
					// Zero-size extents would give a length of 0, so 1.0 is returned in that case.
					result = 1.0;
				}
				return result;
			}
		}

		/// <summary>
		/// Names of the functions usable in expression strings; ARG_SEPERATOR is a char and is
		/// therefore left out of GetDescriptions.
		/// </summary>
		public static class ExpressionConstants
		{
			public const char ARG_SEPERATOR = ';';

			[System.ComponentModel.Description("Distanz zwischen 2 Punkten")]
			public const string DISTANCE = "Dist";

			[System.ComponentModel.Description("Horizontale Distanz zwischen 2 Punkten")]
			public const string DISTANCE_X = "DistX";

			[System.ComponentModel.Description("Vertikale Distanz zwischen 2 Punkten")]
			public const string DISTANCE_Y = "DistY";

			[System.ComponentModel.Description("Punkt über Name suchen")]
			public const string FIND_POINT = "P";

			[System.ComponentModel.Description("Vektor konstruieren")]
			public const string CONSTRUCT_VECTOR = "V";

			[System.ComponentModel.Description("Punkt X-Koordinate")]
			public const string GET_POINT_X = "X";

			[System.ComponentModel.Description("Punkt Y-Koordinate")]
			public const string GET_POINT_Y = "Y";

			[System.ComponentModel.Description("Winkel zwischen Vektoren")]
			public const string ANGLE = "W";

			/// <summary>
			/// Lazily yields a (name, description) pair for each const string field of this class,
			/// read by reflection; nothing is read until the result is enumerated.
			/// </summary>
			public static System.Collections.Generic.IEnumerable<System.ValueTuple<string, string>> GetDescriptions()
			{
				// The Literal check keeps only const fields, so static readonly strings would be
				// skipped.
				System.Collections.Generic.IEnumerable<System.Reflection.FieldInfo> candidates = from f in typeof(BmMacro.ExpressionConstants).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)
				where f.FieldType == typeof(string)
				where (f.Attributes & System.Reflection.FieldAttributes.Literal) != 0
				select f;
				foreach (System.Reflection.FieldInfo field in candidates)
				{
					// GetCustomAttribute returns null for a field without a Description, which
					// makes this line throw, so every new const string here needs a Description
					// attribute.
					yield return new System.ValueTuple<string, string>((string)field.GetValue(null), field.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>().Description);
				}
			}
		}

		/// <summary>
		/// Remembers objects by reference identity, so two distinct objects that are Equal are
		/// still cached separately.
		/// </summary>
		public sealed class DefaultDependencyCache : BmMacro.IDependencyCache
		{
			private readonly System.Collections.Generic.HashSet<object> _cached;

			public DefaultDependencyCache()
			{
				this._cached = new System.Collections.Generic.HashSet<object>(fennoNor.garvotor_customComparer.ReferenceEquality<object>.Default);
			}

			/// <summary>
			/// Returns false when the object was already cached, which lets a caller handle each
			/// object only once.
			/// </summary>
			public bool AddCached(object o)
			{
				return this._cached.Add(o);
			}

			public bool HasCached(object o)
			{
				return this._cached.Contains(o);
			}
		}

		/// <summary>
		/// Wraps a cache and is seeded with objects that count as cached from the start, so they
		/// are neither taken as dependencies nor expanded. TryAddDependency accepts an object once.
		/// </summary>
		public sealed class ExcludingDependencyCache : BmMacro.IDependencyCache
		{
			private readonly BmMacro.IDependencyCache _cache;
			private readonly System.Collections.Generic.HashSet<object> _excluded;
			private readonly System.Collections.Generic.HashSet<object> _added;

			public ExcludingDependencyCache(BmMacro.IDependencyCache cache, System.Collections.Generic.IEnumerable<object> excluded)
			{
				this._cache = cache;
				this._excluded = new System.Collections.Generic.HashSet<object>(excluded, fennoNor.garvotor_customComparer.ReferenceEquality<object>.Default);
				// Seeding _added with the excluded objects makes TryAddDependency return false for
				// them on the first call.
				this._added = new System.Collections.Generic.HashSet<object>(this._excluded, fennoNor.garvotor_customComparer.ReferenceEquality<object>.Default);
			}

			public bool TryAddDependency(object o)
			{
				return this._added.Add(o);
			}

			/// <summary>
			/// Forwards to the wrapped cache only; the excluded set never changes after
			/// construction.
			/// </summary>
			public bool AddCached(object o)
			{
				return this._cache.AddCached(o);
			}

			/// <summary>
			/// Excluded objects always count as cached, whatever the wrapped cache holds.
			/// </summary>
			public bool HasCached(object o)
			{
				return this._excluded.Contains(o) || this._cache.HasCached(o);
			}
		}

		[System.AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
		public sealed class ExpressionStringAttribute : System.Attribute
		{
		}

		public sealed partial class PointIdentity : caldero.IPostInitializationSerialization<BmMacro>, caldero.SerializationInterface, System.IEquatable<BmMacro.PointIdentity>, BmMacro.IMacroComponentId, BmMacro.IMacroComponentName, BmMacro.IStationedDrawable
		{
			private string _name;

			private PointIdentity()
			{
			}

			public PointIdentity(string name, BmMacro macro)
			{
				// Every character listed in Expression.SpecialChars is replaced in the name;
				// Regex.Escape keeps regex metacharacters from acting as operators. A null name
				// makes Regex.Replace throw before the macro is checked.
				this._name = System.Text.RegularExpressions.Regex.Replace(name, "[" + System.Text.RegularExpressions.Regex.Escape(BmMacro.Expression.SpecialChars) + "]", "Replacement string");
				this.Guid = System.Guid.NewGuid();
				bool result;
				// The Guid is assigned before the macro check, so a null macro throws after the
				// name and Guid fields are already set on the new instance.
				if (!(result = (macro != null)))
				{
					throw new System.ArgumentNullException("Based macro mussn't be null");
				}
				this.Macro = macro;
			}
		}
	}
}
