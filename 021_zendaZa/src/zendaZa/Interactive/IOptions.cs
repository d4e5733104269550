/*
 * Option sets for interactive line construction. Each reports its category, grid visibility, main
 * field and interactive values, and supplies DevExpress repository items for editor fields. It
 * also reacts to drawing, key presses, segment completion and reset. ITransformOptions adds a hook
 * that adjusts a vertex position.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace zendaZa.Interactive
{
    public interface IOptions
    {
        ControlCategories Category { get; }
        bool ShowGrid { get; }
        string MainFieldName { get; }
        IReadOnlyList<IInteractiveValue> InteractiveValues { get; }

        DevExpress.XtraEditors.Repository.RepositoryItem GetRepository(string fieldname, System.Type type);
        void DrawTemp(DrawTempGraphicsEventArgs args);
        void KeyPress(KeyEventArgs args);
        void OnSegmentConstructed();
        void Reset();
    }

    public interface ITransformOptions : IOptions
    {
        void PreTransform(TransformVertexPositionEventArgs args);
    }
}
