/*
 * Lets the user pick how a line is built (line, two arc kinds, segment, partial curve) and in
 * which direction (free, orthogonal, orthogonal continuing), and passes each choice to the shared
 * line editor `baseModuleLineEdit._Instance`. Construction buttons go through `checkButtons_Click`
 * into `setConstructionType`. Direction buttons go through `checkButtonsRichtung_Click` into
 * `SelectLinemode`. The static `createMode`, set by `prepareControl`, decides which owning control
 * is started before a mode switch and closed after it. The constructor stores each new instance in
 * the static `_Instance`, so callers always reach the most recently created control.
 */
using DevExpress.XtraBars.Navigation;
using ixderen.LineDataFunctions;
using lorsaTra.Common;
using garvotor_Imagemanagement;
using fennoNor;
using System;
using System.Windows.Forms;
using Support = fennoNor.Support;
using DevExpress.XtraEditors;
using lorsaTra.easyRB;
using lorsaTra.easyGM;

namespace lorsaTra.Basis {
    public partial class xctrlKonstruktionLinienzugAnlegenModus : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Both lists are rebuilt in `SetButtonsToList`. `resetCheckButtons` compares its argument
        /// to `checkButtons` by reference, so passing a copy of this list unchecks the buttons but
        /// leaves the direction options visible.
        /// </summary>
        public System.Collections.Generic.List<CheckButton> checkButtons = new System.Collections.Generic.List<CheckButton>();
        public System.Collections.Generic.List<CheckButton> checkButtonsRichtung = new System.Collections.Generic.List<CheckButton>();

        /// <summary>
        /// Only the segment branch of `setConstructionType` uses this. It is 1 only while that
        /// branch's block runs, so a nested call reaching the same branch in that window skips the
        /// block. Every pass through the branch ends with it back at 0.
        /// </summary>
        private int counter = 0;
        private static xctrlKonstruktionLinienzugAnlegenModus _instance = null;
        /// <summary>
        /// This is static and shared by all instances. The default is `Linienspeicher` until
        /// `prepareControl` changes it.
        /// </summary>
        public static mode createMode = mode.Linienspeicher;

        public static xctrlKonstruktionLinienzugAnlegenModus _Instance {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// `Allgemein` matches none of the branches in `setConstructionType`, so in that mode no
        /// owning control is started or closed.
        /// </summary>
        public enum mode {
            easyGM,
            Linienspeicher,
            Allgemein,
            easyRB
        }

        #region Constructor        

        /// <summary>
        /// `InitializeComponent` must run before the styling, icon and list steps, because they
        /// read the buttons it creates.
        /// </summary>
        public xctrlKonstruktionLinienzugAnlegenModus() {
            _Instance = this;
            InitializeComponent();
            SetCheckButtonStyles(this);
            setIcons();
            accordionControl1.AllowItemSelection = false;
            SetButtonsToList();
        }

        /// <summary>
        /// The method recurses into every child that has controls, so check buttons nested in the
        /// accordion and layout containers also get the fixed skin.
        /// </summary>
        private void SetCheckButtonStyles(Control container) {
            foreach (Control control in container.Controls) {
                // Alle Buttons bearbeiten
                if (control is CheckButton check) {
                    // von unseren WindowsOriginal Skins abkoppeln
                    check.LookAndFeel.UseDefaultLookAndFeel = false;
                    check.LookAndFeel.SkinName = "Money Twins";
                }

                // Bei sämtlichen Containern rekursiv an diese Methode GOTO
                if (control.HasChildren) {
                    SetCheckButtonStyles(control);
                }
            }
        }

        /// <summary>
        /// The tangential button is hidden by the designer but is still listed, so group resets
        /// uncheck it too.
        /// </summary>
        private void SetButtonsToList() {
            checkButtons = new System.Collections.Generic.List<CheckButton>() {
             checkButtonArc2,
             checkButtonArc3,
             checkButtonLinie,
             checkButtonKonstruktionSegment,
             checkButtonKonstruktionTeilkurve
            };

            checkButtonsRichtung = new System.Collections.Generic.List<CheckButton>() {
             checkButtonRichtungFrei,
             checkButtonOrthogonal,
             checkButtonOrthogonalFortsetzen,
             checkButtonRichtungTangential
            };
        }

        /// <summary>
        /// `createMode` is set first because the simulated click in `drawLineOnStart` reads it in
        /// `setConstructionType`.
        /// </summary>
        public void prepareControl(mode isMode) {
            createMode = isMode;
            lineOptionsVisible(true);
            drawLineOnStart();
        }

        /// <summary>
        /// `PerformClick` runs `checkButtons_Click` as a user click would, including the
        /// construction type switch.
        /// </summary>
        public void drawLineOnStart() {
            checkButtonLinie.PerformClick();
        }

        /// <summary>
        /// Icon sizes come from the line button's client area minus 5. For example, a 31×29 client
        /// area gives 26×24 icons, and the line button itself gets 16×14 because of the extra 10
        /// removed.
        /// </summary>
        private void setIcons() {
            this.SuspendLayout();

            //Since checkButtons don't need image, so the icon is made by thinking of the size of Linie-Checkbox:
            //these two lines should be same for all checkButtons
            var width = checkButtonLinie.ClientSize.Width - 5;
            var height = checkButtonLinie.ClientSize.Height - 5;

            //for all checkButtons
            checkButtonLinie.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.drawing_retangle_main, true, width - 10, height - 10);
            checkButtonArc3.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.drawing_arc_main, true, width, height);
            checkButtonArc2.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.drawing_arc_main2, true, width, height);
            checkButtonKonstruktionSegment.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.constractionSegment, true, width, height);
            checkButtonKonstruktionTeilkurve.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.constructionPart, true, width, height);
            checkButtonRichtungFrei.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.drawing_retangle_main2, true, width, height);
            checkButtonOrthogonal.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.orthogonal, true, width, height);
            checkButtonOrthogonalFortsetzen.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.orthogonalContinuous, true, width, height);
            checkButtonRichtungTangential.ImageOptions.Image = Management._Instance.GetImage(Support.Icons.tangential, true, width, height);

            this.ResumeLayout();
        }

        /// <summary>
        /// The designer starts the Sehne-Stich arc button disabled. Switching to line first means a
        /// disabled button is never left as the active mode.
        /// </summary>
        public void SetArcModeEnabled(bool enabled) {
            if (enabled == false) {
                // The line button is clicked, so checkButtons_Click and setConstructionType run and
                // the line editor is switched to line mode.
                if (checkButtonArc2.Checked) {
                    checkButtonLinie.PerformClick();
                }
            }

            checkButtonArc2.Enabled = enabled;
        }


        /// <summary>
        /// `CreationMode` values without a case here, including the partial-curve button's mode,
        /// change nothing.
        /// </summary>
        public void SetMode(baseModuleLineEdit.CreationMode mode) {
            switch (mode) {
                case baseModuleLineEdit.CreationMode.Line:
                    checkButtonLinie.PerformClick();
                    break;
                case baseModuleLineEdit.CreationMode.Arc3:
                    checkButtonArc3.PerformClick();
                    break;
                case baseModuleLineEdit.CreationMode.Arc2:
                    checkButtonArc2.PerformClick();
                    break;
                case baseModuleLineEdit.CreationMode.Segment:
                    checkButtonKonstruktionSegment.PerformClick();
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call advances the cycle Frei → Orthogonal → Fortsetzend → Frei. If the tangential
        /// button, or no button, is checked, the else branch returns to Frei.
        /// </summary>
        public void SwitchLinemode() {
            acLineDirection.Expanded = true;

            if (checkButtonRichtungFrei.Checked) {
                checkButtonOrthogonal.PerformClick();
            } else if (checkButtonOrthogonal.Checked) {
                checkButtonOrthogonalFortsetzen.PerformClick();
            } else {
                checkButtonRichtungFrei.PerformClick();
            }
        }

        public void SwitchLinemodeLength() {
        }

        /// <summary>
        /// If only the tangential button is checked, or none is, the mode stays `Free`. Exceptions
        /// are swallowed. Because the header text is set after the editor call, a throw there
        /// leaves the previous text in place.
        /// </summary>
        private void SelectLinemode() {
            try {
                baseModuleLineEdit.LineDirectionMode mode = baseModuleLineEdit.LineDirectionMode.Free;
                if (checkButtonRichtungFrei.Checked) {
                    mode = baseModuleLineEdit.LineDirectionMode.Free;
                } else if (checkButtonOrthogonal.Checked) {
                    mode = baseModuleLineEdit.LineDirectionMode.Orthogonal;
                } else if (checkButtonOrthogonalFortsetzen.Checked) {
                    mode = baseModuleLineEdit.LineDirectionMode.OrthogonalConnect;
                }

                baseModuleLineEdit._Instance.SetLineDirectionMode(mode);
                acLineDirection.Text = $"Richtung: {mode.GetDescription()}";
            } catch { }
        }

        public void SelectLinemodeLength() {
            try {
                // The length mode is always Free, whatever the caller.
                baseModuleLineEdit.LineLengthMode mode = baseModuleLineEdit.LineLengthMode.Free;
                // Any exception from the editor is swallowed, so the caller continues unaware.
                baseModuleLineEdit._Instance.SetLineLengthMode(mode);
            } catch { }
        }

        /// <summary>
        /// All buttons in the given list are unchecked. Only the construction list also hides the
        /// direction panel.
        /// </summary>
        public void resetCheckButtons(System.Collections.Generic.List<CheckButton> checkButtonListe) {
            foreach (CheckButton c in checkButtonListe) {
                ResetCheck(c);
            }

            if (checkButtonListe == checkButtons) {
                lineOptionsVisible(false);
            }
        }

        /// <summary>
        /// The grouped buttons share a `GroupIndex`, and with `AllowAllUnchecked` false the last
        /// checked one cannot be unchecked. The flag is opened briefly so `Checked = false` takes
        /// effect, then restored.
        /// </summary>
        private void ResetCheck(CheckButton c) {
            c.AllowAllUnchecked = true;
            c.Checked = false;
            c.AllowAllUnchecked = false;
        }

        /// <summary>
        /// The panel is collapsed on every call, including when it is shown, so it never opens
        /// expanded on its own.
        /// </summary>
        private void lineOptionsVisible(bool mode) {
            acLineDirection.Visible = mode;
            acLineDirection.Expanded = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// `Checked` is forced true so that clicking an already selected button keeps it selected.
        /// Only the line button shows the direction options. The marker picture box is then moved
        /// to the clicked button before the mode is applied.
        /// </summary>
        private void checkButtons_Click(object sender, EventArgs e) {
            CheckButton cB = (CheckButton)sender;
            cB.Checked = true;

            if (cB == checkButtonLinie) {
                lineOptionsVisible(true);
            } else {
                lineOptionsVisible(false);
            }

            //Move arrow for GMConstruction Mode
            AccordionControlHelper.MovePictureBox(cB, pictureBox1, true);
            setConstructionType(cB);
        }

        /// <summary>
        /// The owning control for the current `createMode` is started only if it is not already
        /// drawing. The editor is then switched to the clicked type. Finally the same flags are
        /// read again, and if the owner is still not drawing, length and direction are reset and
        /// its elements closed. That reset also unchecks every construction button, including the
        /// one just clicked.
        /// </summary>
        private void setConstructionType(CheckButton button) {
            //Switch Linemode
            if (lorsaTra.easyGM.xctrlEasyGMObjektErstellenNeu.drawObjectActive == false && createMode == mode.easyGM)
                lorsaTra.easyGM.xctrlEasyGMObjektErstellenNeu._Instance.CreateObjectsInteractive();
            else if (xctrlKonstruktionLinienzugAnlegenStart.isRunning == false && createMode == mode.Linienspeicher)
                xctrlKonstruktionLinienzugAnlegenStart._Instance.createLine();
            else if (xctrlDachlinienErstellen.drawObjectActive == false && createMode == mode.easyRB)
                xctrlDachlinienErstellen._Instance.drawObject();

            if (button == checkButtonArc2) {
                SelectLinemodeLength();
                baseModuleLineEdit._Instance.SetModeArcRadius();
            } else if (button == checkButtonArc3) {
                SelectLinemodeLength();
                baseModuleLineEdit._Instance.SetModeArcPoints();
            } else if (button == checkButtonKonstruktionSegment) {
                if (counter == 0) { //Unschön...
                    SelectLinemodeLength();
                    counter++;
                    baseModuleLineEdit._Instance.SetModeSegments();
                    baseModuleLineEdit._Instance.SetUserDrawModeNormal();
                }
                counter = 0;
            } else if (button == checkButtonKonstruktionTeilkurve) {
                SelectLinemodeLength();
                baseModuleLineEdit._Instance.SetUserDrawModeFromLayer();
            } else {
                baseModuleLineEdit._Instance.SetModeLine();
                baseModuleLineEdit._Instance.SetUserDrawModeNormal();
            }

            if (xctrlEasyGMObjektErstellenNeu.drawObjectActive == false && createMode == mode.easyGM) {
                ResetLengthAndDirection();
                xctrlEasyGMObjektErstellenNeu._Instance.closeAllElements();
            } else if (xctrlKonstruktionLinienzugAnlegenStart.isRunning == false && createMode == mode.Linienspeicher) {
                ResetLengthAndDirection();
                xctrlKonstruktionLinienzugAnlegenStart._Instance.showAccordionElements(xctrlKonstruktionLinienzugAnlegenStart.accordionMode.startingPosition);
            } else if (xctrlDachlinienErstellen.drawObjectActive == false && createMode == mode.easyRB) {
                ResetLengthAndDirection();
                xctrlDachlinienErstellen._Instance.closeAllElements();
            }
            
        }

        /// <summary>
        /// Clicking Frei runs `checkButtonsRichtung_Click`, so the direction mode and header text
        /// are updated too. The final reset unchecks all construction buttons and hides the
        /// direction panel.
        /// </summary>
        private void ResetLengthAndDirection() {
            SelectLinemodeLength();
            checkButtonRichtungFrei.PerformClick();
            baseModuleLineEdit._Instance.SetModeLine();

            resetCheckButtons(checkButtons);
        }

        /// <summary>
        /// The whole direction group is cleared before the sender is checked, so exactly one
        /// direction button ends up selected.
        /// </summary>
        private void checkButtonsRichtung_Click(object sender, EventArgs e) {
            CheckButton cB = (CheckButton)sender;
            resetCheckButtons(checkButtonsRichtung);
            cB.Checked = true;

            SelectLinemode();
        }

        /// <summary>
        /// Clicking the direction header always sets the control to a fixed height of 380, whatever
        /// its current size.
        /// </summary>
        private void acLinienoptionen_Click(object sender, EventArgs e) {
            this.Height = 380;
        }


        private void xctrlKonstruktionLinienzugAnlegenModus_VisibleChanged(object sender, EventArgs e) {
            // Design mode returns early so the shared editor instance is not touched in the
            // designer.
            if (this.DesignMode == true) return;

            // Each time the control becomes visible, the editor goes back to line mode with free
            // length and free direction. The checked construction button is left as it was.
            if (this.Visible == true) {
                //Linien
                SelectLinemodeLength();
                baseModuleLineEdit._Instance.SetModeLine();

                //Richtung
                checkButtonRichtungFrei.PerformClick();
            }
        }

        #endregion
    }
}
