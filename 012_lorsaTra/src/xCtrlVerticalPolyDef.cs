/*
 * A WinForms user control that turns a 2D outline into a vertical volume and places one or more
 * copies of it in the model. The outline comes either from a line picked in the drawing or from
 * the first inner line of a catalogue cross-section. Either way testPickedLine prepares it: it
 * tests the orientation, sets the cap checkboxes, fills the placement-mode list, draws a preview
 * and clears the pass points. Preview and Set build or refresh one shared freeVerticalSegment
 * through setValues. Set then branches on the placement mode to TC_3Dparts and either stores the
 * single result or groups several results in a compound container. The fireEvents flag keeps the
 * profile and filter handlers quiet while the code itself fills or selects lists.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using GeometrieManager;
using ixderen;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using ObreDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    /// <summary>
    /// Meant to sit inside a parent form, because butCancel_Click closes ParentForm.
    /// </summary>
    public class xCtrlVerticalPolyDef : XtraUserControl
    {

        /// <summary>
        /// Created by createObject on the first Preview or Set press and reused after that. Each
        /// later press only refreshes it through setValues, so its outline is whatever pickedLine
        /// holds at that moment.
        /// </summary>
        private freeVerticalSegment actsegment;
        /// <summary>
        /// The outline being worked on, set by butPick or by a catalogue section. It is null until
        /// one is chosen, and createObject stops with a message while it is null.
        /// </summary>
        private GeoObjectPolyline pickedLine = null;
        /// <summary>
        /// Sketch module created by iniGrafic during Load; drawSingleObject and both pass-point
        /// pickers use it, so none of them can run before Load.
        /// </summary>
        private graphicDataSourceModule GI_SketchXY1;
        /// <summary>
        /// Running number appended to each placed volume's name. testPickedLine sets it back to
        /// zero, so numbering restarts with every new outline.
        /// </summary>
        private int copyCounter = 0;

        
        /// <summary>
        /// Holds both local pass points plus the alternate, rotation-symmetry and
        /// transversal-offset settings copied from a section; butSet, getOptions and
        /// drawSingleObject read it.
        /// </summary>
        private SectionOptions sectOptions = new SectionOptions();
        /// <summary>
        /// Read only by the profile and filter handlers. It stays false while Load fills the lists
        /// and while fillCombo and preSelectType change selections. The geometry-type handler never
        /// reads it and runs regardless.
        /// </summary>
        private bool fireEvents = false;

        /// <summary>
        /// Built once in Load; fillCombo fills the geometry-type list from it, and
        /// setComboGeomDefault and preSelectType select through it.
        /// </summary>
        private OwnEnumValues LocalPlacmentModes;
        public xCtrlVerticalPolyDef()
        {
            InitializeComponent();
        }

        private void xCtrlVerticalPolyDef_Load(object sender, EventArgs e)
        {
            foreach (GARVOTORMaterial garvotor in StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
            {
                comboBoxMaterial.Properties.Items.Add(garvotor);
            }
            // Selecting index 0 runs comboBoxForm_SelectedIndexChanged, which disables the factor
            // box, writes "0" into it and enables comboGeomType.
            comboBoxForm.SelectedIndex = 0;

            // The empty section goes in ahead of the catalogue entries, so it is the first item of
            // the profile list.
            comboProfileType.Properties.Items.Add(zendaZa.isl_ComponentCrossSections.EmptySection);
            foreach (isl_ComponentCrossSection cSection in zendaZa.isl_ComponentCrossSections._Instance.InnerSectionList)
            {
                int idx = comboProfileType.Properties.Items.Add(cSection);
            }

            comboFilter.Properties.Items.AddRange(isl_ComponentCrossSections._Instance.GetGroupNames(false));

            LocalPlacmentModes = new OwnEnumValues(typeof(PlacmentModes));
            // Has to come after the form selection above, which enabled this combo. It stays
            // disabled until fillCombo enables it for a picked outline.
            comboGeomType.Enabled = false;
            iniGrafic();

            // Only from here on do the profile and filter handlers react to selections.
            fireEvents = true;
        }

        /// <summary>
        /// A positive CalculateArea result makes the line call Reverse. Runs from testPickedLine
        /// and again from createObject, and needs pickedLine to be non-null.
        /// </summary>
        private void testLineDirection()
        {
            //check if clockwise
            if(pickedLine.CalculateArea() > 0)
            {
                pickedLine.Reverse();
            }
        }

        /// <summary>
        /// Prompts only while p1Local is null, so a point set by a section or an earlier pick is
        /// reused without asking. Returns false when the prompt yields null, and callers treat that
        /// as a cancel.
        /// </summary>
        private bool pickPassPoint()
        {

            if (sectOptions.p1Local == null)
            {
                sectOptions.p1Local = TC_3Dparts.SelectPassPoint(GI_SketchXY1, "Neuer Verlegebasispunkt");
            }

            if (sectOptions.p1Local == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same pattern for the second point, which only the two oriented placement modes ask for.
        /// </summary>
        private bool pickPassPointTWO()
        {
            if (sectOptions.p2Local == null)
            {
                sectOptions.p2Local = TC_3Dparts.SelectPassPoint(GI_SketchXY1, "Lokalen Referenzpunkt auf dem zweiten Geländepunkt wählen");
            }

            if (sectOptions.p2Local == null)
            {
                return false;
            }

            return true;
        }

        #region Inits
        /// <summary>
        /// Public, but Load calls it; each call replaces GI_SketchXY1 with the module returned by
        /// the graphic control.
        /// </summary>
        public void iniGrafic()
        {
            GI_SketchXY1 = graphicControl2D1.InitLocalGraphicModule();
        }





        #endregion

        /// <summary>
        /// Redraws the preview from scratch and then zooms to fit. When no outline is set it
        /// returns before anything is cleared, so the old picture stays.
        /// </summary>
        public void drawSingleObject()
        {
            if (pickedLine == null)
            {
                return;
            }

            GI_SketchXY1.GL.Clear();



            GI_SketchXY1.GL.AddBorderFillModes(true, false);
            GI_SketchXY1.GL.AddColorDef(Color.Gray);

            GI_SketchXY1.GL.AddPolyline2D(pickedLine, 0.01);

            // Before a first pass point exists, every vertex is marked, plus the gravity point for
            // a closed line. After that, only the chosen points are marked, the second one only
            // when it is set.
            if (sectOptions.p1Local == null)
            {
                foreach (GeoPoint G1 in pickedLine.PL)
                {
                    setOtherPassPoint(GI_SketchXY1.GL, G1, 0.02);
                }

                if (pickedLine.isClosed())
                {
                    GeoPoint gpG = new GeoPoint();
                    pickedLine.CalculateGravityPoint(ref gpG);
                    setOtherPassPoint(GI_SketchXY1.GL, gpG, 0.02);
                }
            }
            else
            {
                setOtherPassPoint(GI_SketchXY1.GL, sectOptions.p1Local, 0.02);
                if (sectOptions.p2Local != null)
                {
                    setOtherPassPoint(GI_SketchXY1.GL, sectOptions.p2Local, 0.02);
                }
            }


            GI_SketchXY1.RedrawAll();
            GI_SketchXY1.ZoomAll();
        }

        /// <summary>
        /// Copies the coordinates into a new GARVOTOR_PassPoint, so the marker is its own object
        /// and not the GeoPoint passed in. It is drawn into the given list and then passed to
        /// SetConnectedObject.
        /// </summary>
        private void setOtherPassPoint(localDisplayList GL, GeoPoint gpbasePoint, double diam)
        {
            GARVOTOR_PassPoint PP = new GARVOTOR_PassPoint();
            PP.X = gpbasePoint.X;
            PP.Y = gpbasePoint.Y;
            PP.Z = gpbasePoint.Z;


            PP.drawObject(GL);

            GL.SetConnectedObject(PP);
        }

        /// <summary>
        /// Used by Preview and Set only when actsegment is still null. It returns false after the
        /// message if there is no outline; otherwise it orients the line, creates the segment and
        /// fills it.
        /// </summary>
        private bool createObject()
        {
            if (pickedLine == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Sie müssen eine Polylinie angeben!", "Fehler", null);
                return false;
            }
            testLineDirection();
            actsegment = new freeVerticalSegment();

            setValues();
            return true;
        }

        /// <summary>
        /// Copies name, length, material and outline into the segment and then rebuilds its
        /// geometry. The cast on EditValue depends on the length box holding a double, which its
        /// designer valueType and textEditLength_EditValueChanged provide. The material is null
        /// when none is selected, and butPrview then falls back to the volume colour.
        /// </summary>
        private void setValues()
        {
            actsegment.ObjectName = textEditName.Text;
            actsegment.ParamCubeDef.Length = (double)textEditLength.EditValue;


            actsegment.myMaterial = (GARVOTORMaterial)comboBoxMaterial.SelectedItem;
            actsegment.ParamCubeDef.PolyDef = pickedLine;

            // Point setup from the outline and Length comes before tessellation. The base and top
            // flags passed next come from checkboxes that testPickedLine clears for open lines.
            bool isound = actsegment.ParamCubeDef.brepVerticalDef.setPointsOriginHorizontal(pickedLine, actsegment.ParamCubeDef.Length);

            string msg;
            actsegment.ParamCubeDef.brepVerticalDef.createTesselation(actsegment.ObjectName, actsegment.myMaterial, checkBase.Checked, checkTop.Checked, out msg);

        }

        #region other events

        /// <summary>
        /// Builds or refreshes the segment and shows its MyVol in an external viewer, coloured by
        /// the material or else by the volume's own colour. Nothing is stored, and nothing is shown
        /// when MyVol is null.
        /// </summary>
        private void butPrview_Click(object sender, EventArgs e)
        {
            if (actsegment == null)
            {
                if (!createObject())     //set values
                {
                    return;
                }
            }
            else
            {
                setValues();      //set values
            }


            VolumeObject3D vx = null;
            vx = actsegment.ParamCubeDef.brepVerticalDef.MyVol;

            if (vx != null)
            {
                ViewerDataContainer vdc = new ViewerDataContainer();
                vdc.AddObject(vx, actsegment.ObjectName, actsegment.myMaterial != null ? actsegment.myMaterial._Farbe : vx._Color);
                vdc.DisplayExternalViewer();
            }
        }



        


        private void butPick_Click(object sender, EventArgs e)
        {
            // A null result means the pick was cancelled, and every field keeps its value.
            CommonDataNamedLine objectLine = TC_LineEdit3D.pickLine("Wählen Sie die Polylinie aus dem die Kontur gebaut werden soll");

            if(objectLine == null) { return; }

            textEditName.Text = objectLine.Name;
            // The name box takes the picked line's name before the line is converted, and
            // testPickedLine then prepares the converted polyline.
            pickedLine = TC_LineEdit3D.getPolyline(objectLine);

            testPickedLine();

        }

        /// <summary>
        /// Runs in a fixed order: check the placement mode, refresh the segment, check the factor,
        /// get the first pass point, read offset and gap, then branch. Any failed check or
        /// cancelled pick returns without placing anything.
        /// </summary>
        private void butSet_Click(object sender, EventArgs e)
        {

            double gapDist = 0;
            double startOffSet = 0;




            // SelectedItem is null while no outline has filled the list, and the user then only
            // gets a message.
            OwnEnumValue OEV = comboGeomType.SelectedItem as OwnEnumValue;
            if (OEV == null)
            {
                DialogResult Ox = garvotorMessageBox.ShowMessage("Sie müssen einen Typ angeben!", "", this);
                return;
            }
            PlacmentModes selType = (PlacmentModes)OEV.EnumerationValue;

            // The RotationSymmetrical flag comes from the last selected section. While it is set,
            // both oriented modes are refused.
            if (sectOptions.RotationSymmetrical)
            {
                if (selType == PlacmentModes.verticalOnLineOriented || selType == PlacmentModes.verticalOnSegmentOriented)
                {
                    DialogResult dr;
                    dr = garvotorMessageBox.ShowMessage("Kein Symmetrisches Profil angegeben", "Fehler", null);
                    return;
                }
            }


            if (actsegment == null)
            {
                if (!createObject())     //set values
                {
                    return;
                }
            }
            else
            {
                setValues();        //set values
            }




            // Checked after the segment was refreshed, so an empty factor aborts the placement but
            // the segment already holds the current inputs. ErrorText is cleared again by
            // textEditFactor_EditValueChanged.
            if (textEditFactor.Enabled)
            {
                if (textEditFactor.Text == "")
                {
                    this.textEditFactor.ErrorText = "Faktor ist Pflicht!";
                    return;
                }
            }

            // All branches need p1Local, so it is requested here once for every mode.
            if (!pickPassPoint())    //original passpoint
            {
                return;
            }


            // Offset and gap read "0" whenever setTextBox has disabled them, which is the case for
            // every mode except the three line-based ones.
            bool sucA = garvotorFormat.TryParse(this.textEditGap.Text, out gapDist);
            bool sucB = garvotorFormat.TryParse(this.textEditStartOffSet.Text, out startOffSet);


            VolumeObject3D vol = null;

            if (selType == PlacmentModes.space)
            {
                #region PlacmentModes.space
                // Space mode needs a start and a reference point. StretchSegment places the
                // segment from p1Local using both of them.
                GeoPoint3D gpTarget = TC_3Dparts.PickPointOrCoord("Wählen Sie den Startpunkt");
                GeoPoint3D gpReference = TC_3Dparts.PickPointOrCoord("Wählen Sie den Referenzpunkt");
                if (gpTarget == null || gpReference == null) { return; }

                vol = TC_3Dparts.StretchSegment(actsegment, sectOptions.p1Local, gpTarget, gpReference, checkTop.Checked, checkBase.Checked, false);

                setValues(vol);

                VolumeObjectStorage.Default.AddVolumeObject(vol);

                baseModuleInterface._Instance.RefreshBufferedNodes();
                #endregion

            }
            else if (selType == PlacmentModes.vertical)
            {
                #region PlacmentModes.vertical
                GeoPoint3D gpTarget = TC_3Dparts.PickPointOrCoord("Wählen Sie den Startpunkt");
                if (gpTarget == null) { return; }

                garvotorForm myForm = new garvotorForm("Höhenbezug auswählen", false, false, true);
                // The height dialog starts from the picked point's Z and the segment length. Its
                // ZCalc result then replaces the start point's Z.
                xCtrlDiffheights control1 = new xCtrlDiffheights(gpTarget.Z, actsegment.ParamCubeDef.Length);
                myForm.AddControl(control1);


                DialogResult dr = myForm.ShowDialog();
                gpTarget.Z = control1.ZCalc;


              

                // Index 0 clones the plain segment at p1Local. Indices 1 and 2 pass no pass point,
                // need a closed outline and use the parsed factor; 2 is spheric and 1 stays
                // conical.
                if (comboBoxForm.SelectedIndex == 0)
                {
                    vol = TC_3Dparts.cloneSegmentVertical(actsegment, sectOptions.p1Local, gpTarget, checkTop.Checked, checkBase.Checked, false);
                    setValues(vol);
                }
                else
                {
                    if (!actsegment.ParamCubeDef.PolyDef.isClosed())
                    {
                        DialogResult xdrx = garvotorMessageBox.ShowMessage("Es wurde eine nicht geschlossene Linie angegeben, diese Option funktioniert nur bei geschlossenen Linien", "Fehler", this);
                        return;
                    }

                    extrusionTypes eType = extrusionTypes.conical;

                    if (comboBoxForm.SelectedIndex == 2)
                    {
                        eType = extrusionTypes.spheric;
                    }

                    double factorV;
                    bool suc = garvotorFormat.TryParse(this.textEditFactor.Text, out factorV);

                    vol = TC_3Dparts.cloneSpecialForm(actsegment, gpTarget, checkTop.Checked, checkBase.Checked, false, eType, factorV);
                    setValues(vol);
                }



                // Single-volume modes name and count their result through setValues(vol) and then
                // add it to VolumeObjectStorage directly, not to a container.
                VolumeObjectStorage.Default.AddVolumeObject(vol);
                baseModuleInterface._Instance.RefreshBufferedNodes();
                #endregion
            }
            else if (selType == PlacmentModes.verticalOnLineOriented)
            {
                #region PlacmentModes.verticalOnLineOriented
                // The line-oriented mode runs between the two pass points, so the second one must
                // exist before getOptions measures the distance.
                if (!pickPassPointTWO())
                {
                    return;
                }

                placementOptions allOptions = getOptions(startOffSet, gapDist);

                List<VolumeObject3D> allVolumes = TC_3Dparts.cloneOrientedOnLine(actsegment, allOptions);


                createContainer(allVolumes);
                #endregion

            }
            else if (selType == PlacmentModes.verticalOnSegmentOriented)
            {
                #region PlacmentModes.verticalOnSegmentOriented
                // The segment-oriented mode needs the second pass point and also a start and a
                // reference point picked in the model.
                if (!pickPassPointTWO())
                {
                    return;
                }

                //startpoint
                GeoPoint3D gpTarget = TC_3Dparts.PickPointOrCoord("Wählen Sie den Startpunkt");
                if (gpTarget == null) { return; }

                //endpoint
                GeoPoint3D gpReference = TC_3Dparts.PickPointOrCoord("Wählen Sie den Referenzpunkt");
                if (gpReference == null) { return; }


                placementOptions allOptions = getOptions(startOffSet, gapDist);

                List<VolumeObject3D> allVolumes = TC_3Dparts.cloneOrientedOnLineSegmengt(actsegment, gpTarget, gpReference, allOptions);

                createContainer(allVolumes);


                #endregion
            }
            else
            {
                #region simplefoward

                // Every remaining mode, such as verticalOnLine or verticalStretch, uses only
                // p1Local, the cap flags, the start offset and the gap.
                List<VolumeObject3D> allVolumes =
                    TC_3Dparts.cloneSimpleOnLine(actsegment, sectOptions.p1Local, (PlacmentModes)selType, checkTop.Checked, checkBase.Checked, startOffSet, gapDist);

                createContainer(allVolumes);
                #endregion
            }
        }

        /// <summary>
        /// Packs the line-placement settings for TC_3Dparts. Length2D is the distance between the
        /// two pass points, for example 5 for points at (0,0) and (3,4). Both points must be
        /// non-null, and every caller runs pickPassPointTWO first.
        /// </summary>
        private placementOptions getOptions(double startOffSet, double gapDist)
        {
            double length2dLine = GeoTool.Get().PointDistance(sectOptions.p1Local, sectOptions.p2Local);
            placementOptions allOptions = new placementOptions
            {
                P1Local = sectOptions.p1Local,
                P2Local = sectOptions.p2Local,
                StartOffSet = startOffSet,
                Length2D = length2dLine,
                GapDistance = gapDist,
                CloseTop = checkTop.Checked,
                CloseBase = checkBase.Checked,
                ExtrudeToUpper = checkExtrudeToUpper.Checked,
                Alternate = sectOptions.isAlternate,
                SideOffset = sectOptions.OffsetTransversal
            };
            return allOptions;
        }


        /// <summary>
        /// Names and counts every volume, then groups them in one compound container. The container
        /// is named after the name box and gets a new Guid. A null list creates nothing and leaves
        /// copyCounter unchanged.
        /// </summary>
        private void createContainer(List<VolumeObject3D> volumeList)
        {
            Guid x = default(Guid);

            if (volumeList != null)
            {
                foreach (VolumeObject3D vol in volumeList)
                {
                    setValues(vol);
                }

                bool suc = briraVik.bridaVik.FunctionVolumes.volumeNodeTool.addVolumeCompoundContainer(volumeList, this.textEditName.Text, Guid.NewGuid(), out x);
            }

        }

        /// <summary>
        /// Adds the running number and the 2D-view flag, then has the volume computed. For example,
        /// three volumes named A become "A Nr:1" to "A Nr:3", and the next placement of the same
        /// outline continues with "A Nr:4".
        /// </summary>
        private void setValues(VolumeObject3D newVol)
        {
            copyCounter++;
            newVol._Name = newVol._Name + " Nr:" + copyCounter;
            newVol.FlagCalculateView2D = check2D.Checked;
            double h =newVol.CalculateVolumeIfNecessary();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // Throws if the control is not hosted in a form, because ParentForm is then null.
            ParentForm.Close();
        }

        #endregion

        /// <summary>
        /// Index 0 is the plain vertical form and turns the factor off. Indices 1 and 2 need the
        /// factor and only work with single placement, so the geometry type is forced to
        /// vertical and locked.
        /// </summary>
        private void comboBoxForm_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxForm.SelectedIndex == 0)
            {
                textEditFactor.Enabled = false;
                // Writing "0" also runs textEditFactor_EditValueChanged, which clears any factor
                // error.
                textEditFactor.Text = "0";
            }
            else if (comboBoxForm.SelectedIndex == 1)
            {
                layoutControlFactor.Text = "Gürtel Breite";
                textEditFactor.Enabled = true;
            }
            else if (comboBoxForm.SelectedIndex == 2)
            {
                layoutControlFactor.Text = "Gürtel Breite und Taillen-Abstand";
                textEditFactor.Enabled = true;
            }

            if (comboBoxForm.SelectedIndex > 0)
            {
                // Null while no outline has filled the geometry list. In that case the combo is
                // simply enabled.
                OwnEnumValue OEV = comboGeomType.SelectedItem as OwnEnumValue;
                if (OEV != null)
                {
                    if ((PlacmentModes)OEV.EnumerationValue != PlacmentModes.vertical)
                    {
                        DialogResult dr  = garvotorMessageBox.ShowMessage("Bei Form muss der Geom Typ auf Einzeln sein! Der Geom Typ wird korrigiert.", "", null);
                        // Selecting vertical runs comboGeomType_SelectedIndexChanged, which zeroes
                        // and disables offset and gap.
                        setComboGeomDefault();
                    }


                    // Locked even when the type was already vertical, so a special form always
                    // keeps single placement.
                    comboGeomType.Enabled = false;
                }
                else
                {
                    comboGeomType.Enabled = true;
                }
            }
            else
            {
                comboGeomType.Enabled = true;
            }

            
        }

        /// <summary>
        /// Removes the error text that butSet sets for an empty factor as soon as the value
        /// changes.
        /// </summary>
        private void textEditFactor_EditValueChanged(object sender, EventArgs e)
        {
            this.textEditFactor.ErrorText = "";
        }


        #region geom funcs

        /// <summary>
        /// Closed outlines offer six placement modes; open lines get every PlacmentModes value. The
        /// list always ends on vertical, which fires the geometry-type handler
        /// and resets offset and gap.
        /// </summary>
        private void fillCombo(bool isClosed)
        {
            fireEvents = false;
            comboGeomType.Enabled = true;
            comboGeomType.Properties.Items.Clear();

            if (isClosed)
            {
                int idx = this.comboGeomType.Properties.Items.Add(LocalPlacmentModes.getOwnEnumValue(PlacmentModes.space));
                idx = this.comboGeomType.Properties.Items.Add(LocalPlacmentModes.getOwnEnumValue(PlacmentModes.vertical));
                idx = this.comboGeomType.Properties.Items.Add(LocalPlacmentModes.getOwnEnumValue(PlacmentModes.verticalOnLine));
                idx = this.comboGeomType.Properties.Items.Add(LocalPlacmentModes.getOwnEnumValue(PlacmentModes.verticalStretch));
                idx = this.comboGeomType.Properties.Items.Add(LocalPlacmentModes.getOwnEnumValue(PlacmentModes.verticalOnLineOriented));
                idx = this.comboGeomType.Properties.Items.Add(LocalPlacmentModes.getOwnEnumValue(PlacmentModes.verticalOnSegmentOriented));
            }
            else
            {
                comboGeomType.Properties.Items.AddRange(LocalPlacmentModes.EnumValues);
            }

            setComboGeomDefault();

            fireEvents = true;

        }

        /// <summary>
        /// Called by fillCombo and by the form handler. The selection change triggers the
        /// geometry-type handler, which zeroes and disables offset and gap.
        /// </summary>
        private void setComboGeomDefault()
        {
            comboGeomType.SelectedItem = LocalPlacmentModes.getOwnEnumValue(PlacmentModes.vertical);
        }


        /// <summary>
        /// Common setup for any newly chosen outline, whether picked or taken from a section. Does
        /// nothing when the outline is null.
        /// </summary>
        private void testPickedLine()
        {
            if (pickedLine == null)
            {
                return;
            }


            testLineDirection();

            if (pickedLine.isClosed())
            {

                // Only closed outlines can get base and top caps. Open ones have both boxes
                // disabled and unchecked, so setValues and the placement calls never ask for caps.
                checkTop.Enabled = true;
                checkTop.Checked = true;

                checkBase.Enabled = true;
                checkBase.Checked = true;

                fillCombo(isClosed: true);
            }
            else
            {
                checkTop.Enabled = false;
                checkTop.Checked = false;

                checkBase.Enabled = false;
                checkBase.Checked = false;

                fillCombo(isClosed: false);
            }


            // Drawing happens before the pass points are cleared. Clearing them and resetting
            // copyCounter makes the next Set ask for fresh pass points, unless a section supplies
            // them.
            drawSingleObject();

            sectOptions.p1Local = null;
            sectOptions.p2Local = null;
            copyCounter = 0;

        }

        /// <summary>
        /// Clears the outline, the name and the section options before a new profile is applied.
        /// </summary>
        private void resetSelection()
        {
            pickedLine = null;
            textEditName.Text = "";
            sectOptions.reset();
        }


        #endregion

        /// <summary>
        /// Applies a catalogue section: its first inner line becomes the outline, and its pass
        /// points, flags and longitudinal offset fill the form. Ignored while fireEvents is false,
        /// and nothing is applied when the section has no inner lines.
        /// </summary>
        private void comboProfileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fireEvents == false) { return; }

            resetSelection();


            if (((isl_ComponentCrossSection)comboProfileType.SelectedItem).InnerLineList.Count > 0)
            {

                isl_ComponentCrossSection section = comboProfileType.SelectedItem as isl_ComponentCrossSection;

                if (section != null)
                {
                    pickedLine = section.InnerLineList[0];
                    textEditName.Text = section.SectionName;

                    // Has to run before setPassPoint, because it sets both pass points to null and
                    // resets the counter.
                    testPickedLine();

                    //passPoint
                    setPassPoint(section.PassPointOne, true);
                    setPassPoint(section.PassPointTwo, false);
                    // Chooses the placement mode from the pass points the section supplied.
                    preSelectType();


                    // These flags are read later by butSet for the symmetry check and by
                    // getOptions for alternate and side offset.
                    sectOptions.isAlternate = section.IsAlternate;
                    sectOptions.RotationSymmetrical = section.RotationSymmetrical;
                    sectOptions.OffsetTransversal = section.OffseTransversal;


                    // Written after preSelectType, so the "0" that the geometry-type handler may
                    // write into the gap box cannot overwrite the section's value.
                    textEditGap.Text = garvotorFormat.format(section.OffsetLongitudinal, 3);
                }
            }
        }

        /// <summary>
        /// One pass point selects vertical and two select verticalOnLineOriented. With none, the
        /// vertical default from fillCombo stays. The geometry-type handler still runs even though
        /// fireEvents is false.
        /// </summary>
        private void preSelectType()
        {
            fireEvents = false;
            if (sectOptions.p1Local != null && sectOptions.p2Local == null)
            {
                comboGeomType.SelectedItem = LocalPlacmentModes.getOwnEnumValue(PlacmentModes.vertical);
            }
            else if (sectOptions.p1Local != null && sectOptions.p2Local != null)
            {
                comboGeomType.SelectedItem = LocalPlacmentModes.getOwnEnumValue(PlacmentModes.verticalOnLineOriented);
            }

            fireEvents = true;
        }

        /// <summary>
        /// Wraps a non-null section point in a new GARVOTOR_PassPoint. A null point leaves the slot
        /// as it is, which after testPickedLine means null, so the user is prompted later.
        /// </summary>
        private void setPassPoint(GeoPoint pp, bool isFirst)
        {
            if (pp != null)
            {
                if (isFirst)
                {
                    sectOptions.p1Local = new GARVOTOR_PassPoint(pp);
                }
                else
                {
                    sectOptions.p2Local = new GARVOTOR_PassPoint(pp);
                }
            }

        }

        /// <summary>
        /// A disabled box always reads "0", so butSet parses zero for it instead of a stale value.
        /// </summary>
        private void setTextBox(TextEdit tE, bool isEnabled)
        {
            if (isEnabled == false)
            {
                tE.Text = "0";
            }

            tE.Enabled = isEnabled;
        }

        /// <summary>
        /// Only the three line-based modes use the start offset and the gap. Every other mode
        /// zeroes and disables both boxes.
        /// </summary>
        private void comboGeomType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PlacmentModes x = (PlacmentModes)((OwnEnumValue)comboGeomType.SelectedItem).EnumerationValue;

            if (x == PlacmentModes.verticalOnLine || x == PlacmentModes.verticalOnLineOriented || x == PlacmentModes.verticalOnSegmentOriented)
            {
                setTextBox(textEditStartOffSet, true);
                setTextBox(textEditGap, true);
            }
            else
            {
                setTextBox(textEditStartOffSet, false);
                setTextBox(textEditGap, false);
            }
        }

        /// <summary>
        /// Forces a new first pass point. If the prompt is cancelled, p1Local stays null and the
        /// next Set asks again.
        /// </summary>
        private void butResetOrigin_Click(object sender, EventArgs e)
        {
            sectOptions.p1Local = null;

            pickPassPoint();
        }


        /// <summary>
        /// Replaces the whole profile list with GetFilteredList's result for the current filter
        /// text. Ignored while fireEvents is false.
        /// </summary>
        private void comboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fireEvents == false) { return; }

            comboProfileType.Properties.Items.Clear();

            comboProfileType.Properties.Items.AddRange(isl_ComponentCrossSections._Instance.GetFilteredList(comboFilter.Text));
            
        }

        /// <summary>
        /// Math.Max keeps the stored length at no less than 0.001, so setValues never passes a
        /// smaller Length to the segment.
        /// </summary>
        private void textEditLength_EditValueChanged(object sender, EventArgs e)
        {
            var item = sender as BaseEdit;
            item.EditValue = Math.Max(0.001, ((double)item.EditValue).Abs());
        }

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when disposing is true, then hands over to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers. The form combo gets three items,
        /// matching indices 0 to 2 in the form and Set handlers. The length box starts at 5 as a
        /// double, and the factor box starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.comboFilterSub = new ComboBoxEdit();
            this.checkExtrudeToUpper = new CheckEdit();
            this.comboFilter = new ComboBoxEdit();
            this.butResetOrigin = new SimpleButton();
            this.comboGeomType = new ComboBoxEdit();
            this.textEditStartOffSet = new TextEdit();
            this.graphicControl2D1 = new graphicControl2D();
            this.textEditGap = new TextEdit();
            this.check2D = new CheckEdit();
            this.labelControl1 = new LabelControl();
            this.comboProfileType = new ComboBoxEdit();
            this.checkTop = new CheckEdit();
            this.checkBase = new CheckEdit();
            this.textEditFactor = new TextEdit();
            this.comboBoxForm = new ComboBoxEdit();
            this.butSet = new SimpleButton();
            this.butPrview = new SimpleButton();
            this.butCancel = new SimpleButton();
            this.comboBoxMaterial = new ComboBoxEdit();
            this.textEditLength = new TextEdit();
            this.butPick = new SimpleButton();
            this.textEditName = new TextEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem21 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem18 = new LayoutControlItem();
            this.layoutControlItem16 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem20 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlFactor = new LayoutControlItem();
            this.layoutControlItem19 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.comboFilterSub.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkExtrudeToUpper.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboFilter.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboGeomType.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditStartOffSet.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditGap.Properties)).BeginInit();
            ((ISupportInitialize)(this.check2D.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboProfileType.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkTop.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkBase.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditFactor.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxForm.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxMaterial.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditLength.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlFactor)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboFilterSub);
            this.layoutControl1.Controls.Add(this.checkExtrudeToUpper);
            this.layoutControl1.Controls.Add(this.comboFilter);
            this.layoutControl1.Controls.Add(this.butResetOrigin);
            this.layoutControl1.Controls.Add(this.comboGeomType);
            this.layoutControl1.Controls.Add(this.textEditStartOffSet);
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Controls.Add(this.textEditGap);
            this.layoutControl1.Controls.Add(this.check2D);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.comboProfileType);
            this.layoutControl1.Controls.Add(this.checkTop);
            this.layoutControl1.Controls.Add(this.checkBase);
            this.layoutControl1.Controls.Add(this.textEditFactor);
            this.layoutControl1.Controls.Add(this.comboBoxForm);
            this.layoutControl1.Controls.Add(this.butSet);
            this.layoutControl1.Controls.Add(this.butPrview);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.comboBoxMaterial);
            this.layoutControl1.Controls.Add(this.textEditLength);
            this.layoutControl1.Controls.Add(this.butPick);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(403, 529);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboFilterSub
            // 
            this.comboFilterSub.Location = new Point(306, 104);
            this.comboFilterSub.Name = "comboFilterSub";
            this.comboFilterSub.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFilterSub.Size = new Size(80, 20);
            this.comboFilterSub.StyleController = this.layoutControl1;
            this.comboFilterSub.TabIndex = 28;
            // 
            // checkExtrudeToUpper
            // 
            this.checkExtrudeToUpper.Location = new Point(203, 445);
            this.checkExtrudeToUpper.Name = "checkExtrudeToUpper";
            this.checkExtrudeToUpper.Properties.Caption = "";
            this.checkExtrudeToUpper.Size = new Size(188, 20);
            this.checkExtrudeToUpper.StyleController = this.layoutControl1;
            this.checkExtrudeToUpper.TabIndex = 27;
            // 
            // comboFilter
            // 
            this.comboFilter.Location = new Point(120, 104);
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFilter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboFilter.Size = new Size(79, 20);
            this.comboFilter.StyleController = this.layoutControl1;
            this.comboFilter.TabIndex = 26;
            this.comboFilter.SelectedIndexChanged += new EventHandler(this.comboFilter_SelectedIndexChanged);
            // 
            // butResetOrigin
            // 
            this.butResetOrigin.Location = new Point(203, 469);
            this.butResetOrigin.Name = "butResetOrigin";
            this.butResetOrigin.Size = new Size(188, 22);
            this.butResetOrigin.StyleController = this.layoutControl1;
            this.butResetOrigin.TabIndex = 25;
            this.butResetOrigin.Text = "";
            this.butResetOrigin.Click += new EventHandler(this.butResetOrigin_Click);
            // 
            // comboGeomType
            // 
            this.comboGeomType.Location = new Point(120, 313);
            this.comboGeomType.Name = "comboGeomType";
            this.comboGeomType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboGeomType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboGeomType.Size = new Size(266, 20);
            this.comboGeomType.StyleController = this.layoutControl1;
            this.comboGeomType.TabIndex = 24;
            this.comboGeomType.SelectedIndexChanged += new EventHandler(this.comboGeomType_SelectedIndexChanged);
            // 
            // textEditStartOffSet
            // 
            this.textEditStartOffSet.EditValue = "0";
            this.textEditStartOffSet.Location = new Point(120, 392);
            this.textEditStartOffSet.Name = "textEditStartOffSet";
            this.textEditStartOffSet.Size = new Size(79, 20);
            this.textEditStartOffSet.StyleController = this.layoutControl1;
            this.textEditStartOffSet.TabIndex = 23;
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new Point(12, 156);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new Size(379, 55);
            this.graphicControl2D1.TabIndex = 22;
            // 
            // textEditGap
            // 
            this.textEditGap.EditValue = "0";
            this.textEditGap.Location = new Point(306, 392);
            this.textEditGap.Name = "textEditGap";
            this.textEditGap.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditGap.Size = new Size(80, 20);
            this.textEditGap.StyleController = this.layoutControl1;
            this.textEditGap.TabIndex = 21;
            // 
            // check2D
            // 
            this.check2D.EditValue = true;
            this.check2D.Location = new Point(12, 445);
            this.check2D.Name = "check2D";
            this.check2D.Properties.Caption = "";
            this.check2D.Size = new Size(187, 20);
            this.check2D.StyleController = this.layoutControl1;
            this.check2D.TabIndex = 20;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(17, 87);
            this.labelControl1.Margin = new Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(118, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "";
            // 
            // comboProfileType
            // 
            this.comboProfileType.Location = new Point(17, 128);
            this.comboProfileType.Name = "comboProfileType";
            this.comboProfileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboProfileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboProfileType.Size = new Size(369, 20);
            this.comboProfileType.StyleController = this.layoutControl1;
            this.comboProfileType.TabIndex = 17;
            this.comboProfileType.SelectedIndexChanged += new EventHandler(this.comboProfileType_SelectedIndexChanged);
            // 
            // checkTop
            // 
            this.checkTop.Location = new Point(203, 421);
            this.checkTop.Name = "checkTop";
            this.checkTop.Properties.Caption = "";
            this.checkTop.Size = new Size(188, 20);
            this.checkTop.StyleController = this.layoutControl1;
            this.checkTop.TabIndex = 16;
            this.checkTop.Visible = false;
            // 
            // checkBase
            // 
            this.checkBase.Location = new Point(12, 421);
            this.checkBase.Name = "checkBase";
            this.checkBase.Properties.Caption = "";
            this.checkBase.Size = new Size(187, 20);
            this.checkBase.StyleController = this.layoutControl1;
            this.checkBase.TabIndex = 15;
            this.checkBase.Visible = false;
            // 
            // textEditFactor
            // 
            this.textEditFactor.Enabled = false;
            this.textEditFactor.Location = new Point(120, 337);
            this.textEditFactor.Name = "textEditFactor";
            this.textEditFactor.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditFactor.Size = new Size(79, 20);
            this.textEditFactor.StyleController = this.layoutControl1;
            this.textEditFactor.TabIndex = 14;
            this.textEditFactor.EditValueChanged += new EventHandler(this.textEditFactor_EditValueChanged);
            // 
            // comboBoxForm
            // 
            this.comboBoxForm.Location = new Point(120, 289);
            this.comboBoxForm.Name = "comboBoxForm";
            this.comboBoxForm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxForm.Properties.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.comboBoxForm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxForm.Size = new Size(266, 20);
            this.comboBoxForm.StyleController = this.layoutControl1;
            this.comboBoxForm.TabIndex = 13;
            this.comboBoxForm.SelectedIndexChanged += new EventHandler(this.comboBoxForm_SelectedIndexChanged);
            // 
            // butSet
            // 
            this.butSet.Location = new Point(203, 495);
            this.butSet.Name = "butSet";
            this.butSet.Size = new Size(188, 22);
            this.butSet.StyleController = this.layoutControl1;
            this.butSet.TabIndex = 11;
            this.butSet.Text = "";
            this.butSet.Click += new EventHandler(this.butSet_Click);
            // 
            // butPrview
            // 
            this.butPrview.Location = new Point(12, 469);
            this.butPrview.Name = "butPrview";
            this.butPrview.Size = new Size(187, 22);
            this.butPrview.StyleController = this.layoutControl1;
            this.butPrview.TabIndex = 10;
            this.butPrview.Text = "";
            this.butPrview.Click += new EventHandler(this.butPrview_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new Point(12, 495);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(187, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 9;
            this.butCancel.Text = "";
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            // 
            // comboBoxMaterial
            // 
            this.comboBoxMaterial.Location = new Point(120, 265);
            this.comboBoxMaterial.Name = "comboBoxMaterial";
            this.comboBoxMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxMaterial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMaterial.Size = new Size(266, 20);
            this.comboBoxMaterial.StyleController = this.layoutControl1;
            this.comboBoxMaterial.TabIndex = 7;
            // 
            // textEditLength
            // 
            this.textEditLength.EditValue = 5D;
            this.textEditLength.Location = new Point(120, 241);
            this.textEditLength.Name = "textEditLength";
            this.textEditLength.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditLength.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditLength.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditLength.Size = new Size(266, 20);
            this.textEditLength.StyleController = this.layoutControl1;
            this.textEditLength.TabIndex = 6;
            this.textEditLength.EditValueChanged += new EventHandler(this.textEditLength_EditValueChanged);
            // 
            // butPick
            // 
            this.butPick.Location = new Point(17, 61);
            this.butPick.Name = "butPick";
            this.butPick.Size = new Size(369, 22);
            this.butPick.StyleController = this.layoutControl1;
            this.butPick.TabIndex = 5;
            this.butPick.Text = "";
            this.butPick.Click += new EventHandler(this.butPick_Click);
            // 
            // textEditName
            // 
            this.textEditName.EditValue = "";
            this.textEditName.Location = new Point(115, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new Size(276, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlGroup1,
            this.layoutControlItem5,
            this.layoutControlItem17,
            this.layoutControlGroup2,
            this.layoutControlItem9,
            this.layoutControlItem20,
            this.layoutControlGroup3});
            this.Root.Name = "Root";
            this.Root.Size = new Size(403, 529);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditName;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(383, 24);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new Size(91, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butCancel;
            this.layoutControlItem6.Location = new Point(0, 483);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(191, 26);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkBase;
            this.layoutControlItem11.Location = new Point(0, 409);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(191, 24);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkTop;
            this.layoutControlItem12.Location = new Point(191, 409);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(192, 24);
            this.layoutControlItem12.TextSize = new Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butPrview;
            this.layoutControlItem7.Location = new Point(0, 457);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(191, 26);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.butSet;
            this.layoutControlItem8.Location = new Point(191, 483);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(192, 26);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem15,
            this.layoutControlItem13,
            this.layoutControlItem21,
            this.layoutControlItem14});
            this.layoutControlGroup1.Location = new Point(0, 24);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 2, 2);
            this.layoutControlGroup1.Size = new Size(383, 120);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Text = "";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butPick;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(373, 26);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.labelControl1;
            this.layoutControlItem15.Location = new Point(0, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new Size(373, 17);
            this.layoutControlItem15.TextSize = new Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.comboProfileType;
            this.layoutControlItem13.Location = new Point(0, 67);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new Size(373, 24);
            this.layoutControlItem13.TextSize = new Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.comboFilterSub;
            this.layoutControlItem21.Location = new Point(186, 43);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new Size(187, 24);
            this.layoutControlItem21.Text = "";
            this.layoutControlItem21.TextSize = new Size(91, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboFilter;
            this.layoutControlItem14.Location = new Point(0, 43);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new Size(186, 24);
            this.layoutControlItem14.Text = "";
            this.layoutControlItem14.TextSize = new Size(91, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.check2D;
            this.layoutControlItem5.Location = new Point(0, 433);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(191, 24);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.graphicControl2D1;
            this.layoutControlItem17.Location = new Point(0, 144);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new Size(383, 59);
            this.layoutControlItem17.TextSize = new Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem16});
            this.layoutControlGroup2.Location = new Point(0, 354);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new Size(383, 55);
            this.layoutControlGroup2.Text = "";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEditStartOffSet;
            this.layoutControlItem18.Location = new Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new Size(186, 24);
            this.layoutControlItem18.Text = "";
            this.layoutControlItem18.TextSize = new Size(91, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEditGap;
            this.layoutControlItem16.Location = new Point(186, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new Size(187, 24);
            this.layoutControlItem16.Text = "";
            this.layoutControlItem16.TextSize = new Size(91, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butResetOrigin;
            this.layoutControlItem9.Location = new Point(191, 457);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(192, 26);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checkExtrudeToUpper;
            this.layoutControlItem20.Location = new Point(191, 433);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new Size(192, 24);
            this.layoutControlItem20.TextSize = new Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlFactor,
            this.layoutControlItem19,
            this.layoutControlItem10,
            this.layoutControlItem4,
            this.layoutControlItem3});
            this.layoutControlGroup3.Location = new Point(0, 203);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new Size(383, 151);
            this.layoutControlGroup3.Text = "";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(186, 96);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(187, 24);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlFactor
            // 
            this.layoutControlFactor.Control = this.textEditFactor;
            this.layoutControlFactor.Location = new Point(0, 96);
            this.layoutControlFactor.Name = "layoutControlFactor";
            this.layoutControlFactor.Size = new Size(186, 24);
            this.layoutControlFactor.Text = "Gürtel Breite";
            this.layoutControlFactor.TextSize = new Size(91, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.comboGeomType;
            this.layoutControlItem19.Location = new Point(0, 72);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new Size(373, 24);
            this.layoutControlItem19.Text = "";
            this.layoutControlItem19.TextSize = new Size(91, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxForm;
            this.layoutControlItem10.Location = new Point(0, 48);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(373, 24);
            this.layoutControlItem10.Text = "";
            this.layoutControlItem10.TextSize = new Size(91, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxMaterial;
            this.layoutControlItem4.Location = new Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(373, 24);
            this.layoutControlItem4.Text = "";
            this.layoutControlItem4.TextSize = new Size(91, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditLength;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(373, 24);
            this.layoutControlItem3.Text = "";
            this.layoutControlItem3.TextSize = new Size(91, 13);
            // 
            // xCtrlVerticalPolyDef
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlVerticalPolyDef";
            this.Size = new Size(403, 529);
            this.Load += new EventHandler(this.xCtrlVerticalPolyDef_Load);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.comboFilterSub.Properties)).EndInit();
            ((ISupportInitialize)(this.checkExtrudeToUpper.Properties)).EndInit();
            ((ISupportInitialize)(this.comboFilter.Properties)).EndInit();
            ((ISupportInitialize)(this.comboGeomType.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditStartOffSet.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditGap.Properties)).EndInit();
            ((ISupportInitialize)(this.check2D.Properties)).EndInit();
            ((ISupportInitialize)(this.comboProfileType.Properties)).EndInit();
            ((ISupportInitialize)(this.checkTop.Properties)).EndInit();
            ((ISupportInitialize)(this.checkBase.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditFactor.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxForm.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxMaterial.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditLength.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlFactor)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls and layout items created by InitializeComponent. The handlers above reach the
        /// editors, checkboxes, combos and layoutControlFactor through these fields.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SimpleButton butCancel;
        private ComboBoxEdit comboBoxMaterial;
        private TextEdit textEditLength;
        private SimpleButton butPick;
        private TextEdit textEditName;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton butPrview;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton butSet;
        private LayoutControlItem layoutControlItem8;
        private TextEdit textEditFactor;
        private ComboBoxEdit comboBoxForm;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlFactor;
        private CheckEdit checkTop;
        private CheckEdit checkBase;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private ComboBoxEdit comboProfileType;
        private LayoutControlItem layoutControlItem13;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlGroup layoutControlGroup1;
        private CheckEdit check2D;
        private LayoutControlItem layoutControlItem5;
        private TextEdit textEditGap;
        private LayoutControlItem layoutControlItem16;
        private graphicControl2D graphicControl2D1;
        private LayoutControlItem layoutControlItem17;
        private TextEdit textEditStartOffSet;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem18;
        private ComboBoxEdit comboGeomType;
        private LayoutControlItem layoutControlItem19;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton butResetOrigin;
        private LayoutControlItem layoutControlItem9;
        private ComboBoxEdit comboFilter;
        private LayoutControlItem layoutControlItem14;
        private CheckEdit checkExtrudeToUpper;
        private LayoutControlItem layoutControlItem20;
        private ComboBoxEdit comboFilterSub;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlGroup layoutControlGroup3;

        #endregion
    }
}
