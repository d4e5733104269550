/*
 * Declares the stempelfeld contract: create a field DataTable, load variable data into it or save
 * it back, load project data from a file path, draw into a display list, report frame size, and
 * set one variable by type.
 */
using lorlaZa;
using System.Data;

namespace solsaBex
{
    public interface isl_interface_stempelfeld
    {
        DataTable IF_CreateDatafieldTable();

        void IF_LoadVariableDataToTable(DataTable dtb);

        void IF_SaveVariableDataFromTable(DataTable dtb);

        void IF_ProjectDataLoad(string filepath);

        void IF_ProjectDataShowForm();

        void IF_DrawToDisplayList(garvotor_interface_graphic_displaylist displaylist, bool withPoints);

        double IF_GetFrameWidth();

        double IF_GetFrameHeight();

        void IF_SetVariableByType(InterfaceModuleStempelfeld.VariablenTypen typ, object value);
    }
}
