/*
 * Lets objects apply or reset an interactive state, with Apply as the default, and lets a holder
 * enumerate those states.
 */
using System.Collections.Generic;

namespace lorlaZa
{
    public enum ApplyInteractiveObjectStateType
    {
        Apply,
        Reset
    }

    public interface IInteractiveObjectState
    {
        void ApplyInteractiveObjectState(ApplyInteractiveObjectStateType applyType = ApplyInteractiveObjectStateType.Apply);
    }

    public interface IInteractiveObjectStateAccess
    {
        IEnumerable<IInteractiveObjectState> GetInteractiveObjectState();
    }
}
