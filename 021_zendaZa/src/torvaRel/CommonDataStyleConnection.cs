/*
 * Collects the style lists held by the StyleManagement singleton into new lists and finds single
 * styles by meaning or by point code. GetAllStyles joins the sorted point, line, surface, measure
 * and text lists in that fixed order. GetStyleByName scans that joined list, so when two
 * categories share a name, the earlier category wins. Adding to or removing from a returned list
 * leaves StyleManagement's own lists as they were.
 */
using ObreDex;
using System.Collections.Generic;
using System.Windows;

namespace torvaRel
{
    public class CommonDataStyleConnection
    {
        public CommonDataStyleConnection()
        { }
        /// <summary>
        /// The shared instance is created when the class is first used, and the public setter lets
        /// callers replace it.
        /// </summary>
        static private CommonDataStyleConnection _instance = new CommonDataStyleConnection();
        public static CommonDataStyleConnection _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        public List<GARVOTORStyle> GetAllStyles()
        {
            List<GARVOTORStyle> tmpList = new List<GARVOTORStyle>();
            if (StyleManagement._Instance.GarvotorPointStyleList.Count > 0)
                tmpList.AddRange(StyleManagement._Instance.GarvotorPointStyleListOrderByBezeichnung);
            if (StyleManagement._Instance.GarvotorLineStyleList.Count > 0)
                tmpList.AddRange(StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnung);
            if (StyleManagement._Instance.GarvotorSurfaceStyleList.Count > 0)
                tmpList.AddRange(StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnung);
            if (StyleManagement._Instance.GarvotorMeasureStyleList.Count > 0)
                tmpList.AddRange(StyleManagement._Instance.GarvotorMeasureStyleListOrderByBezeichnung);
            if (StyleManagement._Instance.GarvotorTextStyleList.Count > 0)
                tmpList.AddRange(StyleManagement._Instance.GarvotorTextStyleListOrderByBezeichnung);
            return tmpList;
        }
        public List<GARVOTORStyle> GetGMStyles()
        {
            List<GARVOTORStyle> tmpList = new List<GARVOTORStyle>();
            // A default-constructed style goes ahead of the surface styles, so the result always
            // has at least one entry; with three surface styles it has four.
            tmpList.Add(new GARVOTORStyle());
            if (StyleManagement._Instance.GarvotorSurfaceStyleList.Count > 0)
                tmpList.AddRange(StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnung);
            return tmpList;
        }
        public List<GARVOTORStylePoint> GetPointStyles()
        {
            List<GARVOTORStylePoint> tmpList = new List<GARVOTORStylePoint>();
            // Unlike GetAllStyles, this keeps the stored order rather than the order by
            // Bezeichnung.
            if (StyleManagement._Instance.GarvotorPointStyleList.Count > 0)
                tmpList.AddRange(StyleManagement._Instance.GarvotorPointStyleList);
            return tmpList;
        }
        public GARVOTORStyle GetStyleByName(string name)
        {
            GARVOTORStyle GetStyle = null;
            List<GARVOTORStyle> listOfStyles = GetAllStyles();
            foreach (GARVOTORStyle styleX in listOfStyles)
            {
                // The first style whose styleMeaning compares equal to name is returned; if no
                // style matches, the method returns null.
                if (styleX.styleMeaning.CompareTo(name) == 0)
                {
                    GetStyle = styleX;
                    break;
                }
            }
            return GetStyle;
        }
        /// <summary>
        /// An empty code matches the first style whose Punktcode is empty or "**". For example,
        /// with codes ["A", "**"] the second style is returned. Any other code needs an exact
        /// match. Null entries and null codes are skipped, and null comes back when nothing
        /// matches.
        /// </summary>
        public static GARVOTORStylePoint GetPointStyleByCode(string code, IReadOnlyList<GARVOTORStylePoint> stylelist)
        {
            foreach (GARVOTORStylePoint stylePoint in stylelist)
            {
                if (stylePoint?.Punktcode != null)
                {
                    if (code.Length < 1)
                    {
                        if (stylePoint.Punktcode.Length < 1 || stylePoint.Punktcode == "**")
                        {
                            return stylePoint;
                        }
                    }
                    else if (stylePoint.Punktcode == code)
                    {
                        return stylePoint;
                    }
                }
            }

            return null;
        }
    }
}
