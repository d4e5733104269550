using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace lorsaTra
{
    /// <summary>
    /// Rows in tree form (one node per row array) written as XML, as the object transfer of the
    /// map-object menu hands them to the exchange file.
    /// </summary>
    public class XmlTreeList
    {
        private readonly DataRow[][] nodes;

        public XmlTreeList(DataRow[][] nodes)
        {
            this.nodes = nodes;
        }

        /// <summary>
        /// One "Node" element per row array, one "Row" element per row in it, one element per
        /// column holding the value as text. columnNames null writes every column.
        /// </summary>
        public XmlDocument SaveToXMLDocument(IEnumerable<string> columnNames, string rootName)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(rootName);
            document.AppendChild(root);
            foreach (DataRow[] node in nodes)
            {
                XmlElement nodeElement = document.CreateElement("Node");
                root.AppendChild(nodeElement);
                foreach (DataRow row in node)
                {
                    XmlElement rowElement = document.CreateElement("Row");
                    nodeElement.AppendChild(rowElement);
                    foreach (DataColumn column in row.Table.Columns)
                    {
                        if (columnNames != null && !new HashSet<string>(columnNames).Contains(column.ColumnName)) continue;
                        XmlElement valueElement = document.CreateElement(XmlConvert.EncodeLocalName(column.ColumnName));
                        valueElement.InnerText = row[column]?.ToString() ?? string.Empty;
                        rowElement.AppendChild(valueElement);
                    }
                }
            }
            return document;
        }

        /// <summary>Adds one element per key with its value as text below the root.</summary>
        public static void AddToXml(ref XmlDocument document, (string Key, string Value)[] values)
        {
            foreach ((string key, string value) in values)
            {
                XmlElement element = document.CreateElement(XmlConvert.EncodeLocalName(key));
                element.InnerText = value;
                document.DocumentElement.AppendChild(element);
            }
        }

        public static void SaveToStream(XmlDocument document, string path)
        {
            document.Save(path);
        }
    }
}
