/*
 * Adds axis-editing and dialog actions to a shared module UI that is reached through a lazily
 * created singleton. ExtendCurrentAxis drives the axis extension. It checks the selected axis,
 * asks whether the start or the end should be extended, and has GetExtendMode choose a mode from
 * the element type there. A prolongation dialog then collects the user's choice and length, and
 * everything goes to AxisObject.ExtendAxisElement. CheckMaxLength limits an arc to half a circle
 * of its radius. The remaining methods dock or show editor controls, and createFlag3D builds one
 * red vertical flag per stake point from the selected gradient.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using dalnoRix;
using static dalnoRix.EQPAxisTool;
using System.Drawing;
using static AchsManager.Data;
using AchsManager;
using valtenia;
using GeometrieManager;
using zalroRia;
using caltaBex;
using fennoNor;


namespace lorsaTra.easyAM
{
	public sealed class LocalAmModuleUI : amModuleUI
    {
        private const string STRAIGHT_NAME = "Gerade";
        private const string ARC_NAME = "Kreisboben";
        private const string SPIRAL_NAME = "Klothoide";
        private const string START_DEF = "am Anfang";
        private const string END_DEF = "am Ende";
        /// <summary>
        /// Backing field for LocalInstance; stays null until the getter first runs and is reused
        /// after that.
        /// </summary>
        private static LocalAmModuleUI _instance;




        /// <summary>
        /// The private constructor means instances come only from LocalInstance.
        /// </summary>
        private LocalAmModuleUI() { }

        /// <summary>
        ///     Singleton instance of this class.
        /// </summary>
        public static LocalAmModuleUI LocalInstance
        {
            get
            {
                // Created on first access, so every later caller gets the same object.
                if (_instance == null)
                    _instance = new LocalAmModuleUI();
                return _instance;
            }
        }
        /// <summary>
        /// Get the Extend Mode for the currentAxis starting or ending
        /// </summary>
        /// <param name="currentAxis"></param> current selects axis
        /// <param name="isAtStart"></param> start or end of the axis
        /// <param name="extensionRadius"></param> radius at the station to be extended
        /// <param name="elementType"></param> type of element to be extended with
        private AchsManager.Data.ExtendModes GetExtendMode(AxisObject currentAxis, bool isAtStart, out double extensionRadius, out string elementType)
        {
            // Defaults returned for element types that no case below matches: radius 0 and a
            // straight element name.
            extensionRadius = 0;
            elementType = "Gerade";
            if (isAtStart)
            {
                // The radius comes from the AxisObject station, but the element type comes from
                // the matching InternalAxis station.
                extensionRadius = currentAxis.AxisStations[0].RadiusValue;
                switch (currentAxis.InternalAxis.AxisStations[0].Type)
                {
                    case EQPAxisTool.EQPTAxisStationDef.TypeDef
                                 .TypeLine:
                        return AchsManager.Data.ExtendModes.AppendStraightStart;
                    case EQPAxisTool.EQPTAxisStationDef.TypeDef
                                 .TypeClothoid:
                        elementType = "Klothoide";
                        // At the start, a clothoid leads to a radius appended before it, not to an
                        // extension of the clothoid itself.
                        return AchsManager.Data.ExtendModes.AppendRadiusStartBeforeCloth;
                    case EQPAxisTool.EQPTAxisStationDef.TypeDef
                                 .TypeArc:
                        elementType = "Kreisboden";
                        // At the start, an arc with radius 0 is handled like a straight, so a new
                        // straight is appended.
                        return
                            currentAxis.AxisStations[0].RadiusValue == 0
                                ? AchsManager.Data.ExtendModes.AppendStraightStart
                                : AchsManager.Data.ExtendModes.AppendRadiusStart;
                }
            }
            else
            {
                extensionRadius = currentAxis.AxisStations.Last().RadiusValue;
                // At the end, the type is read from the second-to-last internal station, the same
                // station that ExtendCurrentAxis uses as the base station for an end extension.
                switch (currentAxis.InternalAxis.AxisStations[currentAxis.InternalAxis.AxisStations.Count - 2].Type)
                {
                    case EQPAxisTool.EQPTAxisStationDef.TypeDef
                                 .TypeLine:
                        return AchsManager.Data.ExtendModes.AppendStraightEnd;
                    case EQPAxisTool.EQPTAxisStationDef.TypeDef
                                 .TypeClothoid:
                        elementType = "Klothoide";
                        return AchsManager.Data.ExtendModes.ExtendRadiusEnd;
                    case EQPAxisTool.EQPTAxisStationDef.TypeDef
                                 .TypeArc:
                        elementType = "Kreisboden";
                        // At the end a zero radius selects AppendRadiusEnd and a nonzero radius
                        // ExtendRadiusEnd, whereas at the start a zero radius selects a new straight.
                        return
                            currentAxis.AxisStations.Last().RadiusValue == 0
                                ? AchsManager.Data.ExtendModes.AppendRadiusEnd
                                : AchsManager.Data.ExtendModes.ExtendRadiusEnd;
                }
            }

            // Reached only when the station type matches none of the three cases, on either side.
            return ExtendModes.AppendStraightStart;
        }
        public void ExtendCurrentAxis()
        {
            if (xctrlEasyAMAchsen._Instance.SelectedAxisObject == null)
            {
                garvotorMessageBox.ShowMessage(
                "Keine Achse ausgewählt!\nBitte wählen Sie eine Achse aus, um sie zu verlängern.",
                "Fehler", null);
                return;
            }
            AxisObject currentAxis = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            // At least two stations are needed, because both branches below read a pair of
            // stations to measure the element being extended.
            if (currentAxis.AxisStations.Count < 2)
            {
                garvotorMessageBox.ShowMessage(
                    "Eine leere Achse kann nicht verlängert werden!\nBitte wählen Sie eine gültige Achse aus.",
                    "Fehler", null);
                return;
            }

            // The Yes and No buttons are relabelled with START_DEF and END_DEF through the
            // localizer. Yes means the start; any other result is handled as the end.
            DialogResult decisionResult = garvotorMessageBox.ShowMessage(
                "Hiermit legen Sie fest, ob der Anfang oder das Ende der Achse verlängert werden soll." +
                "\nWählen Sie \"Ja\" für die Verlängerung am Anfang oder \"Nein\" für die Verlängerung am Ende.",
                "Problem bei der Achseverlängerung",
                new[] { DialogResult.Yes, DialogResult.No },
                fenreNo.IconTypes.Frage,
                new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
                    { [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = START_DEF,
                      [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = END_DEF }, null);

            double extensionRadius;
            string elementType;
            ExtendModes mode =
                GetExtendMode(currentAxis, decisionResult == DialogResult.Yes, out extensionRadius, out elementType);
            EQPAxisTool.EQPTAxisStationDef baseStation = null;
            AxisStation anchorStation = null;
            double previousLength = 0;
            string actLocalText = "";

            if (decisionResult == DialogResult.Yes)
            {
                baseStation = currentAxis.InternalAxis.AxisStations[0];
                // previousLength is the current length of the element at the chosen end, taken as
                // a station difference. For example, stations 0 and 120 give 120.
                previousLength = currentAxis.InternalAxis.AxisStations[1].StationValue - baseStation.StationValue;
                actLocalText = START_DEF;
                anchorStation = currentAxis.AxisStations[0];
            }
            else
            {
                // For the end, the base station is the one before the last, and the anchor is the
                // last station of the wrapper axis.
                baseStation = currentAxis.InternalAxis.AxisStations[currentAxis.AxisStations.Count - 2];
                previousLength =
                    currentAxis.InternalAxis.AxisStations.Last().StationValue -
                    baseStation.StationValue;
                actLocalText = END_DEF;
                anchorStation = currentAxis.AxisStations[currentAxis.AxisStations.Count - 1];
            }

            bool isNewStraight = false;
            double prolongationLen = 0;
            // The form is disposed when the using block ends. The control's results are read
            // inside the block, before disposal.
            using (garvotorForm form = new garvotorForm("Achse verlängern " + actLocalText + "...", false, false, true))
            {
                // The control receives whether the end is being extended, along with the mode,
                // radius and existing length, so it can offer a new straight or a prolongation of
                // the current element.
                xCtrlAxisProlongation ctrlAxisProlongation = new xCtrlAxisProlongation(decisionResult == DialogResult.No,
                    mode, extensionRadius, previousLength,
                    String.Format(
                        "Legen Sie fest, ob" +
                        " ein neues Gerade-Element hinzugefügt werden soll" +
                        "\noder ob das bestehende {0}-Element ({1}) verlängert werdens soll.", elementType, extensionRadius));
                form.AddControl(ctrlAxisProlongation);
                // Lets the control close the hosting form when it finishes.
                ctrlAxisProlongation.ControlWasClosed += form.ClosingRequested;
                DialogResult dialogRes = form.ShowDialog(MainForm._Instance);
                // Cancelling leaves the axis unchanged.
                if (form.DialogResult == DialogResult.Cancel) return;
                isNewStraight = ctrlAxisProlongation.IsNewStraight;
                prolongationLen = ctrlAxisProlongation.Prolongation;
            }

            // All values gathered above are passed through unchanged; ExtendAxisElement performs
            // the actual change.
            currentAxis.ExtendAxisElement(mode, decisionResult == DialogResult.Yes, baseStation, anchorStation,
                previousLength, actLocalText, isNewStraight, prolongationLen, extensionRadius);
        }

        /// <summary>
        /// Limits an arc element to half a circle, π·|radius|. allowedLength is that limit minus
        /// the existing length, rounded to 3 decimals. For example, radius 100 and existing length
        /// 200 give 314.159 − 200 = 114.159, so a prolongation of 120 returns false with the
        /// message set. A radius of 0 makes allowedLength negative, so any positive prolongation
        /// fails.
        /// </summary>
        public bool CheckMaxLength(double radiusExt, double prevoiuslength, double prolongation, out double allowedLength, out string mssg)
        {
            mssg = "";
            // Math.Abs lets a negative, signed radius give the same limit as a positive one.
            double maxLength = Math.PI * Math.Abs(radiusExt);
            allowedLength = Math.Round(maxLength - prevoiuslength, 3);
            if (prolongation > allowedLength)
            {
                mssg = string.Format("Verlängerung nicht möglich, da die Länge des Kreisbogenelementes höchstens {0:N3} m betragen darf\n", allowedLength);
                return false;
            }
            return true;
        }

        public void openPavementDialog()
        {
            // Opens a new modal pavement editor, kept above other windows by TopMost.
            Form inputDialog = new garvotorForm("Pavement Dialog", false, false,
                                            new lorsaTra.easyAM.Pavement3D_Controls.xCtrlPavement());
            inputDialog.TopMost = true;
            DialogResult dialogRes = inputDialog.ShowDialog();
        }

        /// <summary>
        /// Forwards the enum mode as its integer value to the overload below.
        /// </summary>
        public void openTrackWidthDialog(xctrlAMSpurbreiten.Spurmodus modus)
        {
            openTrackWidthDialog((int)modus);
        }

        public void openTrackWidthDialog(int modus)
        {
            // Reuses the shared control instance. Its width and mode are set before
            // enableControls, and the control is then docked.
            xctrlAMSpurbreiten trackWidthCtrl = xctrlAMSpurbreiten._Instance;
            trackWidthCtrl.Width = 333;
            trackWidthCtrl.ControlModus = modus;
            trackWidthCtrl.enableControls();
            MainForm._Instance.addControlToDockPanel("Spurbreiten", false, trackWidthCtrl);
        }

        public void openTrackSlopeDialog(AxisTrackSlope actSlope)
        {
            // Reuses the shared ramp-band control. The slope is assigned before enableControls, so
            // the controls are enabled for that slope.
            xCtrlEasyAMRampenband ctrlEasyAMRampenband = xCtrlEasyAMRampenband._Instance;
            ctrlEasyAMRampenband.Width = 439;
            ctrlEasyAMRampenband.ActSlope = actSlope;
            ctrlEasyAMRampenband.enableControls();
            MainForm._Instance.addControlToDockPanel("Randbedingungen", false, ctrlEasyAMRampenband);
        }


        /// <summary>
        /// Checks three preconditions in order and stops at the first that fails: an axis is
        /// selected, it has at least one gradient, and it has calculated stations. Only then is the
        /// flag control docked.
        /// </summary>
        public void openFlag3D_Dialog()
        {
            if (xctrlEasyAMAchsen._Instance.SelectedAxisObject == null)
            {
                DialogResult res1 =
                    garvotorMessageBox.ShowMessage("Kein Fachkonzept vorhanden!\nBitte erstellen Sie eine Achse.", "Fehler",
                        null);
                return;
            }
            if (xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisGradients.Count < 1)
            {
                garvotorMessageBox.ShowMessage("Es ist noch keine Höhenschicht verfügbar, \nbitte legen Sie eine an!",
                    "Fehler", null);
                return;
            }
            if (xctrlEasyAMAchsen._Instance.SelectedAxisObject.CalcStations.Count < 1)
            {
                DialogResult resInf =
                    garvotorMessageBox.ShowMessage(
                        "Es wurden noch keine Punkte berechnet, \nbitte tätigen Sie dies jetzt!\nÖffnen Sie dazu das Punktkatalog-Tab \nund Tätigen Sie die gewünschte Berechnung.",
                        "Fehler", null);
                return;
            }
            xCtrl_easyAM_Flag3d flagCtrl =
                new xCtrl_easyAM_Flag3d(xctrlEasyAMAchsen._Instance.SelectedAxisObject);
            MainForm._Instance.addControlToDockPanel("Fahne erstellen", false, flagCtrl);
        }
        /// <summary>
        /// Recalculates the stake points over the whole axis, from station 0 to the last station
        /// value. It then builds for each stake point a vertical rectangle across the axis, two
        /// triangles high, standing on the gradient height.
        /// </summary>
        public void createFlag3D(AxisGradient currentgradient, double width, double height)
        {
            // This refills axisStakePoints, which the loop below iterates, so it must run first.
            Fachkonzept._Instance.calculateStakePoints(xctrlEasyAMAchsen._Instance.SelectedAxisObject, 
                                                        0, null, 5, 0, 
                                                        xctrlEasyAMAchsen._Instance.SelectedAxisObject.
                                                                                    AxisStations.Last().StationValue,
                                                        false, true,false,0,0,1,"",1,"");

            VolumeObject3D currentSolid = null;
            GeoPoint3D volP1 = null;
            GeoLine volLn = null;
            GeoPoint volP = new GeoPoint();
            GeoPoint3D volP2 = null;
            GeoPoint3D volP3 = null;
            GeoPoint3D volP4 = null;
            EQPTAxisDef axisInternal = xctrlEasyAMAchsen._Instance.SelectedAxisObject.InternalAxis;
            ObreDex.GARVOTORMaterial flagMat = ObreDex.StyleManagement._Instance.getOrCreateMaterial(Color.Red, 0);
            double zVal = 0;
            int cnt = 0;
            foreach (StakePoint sp in xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisStakePoints)
            {
                volLn = new GeoLine();
                // Builds the line across the axis at the stake station, with the same width passed
                // for both sides; volLn.SP and volLn.EP become the rectangle's bottom corners.
                bool suc = axisInternal.CreateLineAtStation(sp.PointStation,width, width, ref volLn, ref volP);
                currentgradient.getHeightAtStation(sp.PointStation, out zVal);
                // The gradient height is written back onto the stake point itself and used as the
                // flag's base.
                sp.Z = zVal;                             
               
                currentSolid = new VolumeObject3D();
                volP1 = new GeoPoint3D();
                volP2 = new GeoPoint3D();
                volP3 = new GeoPoint3D();
                volP4 = new GeoPoint3D();
                // The corners run P1 bottom-start, P2 top-start, P3 top-end and P4 bottom-end; the
                // two triangles P1-P4-P2 and P4-P3-P2 share the diagonal P4-P2.
                volP1.setCoord(volLn.SP.X, volLn.SP.Y,sp.Z);
                volP2.setCoord(volLn.SP.X, volLn.SP.Y, sp.Z + height);
                volP3.setCoord(volLn.EP.X, volLn.EP.Y, sp.Z +height);
                volP4.setCoord(volLn.EP.X, volLn.EP.Y, sp.Z);
                // If anything in this block throws, that flag is skipped, cnt is not increased,
                // and the loop continues with the next stake point.
                try
                {
                    bool t1 = currentSolid._Container.AddTriangle(currentSolid._Container.GetStandardSolidgroup(),
                                                                    volP1, volP4, volP2);
                    bool t2 = currentSolid._Container.AddTriangle(currentSolid._Container.GetStandardSolidgroup(),
                                                                    volP4, volP3, volP2);
                    // The name combines the axis name with the station formatted by
                    // garvotorFormat.format, with 2 as the second argument, so each flag can be
                    // told apart by station.
                    currentSolid._Name = "Fahne_" + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisName+"Sta_"+ garvotorFormat.format(sp.PointStation,2);
                    currentSolid._Material = flagMat;
                    cnt++;
                    projectManagermentInterface._Instance.CurrentMasterProject.addVolume(currentSolid);

                }
                catch
                {

                }

                
            }
            // The count reports only the flags that were added to the project without an
            // exception.
            DialogResult res = garvotorMessageBox.ShowMessage(cnt.ToString()+" Fahnen wurden erfolgreich erstellt", "Meldung", null);
            // After all volumes are added, the project nodes are refreshed and the graphics are
            // redrawn once.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentInterface.PerformGraphicRefresh();
        }
    }
}
