/*
 * Builds a combo-box repository item whose cell value is a BmMacro.ExpressionOverrides object,
 * with typing disabled and an ellipsis button that opens an xctrlExpressionOverrides control on
 * that same object. Value changes are intercepted so the cell keeps its original instance;
 * incoming values are copied into it rather than replacing it.
 */
using DevExpress.XtraEditors.Controls;
using solvino.drareTra;
using static solvino.zalroRia.BMMacros.BmMacro;
namespace lorsaTra.Basis.BMMacros
{
    public static class ExpressionOverrides
    {
        public static DevExpress.XtraEditors.Repository.RepositoryItemComboBox AsRepositoryItem()
        {
            var repository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox()
            {
                TextEditStyle = TextEditStyles.DisableTextEditor
            };
            _ = repository.Buttons.Add(new EditorButton()
            {
                Kind = ButtonPredefines.Ellipsis,
            });
            repository.ButtonClick += (s, e) =>
            {
                // Only the ellipsis button is handled; a sender that is not a BaseEdit, or an edit
                // value that is not an ExpressionOverrides, throws InvalidOperationException.
                if (e.Button.Kind != ButtonPredefines.Ellipsis)
                {
                    return;
                }
                DevExpress.XtraEditors.BaseEdit e2 = s as DevExpress.XtraEditors.BaseEdit;
                if (e2 == null)
                {
                    throw new System.InvalidOperationException();
                }
                solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides o = e2.EditValue as solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides;
                if (o == null)
                {
                    throw new System.InvalidOperationException();
                }
                // The control edits instance o directly, so whatever the form changes is already
                // in the cell's value; the using disposes the control once ShowForm returns.
                using (xctrlExpressionOverrides control = new xctrlExpressionOverrides(o))
                {
                    control.ShowForm("Ausdrucksüberschreibungen", e2, true, c => c.AcceptButton, false);
                }
            };
            repository.EditValueChanging += (s, e) =>
            {
                // The old value must already be an ExpressionOverrides; both branches below mutate
                // it and hand it back as the new value.
                solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides oldValue = (solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides)e.OldValue;
                // A null new value clears and renames the existing object instead of emptying the
                // cell.
                if (e.NewValue == null)
                {
                    oldValue.ClearValues();
                    oldValue.ResetName();
                    e.NewValue = oldValue;
                    return;
                }
                solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides newValue = (solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides)e.NewValue;
                oldValue.ClearValues();
                oldValue.OverrideValues(newValue);
                // For example, copying in a value named "A" leaves the kept object named "A
                // (Kopie)".
                oldValue.Name = newValue.Name + " (Kopie)";
                // Putting the old instance back keeps every holder of that reference seeing the
                // copied values.
                e.NewValue = e.OldValue;
            };
            return repository;
        }
    }
}
