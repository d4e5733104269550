/*
 * Base for macro objects that gives each one a serialized Guid identity and a list of
 * bill-of-quantities positions. Subclasses may redirect that list by overriding _ListLvPos, and
 * the add and remove helpers always go through that property. GetConnectedMacroAreas yields
 * nothing unless it is overridden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace zendeRa
{
    public class macroObjectBase : caldero.SerializationInterface, solsaBex.garvotor_interface_node_iconname
    {
        private const int serializationVersion = 2;

        /// <summary>
        /// Liste von Positionen (Bezug zur Positionenliste da muss dann raus die OZ zum referrenzieren)
        /// Liste von Positionseinträgen
        /// </summary>
        private List<torvaRel.CommonDataPosition> lvPosList = new List<torvaRel.CommonDataPosition>();
        /// <summary>
        /// A new Guid per instance; reading layout 2 replaces it, so an id carries over only
        /// through serialization.
        /// </summary>
        private Guid objectID = Guid.NewGuid(); // kann im realen Leben auch mit anderen Vererbungshierarchiezweigen mal auf GleichheitGeprüft werden

        public macroObjectBase()
        {
        }

        /// <summary>
        /// Subclasses call this from inside their own layout; data of any version other than 2
        /// leaves the constructor's Guid in place.
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(serializationVersion);
            if (cb.SerializationVersion == 2)
            {
                objectID = cb.AddGUID(objectID); // should be the first after upper typing

                return;
            }
        }

        public virtual List<torvaRel.CommonDataPosition> _ListLvPos
        {
            get
            {
                return lvPosList;
            }
            set
            {
                lvPosList = value;
            }
        }

        [Browsable(false)]
        internal List<CommonDataPosition_Macro> _NodeLvPos
        {
            // Wraps only positions that are non-null and have an internal position; each read
            // builds a new list of new wrappers.
            get
            {
                return _ListLvPos.Where(pos => pos != null && pos.GetInternalPosition() != null)
                                 .Select(x => new CommonDataPosition_Macro(x))
                                 .ToList();
            }
        }


        [Browsable(false), ReadOnly(true)]
        public Guid ObjectID
        {
            get { return objectID; }

            private set { objectID = value; }
        }

        public virtual string GetNodeIconName()
        {
            return garvotor_icons.garvotor_icons.cubusShape_3D_16x16x32;
        }

        internal void CreateNewId()
        {
            objectID = Guid.NewGuid();
        }

        /// <summary>
        /// Adds a new position for each entry whose ValueOZ matches no ReconstructionOZ already in
        /// the list, and returns that same mutated list rather than a copy. Example: a list holding
        /// OZ 01.02 given 01.02 and 01.03 gains only 01.03.
        /// </summary>
        public List<torvaRel.CommonDataPosition> AddPosition(List<sytaTec.PositionStufe> positionList)
        {
            List<torvaRel.CommonDataPosition> vorhandeneOZList = this._ListLvPos;
            foreach (var position in positionList)
            {
                if (!vorhandeneOZList.Exists(x => x.ReconstructionOZ == position.ValueOZ))
                {
                    torvaRel.CommonDataPosition neueKl = new torvaRel.CommonDataPosition(position);
                    vorhandeneOZList.Add(neueKl);
                }
            }
            return vorhandeneOZList;
        }

        /// <summary>
        /// List.Remove drops the first equal entry for each item; items not in the list are
        /// ignored.
        /// </summary>
        public void RemovePosition(List<torvaRel.CommonDataPosition> positionList)
        {
            List<torvaRel.CommonDataPosition> vorhandeneOZList = this._ListLvPos;
            foreach (var position in positionList)
            {
                vorhandeneOZList.Remove(position);
            }
        }

        /// <summary>
        /// Ruft die verbundenen polyline Körper ab
        /// </summary>
        /// <returns></returns>
        public virtual IEnumerable<partOfMacro> GetConnectedMacroAreas()
        {
            yield break;
        }
    }
}
