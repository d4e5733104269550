using System;
using DevExpress.XtraBars.Ribbon;

namespace solsaBex
{
    /// <summary>
    /// Global display and output options. Most switches use the three-state YesNoDef.
    /// </summary>
    public interface garvotor_interface_optionsGlobal
    {
        /// <summary>
        /// Returns a YesNoDef-Type(auto, yes, 0) thats defines if faces UP or DN should be parrallel to the user coordinate system
        /// </summary>
        InterfaceOptionsGlobal.YesNoDef IF_GetDisplayTriangleDataFillTriangle();

        /// <summary>
        /// Returns the font size for the points also used for pointstyles
        /// </summary>
        double IF_GetPointDataTextSize();

        /// <summary>
        /// Returns the diameter for the points also used for pointstyles
        /// </summary>
        double IF_GetPointDataDiameter();
        /// <summary>
        /// Each text option has a matching setter below for the same flag.
        /// </summary>
        InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextName();
        void IF_SetDisplayPointDataTextName(InterfaceOptionsGlobal.YesNoDef flag);
        InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextHoehe();
        void IF_SetDisplayPointDataTextHoehe(InterfaceOptionsGlobal.YesNoDef flag);
        InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextCode();
        void IF_SetDisplayPointDataTextCode(InterfaceOptionsGlobal.YesNoDef flag);
        InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextPointStyle();
        void IF_SetDisplayPointDataTextPointStyle(InterfaceOptionsGlobal.YesNoDef flag);
        InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextLinkInfo();
        void IF_SetDisplayPointDataTextLinkInfo(InterfaceOptionsGlobal.YesNoDef flag);
        InterfaceOptionsGlobal.YesNoDef IF_GetDisplayPointDataTextPointCoord();
        void IF_SetDisplayPointDataTextPointCoord(InterfaceOptionsGlobal.YesNoDef flag);
        InterfaceOptionsGlobal.YesNoDef IF_GetPointDataMoveAllowed();
        void IF_SetPointDataMoveAllowed(InterfaceOptionsGlobal.YesNoDef flag);
        InterfaceOptionsGlobal.YesNoDef IF_GetPlotDirectoryLocal();
        void IF_SetPlotDirectoryLocal(InterfaceOptionsGlobal.YesNoDef flag);

        /// <summary>
        /// The compress level of the pdf generated 
        /// </summary>
        /// <value>The size of the PDF file</value>
        double PdfCreationFileSize { get; set; }

        /// <summary>
        /// Returns the text size for Posflags
        /// </summary>
        double IF_PosflagGetTextSize();

        /// <summary>
        /// Returns the Line width for the posflags.
        /// </summary>
        double IF_PosflagGetTextLineWidth();

        /// <summary>
        /// Activate the current skin for the menubars. This does not work automatically
        /// </summary>
        void IF_SetSkinCurrent();
    }
}
