/*
 * Keeps the pipe links that belong to building periods, each link tagged with the ID of its
 * period. Links can be added, listed or dropped per period, and the whole set is serialized as one
 * list.
 */
using static brisaVia.SupplyPipe;
using dradaLin;
using caldero;
using System;
using System.Collections.Generic;
namespace brisaVia
{
    public class PipePeriods: SerializationInterface
    {
        private List<pipeFinalizationLink> linkedPipes = new List<pipeFinalizationLink>();

        public PipePeriods()
        {
        }

        #region Get/Set
        public List<pipeFinalizationLink> LinkedPipes
        {
            get
            {
                return this.linkedPipes;
            }
        }
        #endregion

        /// <summary>
        /// The new link stores the period's ID as its parent, which is what deleteLinkByPeriodID
        /// and GetListOfPeriodsByID match on.
        /// </summary>
        public void addPipeLink(buildingPeriod period, SupplyPipe pipe, Station pickedStart, Station pickedEnd)
        {
            pipeFinalizationLink pLink = new pipeFinalizationLink(pipe, pickedStart, pickedEnd);
            pLink.myParentID = period.myID;
            this.linkedPipes.Add(pLink);
        }
        public void delPipeLink(pipeFinalizationLink linkToDel)
        {
            bool val = linkedPipes.Remove(linkToDel);

        }
        
        public bool deleteLinkByPeriodID(Guid periodID)
        {
            // Walks backwards so that RemoveAt never shifts unvisited items past the index. Every
            // matching link is removed, and the result is true even when none matched.
            for(int i=linkedPipes.Count-1; i>-1; i-- )
            {
                if (linkedPipes[i].myParentID.Equals( periodID))
                {
                    linkedPipes.RemoveAt(i);
                    
                }
            }
            return true;
        }

        #region GARVOTOR-Serialization

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList( linkedPipes);
        }

        #endregion

        /// <summary>
        /// Returns a new list of the links whose parent is the given period; an unknown ID gives an
        /// empty list.
        /// </summary>
        public List<pipeFinalizationLink> GetListOfPeriodsByID(Guid periodID)
        {
            List<pipeFinalizationLink> LinkedPeriods = new List<pipeFinalizationLink>();
            using (System.Collections.Generic.List<pipeFinalizationLink>.Enumerator enumerator = this.linkedPipes.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    pipeFinalizationLink pLink = enumerator.Current;
                    if (pLink.myParentID == periodID)
                    {
                        LinkedPeriods.Add(pLink);
                    }
                }
            }
            return LinkedPeriods;
        }
    }
}
