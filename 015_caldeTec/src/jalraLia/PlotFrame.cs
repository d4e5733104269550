/*
 * Models a rectangular plot frame placed in a drawing. The user picks a lower-left point and a
 * second point that gives the direction. The frame's three other corners are derived from the
 * paper size, the scale and the margins. CreateFrame picks the first point, then drags the second
 * through the static tempWindow and DraggWindowFunction. CalculateByTwoPoints is the central step
 * after every edit: grips, transforms, dragging and final creation all call it to rebuild
 * rightPointCalc and the two upper corners. createBackup and restoreBackup copy state through
 * createClone, and DefineSerializationData reads and writes the frame in stream versions 1 to 6.
 */
using System;
using talreVio;
using System.ComponentModel;
using lorlaZa;
using System.Windows.Forms;
using galnono;
using caldero;
using solsaBex;
using torvaRel;
using GeometrieManager;
using PlotFormat = solsaBex.garvotor_definition_planrahmen.PlotFormat;
using PlotRahmenFormat = solsaBex.garvotor_definition_planrahmen.PlotRahmenFormat;

namespace jalraLia
{
    /// <summary>
    /// Implements the drawing, transform, grip, serialization and plot-frame interfaces. The IF_
    /// methods at the end forward to the members above.
    /// </summary>
    public class PlotFrame : garvotor_interface_drawable, garvotor_interface_transformable, garvotor_interface_grip, SerializationInterface, isl_interface_planrahmen_plotframe
    {
        #region Klassenvariablen
        /// <summary>
        /// Holds a snapshot set by createBackup. restoreBackup and calculateByMoving read it, and
        /// it stays null until createBackup runs.
        /// </summary>
        private PlotFrame backUpWin = null;

        /// <summary>
        /// Layout and world lengths agree at this scale. ToWorld and ToLayout divide by it, so at
        /// _scale 500 a 100 mm layout length becomes 50 world units.
        /// </summary>
        public const double DEFAULT_SCALE = 1000.0;
        public const double DEFAULT_WIDTH = 210.0;
        public const double DEFAULT_HEIGHT = 297.0;

        PlotRahmenFormat _plotRahmenFormat;
        /// <summary>
        /// Only CalculateCenterPoint reads this flag. It is not serialized and not copied by
        /// createClone.
        /// </summary>
        public bool UseCompletePageHeight = false;										// Legt fest ob die gesamte Papierhöhe genutzt wird, oder Margins eingerechnet werden sollen

        /// <summary>
        /// While true, CalculateWidth in freiHoehe format derives the width from the distance
        /// between the two user points. CreateFrame sets it only for the duration of the
        /// interactive pick.
        /// </summary>
        bool _allowCalculatingWidth;
        #endregion

        #region Legende
        /// <summary>
        /// These are name links rather than direct references. DrawOrder and VisibilitySetting
        /// resolve them on each read through GetOriginal, and they stay null when no setting was
        /// assigned.
        /// </summary>
        CommonDataDrawOrderNameLink _drawOrderLink = null;
        CommonDataVisibilitySettingNameLink _visibilitySettingLink = null;
        #endregion

        #region Wichtige Eigenschaften
        string _name = "";                                                             // Name des Ausschnittes

        /// <summary>
        /// Only the left point is a fixed anchor. The right point supplies just a direction once
        /// CalculateByTwoPoints has snapped it onto rightPointCalc.
        /// </summary>
        public GeoPoint leftPointByUser = new GeoPoint(); // der linke untere Punkt, den der Anwender in die Zeichnung stezt
        public GeoPoint rightPointByUser = new GeoPoint();// der rechte untere Punkt, der von den userirack berechnet wird

        public GeoPoint rightPointCalc = new GeoPoint();      // der berechnetet untere rechte Punkt
        public GeoPoint rightPointCalcUpper = new GeoPoint(); // der berechnetet obere rechte Punkt
        public GeoPoint leftPointCalcUpper = new GeoPoint();  // der berechnetet obere linke Punkt

        /// <summary>
        /// Used as the layout height only in the two free formats. CalculateHeight ignores it for
        /// the A formats.
        /// </summary>
        private double _heightDefByUser = DEFAULT_HEIGHT;                                  // die Höhe eingetragen vom Benutzer
        /// <summary>
        /// Starts at DEFAULT_HEIGHT. CalculateWidth overwrites this field for the A formats, and
        /// also for freiHoehe while _allowCalculatingWidth is set, so reading Width can change it.
        /// </summary>
        private double _widthDefByUser = DEFAULT_HEIGHT;                                   // die Breite eingetragen vom Benutzer

        /// <summary>
        /// Scale denominator used by ToWorld and ToLayout against DEFAULT_SCALE.
        /// </summary>
        double _scale = DEFAULT_SCALE;                                                     // der Maßstab

        /// <summary>
        /// Cached world-space height between the top and bottom margins. CalculateInnerHeight
        /// refreshes it, and the corner calculations read it afterwards.
        /// </summary>
        double _innerHeight = DEFAULT_HEIGHT;

        PlotFormat _plotFormat = PlotFormat.freiHoehe;                                     // das Format der zu plottenden Seite
        #endregion

        #region Weitere Eigenschaften
        /// <summary>
        /// The margins are layout lengths subtracted from the page size before conversion to world
        /// units. Only IF_SetMargin_MM changes them, and they are neither serialized nor cloned.
        /// </summary>
        double _leftMargin = 25;   // Standardeinstellung für den linken Rand
        double _rightMargin = 5;   // Standardeinstellung für den rechten Rand
        double _topMargin = 5;     // Standardeinstellung für den oberen Rand
        double _bottomMargin = 5;  // Standardeinstellung für den unteren Rand
        #endregion

        #region Eigenschaften im Zusammenhang mit der Legende
        /// <summary>
        /// Matched against the IDs in the legend list by GetLegend.
        /// </summary>
        Guid legendID = new Guid();
        int legendLocation = 3;
        double legendScale = 1.0;
        #endregion

        #region Eigenschaften im Zusammenhang mit dem Stempel
        string stempelName = "";
        int stempelLocation = 1;
        double stempelScale = 1.0;
        #endregion

        #region Drawing

        /// <summary>
        /// Selects the branch of dragWindow. rotateWin has no branch there, so it only causes a
        /// redraw.
        /// </summary>
        public enum dragModeWindows
		{
			newWin, moveWin, rotateWin
		}
		public dragModeWindows dragMode;

        /// <summary>
        /// Gibt an, ob der Rahmen überhaupt aktiv ist, dh im Plotcenter angezeigt wird und damit auch geplottet wird
        /// </summary>
        bool isActiv = false;
        /// <summary>
        /// The normal path of draw returns without output while this is false. The highlight path
        /// ignores it.
        /// </summary>
        public bool IsActiv
        {
            get { return isActiv; }
            set { isActiv = value; }
        }

        /// <summary>
        /// Gibt an ob der Rahmen gezeichnet werden darf.
        /// </summary>
        static bool drawPlotFrame = true;
        /// <summary>
        /// Shared by every PlotFrame because the backing field is static. Setting it to false
        /// suppresses normal drawing of all frames at once.
        /// </summary>
        public static bool DrawPlotFrame
        {
            get { return drawPlotFrame; }
            set { drawPlotFrame = value; }
        }

        /// <summary>
        /// tempWindow
        /// </summary>
        public static PlotFrame tempWindow = null;
        #endregion

        #region Properties
        public Guid LegendID
        {
            get { return legendID; }
            set { legendID = value; }
        }

        public int LegendLocation
        {
            get { return legendLocation; }
            set { legendLocation = value; }
        }

        public double LegendScale
        {
            get { return legendScale; }
            set { legendScale = value; }
        }

        public string StempelName
        {
            get { return stempelName; }
            set { stempelName = value; }
        }

        public int StempelLocation
        {
            get { return stempelLocation; }
            set { stempelLocation = value; }
        }

        public double StempelScale
        {
            get { return stempelScale; }
            set { stempelScale = value; }
        }

        /// <summary>
        /// Returns null when no draw order was set. Otherwise it returns whatever the stored link
        /// resolves to.
        /// </summary>
        public CommonDataDrawOrder DrawOrder
        {
            get { return _drawOrderLink?.GetOriginal(); }
        }

        public CommonDataVisibilitySetting VisibilitySetting
        {
            get { return _visibilitySettingLink?.GetOriginal(); }
        }

        /// <summary>
        /// Measured from the anchor to the computed lower-right corner, not to the user's right
        /// point, so it only reflects the current state after CalculateByTwoPoints.
        /// </summary>
        public double Rotation
        {
            get
            {
                return GeoTool.Get().CoordDirection(leftPointByUser.X, leftPointByUser.Y, rightPointCalc.X, rightPointCalc.Y);
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Stops at the first legend whose ID matches. That legend is returned only if CheckLoad
        /// succeeds for its local path, otherwise null. isMessageOutput is passed through to
        /// CheckLoad, and null also results when no ID matches.
        /// </summary>
        public GARVOTOR_Legend GetLegend(bool isMessageOutput = true)
        {
            foreach (GARVOTOR_Legend actLegend in talreVio.Fachkonzept._Instance.LocalLegendList)
            {
                if (actLegend.ID.Equals(legendID))
                {
                    if (talreVio.Fachkonzept._Instance.CheckLoad(actLegend.GetLocalPath(), isMessageOutput))
                        return actLegend;
                    else
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the configured entry equal to stempelName, or an empty string when the name is
        /// not in the configured list.
        /// </summary>
        public string GetStempelName()
        {
            foreach (string stempel in teldeLin.Fachkonzept._Instance._ConfigStempelNameList)
            {
                if (stempel.Equals(this.stempelName))
                    return stempel;
            }

            return "";
        }
        #endregion

        #region IDrawingCommon Member
        /// <summary>
        /// Draws with the fixed line width 0.1 and always reports success.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            draw(GL, 0.1);
            return true;
        }
        #endregion

        #region ITransform-Member

        /// <summary>
        /// Only the two user points are transformed. The computed corners are rebuilt by
        /// CalculateByTwoPoints, so the frame keeps its paper size and follows only the new
        /// position and direction.
        /// </summary>
        public void Transform(transformationDefinitionBase transform)
        {
            transform.Transform(leftPointByUser);
            transform.Transform(rightPointByUser);
            bool ok = CalculateByTwoPoints();
        }

		/// <summary>
		/// Same steps as Transform: the user points move and the corners are recomputed from them.
		/// </summary>
		public void TransformProject(transformationDefinitionBase transform)
		{
			transform.Transform(leftPointByUser);
			transform.Transform(rightPointByUser);
			bool ok = CalculateByTwoPoints();
		}
        #endregion

        #region IInteractiveObject-Member

		public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
			// Grip index 0 is the left anchor and index 1 is the right direction point. The change
			// branch below relies on these indices.
			if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
			{
				grip.AddGripPoint(leftPointByUser,0);
				grip.AddGripPoint(rightPointByUser,1);
				return;
			}
			
			if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
			{
				foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
				{
					graphicInteractiveGripTool.GripPoint currGripPoint = gp;
					// Moving the anchor shifts the right point by the same delta. For example,
					// dragging the anchor by (10, 5) moves both points by (10, 5), so the
					// direction is kept and the frame is translated.
					if (currGripPoint.index == 0)
					{
						double dx = currGripPoint.X - leftPointByUser.X;
						double dy = currGripPoint.Y - leftPointByUser.Y;
						leftPointByUser.X=currGripPoint.X;
						leftPointByUser.Y=currGripPoint.Y;
						
						rightPointByUser.X+=dx;
						rightPointByUser.Y+=dy;
					}
					else if (currGripPoint.index == 1)
					{
						// Moving only the right point changes the direction. In freiHoehe the
						// width changes only while _allowCalculatingWidth is set, so a grip edit
						// after creation rotates the frame rather than resizing it.
						rightPointByUser.X=currGripPoint.X;
						rightPointByUser.Y=currGripPoint.Y;
					}
				}

				// Runs once after all changed grips are applied, and snaps rightPointByUser back
				// onto the computed corner.
				bool ok = CalculateByTwoPoints();
				
				return;
			}

			// Selecting a grip only refreshes the corners without moving any point.
			if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GripPointSelected)
			{
				bool ok = CalculateByTwoPoints();
				
				return;
			}
        }
        #endregion

        #region Berechnungen
        /// <summary>
        /// Berechnung der Breite und Höhe 
        /// </summary>
        public double GetFrameWidth()
        {
            // Delegates to CalculateWidth, which may overwrite _widthDefByUser as a side effect.
            return CalculateWidth();
        }
        public double GetFrameHeight()
        {
            return CalculateHeight();
        }

        /// <summary>
        /// Both branches walk half the frame length along the frame direction from the anchor, then
        /// half the height at a right angle to it.
        /// </summary>
        public void CalculateCenterPoint(out double centerx, out double centery)
        {
            centerx = 0.0;
            centery = 0.0;

            // In this branch the lengths come from the current point positions, the
            // anchor-to-right-point distance and the anchor-to-upper-left distance. It therefore
            // depends on CalculateByTwoPoints having run.
            if (UseCompletePageHeight)
            {
                GeoPoint center1 = new GeoPoint();
                GeoPoint center2 = new GeoPoint();

                double framedir = GeoTool.Get().PointDirection(leftPointByUser, rightPointByUser);
                double centerdist1 = GeoTool.Get().PointDistance(leftPointByUser, rightPointByUser) / 2.0;
                double centerdist2 = (GeoTool.Get().PointDistance(leftPointByUser, leftPointCalcUpper) / 2.0);

                bool b1 = GeoTool.Get().CalculatePointVector(leftPointByUser, centerdist1, framedir, ref center1);
                bool b2 = GeoTool.Get().CalculatePointVector(center1, centerdist2, framedir + Math.PI / 2.0, ref center2);

                centerx = center2.X;
                centery = center2.Y;
            }
            else
            {
                GeoPoint center1 = new GeoPoint();
                GeoPoint center2 = new GeoPoint();
                // Here the lengths are recalculated from the format, scale and margins, so the
                // center matches the size the settings give even if the corners are stale.
                CalculateInnerHeight();
                double framedir = GeoTool.Get().PointDirection(leftPointByUser, rightPointByUser);
                bool b1 = GeoTool.Get().CalculatePointVector(leftPointByUser, CalculateInnerWidth() / 2.0, framedir, ref center1);
                bool b2 = GeoTool.Get().CalculatePointVector(center1, _innerHeight / 2.0, framedir + Math.PI / 2.0, ref center2);

                centerx = center2.X;
                centery = center2.Y;
            }
        }
        #endregion

        #region Eigenschaften
        [Description("Name des Ausschnitts")]
        [DisplayName("Name")]
        [Category("Plotfenster")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string _Name
        {
            set { _name = value; }
            get { return _name; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        [DisplayName("Punkt rechts")]
        [Category("Unsichtbar")]
        [Description("rechter Punkt")]
        public GeoPoint _RightPoint
        {
            set { rightPointByUser = value; }
            get { return rightPointByUser; }
        }

        [Description("linker Punkt")]
        [DisplayName("Punkt links")]
        [Category("Unsichtbar")]
        [Browsable(false)]
        [ReadOnly(false)]
        public GeoPoint _LeftPoint
        {
            set { leftPointByUser = value; }
            get { return leftPointByUser; }
        }

        [Description("Bezeichnung des Formates")]
        [DisplayName("Format")]
        [Category("Plotfenster")]
        [Browsable(true)]
        [ReadOnly(false)]
        public PlotFormat _PlotFormat
        {
            set { _plotFormat = value; }
            get { return _plotFormat; }
        }

        [Description("Drucken des Rahmens")]
        [DisplayName("Rahmen")]
        [Category("Plotfenster")]
        [Browsable(true)]
        [ReadOnly(false)]
        public PlotRahmenFormat _PlotRahmenFormat
        {
            set { _plotRahmenFormat = value; }
            get { return _plotRahmenFormat; }
        }

        [Description("Höhes des Ausschnitts")]
        [DisplayName("Höhe")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Category("Plotfenster")]
        public double Height
        {
            // Only stores the value. The frame corners change when CalculateByTwoPoints next runs,
            // and the value is used only by the free formats.
            set { 
                _heightDefByUser = value; 
            }
            // Returns the format height, a fixed A-size value or the user value, not the stored
            // field.
            get { 
                return CalculateHeight(); 
            }
        }

        [Description("Breite des Ausschnitts")]
        [DisplayName("Breite")]
        [Category("Plotfenster")]
        [Browsable(true)]
        [ReadOnly(false)]
        public double Width
        {
            // Only stores the value. CalculateWidth replaces it for the A formats, and for
            // freiHoehe while _allowCalculatingWidth is set.
            set { 
                _widthDefByUser = value;
            }
            // Reading goes through CalculateWidth and can therefore rewrite _widthDefByUser.
            get { 
                return CalculateWidth(); 
            }
        }

        [Description("Maßstab des Ausschnitts")]
        [DisplayName("Maßsatb")]
        [Category("Plotfenster")]
        [Browsable(true)]
        [ReadOnly(false)]
        public double _Scale
        {
            set
            {
                _scale = value;
            }
            get
            {
                return _scale;
            }
        }
        #endregion

        #region SerializationInterface-Member

        /// <summary>
        /// Each version block reads or writes the fields in a fixed order, and each newer version
        /// appends fields to the one before. Reordering any line breaks existing streams. The two
        /// upper corners, the margins, _innerHeight and UseCompletePageHeight are not stored, so
        /// the corners need CalculateByTwoPoints after loading.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 6 as the current version. The branches below handle older streams by their
            // recorded version.
            cb.HandleVersion(6);

            if (cb.SerializationVersion == 6)
            {
                cb.AddString(ref _name);
                cb.AddObject(leftPointByUser);
                cb.AddObject(rightPointByUser);
                cb.AddObject(rightPointCalc);
                cb.AddDouble(ref _heightDefByUser);
                cb.AddDouble(ref _scale);
                cb.AddDouble(ref _widthDefByUser);
                // The enums travel as integers, so the numeric values of PlotFormat and
                // PlotRahmenFormat must stay stable for stored frames to load.
                _plotFormat = (PlotFormat)cb.AddEnum((int)_plotFormat);
                _plotRahmenFormat = (PlotRahmenFormat)cb.AddEnum((int)_plotRahmenFormat);
                // Stempel und Legende
                legendID = cb.AddGUID(legendID);
                cb.AddInt(ref legendLocation);
                cb.AddDouble(ref legendScale);
                cb.AddString(ref stempelName);
                cb.AddInt(ref stempelLocation);
                cb.AddDouble(ref stempelScale);
                // sonstiges
                cb.AddBool(ref isActiv);
                // isActiv occupies two consecutive boolean slots in the version 5 and 6 layout.
                // Both calls must stay for the stream positions to line up.
                cb.AddBool(ref isActiv);
                // New in version 6: nullable links to the draw order and the visibility setting,
                // placed after the version 5 fields.
                _drawOrderLink = cb.AddObjectNullable(_drawOrderLink);
                _visibilitySettingLink = cb.AddObjectNullable(_visibilitySettingLink);
            }
			else if (cb.SerializationVersion == 5)
			{
				// Version 5 is the version 6 layout without the two nullable links, so those links
				// keep their current values on load.
				cb.AddString(ref _name);
				cb.AddObject(leftPointByUser);
				cb.AddObject(rightPointByUser);
				cb.AddObject(rightPointCalc);
				cb.AddDouble(ref _heightDefByUser);
				cb.AddDouble(ref _scale);
				cb.AddDouble(ref _widthDefByUser);
				_plotFormat = (PlotFormat)cb.AddEnum((int)_plotFormat);
				_plotRahmenFormat = (PlotRahmenFormat)cb.AddEnum((int)_plotRahmenFormat);
				// Stempel und Legende
				legendID = cb.AddGUID(legendID);
				cb.AddInt(ref legendLocation);
				cb.AddDouble(ref legendScale);
				cb.AddString(ref stempelName);
				cb.AddInt(ref stempelLocation);
				cb.AddDouble(ref stempelScale);
				// sonstiges
				cb.AddBool(ref isActiv);
                cb.AddBool(ref isActiv);    
			}
			else if (cb.SerializationVersion == 4)
			{
				// Version 4 ends after the stamp fields and has no active flag, so isActiv keeps
				// its current value.
				cb.AddString(ref _name);
				cb.AddObject(leftPointByUser);
				cb.AddObject(rightPointByUser);
				cb.AddObject(rightPointCalc);
				cb.AddDouble(ref _heightDefByUser);
				cb.AddDouble(ref _scale);
				cb.AddDouble(ref _widthDefByUser);
				_plotFormat = (PlotFormat)cb.AddEnum((int)_plotFormat);
				_plotRahmenFormat = (PlotRahmenFormat)cb.AddEnum((int)_plotRahmenFormat);
				// Stempel und Legende
				legendID = cb.AddGUID(legendID);
				cb.AddInt(ref legendLocation);
				cb.AddDouble(ref legendScale);
				cb.AddString(ref stempelName);
				cb.AddInt(ref stempelLocation);
				cb.AddDouble(ref stempelScale);
			}
			else if (cb.SerializationVersion == 3)
			{
				// Version 3 adds only the legend ID, location and scale after the version 2
				// fields.
				cb.AddString(ref _name);
				cb.AddObject(leftPointByUser);
				cb.AddObject(rightPointByUser);
				cb.AddObject(rightPointCalc);
				cb.AddDouble(ref _heightDefByUser);
				cb.AddDouble(ref _scale);
				cb.AddDouble(ref _widthDefByUser);
				_plotFormat = (PlotFormat)cb.AddEnum((int)_plotFormat);
				_plotRahmenFormat = (PlotRahmenFormat)cb.AddEnum((int)_plotRahmenFormat);
				// Stempel und Legende
				legendID = cb.AddGUID(legendID);
				cb.AddInt(ref legendLocation);
				cb.AddDouble(ref legendScale);
			}
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 is the first layout with the frame format enum.
                cb.AddString(ref _name);
                cb.AddObject(leftPointByUser);
                cb.AddObject(rightPointByUser);
                cb.AddObject(rightPointCalc);
                cb.AddDouble(ref _heightDefByUser);
                cb.AddDouble(ref _scale);
                cb.AddDouble(ref _widthDefByUser);
                _plotFormat = (PlotFormat)cb.AddEnum((int)_plotFormat);
                _plotRahmenFormat = (PlotRahmenFormat)cb.AddEnum((int)_plotRahmenFormat);
            }
            else
            {
                cb.AddString(ref _name);
                cb.AddObject(leftPointByUser);
                cb.AddObject(rightPointByUser);
                cb.AddObject(rightPointCalc);
                cb.AddDouble(ref _heightDefByUser);
                cb.AddDouble(ref _scale);
                cb.AddDouble(ref _widthDefByUser);
                _plotFormat = (PlotFormat)cb.AddEnum((int)_plotFormat);
                // Version 1 files have no frame format, so the default withOutline is used.
                _plotRahmenFormat = PlotRahmenFormat.withOutline;      // neue Eigenschaft erhält den Standardwert
            }
        }
        #endregion 

        #region Sonstiges
        /// <summary>
        /// Saves a deep copy of the current state so an interactive edit can be undone by
        /// restoreBackup or used as the origin by calculateByMoving.
        /// </summary>
        public void createBackup()
        {
            backUpWin = new PlotFrame();
            createClone(this, backUpWin);
        }
        /// <summary>
        /// Copies the snapshot back and clears it, so a second call does nothing until createBackup
        /// runs again.
        /// </summary>
        public void restoreBackup()
        {
            if (backUpWin != null)
            {
                createClone(backUpWin, this);
                backUpWin = null;
            }
        }
        /// <summary>
        /// Drops the snapshot, which makes calculateByMoving return false afterwards.
        /// </summary>
        public void disposeBackup()
        {
            backUpWin = null;
        }

        /// <summary>
        /// Points are copied with createCopy so the two frames share no GeoPoint instances.
        /// isActiv, the margins, UseCompletePageHeight and _allowCalculatingWidth are not copied.
        /// </summary>
        public void createClone(PlotFrame sourceWin, PlotFrame destinationWin)
        {
            destinationWin._name = sourceWin._name;

            destinationWin._heightDefByUser = sourceWin._heightDefByUser;
            destinationWin._innerHeight = sourceWin._innerHeight;
            destinationWin._widthDefByUser = sourceWin._widthDefByUser;
            destinationWin._scale = sourceWin._scale;
            destinationWin._plotFormat = sourceWin._plotFormat;
            destinationWin._plotRahmenFormat = sourceWin._plotRahmenFormat;

            destinationWin.leftPointByUser = sourceWin.leftPointByUser.createCopy();
            destinationWin.rightPointByUser = sourceWin.rightPointByUser.createCopy();
            destinationWin.rightPointCalc = sourceWin.rightPointCalc.createCopy();
            destinationWin.rightPointCalcUpper = sourceWin.rightPointCalcUpper.createCopy();
            destinationWin.leftPointCalcUpper = sourceWin.leftPointCalcUpper.createCopy();

            // Stempel und Legende
            destinationWin.stempelName = sourceWin.stempelName;
            destinationWin.stempelLocation = sourceWin.stempelLocation;
            destinationWin.stempelScale = sourceWin.stempelScale;
            destinationWin.legendID = sourceWin.legendID;
            destinationWin.legendLocation = sourceWin.legendLocation;
            destinationWin.legendScale = sourceWin.legendScale;

            // Zeichenreihenfolge und Sichtbarkeiteinstellungen
            destinationWin.SetDrawOrder(sourceWin.DrawOrder);
            // The destination gets new links built from the resolved originals. A source link that
            // resolves to null leaves the destination with no link.
            destinationWin.SetVisibilitySetting(sourceWin.VisibilitySetting);
        }
        public override string ToString()
        {
            return _name;
        }
        #endregion

        #region Erstellung des Planrahmens
        /// <summary>
        /// Erstellt einen neuen Ausschnitt
        /// </summary>
        /// <returns>false, falls Abbruch; true wenn OK</returns>
        ///
        public bool CreateFrame()
        {
            // Turned on before picking so that a freiHoehe frame takes its width from the dragged
            // distance, then turned off after the second point so later edits keep that width. A
            // cancelled pick returns with the flag still set.
            _allowCalculatingWidth = true;
            if (PickFirstPoint())
            {
                if (PickSecondPoint())
                    _allowCalculatingWidth = false;
                else
                    return false;
            }
            else
            {
                return false;
            }
            CalculateByTwoPoints();
            return true;
        }

        /// <summary>
        /// Stores the picked coordinate in leftPointByUser. It returns true only when the context
        /// reports a coordinate input, and the context is closed in every case.
        /// </summary>
        private bool PickFirstPoint()
        {
            bool ok = false;

            graphicInteractiveContext gIAC = SurfaceConnection_Module.GI.CreateInteractiveContext();
            bool repeat = true;
            // Hinweistext 
            while (repeat == true)
            {
                // Cleared at the start of each pass and never set again, so the prompt runs once.
                repeat = false;
                gIAC.DisplayText("Planrahmen: Linke untere Ecke des Rahmens"); // Anzeige eines Modultextes
                InputKind input = gIAC.InputCoord(false);

                if (input == InputKind.InputCoord)
                {
                    double x = gIAC.SelectedCoordX;
                    double y = gIAC.SelectedCoordY;

                    this.leftPointByUser.X = gIAC.SelectedCoordX;
                    this.leftPointByUser.Y = gIAC.SelectedCoordY;

                    ok = true;
                }
                else { ok = false; }
            }
            gIAC.CloseContext();
            return ok;
        }

        /// <summary>
        /// Creation always uses the newWin branch of dragWindow.
        /// </summary>
        private bool PickSecondPoint()
        {
            dragMode = dragModeWindows.newWin; 
            return dragWindow();
        }

        /// <summary>
        /// Static because it is handed to the interaction context as a callback. It works on the
        /// frame stored in tempWindow, which dragWindow must set before dragging starts, so only
        /// one frame can be dragged at a time.
        /// </summary>
        private static void DraggWindowFunction(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddAdaptiveModesOff();

            // Each mouse move puts the right user point at the cursor. The recalculation below
            // then rebuilds the corners, and in freiHoehe during creation it also resizes the
            // width.
            tempWindow._RightPoint.X = dragging.World.X;
            tempWindow._RightPoint.Y = dragging.World.Y;
           
            // The preview is drawn with line width 0.25, wider than the 0.1 used by drawObject.
            if (tempWindow.CalculateByTwoPoints() == true)
            {
                tempWindow.draw(dragging.DGL, 0.25);
            }
        }

        /// <summary>
        /// The coordinate returned by InputCoord is not read again. The frame keeps the state the
        /// last dragging callback produced. The method redraws, closes the context and returns true
        /// on every path.
        /// </summary>
        public bool dragWindow()
        {
            graphicInteractiveContext gIAC = SurfaceConnection_Module.GI.CreateInteractiveContext();

            if (dragMode == dragModeWindows.newWin)
            {
                // Must be set before SetDraggingFunction, because DraggWindowFunction only reaches
                // the frame through this static field.
                tempWindow = this;
                gIAC.SetDraggingFunction(DraggWindowFunction);
                gIAC.DisplayText("Planrahmen: Rechte obere Ecke des Rahmens");
                InputKind input = gIAC.InputCoord(false);
            }
			else if (dragMode == dragModeWindows.moveWin)
			{
				// Moving is handed to graphicInteractiveTransformation in coordinate-only mode
				// with this frame as the object, which reaches the frame through its Transform
				// method.
				gIAC.DisplayText("Planrahmen: Basispunkt des Verschiebens");
				graphicInteractiveTransformation.Instance.SetData(gIAC, this, graphicInteractiveTransformation.PerformModeDef.OnlyCoord);
				bool ok = 	graphicInteractiveTransformation.Instance.Perform();
			}

            gIAC.RedrawAll();
            gIAC.CloseContext();
            return true;
        }
        #endregion

        #region Zeichnen
        public void draw(localDisplayList GL, double lineWidth)
        {
            // wird gerade highlighted
            if (GL.PerformingHighlight)
            {
                // Highlighting draws the outline even for inactive frames or while DrawPlotFrame
                // is off, and it does not register this frame as the connected object.
                GL.AddHighlightColor();
                GL.AddBorderFillModes(true, false);

                GeoObjectPolyline polyline = CreatePolyline();
                GL.AddPolyline2D(polyline, lineWidth);
                return;
            }

            #region normales Zeichnen
            // The normal outline appears only if drawing is enabled globally and this frame is
            // active.
            if (drawPlotFrame == false || isActiv == false) return;
            GL.AddColorDef(System.Drawing.Color.Black);
            GL.AddBorderFillModes(true, false);

            GeoObjectPolyline a = CreatePolyline();
            GL.AddPolyline2D(a, lineWidth);

            // Links the drawn geometry back to this frame, which is done only on the normal
            // drawing path.
            GL.SetConnectedObject(this);
            return;
            #endregion
        }

        /// <summary>
        /// Builds a closed outline of five points: anchor, lower right, upper right, upper left and
        /// the anchor again. Every point is a copy, so changing the polyline leaves the frame
        /// unchanged.
        /// </summary>
        public GeoObjectPolyline CreatePolyline()
        {
            GeoObjectPolyline a = new GeoObjectPolyline();
            a.AddPoint(leftPointByUser.createCopy());
            a.AddPoint(rightPointCalc.createCopy());
            a.AddPoint(rightPointCalcUpper.createCopy());
            a.AddPoint(leftPointCalcUpper.createCopy());
            a.AddPoint(leftPointByUser.createCopy());
            return a;
        }
        #endregion

        #region Übergabe von Werten
        /// <summary>
        /// Stores the settings but does not move any corner. Callers need CalculateByTwoPoints
        /// afterwards for the new size or scale to appear in the outline.
        /// </summary>
        public void SetValues(string name, double width, double height, PlotFormat format, PlotRahmenFormat frame, double scale, CommonDataDrawOrder drawOrder, CommonDataVisibilitySetting visibilitySetting)
        {
            _name = name;
            _plotFormat = format;
            _plotRahmenFormat = frame;
            _scale = scale;

            SetDrawOrder(drawOrder);
            SetVisibilitySetting(visibilitySetting);

            // freiHoehe takes only the height, because its width comes from the picked points. The
            // A formats ignore both values and use their fixed sizes.
            if (format == PlotFormat.freiHoehe)
            {
                Height = height;
                return;
            }
            if (format == PlotFormat.freiHoeheUndBreite)
            {
                Width = width;
                Height = height;
                return;
            }
        }

        /// <summary>
        /// Wraps the setting in a name link, or clears the link when null is passed.
        /// </summary>
        public void SetDrawOrder(CommonDataDrawOrder drawOrder)
        {
            _drawOrderLink = drawOrder != null ? new CommonDataDrawOrderNameLink(drawOrder) : null;
        }

        public void SetVisibilitySetting(CommonDataVisibilitySetting visibilitySetting)
        {
            _visibilitySettingLink = visibilitySetting != null ? new CommonDataVisibilitySettingNameLink(visibilitySetting) : null;
        }
        #endregion

        #region Berechnungsfunktionen
        // Berechnung des rechten unteren Punktes anhand der vom Benutzer festgelegten Höhe und des Winkels
        public bool calculateByRotating()
        {
            // Vektor neu bestimmen
            double dir = GeoTool.Get().PointDirection(leftPointByUser, rightPointByUser);

            // rechten unteren Rahmenpunkt neu bestimmen
            bool ok = GeoTool.Get().CalculatePointVector(leftPointByUser, ToWorld(_widthDefByUser), dir, ref rightPointCalc);

            // Obere Frame-Punkte neu bestimmen
            bool ok2 = GeoTool.Get().CalculatePointVector(rightPointCalc, _innerHeight, dir + Math.PI / 2, ref rightPointCalcUpper);
            // Places the three corners from the stored _widthDefByUser converted with ToWorld and
            // from the cached _innerHeight, which this method does not refresh. It keeps
            // rightPointByUser as it is and returns true whatever the GeoTool calls report.
            bool ok3 = GeoTool.Get().CalculatePointVector(leftPointByUser, _innerHeight, dir + Math.PI / 2, ref leftPointCalcUpper);
			return true;
        }
        /// <summary>
        /// Translates the whole frame by the offset of the right user point from its backed-up
        /// position. For example, a backup right point at (100, 0) and a current one at (110, 5)
        /// give a delta of (10, 5), which is added to the backed-up anchor and to every computed
        /// corner. It needs createBackup first and returns false without one.
        /// </summary>
        public bool calculateByMoving()
        {
            if (backUpWin == null)
                return false;

            double dx = rightPointByUser.X - backUpWin.rightPointByUser.X;
            double dy = rightPointByUser.Y - backUpWin.rightPointByUser.Y;

            leftPointByUser.X = backUpWin.leftPointByUser.X + dx;
            leftPointByUser.Y = backUpWin.leftPointByUser.Y + dy;

            rightPointCalc.X = backUpWin.rightPointCalc.X + dx; ;
            rightPointCalc.Y = backUpWin.rightPointCalc.Y + dy; ;

            rightPointCalcUpper.X = backUpWin.rightPointCalcUpper.X + dx;
            rightPointCalcUpper.Y = backUpWin.rightPointCalcUpper.Y + dy;

            leftPointCalcUpper.X = backUpWin.leftPointCalcUpper.X + dx;
            leftPointCalcUpper.Y = backUpWin.leftPointCalcUpper.Y + dy;

            return true;
        }

        // Berechnung des rechten unteren Punktes anhand der vom Benutzer festgelegten Höhe und des Winkels
        public bool CalculateByTwoPoints()
        {
            // Refreshes _innerHeight first, because both upper corners below read it.
            CalculateInnerHeight();
            // The direction from the anchor to the user's right point is the only thing taken from
            // that point. The frame length comes from CalculateInnerWidth.
            double dir = GeoTool.Get().PointDirection(leftPointByUser, rightPointByUser);

            // The corner lies the inner width away from the anchor. At scale 1000 with an A4 width
            // of 210 and margins 25 and 5, it lies 180 units along the direction.
            GeoTool.Get().CalculatePointVector(leftPointByUser, CalculateInnerWidth(), dir, ref rightPointCalc);


            // im Normalfal sind die Punkte identisch
            rightPointByUser.X = rightPointCalc.X;
            // Snapping the user point onto the corner keeps later grip and transform operations
            // working from a point on the frame edge.
            rightPointByUser.Y = rightPointCalc.Y;

            // Obere Frame-Punkte neu bestimmen
            bool ok2 = GeoTool.Get().CalculatePointVector(rightPointCalc, _innerHeight, dir + Math.PI / 2, ref rightPointCalcUpper);
            // Both upper corners are offset at a right angle of plus pi/2 from the frame
            // direction, so the frame lies to the left of the anchor-to-right direction. The
            // method returns true regardless of the GeoTool results.
            bool ok3 = GeoTool.Get().CalculatePointVector(leftPointByUser, _innerHeight, dir + Math.PI / 2, ref leftPointCalcUpper);
			return true;
        }

        /// <summary>
        /// Returns a layout height. The free formats use the user value, and A0 to A4 use fixed
        /// values, A3 and A4 both 297. Any other format value falls back to DEFAULT_HEIGHT.
        /// </summary>
        private double CalculateHeight()
        {
            double height = 0.0;
            switch (_plotFormat)
            {
                case PlotFormat.freiHoehe:
                    height = _heightDefByUser;
                    break;
                case PlotFormat.freiHoeheUndBreite:
                    height = _heightDefByUser;
                    break;
                case PlotFormat.A0:
                    height = 841;
                    break;
                case PlotFormat.A1:
                    height = 594;
                    break;
                case PlotFormat.A2:
                    height = 420;
                    break;
                case PlotFormat.A3:
                    height = 297;
                    break;
                case PlotFormat.A4:
                    height = 297;
                    break;
                default:
                    height = DEFAULT_HEIGHT;
                    break;
            }

            return height;
        }

        void CalculateInnerHeight()
        {
            // Subtracts the top and bottom margins before scaling. With the default margins, A4 at
            // scale 500 gives (297 - 10) * 500 / 1000 = 143.5.
            _innerHeight = ToWorld(CalculateHeight() - (_topMargin + _bottomMargin));
        }

        double CalculateInnerWidth()
        {
            double w = CalculateWidth();
            // Relies on the call above, which updates _widthDefByUser for the A formats and for
            // freiHoehe. The margins are then removed and the rest is scaled. For example, A3 at
            // scale 500 gives (420 - 30) * 500 / 1000 = 195.
            return ToWorld(_widthDefByUser - (_leftMargin + _rightMargin));
        }

        /// <summary>
        /// Returns the layout width and stores it in _widthDefByUser for the fixed formats.
        /// freiHoeheUndBreite keeps the user value, and format values not listed leave the field
        /// unchanged.
        /// </summary>
        private double CalculateWidth()
        {
            switch (_plotFormat)
            {
                case PlotFormat.A0:
                    _widthDefByUser = 1189.0;
                    break;
                case PlotFormat.A1:
                    _widthDefByUser = 841.0;
                    break;
                case PlotFormat.A2:
                    _widthDefByUser = 594.0;
                    break;
                case PlotFormat.A3:
                    _widthDefByUser = 420.0;
                    break;
                case PlotFormat.A4:
                    _widthDefByUser = DEFAULT_WIDTH;
                    break;
                case PlotFormat.freiHoehe:
                     if (_allowCalculatingWidth)
                    {
                       // Converts the world distance between the two user points to layout length.
                       _widthDefByUser = ToLayout(GeoTool.Get().CoordDistance2D(_LeftPoint.X, _LeftPoint.Y, _RightPoint.X, _RightPoint.Y));
                       // Rounded to three decimals, then the side margins are added back. For
                       // example, at scale 1000 two points 100 apart give a width of 130, and
                       // CalculateInnerWidth subtracts the 30 again, so the frame matches the
                       // picked distance.
                       _widthDefByUser = Math.Round(_widthDefByUser, 3) + _leftMargin + _rightMargin; 
                    }
                    break;
                case PlotFormat.freiHoeheUndBreite:
                    break;
            }

            return _widthDefByUser;
        }

        /// <summary>
        /// Inverse of ToWorld. With _scale 0 this divides by zero.
        /// </summary>
        private double ToLayout(double val)
        {
            return val / _scale * DEFAULT_SCALE;
        }

        /// <summary>
        /// Multiplies a layout length by _scale / DEFAULT_SCALE, so 287 at scale 2000 becomes 574.
        /// </summary>
        public double ToWorld(double val)
        {
            return val * _scale / DEFAULT_SCALE;
        }
        #endregion

        #region eigene Interfacemethoden
        public double IF_GetFrameWidth()
        {
            return this.GetFrameWidth();
        }

        public double IF_GetFrameHeight()
        {
            return this.GetFrameHeight();
        }

        public double IF_GetScale()
        {
            return this._Scale;
        }

        public InterfacePointBase IF_GetLeftPointByUser()
        {
            return this.leftPointByUser;
        }
        public InterfacePointBase IF_GetRightPointCalc()
        {
            return this.rightPointCalc;
        }
        public InterfacePointBase IF_GetLeftPointCalcUpper()
        {
            return this.leftPointCalcUpper;
        }

        public bool IF_GetUseCompletePageHeight()
        {
            return UseCompletePageHeight;
        }

        public void IF_SetUseCompletePageHeight(bool flag)
        {
            UseCompletePageHeight = flag;
        }

        public void IF_CalculateCenterPoint(out double framecenterx, out double framecentery)
        {
            this.CalculateCenterPoint(out framecenterx, out framecentery);
        }

        public GeoObjectPolyline IF_CreatePolyline()
        {
            return CreatePolyline();
        }

        public Guid IF_GetLegendID()
        {
            return this.LegendID;
        }

        public String IF_GetStempelName()
        {
            return this.StempelName;
        }

        public solsaBex.garvotor_definition_planrahmen.PlotRahmenFormat IF_GetPlotRahmenFormat()
        {
            return this._PlotRahmenFormat;
        }

        public void IF_SetPlotRahmenFormat(solsaBex.garvotor_definition_planrahmen.PlotRahmenFormat format)
        {
            this._PlotRahmenFormat = format;
        }

        /// <summary>
        /// Callers get an empty GARVOTOR_LegendBase instead of null when no legend matches or it
        /// fails to load. No load messages are shown on this path.
        /// </summary>
        public solsaBex.garvotor_interface_legende IF_GetLegend()
        {
            GARVOTOR_LegendBase resultLeg = GetLegend(false);
            if (resultLeg == null)
                return new GARVOTOR_LegendBase();
            else
                return resultLeg;
        }

        public int IF_GetLegendLocation()
        {
            return this.legendLocation;
        }

        public double IF_GetLegendScale()
        {
            return this.legendScale;
        }

        /// <summary>
        /// Loading is done by the shared instance, not per frame, and the stamp name argument is
        /// passed as given.
        /// </summary>
        public void IF_LoadStempelFromFile(String stempelName)
        {
            teldeLin.Fachkonzept._Instance.LoadStempelFromFile(stempelName);
        }

        public int IF_GetStempelLocation()
        {
            return this.stempelLocation;
        }

        public double IF_GetStempelScale()
        {
            return stempelScale;
        }

        public void IF_SetName(String name)
        {
            this._Name = name;
        }

        public void IF_SetPlotFormat(solsaBex.garvotor_definition_planrahmen.PlotFormat format)
        {
            this._PlotFormat = format;
        }

        public void IF_SetScale(double scale)
        {
            this._Scale = scale;
        }

        /// <summary>
        /// Like the Width setter, this only stores the value and does not recalculate the corners.
        /// </summary>
        public void IF_SetWidth_MM(double width)
        {
            this.Width = width;
        }

        public void IF_SetHight_MM(double height)
        {
            this.Height = height; ;
        }

        /// <summary>
        /// The properties return the stored GeoPoint instances, so this edits the anchor in place.
        /// The corners follow only after IF_CalculateByTwoPoints.
        /// </summary>
        public void IF_SetLeftPoint(double xc, double yc)
        {
            this._LeftPoint.X = xc;
            this._LeftPoint.Y = yc;
        }

        public void IF_SetRightPoint(double xc, double yc)
        {
            this._RightPoint.X = xc;
            this._RightPoint.Y = yc;
        }

        /// <summary>
        /// Rebuilds the corners after the setters above.
        /// </summary>
        public void IF_CalculateByTwoPoints()
        {
            bool ok = this.CalculateByTwoPoints();
        }

        public String IF_GetName()
        {
            return this._Name;
        }

        public double IF_GetLeftMargin_MM()
        {
            return this._leftMargin;
        }

        public double IF_GetRightMargin_MM()
        {
            return _rightMargin;
        }

        public double IF_GetTopMargin_MM()
        {
            return _topMargin;
        }

        public double IF_GetBottomMargin_MM()
        {
            return _bottomMargin;
        }

        /// <summary>
        /// The new margins take effect only in later width, height and corner calculations. The
        /// method always returns true.
        /// </summary>
        public bool IF_SetMargin_MM(double left, double right, double top, double bottom)
        {
            _leftMargin = left;
            _rightMargin = right;
            _topMargin = top;
            _bottomMargin = bottom;
            return true;
        }
        #endregion
    }
}
