/*
 * Declares read-only display data for a position: name, thickness, width, colour and Kurztext.
 */
namespace solsaBex
{
    public interface isl_interface_commonData_Position
    {
        #region Get Properties

        string IF_GetDisplayName();

        double IF_GetThickness();

        double IF_GetWidth();

        System.Drawing.Color IF_GetDisplayColor();

        string IF_GetKurztext();

        #endregion
    }
}
