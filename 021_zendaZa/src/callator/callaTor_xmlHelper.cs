/*
 * Builds indented XML text line by line. Each node class overrides writeMe to append its own lines
 * to a shared List<string>, then recurses into its NodeList children, so writing from the root
 * produces the whole document in order. Indentation comes from
 * xmlOut._Instance.createStringWithLevel, using each node's level. xmlRootNode declares
 * namespaces, xmlGroup writes attributes and self-closes when it has no children, and xmlValue
 * writes a single element with text content.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace callator
{
    public class xmlRootNode : garvotorXmlNode
    {
        public string locNameSpace = "";
        public string seconNameSpace = "";
        public xmlRootNode(string Name,string garvotorNameSpace,string otherNameSpace)
        {
            name = Name;
            locNameSpace = garvotorNameSpace;
            seconNameSpace = otherNameSpace;
        }

        public override void writeMe(List<string> xmlOutput)
        {
            string buildString = name;

            // An empty locNameSpace adds no declaration; any other value is bound to the prefix
            // ns1.
            if(locNameSpace != string.Empty)
            {
                buildString += " xmlns:ns1=\"" + locNameSpace + "\"";
            }
            // The default namespace is written only when seconNameSpace is exactly this LandXML
            // 1.2 URI; any other value is silently dropped.
            if (seconNameSpace == "http://www.landxml.org/schema/LandXML-1.2")
            {
                buildString += " xmlns=\"" + seconNameSpace + "\"";
            }
            string zeile = xmlOut._Instance.createStringWithLevel("<" + buildString + ">", level);
            xmlOutput.Add(zeile);
            foreach(var item in NodeList)
            {
                item.writeMe(xmlOutput);
            }
            zeile = xmlOut._Instance.createStringWithLevel("</" + name + ">", level);
            xmlOutput.Add(zeile);
        }
    }
    public class xmlGroup : garvotorXmlNode
    {
        public List<xmlAttrib> attribList;
        public xmlGroup(string Name)
        {
            name = Name;
        }
        public void addAttrib(string name,string value)
        {
            // The list is created on the first call, so attribList stays null for a group without
            // attributes, which ToString and writeMe both test for.
            if (attribList == null)
            {
                attribList = new List<xmlAttrib>();
            }
            xmlAttrib actAttrib = new xmlAttrib(name,value);
            attribList.Add(actAttrib);
        }

        public override string ToString()
        {
            if((attribList == null))
            {
                return name;
            }
            else
            {
                // Only the last added attribute counts: name "Alignment" whose last attribute
                // value is "A1" gives "Alignment-A1".
                return name + "-" + attribList.Last().value;
            }
        }

        public override void writeMe(List<string> xmlOutput)
        {
            string buildString = "";
            if (attribList == null)
            {
                buildString = "<" + name;
            }
            else
            {
                buildString = "<" + name;
                foreach (xmlAttrib attrib in attribList)
                {
                    // XAttribute quotes and escapes the value, so a value a&b is written as
                    // "a&amp;b", and it throws if the attribute name is not a valid XML name.
                    buildString += @" " + (new XAttribute(attrib.name, attrib.value).ToString());
                }
            }
            // A childless group self-closes, and the check below skips the closing tag to match.
            if(NodeList.Count > 0)
            {
                buildString += ">";
            }
            else
            {
                buildString += " />";
            }
            buildString = xmlOut._Instance.createStringWithLevel(buildString,level);
            xmlOutput.Add(buildString);
            foreach(var item in NodeList)
            {
                item.writeMe(xmlOutput);
            }
            if (NodeList.Count > 0)
            {
                buildString = xmlOut._Instance.createStringWithLevel("</" + name + ">", level);
                xmlOutput.Add(buildString);
            }
        }
    }
       
    public class xmlValue : garvotorXmlNode
    {
        public string value = "";
        public xmlValue(string Name)
        {
            name = Name;
        }
        public override void writeMe(List<string> xmlOutput)
        {
            // XElement escapes the text in value and throws if name is not a valid XML name.
            var kant = new XElement(name, value) ;
            string zeile = xmlOut._Instance.createStringWithLevel(kant.ToString(), level);
            xmlOutput.Add(zeile);
        }

    }

    public class xmlAttrib
    {
        public string name = "";
        public string value = "";
        public xmlAttrib(string newName, string newValue)
        {
            name = newName;
            value = newValue;
        }

    }

    /// <summary>
    /// Holds a station and an area value as plain fields with no behavior.
    /// </summary>
    public class Formula23
    {
        public double station;
        public double areaValue;
    }

}
