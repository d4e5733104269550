/*
 * Adapts the supply-pipe profile editing tool to this module's screens by overriding its hooks.
 * The edit form opens for the profile cast to ProfileSupplyPipe, and the height and culvert
 * controls go into a dock panel tagged with the matching ProfileFunction. Table refresh and panel
 * clearing act on editForm only when it is set.
 */
using DevExpress.XtraEditors;
using ixderen;
using torvaRel;
using solsaBex;
using brisaVia;
using ixderen.LineDataFunctions;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Supply profile editing tool
    /// </summary>
    public class ProfilePipeEditToolUI : ProfilePipeEditTool
    {
        public ProfilePipeEditToolUI() : base()
        {
        }

        /// <summary>
        /// Show the edit form for supply scenario heights
        /// </summary>
        /// <param name="profileLine">profile of scenario to edit</param>
        protected override void ShowEditForm(CommonDataProfileLine profileLine)
        {
            // The cast throws InvalidCastException if the profile is not a ProfileSupplyPipe.
            ShowForm(new xfrmEasyVLLaengsschnitt((ProfileSupplyPipe)profileLine));
        }
        protected override void ShowEditHeight()
        {
            AddControlToDockPanel(422518.GetLocalizedString(), false, new xctrlLaengsschnittHoeheBearbeiten(this), ProfileFunction.EditHeight);
        }
        protected override void ShowCreatePipeCulvert()
        {
            // Creating and editing a culvert use the same control type; only the title and the
            // ProfileFunction differ.
            AddControlToDockPanel(422551.GetLocalizedString(), false,
                new xctrlEasyVLEtageDuekerBearbeiten(), ProfileFunction.CreateTunnel);
        }
        protected override void ShowEditPipeCulvert()
        {
            AddControlToDockPanel(422592.GetLocalizedString(), false,
                new xctrlEasyVLEtageDuekerBearbeiten(), ProfileFunction.EditTunnel);
        }
        protected override bool CheckChangeControl()
        {
            // True only while the longitudinal-section singleton exists and is placed on a form.
            bool isLaengsControl = xctrlEasyVLLaengsschnitt._Instance?.ParentForm != null;
            return isLaengsControl;
        }

        protected override void UpdateUITable()
        {
            // The edit window's table is built again from the profile's stations.
            editForm?.GetInternalControl()?.UpdateTable();
        }

        protected override void ClearControlsDockPanelRight()
        {
            editForm?.ClearControlsDockPanel(false);
        }

        protected override void SetFunctionsEnabled(bool enabled)
        {
            // The same flag goes to the main form, the ribbon and the object data panel, each
            // through its singleton.
            MainForm._Instance.SetComponentsEnabled(enabled);
            xRibbonVersorgungsleitungen_Funktionen._Instance.SetComponentsEnabled(enabled);
            xctrlEasyVLObjektdaten._Instance.SetComponentsEnabled(enabled);
        }
    }
}
