using System.Collections.Generic;

namespace callator
{
    /// <summary>
    /// A node of the XML tree the GAEB exports build: a name, its depth and its child nodes. Each
    /// node writes its own lines.
    /// </summary>
    public abstract class garvotorXmlNode
    {
        public string name = "";
        public int level;
        public List<garvotorXmlNode> NodeList = new List<garvotorXmlNode>();

        public abstract void writeMe(List<string> xmlOutput);
    }
}
