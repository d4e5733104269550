/*
 * A single, reusable tool window that searches every point group of the current master project for
 * points by name and lists the matches in a grid. Each edit of the name text refills the table,
 * using either an exact name match or a substring match chosen by the two toggles. The arrow keys
 * move the grid focus or swap the match mode, and Return zooms the graphic view to the selected
 * point and puts the line editor into point-search mode. The minus and plus buttons step a numeric
 * name by one and then act as if Return were pressed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using valtenia.VectorGeometry;

using solsaBex;
using torvaRel;

using ixderen;
using ixderen.LineDataFunctions;
using lorsaTra.Common;

namespace lorsaTra
{
    public sealed partial class xfrmPunktSuche : DevExpress.XtraEditors.XtraForm
    {
        #region ATTRIBUTE
        /// <summary>
        /// Shared instance, set by the constructor and created lazily by _Instance; a user close
        /// only hides the form, so later calls reuse it.
        /// </summary>
        private static xfrmPunktSuche instance;

        /// <summary>
        /// Passed to SetModePointSearch; true only after DisplayCurrentPoint has found a point, and
        /// then SearchPoint holds that point's coordinates.
        /// </summary>
        private bool SearchMode;
        private GeometrieManager.GeoPoint3D SearchPoint;

        /// <summary>
        /// Receives its columns in the Load handler and is bound to the grid in FillTableByNumber.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Selects the matching rule in FillTableByNumber: true means name equality, false means
        /// substring; it starts true to agree with the initially checked exact toggle.
        /// </summary>
        private bool exakteSuche = true;
        #endregion

        #region KONSTRUKTOREN & DESTRUKTOREN...
        private xfrmPunktSuche()
        {
            InitializeComponent();
            // setLocation reads this.Size, so it has to run after InitializeComponent and BestFit
            // have sized the form.
            layoutControl1.BestFit();

            instance = this;
            setIcons();
            setLocation();
        }

        public static xfrmPunktSuche _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xfrmPunktSuche();
                }
                return instance;
            }
        }

        #endregion

        #region METHODEN

        private void setIcons()
        {
            //Form Icon
            Bitmap bit32 = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(".\\pics\\searchPoint0210.ico", true, 24, 24));
            IntPtr hIcon = bit32.GetHicon();
            this.Icon = System.Drawing.Icon.FromHandle(hIcon);

            //Buttons
            but_Minus.Image = garvotor_Imagemanagement.Management._Instance.GetImage(".\\pics\\navigateArrowBack.ico", true, 24, 24);
            but_Plus.Image = garvotor_Imagemanagement.Management._Instance.GetImage(".\\pics\\navigateArrowForward.ico", true, 24, 24);
        }

        /// <summary>
        /// Puts the form's right edge at 98% of the main form's width and its top at 3% of its
        /// height. Example: a 1000x800 main form at (100,50) and a form 700 wide give X =
        /// 980-700+100 = 380 and Y = 24+50 = 74.
        /// </summary>
        private void setLocation()
        {
            int MainWidth = MainForm._Instance.Size.Width;
            int MainHeight = MainForm._Instance.Size.Height;

            int LocMainX = MainForm._Instance.Location.X;
            int LocMainY = MainForm._Instance.Location.Y;

            int newLocX = Convert.ToInt32(MainWidth * 0.98) - this.Size.Width;
            int newLocY = Convert.ToInt32(MainHeight * 0.03);

            this.Location = new System.Drawing.Point(LocMainX + newLocX, LocMainY + newLocY);
        }

        #region EVENTHANDLER

        private void xfrmPunktSuche_Load(object sender, EventArgs e)
        {
            // Point keeps the point object itself, so GetCurrentPoint can read it back from the
            // row; the other two columns are display text.
            DataColumn col = dt.Columns.Add("Point", typeof(CommonDataNamedPoint));
            dt.Columns.Add("PunktID", typeof(string));
            DataColumn col2 = dt.Columns.Add("PunktGruppe", typeof(string));
        }

        private void textEditPunktnummer_EditValueChanged(object sender, EventArgs e)
        {
            // Every keystroke reruns the full search over all groups.
            FillTableByNumber(textEditPunktnummer.Text);
        }

        private void but_Minus_Click(object sender, EventArgs e)
        {
            Message msg = new Message();
            // Setting Text fires EditValueChanged, which refills the table and focuses row 0
            // before the simulated Return shows that row.
            textEditPunktnummer.Text = GetPreviousPoint();
            // The overridden ProcessCmdKey acts on Keys.Return alone and never reads the empty
            // message.
            bool response = ProcessCmdKey(ref msg, Keys.Return);
        }

        private void but_Plus_Click(object sender, EventArgs e)
        {
            Message msg = new Message();
            textEditPunktnummer.Text = GetNextPoint();
            bool response = ProcessCmdKey(ref msg, Keys.Return);
        }
        #endregion

        /// <summary>
        /// Clears and rebuilds the table from every point in every group. Both comparisons are
        /// case-sensitive, and in substring mode an empty text matches every point. Focusing row 0
        /// afterwards means an immediate Return shows the first match.
        /// </summary>
        private void FillTableByNumber(string number)
        {
            dt.Rows.Clear();

            foreach (CommonDataPointGroupBase group in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                foreach (CommonDataNamedPoint point in group.GetPointList())
                {
                    if (exakteSuche)
                    {
                        if (point.Name == number)
                        {
                            DataRow newRow = dt.NewRow();

                            newRow["Point"] = point;
                            newRow["PunktID"] = point.Code;
                            newRow["PunktGruppe"] = group.GroupName;

                            dt.Rows.Add(newRow);
                        }
                    }
                    if (!exakteSuche)
                    {
                        if (point.Name.Contains(number))
                        {
                            DataRow newRow = dt.NewRow();

                            newRow["Point"] = point;
                            newRow["PunktID"] = point.Code;
                            newRow["PunktGruppe"] = group.GroupName;

                            dt.Rows.Add(newRow);
                        }
                    }
                }
            }
            gridControlPunkte.DataSource = dt;
            gridViewPunkte.FocusedRowHandle = 0;
            gridViewPunkte.BestFitColumns();
        }

        /// <summary>
        /// Example: "41" becomes "42". Text that does not parse as an integer, such as "A12", comes
        /// back unchanged, so the search simply repeats.
        /// </summary>
        private string GetNextPoint()
        {
            string input = textEditPunktnummer.Text;

            int strInNrt = 0;
            if (int.TryParse(input, out strInNrt))
            {
                strInNrt++;
                input = strInNrt.ToString();
            }
            return input;
        }

        /// <summary>
        /// Example: "41" becomes "40" and "0" becomes "-1"; text that does not parse comes back
        /// unchanged.
        /// </summary>
        private string GetPreviousPoint()
        {
            string input = textEditPunktnummer.Text;

            int strInNrt = 0;
            if (int.TryParse(input, out strInNrt))
            {
                strInNrt--;
                input = strInNrt.ToString();
            }
            return input;
        }

        private void DisplayCurrentPoint()
        {
            // Clearing first means that with no selected row the line editor gets false and null.
            SearchMode = false;
            SearchPoint = null;

            CommonDataNamedPoint nPoint = GetCurrentPoint();

            if (nPoint != null)
            {
                GeometrieManager.GeoExtents extents = new GeometrieManager.GeoExtents();
                bool extent = extents.ExtendByPoint(nPoint);
                // Widens the box around the single point by 6 on each side, so the zoom does not
                // collapse to zero size.
                extents.ExtendByOffset(6);

                baseModuleInterface._Instance.graphicConnection.ZoomToExtents(extents);

                baseModuleInterface._Instance.graphicConnection.RedrawAll();

                SearchMode = true;
                SearchPoint = new GeometrieManager.GeoPoint3D(nPoint.X, nPoint.Y, nPoint.Z);
            }

            baseModuleLineEdit._Instance.SetModePointSearch(SearchMode, SearchPoint);
            baseModuleLineEdit._Instance.SetUserDrawModeNormal();

            CommonDisplayFunctions.HightlightObject(nPoint, false, null, true);
        }

        /// <summary>
        /// Loops over the selected rows and returns the point of the last one, or null when nothing
        /// is selected.
        /// </summary>
        private CommonDataNamedPoint GetCurrentPoint()
        {
            CommonDataNamedPoint nPoint = null;

            int[] selectedRows = gridViewPunkte.GetSelectedRows();

            for (int i = 0; i < selectedRows.Length; i++)
            {
                nPoint = (CommonDataNamedPoint)((DataRowView)gridViewPunkte.GetRow(selectedRows[i]))["Point"];
            }

            return nPoint;
        }

        /// <summary>
        /// Moves the focus up from the first selected row and wraps around. Example: with 3 rows, a
        /// focus on row 0 moves to row 2.
        /// </summary>
        private void UpperPoint()
        {
            int[] sRow = gridViewPunkte.GetSelectedRows();
            if (sRow.Length == 0)
            {
                return;
            }

            sRow[0] -= 1;
            if (sRow[0] < 0)
            {
                sRow[0] = gridViewPunkte.RowCount -1;
            }

            gridViewPunkte.FocusedRowHandle = sRow[0];
        }

        /// <summary>
        /// Moves the focus down and wraps around. Example: with 3 rows, a focus on row 2 moves to
        /// row 0.
        /// </summary>
        private void LowerPoint()
        {
            int[] sRow = gridViewPunkte.GetSelectedRows();
            if (sRow.Length == 0)
            {
                return;
            }

            sRow[0] += 1;
            if (sRow[0] >= gridViewPunkte.RowCount)
            {
                sRow[0] = 0;
            }

            gridViewPunkte.FocusedRowHandle = sRow[0];
        }

        /// <summary>
        /// Only checks the other toggle; that toggle's handler unchecks this one, sets exakteSuche
        /// and refills the table.
        /// </summary>
        private void ChangeSearchMode()
        {
            if (exakteSuche)
            {
                checkEditAehnlich.Checked = true;
            }
            else
            {
                checkEditExakt.Checked = true;
            }
            
        }

        /// <summary>
        /// When the other toggle clears this one, its else branch sees the other toggle checked and
        /// does nothing. If the user unchecks the only active toggle, it is checked again, so one
        /// mode stays selected.
        /// </summary>
        private void checkEditExakt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditExakt.Checked)
            {
                checkEditAehnlich.Checked = false;
                exakteSuche = true;
                FillTableByNumber(textEditPunktnummer.Text);
            }
            else
            {
                if (!checkEditAehnlich.Checked)
                {
                    checkEditExakt.Checked = true;
                }
            }
        }

        private void checkEditAehnlich_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditAehnlich.Checked)
            {
                checkEditExakt.Checked = false;
                exakteSuche = false;
                FillTableByNumber(textEditPunktnummer.Text);

            }
            else
            {
                if (!checkEditExakt.Checked)
                {
                    checkEditAehnlich.Checked = true;
                }
            }
        }

        #region OverrideMethodes
        /// <summary>
        /// Return and the four arrows are handled at form level and reported as handled, so they
        /// never reach the text edit or the grid. A key pressed together with a modifier falls
        /// through to the base method.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                DisplayCurrentPoint();
                return true;
            }
            if (keyData == Keys.Up)
            {
                UpperPoint();
                return true;
            }
            if (keyData == Keys.Down)
            {
                LowerPoint();
                return true;
            }
            if (keyData == Keys.Left)
            {
                ChangeSearchMode();
                return true;
            }
            if (keyData == Keys.Right)
            {
                ChangeSearchMode();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void xfrmPunktSuche_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is cancelled and the form is hidden, so the singleton stays usable.
            // Point-search mode is switched off on every close, whatever the reason.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }

            SearchMode = false;
            baseModuleLineEdit._Instance.SetModePointSearch(SearchMode, SearchPoint);
            baseModuleLineEdit._Instance.SetUserDrawModeNormal();
        }
        #endregion
        #endregion
    }
}
