/*
 * Defines one multi-pit region: a station range on a main pipe plus links to secondary pipes lying
 * beside it at given offsets. The main pipe is held as a SupplyPipeLink and resolved lazily, and
 * the resolved pipe is cached in mainPipe. Adding a link marks the relative link positions stale.
 * getWidth then recomputes them through calcRelations before it sums the left and right extents.
 * setPitAsMulti uses that width to build a combined pit with one top partial area per pipe. The
 * class also copies itself against a parent pipe, serializes in two formats and orders regions by
 * start station.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MELSANOR;
using System;
using caldero;
using solsaBex;

namespace brisaVia
{
    public class multiPitRangeDef : SerializationInterface, IComparable<multiPitRangeDef>, isl_interface_SplitStationItem
    {

        /// <summary>
        /// False means the xRel and yRel values on the links are stale. The addLink overloads set
        /// it to false, and calcRelations sets it back to true.
        /// </summary>
        public bool relationsActual = false;

        /// <summary>
        /// Selects the percentage formulas in getPropotionalWidth instead of absolute pipe widths.
        /// </summary>
        public bool isProzent = false;


        /// <summary>
        /// mainPipe caches the pipe resolved from mainPipeLink. Only the link is copied and
        /// serialized.
        /// </summary>
        private SupplyPipe mainPipe;
        private SupplyPipeLink mainPipeLink = new SupplyPipeLink();

        private stationRange myRange = new stationRange();
        private List<pipeLink> linkList = new List<pipeLink>();

        private GARVOTOR_GRABEN pit = new GARVOTOR_GRABEN();

        public quantityBuffer quatityBuffer = new quantityBuffer();


        public multiPitRangeDef() { }



        public multiPitRangeDef(SupplyPipe.Station start, SupplyPipe.Station end, bool isPercent)
        {
            myRange.start = start;
            myRange.end = end;

            this.isProzent = isPercent;
        }


        public SupplyPipe.Station StartStationMain
        {
            get
            {
                return myRange.start;
            }
        }


        public SupplyPipe.Station EndStationMain
        {
            get
            {
                return myRange.end;
            }
        }

        public ReadOnlyCollection<pipeLink> LinkList
        {
            get
            {
                return linkList.AsReadOnly();
            }
        }

        /// <summary>
        /// The getter resolves the pipe from the link only while the cache is null. The setter
        /// reads value.ID, so assigning null throws NullReferenceException.
        /// </summary>
        public SupplyPipe MainPipe
        {
            get
            {
                if (mainPipe == null)
                {
                    mainPipe = mainPipeLink.GetPipe();
                }
                return mainPipe;
            }
            set
            {
                this.mainPipe = value;
                this.mainPipeLink = new SupplyPipeLink(mainPipe.ID);
            }
        }

        public stationRange Range { get => myRange; set => myRange = value; }
        public GARVOTOR_GRABEN Pit => pit;

        /// <summary>
        /// The method builds a new pit with the standard pit's depth. For each top partial area of
        /// the standard pit, cut or fill as isCut selects, it adds one copy sized for the main pipe
        /// at offset 0 and one per link at that link's xOffset. A null standardPit leaves the
        /// current pit unchanged.
        /// </summary>
        public void setPitAsMulti(GARVOTOR_GRABEN standardPit, bool isCut)
        {
            if (standardPit == null) return;

            this.pit = MELSANOR.Fachkonzept._Instance.createGraben(Properties.Resources.BD_Multipit,
                GARVOTOR_GRABEN.Grabentyp.standard, 0);

            this.pit._Tiefe = standardPit._Tiefe;


            widthPair widthPair = null;
            double newTopWidth = 0.0;

            //test width
            widthPair mrWidthPair = this.getWidth();

            List<GARVOTOR_TEILFLAECHE> tFlachenListe;
            if (isCut)
            {
                tFlachenListe = standardPit._TeilflaechenAushubOben;
            }
            else
            {
                tFlachenListe = standardPit._TeilflaechenEinbauOben;
            }

            foreach (GARVOTOR_TEILFLAECHE tFl in tFlachenListe)
            {
                GARVOTOR_TEILFLAECHE tF = tFl;

                // The field mainPipe is read here without the property. The MainPipe call earlier
                // in the same argument list, evaluated left to right, has already filled it.
                newTopWidth = getPropotionalWidth(tF.IsAFB, this.MainPipe._GrabenbreiteM, mrWidthPair.TotalWidth, this.MainPipe.CutBack, this.mainPipe.AnteilProzent);
                tF.BreiteProzentual = newTopWidth;

                widthPair = new widthPair(newTopWidth);

                if (isCut)
                {
                    pit._TeilflaechenAushubOben.Add(tF.createCopyNewWidth(widthPair, MainPipe.Branch, MainPipe.ID, 0));
                }
                else
                {
                    pit._TeilflaechenEinbauOben.Add(tF.createCopyNewWidth(widthPair, MainPipe.Branch, MainPipe.ID, 0));
                }

                // Each link adds its own area for the same source area, sized by the link's
                // secondary-pipe values but with the main pipe's CutBack.
                foreach (pipeLink pl in this.linkList)
                {
                    newTopWidth = getPropotionalWidth(tF.IsAFB, pl.SecondaryPipe._GrabenbreiteM, mrWidthPair.TotalWidth, this.MainPipe.CutBack, pl.SecondaryPipe.AnteilProzent);
                    tF.BreiteProzentual = newTopWidth;

                    widthPair = new widthPair(newTopWidth);

                    if (isCut)
                    {
                        pit._TeilflaechenAushubOben.Add(tF.createCopyNewWidth(widthPair, pl.SecondaryPipe.Branch, pl.SecondaryPipe.ID, pl.xOffset));
                    }
                    else
                    {
                        pit._TeilflaechenEinbauOben.Add(tF.createCopyNewWidth(widthPair, pl.SecondaryPipe.Branch, pl.SecondaryPipe.ID, pl.xOffset));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Take pitwidth 2, cutBack 0.5, width 1 and percent 40. Without AFB, the method returns 1
        /// in absolute mode or 0.8 in percent mode. With AFB, it returns 3 * 1 / 2 = 1.5 in
        /// absolute mode or 3 * 40 / 100 = 1.2 in percent mode. In absolute AFB mode, a pitwidth of
        /// 0 yields infinity or NaN.
        /// </summary>
        private double getPropotionalWidth(bool isAFB, double proportionalWidth, double pitwidth, double cutBack, double percent)
        {
            if (!isAFB)
            {
                if (!isProzent)
                {
                    return proportionalWidth;
                }
                else
                {
                    return (percent * pitwidth) / 100;
                }
            }
            else
            {
                if (!isProzent)
                {
                    return ((pitwidth + (2 * cutBack)) * proportionalWidth) / pitwidth;
                }
                else
                {
                    return ((pitwidth + (2 * cutBack)) * percent) / 100;
                }
            }
        }

        /// <summary>
        /// MainPipe is reassigned from mainPipeLink once for each link. With an empty link list the
        /// cached pipe is left as it is.
        /// </summary>
        public void SetLinks()
        {
            foreach (pipeLink pL in this.LinkList)
            {
                this.MainPipe = mainPipeLink.GetPipe();
            }

        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <returns></returns>
        public virtual multiPitRangeDef CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <param name="parentPipe"></param>
        /// <returns></returns>
        public virtual multiPitRangeDef CreateCopy(SupplyPipe parentPipe)
        {
            // A given parentPipe becomes the copy's main pipe. Otherwise the main link itself is
            // copied.
            multiPitRangeDef myCopy = new multiPitRangeDef();
            if (parentPipe == null)
                myCopy.mainPipeLink = (SupplyPipeLink)this.mainPipeLink.CreateCopy();
            else
                myCopy.mainPipeLink = new SupplyPipeLink(parentPipe.ID);

            myCopy.isProzent = this.isProzent;
            myCopy.myRange = this.myRange.CreateCopy(parentPipe) as stationRange;

            foreach (pipeLink linkPipe in this.linkList)
            {
                pipeLink defCopy = linkPipe;
                // A link whose neighbour is this region's resolved main pipe, compared by
                // reference, gets parentPipe as its neighbour in the copy. Other links keep their
                // neighbour.
                if (ReferenceEquals(defCopy.NeighbourPipe, this.mainPipeLink.GetPipe()))
                {
                    myCopy.linkList.Add(defCopy.CreateCopy(parentPipe) as pipeLink);
                }
                else
                {
                    myCopy.linkList.Add(defCopy.CreateCopy() as pipeLink);
                }
            }

            return myCopy;
        }

        /// <summary>
        /// Version 2 stores the main pipe as a link object. Older data stores only the pipe GUID,
        /// and the link is rebuilt from it after reading.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            int oldVersion = cb.SerializationVersion;

            Guid supplyPipe = new Guid();

            if (cb.SerializationVersion == 2)
            {
                this.mainPipeLink = cb.AddObjectNullable(this.mainPipeLink);

                cb.AddBool(ref this.isProzent);

                this.myRange = cb.AddObjectNullable(this.myRange);
                cb.AddGenericObjectList(this.linkList);
            }
            else
            {
                //for old data format where mainPipe was serialized directly
                supplyPipe = cb.AddGUID(supplyPipe);
                cb.AddBool(ref this.isProzent);

                this.myRange = cb.AddObjectNullable(this.myRange);
                cb.AddGenericObjectList(this.linkList);
            }

            // The rebuild runs only when reading pre-version-2 data, because only then was the
            // GUID read into supplyPipe.
            if (cb.IsReadMode() && (oldVersion < 2))
            {
                //Alt Fall 
                this.mainPipeLink = new SupplyPipeLink(supplyPipe);
            }
        }

        /// <summary>
        /// Only the start StationValue is compared, so two regions with equal starts compare as 0
        /// whatever their ends are.
        /// </summary>
        public int CompareTo(multiPitRangeDef other)
        {
            int retVal = 0;

            if (this.myRange.start.StationValue < other.myRange.start.StationValue)
            {
                retVal = -1;
            }
            else if (this.myRange.start.StationValue > other.myRange.start.StationValue)
            {
                retVal = 1;
            }

            return retVal;
        }

        public override string ToString()
        {
            return this.myRange.ToString();
        }

        /// <summary>
        /// Each linked pipe is drawn in blue at its horizontal offset. Its level is 100 minus its
        /// depth plus its vertical distance, so depth 1.2 with DistVertikal 0.3 gives 99.1.
        /// </summary>
        public void drawLinkedPipes(lorlaZa.localDisplayList GL)
        {
            double meinNiveau = 100;
            foreach (pipeLink pL in this.linkList)
            {
                pL.SecondaryPipe.DrawAsProfile(GL, System.Drawing.Color.Blue, pL.xOffset, meinNiveau - pL.SecondaryPipe._Grabentiefe + pL.DistVertikal);
            }
        }

        public void addLink(pipeLink lO)
        {
            this.relationsActual = false;

            this.linkList.Add(lO);
        }

        public void addLink(SupplyPipe secondPipe, SupplyPipe neighbPipe, double distHor, double distVert, SupplyPipe.Station startStat, SupplyPipe.Station endStat, siteDef side)
        {
            pipeLink pL = new pipeLink(secondPipe, neighbPipe, distHor, distVert, startStat, endStat, side);

            this.relationsActual = false;

            this.linkList.Add(pL);
        }

        public void delLink(pipeLink toDelete)
        {
            bool yes = linkList.Remove(toDelete);
        }

        /// <summary>
        /// The method starts from half the main pipe width on each side and widens each side to the
        /// largest extent any link reports. With a main width of 2 and a left link at xRel -1.5
        /// with width 0.8, left becomes 1.9 and right stays 1.
        /// </summary>
        public widthPair getWidth()
        {
            widthPair widthPairResult = new widthPair();
            if (!this.relationsActual) calcRelations();

            if (this.MainPipe != null)
            {
                widthPairResult.leftWidth = this.MainPipe._GrabenbreiteM / 2;
                widthPairResult.rightWidth = this.MainPipe._GrabenbreiteM / 2;
            }

            foreach (pipeLink pL in linkList)
            {
                widthPairResult.leftWidth = Math.Max(widthPairResult.leftWidth, pL.getWidthDynamic(true));
                widthPairResult.rightWidth = Math.Max(widthPairResult.rightWidth, pL.getWidthDynamic(false));
            }

            return widthPairResult;
        }

        /// <summary>
        /// A link attached to the main pipe takes its own offsets. A link attached to another link
        /// adds the parent link's relative values, so A at offset 1 on main and B at offset 0.5 on
        /// A give B an xRel of 1.5. The pass runs once in list order, so a parent listed after its
        /// child has not yet been updated.
        /// </summary>
        private void calcRelations()
        {
            foreach (pipeLink pL in linkList)
            {
                if (pL.NeighbourPipe.Equals(MainPipe))
                {
                    pL.xRel = pL.xOffset;
                    pL.yRel = pL.DistVertikal;
                    continue;
                }
                else
                {
                    pipeLink parentPipe = getNeighbour(pL.NeighbourPipe);
                    // A link whose neighbour matches no secondary pipe keeps its previous xRel and
                    // yRel.
                    if (parentPipe != null)
                    {
                        pL.xRel = parentPipe.xRel + pL.xOffset;
                        pL.yRel = parentPipe.yRel + pL.DistVertikal;
                    }
                }
            }

            this.relationsActual = true;
        }

        private pipeLink getNeighbour(SupplyPipe neighbour)
        {
            foreach (pipeLink pL in linkList)
            {
                if (pL.SecondaryPipe.Equals(neighbour))
                {
                    return pL;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns buffered quantities whose objectID equals pipeId and whose status equals
        /// actStatus.
        /// </summary>
        public List<da11SupplyPit> getD11List(Guid pipeId, pitStatus actStatus)
        {
            List<da11SupplyPit> toReturn = new List<da11SupplyPit>();

            foreach (da11SupplyPit d11 in quatityBuffer.mengenliste)
            {

                if (d11.objectID == pipeId)
                {
                    if (actStatus.Equals(d11.myStatus))
                        toReturn.Add(d11);
                }

            }

            return toReturn;
        }

        /// <summary>
        /// Each link enters its secondary station range into its secondary pipe's block list,
        /// tagged with this region.
        /// </summary>
        public void refreshAllBlockRanges()
        {
            foreach (pipeLink pL in this.linkList)
            {
                pL.refreshMyBlockRanges(this);
            }
        }

        /// <summary>
        /// This returns the cached field, which stays null until MainPipe has been resolved or set.
        /// </summary>
        public object GetKey()
        {
            return this.mainPipe;
        }

        public IStation GetStartStation()
        {
            return this.Range.start;
        }

        public IStation GetEndStation()
        {
            return this.Range.end;
        }

        public double GetStartStationValue()
        {
            if (this.Range.start == null)
                this.Range.start = new SupplyPipe.Station();
            return this.Range.start.StationValue;
        }

        public void SetStartStationValue(double station)
        {
            if (this.Range.start == null)
                this.Range.start = new SupplyPipe.Station();
            this.Range.start.StationValue = station;
        }

        public double GetEndStationValue()
        {
            if (this.Range.end == null)
                this.Range.end = new SupplyPipe.Station();
            return this.Range.end.StationValue;
        }

        public void SetEndStationValue(double station)
        {
            if (this.Range.end == null)
                this.Range.end = new SupplyPipe.Station();
            this.Range.end.StationValue = station;
        }

        /// <summary>
        /// For each link, the secondary stations are recomputed from the main-pipe range, the same
        /// way as the last step of multiPitContainer.UpdateMultiPitDef.
        /// </summary>
        public void UpdateInternalData()
        {
            foreach (pipeLink pL in linkList)
            {
                stationRange link = SupplyPipes._Instance.GetCorrespondingStations(MainPipe, pL.SecondaryPipe,
                        Range.start.StationValue, Range.end.StationValue);
                pL.StartStatSecond.StationValue = link.start.StationValue;
                pL.EndStatSecond.StationValue = link.end.StationValue;
            }
        }
    }

    public static class sideConverter
    {
        /// <summary>
        /// The comparison is exact and case-sensitive. Only "links" maps to links, and every other
        /// text, including null, maps to rechts.
        /// </summary>
        public static siteDef getSideBytext(String text)
        {
            if (text == "links")
            {
                return siteDef.links;
            }
            else if (text == "rechts")
            {
                return siteDef.rechts;
            }

            return siteDef.rechts;
        }
    }

}
