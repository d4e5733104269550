/*
 * Connects the Fachkonzept layer to the WinForms/DevExpress user interface by overriding its hooks
 * with calls into UI singletons reached through their _Instance members. Most "Open…" commands
 * build a fresh input control and pass it to ShowToolbox, which places it in the project manager's
 * right dock panel under a German title; closing that panel goes through the same manager. Data
 * queries such as the current object or wall name are read from the singleton controls. Messages,
 * the height prompt and the Planausschnitt selection are shown as modal dialogs instead, so those
 * calls block until the user closes them.
 */
using DevExpress.XtraEditors;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using evneVio;
using System.Windows.Forms;

namespace evmeVia
{
    public class ModuleConnection : Fachkonzept
    {
        #region Konstrukt

        public ModuleConnection()
        {

        }

        #endregion

        #region ExtendedCommands

        /// <summary>
        /// Every toolbox command goes through here, so the right dock panel of the shared project
        /// manager UI is the single place where these input controls appear.
        /// </summary>
        protected void ShowToolbox(XtraUserControl myControl, string Titel)
        {
            caltaBex.projectManagermentUI._Instance.AddControlToRightDockpanel(myControl, Titel);
        }

        public override void CloseRightDockpanel()
        {
            caltaBex.projectManagermentUI._Instance.ClearRightDockpanel();
        }

        #endregion

        #region Brücke zum Fachkonzept

        public override HB_ObjectBase GetCurrentObject()
        {
            return xctrlEasyHBObjektdaten._Instance.GetCurrentObject();
        }

        public override string GetCurrentWallName()
        {
            return xctrlWandAnlegen._Instance._WallName;
        }

        public override void setButtonsEnabled()
        {
            xRibbonHB._Instance.SetButtonsEnabled();
        }

        public override void setButtonsDisabled()
        {
            xRibbonHB._Instance.SetButtonsDisabled();
        }

        public override void setTreeList()
        {
            xctrlEasyHBObjektdaten._Instance.setDataSource();
        }

        /// <summary>
        /// The grid is filled before it is expanded so that the expand call works on the object
        /// that was just assigned.
        /// </summary>
        public override void setPropertyGrid(object ActObject)
        {
            xctrlEasyHBObjektdaten._Instance.setPropertyGrid(ActObject);
            xctrlEasyHBObjektdaten._Instance.ExpandPropertyGrid(ActObject);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Shows a modal value prompt at the current mouse position, pre-filled with the caller's
        /// value. The ref parameter is overwritten with the dialog's value before the cancel check,
        /// so when this returns false the caller should not rely on newZValue still holding its old
        /// value.
        /// </summary>
        public override bool InputHeight(ref double newZValue)
        {

            var input = new global::garvotorInputValue("Geben Sie eine sPunkt ein ", System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
            input.SetValue(newZValue);
            DialogResult res = input.ShowDialog();
            newZValue = input.GetValue();
            if(input.IsCanceled())
            {
                return false;
            }

            return true;

        }

        public override void DeleteObject()
        {
            xctrlEasyHBObjektdaten._Instance.deleteObject();
        }

        public override void CalculateObject()
        {
            xctrlEasyHBObjektdaten._Instance.calculateObject();
        }

        #endregion

        #region Command Klassen

        public override void OpenGebaeudeAnlegen()
        {
            var ctrl = new xctrlGebaeudeAnlegen();

            ShowToolbox(ctrl, "Gebäude anlegen - Armierungsdeckung");
        }

        public override void OpenGeschossAnlegen()
        {
            var ctrl = new xctrlGeschossAnlegen();

            ShowToolbox(ctrl, "Geschoss anlegen - Werte bestimmen");
        }

        public override void OpenGeschossversatzAnlegen()
        {
            var ctrl = new xctrlGeschossversatzDefinieren();

            ShowToolbox(ctrl, "Geschossversatz anlegen - Werte bestimmen");
        }

        public override void OpenRaumAnlegen()
        {
            var ctrl = new xctrlRaumAnlegen();

            ShowToolbox(ctrl, "Raum anlegen - Raumdaten");
        }

        /// <summary>
        /// With keepValues true the existing xctrlWandAnlegen singleton is shown again, so
        /// previously entered values stay and wallType only affects the title. Otherwise a new
        /// control is built for wallType. Example: Typ.Wand gives the title "Wand anlegen - Werte
        /// bestimmen".
        /// </summary>
        public override void OpenWandAnlegen(HB_GeoWand.Typ wallType = HB_GeoWand.Typ.Wand, bool keepValues = false)
        {
            xctrlWandAnlegen ctrl = xctrlWandAnlegen._Instance;
            if (!keepValues)
            {
                ctrl = new xctrlWandAnlegen(wallType);
            }

            string Titel = wallType.ToString() + " anlegen - Werte bestimmen";

            ShowToolbox(ctrl, Titel);
        }

        public override void OpenBodenaufbauAnlegen()
        {
            var ctrl = new xctrlBodenaufbauAnlegen();

            ShowToolbox(ctrl, "Bodenaufbau anlegen - Werte bestimmen");
        }

        /// <summary>
        /// The control is only shown when CheckBodenplatte returns true; otherwise the call does
        /// nothing here.
        /// </summary>
        public override void OpenBodenplatteAnlegen()
        {
            if (CheckBodenplatte())
            {
                var ctrl = new xctrlPlatteAnlegen(xctrlPlatteAnlegen.plattenType.Boden);

                ShowToolbox(ctrl, "Bodenplatte anlegen - Werte bestimmen");
            }
        }

        /// <summary>
        /// Like the floor slab, the same xctrlPlatteAnlegen type is used, and the Decke plate type
        /// selects the ceiling variant. Nothing opens if CheckDeckenplatte returns false.
        /// </summary>
        public override void OpenDeckenplatteAnlegen()
        {
            if (CheckDeckenplatte())
            {
                var ctrl = new xctrlPlatteAnlegen(xctrlPlatteAnlegen.plattenType.Decke);

                ShowToolbox(ctrl, "Deckenplatte anlegen - Werte bestimmen");
            }
        }

        public override void OpenInnenputzAnlegen()
        {
            var ctrl = new xctrlInnenputzAnlegen();

            ShowToolbox(ctrl, "Innenputz anlegen - Werte bestimmen");
        }

        public override void OpenAussenputzAnlegen()
        {
            var ctrl = new xctrlAussenputzAnlegen();

            ShowToolbox(ctrl, "Außenputz anlegen - Werte bestimmen");
        }

        /// <summary>
        /// Openings reuse the window control; DurchbruchMode switches it to opening data, and it is
        /// set before the control is docked.
        /// </summary>
        public override void OpenDurchbruchAnlegen()
        {
            var ctrl = new xctrlFensterAnlegen();
            ctrl.DurchbruchMode = true;

            ShowToolbox(ctrl, "Durchbruch anlegen - Durchbruchsdaten");
        }

        public override void OpenFensterAnlegen()
        {
            var ctrl = new xctrlFensterAnlegen();

            ShowToolbox(ctrl, "Fenster anlegen - Fensterdaten");
        }

        public override void OpenTuerAnlegen()
        {
            var ctrl = new xctrlTuerAnlegen();

            ShowToolbox(ctrl, "Tür anlegen - Werte bestimmen");
        }
        
        public override void OpenBaugrubeAnlegen()
        {
            var ctrl = new xctrlBaugrubeAnlegen();

            ShowToolbox(ctrl, "Baugrube anlegen - Werte bestimmen");
        }

        /// <summary>
        /// The roof check runs on the shared Fachkonzept._Instance rather than on this object, and
        /// the control opens only if that check passes.
        /// </summary>
        public override void OpenDachAnlegen()
        {
            if (Fachkonzept._Instance.CheckDach())
            {
                var ctrl = new xctrlDachAnlegen();

                ShowToolbox(ctrl, "Dach anlegen - Werte bestimmen");
            }
        }

        public override void OpenStuetzeAnlegen()
        {
            var ctrl = new xctrlStuetzeAnlegen();
            ShowToolbox(ctrl, "Stütze anlegen - Werte bestimmen");
        }

        /// <summary>
        /// The roof line to edit is handed over through _EditLine before the control is docked.
        /// </summary>
        public override void OpenEditLineZValue(HB_DachLine dachline)
        {
            var ctrl = new xctrlEditLineZValue();
            ctrl._EditLine = dachline;
            ShowToolbox(ctrl, "Höhe bearbeiten");
        }

        public override void OpenGeschossKopieren()
        {
            var ctrl = new xctrlGeschossKopieren();
            ShowToolbox(ctrl, "Geschoss kopieren");
        }

        public override void OpenErrorMessage(string errorMsg)
        {
            MessageBox.Show(errorMsg, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public override void OpenWarningMessage(string warningMsg)
        {
            MessageBox.Show(warningMsg, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public override void OpenInformationMessage(string infoMsg)
        {
            MessageBox.Show(infoMsg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Only a Yes answer yields true; No yields false.
        /// </summary>
        public override bool OpenQuestionMessage(string questionMsg)
        {
            DialogResult result = MessageBox.Show(questionMsg, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override void OpenEditLayer(HB_ObjectBase objekt, HB_ObjectType type)
        {
            var ctrl = new xctrlEditLayer(objekt, type);

            ShowToolbox(ctrl, "Layer bearbeiten");
        }

        /// <summary>
        /// Editing an opening uses the window control with both EditMode and DurchbruchMode set,
        /// and gets the data object and its geometry before it is shown.
        /// </summary>
        public override void OpenEditDurchbruchValues(HB_Aussparung durchbruch, HB_GeoDurchbruch geoDurchbruch)
        {
            var ctrl = new xctrlFensterAnlegen();
            ctrl.EditMode = true;
            ctrl.DurchbruchMode = true;

            ctrl.CurrentAussparung = durchbruch;
            ctrl.CurrentGeoAussparung = geoDurchbruch;

            ShowToolbox(ctrl, "Durchbruch bearbeiten - Durchbruchsdaten");
        }

        /// <summary>
        /// Same control as for openings but without DurchbruchMode, so it edits window data for the
        /// given Aussparung and geometry.
        /// </summary>
        public override void OpenEditFensterValues(HB_Aussparung fenster, HB_GeoFenster geoFenster)
        {
            var ctrl = new xctrlFensterAnlegen();
            ctrl.EditMode = true;

            ctrl.CurrentAussparung = fenster;
            ctrl.CurrentGeoAussparung = geoFenster;

            ShowToolbox(ctrl, "Fenster bearbeiten - Fensterdaten");
        }

        /// <summary>
        /// The door control receives EditMode and the door's data and geometry objects before it is
        /// docked.
        /// </summary>
        public override void OpenEditTuerValues(HB_Aussparung tuer, HB_GeoTuer geoTuer)
        {
            var ctrl = new xctrlTuerAnlegen();
            ctrl.EditMode = true;

            ctrl.CurrentTuer = tuer;
            ctrl.CurrentGeoTuer = geoTuer;

            ShowToolbox(ctrl, "Tür bearbeiten - Türdaten");
        }

        /// <summary>
        /// Unlike the other commands, the selection control is not docked; it is wrapped in a
        /// garvotorForm and shown modally, so the call returns only after that form is closed.
        /// </summary>
        public override void OpenPlanausschnittAuswahl()
        {
            var ctrl = new lanvaRel.xctrlPlanausschnitteAuswahl();
            var result = new global::garvotorForm("OpenPlanausschnittAuswahl", false, true, ctrl).ShowDialog();
        }


        #endregion
    }
}
