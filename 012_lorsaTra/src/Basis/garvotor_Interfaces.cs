/*
 * Declares an enum of import kinds and two interfaces. One reports the current line style, surface
 * style and labeling flag. The other supplies line height, current height mode and its accordion
 * element, and switches point-sequence input on or off.
 */
using ixderen.LineDataFunctions;
using System;
using DevExpress.XtraBars.Navigation;

namespace lorsaTra.Basis
{
    public enum ImportTypes
    {
        magnetField,
        easyGis,
        obmeno_pal,
        linienspeicher
    }

    public interface IStyleControl
    {
        ObreDex.GARVOTORStyleLine GetCurrentLineStyle();
        ObreDex.GARVOTORStyleSurface GetCurrentSurfaceStyle();
        Boolean GetCurrentLabelingFlag();
    }

    /// <summary>
    /// Creation-Control Modul Interfaces
    /// </summary>
    public interface garvotor_interface_LineCreationControl
    { double IF_GetLineHeight();

      baseModuleLineEdit.ZModeDef IF_GetCurrentHeightMode();

      void IF_EnableFromPointSequence(bool enabled);

      AccordionControlElement IF_GetAccordionControlElementHeightMode();
    }

   
}
