using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Common dialog of the point constructions that build one point from a reference point and
    /// two entered values (CPolar, CNHöhe, CNN, CPunkte). The reference is the recorded point or
    /// a point picked in the main graphic; OK adds the point to the selected horizon.
    /// </summary>
    public abstract class CPointConstruction : CConstruction
    {
        private Label labelConstruction = new Label();
        protected TextBox textBoxFirst = new TextBox();
        protected TextBox textBoxSecond = new TextBox();
        protected PointF referencePoint;

        protected CPointConstruction()
        {
            main = easyQP.Get();
            this.Location = main.constructionDialogLocationPoint;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(260, 110);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            foreach (Control c in new Control[] { textBoxSecond, textBoxFirst, labelConstruction })
            {
                c.Dock = DockStyle.Top;
                this.Controls.Add(c);
            }
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            this.Controls.Add(buttonOK);
            this.AcceptButton = buttonOK;
        }

        /// <summary>
        /// The new point from the reference point and the two values.
        /// </summary>
        protected abstract PointF calculatePoint(double first, double second);

        /// <summary>
        /// Opens the dialog on the given reference point, or lets the user pick one.
        /// </summary>
        protected static void open(CPointConstruction form, object reference)
        {
            if (reference != null)
            {
                SurfaceTool.namedGeopoint point = (SurfaceTool.namedGeopoint)reference;
                form.referencePoint = new PointF((float)point.Y, (float)point.Z);
            }
            else
            {
                lorlaZa.graphicInteractiveContext gif = easyQP.CreateIC();
                double x, y;
                bool picked = gif.PickPoint(out x, out y, false);
                gif.CloseContext();
                if (!picked)
                {
                    form.Dispose();
                    return;
                }
                form.referencePoint = new PointF((float)Math.Round(x, 3), (float)Math.Round(y, 3));
            }
            form.Show();
            form.setFocusOnFirst();
        }

        public void setFocusOnFirst()
        {
            textBoxFirst.Focus();
        }

        public void callCheckMethod()
        {
            setControlByCheckList(labelConstruction, null);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double first, second = 0;
            if (!double.TryParse(textBoxFirst.Text.Trim(), out first)
                || (textBoxSecond.Visible && !double.TryParse(textBoxSecond.Text.Trim(), out second)))
            {
                return;
            }
            PointF newPoint = calculatePoint(first, second);
            int pointName;
            string pointMeaning;
            main.TabV.insertPointToDataSet(main.ActSelectedHorizonID, Math.Round(newPoint.X, 3).ToString(), Math.Round(newPoint.Y, 3).ToString(), out pointName, out pointMeaning, "", main);
            main.drawGraphics(main.ActSelectedHorizonID, false);
            // The next point is built from the new one.
            referencePoint = newPoint;
        }
    }
}
