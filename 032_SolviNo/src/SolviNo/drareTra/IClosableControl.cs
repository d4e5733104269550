/*
 * Exposes a single parameterless CloseRequested event for subscribers to handle.
 */
using System;

namespace solvino.drareTra
{
    public interface IClosableControl
    {
        event Action CloseRequested;
    }
}
