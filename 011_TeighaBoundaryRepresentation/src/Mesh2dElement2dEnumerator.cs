/*
 * Walks the 2D elements of a 2D mesh as Element2d items, over a native traverser whose handle the
 * base class holds; the Wrapper attribute links the class to the AcBrMesh2dElement2dTraverser
 * name.
 */
using System.Collections;
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.BoundaryRepresentation
{
	#region Face Element Iterators

  [Teigha.Runtime.Wrapper("AcBrMesh2dElement2dTraverser")]
  public sealed partial class Mesh2dElement2dEnumerator : EnumeratorBase, IEnumerator<Element2d>
	{
		#region Methods
    
    /// <summary>
    /// Reinterprets the base class's unmanaged handle as the typed native traverser pointer.
    /// </summary>
    internal unsafe OdBrMesh2dElement2dTraverser* GetImpObj()
    {
      return (OdBrMesh2dElement2dTraverser*)(base.UnmanagedObject).ToPointer();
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

	#endregion
}
