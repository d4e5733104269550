/*
 * Supplies the macro logic's dialogs by overriding Fachkonzept methods with WinForms and
 * DevExpress forms. Each editor method wraps a user control in a frmDialog owned by the window
 * given to the constructor. ShowVariablenAnlegenDialog and the file dialogs block with ShowDialog;
 * the other editors open with Show, which returns without waiting, so any result they report is
 * read from the control as it stands when the call returns.
 */
using zendeRa;
using System.Collections.Generic;
using System.Windows.Forms;

namespace caldeTec
{
    /// <summary>
    /// Vererbte Klasse vom Fachkonzept welche die Anwendung des Makromanagers, der Dialoge an einem Office - Tool zur Makrooberfläche verbindet.
    /// </summary>
    public class ModuleConnection : Fachkonzept
    {
        /// <summary>
        /// Owner of every frmDialog opened here; the file dialogs do not use it.
        /// </summary>
        private readonly IWin32Window owner;

        /// <summary>
        /// Übergabe des Owner. Dieser besagt auf welchen Dialog sich die erzeugenden Dialoge beziehen.
        /// </summary>
        /// <param name="owner"></param>
        public ModuleConnection(IWin32Window owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Opens the point editor modeless with closing validation off. If the control is not
        /// flagged cancelled, name, Y and Z formulas and reference point are copied onto Punkt and
        /// true is returned; otherwise Punkt is untouched and false is returned.
        /// </summary>
        public override bool ShowPunktBearbeitenDialog(ref macroPoint Punkt)
        {
            xctrlPunktDefinieren Control_Punktdefinition = new xctrlPunktDefinieren(Punkt);
            frmDialog Dialog_Denormalisieren = new frmDialog("Punkt bearbeiten", false);
            Dialog_Denormalisieren.AddControl(Control_Punktdefinition);
            Dialog_Denormalisieren.Show(owner);
            if (!Control_Punktdefinition._IsCancel)
            {
                Punkt._PointName = Control_Punktdefinition._Punktname;
                Punkt._FormulaY = Control_Punktdefinition._FormelDeltaY;
                Punkt._FormulaZ = Control_Punktdefinition._FormelDeltaZ;
                Punkt._RefPoint = Control_Punktdefinition._ReferenzPunkt;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens an empty point editor modeless and returns nothing to the caller.
        /// </summary>
        public override void ShowPunktAnlegenDialog()
        {
            xctrlPunktDefinieren Control_Punktdefinition = new xctrlPunktDefinieren();
            frmDialog Dialog_Normalisieren = new frmDialog("Normalpunkt definieren", false);
            Dialog_Normalisieren.AddControl(Control_Punktdefinition);
            Dialog_Normalisieren.Show(owner);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so _IsCancel and the entered values reflect the
        /// user's input. Name and Value are written only when not cancelled; on cancel they keep
        /// the caller's values and false is returned.
        /// </summary>
        public override bool ShowVariablenAnlegenDialog(ref string Name, ref double Value)
        {
            xctrlVariableAnlegen Control_VariableAnlegen = new xctrlVariableAnlegen();
            frmDialog Dialog_VariableAnlegen = new frmDialog("Variable anlegen", true);
            Dialog_VariableAnlegen.AddControl(Control_VariableAnlegen);
            System.Windows.Forms.DialogResult result = Dialog_VariableAnlegen.ShowDialog(owner);
            if (!Control_VariableAnlegen._IsCancel)
            {
                Name = Control_VariableAnlegen._Name;
                Value = Control_VariableAnlegen._Wert;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true with the chosen path unless the dialog reports Cancel; on cancel FileName
        /// is set to an empty string so the out parameter is always assigned.
        /// </summary>
        public override bool ShowOpenFileDialog(string Title, string Filter, out string FileName)
        {
            System.Windows.Forms.OpenFileDialog Dialog_Open = new System.Windows.Forms.OpenFileDialog();
            Dialog_Open.Title = Title;
            Dialog_Open.Filter = Filter;
            if (Dialog_Open.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                FileName = Dialog_Open.FileName;
                return true;
            }
            FileName = "";
            return false;
        }

        /// <summary>
        /// Same pattern as ShowOpenFileDialog, with InitialDirectory setting the folder the dialog
        /// starts in.
        /// </summary>
        public override bool ShowSaveFileDialog(string Title, string Filter, string InitialDirectory, out string FileName)
        {
            System.Windows.Forms.SaveFileDialog Dialog_Save = new System.Windows.Forms.SaveFileDialog();
            Dialog_Save.Title = Title;
            Dialog_Save.Filter = Filter;
            Dialog_Save.InitialDirectory = InitialDirectory;
            if (Dialog_Save.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                FileName = Dialog_Save.FileName;
                return true;
            }
            FileName = "";
            return false;
        }

        /// <summary>
        /// Opens an empty surface editor modeless.
        /// </summary>
        public override void ShowObjektAnlegenDialog(ref string Name, ref List<macroPoint> Punkte)
        {
            xctrlFlaecheDefinieren Control_Objektdefinition = new xctrlFlaecheDefinieren();
            frmDialog Dialog_Flächeanlegen = new frmDialog("Fläche definieren", true);
            Dialog_Flächeanlegen.AddControl(Control_Objektdefinition);
            Dialog_Flächeanlegen.Show(owner);
        }

        /// <summary>
        /// Opens the surface editor for Flaeche modeless; the reference itself is not reassigned.
        /// </summary>
        public override void ShowObjektBearbeitenDialog(ref partOfMacro Flaeche)
        {
            xctrlFlaecheDefinieren Control_Objektdefinition = new xctrlFlaecheDefinieren(Flaeche);
            frmDialog Dialog_Flächebearbeiten = new frmDialog("Fläche bearbeiten", true);
            Dialog_Flächebearbeiten.AddControl(Control_Objektdefinition);
            Dialog_Flächebearbeiten.Show(owner);
        }

        /// <summary>
        /// Returns true in every case, without waiting for the editor to close.
        /// </summary>
        public override bool ShowSegmentBearbeitenDialog(ref lineSegment lineSegment)
        {
            xctrlSegmentDefinieren control_SegmentDefinieren = new xctrlSegmentDefinieren(lineSegment);
            frmDialog Dialigo_SegmentDefinieren = new frmDialog("Punkt bearbeiten", true);
            Dialigo_SegmentDefinieren.AddControl(control_SegmentDefinieren);
            Dialigo_SegmentDefinieren.Show(owner);

            return true;
        }

        /// <summary>
        /// Returns true in every case, without waiting for the editor to close.
        /// </summary>
        public override bool ShowSegmentAnlegenDialog()
        {
            xctrlSegmentDefinieren control_SegmentDefinieren = new xctrlSegmentDefinieren();
            frmDialog Dialigo_SegmentDefinieren = new frmDialog("Linienelemente verwalten", true);
            Dialigo_SegmentDefinieren.AddControl(control_SegmentDefinieren);
            Dialigo_SegmentDefinieren.Show(owner);
            return true;
        }
    }
}
