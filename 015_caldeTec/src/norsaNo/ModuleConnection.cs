/*
 * Connects the shared domain layer to a DevExpress WinForms interface by overriding the
 * Fachkonzept base. Tool controls are docked into the left or right panel of the xfrmOberbauten3D
 * singleton, and modal dialogs are built around garvotorForm. Tree and property-grid work is
 * forwarded to the xctrlObjektdaten singleton. Dialog methods read their results from the hosted
 * control after ShowDialog returns, not from the dialog result. Both singletons must already exist
 * before any member runs, because each one dereferences them directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace norsaNo;
public class ModuleConnection : torviVik.Fachkonzept
{
    /// <summary>
    /// Selects which dock panel of the 3D form ShowToolbox fills.
    /// </summary>
    private enum Site
    {
        left,
        right
    }

    public ModuleConnection()
    {
    }

    /// <summary>
    /// Makes the chosen panel visible, adds the control to it and sets the panel caption to Titel.
    /// Only the right side clears earlier content first.
    /// </summary>
    private void ShowToolbox(DevExpress.XtraEditors.XtraUserControl myControl, string Titel, Site site)
    {
        if (site == Site.left)
        {
            xfrmOberbauten3D._Instance.leftDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            xfrmOberbauten3D._Instance.leftDockPanel.Controls.Add(myControl);
            xfrmOberbauten3D._Instance.leftDockPanel.Text = Titel;
        }
        else if (site == Site.right)
        {
            xfrmOberbauten3D._Instance.rightDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            // Clearing runs before the add, so the previous right-side tool is dropped before the
            // new one is inserted.
            removeControlFromDockPanel();
            xfrmOberbauten3D._Instance.rightDockPanel.Controls.Add(myControl);
            xfrmOberbauten3D._Instance.rightDockPanel.Text = Titel;
        }
        // Applies to both sides, so the tool takes the whole area of its panel.
        myControl.Dock = System.Windows.Forms.DockStyle.Fill;
    }

    /// <summary>
    /// Removes the first control held inside the panel's first child, if that child has any. The
    /// caption is reset to empty in every case, so no stale title remains.
    /// </summary>
    public override void removeControlFromDockPanel()
    {
        if (xfrmOberbauten3D._Instance.rightDockPanel.Controls[0].Controls.Count > 0)
        {
            xfrmOberbauten3D._Instance.rightDockPanel.Controls[0].Controls.RemoveAt(0);
        }
        xfrmOberbauten3D._Instance.rightDockPanel.Text = "";
    }

    /// <summary>
    /// The order matters: the tree data source is reloaded first, then the 3D view redraws, and
    /// only then are button states recomputed against the refreshed data.
    /// </summary>
    public override void refreshAll()
    {
        xctrlObjektdaten._Instance.SetDataSource();
        xfrmOberbauten3D._Instance.mainControl.drawAll();
        xctrlObjektdaten._Instance.SetButtonsEnabled();
    }
    public override void setPropertyGrid(object actObject)
    {
        xctrlObjektdaten._Instance.setPropertyGrid(actObject);
    }
    public override void ExpandNode(object expandObject)
    {
        xctrlObjektdaten._Instance.ExpandNode(expandObject);
    }

    public override void ExpandDirectoryNodes()
    {
        xctrlObjektdaten._Instance.ExpandDirectoryNodes();
    }

    public override void ShowObjektdaten()
    {
        ShowToolbox(xctrlObjektdaten._Instance, "Übersicht", Site.left);
    }

    public override void ShowDeckenmakroAnlegen()
    {
        // A new control is created on every call, so no input carries over between openings.
        var oDeckenmakro = new xctrlDeckenmakroAnlegen();
        ShowToolbox(oDeckenmakro, "Deckenaufbau automatisch ermitteln", Site.right);
    }

    public override void ShowSchichtHinzufuegen()
    {
        var oSchichten = new xctrlSchichtHinzufuegen();
        ShowToolbox(oSchichten, "Schicht hinzufügen", Site.right);
    }

    public override void ShowSchichtPositionAendern()
    {
        var oSchichten = new xctrlPositionAendern();
        ShowToolbox(oSchichten, "Position ändern", Site.right);
    }
    public override void ShowEingabeSpezGewicht(sytaTec.PositionStufe tonPosition)
    {
        // This overload takes the hosted control as a constructor argument instead of through
        // AddControl, and the dialog result is ignored.
        garvotorForm myForm = new(xctrlEingabeSpezGewicht.SPECIFICWEIGHT_FORMTITLE, false, false,
                             new xctrlEingabeSpezGewicht(tonPosition));
        var result = myForm.ShowDialog();
    }

    public override string ShowEingabeVorlageName()
    {
        var oSchichtAuswaehlen = new xctrlNameSelect();
        garvotorForm myForm = new("Eingabe Schichtenname", false, true);
        myForm.AddControl(oSchichtAuswaehlen);
        var result = myForm.ShowDialog();
        // The name is read from the control whichever button closed the dialog, so callers get
        // whatever value the control holds after a cancel.
        return oSchichtAuswaehlen._ResultName;
    }

    public override void ShowOrdnerAnlegen()
    {
        var oOrdner = new xctrlOrdnerAnlegen();
        garvotorForm myForm = new("Ordner anlegen", false, true);
        myForm.AddControl(oOrdner);
        var result = myForm.ShowDialog();
    }
    public override string ShowImportDialog()
    {
        var oSchichtAuswaehlen = new xctrlSelectVorlage(xctrlSelectVorlage.TemplateMode.Import);
        garvotorForm myForm = new("Import Schichten", false, true);
        myForm.AddControl(oSchichtAuswaehlen);
        myForm.ShowDialog();
        // As with the name dialog, the path comes from the control regardless of how the dialog
        // closed.
        return oSchichtAuswaehlen.ResultPath;
    }
    public override string ShowExportDialog()
    {
        var oSchichtAuswaehlen = new xctrlSelectVorlage(xctrlSelectVorlage.TemplateMode.Export);
        garvotorForm myForm = new("Export Schichten", false, true);
        myForm.AddControl(oSchichtAuswaehlen);
        var result = myForm.ShowDialog();
        return oSchichtAuswaehlen.ResultPath;
    }

    public override void ShowLVZuordnung(List<solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList)
    {
        var oLVZuordnung = new xctrlLVZuordnungOberbauten();
        // The type list and the option that shows external Rohbau data are set before the control
        // is hosted in the form.
        oLVZuordnung.SetTypeList(typeList);
        oLVZuordnung.SetLVZuornungOption(new garvotor_LVZuordnung_Surface.LVZuordnungOption
        {
            ShowExternalRohbauData = true
        });
        garvotorForm myForm = new("Leistungsverzeichniszuordnung", true, true, oLVZuordnung, "Übernehmen");
        var result = myForm.ShowDialog();
    }

    public override void ShowLVVerification(List<torviVik.GARVOTOR_PositionListLink> positionDeleteList)
    {
        var oVerification = new xctrlLVerification(positionDeleteList);
        garvotorForm myForm = new("Leistungsverzeichnisprüfung", false, true);
        myForm.AddControl(oVerification);
        var result = myForm.ShowDialog();
    }
    public override bool ShowFlaechenpositionszuordnung(string oz, solsaBex.garvotor_interface_oberbauten3D_Definition.Sparte sparte, IWin32Window owner, out torviVik.GARVOTOR_PositionList.Typ positionTyp)
    {
        var oPosZuordnung = new xctrlFlaechenpositionszuordnung(sparte);
        garvotorForm myForm = new(oz + " zuordnen", false, true);
        myForm.AddControl(oPosZuordnung);
        // The form is shown modally over owner. Both the out type and the return value come from
        // the control's PositionType and IsOK, not from ShowDialog.
        myForm.ShowDialog(owner);
        positionTyp = oPosZuordnung.PositionType;
        return oPosZuordnung.IsOK;
    }

    public override bool ShowTonnenpositionszuordnung(sytaTec.PositionStufe position, IWin32Window owner, out torviVik.GARVOTOR_PositionList.Typ positionTyp)
    {
        var oPosZuordnung = new xctrlTonnenpositionszuordnung(position);
        // The title is the position's OZ followed by " zuordnen"; for example, OZ "01.02" gives
        // "01.02 zuordnen".
        garvotorForm myForm = new(position.ValueOZ + " zuordnen", false, true);
        myForm.AddControl(oPosZuordnung);
        var result = myForm.ShowDialog(owner);
        positionTyp = oPosZuordnung.PositionType;
        return oPosZuordnung.IsOK;
    }

    public override void ShowError(string messg)
    {
        // Shows only an OK button with an error icon under the fixed caption "Fehler".
        garvotorMessageBox.ShowMessage(messg, "Fehler", new DialogResult[] { DialogResult.OK }, fenreNo.IconTypes.Error, null);
    }

    public override void ShowUserDefinedFormulaDialog(selneVo.PropertyDataManager propertyManager, callator.UserDefinedFormulaContainer userDefinedFormulaContainer)
    {
        var formelEditor = new BenutzerdefinierteFormeln.BenutzerdefinierteFormel(propertyManager, userDefinedFormulaContainer);
        var result = formelEditor.ShowDialog();
    }

    public override void ShowLocalUserDefinedFormulaDialog(selneVo.PropertyDataManager propertyManager, callator.UserDefinedFormulaContainer userDefinedFormulaContainer, torviVik.Fachkonzept.EditMode mode, string formula = null, string positionOZ = null)
    {
        // The mode, formula and positionOZ are passed through unchanged; formula and positionOZ
        // default to null.
        var formelEditor = new xfrmBenutzerdefinierteFormel(propertyManager, userDefinedFormulaContainer, mode, formula, positionOZ);
        var result = formelEditor.ShowDialog();
    }

    public override Object GetSelectedObject()
    {
        return xctrlObjektdaten._Instance.GetSelectedObject();
    }
}
