using System.Windows.Forms;
using DevExpress.XtraEditors;
using ixderen.AssignmentFunctions;
using lorsaTra.Basis.BillingCriteria;
using static solsaBex.BillingCriteriaExtensions;

namespace lorsaTra.easyKM
{
    /// <summary>
    /// Zuordnung von Kostenträgern und Orten zu den Objekten des Kanalmoduls: das Basisformular
    /// mit den Zuordnungselementen des Kanalmoduls (Filter, private Kostenträger anlegen).
    /// </summary>
    public class xfrmKostentraegerOrtZuordnung : xfrmBasisKostentraegerOrtZuordnung
    {
        public xfrmKostentraegerOrtZuordnung(baseModuleBillingCriteriaAssignment assignmentTool)
            : base(assignmentTool)
        {
            // The program finds an open assignment window by this name.
            Name = "xfrmKostentraegerOrtZuordnung";
        }

        protected override void InitializeTabControl(ref xctrlBasisKostentraegerOrtZuordnung assignmentControl, PanelControl panel, baseModuleBillingCriteriaAssignment assignmentTool, BillingCriteriaType criteriaType)
        {
            if (assignmentControl != null && panel.Controls.Contains(assignmentControl))
                return;

            assignmentControl = new xctrlKostentraegerOrtZuordnung(assignmentTool, criteriaType);
            assignmentControl.Dock = DockStyle.Fill;
            panel.Controls.Add(assignmentControl);
        }
    }
}
