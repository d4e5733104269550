/*
 * Holds one bill-of-quantities position for a supply object: its OZ, a formula text, a comment and
 * an optional start and end station. Short text and unit are filled in from the catalogue
 * singleton by OZ, and when that entry has an index level the index suffix is appended to the
 * stored OZ. CalculateFormula builds a user formula against the parent object. CalcOwnPositions
 * turns the position into a quantity row that goes both into the given list and into the global
 * quantity collection. Serialization writes format version 3; on read the catalogue data is
 * reloaded, and formulas older than version 2 are rewritten later by RestoreStationAfterLoading.
 */
using static brisaVia.SupplyPipe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using sytaTec;
using callator;

using zendaZa;
using torvaRel;
using talneRa;
using solsaBex;
using norsaNo;
using caldero;

namespace brisaVia
{
    public class PositionContainer : SerializationInterface, IPositionFormula, isl_interface_SplitStationItem
    {
        private string _oz = string.Empty;
        private IPropertyBasedUserFormula _userFormula;
        private string _formulaText = string.Empty;
        private string _oldFormulaText = string.Empty;
        private string _comment = string.Empty;
        private Station _startStation;
        private Station _endStation;
        private string _kurzText = string.Empty;
        private string _unit = string.Empty;
        /// <summary>
        /// Version the object was last read with; a value below 2 marks a formula whose station
        /// variable still needs renaming.
        /// </summary>
        private int _serializationVersion = 2;


        public PositionContainer()
        {
        }


        /// <summary>
        /// The OZ "1.2" whose index level has ValueStufe 5 ends up as "1.2.005". Without an index
        /// level the OZ stays as given.
        /// </summary>
        public PositionContainer(PositionStufe pos)
        {
            _oz = pos.ValueOZ;
            _kurzText = pos.Kurztext;
            _unit = pos.Einheit.ToString();

            PositionStufe idxPos = pos.GetIndexPositionStufe();
            if (idxPos == null)
                return;

            _oz += String.Format("{0}00{1}", '.', idxPos.ValueStufe);
        }

        public PositionContainer(string OZnew)
        {
            _oz = OZnew;
        }

        public string OZ
        {
            get { return _oz; }
            set { _oz = value; }
        }

        public string Name
        {
            get { return _kurzText; }
            set { _kurzText = value; }
        }

        public string Unit
        {
            get { return _unit; }
        }

        public string FormulaText
        {
            get
            {
                return _formulaText;
            }
            set
            {
                _formulaText = value;
            }
        }

        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
            }
        }

        public Station StartStation
        {
            get
            {
                return _startStation;
            }
            set
            {
                _startStation = value;
            }
        }

        public Station EndStation
        {
            get
            {
                return _endStation;
            }
            set
            {
                _endStation = value;
            }
        }

        public bool IsVirtual
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Zero until CalculateFormula has built a formula, or a copy has taken one over from its
        /// original.
        /// </summary>
        public double Result
        {
            get
            {
                if (_userFormula == null)
                    return 0.0;

                return _userFormula.Result;
            }
        }

        public override string ToString()
        {
            return _oz + @":" + _unit + @" " + _kurzText;
        }

        public virtual PositionContainer CreateCopy()
        {
            return this.CreateCopy(null);
        }

        /// <summary>
        /// The user formula object is shared with the original, not rebuilt. Stations are copied
        /// for the given pipe and stay null when unset. Short text and unit are not copied but
        /// refilled from the catalogue.
        /// </summary>
        public virtual PositionContainer CreateCopy(SupplyPipe parentPipe)
        {
            PositionContainer returnVal = new PositionContainer()
            {
                _oz = this._oz,
                _formulaText = this._formulaText,
                _oldFormulaText = this._oldFormulaText,
                _comment = this._comment,
                _userFormula = this._userFormula,
                _startStation = (Station)this._startStation?.CreateCopy(parentPipe),
                _endStation = (Station)this._endStation?.CreateCopy(parentPipe),
            };

            // An OZ that already carries the index suffix does not resolve in the catalogue (an
            // index level's OZ is the position's OZ, a dot and one character), so LoadPosData
            // leaves it as it is.
            returnVal.LoadPosData();

            return returnVal;
        }

        /// <summary>
        /// Combines OZ, both station values, comment and formula text; short text, unit and the
        /// formula result play no part.
        /// </summary>
        public int GetSimpleHashCode()
        {
            return (_oz, _startStation?.StationValue, _endStation?.StationValue, _comment, _formulaText).GetHashCode();
        }

        #region GARVOTOR-Serialisierung
        /// <summary>
        /// Version 3 carries the comment and both stations. Versions 2 and below carry only OZ and
        /// formula text, leaving comment and stations at their current values.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            _serializationVersion = cb.SerializationVersion;

            if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref _oz);
                cb.AddString(ref _formulaText);
                cb.AddString(ref _comment);

                _startStation = (Station)cb.AddObjectNullable(_startStation);
                _endStation = (Station)cb.AddObjectNullable(_endStation);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref _oz);
                cb.AddString(ref _formulaText);
            }
            else
            {
                cb.AddString(ref _oz);
                cb.AddString(ref _formulaText);
            }

            // Short text and unit are not stored, so after reading they are fetched from the
            // catalogue again.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                LoadPosData();
            }
        }

        /// <summary>
        /// If the OZ does not resolve in the catalogue, short text, unit and OZ are left unchanged.
        /// </summary>
        public void LoadPosData()
        {
            PositionStufe posMaster = Leistungsverzeichnis.Instance.GetStufe(_oz);
            if (posMaster != null)
            {
                _kurzText = posMaster.Kurztext;
                _unit = posMaster.Einheit.ToString();

                PositionStufe idxPos = posMaster.GetIndexPositionStufe();
                if (idxPos == null)
                    return;

                _oz += String.Format("{0}00{1}", '.', idxPos.ValueStufe);
            }
        }

        public void RestoreStationAfterLoading(string newFormulaVariable)
        {
            // Only formulas read with a version below 2 are rewritten, replacing each "Stat" with
            // the new variable name. Raising the version makes a second call do nothing.
            if (this._serializationVersion < 2)
            {
                _formulaText = _formulaText.Replace("Stat", newFormulaVariable);
                this._serializationVersion = 2;
            }
        }
        #endregion

        /// <summary>
        /// Builds a new user formula when none exists or the text differs from _oldFormulaText,
        /// then fills its properties from the parent. For a supply object with a FormulaManagerVL,
        /// the own quantity row is also written into that manager's target list before the formula
        /// is evaluated. The return value is the evaluation's success flag; the message is
        /// discarded.
        /// </summary>
        public bool CalculateFormula(IFormulaProvider parentObject)
        {
            if (_userFormula == null || _formulaText != _oldFormulaText)
                _userFormula = new clsUserFormula()
                {
                    FormulaText = _formulaText,
                };

            _userFormula.FillPropertyContainer(parentObject);

            if (parentObject is ISupplyObject supplyObj)
            {
                var mgr = supplyObj.FormulaManager as FormulaManagerVL;
                if (mgr != null)
                {
                    this.CalcOwnPositions(mgr.TargetQuantityList, supplyObj, supplyObj.GetOwnValue());
                }
            }


            bool returnVal = _userFormula.CalculateFormula(out string message, true);

            return returnVal;
        }


        /// <summary>
        /// Does nothing for a null list.
        /// </summary>
        public void CalcOwnPositions(List<Datenart11> mengenListe, ISupplyObject supplyObj, double ownValue)
        {
            if (mengenListe == null)
                return;

            da11SupplyBase mgZeile = new da11SupplyBase();
            mgZeile.ParentPipe = supplyObj.GetParentPipe();

            // If the OZ does not resolve in the catalogue, the stored unit and short text are used.
            PositionStufe hv = Leistungsverzeichnis.Instance.GetStufe(_oz);

            mgZeile.position.oz = _oz;
            mgZeile.position.unit = hv?.Einheit.ToString() ?? _unit;
            mgZeile.position.ShortText = hv?.Kurztext ?? _kurzText;

            // With a formula, the value is the evaluated text with " m" removed and dots turned
            // into commas. Without one, it is the supply object's own value with three decimals.
            if (this._formulaText != "")
            {
                IPropertyBasedUserFormula userForm = supplyObj.FormulaManager.CreateUserFormula(this);
                bool blnCalculationOk = userForm.CalculateFormula(out string message, false);
                mgZeile.strValue = userForm.ValueText.Replace(" m", "").Replace(".", ",");

                // For a catalogue position in Tonnen, a specific weight below 0.001 is first asked
                // for in a dialog, then appended after a space. If the text then holds a dot, all
                // dots are removed and one is added at the end: "12,5" with a weight printing as
                // 2.3 becomes "12,5 2.3" and then "12,5 23.".
                if (mgZeile.position.unit == "Tonnen" && hv != null)
                {
                    if (hv.SpezifischesGewicht < 0.001)
                    {
                        EditSpecificWeight(hv);
                    }

                    mgZeile.strValue =
                        mgZeile.strValue + @" " + hv.SpezifischesGewicht.ToString();

                    if (mgZeile.strValue.Contains(".") == true)
                    {
                        mgZeile.strValue = mgZeile.strValue.Replace(".", "");
                        mgZeile.strValue += ".";
                    }
                }

            }
            else
            {
                mgZeile.strValue = formatTool.formatedStr(ownValue, 3);
            }

            // Each station fills its column only when set, so a position without stations leaves
            // those columns at the row's defaults.
            if (_startStation != null)
                mgZeile.startStation = _startStation.DisplayStationValue;

            if (_endStation != null)
                mgZeile.endStation = _endStation.DisplayStationValue;

            mgZeile.formula = "";
            mgZeile.commentText = _comment;

            mgZeile.objectName = supplyObj.GetQuantityName();
            mgZeile.description = supplyObj.GetQuantityDescription();
            mgZeile.flag = Datenart11.Kennzeichen.leer;

            mengenListe.Add(mgZeile);

            // The row is recorded twice, in the caller's list and in the global quantity
            // collection. The own value is then set in the formula manager under this OZ; that
            // call's success flag is not used.
            SupplyPipes._Instance.mengenCollection.AddQuantityObject(mgZeile, supplyObj.IsPipe(), supplyObj.GetPlotFrameName());

            bool or = supplyObj.FormulaManager.SetPositionPropertyValue(this.OZ, ownValue);
        }

        /// <summary>
        /// Opens the specific weight input modally for the catalogue position and ignores the
        /// dialog result. The weight used afterwards is whatever the position holds once the dialog
        /// closes.
        /// </summary>
        private void EditSpecificWeight(PositionStufe tonPosition)
        {
            garvotorForm frmTonnen = new garvotorForm(xctrlEingabeSpezGewicht.SPECIFICWEIGHT_FORMTITLE, false, false, new xctrlEingabeSpezGewicht(tonPosition));

            System.Windows.Forms.DialogResult qqq = frmTonnen.ShowDialog();
        }

        /// <summary>
        /// Casts the positions to formulas and defers to the formula overload.
        /// </summary>
        public bool Contains(PositionContainer otherPos, List<PositionContainer> referencePosList)
        {
            return this.Contains(otherPos, referencePosList.Cast<IPositionFormula>().ToList());
        }

        /// <summary>
        /// True if this formula names otherFormula's OZ directly, or names a position whose formula
        /// in turn names it. Each step leaves the position it descends into out of the list, so
        /// formulas that refer to each other in a circle still terminate.
        /// </summary>
        public bool Contains(IPositionFormula otherFormula, List<IPositionFormula> referenceFormulaList)
        {
            if (this._formulaText.Contains(
                    UserFormulaManager.GetPositionPropertyName(otherFormula.OZ)))
                return true;

            return referenceFormulaList.Any(formula =>
            {
                if (this._formulaText.Contains(
                    UserFormulaManager.GetPositionPropertyName(formula.OZ)))
                    return formula.Contains(otherFormula, referenceFormulaList.Where(f => f != formula).ToList());

                return false;
            });
        }

        /// <summary>
        /// True if the formula text names any formula in the list by its position property name; an
        /// empty list gives false.
        /// </summary>
        public bool Contains(List<IPositionFormula> otherFormulaList)
        {
            return otherFormulaList.Any(formula =>
            {
                return this._formulaText.Contains(
                    UserFormulaManager.GetPositionPropertyName(formula.OZ));
            });
        }

        public object GetKey()
        {
            return _oz;
        }

        /// <summary>
        /// With only one station set, start and end both return that station, so the position acts
        /// as a point. With neither set, the result is null.
        /// </summary>
        public IStation GetStartStation()
        {
            if (_startStation == null)
                return _endStation;

            return _startStation;
        }

        public IStation GetEndStation()
        {
            if (_endStation == null)
                return _startStation;

            return _endStation;
        }

        /// <summary>
        /// Zero when no station is set.
        /// </summary>
        public double GetStartStationValue()
        {
            if (this.GetStartStation() == null)
                return 0.0;

            return this.GetStartStation().StationValue;
        }

        /// <summary>
        /// Because GetStartStation falls back to the end station, setting the start value on a
        /// position that has only an end station moves that end station. With no station at all
        /// nothing happens.
        /// </summary>
        public void SetStartStationValue(double station)
        {
            if (this.GetStartStation() == null)
                return;

            this.GetStartStation().StationValue = station;
        }

        public double GetEndStationValue()
        {
            if (this.GetEndStation() == null)
                return 0;

            return this.GetEndStation().StationValue;
        }
        public void SetEndStationValue(double station)
        {
            if (this.GetEndStation() == null)
                return;

            this.GetEndStation().StationValue = station;
        }

        public void UpdateInternalData()
        {
        }
    }
}
