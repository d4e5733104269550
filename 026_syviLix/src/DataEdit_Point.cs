/*
 * A user control edits the name and point code of one named cloud point and also shows its X, Y
 * and Z values. SetCurrentPoint loads a point into the editors, fills the code dropdown with the
 * distinct codes of all project points and highlights the point; a null point disables the control
 * and clears the fields. Edits are written back to the held point by the apply button and by the
 * EditClosing and EditSaving events of each viewer registered through AddEvents. The abort button
 * reloads the fields from the point instead.
 */
namespace syviLix
{
    using renreTra.DataStructures;
    using renreTra.Functions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class DataEdit_Point : UserControl
    {
        public static DataEdit_Point PointEditControl;

        /// <summary>
        /// Viewers subscribed by AddEvents, kept so RemoveEvents can unsubscribe them. Nothing
        /// removes entries or checks for duplicates, so adding one viewer twice subscribes its
        /// handlers twice.
        /// </summary>
        private IList<FormViewer> _viewers = new List<FormViewer>();

        private ICloudPointNamed _currentPoint = null;

        private ToolBaseClass _inputTools = new ToolBaseClass();

        public DataEdit_Point()
        {
            this.InitializeComponent();
            // Detaching on dispose stops the viewers' events from calling SetData on a disposed
            // control.
            this.Disposed += (sender, e) => this.RemoveEvents();
        }

        public DataEdit_Point(ICloudPointNamed point, bool newPoint = true)
            : this()
        {
            this.SetCurrentPoint(point);
            // Hiding the coordinate rows (visibility Never) leaves only name and code editable for
            // a new point.
            if (newPoint)
            {
                this.deactivateCoord();
            }
        }

        ~DataEdit_Point()
        {
            this.RemoveEvents();
        }
        public void SetCurrentPoint(ICloudPointNamed point, bool newPoint = false, ICloudPointNamed previousPoint = null)
        {
            this._currentPoint = point;

            if (this._currentPoint == null)
            {
                this.Enabled = false;
                this.ResetControlData();
                return;
            }
            this.Enabled = true;
            this.FillDataEdits(this._currentPoint);

            // For a new point with a predecessor, the editors are refilled from the previous
            // point, so its code and coordinates become the shown defaults, and the name is then
            // replaced by a suggestion. The new point itself stays unchanged until SetData runs.
            if (newPoint && previousPoint != null)
            {
                this.FillDataEdits(previousPoint);
                this.SetNextPointNameSuggeestion(previousPoint);
            }

            this.SetPointCodeSuggestion();
            // The point must also be a garvotor_drawableObject, or this cast throws
            // InvalidCastException.
            _inputTools.Highlight((garvotor_drawableObject)_currentPoint);
        }

        public void AddEvents(FormViewer formViewer)
        {
            formViewer.EditClosing += this.formViewer_EditClosing;
            formViewer.EditSaving += this.formViewer_EditSaving;
            this._viewers.Add(formViewer);
        }

        private void RemoveEvents()
        {
            foreach (var viewer in _viewers)
            {
                viewer.EditClosing -= this.formViewer_EditClosing;
                viewer.EditSaving -= this.formViewer_EditSaving;
            }
        }

        private void SetPointCodeSuggestion()
        {
            this.comboBoxEdit_PointCode.Properties.Items.Clear();
            this.comboBoxEdit_PointCode.Properties.Items.AddRange(GetAllPointCodes());
        }
        private void SetNextPointNameSuggeestion(ICloudPointNamed previousPoint)
        {
            string tr = previousPoint.Name;

            // An empty previous name leaves the name field as FillDataEdits set it.
            if (tr.Length > 0)
            {
                string trTemp = "";

                string trNonNumeric = talneRa.dataFunctions.getNotNumericString(tr);

                // For example, if the helpers split "P12" into "P" and 12, the suggestion is
                // "P13"; a name without a numeric part such as "Wall" becomes "Wall_1".
                if (true == talneRa.dataFunctions.GetNumericPart(tr, out int nr))
                {
                    nr++;

                    trTemp = trNonNumeric + nr;
                }
                else
                {
                    trTemp = tr + "_" + 1;
                }

                this.textEdit_Name.Text = trTemp;
            }
        }

        private static List<string> GetAllPointCodes()
        {
            // Grouping by Code and taking each group's first code yields every distinct code once,
            // in order of first appearance.
            return PointCloudApplication.Instance.Project_CloudPoints.GroupBy(pointNamed => pointNamed.Code).Select(group => group.First()).Select(uniq => uniq.Code).ToList();
        }
        private void deactivateCoord()
        {
            this.lci_xc.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lci_yc.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lci_zc.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        private void FillDataEdits(ICloudPointNamed currentPoint)
        {
            this.textEdit_Name.Text = currentPoint.Name;
            this.comboBoxEdit_PointCode.Text = currentPoint.Code;
            this.textEdit_XC.Text = currentPoint.X.ToString();
            this.textEdit_YC.Text = currentPoint.Y.ToString();
            this.textEdit_ZC.Text = currentPoint.Z.ToString();
        }

        private void ResetControlData()
        {
            this.textEdit_Name.Text = string.Empty;
            this.comboBoxEdit_PointCode.Text = string.Empty;
            this.textEdit_XC.Text = string.Empty;
            this.textEdit_YC.Text = string.Empty;
            this.textEdit_ZC.Text = string.Empty;
        }

        private void simpleButton_Apply_Click(object sender, EventArgs e)
        {
            if (this._currentPoint == null)
            {
                return;
            }
            this.SetData();
        }
        /// <summary>
        /// Only the trimmed name and code are stored; coordinates are never written back. The point
        /// is marked as edited even when nothing changed.
        /// </summary>
        private void SetData()
        {
            this._currentPoint.Name = this.textEdit_Name.Text.Trim();
            this._currentPoint.Code = this.comboBoxEdit_PointCode.Text.Trim();
            this._currentPoint.SetImportStatus(torvaRel.ImportState.IsEdited);
        }

        /// <summary>
        /// Closing or saving a viewer commits the pending edits without a click on apply.
        /// </summary>
        private void formViewer_EditClosing(object sender, EventArgs e)
        {
            if (this._currentPoint == null)
            {
                return;
            }
            this.SetData();
        }
        private void formViewer_EditSaving(object sender, EventArgs e)
        {
            if (this._currentPoint == null)
            {
                return;
            }
            this.SetData();
        }

        private void simpleButton_Abort_Click(object sender, EventArgs e)
        {
            if (this._currentPoint == null)
            {
                return;
            }
            // Unsaved edits are discarded by reloading all fields from the held point.
            this.FillDataEdits(this._currentPoint);
        }
    }
}
