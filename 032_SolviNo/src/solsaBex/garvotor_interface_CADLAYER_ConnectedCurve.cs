/*
 * CAD layer curve made of a list of sub-curves.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface garvotor_interface_CADLAYER_ConnectedCurve : garvotor_interface_CADLAYER_Curve
    {
        List<garvotor_interface_CADLAYER_Curve> IF_GetCurveList();
    }
}
