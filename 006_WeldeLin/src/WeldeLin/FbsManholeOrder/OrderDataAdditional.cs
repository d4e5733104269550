/*
 * An immutable bundle of the order date, the supplier and own-company addresses, the order name
 * and the file type, set once through the constructor.
 */
using solvino;
using System;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// A supplementary class to order data that aggregates information on the order.
    /// </summary>
    public class OrderDataAdditional
    {
        /// <summary>
        /// Arguments are stored as given without checks, so null addresses or a null name pass
        /// through unchanged.
        /// </summary>
        public OrderDataAdditional(DateTime orderdate, CondensedAddress supplier, CondensedAddress ownCompany, string orderName, FileTypes fileType)
        {
            Orderdate = orderdate;
            Supplier = supplier;
            OwnCompany = ownCompany;
            OrderName = orderName;
            FileType = fileType;
        }

        public DateTime Orderdate { get; }
        public CondensedAddress Supplier { get; }
        public CondensedAddress OwnCompany { get; }
        public string OrderName { get; }
        public FileTypes FileType { get; }
    }
}
