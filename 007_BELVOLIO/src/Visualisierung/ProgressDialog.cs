/*
 * Shows the progress of a long operation in a fixed dialog without a control box. The caller first
 * sets the range and step with initializeProgressValues, then calls performStep once per unit of
 * work, updating the header and counter as it goes. Each text setter calls Application.DoEvents so
 * the form repaints while the caller's loop holds the UI thread.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Shows the progress of a long conversion or construction: a header, a message and a bar.
    /// </summary>
    public class ProgressDialog : Form
    {
        private Label labelHeader = new Label();
        private Label labelMessage = new Label();
        private Label labelCounter = new Label();
        private ProgressBar progressBar = new ProgressBar();

        public ProgressDialog()
        {
            this.ClientSize = new System.Drawing.Size(400, 110);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            // Controls docked Top stack so that the last one added sits highest, which puts the
            // header on top and the counter at the bottom.
            foreach (Control c in new Control[] { labelCounter, progressBar, labelMessage, labelHeader })
            {
                c.Dock = DockStyle.Top;
                this.Controls.Add(c);
            }
        }

        public void initializeProgressValues(int minimum, int maximum, int step, ProgressBarStyle style)
        {
            progressBar.Minimum = minimum;
            // A reversed range such as 5 to 3 becomes 5 to 5, leaving the given minimum unchanged.
            progressBar.Maximum = Math.Max(minimum, maximum);
            progressBar.Step = step;
            progressBar.Style = style;
            progressBar.Value = minimum;
        }

        public void setHeaderText(string text)
        {
            labelHeader.Text = text;
            Application.DoEvents();
        }

        public void setMessageText(string text)
        {
            labelMessage.Text = text;
            Application.DoEvents();
        }

        /// <summary>
        /// Shows "actual / total"; a reset clears the counter.
        /// </summary>
        public void setCounter(bool isReset, int actual, int total)
        {
            labelCounter.Text = isReset ? "" : actual + " / " + total;
            Application.DoEvents();
        }

        /// <summary>
        /// Advances the bar by one step and shows the message.
        /// </summary>
        public void performStep(string message)
        {
            // A step is taken only if it fits completely. For example, with Value 8, Step 5 and
            // Maximum 10, the bar stays at 8.
            if (progressBar.Value + progressBar.Step <= progressBar.Maximum)
            {
                progressBar.PerformStep();
            }
            setMessageText(message);
        }
    }
}
