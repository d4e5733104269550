/*
 * Walks the loops of a face as BoundaryLoop items, backed by a native traverser whose handle the
 * base class holds.
 */
using System.Collections;
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.BoundaryRepresentation
{
	public sealed partial class FaceLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
	{
		#region Methods

    /// <summary>
    /// Reinterprets the base class's unmanaged handle as the typed native traverser pointer.
    /// </summary>
    internal unsafe OdBrFaceLoopTraverser* GetImpObj()
    {
      return (OdBrFaceLoopTraverser*)(base.UnmanagedObject).ToPointer();
    }

    /// <summary>
    /// Lets non-generic enumeration return the same object as the typed Current.
    /// </summary>
    protected sealed override object IEnumeratorCurrent
		{
			get { return Current; }
		}

		#endregion // Methods
	}
}
