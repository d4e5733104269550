/*
 * Computes an angle in degrees from the ratio of two evaluated expressions, using inverse sine,
 * cosine or tangent as chosen by the arrangement. TrigonometricAngleRef holds two Expression
 * objects bound to a dependency context and an owner. It exposes their texts as editable
 * properties and reports both through GetLocalExpressions. Serialization runs in two passes:
 * DefineSerializationData stores the arrangement and both expressions, then one of the
 * PostDefineSerializationData overloads hands the parent on to both expressions after the base
 * class has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using valtenia.VectorGeometry;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_common;
using global::lorlaZa;

using static A.cd10fb48a1c5f7c531fc7542c542d8740;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro
    {
        public static partial class AngleRefs
        {
            /// <summary>
            /// Arrangement is stored with cb.AddIntEnum, so reordering these members can change how
            /// stored values are read back.
            /// </summary>
            public enum TrigonometricArrangements
            {
                [Description("Gegenkathete & Hypothenuse (sin)")]
                Sinus,
                [Description("Ankathete & Hypothenuse (cos)")]
                Cosinus,
                [Description("Gegenkathete & Ankathete (tan / Seitenverhältnis)")]
                Tangent
            }

            public sealed class TrigonometricAngleRef : Base
            {
                private Expression _value1Expression;
                private Expression _value2Expression;

                /// <summary>
                /// Leaves both expression fields null until DefineSerializationData assigns them;
                /// GetAngle and the string properties need them set first.
                /// </summary>
                private TrigonometricAngleRef() { }

                public TrigonometricAngleRef(IExpressionDependencyContext context, IMacroConstruction owner, string v1, string v2, TrigonometricArrangements arrangement)
                {
                    _value1Expression = new Expression(v1, context, owner);
                    _value2Expression = new Expression(v2, context, owner);
                    Arrangement = arrangement;
                }

                [ExpressionString, DisplayName("Wert 1")]
                public string Value1ExpressionString { get => _value1Expression.String; set => _value1Expression.String = value; }
                [DisplayName("Wert 2")]
                [ExpressionString]
                public string Value2ExpressionString { get => _value2Expression.String; set => _value2Expression.String = value; }
                [DisplayName("Anordnung")]
                public TrigonometricArrangements Arrangement { get; set; }

                /// <summary>
                /// Builds new Expression objects from the current texts, so the copy does not share
                /// expression instances with this one.
                /// </summary>
                public override IAngleRef Copy(IExpressionDependencyContext dependencyContext, IMacroConstruction owner)
                {
                    // The new instance receives the owner argument, so the copy is bound to
                    // the new owner.
                    return new TrigonometricAngleRef(dependencyContext, owner, Value1ExpressionString, Value2ExpressionString, Arrangement);
                }

                /// <summary>
                /// Example: Sinus with v1 = 1 and v2 = 2 gives Asin(0.5), which is 30 degrees;
                /// Cosinus with the same values gives 60; Tangent with 1 and 1 gives 45. Under
                /// Sinus and Cosinus a ratio outside -1..1 makes Math.Asin or Math.Acos return NaN,
                /// and that NaN is returned.
                /// </summary>
                public override double GetAngle(Station station, IConstructionVariableContext variableContext)
                {
                    double v1 = _value1Expression.Evaluate(station, variableContext);
                    double v2 = _value2Expression.Evaluate(station, variableContext);

                    // A zero second value yields 0 degrees instead of a ratio, so a zero
                    // hypotenuse never reaches the division. Under the tangent arrangement only
                    // both values being zero returns 0; a zero second value alone gives +-90.
                    if (v2 == 0 && (v1 == 0 || Arrangement != TrigonometricArrangements.Tangent)) return 0;

                    switch (Arrangement)
                    {
                        case TrigonometricArrangements.Sinus:
                            return Angle.FromRAD(Math.Asin(v1 / v2)).DEG;
                        case TrigonometricArrangements.Cosinus:
                            return Angle.FromRAD(Math.Acos(v1 / v2)).DEG;
                        case TrigonometricArrangements.Tangent:
                            return Angle.FromRAD(Math.Atan(v1 / v2)).DEG;
                        default:
                            // Reached only for an integer outside the three declared members, for
                            // example one cast in during deserialization.
                            throw new InvalidOperationException();
                    }
                }

                public override IEnumerable<Expression> GetLocalExpressions()
                {
                    yield return _value1Expression;
                    yield return _value2Expression;
                }

                public override void DefineSerializationData(SerializationCallback cb)
                {
                    // Both Add calls return the value to assign back, so the same body serves
                    // reading and writing; the order of the three Add calls is the stored layout.
                    base.DefineSerializationData(cb);

                    cb.HandleVersion(1);

                    if(cb.SerializationVersion == 1)
                    {
                        Arrangement = cb.AddIntEnum(Arrangement);
                        _value1Expression = cb.AddObjectNullable(_value1Expression);
                        _value2Expression = cb.AddObjectNullable(_value2Expression);
                    }
                }

                /// <summary>
                /// Both overloads run after DefineSerializationData and need both expressions
                /// non-null by then; they differ only in the kind of parent passed on.
                /// </summary>
                public override void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
                {
                    base.PostDefineSerializationData(cb, parent);
                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {
                        _value1Expression.PostDefineSerializationData(cb, parent);
                        _value2Expression.PostDefineSerializationData(cb, parent);
                    }
                }

                public override void PostDefineSerializationData(SerializationCallback cb, IMacroConstruction parent)
                {
                    base.PostDefineSerializationData(cb, parent);
                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {
                        _value1Expression.PostDefineSerializationData(cb, parent);
                        _value2Expression.PostDefineSerializationData(cb, parent);
                    }
                }

                public override string ToString()
                {
                    // The arrangement is passed as the format argument.
                    return string.Format(R._1, Arrangement);
                }
            }
        }
    }
}
