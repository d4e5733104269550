using System.Collections.Generic;
using static AchsManager.Data;

namespace lorsaTra
{
    /// <summary>
    /// A node of the gradient tree of the LandXML export: the root has no gradient and holds the
    /// axis's gradients as children.
    /// </summary>
    public class CheckGradient
    {
        public CheckGradient(AxisGradient gradient, IEnumerable<AxisGradient> children)
        {
            Gradient = gradient;
            if (children != null)
            {
                foreach (AxisGradient child in children)
                {
                    Children.Add(new CheckGradient(child, null));
                }
            }
        }

        public AxisGradient Gradient { get; }

        public List<CheckGradient> Children { get; } = new List<CheckGradient>();
    }
}
