/*
 * Lets the user pick two named lines, merges their 3D polylines into one new line, adds it to the
 * project's current line group, optionally removes the two source lines, and then refreshes the
 * views. On Load, the control stores the project's current line group and shows the default
 * tolerance. Each pick button wraps the selection between StartFunction and EndFunction. The merge
 * button uses both picks plus maxOffsetZ, which tracks the tolerance text box.
 */
using DevExpress.XtraEditors;
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using lorlaZa;
using garvotor_Imagemanagement;
using caltaBex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public partial class xctrlLinienzuegeVereinigen : XtraUserControl
    {
        private graphicInteractiveContext GC;
        private graphicDataSourceModule GI;
        private CommonDataLineGroupInternal linegroup;

        private CommonDataNamedLine linienzug1;
        private CommonDataNamedLine linienzug2;
        /// <summary>
        /// Tolerance passed to performUnion as its third argument. It is shown in the text box on
        /// Load and replaced on every edit of that box.
        /// </summary>
        private double maxOffsetZ = 0.2;

        public xctrlLinienzuegeVereinigen()
        {
            this.InitializeComponent();
            this.setIcons();
        }

        private void setIcons()
        {
            this.simpleButtonLinie1.ImageOptions.Image
                = Management._Instance.GetImage("garvotorIcons.Line.line_16.png", true, 16, 16);

            this.simpleButtonLinie2.ImageOptions.Image
                = Management._Instance.GetImage("garvotorIcons.Line.line_16.png", true, 16, 16);
        }

        private void xctrlLinienzuegeVereinigen_Load(object sender, EventArgs e)
        {
            this.GI = baseModuleInterface._Instance.graphicConnection;
            // May be null, in which case a merge builds the new line but stops before adding it.
            this.linegroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
            this.textEditMaxHoehenunterschied.Text = this.maxOffsetZ.ToString();
        }

        private void StartFunction()
        {
            this.GC = this.GI.CreateInteractiveContext();
        }

        private void EndFunction()
        {
            // Relies on StartFunction having run first, since GC is assigned only there.
            this.GC.CloseContextOnly();
        }

        private void simpleButtonLinie1_Click(object sender, EventArgs e)
        {
            this.StartFunction();
            this.SelectLine(true);
            this.EndFunction();

            // The text box is updated only when a line was actually picked.
            if (this.linienzug1 != null)
                this.textEditLinie1.Text = this.linienzug1.Name;
        }

        private void simpleButtonLinie2_Click(object sender, EventArgs e)
        {
            this.StartFunction();
            this.SelectLine(false);
            this.EndFunction();

            if (this.linienzug2 != null)
                this.textEditLinie2.Text = this.linienzug2.Name;
        }

        /// <summary>
        /// If baseLine is true, the pick is stored in linienzug1 using key "LineSection1";
        /// otherwise it goes to linienzug2 using "LineSection2".
        /// </summary>
        private bool SelectLine(bool baseLine)
        {
            String nlText = "LineSection1";
            if (!baseLine)
                nlText = "LineSection2";

            if (baseLine)
            {
                this.linienzug1 = baseModuleLineEdit._Instance.SelectLine(nlText);
            }
            else
            {
                this.linienzug2 = baseModuleLineEdit._Instance.SelectLine(nlText);
            }

            return false;
        }

        private void textEditMaxHoehenunterschied_EditValueChanged(object sender, EventArgs e)
        {
            // On a parse failure, TryParse writes 0, so typing "abc" gives a tolerance of 0
            // instead of keeping 0.2. Parsing follows the current culture.
            double.TryParse(this.textEditMaxHoehenunterschied.Text, out this.maxOffsetZ);
        }

        private void simpleButtonVereinigen_Click(object sender, EventArgs e)
        {
            if (this.linienzug1 == null || this.linienzug2 == null)
                return;

            GeoToolPl3DUnion union = new GeoToolPl3DUnion();
            string cmt = "";
            GeoObjectPolyline3D p1 = this.linienzug1.CreatePolyline3D();
            GeoObjectPolyline3D p2 = this.linienzug2.CreatePolyline3D();

            // On failure, cmt holds the message shown to the user, and no line is added or
            // removed.
            if (!union.performUnion(p1, p2, this.maxOffsetZ, out cmt))
            {
                var dr = garvotorMessageBox.ShowMessage(cmt, "Fehler", null);
                return;
            }

            CommonDataNamedLine newline = new CommonDataNamedLine();
            newline.AddPolyline3D(union.resultPoly);
            // For example, lines "A" and "B" produce the name "A-mit-B".
            newline.Name = this.linienzug1.Name + "-mit-" + this.linienzug2.Name;

            if (this.linegroup != null)
                this.linegroup.LineList.Add(newline);
            else
                return;

            // Sources are removed only after the merged line is already in the list.
            if (this.checkEditAusgangslinienLoeschen.Checked && this.linegroup != null)
            {
                this.linegroup.RemoveLine(this.linienzug1);
                this.linegroup.RemoveLine(this.linienzug2);
            }

            baseModuleLineEdit._Instance.CallRedraw();

            xctrlLinienspeicher._Instance.LoadLinegroupData();
            baseModuleInterface._Instance.RefreshCompleteNodes();
            baseModuleInterface._Instance.RefreshCompleteGraphic();
        }
    }
}
