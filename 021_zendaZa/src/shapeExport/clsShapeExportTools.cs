/*
 * Keeps a process-wide static list of shapes: each Create method builds a point or polygon shape,
 * registers it and adds its attribute column names. WriteAllShapes then writes every registered
 * shape into one folder, in creation order. Nothing here clears the list, so shapes from earlier
 * calls are written again on later ones. shapeAttribute is the key/value pair used to fill those
 * columns.
 */
using System;
using System.Collections.Generic;
using DotSpatial.Projections;

using DotSpatial.Data;
using DotSpatial.Topology;
using torvaRel;
using solvino;

namespace shapeExport
{
    public static class clsShapeExportTools
    {
        private static readonly List<garvotorShape> shapeList = new List<garvotorShape>();
        
        public static garvotorPointShape CreatePointShape(string shapeName, List<string> attributeCoulmns)
        {
            garvotorPointShape mpointShape = new garvotorPointShape(shapeName);
            shapeList.Add(mpointShape);
            addColumns(mpointShape, attributeCoulmns);
            return mpointShape;            
        }

        /// <summary>
        /// The returned shape is written as lines or as polygons depending on whether its lines are
        /// closed.
        /// </summary>
        public static garvotorPolygonShape CreatePolyLineShape(string shapeName, List<string> attributeCoulmns)
        {
            garvotorPolygonShape mpolyLineShape = new garvotorPolygonShape(shapeName);
            shapeList.Add(mpolyLineShape);
            addColumns(mpolyLineShape, attributeCoulmns);
            return mpolyLineShape;
        }

        private static void addColumns(garvotorShape newShape, List<string> attributeCoulmns)
        {
            foreach (string attribute in attributeCoulmns)
            {
                newShape.addAttributeColumn(attribute);
            }
        }
        /// <summary>
        /// Stops at the first shape whose write returns false, putting that shape's name in mssg;
        /// shapes written before it stay on disk. An exception replaces mssg with its message.
        /// Returns true only when every registered shape was written, or when none is registered.
        /// </summary>
        public static bool WriteAllShapes(string filePath, out string mssg)
        {
            mssg = "";
            try
            {
                foreach (garvotorShape shape in shapeList)
                {
                    if (!shape.writeShapeFile(filePath))
                    {
                        mssg += shape.Name + "\r\n";
                        return false;
                    }
                }
            }
            catch (Exception orException)
            {
                mssg = orException.Message;
                return false;
            }
            return true;
        }

    }    

    /// <summary>
    /// The key is kept only when it matches one of the shape's column names; otherwise it is
    /// dropped.
    /// </summary>
    public class shapeAttribute
    {
        public string AttributeKey = "";
        public string AttributeValue = "";
        public shapeAttribute(string attrKey, string attrValue)
        {
            this.AttributeKey = attrKey;
            this.AttributeValue = attrValue;
        }
    }
}
