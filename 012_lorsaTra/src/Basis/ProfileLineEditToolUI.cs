/*
 * Connects the profile-line edit tool to the desktop UI. Each override answers a hook of
 * ProfileLineEditTool: it opens the edit form, docks the height-edit control, checks whether the
 * change control sits on a form, or enables and disables the main form, ribbon and line store
 * controls together.
 */
using lorsaTra.Basis;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorsaTra;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class ProfileLineEditToolUI : ProfileLineEditTool
    {
        public ProfileLineEditToolUI() : base()
        {

        }

        protected override void ShowEditForm(CommonDataProfileLine profileLine)
        {
            ShowForm(new xfrmLaengsschnittBearbeiten(profileLine));
        }

        protected override void ShowEditHeight()
        {
            AddControlToDockPanel("Linienzuglänge", false, new xctrlLaengsschnittHoeheBearbeiten(this), ProfileFunction.Height);
        }

        protected override bool CheckChangeControl()
        {
            // Gives true only while the change-control singleton exists and has a parent form. A
            // null instance yields false through the null-conditional.
            return (xctrlLaengsschnittBearbeiten._Instance?.ParentForm != null);
        }


        protected override void SetFunctionsEnabled(bool enabled)
        {
            MainForm._Instance.SetComponentsEnabled(enabled);
            xRibbonBasisLinienspeicher._Instance.SetComponentsEnabled(enabled);
            xctrlLinienspeicher._Instance.SetComponentsEnabled(enabled);
        }


    }
}
