/*
 * Form base class that only assigns its own Name when constructed and holds no state of its own.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    public class Form5KalkulationszeichnenToolBase : DevExpress.XtraEditors.XtraForm
    {
        public Form5KalkulationszeichnenToolBase()
        {
            Name = "Form5KalkulationszeichnenToolBase";
        }

        public object initToolCalculation(object object1)
        {
            return default;
        }
    }
}
