/*
 * Edits the station-based trench widths of one pipe and shows the resulting trench outline as
 * temporary graphics while the user works. Load must run first: it keeps the value of
 * getCopyOfPitWidthList in tempList, makes sure the pipe has a width list, and builds tmpPA from
 * the two manhole centres and the axis kinks. Add, delete, delete-all and property-grid edits
 * write straight into currentSewer.ListOfPitWidth and then call RefrehsData, which rebinds the
 * list box and redraws through drawTemp. Cancel, or choosing to discard changes on close, hands
 * tempList back through setCopyOfPitWidthList; OK keeps the edited list as it is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using torvaRel;
using GeometrieManager;
using zendaZa;
using talneRa;
using garvotor_Imagemanagement;

namespace WeldeLin
{
    public class frmPitWidthDevEx : DevExpress.XtraEditors.XtraForm
	{

        /// <summary>
        /// Pipe given to the constructor; every edit in this form goes directly into its
        /// ListOfPitWidth.
        /// </summary>
        private GarvotorHaltung currentSewer;
        /// <summary>
        /// A currentStation below zero means no station is chosen yet: the pick handlers take over
        /// a picked station only in that state, and buttonNew sets it back to -1. dummyStation
        /// holds the station from the last width pick.
        /// </summary>
        private double currentStation = -1, dummyStation;
        /// <summary>
        /// Width returned through the out parameter of the last pick on the drawing.
        /// </summary>
        private double currentWidth;
        /// <summary>
        /// Standard left and right widths for currentStation, refreshed by setLabelEN and used to
        /// fill the opposite side in one-sided mode.
        /// </summary>
        WidthPair currentWidthPair = new WidthPair();
        /// <summary>
        /// List entry selected in the list box; null when nothing is selected, which buttonDel
        /// checks before deleting.
        /// </summary>
        pitWidthStation currentWidthStation;
        /// <summary>
        /// Set to true only by the OK button; while it is false, FormClosing asks whether to keep
        /// or discard the changes.
        /// </summary>
        private bool saveByUser;
        /// <summary>
        /// Polyline from manhole 1 through the axis kinks to manhole 2, filled in Load and passed
        /// to drawMyDefLines.
        /// </summary>
        pipeAxis tmpPA = new pipeAxis();
        /// <summary>
        /// State of the width list taken on Load; Cancel and the discard choice hand it back to the
        /// pipe.
        /// </summary>
        pitWidthList tempList;
        


       		private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonNew;
        private DevExpress.XtraEditors.SimpleButton buttonPickLeft;
        private DevExpress.XtraEditors.SimpleButton buttonPickStat;
        private DevExpress.XtraEditors.SimpleButton buttonStart;
        private DevExpress.XtraEditors.SimpleButton buttonDelAll;
        private DevExpress.XtraEditors.SimpleButton buttonPickWidthRight;
        private DevExpress.XtraEditors.SimpleButton buttonDel;
        private DevExpress.XtraEditors.SimpleButton buttonEnd;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.TextEdit textBoxDescr;
        private DevExpress.XtraEditors.TextEdit textBoxStation;
        private DevExpress.XtraEditors.TextEdit textBoxRightWidth;
        private DevExpress.XtraEditors.TextEdit textBoxLeftWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ListBoxControl listBoxPitWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridPitWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkBoxEinseitigEN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        /// <summary>
        /// InitializeComponent has to run before setIcons, because setIcons writes into buttons
        /// that InitializeComponent creates. The pipe is only stored here and is first read in
        /// Load.
        /// </summary>
        public frmPitWidthDevEx(GarvotorHaltung pipe)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            setIcons();            

			currentSewer = pipe;
            
		}

        /// <summary>
        /// The form icon is built from a 24x24 bitmap through GetHicon. The three pick buttons
        /// share the ARROW image, and both delete buttons share REMOVE.
        /// </summary>
        public void setIcons()
        {
            Bitmap b = new Bitmap(Management._Instance.GetImage("INFORMATION", true, 24, 24));
            Icon myicon = System.Drawing.Icon.FromHandle(b.GetHicon());
            this.Icon = myicon;
            this.buttonPickLeft.ImageOptions.Image = Management._Instance.GetImage("ARROW", true, 24, 24);
            this.buttonPickWidthRight.ImageOptions.Image = Management._Instance.GetImage("ARROW", true, 24, 24);
            this.buttonPickStat.ImageOptions.Image = Management._Instance.GetImage("ARROW", true, 24, 24);
            this.buttonStart.ImageOptions.Image = Management._Instance.GetImage("START", true, 24, 24);
            this.buttonEnd.ImageOptions.Image = Management._Instance.GetImage("EXIT", true, 24, 24);
            this.buttonNew.ImageOptions.Image = Management._Instance.GetImage("ADD", true, 24, 24);
            this.buttonDel.ImageOptions.Image = Management._Instance.GetImage("REMOVE", true, 24, 24);
            this.buttonDelAll.ImageOptions.Image = Management._Instance.GetImage("REMOVE", true, 24, 24);
            this.buttonSave.ImageOptions.Image = Management._Instance.GetImage("SAVE", true, 24, 24);
            this.buttonCancel.ImageOptions.Image = Management._Instance.GetImage("CANCEL", true, 24, 24);
        }

		/// <summary>
		/// The snapshot is taken before instancePitWidth runs, so a pipe without a list gets a new
		/// pitWidthList as its snapshot instead of null. RefrehsData needs a non-null
		/// ListOfPitWidth, so it must come after instancePitWidth.
		/// </summary>
		private void frmPitWidth_Load(object sender, System.EventArgs e)
		{
            if (currentSewer.ListOfPitWidth != null)
            {
                this.tempList = currentSewer.getCopyOfPitWidthList();
            }
            else
            {
                this.tempList = new pitWidthList(currentSewer);
            }
            if (currentSewer.ListOfPitWidth == null)
            {
                currentSewer.instancePitWidth();
            }
            // This first redraw runs while tmpPA is still empty; the redraw at the end of Load
            // draws again once the axis is complete.
            this.RefrehsData();
            
            // currentStation is still -1 here, so the label shows the standard width that
            // GetTrenchDepthAtStation and GetTrenchWidthByStandards give for -1.
            this.setLabelEN();
            // Vertices are added in order (manhole 1 centre, each kink of _PipeAxis, manhole 2
            // centre), and actualiseStations runs only after the last vertex.
            this.tmpPA.AddVertex(this.currentSewer.Manhole1.Schachtmitte.X, this.currentSewer.Manhole1.Schachtmitte.Y, this.currentSewer.Manhole1.Schachtmitte.Z);
            foreach(pipeKink actKink in this.currentSewer._PipeAxis.VertexList)
            {
                CommonDataLineVertex tmpKink = this.tmpPA.AddNamedPoint(actKink);
            }
                       
            this.tmpPA.AddVertex(this.currentSewer.Manhole2.Schachtmitte.X, this.currentSewer.Manhole2.Schachtmitte.Y, this.currentSewer.Manhole2.Schachtmitte.Z);
            this.tmpPA.actualiseStations();
            this.drawTemp();
		}

        /// <summary>
        /// Gets the trench depth at currentStation, gets the standard width pair for that depth,
        /// and shows it in the label. It also stores currentWidthPair, which the pick handlers read
        /// right after calling it.
        /// </summary>
        private void setLabelEN()
        {
            double tmpTrenchDepth = currentSewer.GetTrenchDepthAtStation(currentStation);
            currentWidthPair = currentSewer.GetTrenchWidthByStandards(tmpTrenchDepth, currentStation);
            this.labelEN.Text = "Breitenstandard (Regelwert): " + currentWidthPair.FormatedWidth + " m";
        }

		

        /// <summary>
        /// The picked width always goes into the left box. The picked station is used only if none
        /// is chosen yet, so later picks change only the width. For example, a first pick at
        /// station 12.345 writes "12.35" into the station box because of the F2 format.
        /// </summary>
        private void buttonPickLeft_Click(object sender, EventArgs e)
        {
            
            dummyStation = clsInputTestTools.getPickedStation(currentSewer, out currentWidth);
            this.textBoxLeftWidth.Text = currentWidth.ToString();
            if (currentStation < 0)
            {
                currentStation = dummyStation;
                this.textBoxStation.Text = String.Format("{0:F2}", dummyStation);
                this.setLabelEN();
                // In one-sided mode the opposite side gets the standard width for the picked
                // station and its box is locked. Toggling the checkbox unlocks both boxes
                // again.
                if (this.checkBoxEinseitigEN.Checked)
                {
                    this.textBoxRightWidth.Text = currentWidthPair.rightWidth.ToString();
                    this.textBoxRightWidth.Enabled = false;
                }


            }
            
        }

        /// <summary>
        /// Works like the left pick with the sides swapped; in one-sided mode the left box gets the
        /// standard left width and is locked.
        /// </summary>
        private void buttonPickWidthRight_Click(object sender, EventArgs e)
        {
            
            dummyStation = clsInputTestTools.getPickedStation(currentSewer, out currentWidth);
            this.textBoxRightWidth.Text = currentWidth.ToString();
            if (currentStation < 0)
            {
                currentStation = dummyStation;
                this.textBoxStation.Text = String.Format("{0:F2}", dummyStation);
                this.setLabelEN();
                if (this.checkBoxEinseitigEN.Checked)
                {
                    this.textBoxLeftWidth.Text = currentWidthPair.leftWidth.ToString();
                    this.textBoxLeftWidth.Enabled = false;
                }
            }
        }

        /// <summary>
        /// currentStation takes the returned value even when it is negative. In that case the boxes
        /// stay unchanged, and the next width pick takes over its own station.
        /// </summary>
        private void buttonPickStat_Click(object sender, EventArgs e)
        {
            currentStation = clsInputTestTools.getPickedStation(currentSewer);
            if (currentStation >= 0)
            {
                // Unlike the width picks, this writes the station with plain ToString, not with
                // two decimals.
                this.textBoxStation.Text = currentStation.ToString();
                this.setLabelEN();
            }
        }

        /// <summary>
        /// createByText parses the four text boxes; a null result adds nothing. The text boxes are
        /// not cleared, but currentStation goes back to -1, so the next width pick sets the station
        /// again.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            pitWidthStation newStation = pitWidthStation.createByText(this.textBoxDescr.Text, this.textBoxStation.Text, this.textBoxLeftWidth.Text, this.textBoxRightWidth.Text);
            if (newStation != null)
            {
                bool worked = currentSewer.ListOfPitWidth.addStation(newStation);
            }
            this.currentStation = -1;
            this.RefrehsData();
        }

        /// <summary>
        /// index is the value returned by delStation and stays -1 when nothing was selected. After
        /// the refresh, the entry that moved into the deleted position gets selected.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            int index = -1;
            if (this.currentWidthStation == null)
            {
                DialogResult res = System.Windows.Forms.MessageBox.Show("Es ist keine Stationsbreite ausgewählt. Sie müssen eine Stationsbreite in der Liste auswählen, um diese zu löschen.","Hinweis");
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show("Wollen die die folgende Stationsbreite wirklich löschen: \r\n" + this.currentWidthStation.ToString() + " ?", "Nachfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    index = currentSewer.ListOfPitWidth.delStation(currentWidthStation);
                }
                else
                {
                    return;
                }
            }
            this.RefrehsData();
            if (index > -1)
            {
                if (index == 0)
                {
                    this.listBoxPitWidth.SelectedIndex = this.listBoxPitWidth.Items.Count - 1;
                }
                else
                {
                    this.listBoxPitWidth.SelectedIndex = 0;
                }
                // If the deleted entry was the last one, the new last entry is selected instead.
                // For example, deleting index 2 of 3 entries leaves 2 entries, 2 is not below 2,
                // so index 1 is selected. An emptied list gives -1.
                if (index < listBoxPitWidth.Items.Count)
                {
                    this.listBoxPitWidth.SelectedIndex = index;
                }
                else
                {
                    this.listBoxPitWidth.SelectedIndex = listBoxPitWidth.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// After confirmation, both width boxes are enabled again, because the one-sided picks may
        /// have disabled one of them.
        /// </summary>
        private void buttonDelAll_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Wollen die alle Stationsbreiten der Haltung löschen?", "Nachfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.currentSewer.ListOfPitWidth.clearList();
            }
            else
            {
                return;
            }
            this.textBoxLeftWidth.Enabled = true;
            this.textBoxRightWidth.Enabled = true;
            this.RefrehsData();
        }



        /// <summary>
        /// Setting DataSource to null first forces the list box to rebind even when StationList is
        /// the same object as before. The CurrencyManager refresh then re-reads the items before
        /// the redraw.
        /// </summary>
        private void RefrehsData()
        {
            this.listBoxPitWidth.DataSource = null;            
            this.listBoxPitWidth.DataSource = currentSewer.ListOfPitWidth.StationList;
            ((System.Windows.Forms.CurrencyManager)this.listBoxPitWidth.BindingContext[listBoxPitWidth.DataSource]).Refresh();
            this.drawTemp();
        }

        /// <summary>
        /// Clears the temporary graphics list and draws the definition lines only when stations
        /// exist. FillTrenchStationList runs before calcPitShape on every redraw, so the outline is
        /// recomputed after each list change. Both ground outlines are then added as 2D polylines,
        /// and the view is redrawn.
        /// </summary>
        private void drawTemp()
        {
            WeldeLin.Get().GC.TGL.Clear();
            if (currentSewer.ListOfPitWidth.StationList.Count > 0)
            {
                currentSewer.ListOfPitWidth.drawMyDefLines(WeldeLin.Get().GC.TGL, this.currentSewer, tmpPA);
            }
            this.currentSewer.FillTrenchStationList();
            GeoObjectPolyline3D rightPitline, leftPitline;
            currentSewer.calcPitShape(0, out rightPitline, out leftPitline, pitShapeTye.ground);
            WeldeLin.Get().GC.TGL.AddBorderFillModes(true, false);
            WeldeLin.Get().GC.TGL.AddPolyline2D(rightPitline.Create2DPolyline(), 0.01);
            WeldeLin.Get().GC.TGL.AddPolyline2D(leftPitline.Create2DPolyline(), 0.01);
            WeldeLin.Get().GC.RedrawTemp();
        }

        /// <summary>
        /// The edits are already in the pipe's list, so OK only marks the close as intended, which
        /// makes FormClosing skip its dialog.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.saveByUser = true;
            this.Close();
        }

        /// <summary>
        /// saveByUser stays false here, so FormClosing still shows its dialog after the snapshot
        /// has been restored.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            currentSewer.setCopyOfPitWidthList(this.tempList);
            this.saveByUser = false;
            this.Close();
        }

        /// <summary>
        /// closeMode comes from the shared xFrmSaveOrCancel instance. cancelClosing keeps the form
        /// open, cancelChanges restores the snapshot, and any other mode closes the form and keeps
        /// the edits.
        /// </summary>
        private void frmPitWidth_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!saveByUser)
            {
                DialogResult userInput = xFrmSaveOrCancel.Get().ShowDialog();
                if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelClosing)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelChanges)
                    {
                        currentSewer.setCopyOfPitWidthList(this.tempList);
                    }
                }
            }
        }

        /// <summary>
        /// Each of the three number boxes passes its key presses to testNumeric.
        /// </summary>
        private void textBoxLeftWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            clsInputTestTools.testNumeric(e);
        }

        private void textBoxRightWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            clsInputTestTools.testNumeric(e);
        }

        private void textBoxStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            clsInputTestTools.testNumeric(e);
        }

        private void listBoxPitWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetCurrent();
        }

        /// <summary>
        /// Shows the selected entry in the property grid and copies only its two widths into the
        /// text boxes; the station and description boxes keep their text.
        /// </summary>
        private void SetCurrent()
        {
            currentWidthStation = (pitWidthStation)listBoxPitWidth.SelectedItem;
            this.propertyGridPitWidth.SelectedObject = currentWidthStation;
            if (currentWidthStation != null)
            {
                this.textBoxLeftWidth.Text = currentWidthStation.LeftWidth.ToString();
                this.textBoxRightWidth.Text = currentWidthStation.RightWidth.ToString();
            }
        }

        /// <summary>
        /// A click on the entry that is already selected does not change the index, so it also
        /// calls SetCurrent to reload the boxes.
        /// </summary>
        private void listBoxPitWidth_Click(object sender, EventArgs e)
        {
            this.SetCurrent();
        }

        /// <summary>
        /// Checking or unchecking unlocks both width boxes; only the pick handlers lock one of
        /// them.
        /// </summary>
        private void checkBoxEinseitigEN_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxLeftWidth.Enabled = true;
            this.textBoxRightWidth.Enabled = true;
        }

        /// <summary>
        /// Fills only the text box with two decimals; currentStation is unchanged, so a later width
        /// pick while it is below zero overwrites this text.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            this.textBoxStation.Text =   formatTool.formatedStr( this.currentSewer.StartStatPitCalc,2);
        }

        private void buttonEnd_Click(object sender, EventArgs e)
        {
            this.textBoxStation.Text = formatTool.formatedStr(this.currentSewer.EndStatPitCalc, 2);
        }

        /// <summary>
        /// The grid edits the selected entry directly, so the list text and the outline are
        /// refreshed.
        /// </summary>
        private void propertyGridPitWidth_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            this.RefrehsData();
        }

		#region Vom Designer generierter Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Frees designer components only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private DevExpress.XtraEditors.LabelControl labelEN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		#endregion

        /// <summary>
        /// Designer-generated layout. The form has no ControlBox and is TopMost, and it hooks Load
        /// and FormClosing to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelEN = new DevExpress.XtraEditors.LabelControl();
            this.buttonPickLeft = new DevExpress.XtraEditors.SimpleButton();
            this.checkBoxEinseitigEN = new DevExpress.XtraEditors.CheckEdit();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGridPitWidth = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.listBoxPitWidth = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNew = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPickStat = new DevExpress.XtraEditors.SimpleButton();
            this.buttonStart = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDelAll = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPickWidthRight = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEnd = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxDescr = new DevExpress.XtraEditors.TextEdit();
            this.textBoxStation = new DevExpress.XtraEditors.TextEdit();
            this.textBoxRightWidth = new DevExpress.XtraEditors.TextEdit();
            this.textBoxLeftWidth = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEinseitigEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridPitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRightWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelEN);
            this.layoutControl1.Controls.Add(this.buttonPickLeft);
            this.layoutControl1.Controls.Add(this.checkBoxEinseitigEN);
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGridPitWidth);
            this.layoutControl1.Controls.Add(this.listBoxPitWidth);
            this.layoutControl1.Controls.Add(this.buttonSave);
            this.layoutControl1.Controls.Add(this.buttonNew);
            this.layoutControl1.Controls.Add(this.buttonPickStat);
            this.layoutControl1.Controls.Add(this.buttonStart);
            this.layoutControl1.Controls.Add(this.buttonDelAll);
            this.layoutControl1.Controls.Add(this.buttonPickWidthRight);
            this.layoutControl1.Controls.Add(this.buttonDel);
            this.layoutControl1.Controls.Add(this.buttonEnd);
            this.layoutControl1.Controls.Add(this.buttonCancel);
            this.layoutControl1.Controls.Add(this.textBoxDescr);
            this.layoutControl1.Controls.Add(this.textBoxStation);
            this.layoutControl1.Controls.Add(this.textBoxRightWidth);
            this.layoutControl1.Controls.Add(this.textBoxLeftWidth);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(692, 436);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelEN
            // 
            this.labelEN.AllowHtmlString = true;
            this.labelEN.Location = new System.Drawing.Point(12, 136);
            this.labelEN.Name = "labelEN";
            this.labelEN.Size = new System.Drawing.Size(4, 13);
            this.labelEN.StyleController = this.layoutControl1;
            this.labelEN.TabIndex = 23;
            this.labelEN.Text = "-";
            // 
            // buttonPickLeft
            // 
            this.buttonPickLeft.Location = new System.Drawing.Point(657, 12);
            this.buttonPickLeft.Name = "buttonPickLeft";
            this.buttonPickLeft.Size = new System.Drawing.Size(23, 20);
            this.buttonPickLeft.StyleController = this.layoutControl1;
            this.buttonPickLeft.TabIndex = 22;
            this.buttonPickLeft.Click += new System.EventHandler(this.buttonPickLeft_Click);
            // 
            // checkBoxEinseitigEN
            // 
            this.checkBoxEinseitigEN.Location = new System.Drawing.Point(12, 110);
            this.checkBoxEinseitigEN.Name = "checkBoxEinseitigEN";
            this.checkBoxEinseitigEN.Properties.Caption = "nur Regelprofil-Seite einseitig aufgraben";
            this.checkBoxEinseitigEN.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkBoxEinseitigEN.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxEinseitigEN.Size = new System.Drawing.Size(668, 22);
            this.checkBoxEinseitigEN.StyleController = this.layoutControl1;
            this.checkBoxEinseitigEN.TabIndex = 21;
            this.checkBoxEinseitigEN.CheckedChanged += new System.EventHandler(this.checkBoxEinseitigEN_CheckedChanged);
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(17, 329);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridPitWidth;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(225, 53);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 20;
            // 
            // propertyGridPitWidth
            // 
            this.propertyGridPitWidth.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridPitWidth.Location = new System.Drawing.Point(17, 205);
            this.propertyGridPitWidth.Name = "propertyGridPitWidth";
            this.propertyGridPitWidth.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridPitWidth.Size = new System.Drawing.Size(225, 120);
            this.propertyGridPitWidth.TabIndex = 19;
            this.propertyGridPitWidth.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridPitWidth_CellValueChanged);
            // 
            // listBoxPitWidth
            // 
            this.listBoxPitWidth.Location = new System.Drawing.Point(246, 205);
            this.listBoxPitWidth.Name = "listBoxPitWidth";
            this.listBoxPitWidth.Size = new System.Drawing.Size(429, 177);
            this.listBoxPitWidth.StyleController = this.layoutControl1;
            this.listBoxPitWidth.TabIndex = 18;
            this.listBoxPitWidth.SelectedIndexChanged += new System.EventHandler(this.listBoxPitWidth_SelectedIndexChanged);
            this.listBoxPitWidth.Click += new System.EventHandler(this.listBoxPitWidth_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 402);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(333, 22);
            this.buttonSave.StyleController = this.layoutControl1;
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "OK";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(17, 179);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(225, 22);
            this.buttonNew.StyleController = this.layoutControl1;
            this.buttonNew.TabIndex = 16;
            this.buttonNew.Text = "Neu anlegen";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonPickStat
            // 
            this.buttonPickStat.Location = new System.Drawing.Point(602, 60);
            this.buttonPickStat.Name = "buttonPickStat";
            this.buttonPickStat.Size = new System.Drawing.Size(23, 20);
            this.buttonPickStat.StyleController = this.layoutControl1;
            this.buttonPickStat.TabIndex = 15;
            this.buttonPickStat.Click += new System.EventHandler(this.buttonPickStat_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(629, 60);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(23, 20);
            this.buttonStart.StyleController = this.layoutControl1;
            this.buttonStart.TabIndex = 14;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonDelAll
            // 
            this.buttonDelAll.Location = new System.Drawing.Point(465, 179);
            this.buttonDelAll.Name = "buttonDelAll";
            this.buttonDelAll.Size = new System.Drawing.Size(210, 22);
            this.buttonDelAll.StyleController = this.layoutControl1;
            this.buttonDelAll.TabIndex = 13;
            this.buttonDelAll.Text = "alle Löschen";
            this.buttonDelAll.Click += new System.EventHandler(this.buttonDelAll_Click);
            // 
            // buttonPickWidthRight
            // 
            this.buttonPickWidthRight.Location = new System.Drawing.Point(657, 36);
            this.buttonPickWidthRight.Name = "buttonPickWidthRight";
            this.buttonPickWidthRight.Size = new System.Drawing.Size(23, 20);
            this.buttonPickWidthRight.StyleController = this.layoutControl1;
            this.buttonPickWidthRight.TabIndex = 12;
            this.buttonPickWidthRight.Click += new System.EventHandler(this.buttonPickWidthRight_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(246, 179);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(215, 22);
            this.buttonDel.StyleController = this.layoutControl1;
            this.buttonDel.TabIndex = 11;
            this.buttonDel.Text = "Löschen";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonEnd
            // 
            this.buttonEnd.Location = new System.Drawing.Point(656, 60);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Size = new System.Drawing.Size(24, 20);
            this.buttonEnd.StyleController = this.layoutControl1;
            this.buttonEnd.TabIndex = 10;
            this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(349, 402);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(331, 22);
            this.buttonCancel.StyleController = this.layoutControl1;
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxDescr
            // 
            this.textBoxDescr.EditValue = "";
            this.textBoxDescr.Location = new System.Drawing.Point(88, 84);
            this.textBoxDescr.Name = "textBoxDescr";
            this.textBoxDescr.Size = new System.Drawing.Size(592, 20);
            this.textBoxDescr.StyleController = this.layoutControl1;
            this.textBoxDescr.TabIndex = 7;
            // 
            // textBoxStation
            // 
            this.textBoxStation.Location = new System.Drawing.Point(88, 60);
            this.textBoxStation.Name = "textBoxStation";
            this.textBoxStation.Size = new System.Drawing.Size(510, 20);
            this.textBoxStation.StyleController = this.layoutControl1;
            this.textBoxStation.TabIndex = 6;
            // 
            // textBoxRightWidth
            // 
            this.textBoxRightWidth.Location = new System.Drawing.Point(88, 36);
            this.textBoxRightWidth.Name = "textBoxRightWidth";
            this.textBoxRightWidth.Size = new System.Drawing.Size(565, 20);
            this.textBoxRightWidth.StyleController = this.layoutControl1;
            this.textBoxRightWidth.TabIndex = 5;
            // 
            // textBoxLeftWidth
            // 
            this.textBoxLeftWidth.Location = new System.Drawing.Point(88, 12);
            this.textBoxLeftWidth.Name = "textBoxLeftWidth";
            this.textBoxLeftWidth.Size = new System.Drawing.Size(565, 20);
            this.textBoxLeftWidth.StyleController = this.layoutControl1;
            this.textBoxLeftWidth.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem14,
            this.layoutControlItem6,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlGroup1,
            this.layoutControlItem9,
            this.layoutControlItem7,
            this.layoutControlItem19,
            this.layoutControlItem18,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(692, 436);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textBoxLeftWidth;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(645, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Breite links (m):";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(64, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 379);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(672, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textBoxRightWidth;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(645, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Breite rechts (m):";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textBoxStation;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(590, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Station (m):";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textBoxDescr;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(672, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Beschreibung:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.buttonSave;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 390);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(337, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.buttonCancel;
            this.layoutControlItem6.Location = new System.Drawing.Point(337, 390);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(335, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonPickStat;
            this.layoutControlItem12.Location = new System.Drawing.Point(590, 48);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.buttonStart;
            this.layoutControlItem11.Location = new System.Drawing.Point(617, 48);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem13,
            this.layoutControlItem15});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 141);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(672, 238);
            this.layoutControlGroup1.Text = "Stationsbreiten:";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonDel;
            this.layoutControlItem8.Location = new System.Drawing.Point(229, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(219, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.buttonDelAll;
            this.layoutControlItem10.Location = new System.Drawing.Point(448, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(214, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.propertyGridPitWidth;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(229, 124);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.propertyDescriptionControl1;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(229, 57);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.buttonNew;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(229, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.listBoxPitWidth;
            this.layoutControlItem15.Location = new System.Drawing.Point(229, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(433, 181);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.buttonPickWidthRight;
            this.layoutControlItem9.Location = new System.Drawing.Point(645, 24);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonEnd;
            this.layoutControlItem7.Location = new System.Drawing.Point(644, 48);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(28, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.buttonPickLeft;
            this.layoutControlItem19.Location = new System.Drawing.Point(645, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checkBoxEinseitigEN;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(672, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelEN;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(672, 17);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // frmPitWidthDevEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 436);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmPitWidthDevEx";
            this.Text = "Stationsbreiten der Leitung";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPitWidth_FormClosing);
            this.Load += new System.EventHandler(this.frmPitWidth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEinseitigEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridPitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRightWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
