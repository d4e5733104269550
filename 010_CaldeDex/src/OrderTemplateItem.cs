/*
 * Immutable template entry of text, display number and GUID. The constructor keeps a given GUID
 * but generates a new one for Guid.Empty, and ToString shows "number | text".
 */
using System;


namespace CaldeDex
{
    public class OrderTemplateItem
    {
        public OrderTemplateItem(Guid id, string itemValue, int currentNumber)
        {
            if (id == Guid.Empty)
                this.ID = Guid.NewGuid();
            else
                this.ID = id;

            this.ItemValue = itemValue;
            this.CurrentNumber = currentNumber;
        }

        public Guid ID { get; }

        public string ItemValue { get; }

        public int CurrentNumber { get; }

        public override string ToString()
        {
            return $"{this.CurrentNumber} | {this.ItemValue}";
        }

    }
}
