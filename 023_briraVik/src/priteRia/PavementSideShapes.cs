/*
 * Keeps the list of border shapes of a pavement, each wrapping a named line, and offers lookup,
 * serialization, cleanup and per-border preparation over it. New lines with radii have their
 * circles replaced before being wrapped, and the outline polyline is assembled by tessellating
 * every border in list order and closing the result.
 */
using GeometrieManager;
using ixderen;
using torvaRel;
using caldero;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace priteRia
{
    /// <summary>
    /// List of the external and internal borders
    /// </summary>
    public class PavementSideShapes : SerializationInterface
    {
        private List<PavementSideShape> borderList = new List<PavementSideShape>();

        #region ctor

        public PavementSideShapes() { }

        #endregion
        #region Properties

        public ReadOnlyCollection<PavementSideShape> BorderList => borderList.AsReadOnly();

        #endregion
        #region Funktionen

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(this.borderList);
        }

        public List<CommonDataNamedLine> GetLineList()
        {
            List<CommonDataNamedLine> ret = new List<CommonDataNamedLine>();

            foreach (PavementSideShape border in this.borderList)
            {
                ret.Add(border.OriginalLine);
            }

            return ret;
        }

        public GeoObjectPolyline3D getBorderAsPolyline3D()
        {
            GeoObjectPolyline3D ret = new GeoObjectPolyline3D();

            foreach (PavementSideShape border in this.borderList)
            {
                // Borders are joined in list order, the last point of one followed directly by the
                // first point of the next.
                ret.PL.AddRange(border.OriginalLine.CreateArcPolyline3D(5, 0.02, false).PL);
            }
            ret.Close();

            return ret;
        }

        public PavementSideShape getCurrentBorder(CommonDataNamedLine currentlIne)
        {
            foreach (var border in this.borderList)
            {
                // Matches by the line's GUID rather than by reference, so a different instance of
                // the same line still finds its border; returns the first match or null.
                if (border.OriginalLine.GetID().GetGUID() == currentlIne.GetID().GetGUID())
                {
                    return border;
                }
            }

            return null;
        }

        public bool AddBorderLine(Pavement3D pavement, CommonDataNamedLine newLine)
        {
            if (newLine.HasRadius())
            {
                // Circles are replaced with a 0.02 value before the line is wrapped, so the stored
                // border holds the replaced geometry.
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.ReplaceCircles(newLine, 0.02);
            }

            this.borderList.Add(new PavementSideShape(pavement, newLine));
            return true;
        }
        
        public bool DelBorderline(PavementSideShape delBorder)
        {
            return this.borderList.Remove(delBorder);
        }

        public void TestData()
        {
            // Walks backwards so RemoveAt shifts only entries already visited: with three borders
            // where indexes 2 and 0 have no line, index 2 goes first and index 0 is still valid.
            for (int i = this.borderList.Count - 1; i > -1; i--)
            {
                if (this.borderList[i].OriginalLine == null)
                {
                    this.borderList.RemoveAt(i);
                }
            }
        }

        public void ResetData()
        {
            foreach (PavementSideShape border in this.borderList)
            {
                border.ClearCalculationData();
            }
        }

        public void PrepareBorders()
        {
            foreach (PavementSideShape border in borderList)
            {
                border.PrepareBorder();
            }
        }
        #endregion
    }
}
