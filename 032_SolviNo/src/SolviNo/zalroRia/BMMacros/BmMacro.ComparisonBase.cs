using System;
using System.ComponentModel;
using caldero;

namespace solvino.zalroRia.BMMacros
{
	/// <summary>
	/// A Macro that indicates a construction
	/// </summary>
	public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
	{
		/// <summary>
		/// Contains all Comparisons
		/// </summary>
		public static partial class Comparisons
		{
			/// <summary>
			/// A Comparison that is valid on a given station
			/// </summary>
			public abstract partial class Base : IComparison, IMacroComponentWithExpressions, IMacroDependantElement, IPostInitializationSerialization<IExpressionDependencyContext>, SerializationInterface
			{
				/// <summary>
				/// Get a copy of this comparison and replace the parent
				/// </summary>
				/// <param name="dependencyContext"></param>
				/// <returns></returns>
				public abstract IComparison Copy(IExpressionDependencyContext dependencyContext);
				/// <summary>
				/// Check if the construction is valid on the given station
				/// </summary>
				/// <param name="station"></param>
				/// <param name="variableContext"></param>
				/// <returns></returns>
				public abstract bool IsMatch(BmMacro.Station station, IConstructionVariableContext variableContext);
				/// <inheritdoc />
				public abstract override string ToString();
				
				/// <inheritdoc />
				protected Base() { }

				/// <inheritdoc />
				public Base(IExpressionDependencyContext dependencyContext)
				{
					// A comparison always has a context when built through this constructor. The
					// parameterless constructor exists for deserialization and leaves the context
					// unset until it is restored.
					DependencyContext = dependencyContext ?? throw new ArgumentNullException(nameof(dependencyContext));
				}
				
				/// <summary>
				/// The expression dependency context used for this comparison
				/// </summary>
				[Browsable(false)]
				public IExpressionDependencyContext DependencyContext { get; private set; }
			}
		}
	}
}
