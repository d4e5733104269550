/*
 * A dialog panel collects a start station, end station, spacing and side offset as text and hands
 * them to its opener through static fields. OK parses all four entries and, only when every parse
 * succeeds, overwrites the statics, sets IsOK to true and closes the hosting form. Cancel sets
 * IsOK to false and closes. Because the fields are static, every instance shares them and they
 * keep their values between openings.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using garvotor_Imagemanagement;
using braleMex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra.easyDGM
{
    public partial class xctrlEasyDGMQuerprofilAufteilen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The constructor does not reset this flag, so a true left by an earlier OK stays until OK
        /// or Cancel runs again.
        /// </summary>
        public static bool IsOK = false;
        public static double StartStation = 0;
        public static double EndStation = 10;
        public static double Distance = 1;
        public static double SideOffset = 10;
        public xctrlEasyDGMQuerprofilAufteilen()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the buttons that receive the images.
            setIcons();
        }
        #region Button

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Each parse writes into a local first; the static fields change only when all four
            // parses succeed.
            double start, end, distance, offset;
            bool check1 = talneRa.formatTool.TryParseValue(textEdit_STARTSTATION.Text, out start);
            bool check2 = talneRa.formatTool.TryParseValue(textEdit_ENDSTATION.Text, out end);
            bool check3 = talneRa.formatTool.TryParseValue(textEdit_DISTANCE.Text, out distance);
            bool check4 = talneRa.formatTool.TryParseValue(textEdit_SIDEOFFSET.Text, out offset);
            // No message is shown on a failed parse; the dialog stays open and the earlier values
            // remain.
            if (!(check1 && check2 && check3 && check4))
                return;
            StartStation = start;
            EndStation = end;
            Distance = distance;
            SideOffset = offset;
            xctrlEasyDGMQuerprofilAufteilen.IsOK = true;
            frmDialog.CloseForm(this);
        }
        #endregion
        private void setIcons()
        {
            simpleButton_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_OK.png", true, 24, 24);
            simpleButton_CANCEL.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Cancel.png", true, 24, 24);

        }
        private void simpleButton_CANCEL_Click(object sender, EventArgs e)
        {
            // Cleared explicitly so that a true from an earlier OK does not carry over.
            xctrlEasyDGMQuerprofilAufteilen.IsOK = false;
            frmDialog.CloseForm(this);
        }
    }

}
