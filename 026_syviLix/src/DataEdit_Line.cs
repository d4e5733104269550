using System.Collections.Generic;
using System.Linq;
using talneRa;
using renreTra.DataStructures;
using renreTra.Functions;

namespace syviLix
{
    public partial class DataEdit_Line
    {
        private readonly ToolBaseClass _inputTools = new ToolBaseClass();

        private readonly IList<FormViewer> viewers = new List<FormViewer>();
    }

    public partial class DataEdit_Line
    {
        public static DataEdit_Line LineEditControl;

        private ICloudLine _currentLine;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataEdit_Line()
        {
            InitializeComponent();
            Disposed += (sender, e) => RemoveEvents();
        }

        /// <summary>
        /// Constructor with given line.
        /// </summary>
        /// <param name="line">line to set</param>
        public DataEdit_Line(ICloudLine line) : this()
        {
            SetCurrentLine(line);
        }

        /// <summary>
        /// remove events when destroying control
        /// </summary>
        ~DataEdit_Line()
        {
            // The finalizer runs on the finalizer thread, and only once nothing references the
            // control.
            RemoveEvents();
        }

        /// <summary>
        /// Set the current line. 
        /// This method must be called when a new line is chosen.
        /// </summary>
        /// <param name="line">current line</param>
        /// <param name="newPoint">true, if a new point is to add</param>
        /// <param name="previousLine">previous line, if new point is given</param>
        public void SetCurrentLine(ICloudLine line, bool newPoint = false, ICloudLine previousLine = null)
        {
            // set current line
            _currentLine = line;

            // no line given: deactivate control and return
            if (_currentLine == null)
            {
                // With no line, the control is disabled and cleared, and the handlers above return
                // without writing anything.
                Enabled = false;
                ResetControlData();
                return;
            }

            // line given: activate control and fill data edits
            Enabled = true;
            FillDataEdits(_currentLine);

            //  point to add: set suggestion
            if (newPoint && previousLine != null)
            {
                // Fills the fields from the previous line, overwriting what line 73 set; the name
                // is then replaced by the suggestion, so the field keeps the previous line's line
                // code.
                FillDataEdits(previousLine);
                SetNextLineNameSuggeestion(previousLine);
            }

            // Runs for every non-null line, so the code list is rebuilt on each selection and
            // includes codes set since the last one.
            SetLineCodeSuggestion();

            _inputTools.Highlight(_currentLine);
        }

        /// <summary>
        /// Add events to current form viewer, so that we know what is happening with apply or save.
        /// </summary>
        /// <param name="formViewer">current form viewer</param>
        public void AddEvents(FormViewer formViewer)
        {
            formViewer.EditClosing += formViewer_EditClosing;
            formViewer.EditSaving += formViewer_EditSaving;

            // The viewer is kept so that its handlers can be detached later; adding the same
            // viewer twice subscribes it twice.
            viewers.Add(formViewer);
        }

        /// <summary>
        /// Remove the events from all current form viewers.
        /// </summary>
        private void RemoveEvents()
        {
            try
            {
                foreach (var v in viewers)
                {
                    v.EditClosing -= formViewer_EditClosing;
                    v.EditSaving -= formViewer_EditSaving;
                }
            }
            catch
            {
                // disregarded
            }
        }

        /// <summary>
        /// event occurrs if form viewer was closed
        /// </summary>
        private void formViewer_EditClosing(object sender, System.EventArgs e)
        {
            // Closing or saving with no line selected does nothing, since the control is disabled
            // and its fields are empty.
            if (_currentLine == null)
                return;

            // apply changes
            SetData();
        }

        /// <summary>
        /// event occurrs if form viewer was saved
        /// </summary>
        private void formViewer_EditSaving(object sender, System.EventArgs e)
        {
            if (_currentLine == null)
                return;

            // apply changes
            SetData();
        }

        /// <summary>
        /// Fill the data edits with the given line.
        /// </summary>
        /// <param name="currentLine">line to fill in the causing data edits</param>
        private void FillDataEdits(ICloudLine currentLine)
        {
            // fill data edits with name and line code
            textEdit_Name.Text = currentLine.GetName();
            comboBoxEdit_LineCode.Text = currentLine.LineCode;
        }

        /// <summary>
        /// reset the data edits to default values
        /// </summary>
        private void ResetControlData()
        {
            textEdit_Name.Text = string.Empty;
            comboBoxEdit_LineCode.Text = string.Empty;
        }

        /// <summary>
        /// Set name and line code to current line.
        /// </summary>
        private void SetData()
        {
            _currentLine.SetName(textEdit_Name.Text);
            // Only the line code is trimmed; the name is stored exactly as typed.
            _currentLine.LineCode = comboBoxEdit_LineCode.Text.Trim();
            // Marks the line as modified on every apply, closing or saving, even if nothing was
            // changed.
            _currentLine.SetImportStatus(torvaRel.ImportState.IsEdited);
        }

        /// <summary>
        /// apply button was pressed.
        /// </summary>
        private void simpleButton_Apply_Click(object sender, System.EventArgs e)
        {
            if (_currentLine == null)
                return;

            SetData();
        }

        /// <summary>
        /// abort button was pressed.
        /// </summary>
        private void simpleButton_Abort_Click(object sender, System.EventArgs e)
        {
            if (_currentLine == null)
                return;

            // Discarding reloads the fields from the line, so edits not yet applied are lost and
            // the line itself is unchanged.
            FillDataEdits(_currentLine);
        }

        /// <summary>
        /// Calculate line name suggestion.
        /// </summary>
        /// <param name="previousLine">previous line which is used to calculate next name</param>
        private void SetNextLineNameSuggeestion(ICloudLine previousLine)
        {
            var previousName = previousLine.GetName();

            // An empty previous name leaves the name field as filled from the previous line.
            if (previousName.Length <= 0)
                return;

            var nextName = "";
            // The text part is taken before the number is incremented, so the suggestion is
            // rebuilt as that text plus the new number. For example, "Kante7" gives "Kante8".
            var nameWoNumber = dataFunctions.getNotNumericString(previousName);
            if (dataFunctions.GetNumericPart(previousName, out var currentNumber))
            {
                currentNumber++;
                nextName = nameWoNumber + currentNumber;
            }
            else
                nextName = previousName + "_" + 1;

            textEdit_Name.Text = nextName;
        }

        private void SetLineCodeSuggestion()
        {
            // The list is cleared first so that repeated line selections do not add the same codes
            // again.
            comboBoxEdit_LineCode.Properties.Items.Clear();
            comboBoxEdit_LineCode.Properties.Items.AddRange(GetAllLineCodes());
        }

        private static List<string> GetAllLineCodes()
        {
            // One entry per distinct line code across all project lines, in order of first
            // appearance; a code shared by many lines appears once.
            return PointCloudApplication.Instance.Project_CloudLines
                .GroupBy(line => line.LineCode)
                .Select(group => group.First().LineCode).ToList();
        }
    }
}
