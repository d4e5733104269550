using System;

namespace briviNo
{
    public class garvotorXMLValue
    {
        private string myValue = "";


        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newValue"></param>
        public garvotorXMLValue( double newValue)
        {
            // The double is formatted with the current culture and then commas become dots, the
            // same as the element's conversion.
            myValue = newValue.ToString().Replace(",", ".");
        }

        /// <summary>
        /// Constructor, no preparation necessary, may contain all users values
        /// </summary>
        /// <param name="newValue"></param>
        public garvotorXMLValue(string newValue)
        {
            // Stored as given, with no escaping, so it is written into the file exactly as is.
            myValue = newValue;

        }
        #endregion 
        /// <summary>
        /// returns a string that is ready to write to file.
        /// </summary>
        public string valueToWrite
        {
            get { return myValue; }
        }

    }
}
