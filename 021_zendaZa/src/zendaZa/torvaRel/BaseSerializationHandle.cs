/*
 * Abstract contract for handles that apply pending changes, reset their state from reference-type
 * data and yield conflict log lines.
 */
using System.Collections.Generic;

namespace zendaZa.torvaRel;

public abstract class BaseSerializationHandle<T> where T : class
{
  public abstract void ApplyChanges(out bool hasChanges, bool handleReset = false);

  public abstract void ResetState(T data);

  internal abstract IEnumerable<string> GetConflictLogLines();
}
