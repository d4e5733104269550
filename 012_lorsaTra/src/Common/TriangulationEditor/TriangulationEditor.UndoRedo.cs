/*
 * Undo step types for the editor: RelayUndoRedo runs delegates supplied by the caller, and this
 * part of DefaultUndoRedo holds a pair of triangle lists for each item.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;

namespace lorsaTra.Common.TriangulationEditor
{
    partial class TriangulationEditor
    {
        public sealed class RelayUndoRedo : IUndoRedo
        {
            private readonly Action _redo;
            private readonly Action _undo;

            public RelayUndoRedo(Action undo, Action redo, string description)
            {
                // Both delegates are checked for null here, so the null-conditional calls in Redo
                // and Undo always invoke them; a null description becomes an empty string.
                _undo = undo ?? throw new ArgumentNullException(nameof(undo));
                _redo = redo ?? throw new ArgumentNullException(nameof(redo));
                Description = description ?? "";
            }

            public string Description { get; }

            public void Redo() => _redo?.Invoke();

            public void Undo() => _undo?.Invoke();
        }

        public sealed partial class DefaultUndoRedo : IUndoRedo
        {
            /// <summary>
            /// Keyed by EditableItem; ConstructTriangle stores an empty list first and a clone of
            /// the added triangle second.
            /// </summary>
            private readonly Dictionary<EditableItem, (IReadOnlyList<Triangle>, IReadOnlyList<Triangle>)> _trianglesChanged;
        }
    }
}
