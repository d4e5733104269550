/*
 * Supplies the UI for the profile line edit tool by overriding base hooks: it opens an edit form,
 * docks a height-editing control, reports whether the change control is open, and toggles
 * components on three singletons.
 */
using calvaTec;
using torvaRel;
using DevExpress.XtraEditors;
using ixderen.LineDataFunctions;
using solvino;

namespace lorsaTra.easyGM
{
    public class ProfileGMLineEditToolUI : ProfileGMLineEditTool
    {
        public ProfileGMLineEditToolUI() : base()
        {

        }

        protected override void ShowEditForm(CommonDataProfileLine profileLine)
        {
            ShowForm(new xfrmEasyGMLaengsschnittBearbeiten(originalGMObject, profileLine));
        }

        protected override void ShowEditHeight()
        {
            AddControlToDockPanel(SprachManager.GetL(422518), false, new xctrlLaengsschnittHoeheBearbeiten(this));
        }

        protected override bool CheckChangeControl()
        {
            // The null-conditional turns a missing instance into false, so this is true only when
            // an instance exists and sits in a parent form.
            return xctrlLaengsschnittBearbeiten._Instance?.ParentForm != null;
        }

        protected override void SetFunctionsEnabled(bool enabled)
        {
            // Each _Instance must be non-null here, since these calls have no null check.
            MainForm._Instance.SetComponentsEnabled(enabled);
            xRibbonEasyGM._Instance.SetComponentsEnabled(enabled);
            XctrlEasyGMObjektdaten._Instance.SetComponentsEnabled(enabled);
        }
    }
}
