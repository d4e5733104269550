using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;
using valtenia.VectorGeometry;
using System.Windows.Forms;
using System.Drawing;
using Point = valtenia.VectorGeometry.Point;

namespace zendaZa
{
    /// <summary>
    /// This class houses a method to read and parse a specific soil layer XML data-exchange file
    /// </summary>
    public static class SoilLayersImportTool
    {

        private const string COLOR_IDENTIFIER = "Farbe";
        private const string R_IDENTIFIER = "R";
        private const string G_IDENTIFIER = "G";
        private const string B_IDENTIFIER = "B";
        private const string LISTEN_META_IDENTIFIER = "Punktgruppenliste";
        private const string GROUP_IDENTIFIER = "Punktgruppe";
        private const string LISTEN_IDENTIFIER = "Punktliste";
        /// <summary>
        /// This name is used twice: as the list container under Punktliste and again inside every
        /// point entry.
        /// </summary>
        private const string LISTITEM_IDENTIFIER = "CL_obmenoPoint_Hoba";
        private const string POINTITEM_IDENTIFIER = "obmenoPoint";
        private const string X_IDENTIFIER = "X";
        private const string Y_IDENTIFIER = "Y";
        private const string Z_IDENTIFIER = "Z";


        /// <summary>
        /// Read the data-exchange file at <paramref name="filePath"/>, parse it and generate points 
        /// which then are returned to the user via <paramref name="points"/>
        /// </summary>
        /// <param name="filePath">Path to the file to load and process.</param>
        /// <param name="points">List of points to be returned from the file.</param>
        /// <param name="col">Color of the soil layer calculated from file.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"><paramref name="filePath"/> must not be null.</exception>
        public static bool TryCreateSoilLayerPoints(string filePath, out List<Point> points, out Color col)
        {
            // Only null throws; an empty or unreadable path makes the method return false with no
            // points and black as colour.
            if (filePath == null) { throw new ArgumentNullException("filePath"); }

            XElement xmlFile;

            if (!TryLoadXMLFile(filePath, out xmlFile))
            {
                points = null;
                col = Color.Black;
                return false;
            }
            if (!ProcessXmlFile(xmlFile, out points, out col))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Load an XML file from drive
        /// </summary>
        /// <param name="filePath">String containing the path to the xml file.</param>
        /// <param name="file">XML DOM object for the requested file.</param>
        /// <returns></returns>
        private static bool TryLoadXMLFile(string filePath, out XElement file)
        {
            file = null;
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return false;
            }

            // A missing directory gives false without a message, while a load failure shows a
            // message box first.
            if (!Directory.Exists(Path.GetDirectoryName(filePath))) { return false; }

            try
            {
                file = XElement.Load(filePath);
                return true;
            }
            catch
            {
                garvotorMessageBox.ShowMessage("Die Bodenschichtdatei konnte nicht gelesen werden.", "Fehler", null);
                file = null;
                return false;
            }
        }

        /// <summary>
        /// Read color information from data exchange file.
        /// Grouping color information is only available in the data-exchange file at the moment.
        /// </summary>
        /// <param name="xmlRoot"></param>
        /// <param name="points"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private static bool ProcessXmlFile(XElement xmlRoot, out List<Point> points, out Color col)
        {
            if (xmlRoot == null) { throw new ArgumentNullException("xmlRoot"); }

            // The colour is read from R, G and B directly under Punktgruppe; if any of them is
            // missing, the int conversion throws.
            XElement element = xmlRoot.Element(GROUP_IDENTIFIER);

            int r = (int)element.Element(R_IDENTIFIER);
            int g = (int)element.Element(G_IDENTIFIER);
            int b = (int)element.Element(B_IDENTIFIER);

            // Color.FromArgb throws for any channel outside 0 to 255.
            col = Color.FromArgb(r, g, b);

            // A missing step in this path throws, which is not reported as a false result.
            XElement list = xmlRoot.Element(LISTEN_META_IDENTIFIER).Element(LISTEN_IDENTIFIER).Element(LISTITEM_IDENTIFIER);

            points = GetAllPoints(list);
            return true;
        }

        /// <summary>
        /// Read out ALL points from 'points list' section of the data-exchange file.
        /// </summary>
        /// <param name="element">XML element containing the point list.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        private static List<Point> GetAllPoints(XElement element)
        {
            if (element == null) { throw new ArgumentNullException("element"); }

            List<Point> pointList = new List<Point>();

            // Each obmenoPoint has to wrap its own CL_obmenoPoint_Hoba with X, Y and Z; a missing
            // coordinate makes the double conversion throw.
            foreach (XElement le in element.Elements(POINTITEM_IDENTIFIER))
            {
                XElement point = le.Element(LISTITEM_IDENTIFIER);

                Point p = new Point()
                {
                    X = (double)point.Element(X_IDENTIFIER),
                    Y = (double)point.Element(Y_IDENTIFIER),
                    Z = (double)point.Element(Z_IDENTIFIER)
                };

                pointList.Add(p);
            }
            return pointList;
        }
    }
}
