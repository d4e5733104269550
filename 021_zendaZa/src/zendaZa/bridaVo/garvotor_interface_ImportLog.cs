/*
 * Read-only metadata of an import, in IF_IsSet/value pairs, where each value property has a flag
 * saying whether it was set.
 */
using System;

namespace zendaZa.bridaVo
{
    public interface garvotor_interface_ImportLog
    {
        /// <summary>
        /// Read a value only when its IsSet flag is true; the interface gives no meaning to a value
        /// whose flag is false.
        /// </summary>
        bool IF_IsSetDateImport { get; }
        DateTime IF_DateImport { get; }

        bool IF_IsSetLastImportNumber { get; }
        int IF_LastImportNumber { get; }

        bool IF_IsSetLastDateObject { get; }
        DateTime IF_LastDateObject { get; }

        bool IF_IsSetCoordinateSystem { get; }
        string IF_CoordinateSystem { get; }

        bool IF_IsSetHeightReferenceSystem { get; }
        string IF_HeightReferenceSystem { get; }

        bool IF_IsSetCoordinateStripe { get; }
        int IF_CoordinateStripe { get; }

        bool IF_IsSetIDController { get; }
        string IF_IDController { get; }

        bool IF_IsSetMeasurePerson { get; }
        string IF_MeasurePerson { get; }

        bool IF_IsSetTeilplanName { get; }
        string IF_TeilplanName { get; }
    }
}
