/*
 * Maps process ids to interface references; AllGuids is filled only from inside this assembly.
 */
using telsaLor;
using System;
using System.Collections.Generic;

namespace zendaZa.garvotor_bauabschnitte
{
   public class Bauabschnitt_TimeManagementCallback
    {
        public Bauabschnitt_TimeManagementCallback()
        {
        }

        public Dictionary<Guid, InterfaceReferenceGUID> AllGuids { get; internal set; }
        /// <summary>
        /// Returns null for an unknown id and throws while AllGuids is still unset.
        /// </summary>
        internal InterfaceReferenceGUID GetOriginal(Guid id)
        {
            if(AllGuids.ContainsKey(id))
            return AllGuids[id];
            return null;
        }
    }
}
