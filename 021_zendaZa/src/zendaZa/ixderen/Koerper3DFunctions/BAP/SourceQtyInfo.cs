using DotSpatial.Data;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using zalroRia;
using callator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public abstract class SourceQtyInfo : ISourceQtyInfo
    {
        protected SourceQtyInfo() { }

        public abstract object Source { get; }
        public abstract double SourceVolume { get; }
        public abstract string SourceName { get; }

        public abstract IReadOnlyList<PositionToResult> GetPositionValues();

        /// <summary>
        /// Shares each position out by volume ratio. For example, partialVolume 2.5 and
        /// SourceVolume 10 give part 0.25, and the formula reads "0.25 * value".
        /// </summary>
        public IReadOnlyList<callator.mengenObj> GetPartialQtyFromSource(double partialVolume, string fractionName)
        {
            // A zero source volume gives a factor of 0 instead of a division by zero, so every
            // share becomes zero.
            double part = SourceVolume == 0 ? 0 : partialVolume / SourceVolume;

            List<mengenObj> returnMengen = new List<mengenObj>();

            // Create Annotiation for a new Mengenobj
            string anno = (part == 1) ?
                "Übertragung  der Mengen von: " + ". mit einem Faktor von 100%" :
                string.Format("Mengen von: . * {1} / {0}. Anteil an Ausgangsmenge: {2:F2}%.", partialVolume, SourceVolume, part * 100);

            foreach (PositionToResult entry in GetPositionValues())
            {
                if (entry is null)
                {
                    // Null entries are kept as null so the output lines up index by index with
                    // GetPositionValues.
                    returnMengen.Add(null);
                    continue;

                }

                (lvPosition pos, double val) = entry;

                double newVal = val;

                formulaObj form = new formulaObj(pos.oz, fractionName, anno, string.Format("{0} * {1}", part, newVal), null); // Add Annotation to data object

                // The formula gets its own copy of the position, and the direct list is cleared
                // first so the copy is the only position attached.
                lvPosition newPos = pos.createCopy();
                form.LvPosListDirect.Clear();
                form.D11formula.position = newPos;
                form.D11Comment.position = newPos;
                form.LvPosListDirect.Add(newPos);

                returnMengen.Add(form);
            }

            return returnMengen.AsReadOnly();
        }

        /// <summary>
        /// Gets the new positions for a given volume
        /// </summary>
        /// <param name="partialVolume">The volume to calculate the Quantities for</param>
        /// <param name="partialName">The name the source Object should get</param>
        /// <returns>The new positions found in this body</returns>
        public IReadOnlyList<RebResult> GetPartialRebResults(double partialVolume, string partialName)
        {
            // Same ratio as in GetPartialQtyFromSource; zero volume yields 0 so the results become
            // 0.
            double part = SourceVolume == 0 ? 0 : (partialVolume / SourceVolume);

            // Create return values for the positions
            List<RebResult> returnResults = new List<RebResult>();

            foreach (PositionToResult entry in GetPositionValues())
            {
                if (entry is null)
                {
                    returnResults.Add(null);
                    continue;
                }

                (lvPosition pos, double val) = entry;
                double resultValue = val;

                RebResult reb = new RebResult(
                    "",
                    string.Format("{0} * {1}", part, resultValue),
                    Math.Round(part * resultValue,3),
                    (Einheit)Enum.Parse(typeof(Einheit), pos.unit, true),
                    pos.oz,
                    pos.ShortText
                    );

                returnResults.Add(reb);
            }

            return returnResults.AsReadOnly();
        }

        /// <summary>
        /// A structure relating a da11export.lvPosition to an associated value with optional metadata.
        /// </summary>
        /// <remarks>
        /// This lightweight DTO is intended to provide shared knowledge about a quantity position and its
        /// associated numeric value so callers can format, adapt, or process the value as needed
        /// within their own domain. <see cref="Tag"/> may be used to carry application-specific information.
        /// </remarks>
        public sealed class PositionToResult
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="PositionToResult"/> class.
            /// </summary>
            /// <param name="pos">The position associated with this result.</param>
            /// <param name="val">The numeric value that results from interpreting the position.</param>
            /// <param name="tag">Optional application-specific metadata to travel with the result; may be null.</param>
            public PositionToResult(lvPosition pos, double val, Object tag)
            {
                Position = pos;
                Value = val;
                Tag = tag;
            }

            /// <summary>
            /// Gets the position associated with the result.
            /// </summary>
            public lvPosition Position { get; }

            /// <summary>
            /// Gets the numeric result corresponding to <see cref="Position"/>.
            /// </summary>
            public double Value { get; }

            /// <summary>
            /// Gets optional application-specific metadata associated with the result.
            /// May be null when no extra data is required.
            /// </summary>
            public Object Tag { get; }

            /// <summary>
            /// Deconstructs this instance into its position and value components.
            /// </summary>
            /// <param name="pos">Receives <see cref="Position"/>.</param>
            /// <param name="val">Receives <see cref="Value"/>.</param>
            /// <remarks>Intentionally omits <see cref="Tag"/> because not every consumer needs it.</remarks>
            public void Deconstruct(out lvPosition pos, out double val)
            {
                pos = Position;
                val = Value;
            }
        }
    }

    /// <summary>
    /// Computes position values once at construction, so later changes to the volume object do not
    /// update them.
    /// </summary>
    public sealed class VolumeObjectSourceQtyInfo : SourceQtyInfo
    {
        private readonly VolumeObject3D _volumeObject;
        private readonly IReadOnlyList<PositionToResult> _fixedValues;
        private readonly string _name;

        public VolumeObjectSourceQtyInfo(VolumeObject3D source, string name)
        {
            _volumeObject = source;
            _name = name;

            // Zero volume is reported but construction goes on; shares from this source then all
            // come out as zero.
            if (SourceVolume == 0)
            {
                GARVOTOR_errorList._Instance.addError(_name + " hat kein Volumen, Mengenaufteilung kann nicht ausgeführt werden");
            }

            // The free volume is added inside a pushed instance and popped right after, so the
            // shared export instance is not changed by this probe.
            exportD11.PushInstance();
            // Requires source.ComponentType to be non-null, since its QTO rule is read.
            VolumeObjectFree volObj = exportD11._Instance.addFreeVolume(name, source, source.ComponentType.QTORule, out IReadOnlyList<formulaObj> formulas);
            exportD11.PopInstance();

            var poss = volObj.AllQtoPositions.Select(p => new PositionToResult(p, p.posSumValue, null));
            var forms = formulas.Select(f => new PositionToResult(f.D11formula.position, f.getResult(), null));
            // Rule positions come first, then the formula results, and this order is kept in every
            // partial export.
            _fixedValues =
                poss
                .Concat(forms)
                .ToList().AsReadOnly();
        }

        public override object Source => _volumeObject;
        public override double SourceVolume => _volumeObject._Volumen;
        public override string SourceName => _name;

        public override IReadOnlyList<PositionToResult> GetPositionValues() => _fixedValues;
    }
}
