/*
 * Keeps a single shared tally of connector prices keyed by Guid. Each connector has a public price
 * and a private price, and running totals are updated as entries change. addItem with
 * notPrivatePart creates an entry. Any other option only replaces the private price of an existing
 * entry, so the public entry must be added first. iniSumList clears the state, which otherwise
 * persists across uses.
 */
using System;
using System.Collections.Generic;


namespace WeldeLin
{
    public sealed class clsConnSum
    {
        private static clsConnSum instance = null;

        public double totalPrivate = 0;
        public double totalPublic = 0;

        private clsConnSum()
        {

        }

        private Dictionary<Guid, connSumItem> connectorDict = new Dictionary<Guid, connSumItem>();

        /// <summary>
        /// Lazily creates the single instance on first access; the constructor is private.
        /// </summary>
        public static
            clsConnSum
            _Instance
        {
            get
            {
                if (instance == null)
                    instance = new clsConnSum();
                return instance;
            }
        }

        /// <summary>
        /// Returns a new list, so callers cannot change which connectors are held. The connSumItem
        /// objects themselves are shared, not copied.
        /// </summary>
        public List<connSumItem> getConnectorList()
        {
            List<connSumItem> retVal = new List<connSumItem>();

            foreach (connSumItem item in connectorDict.Values)
            {
                retVal.Add(item);
            }
            return retVal;
        }

        public double totalSum
        {
            get { return totalPrivate + totalPublic; }
        }

        /// <summary>
        /// Trace: adding id with 100 and notPrivatePart makes totalPublic 100. Another option with
        /// 30, then with 50, leaves totalPrivate at 50, so totalSum is 150. Adding the same id
        /// again with notPrivatePart returns false and changes nothing.
        /// </summary>
        public bool addItem(Guid connId, string connName, double price, exportD11Option locOption)
        {
            if (locOption == exportD11Option.notPrivatePart)
            {
                return addNewItem(connId, connName, price);
            }

            return addPrivatePrice(connId, price);
            
        }

        private bool addPrivatePrice(Guid connId, double price)
        {
            if (!connectorDict.ContainsKey(connId))
            {
                return false;
            }
            // Each call replaces the item's private price, and totalPrivate takes the old one out
            // before adding the new one.
            totalPrivate -= connectorDict[connId].pricePrivate;
            connectorDict[connId].pricePrivate = price;
            totalPrivate += price;    
            return true;
        }

        private bool addNewItem(Guid connId, string connName, double price)
        {
            if (connectorDict.ContainsKey(connId))
            {
                return false;
            }
                
            // The private price starts at 0, so the first addPrivatePrice subtracts nothing from
            // totalPrivate.
            connectorDict.Add(connId, new connSumItem(connName,price,0));
            totalPublic += price;
            return true;
        }

        /// <summary>
        /// Clears the entries and resets both totals together, keeping the totals consistent with
        /// the dictionary.
        /// </summary>
        public void iniSumList()
        {
            connectorDict.Clear();
            totalPrivate = 0;
            totalPublic = 0;
        }
    }

    /// <summary>
    /// pricePublic is fixed when the item is created. Only pricePrivate is later changed, through
    /// addPrivatePrice.
    /// </summary>
    public class connSumItem
    {
        public double pricePublic = 0;
        public double pricePrivate = 0;
        public string myName = "";
        public connSumItem(string connName,double publicPrice, double privatePrice)
        {
            myName = connName;
            pricePublic = publicPrice;
            pricePrivate = privatePrice;
        }
    }

}
