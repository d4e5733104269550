/*
 * Describes a secondary pipe placed beside a neighbour pipe within a multi-pit region. It stores
 * the horizontal and vertical distance, the side, and the start and end stations on the secondary
 * pipe. Both pipes are kept as SupplyPipeLink objects and resolved by ID on every access. Older
 * serialized data holds pipe GUIDs and raw station values, which are turned back into links during
 * reading. The stations are rebuilt later by RestoreStationAfterLoading. xRel and yRel are filled
 * in by the owning region and feed getWidthDynamic.
 */
using System;
using caldero;
using solsaBex;

namespace brisaVia
{
    public class pipeLink : SerializationInterface
    {

        /// <summary>
        /// The pipe getters resolve through these links on each access and do not cache the pipe.
        /// </summary>
        private SupplyPipeLink secPipeLink = new SupplyPipeLink();
        private SupplyPipeLink neigPipeLink = new SupplyPipeLink();


        private double distHorizontal = 0.0;
        private double distVertikal = 0.0;
        /// <summary>
        /// These hold raw station values read from pre-version-2 data until
        /// RestoreStationAfterLoading turns them into stations.
        /// </summary>
        private double serializationStartSecond = 0.0;
        private double serializationEndSecond = 0.0;

        private SupplyPipe.Station startStatSecond = new SupplyPipe.Station();
        private SupplyPipe.Station endStatSecond = new SupplyPipe.Station();
        private siteDef mySide = siteDef.rechts;

        /// <summary>
        /// Starts at 2 and is set from the callback's version when older data is read.
        /// </summary>
        private int serializationVersion = 2;

        /// <summary>
        /// These are written by multiPitRangeDef.calcRelations as the position relative to the main
        /// pipe.
        /// </summary>
        public double xRel = 0.0;
        public double yRel = 0.0;

        public pipeLink() { }

        /// <summary>
        /// Both pipe arguments must be non-null, because only their IDs are stored.
        /// </summary>
        public pipeLink(SupplyPipe secondPipe, SupplyPipe neighbPipe, double distHor, double distVert, SupplyPipe.Station startStat, SupplyPipe.Station endStat, siteDef side)
        {
            secPipeLink = new SupplyPipeLink(secondPipe.ID);
            neigPipeLink = new SupplyPipeLink(neighbPipe.ID);

            this.distHorizontal = distHor;
            this.distVertikal = distVert;
            this.startStatSecond = startStat;
            this.endStatSecond = endStat;
            this.mySide = side;
        }



        public SupplyPipe SecondaryPipe
        {
            get
            {
                return secPipeLink.GetPipe();
            }
            set
            {
                this.secPipeLink = new SupplyPipeLink(value.ID);
            }
        }

        public SupplyPipe NeighbourPipe
        {
            get
            {
                return neigPipeLink.GetPipe();
            }
            set
            {
                this.neigPipeLink = new SupplyPipeLink(value.ID);
            }
        }

        /// <summary>
        /// The side sets the sign. A distance of 0.8 gives -0.8 on links and 0.8 on rechts.
        /// </summary>
        public double xOffset
        {
            get
            {
                if (mySide == siteDef.links)
                    return distHorizontal * -1;
                else
                    return distHorizontal;
            }
        }

        public double DistHorizontal { get => distHorizontal; set { distHorizontal = value; } }
        public double DistVertikal { get => distVertikal; set { distVertikal = value; } }
        public SupplyPipe.Station StartStatSecond { get => startStatSecond; set { startStatSecond = value; } }
        public SupplyPipe.Station EndStatSecond { get => endStatSecond; set { endStatSecond = value; } }
        public siteDef Side { get => mySide; set { mySide = value; } }


        /// <summary>
        /// create copy of this
        /// </summary>
        /// <returns></returns>
        public virtual pipeLink CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// create copy of this
        /// </summary>
        /// <param name="parentPipe"></param>
        /// <returns></returns>
        public virtual pipeLink CreateCopy(SupplyPipe parentPipe)
        {
            pipeLink myCopy = new pipeLink();
            myCopy.secPipeLink = (SupplyPipeLink)this.secPipeLink.CreateCopy();
            // The secondary link is always copied. A given parentPipe replaces the neighbour.
            if (parentPipe == null)
                myCopy.neigPipeLink = (SupplyPipeLink)this.neigPipeLink.CreateCopy();
            else
                myCopy.neigPipeLink = new SupplyPipeLink(parentPipe.ID);

            myCopy.distHorizontal = this.distHorizontal;
            myCopy.distVertikal = this.distVertikal;
            myCopy.mySide = this.mySide;
            // The stations are copied against the copy's resolved secondary pipe, so both
            // secondary links must be set before this line.
            myCopy.startStatSecond = (SupplyPipe.Station)this.startStatSecond.CreateCopy(myCopy.secPipeLink.GetPipe());
            myCopy.endStatSecond = (SupplyPipe.Station)this.endStatSecond.CreateCopy(myCopy.secPipeLink.GetPipe());
            return myCopy;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            int oldVersion = cb.SerializationVersion;

            Guid actualSecondPipe = new Guid();
            Guid actualNeigPipe = new Guid();


            if (cb.SerializationVersion == 2)
            {

                this.secPipeLink = cb.AddObjectNullable(this.secPipeLink);
                this.neigPipeLink = cb.AddObjectNullable(this.neigPipeLink);
                cb.AddDouble(ref this.distHorizontal);
                cb.AddDouble(ref this.distVertikal);
                this.startStatSecond = cb.AddObjectNullable(this.startStatSecond);
                this.endStatSecond = cb.AddObjectNullable(this.endStatSecond);
                this.mySide = (siteDef)cb.AddEnum((Int32)this.mySide);
            }
            else
            {
                //for old data format where secondPipe and mainPipe was serialized directly
                actualSecondPipe = cb.AddGUID(actualSecondPipe);
                actualNeigPipe = cb.AddGUID(actualNeigPipe);
                cb.AddDouble(ref this.distHorizontal);
                cb.AddDouble(ref this.distVertikal);
                // The old format stored plain doubles here, which are kept until the pipes can be
                // resolved.
                cb.AddDouble(ref this.serializationStartSecond);
                cb.AddDouble(ref this.serializationEndSecond);
                this.mySide = (siteDef)cb.AddEnum((Int32)this.mySide);
            }

            // The old version is remembered so that RestoreStationAfterLoading knows to rebuild
            // the stations.
            if (cb.IsReadMode() && (oldVersion < 2))
            {
                this.secPipeLink = new SupplyPipeLink(actualSecondPipe);
                this.neigPipeLink = new SupplyPipeLink(actualNeigPipe);
                this.serializationVersion = oldVersion;
            }
        }

        /// <summary>
        /// This must run after loading, once the secondary pipe can be resolved. If the pipe is not
        /// found, the stations keep their defaults, but the version is still set to 2, so a later
        /// call does nothing.
        /// </summary>
        public void RestoreStationAfterLoading()
        {
            if (this.serializationVersion < 2)
            {
                SupplyPipe actualSecondPipe = secPipeLink.GetPipe();
                if (actualSecondPipe != null)
                {
                    this.startStatSecond = new SupplyPipe.Station(actualSecondPipe, this.serializationStartSecond, IAxisStation.StationOrigins.distanceToAxis);
                    this.endStatSecond = new SupplyPipe.Station(actualSecondPipe, this.serializationEndSecond, IAxisStation.StationOrigins.distanceToAxis);
                }

                this.serializationVersion = 2;
            }
        }

        public override string ToString()
        {
            return this.SecondaryPipe?.ToString();
        }

        /// <summary>
        /// A link counts only on its own side, as the absolute xRel plus half its width. A left
        /// link with xRel -1.5 and width 0.8 returns 1.9 for left and 0 for right.
        /// </summary>
        public double getWidthDynamic(bool getLeft)
        {
            if (this.SecondaryPipe == null)
                return 0.0;

            if ((getLeft) && (mySide == siteDef.links))
                return Math.Abs(this.xRel) + this.SecondaryPipe._GrabenbreiteM / 2;
            else if ((!getLeft) && (mySide == siteDef.rechts))
                return Math.Abs(this.xRel) + this.SecondaryPipe._GrabenbreiteM / 2;

            return 0.0;
        }

        public void refreshMyBlockRanges(multiPitRangeDef multiPit)
        {
            if (this.SecondaryPipe == null) return;

            // The range is added without an overlap test, because isTest keeps its default of
            // false.
            bool yes = SecondaryPipe.BlockListContainer.addRange(startStatSecond, endStatSecond, multiPit);
        }
    }
}
