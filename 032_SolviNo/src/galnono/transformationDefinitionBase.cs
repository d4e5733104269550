using solsaBex;
using mitaZo;
using System.Collections.Generic;

namespace galnono
{
    public class transformationBase
    {
        public transformationBase()
        {
        }

        public virtual CoordinateSystemTool.CoordinateSystemBase GetCoordSys()
        {
            return null;
        }
    }

    /// <summary>
    /// Base for transformations: every Transform method here does nothing, and
    /// CreateReverseTransformation returns null unless a subclass overrides it.
    /// </summary>
    public class transformationDefinitionBase
    {
        // note: has to be initialized with object method to check for exact the object in memory instead of doing some value comparison under the hood
        // reference counter to check if it is necessary to really execute a complex transformation
        // for instance on bezier curve points because if they are not different enough there is no necessity to transform them second time
        public HashSet<InterfacePointBase> IdentityCheck = new HashSet<InterfacePointBase>(new ReferenceEqualityComparer<object>());

        public transformationDefinitionBase()
        {
        }

        public virtual void Transform(ref double xc, ref double yc)
        {
        }
        public virtual void Transform(ref double xc, ref double yc, ref double zc)
        {
        }
        public virtual void Transform(ref double value)
        {
        }

        public virtual void Transform(InterfacePointBase value)
        {
        }

        public virtual void TransformRotation(ref double value)
        {
        }

        public virtual void TransformLength(ref double value)
        {
        }

        public virtual void TransformScale(ref double value)
        {
        }

        public virtual transformationDefinitionBase CreateReverseTransformation()
        {
            return null;
        }

        public void ClearIdentityCheck()
        {
            IdentityCheck.Clear();
        }
    }
}
