/*
 * Adds extension helpers for dependency queries, closure and activity tests on volume
 * constructions, and expression validation. Each helper works only through the macro interfaces it
 * extends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia.BMMacros
{
	public static class BmMacroExtensions
	{
		/// <summary>
		/// An element counts as depending on itself. Otherwise every call builds a fresh
		/// DefaultDependencyCache, so no cached results carry over between calls, and only
		/// dependencies of type T are compared.
		/// </summary>
		public static bool HasDependency<T>(this BmMacro.IMacroDependantElement element, T dependency)
		{
			if (!element.Equals(dependency))
			{
				return element.GetDependencies(new BmMacro.DefaultDependencyCache()).OfType<T>().Contains(dependency);
			}
			return true;
		}

		public static bool HasReference(this BmMacro.IMacroConstruction construction, BmMacro.PointIdentity identity)
		{
			return construction.GetLocalIdentities().Contains(identity);
		}

		/// <summary>
		/// Looks up the point construction with this identity at every station and joins their
		/// dependencies, all sharing the caller's cache. The cast throws if a construction does not
		/// implement IMacroDependantElement.
		/// </summary>
		public static IEnumerable<object> GetDependencies(this BmMacro.IExpressionDependencyContext dependencyContext, BmMacro.PointIdentity identity, BmMacro.IDependencyCache cache)
		{
			Func<BmMacro.Station, IEnumerable<object>> selector = (BmMacro.Station s) => ((BmMacro.IMacroDependantElement)s.GetPointConstruction(identity)).GetDependencies(cache);
			return dependencyContext.Stations.SelectMany(selector);
		}

		/// <summary>
		/// Closed means each endpoint identity occurs exactly twice across all edges. For edges
		/// A-B, B-C, C-A every count is 2, giving true; for A-B, B-C, A occurs once, giving false.
		/// With no edges the test is true.
		/// </summary>
		public static bool IsClosed(this BmMacro.IVolumeObjectConstruction volumeConstruction)
		{
			return volumeConstruction.EdgeConstructions.Values.SelectMany((BmMacro.IEdgeConstruction e) => new BmMacro.PointIdentity[2] { e.Start, e.End }).GroupBy((BmMacro.PointIdentity i) => i)
				.All((IGrouping<BmMacro.PointIdentity, BmMacro.PointIdentity> g) => g.Count() == 2);
		}

		public static bool IsActive(this BmMacro.IVolumeObjectConstruction volumeConstruction, BmMacro.Station station, BmMacro.IConstructionVariableContext variableContext)
		{
			return volumeConstruction.ActiveCondition.IsMatch(station, variableContext);
		}

		/// <summary>
		/// Returns true only if the Expression constructor does not throw and TryGetDependencies
		/// succeeds. Any exception from either step gives false, and the constructed expression is
		/// discarded.
		/// </summary>
		public static bool ValidateExpression(this BmMacro.IExpressionDependencyContext context, string expressionString, BmMacro.IMacroConstruction owner = null)
		{
			try
			{
				_ = new BmMacro.Expression(expressionString, context, owner, false);
				if (!BmMacro.Expression.TryGetDependencies(expressionString, context, out var _, out var _, out var _, null))
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
