/*
 * Represents each position of a point symbol as a leaf cuttable body. FromSymbol lazily yields one
 * body per position of the symbol's work object, each with a cylinder stacked above the insert
 * point and coloured along a gradient. GetPositionFormula builds the quantity as the part count
 * (at least 1) times an optional user factor. That formula feeds the REB results, and through them
 * the CPIXML export; it also feeds the D11 export. Cutting tests only the insert point, and Free
 * removes the symbol's temporary work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using torvaRel;
using prirozo;
using solsaBex;
using calvaTec;
using calvaTec.DataStructures;
using fennoNor;
using fennoNor.garvotor_common;
using zalroRia;

namespace briraVik.calvaTec.DataStructures
{
    /// <summary>
    /// A body either lies wholly inside an area or is not cut at all, so it never has children.
    /// </summary>
    public sealed class CuttableGMPointSymbol : ICuttableBody, ICuttable, IConstructionTaggable
    {
        private readonly gmObjectPointsymbol _symbol;

        /// <summary>
        /// The two colours are the ends of the gradient used in FromSymbol: the first position
        /// starts at _bottomColor.
        /// </summary>
        private static readonly Color _topColor = Color.Yellow;
        private static readonly Color _bottomColor = Color.DarkBlue;

        public CommonDataPosition Position { get; }
        public gmVertex InsertPoint => _symbol.InsertPoint;
        public VolumeObject3D VolumeObject { get; }

        public bool IsSingle => true;

        public Guid SourceGuid => _symbol.IF_GetGUID();
        /// <summary>
        /// Name is used both as the CPIXML volume name and as the D11 comment text.
        /// </summary>
        public string Name => $"{_symbol.GetNodeDisplayName()}_{Position.ReconstructionOZ}";

        public IReadOnlyList<ICuttable> CutResults => Array.AsReadOnly(Array.Empty<ICuttable>());

        public bool Freed { get; private set; }

        public ICuttable Parent => null;

        public Guid Guid { get; }

        public CuttableGMPointSymbol(gmObjectPointsymbol symbol, CommonDataPosition pos, VolumeObject3D repr)
        {
            _symbol = symbol;
            Position = pos;
            VolumeObject = repr;
            // Each instance gets its own Guid, which is separate from SourceGuid; ExportCPIXML
            // writes it as the volume's GlobalID.
            Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Example: a PartCount of 0 gives "1", and a PartCount of 3 with user factor "2.5" gives
        /// "3*2.5".
        /// </summary>
        private string GetPositionFormula()
        {
            double mult = Math.Max(_symbol.PartCount, 1d);

            string userFactor = Position.UserFactor;
            if (!string.IsNullOrEmpty(userFactor))
            {
                return $"{mult}*{userFactor}";
            }

            return $"{mult}";
        }

        /// <summary>
        /// Nothing runs until enumeration, and a work object without positions yields no bodies.
        /// </summary>
        public static IEnumerable<CuttableGMPointSymbol> FromSymbol(gmObjectPointsymbol symbol)
        {
            var root = symbol.InsertPoint;
            var work = gmModuleInterface._Instance.GetWorkObject(symbol);
            List<CommonDataPosition> positions = work.GetPositionListComplete();

            if (positions.Count == 0)
            {
                yield break;
            }

            // Each cylinder spans from root2 to a point 0.5 above it. Both points move up 0.5 per
            // position, and deep copies are passed, so the later increments do not alter points
            // already handed over.
            var root2 = new valtenia.VectorGeometry.Point(root);
            var rootpreHeat = root2.DeepCopy();
            rootpreHeat.Z += 0.5;

            for (int index = 0; index < positions.Count; index++)
            {
                var position = positions[index];
                // t is index divided by count, so it stays below 1. With 4 positions, t is 0,
                // 0.25, 0.5 and 0.75; at t 0.5 red is 0 + (int)(255*0.5) = 127.
                float t = (float)index / (float)(positions.Count);
                var drawColor = Color.FromArgb(
                    _bottomColor.R + (int)((_topColor.R - _bottomColor.R) * t),
                    _bottomColor.G + (int)((_topColor.G - _bottomColor.G) * t),
                    _bottomColor.B + (int)((_topColor.B - _bottomColor.B) * t)
                );

                var volumeObject = new VolumeObject3D
                {
                    _Name = $"{symbol.GetNodeDisplayName()}_{position.ReconstructionOZ}",
                    _Material = new ObreDex.GARVOTORMaterial
                    {
                        _Farbe = drawColor
                    }
                };
                volumeObject._Container.ApplyData(solvino.zalroRia.PrimitiveTriangulations.ConstructCylinder(root2.DeepCopy(), rootpreHeat.DeepCopy(), 0.25d, 10), null);

                yield return new CuttableGMPointSymbol(symbol, position, volumeObject);

                // move up for next
                root2.Z += 0.5;
                rootpreHeat.Z += 0.5;
            }
        }

        public IEnumerable<ICuttableBody> GetLeafs()
        {
            yield return this;
        }
        /// <summary>
        /// The part-count formula is evaluated into the quantity of a single GM result, which also
        /// carries the position's unit, OZ and short text.
        /// </summary>
        public IReadOnlyList<RebResult> GetRebResults()
        {
            var position = Position.GetInternalPosition();

            string positionFormula = GetPositionFormula();
            Parser.TryEvaluate(positionFormula, out double quantity, Parser.Mode.Normal);

            return new List<RebResult>
            {
                new("GM", formula: positionFormula, result: quantity, unit: position.Einheit._GARVOTOR_Einheit,
                    oz: position.ValueOZ, shortText: position.Kurztext)
            }.AsReadOnly();
        }

        /// <summary>
        /// The LV tag shows the position's unit in square brackets after its text.
        /// </summary>
        public IEnumerable<ConstructionTag> GetTags()
        {
            return [new ConstructionTag(ConstructionTagType.LV, Position.GetInternalPosition().ValueOZ,
                    Position.GetInternalPosition().Kurztext) { Suffix = $" [{Position.GetUnit()}]" },
                new ConstructionTag(ConstructionTagType.Free, "Untergrund", string.Empty)];
        }

        /// <summary>
        /// The QTO properties are generated from the same REB results that are attached to the
        /// volume.
        /// </summary>
        public void ExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part parent, ICPIXMLExportOptions options)
        {
            var vol = parent.NewVolume(Name);
            vol.GlobalID = Guid;

            vol.AddTriangles(VolumeObject._Container);

            IReadOnlyList<RebResult> rebResults = GetRebResults();
            vol.AddRebResults(rebResults);
            vol.PropertySet.UnionWith(
                options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix,
                    rebResults));
        }

        /// <summary>
        /// Each call also appends the object to the shared exportD11 list, so calling twice adds
        /// two entries.
        /// </summary>
        public IReadOnlyList<garvotor_interface_DA11_mengenObj> ExportD11()
        {
            var pos = Position.GetInternalPosition();
            string positionFormula = GetPositionFormula();

            var obj = new callator.formulaObj(pos, Name, string.Empty, positionFormula);
            obj.D11Comment.commentText = this.Name;
            callator.exportD11._Instance._ListOfObj.Add(obj);

            return new List<garvotor_interface_DA11_mengenObj> { obj }.AsReadOnly();
        }

        public bool InArea(solvino.zalroRia.MeshMedic.InsideTest2D areaInfo)
        {
            return areaInfo.Inside(InsertPoint);
        }
        /// <summary>
        /// Outside the area, it returns false and both lists stay null. Inside, the whole body goes
        /// into inside and outside remains null.
        /// </summary>
        public bool TryCut(solvino.zalroRia.MeshMedic.InsideTest2D areaInfo, out IReadOnlyList<ICuttable> inside, out IReadOnlyList<ICuttable> outside)
        {
            inside = null;
            outside = null;
            if (!areaInfo.Inside(InsertPoint))
            {
                return false;
            }

            inside = new List<ICuttable> { this };
            return true;
        }

        /// <summary>
        /// Freed is set after the removal call whatever that call returns.
        /// </summary>
        public void Free()
        {
            bool removed = gmModuleInterface._Instance.RemoveTemporaryGmWork(_symbol);
            Freed = true;
        }
    }
}
