/*
 * Declares the plan-frame contracts. The module side registers, draws into a display list, defines
 * serialization data and creates plot frames, plan frames and standard headers. A plan frame draws
 * itself and converts values into world units.
 */
using System.Collections.Generic;
using garvotor_systeminterfaces;

namespace solsaBex
{
    public interface garvotor_interface_planrahmen
    {
        void IF_RegisterModule();
        void IF_DrawObject(garvotor_interface_graphic_displaylist localdisplaylist);

        void IF_DefineSerializationData(garvotor_interface_serializationCallback cb);

        isl_interface_planrahmen_plotframe IF_CreatePlotFrame();

        /// <summary>
        /// Both overloads take the same extents, scale and layout buffer. This one has separate
        /// right and left header flags, while the other has one isPlanheaderSpace flag.
        /// </summary>
        garvotor_interface_planrahmen_planrahmen IF_CreatePlanrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanHeaderRight, bool isPlanHeaderLeft);

        garvotor_interface_planrahmen_planrahmen IF_CreatePlanrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanheaderSpace);

        isl_interface_planrahmen_plotframe IF_GetSelectedPlotframe();
        
        /// <summary>
        /// The scale is passed as two ints, masstabL and masstabH, and the date as a string.
        /// </summary>
        isl_interface_planrahmen_standardHeader IF_CreateStandardHeader( string company, string projektName, int masstabL , int masstabH ,  string date , string profName);

        List <IPlanFrameAssignedObject> IF_GetAssignedObjectList();
        
        }
    public interface garvotor_interface_planrahmen_planrahmen
    {
        void IF_DrawObject(garvotor_interface_graphic_displaylist localdisplaylist);


        /// <summary>
        /// Converts a single value, while the four getters below return only the X1, X3, Y1 and Y3
        /// world coordinates.
        /// </summary>
        double IF_ToWorld(double val);

        double IF_GetX1World();

        double IF_GetX3World();

        double IF_GetY1World();

        double IF_GetY3World();
    }
}
