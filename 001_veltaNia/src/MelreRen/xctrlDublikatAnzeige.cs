/*
 * Shows the outcome of adding styles and materials: a list of duplicates plus per-category counts
 * of duplicated and added items, then closes the hosting form with a dialog result. The
 * constructor stores the passed info, and the Load handler fills the list and both labels from it,
 * so the info must be set before the control loads. Clicking OK clears isCancel and then closes
 * the parent form with OK.
 */
using DevExpress.XtraEditors;
using System;

namespace MelreRen
{
    public partial class xctrlDublikatAnzeige : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Overwritten by the constructor argument, which must not be null because setDataSource
        /// reads it on Load.
        /// </summary>
        ObreDex.DublicateStyleInfo _DublicateInfo = new ObreDex.DublicateStyleInfo();
        /// <summary>
        /// Picks the dialog result that closeParent sets: Cancel while true, OK once the OK button
        /// has cleared it.
        /// </summary>
        public bool isCancel = true;
        public xctrlDublikatAnzeige(ObreDex.DublicateStyleInfo dublicateInfo)
        {
            InitializeComponent();
            setIcons();
            _DublicateInfo = dublicateInfo;
        }
        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"ok.png", true, 24, 24);
        }

        /// <summary>
        /// Each label gets one line for each category with a nonzero count; for example, 3
        /// duplicated line styles and zeros elsewhere give the single line "Anzahl duplizierter
        /// Linienstile 3".
        /// </summary>
        public void setDataSource()
        {
            listBoxControlDublicates.DataSource = _DublicateInfo.DublicateList;
            labelControlAmountDublicates.Text = string.Empty;

            if(_DublicateInfo.PointStyleDublicateCount != 0)
            {
                labelControlAmountDublicates.Text += ($"Anzahl duplizierter Punktstile {_DublicateInfo.PointStyleDublicateCount}{Environment.NewLine}");
            }
            if (_DublicateInfo.LineStyleDublicateCount != 0)
            {
                labelControlAmountDublicates.Text += ($"Anzahl duplizierter Linienstile {_DublicateInfo.LineStyleDublicateCount}{Environment.NewLine}");

            }
            if (_DublicateInfo.SurfaceSystleDublicateCount != 0)
            {
                labelControlAmountDublicates.Text += ($"Anzahl duplizierter Flächenstile {_DublicateInfo.SurfaceSystleDublicateCount}{Environment.NewLine}");
            }
            if (_DublicateInfo.MaterialDublicateCount != 0)
            {
                labelControlAmountDublicates.Text += ($"Anzahl duplizierter Materialien {_DublicateInfo.MaterialDublicateCount}{Environment.NewLine}");
            }
            // When all four counts are zero the text stays empty, so the label is hidden instead
            // of showing blank space.
            if(labelControlAmountDublicates.Text == string.Empty)
            {
                labelControlAmountDublicates.Visible = false;
            }


            labelControlAmountAdded.Text = string.Empty;
            if (_DublicateInfo.PointStyleImportCount != 0)
            {
                labelControlAmountAdded.Text += ($"Anzahl hinzugefügter Punktstile {_DublicateInfo.PointStyleImportCount}{Environment.NewLine}");
            }
            if (_DublicateInfo.LineStyleImportCount != 0)
            {
                labelControlAmountAdded.Text += ($"Anzahl hinzugefügter Linienstile {_DublicateInfo.LineStyleImportCount}{Environment.NewLine}");

            }
            if (_DublicateInfo.SurfaceSystleImportCount != 0)
            {
                labelControlAmountAdded.Text += ($"Anzahl hinzugefügter Flächenstile {_DublicateInfo.SurfaceSystleImportCount}{Environment.NewLine}");
            }
            if (_DublicateInfo.MaterialImportCount != 0)
            {
                labelControlAmountAdded.Text += ($"Anzahl hinzugefügter Materialien {_DublicateInfo.MaterialImportCount}{Environment.NewLine}");
            }
            // Same rule for the added counts.
            if (labelControlAmountAdded.Text == string.Empty)
            {
                labelControlAmountAdded.Visible = false;
            }


            // Gives the OK button focus so the user can confirm from the keyboard at once.
            simpleButtonOK.Select();
        }
        private void xctrlDublikatAnzeige_Load(object sender, EventArgs e)
        {
            setDataSource();
        }

        private void closeParent()
        {
            // Only a direct XtraForm parent is closed; inside any other container the click just
            // clears isCancel.
            if (Parent is XtraForm)
            {
                if(isCancel)
                {
                    ((XtraForm)Parent).DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                {
                    ((XtraForm)Parent).DialogResult = System.Windows.Forms.DialogResult.OK;
                }                
                ((XtraForm)Parent).Close();
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Cleared before closing so that closeParent sets OK.
            isCancel = false;
            closeParent();
        }
    }
}
