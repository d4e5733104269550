using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace briviNo
{
    /// <summary>
    /// One XML element with attributes, child elements and space-separated values; Level sets its
    /// indentation at two spaces per level.
    /// </summary>
    public class garvotorXMLElement
    {
        private int level = 0;
        private List<garvotorXMLElement> elements = new List<garvotorXMLElement>();
        private List<garvotorXMLAttribute> attributes = new List<garvotorXMLAttribute>();
        private List<garvotorXMLValue> values = new List<garvotorXMLValue>();

        private string myName = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="onLevel"></param>
        public garvotorXMLElement(string newName, int onLevel)
        {
            myName = newName;
            level = onLevel;          
        }

        /// <summary>
        /// Sets the element name
        /// </summary>
        public string ElementName
        {
            set { myName = value; }
        }

        /// <summary>
        /// returns true when Element has at least one Element
        /// </summary>
        public bool hasElements
        {
            get {
                if (elements.Count > 0)
                    return true;
                else
                    return false;
            }

        }

        /// <summary>
        /// returns true when Element has values
        /// </summary>
        public bool hasValues
        {
            get
            {
                if (values.Count > 0)
                    return true;
                else
                    return false;
            }

        }

        #region addElement

        /// <summary>
        /// Adds element
        /// </summary>
        /// <param name="elemName"></param>
        /// <returns></returns>
        public garvotorXMLElement addElement(string elemName)
        {
            // Children are always one level deeper than their parent, so indentation follows the
            // nesting depth.
            garvotorXMLElement newElement = new garvotorXMLElement(elemName, level + 1);
            elements.Add(newElement);

            return newElement;
        }

        /// <summary>
        /// adds an element with values
        /// </summary>
        /// <param name="elemName"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public garvotorXMLElement addElement(string elemName, List<double> values)
        {
            garvotorXMLElement newElement = new garvotorXMLElement(elemName, level + 1);
            elements.Add(newElement);

            foreach(double val in values)
                newElement.SetValue(val);

            return newElement;
        }

        /// <summary>
        /// adds an element with two values
        /// </summary>
        /// <param name="elemName"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        public garvotorXMLElement addElement(string elemName, double value1, double value2)
        {
            garvotorXMLElement newElement = new garvotorXMLElement(elemName, level + 1);
            elements.Add(newElement);

            newElement.SetValue(value1);
            newElement.SetValue(value2);

            return newElement;
        }

        /// <summary>
        /// Adds a new element with an attribute
        /// </summary>
        /// <param name="elemName"></param>
        /// <param name="atName"></param>
        /// <param name="atStrVal"></param>
        /// <returns></returns>
        public garvotorXMLElement addElement(string elemName, string atName, string atStrVal)
        {
            garvotorXMLElement newElement = new garvotorXMLElement(elemName, level + 1);
            elements.Add(newElement);

            newElement.SetAttributeValue(atName, atStrVal);

            return newElement;
        }

        /// <summary>
        /// Adds a new element with the attribute value
        /// </summary>
        /// <param name="elemName"></param>
        /// <param name="atName"></param>
        /// <param name="atDVal"></param>
        /// <returns></returns>
        public garvotorXMLElement addElement(string elemName, string atName, double atDVal)
        {
            garvotorXMLElement myNewElement = new garvotorXMLElement(elemName, level + 1);
            elements.Add(myNewElement);

            // The double is converted with the current culture and then any comma becomes a dot,
            // so 1,5 becomes 1.5.
            myNewElement.SetAttributeValue(atName, getStringFromDouble(atDVal));

            return myNewElement;
        }

        #endregion

        /// <summary>
        /// Changing Level after children have been added does not change their levels, so their
        /// indentation no longer follows the parent's.
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        #region SetValues
        /// <summary>
        /// Sets an attribute value for an element
        /// </summary>
        /// <param name="attribName"></param>
        /// <param name="attribValue"></param>
        public void SetAttributeValue(string attribName, string attribValue)
        {
            // Every comma in a string attribute is replaced, including commas that are not decimal
            // separators, such as "a,b", which becomes "a.b".
            attribValue = replaceDecimals(attribValue);

            garvotorXMLAttribute myAttribute = new garvotorXMLAttribute(attribName, attribValue);
            attributes.Add(myAttribute);
        }

        /// <summary>
        /// Sets an attribute value for an element
        /// </summary>
        /// <param name="attribName"></param>
        /// <param name="attribValue"></param>
        public void SetAttributeValue(string attribName, double attribValue)
        {
            garvotorXMLAttribute myAttribute = new garvotorXMLAttribute(attribName, getStringFromDouble(attribValue));
            attributes.Add(myAttribute);
                
                
        }

        private string getStringFromDouble(double attribValue)
        {
            // ToString uses the current culture. Only the comma decimal separator is normalised,
            // and group separators or other formats pass through unchanged.
            return replaceDecimals(attribValue.ToString());
        }

        private string replaceDecimals(string attribValue)
        {           
            return attribValue.Replace(System.Convert.ToString(','), System.Convert.ToString('.'));
        }

        /// <summary>
        /// Sets an attributevalue to an element and fills the element with the List
        /// </summary>
        /// <param name="attribName"></param>
        /// <param name="attribValue"></param>
        /// <param name="valueList"></param>
        public void setValues(string attribName, string attribValue, List<double> valueList)
        {
            // An empty attribute name means no attribute is added, but the values are still
            // appended.
            if(attribName != string.Empty)
                SetAttributeValue(attribName, attribValue);

            foreach(double val in valueList)
                SetValue(val);
        }

        public void setValues(string attribName, string attribValue, List<string> valueList)
        {
            if (attribName != string.Empty)
                SetAttributeValue(attribName, attribValue);

            foreach (string val in valueList)
                SetValue(val, true);
        }
        /// <summary>
        /// sets a new value to the element
        /// </summary>
        /// <param name="val"></param>
        public void SetValue(double val)
        {
            garvotorXMLValue myValue = new garvotorXMLValue(val);
            values.Add(myValue);
        }

        /// <summary>
        /// Sets values from name and does not turn to pure value.
        /// Therefore values may contain letters.
        /// </summary>
        /// <param name="val"></param>
        public void SetValueAsName(string val)
        {
            // Stored as given, with no comma replacement, so text values keep their commas.
            garvotorXMLValue myValue = new garvotorXMLValue(val);
            values.Add(myValue);
        }

        public void SetValue(string val, bool isReplaceDecimals)
        {
            if (isReplaceDecimals)
                val = replaceDecimals(val);

            garvotorXMLValue myValue = new garvotorXMLValue(val);
            values.Add(myValue);
        }
        #endregion

        #region write

        /// <summary>
        /// writes structure of this element to file
        /// </summary>
        /// <param name="sw"></param>
        /// <returns></returns>
        public bool WritetoFile(StreamWriter sw)
        {
            // The opening line is written before the children. For elements with values but no
            // children, this line is the whole element.
            sw.WriteLine( getMyXmlLine());          
                 
            foreach (garvotorXMLElement elm in elements)
                elm.WritetoFile(sw);
            
            // A closing tag is only needed when children exist. Elements without children already
            // closed themselves in getMyXmlLine.
            if (hasElements == true)
            {
                string retVal = "</" + myName + ">";
                createLineIndentation(ref retVal);
                sw.WriteLine(retVal);
            }

            return true;
        }

        

        /// <summary>
        /// Returns line in xml format
        /// </summary>
        /// <returns></returns>
        private string getMyXmlLine()
        {
            string retVal = "<" + myName;

            foreach (garvotorXMLAttribute att in attributes)
            {
                retVal = retVal + " " + att.AName;
                retVal = retVal + "=\"" + att.AValue + "\"";
            }

            // Values become element text joined by single spaces; for example, 1.5 and 2 give
            // ">1.5 2".
            if (hasValues == true)
            {
                retVal = retVal + ">";
                bool conti = false;

                foreach (garvotorXMLValue val in values)
                {
                    if (conti == true)
                        retVal = retVal + " ";
                    retVal = retVal + val.valueToWrite;
                    conti = true;
                }
            }

            // With children, only ">" is added and the closing tag is written later. With no
            // values either, the tag self-closes as "/>". With values only, the closing tag goes
            // on the same line. An element with both values and children gets a single ">".
            if (hasElements == true)
                retVal = retVal + (hasValues ? "" : ">");
            else
                if (hasValues == false)
                    retVal = retVal + "/>";
                else
                    retVal = retVal + "</" + myName + ">";       
            
           createLineIndentation(ref retVal);
                       
           return retVal;
        }
        #endregion

        private void createLineIndentation(ref string retVal)
        {
            // Pads to the left by two spaces per level; for example, level 2 with "<A/>" gives
            // four spaces and then the tag.
            int newLength = level * 2 + retVal.Length;
            retVal = retVal.PadLeft(newLength, ' ');
        }

    }
}
