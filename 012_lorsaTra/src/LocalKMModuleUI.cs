using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorsaTra.easyKM;

namespace lorsaTra
{
/// <summary>
/// Schnittstelle um in SYSIS XPS auf KanalModule-Funktionalitäten zugreifen zu können. 
/// </summary>
public class LocalKMModuleUI : WeldeLin.kanalUserInterface
{
    /// <summary>
    /// Kontrollelement für die Userformel in der Netzverknüpfung
    /// </summary>
    private garvotorForm xfrmUserFormulaLink;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    public LocalKMModuleUI()
    {
    }

    /// <summary>
    /// Aufruf im Zusammenhang mit der Positionierung eines XPS-Objektes im MainForm. 
    /// </summary>
    public override void SetButtonPositionAtObject()
    {
        xRibbonEasyKM_Kanal._Instance.setButtonPositionAtObject();
    }

    /// <summary>
    /// Formular zur Bearbeitung der Sonderbauteile im XPS - wird aus der Netzverknüpfung aufgerufen
    /// </summary>
    /// <param name="actManhole">Das zu bearbeitende Bauwerk</param>
    /// <param name="isAtConnector">true - wenn der Button am klickbaren Punkt im 3D-Fenster geklickt wird (also in der Netzverknüpfung),<br></br>
    /// false - wenn im Eigenschaftenfenster bearbeitet wird</param>
    public override void EditManholeExtraParts(WeldeLin.GarvotorSchacht actManhole, Boolean isAtConnector)
    {
        // The same control instance is placed into every new dialog, so its state is kept between
        // calls.
        xctrlManholeExtraParts xctrl = xctrlManholeExtraParts._Instance;

        //
        // Die Sonderbauteile für das angeklickte Bauwerk anbieten
        //


        WeldeLin.kanalModuleInterface._Instance.currentManhole = actManhole;
        // Both values are set on the shared module instance before the dialog opens, because the
        // singleton control takes the manhole and the connector flag from there.
        WeldeLin.kanalModuleInterface._Instance.currentManholeAtConn = isAtConnector;

        // The logo is loaded at 32x32 and scaled down to 16x16 for the window icon.
        Bitmap bmap =
            new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.SYSIS_LogoOvalBlue, true, 32, 32), 16, 16);

        // The icon comes from a native handle of the bitmap; each call creates a new handle.
        Icon ict = Icon.FromHandle(bmap.GetHicon());

        // The dialog is modal and TopMost, so it stays in front of the 3D window until it is
        // closed.
        DialogResult dlr = new XtraForm
                           {
                               Text = @"Sonderbauteile bearbeiten: " + actManhole.Nummer,
                               Icon = ict,
                               MinimizeBox = false,
                               MaximizeBox = false,
                               MinimumSize = new Size(350, 400),
                               TopMost = true,
                               Controls = {xctrl}
                           }.ShowDialog();
    }
    /// <summary>
    /// Zeigt den Dialog um Schreibweisen der Anschlussformstücke festzulegen. Wird aus der Netzverknüpfung aufgerufen 
    /// </summary>
    public override void ShowFormstueckeDialog(WeldeLin.GarvotorHausanschluss anschluss)
    {
        lorsaTra.easyKM.EditFormStueck.xFrmEditFormStueck._anschluss = anschluss;
        lorsaTra.easyKM.EditFormStueck.xFrmEditFormStueck.EditFormstueck();
    }
    /// <summary>
    /// Zeigt den Dialog für die Bearbeitung der Userformel.
    /// </summary>
    public override void ShowUserFormulaDialog(WeldeLin.FilterObjectTypes objecttype)
    {
        Bitmap bmap =
            new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.SYSIS_LogoOvalBlue, true, 32, 32), 16, 16);

        Icon ict = Icon.FromHandle(bmap.GetHicon());

        // The object type must be set before the dialog opens so the link control filters for the
        // requested objects.
        lorsaTra.easyKM.UserFormula.xctrlUserFormulaLink._Instance.ObjectType = objecttype;

        // The form is created once and reused; later calls only update the object type and icon
        // before showing it again.
        if (xfrmUserFormulaLink == null)
        {
            xfrmUserFormulaLink = new garvotorForm("Zuordnung der Kanalattribute", false, true,
                                       lorsaTra.easyKM.UserFormula.xctrlUserFormulaLink._Instance);
        }

        xfrmUserFormulaLink.Icon = ict;

        DialogResult dlr = xfrmUserFormulaLink.ShowDialog();
    }

    /// <summary>
    /// Zeigt das Formular von der Kostenträgerzuordnung
    /// </summary>
    /// <param name="objectType"></param>
    public override void ShowBillingCriteriaAssignmentDialog(WeldeLin.FilterObjectTypes objectType)
    {
        // Only one billing-assignment window is allowed: if a form with this name is already open,
        // nothing is created and the open one stays as it is.
        System.Windows.Forms.Form existingForm = System.Windows.Forms.Application.OpenForms["xfrmKostentraegerOrtZuordnung"];
        if (existingForm != null)
        {
            return;
        }

        WeldeLin.KMBillingCriteriaAssignmentTool helper = fennoNor.fenreNo.ImplementationContainer<WeldeLin.KMBillingCriteriaAssignmentTool>.Instance.Implementation;
        helper.DefineFilterCondition(objectType);
        xfrmKostentraegerOrtZuordnung xfrmKostentraegerOrtZuordnung = new xfrmKostentraegerOrtZuordnung(helper);

        // Shown modeless with the main form as owner, so the caller returns at once and the window
        // stays above the main form.
        xfrmKostentraegerOrtZuordnung.Show(MainForm._Instance);
    }
  
}
}
