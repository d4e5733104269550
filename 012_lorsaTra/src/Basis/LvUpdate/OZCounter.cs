using System;
using System.Linq;
using sytaTec;
using StepType = sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType;

namespace lorsaTra.Basis.LvUpdate
{
    /// <summary>
    /// Hands out ordinal numbers (OZ) of a bill of quantities that no position of it holds yet.
    /// The number has one part per step of the OZ mask (the index step left out); Decrement moves
    /// the lowest step down and borrows from the step above when it runs below 1.
    /// </summary>
    public sealed class OZCounter
    {
        readonly Leistungsverzeichnis _lv;
        readonly int[] _max;
        readonly int[] _parts;

        /// <param name="fromHighest">Starts at the highest number the mask allows (every step at its largest value), else at the lowest (every step at 1).</param>
        public OZCounter(Leistungsverzeichnis lv, bool fromHighest)
        {
            _lv = lv ?? throw new ArgumentNullException(nameof(lv));
            _max = lv.OZMask.GAEBSteps.Where(s => s.Type != StepType.Index).Select(s => (int)Math.Pow(10, s.Length) - 1).ToArray();
            _parts = fromHighest ? _max.ToArray() : _max.Select(_ => 1).ToArray();
            SkipUsed();
        }

        /// <summary>
        /// False when the counter is below the lowest number; ToString then repeats the lowest one.
        /// </summary>
        public bool Decrement()
        {
            return Step() && SkipUsed();
        }

        public override string ToString()
        {
            return _lv.OZMask.GetOzFromParts(_lv.OZMask.FillChar, _parts.Select(p => p.ToString()).ToArray());
        }

        bool Step()
        {
            for (int i = _parts.Length - 1; i >= 0; i--)
            {
                if (_parts[i] > 1)
                {
                    _parts[i]--;
                    return true;
                }
                _parts[i] = _max[i];
            }
            // Every step was at 1: the lowest number is kept.
            for (int i = 0; i < _parts.Length; i++)
                _parts[i] = 1;
            return false;
        }

        bool SkipUsed()
        {
            while (_lv.GetStufe(ToString()) != null)
            {
                if (!Step())
                    return false;
            }
            return true;
        }
    }
}
