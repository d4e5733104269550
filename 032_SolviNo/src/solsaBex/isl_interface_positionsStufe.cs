/*
 * Declares a serializable position level exposing a read-only ValueOZ string.
 */
using caldero;
using System;

namespace solsaBex
{
    public interface isl_interface_positionsStufe : SerializationInterface
    {
        String ValueOZ { get; }
    }
}
