/*
 * Defines constructions that place one point on a station. The abstract base holds the owning
 * station and an id. It builds renaming, id reset and dependency collection on two lists that each
 * subclass supplies: its own expressions and the point identities it refers to. Serialization runs
 * in two phases. DefineSerializationData handles the id and owned objects, then
 * PostDefineSerializationData attaches the station and resolves references. Absolute evaluates two
 * expressions, Mirror forwards to another point of the same station, and RelativeOffset keeps
 * offset expressions, a source identity and an angle reference.
 */
using valtenia.VectorGeometry;
using global::lorlaZa;
using ICSharpCode.SharpZipLib.Zip;
using lorlaZa;
using caldero;
using fennoNor;
using fennoNor.garvotor_customComparer;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace solvino.zalroRia.BMMacros
{
	/// <summary>
	/// A BmMacro is a programmatically defined construction for Points, Lines and Points of Interest.
	/// </summary>
	public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
	{
		//------------------ Begin StationComponent

		/// <summary>
		/// A <see cref="IPointConstruction"/> defines a point relative to other points, angles and lines on the same station.
		/// </summary>
		public static partial class PointConstruction
		{
			/// <summary>
			/// <see cref="Base"/> implements the basic functionality of <see cref="IPointConstruction"/> and can be used as a starting point to implement a new construction.
			/// </summary>
			public abstract class Base : IPointConstruction
			{
				///<inheritdoc/>
				public abstract Point GetPoint (IConstructionVariableContext variableContext);
				///<inheritdoc/>
				public abstract override string ToString ();
				///<inheritdoc/>
				public abstract Matrix3d CalculateTransform (IConstructionVariableContext variableContext);
				///<inheritdoc/>
				public abstract IPointConstruction Copy (Station newOwner);
				///<inheritdoc/>
				public abstract bool ShouldRedraw (string fieldName);
				///<inheritdoc/>
				public abstract IEnumerable<Expression> GetLocalExpressions ();

				/// <summary>
				/// Subclasses' parameterless constructors chain here, so Guid stays empty and
				/// Station null until DefineSerializationData and PostDefineSerializationData fill
				/// them in.
				/// </summary>
				protected Base () { }

				/// <summary>
				/// The parent constructor will set the Guid to the given value and the new Owner. 
				/// <see cref="Station"/> should not be null
				/// </summary>
				public Base (Station owner, Guid guid)
				{
					// A null owner is rejected at once, since Macro and every station lookup in
					// the subclasses go through Station.
					Station = owner ?? throw new ArgumentNullException (nameof (owner));
					Guid = guid;
				}

				///<inheritdoc/>
				[Browsable (false)]
				public Guid Guid { get; protected set; }
				///<inheritdoc/>
				[Browsable (false)]
				public Station Station { get; private set; }
				///<inheritdoc/>
				[Browsable (false)]
				public BmMacro Macro => Station?.Macro;

				///<inheritdoc/>
				public virtual void RenameExpressionVariable (string oldName, string newName)
				{
					// Renaming reaches only the expressions the subclass reports, so a
					// construction without expressions, such as Mirror, changes nothing.
					foreach (var item in GetLocalExpressions())
						item.RenameVariable (oldName, newName);
				}

				///<inheritdoc/>
				public virtual void RenamePointVariables (string oldName, string newName)
				{
					foreach (var item in GetLocalExpressions())
						item.RenamePointVariables (oldName, newName);
				}

				///<inheritdoc/>
				public virtual IEnumerable<object> GetDependencies (IDependencyCache cache)
				{
					// A construction already in the cache contributes nothing. This method does
					// not add itself to the cache; it only adds its expressions.
					if (cache.HasCached (this)) return Array.Empty<object> ();
					// Reference equality keeps two distinct objects that compare equal as separate
					// entries.
					var deps = new HashSet<object> (ReferenceEquality<object>.Default);
					foreach (var item in GetLocalExpressions())
					{
						// An expression already in the cache is skipped together with its own
						// dependencies.
						if (cache.HasCached (item)) continue;
						var added = deps.Add (item);

						// An unresolvable expression throws instead of returning a partial set.
						if (!item.TryGetDependencies (out _, out var constructions, out var identities))
							throw new InvalidOperationException ("Since this macro was properly deserialized, the dependencies must be be resolvable.");

						deps.UnionWith (constructions);
						deps.UnionWith (identities);

						// An expression new to the cache must also have been new to the set; the
						// assertion checks that both agree.
						var r = cache.AddCached (item);
						Debug.Assert (r == added);
					}
					// Referenced identities are expanded through the station with the same cache,
					// so recursive lookups share one visited state.
					foreach (var item in GetLocalIdentities())
					{
						var added = deps.Add (item);
						deps.UnionWith (Station.GetDependencies (item, cache));
					}
					return deps;
				}

				///<inheritdoc/>
				public virtual IEnumerable<PointIdentity> GetLocalIdentities ()
				{
					// No identities by default; Mirror adds its reference.
					yield break;
				}

				///<inheritdoc/>
				public virtual void DefineSerializationData (SerializationCallback cb)
				{
					// The callback is told the layout version first, and only version 1 stores the
					// id. The assigned result of AddGUID lets one line serve both reading and
					// writing.
					cb.HandleVersion (1);
					if (cb.SerializationVersion == 1)
					{
						Guid = cb.AddGUID (Guid);
					}
				}

				///<inheritdoc/>
				public virtual void PostDefineSerializationData (SerializationCallback cb, Station parent)
				{
					cb.HandleVersion (1);
					if (cb.SerializationVersion == 1)
					{
						// The station is set only in this phase, because the parent is passed only
						// here.
						Station = parent;
					}
				}

				/// <summary>
				/// Gives this construction and each of its expressions a fresh id.
				/// </summary>
				void IMacroComponentId.ResetGuids ()
				{
					Guid = Guid.NewGuid ();
					foreach (var item in GetLocalExpressions())
						((IMacroComponentId)item).ResetGuids ();
				}

				/// <summary>
				/// By default no external lines are used.
				/// </summary>
				public virtual IEnumerable<string> GetUsedExternalLines ()
				{
					yield break;
				}

				/// <summary>
				/// Draws nothing by default.
				/// </summary>
				public virtual void CustomDraw (localDisplayList displayList, Station station, StationedDrawableOptions options, IConstructionVariableContext variables)
				{
				}
			}

			/// <summary>
			/// A construction, where the coorinates of the resulting point are given in Expressions. 
			/// It will always yield a result.
			/// </summary>
			public sealed class Absolute : Base
			{
				/// <summary>
				/// Groups the two expression properties under one heading in property editors.
				/// </summary>
				const string CAT_NAME = "Absolute Punktkonstruktion";
				/// <summary>
				/// Editing sets the text of the existing Expression, so its object, id and owner
				/// stay the same.
				/// </summary>
				[Category (CAT_NAME), DisplayName ("X"),
				Editable (true), ReadOnly (false),
				ExpressionStringAttribute]
				public string ExpressionX { get => _x.String; set => _x.String = value; }
				[Category (CAT_NAME), DisplayName ("Y"),
					Editable (true), ReadOnly (false),
					ExpressionStringAttribute]
				public string ExpressionY { get => _y.String; set => _y.String = value; }

				Expression _x;
				Expression _y;

#pragma warning disable CS8618 //Should call the parameterless constructor in the parent but can't since its abstract
				/// <summary>
				/// Leaves _x and _y null until DefineSerializationData reads them.
				/// </summary>
				Absolute () { }
#pragma warning restore CS8618

				public Absolute (Station station, string expressionX, string expressionY) : base (station, Guid.NewGuid ())
				{
					_x = new Expression (expressionX, station, this);
					_y = new Expression (expressionY, station, this);
				}

				/// <summary>
				/// Each coordinate becomes constant expression text through double.ToString.
				/// </summary>
				public Absolute (Station station, Point p) : this (station, p.X.ToString(), p.Y.ToString())
				{
				}

				///<inheritdoc/>
				public override IPointConstruction Copy (Station newOwner)
				{
					// The copy rebuilds both expressions from their text on the new station and
					// gets a new id.
					return new Absolute (newOwner, ExpressionX, ExpressionY);
				}

				///<inheritdoc/>
				public override Point GetPoint (IConstructionVariableContext variableContext)
				{
					// Both coordinates are evaluated against the owning station, and z is always
					// 0.
					return new Point (_x.Evaluate (Station, variableContext), _y.Evaluate (Station, variableContext), 0);
				}

				///<inheritdoc/>
				public override bool ShouldRedraw (string fieldName)
				{
					// Only edits to the two coordinate expressions require a redraw.
					return fieldName is nameof (ExpressionX) or nameof (ExpressionY);
				}

				///<inheritdoc/>
				public override IEnumerable<Expression> GetLocalExpressions ()
				{
					yield return _x;
					yield return _y;
				}

				///<inheritdoc/>
				public override Matrix3d CalculateTransform (IConstructionVariableContext variableContext)
				{
					// Builds a pure translation with the result in the third column. For example,
					// x = 3 and y = 4 give a02 = 3 and a12 = 4 over an identity rotation.
					var res = Matrix3d.IdentityMatrix3d ();
					res.a02 = _x.Evaluate (Station, variableContext);
					res.a12 = _y.Evaluate (Station, variableContext);
					return res;
				}

				///<inheritdoc/>
				public override string ToString ()
				{
					// Output is the two expression texts separated by a space.
					return $"{ExpressionX} {ExpressionY}";
				}

				///<inheritdoc/>
				public override void DefineSerializationData (SerializationCallback cb)
				{
					base.DefineSerializationData (cb);
					cb.HandleVersion (1);
					if (cb.SerializationVersion is 1)
					{
						// The expressions are bound to this construction right after reading. The
						// station is passed to them later in the post phase.
						_x = cb.AddObjectNullable (_x);
						_y = cb.AddObjectNullable (_y);
						_x.PostDefineSerializationData (cb, this);
						_y.PostDefineSerializationData (cb, this);
					}
				}

				///<inheritdoc/>
				public override void PostDefineSerializationData (SerializationCallback cb, Station parent)
				{
					base.PostDefineSerializationData (cb, parent);
					cb.HandleVersion (1);
					if (cb.SerializationVersion is 1)
					{
						_x.PostDefineSerializationData (cb, parent);
						_y.PostDefineSerializationData (cb, parent);
					}
				}
			}

			/// <summary>
			/// A Construction that yields the same point as its reference. 
			/// It will always yield a result.
			/// </summary>
			public sealed class Mirror : Base
			{
				/// <summary>
				/// Identity of the point whose result this construction repeats.
				/// </summary>
				PointIdentity _reference;

#pragma warning disable CS8618 //Should call the parameterless constructor in the parent but can't since its abstract
				Mirror () { }
#pragma warning restore CS8618

				public Mirror (Station owner, PointIdentity identity) : base (owner, Guid.NewGuid ())
				{
					_reference = identity ?? throw new ArgumentNullException (nameof (identity));
				}

				/// <summary>
				/// Get or set the reference by its <see cref="PointIdentity"/>.
				/// </summary>
				[Browsable (true), DisplayName ("Referenz"), ReadOnly (false), Editable (true)]
				public PointIdentity Reference
				{
					get => _reference;
					set
					{
						// Setting the current value again returns early and skips the cycle check.
						if (value.Equals (_reference))
							return;

						// Rejects a reference whose construction already depends on this one. For
						// example, if B mirrors A, making A mirror B would create a loop.
						if (Station.GetPointConstruction (value).HasDependency (this))
							throw new InvalidOperationException ($"Cannot add dependency on {value} to {this}, as it would cause a cyclic dependency.");
						_reference = value;
					}
				}

				///<inheritdoc/>
				public override Matrix3d CalculateTransform (IConstructionVariableContext variableContext)
				{
					// The transform is taken unchanged from the referenced construction.
					return Station.GetPointConstruction (Reference).CalculateTransform (variableContext);
				}

				///<inheritdoc/>
				public override IPointConstruction Copy (Station newOwner)
				{
					// The copy keeps the same identity and resolves it against the new owner's
					// constructions.
					return new Mirror (newOwner, Reference);
				}

				///<inheritdoc/>
				public override Point GetPoint (IConstructionVariableContext variableContext)
				{
					// Resolves the point through the station rather than calling the referenced
					// construction directly.
					return Station.GetPoint (Reference, variableContext);
				}

				///<inheritdoc/>
				public override IEnumerable<Expression> GetLocalExpressions ()
				{
					yield break;
				}

				///<inheritdoc/>
				public override bool ShouldRedraw (string fieldName)
				{
					//the reference itself and the properties of the reference are relevant.
					return fieldName is nameof (Reference) || Station.GetPointConstruction (Reference).ShouldRedraw (fieldName);
				}

				///<inheritdoc/>
				public override string ToString ()
				{
					return $"{Reference} (Mirrored)";
				}

				///<inheritdoc/>
				public override IEnumerable<object> GetDependencies (IDependencyCache cache)
				{
					// After the base set, the reference and its station-level dependencies are
					// appended. Enumerating the result can therefore list an entry more than once.
					if (cache.HasCached (this)) return Array.Empty<object> ();
					return base.GetDependencies (cache).Append (Reference).Concat (Station.GetDependencies (Reference, cache));
				}

				///<inheritdoc/>
				public override IEnumerable<PointIdentity> GetLocalIdentities ()
				{
					// Exposes the reference to the base logic for renaming and dependency
					// collection.
					return base.GetLocalIdentities ().Append (Reference);
				}

				///<inheritdoc/>
				public override void DefineSerializationData (SerializationCallback cb)
				{
					// Writes nothing beyond the base. The reference is stored in the post phase,
					// where parent.Macro is available to resolve it.
					base.DefineSerializationData (cb);
					cb.HandleVersion (1);
				}

				///<inheritdoc/>
				public override void PostDefineSerializationData (SerializationCallback cb, Station parent)
				{
					base.PostDefineSerializationData (cb, parent);
					cb.HandleVersion (1);
					if (cb.SerializationVersion is 1)
					{
						// Stores the reference's id, or Guid.Empty when there is none. When
						// reading, that id is looked up in the macro's PointIdentities table.
						var guid = cb.AddGUID (Reference?.Guid ?? Guid.Empty);
						if (cb.IsReadMode())
							_reference = parent.Macro.PointIdentities[guid];
					}
				}

			}

			/// <summary>
			/// A construction, where the Point is offset and rotated from its reference. 
			/// A previous point must exist. 
			/// It will always yield a result.
			/// </summary>
			public sealed partial class RelativeOffset : Base
			{
				/// <summary>
				/// Heading under which the offset properties appear in property editors.
				/// </summary>
				const string CAT_NAME = "Relative Punktkonstruktion";

				Expression _expressionX;
				Expression _expressionY;
				/// <summary>
				/// Identity of the source point that the offset starts from.
				/// </summary>
				PointIdentity _parent;
				/// <summary>
				/// Angle reference giving the rotation. The first constructor builds it from an
				/// expression in degrees.
				/// </summary>
				IAngleRef _angle;


#pragma warning disable CS8618 //Should call the parameterless constructor in the parent but can't since its abstract
				RelativeOffset () { }
#pragma warning restore CS8618

				public RelativeOffset (Station owner, PointIdentity source, string expressionOffsetX, string expressionOffsetY, string expressionAngleDeg) : base (owner, Guid.NewGuid ())
				{
					_expressionX = new Expression (expressionOffsetX, owner, this);
					_expressionY = new Expression (expressionOffsetY, owner, this);
					// Wraps the angle text in an expression-based angle reference owned by this
					// construction.
					_angle = new AngleRefs.ExpressionAngleRef (expressionAngleDeg, owner, this);
					_parent = source;
				}

				public RelativeOffset (Station owner, PointIdentity source, string expressionOffsetX, string expressionOffsetY, IAngleRef angle) : base (owner, Guid.NewGuid ())
				{
					_expressionX = new Expression (expressionOffsetX, owner, this);
					_expressionY = new Expression (expressionOffsetY, owner, this);
					// The given angle is copied for this owner and construction, so the caller's
					// instance is not shared.
					_angle = angle.Copy (owner, this);
					_parent = source;
				}

				/// <summary>
				/// Converts the numeric offset to expression text with ToString and forwards it
				/// together with the angle expression.
				/// </summary>
				public RelativeOffset (Station owner, PointIdentity source, Point offset, string angleExpression) : this (owner, source, offset.X.ToString(), offset.Y.ToString(), angleExpression)
				{
				}
			}
		}
		//------------------ End StationComponent
	}
}
