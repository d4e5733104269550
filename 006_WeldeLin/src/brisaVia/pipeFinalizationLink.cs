/*
 * Links a supply pipe, by its ID, to a picked start and end station under a parent building
 * period, and reads and writes that link in two formats. Version 2 stores the pipe link, the name,
 * both stations and the parent ID. Version 1 stored a pipe ID, the name, two station values and
 * the parent ID. RestoreStationAfterLoading must run after reading, once pipes can be resolved, to
 * turn version 1 values into stations.
 */
using static brisaVia.SupplyPipe;
using dradaLin;
using talneRa;
using solsaBex;
using caldero;
using System;

namespace brisaVia
{
    public class pipeFinalizationLink : ModuleLinkContainer, SerializationInterface
    {
        public SupplyPipeLink pipeLink = new SupplyPipeLink();
        public string name = "";
        public Station start = new Station();
        public Station end = new Station();
        private double serializationStart;
        private double serializationEnd;
        private int serializationVersion = 2;

        public pipeFinalizationLink()
        {
        }

        /// <summary>
        /// Keeps only the pipe's ID and its text as the name; the picked stations are stored as the
        /// given objects.
        /// </summary>
        public pipeFinalizationLink(SupplyPipe pipe, Station pickedStart, Station pickedEnd)
        {
            this.pipeLink = new SupplyPipeLink(pipe.ID);
            this.name = pipe.ToString();
            this.start = pickedStart;
            this.end = pickedEnd;
        }

        #region GARVOTOR-Serialization
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            this.serializationVersion = cb.SerializationVersion;

            Guid fileID = new Guid();
            if (cb.SerializationVersion == 2)
            {
                this.pipeLink = cb.AddObjectNullable<SupplyPipeLink>(this.pipeLink);
                cb.AddString(ref this.name);
                this.start = (Station)cb.AddObjectNullable(this.start);
                this.end = (Station)cb.AddObjectNullable(this.end);
                this.myParentID = cb.AddGUID(this.myParentID);
            }
            else
            {
                fileID = cb.AddGUID(fileID);
                cb.AddString(ref this.name);
                cb.AddDouble(ref this.serializationStart);
                cb.AddDouble(ref this.serializationEnd);
                this.myParentID = cb.AddGUID(this.myParentID);
            }

            // A version 1 record holds only the pipe ID, so the pipe link is built from it here.
            // The station values wait in serializationStart and serializationEnd until
            // RestoreStationAfterLoading.
            if (cb.IsReadMode() && this.serializationVersion < 2)
            {
                this.pipeLink = new SupplyPipeLink(fileID);
            }
        }

        public void RestoreStationAfterLoading()
        {
            // If the pipe cannot be resolved, the default stations stay in place. The version is
            // raised either way, so the conversion runs at most once.
            if (this.serializationVersion <= 1)
            {
                SupplyPipe mainPipe = pipeLink.GetPipe();
                if (mainPipe != null)
                {
                    this.start = new Station(mainPipe, this.serializationStart);
                    this.end = new Station(mainPipe, this.serializationEnd);
                }
                this.serializationVersion = 2;
            }
        }
        #endregion
        /// <summary>
        /// Name and both display station values, each with three decimals.
        /// </summary>
        public override string ToString()
        {
            return name + ": " + formatTool.formatedStr(start.DisplayStationValue, 3) + " - " + formatTool.formatedStr(end.DisplayStationValue, 3);
        }
    }
}
