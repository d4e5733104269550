/*
 * Immutable supplier record of GUID, number, plant name and member ID. The constructor keeps a
 * given GUID and generates a new one for Guid.Empty, and ToString joins the plant name and member
 * ID with a bar.
 */
using System;


namespace CaldeDex
{
    public class OrderTemplateSupplier
    {
        public OrderTemplateSupplier(Guid id, int currentNumber, string plantName, string memberID)
        {
            if (id == Guid.Empty)
                this.ID = Guid.NewGuid();
            else
                this.ID = id;

            this.CurrentNumber = currentNumber;
            this.PlantName = plantName;
            this.MemberID = memberID;

        }

        public Guid ID { get; }

        public int CurrentNumber { get; }

        public string PlantName { get; }

        public string MemberID { get; }

        public override string ToString()
        {
            return this.PlantName + " | " + this.MemberID;
        }
    }
}
