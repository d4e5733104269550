/*
 * Shows the active station as text in an edit box and on a zoom track bar, and keeps both in step
 * with the shared station state in RQ._Instance. The track bar works in integers, so every station
 * value is multiplied by 1000 on the way in and divided by 1000 on the way out. Moving the track
 * bar, pressing its arrow buttons or typing a station each sets the active station, refreshes the
 * graphic and retitles the top dock panel. Each handler detaches the other handlers while it sets
 * values on the controls, then reattaches them, so its own changes do not feed back into the other
 * handlers.
 */
using System;
using DevExpress.XtraEditors;

namespace quaveNia
{
    public class xctrlNavigation : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectHorizons;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemResetHorizons;
        private DevExpress.XtraLayout.LayoutControl layoutControlItemStation;
        private DevExpress.XtraEditors.TextEdit textEditStation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAktiveStation;
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControlStationen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        public xctrlNavigation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Static, so it is shared by every instance. A caller sets it to false before changing the
        /// text; the next text-change event then resets it to true and does nothing else, so
        /// exactly one change is skipped.
        /// </summary>
        public static bool useEvent = true;
        /// <summary>
        /// Setting EditValue raises textEditAktiveStation_EditValueChanged while that handler is
        /// attached, unless useEvent is false.
        /// </summary>
        public void setEditStationText (string stationString)
        {
            this.textEditStation.EditValue = stationString;
        }

        // TrackBar Stationen
        private void zoomTrackBarStationen_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Up arrow moves to the next station and any other button moves to the previous
            // one. If that neighbour is null, the active station stays as it was.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Up)
            {
                if (RQ._Instance._NaechsteStation != null)
                {
                    RQ._Instance._AktiveStation = RQ._Instance._NaechsteStation._Station;
                    MainForm._Instance.currentControlStationen.focusRow();
                }
            }
            else
            {
                if (RQ._Instance._VorherigeStation != null)
                {
                    RQ._Instance._AktiveStation = RQ._Instance._VorherigeStation._Station;
                    MainForm._Instance.currentControlStationen.focusRow();
                }
            }
            // Passing false keeps the track bar thumb on the new active station instead of
            // centring it.
            calculateTrackBar(false);

            MainForm._Instance.dockPanelTop.Text = "Profilansicht - " + RQ._Instance._AktiveStation.ToString();
        }

        /// <summary>
        /// Sets the track bar range to the stations around the active one. With calculateZoomValue
        /// set and both neighbours present, the thumb goes to the midpoint, using integer division:
        /// previous 10.0 and next 12.0 give 10000..12000 with the value 11000.
        /// </summary>
        public void calculateTrackBar (bool calculateZoomValue)
        {
            // Wert an EditValueChanging anpassen (loose focus calls this method like mad)
            zoomTrackBarControlStationen.Properties.LargeChange = 10;
            zoomTrackBarControlStationen.Properties.SmallChange = 10;
            zoomTrackBarControlStationen.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            zoomTrackBarControlStationen.Properties.EditValueChangedDelay = 1000;
            zoomTrackBarControlStationen.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            // damit das lose focus event hier nicht mehrfach triggert, einmal abgestellt werden muss (wird im event selbst wieder aktiviert)
            this.zoomTrackBarControlStationen.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zoomTrackBarStationen_EditValueChanging);
            // Both handlers are detached before Minimum, Maximum and Value change. Otherwise these
            // assignments would fire EditValueChanging and set the active station again.
            this.textEditStation.EditValueChanged -= new System.EventHandler(this.textEditAktiveStation_EditValueChanged);

            if (RQ._Instance._VorherigeStation != null && RQ._Instance._NaechsteStation != null)
            {
                zoomTrackBarControlStationen.Properties.Minimum = (int)(RQ._Instance._VorherigeStation._Station * 1000);
                zoomTrackBarControlStationen.Properties.Maximum = (int)(RQ._Instance._NaechsteStation._Station * 1000);

                if (calculateZoomValue)
                {
                    zoomTrackBarControlStationen.Value = zoomTrackBarControlStationen.Properties.Minimum 
                        + (zoomTrackBarControlStationen.Properties.Maximum - zoomTrackBarControlStationen.Properties.Minimum) / 2;
                } else {
                    zoomTrackBarControlStationen.Value = (int)(RQ._Instance._AktiveStation * 1000);
                }
                
                zoomTrackBarControlStationen.Enabled = true;

            } else if (RQ._Instance._VorherigeStation != null && RQ._Instance._NaechsteStation == null)
            {
                zoomTrackBarControlStationen.Properties.Minimum = (int)(RQ._Instance._VorherigeStation._Station * 1000);
                zoomTrackBarControlStationen.Properties.Maximum = (int)(RQ._Instance._AktiveStation * 1000);
                zoomTrackBarControlStationen.Value = zoomTrackBarControlStationen.Properties.Maximum;
                zoomTrackBarControlStationen.Enabled = true;

            } else if (RQ._Instance._VorherigeStation == null && RQ._Instance._NaechsteStation != null)
            {
                zoomTrackBarControlStationen.Properties.Minimum = (int)(RQ._Instance._AktiveStation * 1000);
                zoomTrackBarControlStationen.Properties.Maximum = (int)(RQ._Instance._NaechsteStation._Station * 1000);
                zoomTrackBarControlStationen.Value = zoomTrackBarControlStationen.Properties.Minimum;

                zoomTrackBarControlStationen.Enabled = true;
            } else {
                // With no neighbour on either side, the bar is disabled and its range collapses to
                // 0..0.
                zoomTrackBarControlStationen.Enabled = false;

                zoomTrackBarControlStationen.Properties.Minimum = 0;
                zoomTrackBarControlStationen.Properties.Maximum = 0;
            }

            // Reattaching both handlers here restores the wiring set up in InitializeComponent.
            this.zoomTrackBarControlStationen.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zoomTrackBarStationen_EditValueChanging);
            this.textEditStation.EditValueChanged += new System.EventHandler(this.textEditAktiveStation_EditValueChanged);
        }

        /// <summary>
        /// Turns the thumb position back into a station, for example 12345 into 12.345. The
        /// text-change handler stays detached until the graphic and the title are updated, so
        /// changes to the text box made during that time do not re-enter it.
        /// </summary>
        private void zoomTrackBarStationen_EditValueChanging (object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            this.textEditStation.EditValueChanged -= new System.EventHandler(this.textEditAktiveStation_EditValueChanged);
         
            // damit das EditValueChanged hier als einScroll registriert wird
            double _stationm = Convert.ToDouble(e.NewValue.ToString()) / 1000;

            RQ._Instance._AktiveStation = _stationm;
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);

            MainForm._Instance.dockPanelTop.Text = "Profilansicht - " + RQ._Instance._AktiveStation.ToString();

            this.textEditStation.EditValueChanged += new System.EventHandler(this.textEditAktiveStation_EditValueChanged);
        }

        /// <summary>
        /// Reads a typed station, moves the track bar range and value to match it, and updates the
        /// graphic. Both handlers are detached while this runs, so the value written back below
        /// does not trigger either handler again.
        /// </summary>
        private void textEditAktiveStation_EditValueChanged(object sender, EventArgs e)
        {
            if (useEvent == false) {
                useEvent = true;
                return; 
            }

            this.zoomTrackBarControlStationen.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zoomTrackBarStationen_EditValueChanging);

            // damit das EditValueChange hier als einScroll registriert wird
            this.textEditStation.EditValueChanged -= new System.EventHandler(this.textEditAktiveStation_EditValueChanged);

            // Empty text is replaced by the current active station, and the track bar is left
            // unchanged.
            if (string.IsNullOrEmpty(this.textEditStation.EditValue?.ToString()))
            {
                this.textEditStation.EditValue = RQ._Instance._AktiveStation.ToString();
            }
            else
            {
                double _doubleVal = 0;
                bool _hasValue = double.TryParse(this.textEditStation.EditValue.ToString(), out _doubleVal);
                // Text that does not parse keeps the current active station.
                if (!_hasValue)
                {
                    _doubleVal = RQ._Instance._AktiveStation;
                }

                RQ._Instance._AktiveStation = _doubleVal;

                // More than 10 outside the first or last station, the range becomes ±10 around the
                // value: 500 gives 490000..510000.
                if (_doubleVal < RQ._Instance._ErsteStation._Station - 10 || _doubleVal > RQ._Instance._LetzteStation._Station + 10)
                {
                    int _minVal = (int)((_doubleVal - 10) * 1000);
                    int _maxVal = (int)((_doubleVal + 10) * 1000);

                    zoomTrackBarControlStationen.Properties.Minimum = _minVal;
                    zoomTrackBarControlStationen.Properties.Maximum = _maxVal;
                }
                else if (_doubleVal < RQ._Instance._ErsteStation._Station)
                {
                    double _add = RQ._Instance._ErsteStation._Station - _doubleVal;

                    zoomTrackBarControlStationen.Properties.Minimum = (int)((_doubleVal - _add) * 1000);
                    zoomTrackBarControlStationen.Properties.Maximum = (int)(RQ._Instance._ErsteStation._Station * 1000);
                }
                else if (_doubleVal > RQ._Instance._LetzteStation._Station)
                {
                    double _add = _doubleVal - RQ._Instance._LetzteStation._Station;

                    zoomTrackBarControlStationen.Properties.Minimum = (int)(RQ._Instance._LetzteStation._Station * 1000);
                    zoomTrackBarControlStationen.Properties.Maximum = (int)((_doubleVal + _add) * 1000);
                }
                else
                {
                    // Finds the pair of active stations that strictly encloses the value and uses
                    // them as the range. If the value equals a station exactly, no pair matches
                    // and the previous range is kept.
                    for (int j = 0; j < RQ._Instance._ActiveStationenList.Count - 1; j++)
                    {
                        if (_doubleVal > RQ._Instance._ActiveStationenList[j]._Station)
                        {
                            if (_doubleVal < RQ._Instance._ActiveStationenList[j + 1]._Station)
                            {
                                zoomTrackBarControlStationen.Properties.Minimum = (int)(RQ._Instance._ActiveStationenList[j]._Station * 1000);
                                zoomTrackBarControlStationen.Properties.Maximum = (int)(RQ._Instance._ActiveStationenList[j + 1]._Station * 1000);
                            }
                        }
                    }
                }
                zoomTrackBarControlStationen.Value = (int)(_doubleVal * 1000);
            }

            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);

            // The title uses the text box value, which in the empty case is the restored active
            // station.
            MainForm._Instance.dockPanelTop.Text = "Profilansicht - " + this.textEditStation.EditValue?.ToString();

            this.zoomTrackBarControlStationen.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zoomTrackBarStationen_EditValueChanging);
            this.textEditStation.EditValueChanged += new System.EventHandler(this.textEditAktiveStation_EditValueChanged);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer component container when it has been created.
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
        /// Builds the layout, with the text box on top and the track bar below it. It also attaches
        /// the ButtonPressed, EditValueChanging and EditValueChanged handlers that the methods
        /// above detach and reattach.
        /// </summary>
        private void InitializeComponent()
        {
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemSelectHorizons = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemResetHorizons = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControlItemStation = new DevExpress.XtraLayout.LayoutControl();
            this.zoomTrackBarControlStationen = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.textEditStation = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAktiveStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStation)).BeginInit();
            this.layoutControlItemStation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlStationen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAktiveStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSelectHorizons,
            this.barButtonItemResetHorizons});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(889, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 55);
            this.barDockControlBottom.Size = new System.Drawing.Size(889, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 55);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(889, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 55);
            // 
            // barButtonItemSelectHorizons
            // 
            this.barButtonItemSelectHorizons.Hint = "Horizonte auswählen";
            this.barButtonItemSelectHorizons.Id = 0;
            this.barButtonItemSelectHorizons.Name = "barButtonItemSelectHorizons";
            this.barButtonItemSelectHorizons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItemResetHorizons
            // 
            this.barButtonItemResetHorizons.Hint = "Horizonte zurücksetzen";
            this.barButtonItemResetHorizons.Id = 1;
            this.barButtonItemResetHorizons.Name = "barButtonItemResetHorizons";
            this.barButtonItemResetHorizons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // layoutControlItemStation
            // 
            this.layoutControlItemStation.AllowCustomization = false;
            this.layoutControlItemStation.Controls.Add(this.zoomTrackBarControlStationen);
            this.layoutControlItemStation.Controls.Add(this.textEditStation);
            this.layoutControlItemStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlItemStation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemStation.Name = "layoutControlItemStation";
            this.layoutControlItemStation.Root = this.layoutControlGroup2;
            this.layoutControlItemStation.Size = new System.Drawing.Size(889, 55);
            this.layoutControlItemStation.TabIndex = 6;
            this.layoutControlItemStation.Text = "layoutControl1";
            // 
            // zoomTrackBarControlStationen
            // 
            this.zoomTrackBarControlStationen.EditValue = null;
            this.zoomTrackBarControlStationen.Location = new System.Drawing.Point(12, 27);
            this.zoomTrackBarControlStationen.MenuManager = this.barManager1;
            this.zoomTrackBarControlStationen.Name = "zoomTrackBarControlStationen";
            this.zoomTrackBarControlStationen.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarControlStationen.Size = new System.Drawing.Size(865, 23);
            this.zoomTrackBarControlStationen.StyleController = this.layoutControlItemStation;
            this.zoomTrackBarControlStationen.TabIndex = 5;
            this.zoomTrackBarControlStationen.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.zoomTrackBarStationen_ButtonPressed);
            this.zoomTrackBarControlStationen.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zoomTrackBarStationen_EditValueChanging);
            // 
            // textEditStation
            // 
            this.textEditStation.Location = new System.Drawing.Point(12, 3);
            this.textEditStation.MenuManager = this.barManager1;
            this.textEditStation.Name = "textEditStation";
            this.textEditStation.Size = new System.Drawing.Size(865, 20);
            this.textEditStation.StyleController = this.layoutControlItemStation;
            this.textEditStation.TabIndex = 4;
            this.textEditStation.EditValueChanged += new System.EventHandler(this.textEditAktiveStation_EditValueChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAktiveStation,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(889, 55);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemAktiveStation
            // 
            this.layoutControlItemAktiveStation.Control = this.textEditStation;
            this.layoutControlItemAktiveStation.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItemAktiveStation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAktiveStation.Name = "layoutControlItemAktiveStation";
            this.layoutControlItemAktiveStation.Size = new System.Drawing.Size(869, 24);
            this.layoutControlItemAktiveStation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAktiveStation.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.zoomTrackBarControlStationen;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(869, 29);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xctrlNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlItemStation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlNavigation";
            this.Size = new System.Drawing.Size(889, 55);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStation)).EndInit();
            this.layoutControlItemStation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlStationen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAktiveStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
