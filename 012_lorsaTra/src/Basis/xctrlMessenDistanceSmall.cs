/*
 * A subclass of xctrlMessenDistance that only sets its own control name.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlMessenDistanceSmall : xctrlMessenDistance
    {
        public xctrlMessenDistanceSmall()
        {
            Name = "xctrlMessenDistanceSmall";
        }
    }
}
