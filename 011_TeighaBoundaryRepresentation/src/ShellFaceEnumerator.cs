/*
 * Walks the faces of a shell as Face items, backed by a native traverser whose handle the base
 * class holds.
 */
using Teigha.Core;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.BoundaryRepresentation
{
  public sealed partial class ShellFaceEnumerator : EnumeratorBase, IEnumerator<Face>
	{
		#region Methods
    
    /// <summary>
    /// Reinterprets the base class's unmanaged handle as the typed native traverser pointer.
    /// </summary>
    internal unsafe OdBrShellFaceTraverser* GetImpObj()
    {
      return (OdBrShellFaceTraverser*)(base.UnmanagedObject).ToPointer();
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
