/*
 * Copies an edited point group's base data onto its loaded counterpart and, when asked, resets the
 * loaded ids and loaded state of both groups. It always reports no changes and yields no conflict
 * log lines.
 */
using torvaRel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.torvaRel
{
    public class CommonDataPointGroupBaseSerializationHandle : BaseSerializationHandle<CommonDataPointGroupBase>
    {
        private readonly CommonDataPointGroupBase _loaded;
        private readonly CommonDataPointGroupBase _edited;

        public CommonDataPointGroupBaseSerializationHandle(CommonDataPointGroupBase loaded, CommonDataPointGroupBase edited)
        {
            _loaded = loaded ?? throw new ArgumentNullException("loaded");
            _edited = edited ?? throw new ArgumentNullException("edited");
        }

        /// <summary>
        /// handleReset defaults to false here. hasChanges comes out false whatever the copy
        /// altered.
        /// </summary>
        public override void ApplyChanges(out bool hasChanges, bool handleReset = false)
        {
            _loaded.CopyBaseDataFrom(_edited);
            hasChanges = false;
            if (!handleReset)
                return;

            ResetState(_loaded);
            ResetState(_edited);
        }

        /// <summary>
        /// This is static so that CommonDataPointSourceDataSerializationHandle can reset each
        /// internal group directly, without building a handle for it.
        /// </summary>
        internal static void Internal_ResetState(CommonDataPointGroupBase group)
        {
            group.ResetLoadedIds();
            group.SetLoadedState();
        }

        public override void ResetState(CommonDataPointGroupBase group)
        {
            Internal_ResetState(group);
        }

        internal override IEnumerable<string> GetConflictLogLines()
        {
            return Enumerable.Empty<string>();
        }
    }
}
