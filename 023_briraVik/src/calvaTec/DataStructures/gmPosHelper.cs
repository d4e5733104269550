/*
 * Helpers that look up the work object of a gmObjectBase through the module instance and pull
 * position data from it. They return position tree nodes, the visible or the complete position
 * list, and lists filtered down to positive thickness. The visible-list helpers fall back to an
 * empty list when no work object is found, while GetAllPositions throws an ArgumentException in
 * that case.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using fennoNor.Extensions.Generic;
using System.Collections.Generic;
using System.Linq;
using static fennoNor.Extensions.Generic.DataSelectorExtensions;

namespace calvaTec.DataStructures
{
    public static class GmPosHelper
    {
        public static IEnumerable<CommonDataObjectNode> GetPositonNodes(gmObjectBase gm)
        {
            CommonDataObjectNode node = gmModuleInterface._Instance.GetWorkObject(gm).gmNode;

            // Walks the node tree in pre-order through SubObjectList and keeps only nodes whose
            // InternalObject is a CommonDataPosition, so a parent position comes before the
            // positions below it.
            return node.TraverseTreeStructure(n => n, //top down select 
                                                  n => n.SubObjectList,//will return all
                                                  TreeTraversion.PreOrder)
                       .Where(n => n.InternalObject is CommonDataPosition);
        }

        /// <summary>
        /// gets the GA11 position depending on the view -> if one row is turned of -> will give only this on visible
        /// </summary>
        public static List<CommonDataPosition> GetVisiblePosList(gmObjectBase gmobj)
        {
            return gmModuleInterface._Instance.GetWorkObject(gmobj)?.GetPositionListVisible() ?? new List<CommonDataPosition>();
        }

        public static List<CommonDataPosition> GetAllPositions(gmObjectBase gmobj)
        {
            // Unlike the visible-list helpers, a missing work object here is an error rather than
            // an empty result.
            return gmModuleInterface._Instance.GetWorkObject(gmobj)?.GetPositionListComplete() ?? throw new System.ArgumentException("Invalid work object accessors: gmobj=" + gmobj.IF_GetGuid());
        }
        public static List<CommonDataPosition> GetPosListWithThickness(gmObjectBase gmobj)
        {
            List<CommonDataPosition> poslist = gmModuleInterface._Instance.GetWorkObject(gmobj)?.GetPositionListVisible() ??
                                               new List<CommonDataPosition>();

            // Walks backwards so that RemoveAt does not shift entries that are still to be
            // checked. A thickness of 0 or less drops the position: thicknesses [2.0, 0, -1, 3.5]
            // keep only 2.0 and 3.5.
            for (int n = poslist.Count - 1; n >= 0; n--)
            {
                if (poslist[n].Thickness <= 0)
                    poslist.RemoveAt(n);
            }

            return poslist;
        }

        public static List<garvotor_interface_DA11_lvPosition> GetDA11PosListWithThickness(gmObjectBase gmobj)
        {
            gmWorkObject wo = gmModuleInterface._Instance.GetWorkObject(gmobj);

            List<callator.lvPosition> poslist = new List<callator.lvPosition>();

            List<garvotor_interface_DA11_lvPosition> transformedposlist = new List<garvotor_interface_DA11_lvPosition>();

            // If saveDA11_CreateLVPos reports failure, nothing is copied and an empty list is
            // returned.
            if (gmExportDA11.saveDA11_CreateLVPos(wo, ref poslist))
            {
                foreach (callator.lvPosition pos in poslist)
                {
                    if (pos.thickness > 0) transformedposlist.Add(pos);
                }
            }
            return transformedposlist;
        }
    }
}
