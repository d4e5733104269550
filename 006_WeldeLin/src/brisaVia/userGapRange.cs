/*
 * Represents a user-defined gap on a supply pipe between startStat and endStat. It reaches its
 * pipe through a SupplyPipeLink that holds only the pipe's GUID and looks the pipe up when needed.
 * The gap acts as a supply object in the object tree, offers a length formula variable, keeps a
 * position list whose calculated quantities go into mengenListe, reports geometric extents and
 * stores a plot frame name. Serialization version 3 stores the link and both stations. Older
 * versions store a parent name and possibly raw doubles, and RestoreStationAfterLoading upgrades
 * them using the owning pipe and then restores every position.
 */
using valtenia;
using DevExpress.CodeParser;
using DevExpress.XtraEditors;
using GeometrieManager;
using MELSANOR;
using torvaRel;
using talneRa;
using solsaBex;
using selneVo;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using caldero;

using callator;

namespace brisaVia
{
    public class userGapRange : gapRange, ISupplyObject, IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject,IGeoExtentable, SerializationInterface
    {
        /// <summary>
        /// A link built with the parameterless constructor has an empty GUID, and
        /// BaseLink.GetOriginal returns null for it, so GetParentPipe yields null until a real link
        /// is set.
        /// </summary>
        public SupplyPipeLink myParentPipeLink = new SupplyPipeLink();

        UserFormulaManager formulaManager;
        string plotFrameName = "";

        private string serializationParentName = "";
        private double serializationStart;
        private double serializationEnd;
        int serializationVersion = 3;
        public userGapRange()
        {
        }
        public userGapRange(SupplyPipe.Station start, SupplyPipe.Station end, SupplyPipe parentPipe)
        {
            this.startStat = start;
            this.endStat = end;
            // parentPipe must not be null; only its ID is kept, and the pipe is found again
            // through the link on demand.
            myParentPipeLink = new SupplyPipeLink(parentPipe.ID);
        }
        public override string ToString()
        {
            // ParentPipeName is empty when the link cannot resolve a pipe, so the text then starts
            // with the parenthesis.
            return this.ParentPipeName + "(" + formatTool.formatedStr(startStat.DisplayStationValue, 3) + "-" + formatTool.formatedStr(endStat.DisplayStationValue, 3);
        }

        clsPositionContainerList positionListContainer = new clsPositionContainerList();
        List<Datenart11> mengenListe = new List<Datenart11>();

        public override gapRange CreateCopy()
		{
			return this.CreateCopy(null);
        }

		public override gapRange CreateCopy(SupplyPipe parentPipe)
		{
			// The cast requires base.CreateCopy to return a userGapRange instance.
			userGapRange newUserGap = (userGapRange)base.CreateCopy(parentPipe);
            // With no new pipe the copy keeps pointing at the same pipe GUID; with one, it is
            // relinked to that pipe, and the position list is copied against the same parentPipe.
            if(parentPipe == null)
            {
                newUserGap.myParentPipeLink = (SupplyPipeLink)myParentPipeLink.CreateCopy();
            }
            else
            {
                newUserGap.myParentPipeLink = new SupplyPipeLink(parentPipe.ID);
            }
            newUserGap.positionListContainer = positionListContainer.CreateCopy(parentPipe);
			return newUserGap;
		}

		public override gapRange CallCreateItself()
		{
            return new userGapRange();
		}

		#region Serial
		public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            // Kept so RestoreStationAfterLoading knows which upgrade steps are still needed.
            serializationVersion = cb.SerializationVersion;

            // Version 3 writes the link and both stations. Version 2 writes a parent name string
            // instead of the link. Older data has the name plus two raw station doubles.
            if(cb.SerializationVersion == 3)
            {
                cb.AddGenericObjectList(positionListContainer.PosList);
                myParentPipeLink = cb.AddObjectNullable(myParentPipeLink);


                startStat = cb.AddObjectNullable(startStat);
                endStat = cb.AddObjectNullable(endStat);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(positionListContainer.PosList);
                cb.AddString(ref serializationParentName);

                startStat = cb.AddObjectNullable(startStat);
                endStat = cb.AddObjectNullable(endStat);
            }
            else
            {
                cb.AddGenericObjectList(positionListContainer.PosList);
                cb.AddString(ref serializationParentName);
                cb.AddDouble(ref serializationStart);
                cb.AddDouble(ref serializationEnd);
            }
        }

        public void RestoreStationAfterLoading(SupplyPipe parentPipe)
        {
            // Upgrades run in order: raw doubles become stations (version 2), then the link is
            // rebuilt from the pipe (version 3).
            if (serializationVersion < 2)
            {
                if (parentPipe != null)
                {
                    startStat = new SupplyPipe.Station(parentPipe, serializationStart);
                    endStat = new SupplyPipe.Station(parentPipe, serializationEnd);
                }
                serializationVersion = 2;
            }
            // The only caller, the owning pipe, passes itself, so parentPipe is set here.
            if(serializationVersion < 3)
            {
                myParentPipeLink = new SupplyPipeLink(parentPipe.ID);
                serializationVersion = 3;
            }

            // Every position is restored with the description of the Laenge variable, whatever
            // version was loaded.
            foreach (var pos in PositionListContainer.PosList)
            {
                pos.RestoreStationAfterLoading(FormulaVariable_userGapRange.Laenge.GetDescription());
            }
        }
        #endregion

        [Browsable(false)]
        public List<Datenart11> MengenListe
        {
            get
            {
                return mengenListe;
            }
        }

        [Browsable(false)]
        public UserFormulaManager FormulaManager
        {
            get
            {
                // Created lazily on first read; assigning null makes the next read create a fresh
                // FormulaVariable-based manager again.
                if (formulaManager == null)
                {
                    formulaManager = new FormulaManagerVL(this);
                }
                return formulaManager;
            }
            set
            {
                formulaManager = value;
            }
        }
        [Browsable(false)]
        public clsPositionContainerList PositionListContainer
        {
            get
            {
                return positionListContainer;
            }
        }
        #region "ISupplyObject"
        string name = "";
        public string SupplyName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        bool _isVisible = true;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
            }
        }

        string objectType = Enums.SystemObjects.UserGap.GetDescription();
        public string ObjectType
        {
            get { return objectType; }
        }

        public string ParentPipeName
        {
            get
            {
                var pipe = GetParentPipe();
                if (pipe != null)
                    return pipe.ToString();

                return "";
            }
        }

        /// <summary>
        /// Returns a new empty list on each call, since a gap has no child objects.
        /// </summary>
        public IReadOnlyList<ISupplyObject> SubObjects
        {
            get
            {
                return new List<ISupplyObject>();
            }
        }

        public string GetQuantityName()
        {
            return this.ToString();
        }

        public string GetQuantityDescription()
        {
            // Removes every occurrence of the parent name followed by ": " from the text.
            return this.ToString().Replace(this.ParentPipeName + ": ", "");
        }

        public SupplyPipe GetParentPipe()
        {
            // Null when the link is null or its GUID resolves to no SupplyPipe.
            return myParentPipeLink?.GetPipe();
        }
        #endregion

        #region "IGeoExtentable"
        public GeoExtents GetExtents()
        {
            GeoExtents retVal = new GeoExtents();

            var Pipe = myParentPipeLink?.GetPipe();
            if(Pipe != null)
            {
                // Extents cover the pipe axis points at both stations; if the pipe cannot be found
                // the extents stay as newly constructed.
                retVal.ExtendByPoint(Pipe.GetAxisPointAtStation(startStat));
                retVal.ExtendByPoint(Pipe.GetAxisPointAtStation(endStat));
            }

            return retVal;
        }
        #endregion

        #region "IFormulaProvider"

        public PropertyList GetPropertyList()
        {
            PropertyList propList = new PropertyList();

            UserDefinedFormulaContainer.SingleFormula formulaContainer = null;

            // Adds one empty formula entry per FormulaVariable_userGapRange value, named by its
            // description.
            foreach (FormulaVariable_userGapRange tmpVar in Enum.GetValues(typeof(FormulaVariable_userGapRange)))
            {
                formulaContainer = new UserDefinedFormulaContainer.SingleFormula();
                formulaContainer.Name = tmpVar.GetDescription();

                propList.ListOfProperties.Add(formulaContainer);
            }
            return propList;
        }



        public PropertyList CreatePropertyListWithValues()
        {
            PropertyList propList = GetPropertyList();

            foreach (var prop in propList.ListOfProperties)
            {
                // Only the Laenge entry gets a value: the station difference rounded to three
                // decimals and formatted with the current culture. For example, 12.5 to 20.1234
                // gives 7.623.
                if (prop.Name == FormulaVariable_userGapRange.Laenge.GetDescription())
                {
                    prop.SetValue(Math.Round(this.endStat.StationValue - this.startStat.StationValue, 3).ToString());
                }
            }

            return propList;
        }
        #endregion

        public string GetNodeIconName()
        {
            return "garvotorGrey_";
        }

        public double GetOwnValue()
        {
            // Unrounded, unlike the Laenge value given to formulas.
            return this.endStat.StationValue - startStat.StationValue;
        }

        public List<IPositionFormula> GetFullFormulaList(bool groupPos = true)
        {
            List<IPositionFormula> retVal = new List<IPositionFormula>();

            foreach (var thePos in positionListContainer.PosList)
            {
                // With grouping, the first position for each OZ is kept and later ones with the
                // same OZ are dropped.
                if(groupPos)
                {
                    if(retVal.Any(p=>p.OZ == thePos.OZ))
                    {
                        continue; //diese Position gibt es schon ...
                    }
                }
                retVal.Add(thePos);
            }

            return retVal;
        }

        public List<Datenart11> GetFullMengenList()
        {
            List<Datenart11> retVal = new List<Datenart11>();

            // A new list is returned, so callers can add or remove entries without changing
            // mengenListe; the entries themselves are shared.
            retVal.AddRange(mengenListe);

            return retVal;
        }

        public bool IsPipe()
        {
            return false;
        }
        public void CalculateOwnQuantities()
        {
            // The positions write their results into mengenListe, which MengenListe and
            // GetFullMengenList then expose.
            this.PositionListContainer.CalculateOwnPositions(mengenListe, this);
        }

		public void DeleteYourself(out ISupplyObject nextSelectedObject)
		{
            // The parent pipe, or null if it cannot be resolved, becomes the next selection; the
            // removal itself is left to the pipe.
            nextSelectedObject = GetParentPipe();

            var pipe = GetParentPipe();
            if (pipe == null)
                return;

            pipe.DeleteUserGap(this);
		}

		public void RefreshVisibility(bool parentVisibility)
		{
		}

        public string GetDisplayName()
        {
            return this.ToString();
        }

        public string GetObjectNodeName()
        {
            return this.ToString();
        }

        public GeoPoint GetPosflagPoint()
        {
            GeoPoint retVal = new GeoPoint();

            stationRange rng = new stationRange();
            rng.start = this.startStat;
            rng.end = this.endStat;
            // Requires a resolvable parent pipe; a temporary stationRange carries the two stations
            // to getMiddleAxisOfRange.
            var tmpMidAxis = this.GetParentPipe().getMiddleAxisOfRange(rng);
            // The flag point is the axis vertex closest to a default-constructed GeoPoint.
            bool success = tmpMidAxis.CreateConnectedCurve().GetClosestVertexUniversal(new GeoPoint(), ref retVal);

            return retVal;
        }

        #region "IPlanFrameAssignedObject"
        /// <summary>
        /// The plot frame name lives only in memory; DefineSerializationData does not write it.
        /// </summary>
        public string GetPlotFrameName()
        {
            return plotFrameName;
        }

        public void SetPlotFrameName(string name)
        {
            this.plotFrameName = name;
        }
        #endregion
    }
}
