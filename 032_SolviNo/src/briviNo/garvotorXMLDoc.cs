using System.IO;
using System.Collections.Generic;


namespace briviNo
{
    /// <summary>
    /// Root of the written document: holds the top-level elements and the root tag's attributes,
    /// and writes the whole tree to a file.
    /// </summary>
    public class garvotorXMLDoc
    {
        private List<garvotorXMLElement> elements = new List<garvotorXMLElement>();
        private List<garvotorXMLAttribute> attributes = new List<garvotorXMLAttribute>();
        private string myName = "";

        public garvotorXMLDoc(string newName)
        {
            myName = newName;
        }
        


        public void SetAttributeValue(string attribName, string attribValue)
        {   
            // Unlike the element overload, this stores the value exactly as given, with no
            // comma-to-dot replacement. A name already set gets the new value (a root tag may
            // not hold an attribute twice).
            garvotorXMLAttribute existing = attributes.Find(a => a.AName == attribName);
            if (existing != null)
            {
                existing.AValue = attribValue;
                return;
            }
            garvotorXMLAttribute myAttribute = new garvotorXMLAttribute(attribName, attribValue);
            attributes.Add(myAttribute);
        }


        /// <summary>
        /// Adds element
        /// </summary>
        /// <param name="elemName"></param>
        /// <returns></returns>
        public garvotorXMLElement addElement(string elemName)
        {
            // Top-level elements start at level 1, so they are indented two spaces under the root
            // tag.
            garvotorXMLElement newElement = new garvotorXMLElement(elemName, 1);
            elements.Add(newElement);

            return newElement;
        }

        /// <summary>
        /// Writes structure to file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool WritetoFile(string fileName)
        {
            // StreamWriter overwrites any existing file and writes UTF-8, which matches the
            // declaration below.
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                sw.WriteLine(getMyXmlLine());
                
                foreach (garvotorXMLElement elm in elements)
                {
                    // The child's result is ignored; this method returns true whenever no
                    // exception is thrown.
                    bool retVal = elm.WritetoFile(sw);
                }

                // The root is always written with a separate closing tag, even when it has no
                // elements.
                sw.WriteLine("</" + myName + ">");
            }
            return true;
        }
        private string getMyXmlLine()
        {
            string retVal = "<" + myName;

            foreach (garvotorXMLAttribute att in attributes)
            {
                retVal = retVal + " " + att.AName;
                retVal = retVal + "=\"" + att.AValue + "\"";
            }
            retVal = retVal + ">";

            return retVal;
        }

    }
}
