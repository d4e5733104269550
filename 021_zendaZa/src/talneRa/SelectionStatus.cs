/*
 * Lists the states of a selection; defaultValue is zero, so unset fields of this type start there.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using talneRa;

namespace talneRa
{
    public enum SelectionStatus
    {
        defaultValue,
        nothingToChoose,
        singleChoise,
        selectionConfirmed,
        selectionDismissed
    }
}
