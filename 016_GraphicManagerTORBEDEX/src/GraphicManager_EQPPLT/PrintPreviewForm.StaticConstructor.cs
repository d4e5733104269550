/*
 * Sets the starting values of static fields shared by all PrintPreviewForm instances, so the
 * project path, name and axis name start as empty strings rather than null.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using SpecialPlot_EqpPlt;
using System.Drawing.Imaging;
using System.Security;
using GeometrieManager;
using DatenInterface;
using caltaBex;
using caldero;

//
// Ansicht der Planung
//
namespace GraphicManager_EQPPLT
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is accessed.
        /// </summary>
        static PrintPreviewForm()
        {
            aF0f7l0aUd = null;
            MainOptionProjectPath = "";
            MainOptionProjectName = "";
            MainOptionAxisName = "";
            SideMoveAdd = 2.0;
        }
    }
}
