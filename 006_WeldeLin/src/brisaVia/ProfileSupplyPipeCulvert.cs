using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;
using System.Collections.Generic;

namespace brisaVia
{
    /// <summary>
    /// Klasse, die in dem Profil einen Durchfluss beschreibt
    /// </summary>
    public class ProfileSupplyPipeCulvert : garvotor_interface_drawable, isl_interface_ProfileSupplyPipeCulvert
    {
        // werden die Staionen definiert, sind diese maßgeblich und liefern die Basis
        // ===> die aktuelle Station wird immer maßgeblich sein Basis wird
        private ProfileSupplyPipeStation startStation = null;
        /// <summary>
        /// Haltung am Anfang.
        /// </summary>
        public ProfileSupplyPipeStation StartStation { get => startStation; set => startStation = value; }
        private ProfileSupplyPipeStation endStation = null;
        /// <summary>
        /// Haltung am Ende.
        /// </summary>
        public ProfileSupplyPipeStation EndStation { get => endStation; set => endStation = value; }
        private ProfileSupplyPipeStation culvertStartStation = null;
        /// <summary>
        /// Sonder-Station am Anfang des Durchflusses
        /// </summary>
        public ProfileSupplyPipeStation CulvertStartStation { get => culvertStartStation; set => culvertStartStation = value; }
        private ProfileSupplyPipeStation culvertEndStation = null;
        /// <summary>
        /// Sonder-Station am Ende des Durchflusses
        /// </summary>
        public ProfileSupplyPipeStation CulvertEndStation { get => culvertEndStation; set => culvertEndStation = value; }

        /// <summary>
        /// Each Current* value keeps its own stored value, but the getter returns the station's
        /// value while that station is set. The setter then only changes what is returned once the
        /// station is removed again.
        /// </summary>
        private double currentStartStation = 0;
        /// <summary>
        /// Welche Anfangs-Station wird aktuell verwendet (kann auch vom Standard-Wert der Station abweichen, wenn ein manueller Versatz in Richtung <see cref="parentProfilePipe"/> erfolgen soll)
        /// </summary>
        public double CurrentStartStation 
        {
            get
            {
                // When a StartStation is assigned it always wins, so a value written to
                // CurrentStartStation stays hidden until StartStation is null again.
                if (startStation == null)
                    return currentStartStation;
                else
                    return startStation.StationValue;
            }
            set
            {
                currentStartStation = value;
            } 
        }
        private double currentEndStation = 0;
        /// <summary>
        /// Welche End-Station wird aktuell verwendet (kann auch vom Standard-Wert der Station abweichen, wenn ein manueller Versatz in Richtung <see cref="parentProfilePipe"/> erfolgen soll)
        /// </summary>
        public double CurrentEndStation 
        {
            get
            {
                // The same rule applies at the end: a set EndStation overrides the stored value,
                // which serves only as a fallback.
                if (endStation == null)
                    return currentEndStation;
                else
                    return endStation.StationValue;
            }
            set
            {
                currentEndStation = value;
            }
        }
        private double currentStartHeight = 0;
        /// <summary>
        /// Welche Anfangs-Höhe wird aktuell verwendet (kann auch vom Standard-Wert der Station abweichen, wenn ein manueller Versatz in Richtung <see cref="parentProfilePipe"/> erfolgen soll)
        /// </summary>
        public double CurrentStartHeight
        {
            get
            {
                if (startStation == null)
                    return currentStartHeight;
                else
                    return startStation.Height;
            }
            set
            {
                currentStartHeight = value;
            }
        }
        private double currentEndHeight = 0;
        /// <summary>
        /// Welche End-Höhe wird aktuell verwendet (kann auch vom Standard-Wert der Station abweichen, wenn ein manueller Versatz in Richtung <see cref="parentProfilePipe"/> erfolgen soll)
        /// </summary>
        public double CurrentEndHeight
        {
            get
            {
                if (endStation == null)
                    return currentEndHeight;
                else
                    return endStation.Height;
            }
            set
            {
                currentEndHeight = value;
            }
        }
        private double currentStartDeltaH = 0;
        /// <summary>
        /// Welcher Versatz in Richtung parentProfilePipe für den Start wird aktuell verwendet (kann auch vom Standard-Wert der Station abweichen, wenn ein manueller Versatz in Richtung <see cref="parentProfilePipe"/> erfolgen soll)
        /// </summary>
        public double CurrentStartDeltaH
        {
            get
            {
                // Both stations are needed to derive the offset. Example: culvert start height
                // 98.5 and start height 100.0 give -1.5. If either is null, the stored value is
                // used instead.
                if (startStation == null || culvertStartStation == null)
                    return currentStartDeltaH;
                else
                    return culvertStartStation.Height - startStation.Height;
            }
            set
            {
                currentStartDeltaH = value;
            }
        }
        private double currentEndDeltaH = 0;
        /// <summary>
        /// Welcher Versatz in Richtung parentProfilePipe für das Ende wird aktuell verwendet (kann auch vom Standard-Wert der Station abweichen, wenn ein manueller Versatz in Richtung <see cref="parentProfilePipe"/> erfolgen soll)
        /// </summary>
        public double CurrentEndDeltaH
        {
            get
            {
                // The end offset is culvert end height minus end height, and it only applies when
                // both end stations are set.
                if (endStation == null || culvertEndStation == null)
                    return currentEndDeltaH;
                else
                    return culvertEndStation.Height - endStation.Height;
            }
            set
            {
                currentEndDeltaH = value;
            }
        }
        private double? _currentDiameter = null;
        /// <summary>
        /// welcher aktuelle Durchmesser wird verwendet (kann vom Standard-Wert der Station abweichen, wenn <see cref="parentProfilePipe"/> auf die Station der maßgeblich steuernden Station zugreift)
        /// </summary>
        public double? CurrentDiameter 
        {
            get
            {
                // While a parent pipe is set, the diameter always comes from that pipe. A value
                // written through the setter only takes effect without a parent.
                if (parentProfilePipe != null)
                    return parentProfilePipe.GetPipeDiameter();
                else
                    return _currentDiameter;
            }
            set
            {
                _currentDiameter = value;
            }
        }

        /// <summary>
        /// This can stay null. All parent-dependent logic (first/last detection, inner points,
        /// diameter) then falls back to local values.
        /// </summary>
        private ProfileSupplyPipe parentProfilePipe = null;

        /// <summary>
        /// Konstruktur :-)
        /// </summary>
        public ProfileSupplyPipeCulvert()
        {
            
        }
        /// <summary>
        /// die übergeordnete Rohrleitung wird von außen gesetzt.
        /// </summary>
        /// <param name="pipe">die übergeordnete Rohrleitung</param>
        public void SetParentProfilePipe(ProfileSupplyPipe pipe)
        {
            parentProfilePipe = pipe;
        }
        
        /// <summary>
        /// zeichnet dieses Objekt in das Profil
        /// </summary>
        /// <param name="GL"></param>
        /// <returns></returns>
        public virtual bool drawObject(localDisplayList GL)
        {
            // Nothing is drawn without a diameter. The false return tells the caller that no
            // geometry was added.
            double? dia = this.CurrentDiameter;
            if (dia == null)
                return false;

            GeoObjectPolyline pl1 = new GeoObjectPolyline();
            GL.AddLineWidth(0.01);

            // At the pipe start there is no lead-in from the pipe axis. The polyline then begins
            // directly at the offset culvert point.
            if (!this.IsFirstStation()) 
                pl1.AddPoint(CurrentStartStation, this.CurrentStartHeight);  // der Anfang der Kurve wird nicht dargestellt

            GeoPoint start = pl1.AddPoint(CurrentStartStation, this.CurrentStartHeight + this.CurrentStartDeltaH);

            // Intermediate stations of the parent are only copied in when all four stations match
            // real parent stations, so the culvert follows the pipe's bends.
            if (this.isPartOfParentPipe())
            {
                foreach (ProfileSupplyPipeStation sta in parentProfilePipe.StationList)
                {
                    // Both comparisons are strict: stations lying exactly on the start or end are
                    // not added twice, because those points are already in the polyline.
                    if (sta.StationValue > CurrentStartStation)
                        if (sta.StationValue < CurrentEndStation)
                        {
                            GeoPoint pointPipe = pl1.AddPoint(sta.StationValue, sta.Height);
                        }
                }
            }
            GeoPoint ende = pl1.AddPoint(CurrentEndStation, CurrentEndHeight + this.CurrentEndDeltaH);

            // Except at the pipe end, the line drops back to the pipe axis, mirroring the lead-in
            // at the start.
            if (!this.IsLastStation())
            {
                GeoPoint pl1ende = pl1.AddPoint(this.CurrentEndStation, this.CurrentEndHeight);
            }
            GL.AddPolyline2D(pl1);

            // The jacket line is lengthened by one diameter at each end. The sign follows the
            // direction of the offset, and the length change is 0 at the first or last station
            // because no lead-in exists there.
            double val1 = dia.Value;
            if (this.CurrentStartDeltaH < 0) val1 *= -1.0;
            if (IsFirstStation()) val1 = 0;
            
            double val2 = dia.Value;
            if (this.CurrentEndDeltaH < 0) val2 *= -1.0;
            if (IsLastStation()) val2 = 0;

            // The jacket is the drawn line shifted parallel by one diameter to the other side.
            GeoObjectPolyline l1plMantel = pl1.CreateParallel(-dia.Value);
            l1plMantel.ChangeLength(val1, val2);
            GL.AddPolyline2D(l1plMantel);

            // Wegen Auswahl im Profil
            GL.SetConnectedObject(this);
            return true;
        }

        /// <summary>
        /// bestimmt, ob da erste Station eines Durchflusses dargstellt werden soll
        /// </summary>
        /// <returns></returns>
        private bool IsFirstStation()
        {
            // This counts as first when the start lies within 0.01 of the pipe's first station, or
            // when the start plus one diameter (signed by the offset) falls before it. The drawn
            // jacket would then reach beyond the pipe start.
            if(this.parentProfilePipe != null)
            {
                double diffW = 0.01;
                if (GeoTool.Get().Diff(this.parentProfilePipe.GetFirstStation().StationValue, this.CurrentStartStation) <= diffW)
                    return true;

                // Example: start 10.0, diameter 0.3, negative offset gives 10.0 - 0.3 = 9.7; with
                // a first station of 9.8 this counts as first.
                double val1 = CurrentDiameter.GetValueOrDefault();
                if (this.CurrentStartDeltaH < 0) val1 *= -1.0;
                if(CurrentStartStation + val1 < this.parentProfilePipe.GetFirstStation().StationValue)
                    return true;
            }
            // Without a parent pipe this is never first, so the lead-in and lengthening are always
            // drawn.
            return false;
        }

        /// <summary>
        /// bestimmt, ob die letzte Station eines Durchflusses dargstellt werden soll
        /// </summary>
        /// <returns></returns>
        private bool IsLastStation()
        {
            if (this.parentProfilePipe != null)
            {
                // This mirrors IsFirstStation: the end counts as last within 0.01, or when the end
                // minus one diameter (signed by the offset) goes past the last station.
                double diffW = 0.01;
                if (GeoTool.Get().Diff(this.parentProfilePipe.GetLastStation().StationValue, this.CurrentEndStation) <= diffW)
                    return true;

                // The sign here is the reverse of the start case, because the end is lengthened
                // backwards.
                double val2 = -CurrentDiameter.GetValueOrDefault();
                if (this.CurrentEndDeltaH < 0) val2 *= -1.0;
                if(CurrentEndStation + val2 > this.parentProfilePipe.GetLastStation().StationValue)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Ist das Durchflußobjekt Teil der Rohrleitung, d.h. liefern Anfang und Ende ein null-Delta?
        /// </summary>
        /// <returns></returns>
        private bool isPartOfParentPipe()
        {
            if(this.parentProfilePipe != null)
            {
                bool startIsEqual = false;
                bool dischargeIsEqual = false;
                bool endIsEqual = false;
                bool dischargeEndIsEqual = false;

                // Matching uses exact double equality of station, height and culvert flag.
                // Recomputed values that differ only in rounding will not count as part of the
                // pipe.
                foreach (ProfileSupplyPipeStation pipeSta in this.parentProfilePipe.StationList)
                {
                    // A null station never sets its flag. So any missing station of the four makes
                    // the result false.
                    if (startStation != null)
                    {
                        if (pipeSta.StationValue == startStation.StationValue)
                            if (pipeSta.Height == startStation.Height)
                                if (pipeSta.IsCulvert == startStation.IsCulvert)
                                    startIsEqual = true;
                    }
                    if (culvertStartStation != null)
                    {
                        if (pipeSta.StationValue == this.culvertStartStation.StationValue)
                            if (pipeSta.Height == culvertStartStation.Height)
                                if (pipeSta.IsCulvert == culvertStartStation.IsCulvert)
                                    dischargeIsEqual = true;
                    }
                    if (endStation != null)
                    {
                        if (pipeSta.StationValue == endStation.StationValue)
                            if (pipeSta.Height == endStation.Height)
                                if (pipeSta.IsCulvert == endStation.IsCulvert)
                                    endIsEqual = true;
                    }
                    if (culvertEndStation != null)
                    {
                        if (pipeSta.StationValue == culvertEndStation.StationValue)
                            if (pipeSta.Height == culvertEndStation.Height)
                                if (pipeSta.IsCulvert == culvertEndStation.IsCulvert)
                                    dischargeEndIsEqual = true;
                    }
                    if (startIsEqual && dischargeIsEqual && endIsEqual && dischargeEndIsEqual)
                        return true;
                }
                // This repeats the test after the loop so that an empty StationList also ends in
                // false.
                if (startIsEqual && dischargeIsEqual && endIsEqual && dischargeEndIsEqual)
                    return true;
            }
            return false;
        }

        public double IF_GetCurrentStartStation()
        {
            return CurrentStartStation;
        }
        public double IF_GetCurrentEndStation()
        {
            return CurrentEndStation;
        }
        public double IF_GetCurrentStartDeltaH()
        {
            return CurrentStartDeltaH;
        }
        public double IF_GetCurrentEndDeltaH()
        {
            return CurrentEndDeltaH;
        }
        public double? IF_GetCurrentDiameter()
        {
            return CurrentDiameter;
        }
        public isl_interface_ProfileSupplyPipeStation IF_GetStartStation()
        {
            return startStation;
        }
        public isl_interface_ProfileSupplyPipeStation IF_GetEndStation()
        {
            return endStation;
        }
        public isl_interface_ProfileSupplyPipeStation IF_GetCulvertStartStation()
        {
            return culvertStartStation;
        }

        
        public isl_interface_ProfileSupplyPipeStation IF_GetCulvertEndStation()
        {
            return culvertEndStation;
        }

        
        public void IF_SetCurrentStartStation(double station)
        {
            CurrentStartStation = station;
        }

        
        public void IF_SetCurrentEndStation(double station)
        {
            CurrentEndStation = station;
        }

        
        /// <summary>
        /// The start and end offsets always receive the same value, and they are only visible while
        /// the matching stations are null.
        /// </summary>
        public void IF_SetCurrentDeltaH(double deltaH)
        {
            CurrentStartDeltaH = deltaH;
            CurrentEndDeltaH = deltaH;
        }

        
        public void IF_SetCurrentDiameter(double diameter)
        {
            CurrentDiameter = diameter;
        }

        
        /// <summary>
        /// The direct casts throw InvalidCastException for other implementations of the interface;
        /// null passes through.
        /// </summary>
        public void IF_SetStartStation(isl_interface_ProfileSupplyPipeStation station)
        {
            startStation = (ProfileSupplyPipeStation)station;
        }

        
        public void IF_SetEndStation(isl_interface_ProfileSupplyPipeStation station)
        {
            endStation = (ProfileSupplyPipeStation)station;
        }

        
        public void IF_SetCulvertStartStation(isl_interface_ProfileSupplyPipeStation station)
        {
            culvertStartStation = (ProfileSupplyPipeStation)station;
        }

        
        public void IF_SetCulvertEndStation(isl_interface_ProfileSupplyPipeStation station)
        {
            culvertEndStation = (ProfileSupplyPipeStation)station;
        }

        
        public void IF_SetParentProfilePipe(isl_interface_ProfileSupplyPipe pipe)
        {
            this.SetParentProfilePipe((ProfileSupplyPipe)pipe);
        }

        
        public void IF_DrawObject(garvotor_interface_graphic_displaylist GL)
        {
            // The drawing result is dropped, so a missing diameter passes silently through the
            // interface.
            bool drawResult = this.drawObject((localDisplayList)GL);
        }
    }
}
