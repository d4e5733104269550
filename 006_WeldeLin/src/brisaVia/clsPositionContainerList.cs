/*
 * Wraps an ordered list of position containers for a supply object. It exposes the live list,
 * copies it position by position for another pipe and serializes it as one list at version 1.
 * Quantity output for all positions is handed to the supply object's formula manager after the
 * manager refreshes its property values.
 */
using static brisaVia.SupplyPipe;
using System.Collections.Generic;
using System.Linq;


using callator;
using caldero;

namespace brisaVia
{
    public class clsPositionContainerList:SerializationInterface
    {
        private List<PositionContainer> posList = new List<PositionContainer>();

        /// <summary>
        /// Returns the list itself, so changes made through it affect this container and what it
        /// serializes.
        /// </summary>
        public List<PositionContainer> PosList => posList;

        public void AddItem(PositionContainer nL)
        {
            this.posList.Add(nL);
        }

        public void AddRange(IEnumerable<PositionContainer> positionContainers)
        {
            this.posList.AddRange(positionContainers);
        }

        public void RemoveItem(PositionContainer nL)
        {
            bool result=this.posList.Remove(nL);
        }

        public void CalculateOwnPositions(List<callator.Datenart11> mengenListe,   ISupplyObject supplyObj)
        {
            // Property values are refreshed before the positions are evaluated, so their formulas
            // see current values; the refresh result is not checked.
            bool blnUpdateOK = supplyObj.FormulaManager.SetPropertyValues();

            supplyObj.FormulaManager.SetPositionPropertyValues(this.posList.Cast<IPositionFormula>().ToList(), mengenListe);
        }

        public virtual clsPositionContainerList CreateCopy()
        {
            return this.CreateCopy(null);
        }

        /// <summary>
        /// Each position is copied through its own CreateCopy, so stations are copied for the given
        /// pipe while user formula objects are shared.
        /// </summary>
        public virtual clsPositionContainerList CreateCopy(SupplyPipe parentPipe)
        {
            clsPositionContainerList returnVal = new clsPositionContainerList();
            using (List<PositionContainer>.Enumerator enumerator = posList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PositionContainer actPos = enumerator.Current;
                    returnVal.posList.Add(actPos.CreateCopy(parentPipe));
                }
            }
            return returnVal;
        }

        #region GARVOTOR-Serialisierung
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(this.posList);
        }
        #endregion

        public System.Collections.IList GetItemList()
        {
            return this.PosList;
        }
    }
}
