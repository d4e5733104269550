/*
 * Holds the dependency walk and the two-phase serialization of the LineAngle line construction.
 * GetDependencies adds the point, the macro-wide dependencies of that point, the reference line
 * and, if present, the extra line to what the base class reports. DefineSerializationData handles
 * the angle expression. PostDefineSerializationData runs with the parent macro available: it
 * resolves the point and the optional line by Guid and then passes the step on to the angle
 * expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro
    {
        public static partial class LineConstruction
        {
            public sealed partial class LineAngle : Base
            {

                public override IEnumerable<object> GetDependencies(IDependencyCache cache)
                {
                    // Once the cache reports this object, nothing is returned, which stops
                    // repeated or circular walks through the same construction.
                    if (cache.HasCached(this))
                        return Array.Empty<object>();
                    var r = base.GetDependencies(cache).Append(Point).Concat(Macro.GetAllDependencies(Point, cache)).Append(RefLine);
                    // _line is optional; without it the result ends with RefLine.
                    if (_line == null)
                        return r;
                    // When the line is present, it and its own dependencies are appended after
                    // RefLine.
                    return r.Append(_line).Concat(_line.GetDependencies(cache));

                }
                public override void DefineSerializationData(caldero.SerializationCallback cb)
                {
                    base.DefineSerializationData(cb);

                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {
                        // The result is assigned back, so the same call serves both writing and
                        // reading the nullable expression.
                        _angleDegExpression = cb.AddObjectNullable(_angleDegExpression);
                    }
                }
                public override void PostDefineSerializationData(caldero.SerializationCallback cb, BmMacro parent)
                {
                    base.PostDefineSerializationData(cb, parent);
                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {
                        // A missing point or line is written as Guid.Empty.
                        var ptGuid = cb.AddGUID(_point?.Guid ?? Guid.Empty);
                        var lineGuid = cb.AddGUID(_line?.Guid ?? Guid.Empty);
                        if (cb.IsReadMode())
                        {

                            // The point is always looked up by its Guid, while the line is only
                            // looked up when its Guid is not empty.
                            _point = parent._pointIdentities[ptGuid];

                            if (lineGuid != Guid.Empty)
                                _line = parent._lines[lineGuid];


                        }

                        // Runs in both read and write mode, after the references above have been
                        // resolved.
                        _angleDegExpression.PostDefineSerializationData(cb, Macro);

                    }




                }

            }
        }
    }
}
