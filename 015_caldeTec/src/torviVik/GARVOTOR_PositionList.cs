/*
 * Keeps an ordered list of GARVOTOR_Position objects under one Typ value, and lets callers step
 * through, search, remove and clear them. The Typ comes from the constructor or _InternalTyp,
 * while DefineSerializationData carries the positions. The IF_ methods expose the same positions
 * through garvotor_interface_oberbauten3D_PositionList, and IF_GetPositionList hands out a copy of
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using caldero;
using System.ComponentModel;
using solsaBex;

namespace torviVik
{
    public class GARVOTOR_PositionList : SerializationInterface, garvotor_interface_node_iconname, garvotor_interface_oberbauten3D_PositionList
    {
        public enum Typ
        {
            Volumen,
            Oberflaeche,
            Unterseite,
            Formel,
            Laenge,
            Stueck,
            MittlereFlaeche
        }
        private Typ internalTyp;
        private List<GARVOTOR_Position> internalPositionList = new List<GARVOTOR_Position>();
        public GARVOTOR_PositionList()
        {
        }

        public GARVOTOR_PositionList(Typ ozType)
        {  
            internalTyp = ozType;
        }

        [DisplayName("Anzahl Positionen"),Description("Anzahl der Positionen"),Browsable(true),ReadOnly(true),Category("Statistik")]
        public int _PositionCount
        {
            get { return internalPositionList.Count; }
        }

        /// <summary>
        /// The getter hands out the live list and the setter swaps the reference, so _PositionCount
        /// and every other member work on whichever list was set last.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public List<GARVOTOR_Position> _InternalPositionList
        {
            get
            {
                return internalPositionList;
            }
            set
            {
                internalPositionList = value;
            }
        }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public Typ _InternalTyp
        {
            get
            {
                return internalTyp;
            }
            set
            {
                internalTyp = value;
            }
        }

        public string GetNodeIconName()
        {
            return _Resources.S.Oberbauten_32;
        }


        /// <summary>
        /// Registers version 1 and gives only the position list to the callback; internalTyp is not
        /// included, so after loading it holds whatever the constructor or _InternalTyp gave it.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(internalPositionList);
        }
        public void ClearPositions()
        {
            internalPositionList.Clear();
        }

        /// <summary>
        /// Finds currentPosition with == and returns the position after it, or the one before it
        /// when it is last. For example, in [A, B, C] B gives C and C gives B, while a lone A or a
        /// position not in the list gives null.
        /// </summary>
        public GARVOTOR_Position getNextPosition(GARVOTOR_Position currentPosition)
        {

            for(int a = 0; a < internalPositionList.Count; a++)
            {
                if (internalPositionList[a] == currentPosition)
                {
                    if (a + 1 < internalPositionList.Count)
                    {
                        return internalPositionList[a + 1];
                    }
                    else if (a - 1 >= 0)
                    {
                        return internalPositionList[a - 1];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }
        public void RemoveByOZs(IEnumerable<string> ozList)
        {
            // Removes every position whose _PosNr equals some entry of ozList. Equals is called on
            // each entry, so ozList must not hold null, and ozList is enumerated again for each
            // position checked.
            int removeInt = internalPositionList.RemoveAll( p => ozList.Any(oz => oz.Equals(p._PosNr)));
        }
        /// <summary>
        /// Matches _PosNr against ValueOZ with == and returns at the first hit; an empty list gives
        /// false.
        /// </summary>
        public bool Contains(sytaTec.PositionStufe currentPosition)
        {
            foreach(GARVOTOR_Position position in internalPositionList)
            {
                if (position._PosNr == currentPosition.ValueOZ)
                {
                    return true != false;
                }
            }
            return false;
        }
        public bool Contains(GARVOTOR_Position currentPosition)
        {
            return internalPositionList.Contains(currentPosition);
        }

        public int IF_GetPositionCount()
        {
            return internalPositionList.Count;
        }
        public garvotor_interface_oberbauten3D_Position IF_GetPosition(int index)
        {
            return internalPositionList[index];
        }
        public List<garvotor_interface_oberbauten3D_Position> IF_GetPositionList()
        {
            // ToList builds a new list, so adding to or removing from the result leaves this list
            // unchanged, though both lists share the same position objects.
            return internalPositionList.ToList<garvotor_interface_oberbauten3D_Position>();
        }
    }
}
