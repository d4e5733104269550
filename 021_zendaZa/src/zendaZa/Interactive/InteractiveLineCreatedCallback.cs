/*
 * Callback that receives a created line and sets continueCreation through its out parameter.
 */
using torvaRel;

namespace zendaZa.Interactive
{
    public delegate void InteractiveLineCreatedCallback(CommonDataNamedLine line, out bool continueCreation);
}
