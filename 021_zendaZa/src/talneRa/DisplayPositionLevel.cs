/*
 * Wraps a position step for display, exposing its number, short text, unit and sub-steps as
 * browsable read-only columns; getters read the wrapped object on each access, fall back to an
 * empty string or list when it is null, and wrap sub-steps recursively.
 */
using sytaTec;
using static sytaTec.Leistungsverzeichnis;
using static sytaTec.Leistungsverzeichnis.GAEBOZMask;
using fennoNor;
using talneRa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talneRa
{
    #region Ebenen-Anzeige

    public class DisplayPositionLevel : DisplayRow<PositionStufe>
    {
        public DisplayPositionLevel(PositionStufe pos) : base(pos) { }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("OZ")]
        public string OZ
        {
            get
            {
                if (InternalObject == null) return string.Empty;
                // An index sub-step, if present, is appended after a dot: OZ "01.02" with index
                // step value "3" shows "01.02.3", and without one OZ stands alone.
                var index = InternalObject.GetIndexPositionStufe();
                return index == null ? InternalObject.ValueOZ : $"{InternalObject.ValueOZ}.{index.ValueStufe}";
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Kurztext")]
        public string ShortText
        {
            get
            {
                return InternalObject?.Kurztext ?? string.Empty;
            }
        }

        [System.ComponentModel.DisplayName("Einheit")]
        [System.ComponentModel.Browsable(true)]
        public string Unit
        {
            get
            {
                return InternalObject?.Einheit?._GARVOTOR_Einheit.GetDescription() ?? string.Empty;
            }
        }

        [System.ComponentModel.DisplayName("Unterstufen")]
        [System.ComponentModel.Browsable(true)]
        public List<DisplayPositionLevel> Children
        {
            get
            {
                // Index steps are excluded. Each remaining child is wrapped anew on every read, so
                // the list is a fresh copy and changes to it are not kept.
                return InternalObject?.Children.Where(p => p.Type != GAEBStep.StepType.Index).Select(p => new DisplayPositionLevel(p)).ToList() ?? new List<DisplayPositionLevel>();
            }
        }
    }

    #endregion
}
