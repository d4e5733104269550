/*
 * Rotates or scales the whole drawing database of the calling form from four buttons: a quarter
 * turn either way, scaling by a typed factor, or scaling so that a picked line gets a typed
 * length. Every action first calls UpdateExt(true) to refresh the extents. It then builds a Teigha
 * Matrix3d from them and passes it to CallerForm.TransformWholeDatabase. CallDialog creates the
 * control, sets CallerForm and UsedDatabase, and hands it to the shared project manager UI to
 * show. The handlers go through CallerForm.UsedDatabase, so CallerForm must be set before any
 * button is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using talneRa;
using torvaRel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using GeometrieManager;
using solsaBex;

namespace telnoVex
{
    public partial class xctrlSkalierungGleichfoermigGetrennt : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Owner of the database that gets transformed, and the form that lets the user pick a
        /// line; it stays null unless CallDialog or the caller assigns it.
        /// </summary>
        public telnoVex.FormChild CallerForm = null;

        /// <summary>
        /// Set by CallDialog, but the transform code reads CallerForm.UsedDatabase instead of this
        /// field.
        /// </summary>
        public DatabaseContainer UsedDatabase = null;
        public torvaRel.CommonDataObjectNode BaseNode = null;
        public xctrlSkalierungGleichfoermigGetrennt()
        {
            InitializeComponent();
        }
        static public void CallDialog(telnoVex.FormChild caller, DatabaseContainer database)
        {
            xctrlSkalierungGleichfoermigGetrennt ctrl = new xctrlSkalierungGleichfoermigGetrennt();
            ctrl.CallerForm = caller;
            ctrl.UsedDatabase = database;
            // The string is the title for the hosting form, which the project manager UI builds
            // around the control.
            caltaBex.projectManagermentUI._Instance.ODA_CallFormWithControl(ctrl, "Drehung und Skalierung", caller);
        }
        private void setIcons()
        {
            // Runs from the Load handler, so icons are fetched at 24x24 once the control loads,
            // not in the constructor.
            this.but_GleichfoermigSkalieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("skalierenKomplett", true, 24, 24);
            this.but_DrehungLinks.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Drehung_links", true, 24, 24);
            this.but_DrehungRechts.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Drehung_rechts", true, 24, 24);
            this.but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel", true, 24, 24);
        }

        private void but_DrehungLinks_Click(object sender, EventArgs e)
        {
            CallerForm.UsedDatabase.database.UpdateExt(true);
            // Centre of the extents in the XY plane with Z fixed at 0; for example, Extmin (0,0)
            // and Extmax (10,4) give (5,2,0).
            Teigha.Geometry.Point3d centerPoint = new Teigha.Geometry.Point3d((CallerForm.UsedDatabase.database.Extmax.X - CallerForm.UsedDatabase.database.Extmin.X) / 2 + CallerForm.UsedDatabase.database.Extmin.X, (CallerForm.UsedDatabase.database.Extmax.Y - CallerForm.UsedDatabase.database.Extmin.Y) / 2 + CallerForm.UsedDatabase.database.Extmin.Y, 0);
            // Pi/2 about the +Z axis through the centre is a counter-clockwise quarter turn, so
            // the drawing stays centred where it was.
            Teigha.Geometry.Matrix3d transMatrix = Teigha.Geometry.Matrix3d.Rotation(1.5707963267948966, new Teigha.Geometry.Vector3d(0.0, 0.0, 1.0), centerPoint);
            CallerForm.TransformWholeDatabase(transMatrix);
        }

        private void but_DrehungRechts_Click(object sender, EventArgs e)
        {
            CallerForm.UsedDatabase.database.UpdateExt(true);
            Teigha.Geometry.Point3d centerPoint = new Teigha.Geometry.Point3d((CallerForm.UsedDatabase.database.Extmax.X - CallerForm.UsedDatabase.database.Extmin.X) / 2 + CallerForm.UsedDatabase.database.Extmin.X, (CallerForm.UsedDatabase.database.Extmax.Y - CallerForm.UsedDatabase.database.Extmin.Y) / 2 + CallerForm.UsedDatabase.database.Extmin.Y, 0);
            // The negated angle gives the clockwise quarter turn about the same centre as the left
            // rotation.
            Teigha.Geometry.Matrix3d transMatrix = Teigha.Geometry.Matrix3d.Rotation(-1.5707963267948966, new Teigha.Geometry.Vector3d(0.0, 0.0, 1.0), centerPoint);
            CallerForm.TransformWholeDatabase(transMatrix);
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            CloseParentForm(this, false);
        }

        /// <summary>
        /// Only acts when the direct parent is an XtraForm: it sets DialogResult and closes that
        /// form, and does nothing for any other parent.
        /// </summary>
        public static void CloseParentForm(DevExpress.XtraEditors.XtraUserControl userControl, bool isCancel)
        {
            if (userControl.Parent is DevExpress.XtraEditors.XtraForm)
            {
                if (isCancel)
                    ((DevExpress.XtraEditors.XtraForm)userControl.Parent).DialogResult = System.Windows.Forms.DialogResult.Cancel;
                else
                    ((DevExpress.XtraEditors.XtraForm)userControl.Parent).DialogResult = System.Windows.Forms.DialogResult.OK;
                ((DevExpress.XtraEditors.XtraForm)userControl.Parent).Close();

            }
        }

        public void PerformScaleByFactor()
        {
            GeometrieManager.GeoPoint e1 = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint e2 = new GeometrieManager.GeoPoint();

            double scaleFactor = talneRa.formatTool.ParseValue(textEditSkalierungsfaktor.Text);
            // The check uses the absolute value, so negative factors pass and only zero shows the
            // message.
            if (Math.Abs(scaleFactor) > 0)
            {
                double factor = (double)scaleFactor;
                CallerForm.UsedDatabase.database.UpdateExt(true);
                // Extmin is the fixed point, so the minimum corner stays put; with factor 2 and
                // Extmin (1,1), the point (3,1) moves to (5,1).
                Teigha.Geometry.Matrix3d transMatrix = Teigha.Geometry.Matrix3d.Scaling(factor, CallerForm.UsedDatabase.database.Extmin);
                CallerForm.TransformWholeDatabase(transMatrix);
                return;
            }
            else
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Keine Skalierungsdistanz angegeben", "Toleranzdefinition", null);
            }
        }
        public void PerformScaleUniform()
        {
            GeometrieManager.GeoPoint e1 = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint e2 = new GeometrieManager.GeoPoint();

            double egalDistance = talneRa.formatTool.ParseValue(textEditDistanzGleichfoermig.Text);
            // The target length must be strictly positive; zero or negative input shows the
            // message instead of starting a pick.
            if (egalDistance > 0)
            {
                // After a successful pick, e1 and e2 are read as the picked line's end points; a
                // failed pick ends the method with no message.
                if (CallerForm.PerformPickLine("Bitte zu skalierende Linie auswählen!", "Neuer Startpunkt!", e1, e2))
                {
                    double distance1 = GeometrieManager.GeoTool.Get().PointDistance(e1, e2);
                    if (distance1 > 0)
                    {
                        // Target length over measured length; a target of 50 and a picked line of
                        // 20 give 2.5, so that line ends up 50 long.
                        double factor = ((double)egalDistance) / distance1;
                        // The extents are refreshed after picking so that the scaling base Extmin
                        // matches the current drawing.
                        CallerForm.UsedDatabase.database.UpdateExt(true);
                        Teigha.Geometry.Matrix3d transMatrix = Teigha.Geometry.Matrix3d.Scaling(factor, CallerForm.UsedDatabase.database.Extmin);
                        CallerForm.TransformWholeDatabase(transMatrix);
                        return;
                    }
                    else
                        garvotorMessageBox.ShowMessage("Die Länge der ausgewählten Linie ist 0.", "Toleranzdefinition", null);
                }
            }
            else
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Keine Skalierungsdistanz angegeben", "Toleranzdefinition", null);
            }
        }

        private void but_GleichfoermigSkalieren_Click(object sender, EventArgs e)
        {
            PerformScaleUniform();
        }

        private void but_SkalierenMitFaktor_Click(object sender, EventArgs e)
        {
            PerformScaleByFactor();
        }

        private void xctrlSkalierungGleichfoermigGetrennt_Load(object sender, EventArgs e)
        {
            this.setIcons();
        }

    }
}
