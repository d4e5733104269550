/*
 * Walks the vertices of a loop as Vertex items, backed by a native traverser whose handle the base
 * class holds.
 */
using System.Collections;
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.BoundaryRepresentation
{
	public sealed partial class LoopVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
	{
		#region Methods

    /// <summary>
    /// Reinterprets the base class's unmanaged handle as the typed native traverser pointer.
    /// </summary>
    internal unsafe OdBrLoopVertexTraverser* GetImpObj()
    {
      return (OdBrLoopVertexTraverser*)(base.UnmanagedObject).ToPointer();
    }

    /// <summary>
    /// Lets non-generic enumeration return the same object as the typed Current.
    /// </summary>
    protected sealed override object IEnumeratorCurrent
		{
			get { return Current; }
		}

		#endregion
	}
}
