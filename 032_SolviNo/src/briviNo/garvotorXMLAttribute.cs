/*
 * Holds one name/value pair, which garvotorXMLDoc and garvotorXMLElement keep in lists and write
 * as name="value" in an opening tag.
 */
namespace briviNo
{
    public class garvotorXMLAttribute
    {
        private string aName = "";
        private string aValue = "";

        /// <summary>
        /// Stores both strings as given; garvotorXMLElement turns commas into dots before it calls
        /// this.
        /// </summary>
        public garvotorXMLAttribute(string newName, string newValue)
        {
            aName = newName;
            aValue = newValue;

        }

        public string AName
        {
            get { return aName; }
            set { aName = value; }
        }
        public string AValue
        {
            get { return aValue; }
            set { aValue = value; }
        }
    }
}
