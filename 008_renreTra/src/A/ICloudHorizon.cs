/*
 * An interface that raises separate change events for its point list, line list and axis list.
 */
using System;

namespace A
{
    interface ICloudHorizon
    {
        #region - events -

        event EventHandler PointListChanged;
        event EventHandler LineListChanged;
        event EventHandler AxisListChanged;

        #endregion
    }
}
