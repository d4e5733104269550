/*
 * Lists a Helmert transformation's scale, rotation, shifts and standard deviation, followed by one
 * line per pass point pair. OK or Cancel closes the hosting form with that result. The caller
 * shows the control in a form and takes Param after ShowDialog returns OK. The control only reads
 * the parameters it was given.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using galnono;

namespace zendaZa
{
    /// <summary>
    /// Shows the parameters of a Helmert transformation and the residuals of its pass points; OK
    /// accepts them (Param), Cancel rejects them through the hosting form's DialogResult.
    /// </summary>
    public class xCtrlHelmertResult : XtraUserControl
    {
        public TransformParam Param { get; }

        public xCtrlHelmertResult(TransformParam param, List<TransfPointPair> pointPairs, bool doNotScale)
        {
            Param = param;

            var list = new ListBox { Dock = DockStyle.Fill };
            // With doNotScale the scale line shows a fixed 1, whatever value param.scale holds.
            list.Items.Add("Maßstab: " + (doNotScale ? "1 (fest)" : garvotorFormat.format(param.scale, 6)));
            // Scale and rotation are shown with six decimals; the shifts and the standard
            // deviation with three.
            list.Items.Add("Drehung: " + garvotorFormat.format(param.rotationZ, 6));
            list.Items.Add("Verschiebung Rechts: " + garvotorFormat.format(param.translationRechts, 3));
            list.Items.Add("Verschiebung Hoch: " + garvotorFormat.format(param.translationHoch, 3));
            list.Items.Add("Standardabweichung: " + garvotorFormat.format(param.standardDeviation, 3));
            // Each pass point pair is shown through its own ToString, so residual formatting is
            // decided by TransfPointPair.
            foreach (var pair in pointPairs)
                list.Items.Add(pair.ToString());

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            ok.Click += (s, e) => CloseWith(DialogResult.OK);
            cancel.Click += (s, e) => CloseWith(DialogResult.Cancel);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);

            Controls.Add(list);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(420, 260);
        }

        private void CloseWith(DialogResult result)
        {
            var form = FindForm();
            // Without a hosting form, for example before the control has been added to one, a
            // click does nothing.
            if (form == null)
                return;
            // Setting DialogResult already ends a modal ShowDialog; Close also ends a form that
            // was shown modelessly.
            form.DialogResult = result;
            form.Close();
        }
    }
}
