/*
 * Sets up a collection editor for use with a property grid that opens no editing UI of its own.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using DevExpress.Utils.UI;
using valtenia;

namespace zalroRia
{
    class CustomEditor : CollectionEditor
    {
        public CustomEditor(Type type) : base(type) { }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // UITypeEditorEditStyle.None means the grid shows neither a dialog button nor a
            // drop-down for this property.
            return UITypeEditorEditStyle.None;
        }
    }
}
