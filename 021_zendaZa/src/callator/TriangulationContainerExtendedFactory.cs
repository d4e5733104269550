/*
 * Produces a TriangulationContainerExtended from any TriangulationContainer, reusing the given
 * object when its groups already fit and otherwise delegating to the static conversion on
 * TriangulationContainerExtended.
 */
using BralaVel;
using zalroRia;
using System;
using System.Linq;
using mitaZo;

namespace callator
{
    /// <summary>
    /// Factory class for creating instances of <see cref="TriangulationContainerExtended"/>.
    /// Provides a singleton pattern implementation for thread-safe instantiation of
    /// <see cref="TriangulationContainerExtended"/> using the lazy loading mechanism.
    /// </summary>
    public sealed class TriangulationContainerExtendedFactory : ITriangulationContainerExtendedFactory
    {
        /// <summary>
        /// Lazy's default mode is thread-safe, so the factory is created once, on the first
        /// Instance access, even when several threads race.
        /// </summary>
        private static readonly Lazy<TriangulationContainerExtendedFactory> _lazyInstance =
            new Lazy<TriangulationContainerExtendedFactory>(() => new TriangulationContainerExtendedFactory());

        public static TriangulationContainerExtendedFactory Instance => _lazyInstance.Value;

        /// <summary>
        /// Converts a given <see cref="TriangulationContainer"/> to a <see cref="TriangulationContainerExtended"/>.
        /// If the provided container is already an instance of <see cref="TriangulationContainerExtended"/>, it is returned directly.
        /// Otherwise, the container is converted to an extended triangulation container, ensuring all groups are cast to
        /// <see cref="TriangleGroupExtended"/>.
        /// </summary>
        /// <param name="container">The <see cref="TriangulationContainer"/> to be converted to an extended container.</param>
        /// <returns>A <see cref="TriangulationContainerExtended"/> instance derived from the input container.</returns>
        public TriangulationContainerExtended FromContainer(TriangulationContainer container)
        {
            // Reuse requires every group to be either empty or already a TriangleGroupExtended;
            // for example, groups [extended with 5 triangles, plain with 0] qualify, while [plain
            // with 3 triangles] fall through to the full conversion.
            if (container is TriangulationContainerExtended extended &&
                  extended.Groups.All(g => g.Triangles.Count == 0 || g is TriangleGroupExtended))
            {
                // Only empty plain groups can remain at this point, so no triangles are lost; the
                // passed container is modified in place and the same reference is returned.
                extended.Groups.RemoveAll(g => !(g is TriangleGroupExtended));
                return extended;
            }

            return TriangulationContainerExtended.FromContainer(container);
        }
    }
}
