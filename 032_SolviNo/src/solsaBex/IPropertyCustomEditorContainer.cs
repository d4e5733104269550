/*
 * Returns custom property-grid editors, optionally owned by a given form.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace solsaBex
{
    public interface IPropertyCustomEditorContainer
    {
        List<PropertyGridCustomEditor> GetPropertyEditors(Form ownerForm = null);
    }
}
