using valtenia;
using solvino.zalroRia.BMMacros;
using ralvelin;
using zendeRa;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace zendaZa.Extensions.BmMacro
{
    using BmMacro = solvino.zalroRia.BMMacros.BmMacro;

    /// <summary>Contains some extension methodes for the object model of a bm macro represented by <see cref="BmMacro"/>.</summary>
	public static class BmMacroExtensions
	{
        #region bmMacro Konversion

        /// <summary>
        /// Causes a BIM object structure to be added in <see cref="BmMacro"/> representing the content of the content of the <see cref="garvotorProfileMacro"/>.
        /// </summary>
        /// <param name="bmMacro">The BIM macro.</param>
        /// <param name="macro">The <see cref="garvotorProfileMacro"/>.</param>
        /// <param name="variableMap">The variable translations.</param>
        /// <returns>A log entries enumerable containing any warnings or errors that occured during the process.</returns>
        public static IReadOnlyList<LogEntry> AddBTMacro(this BmMacro bmMacro, garvotorProfileMacro macro, out IReadOnlyDictionary<string, BmMacro.ExpressionIdentity> variableMap)
            => bmMacro.AddBTMacro(bmMacro.Stations.Values.First(), macro, out variableMap);

        /// <summary>
        /// Causes a BIM object structure to be added in <see cref="BmMacro"/> representing the content of the content of the <see cref="garvotorProfileMacro"/>.
        /// </summary>
        /// <param name="bmMacro">The BIM macro.</param>
        /// <param name="currentStation">The current/used station.</param>
        /// <param name="macro">The <see cref="garvotorProfileMacro"/>.</param>
        /// <param name="variableMap">The variable translations.</param>
        /// <returns>A log entries enumerable containing any warnings or errors that occured during the process.</returns>
        public static IReadOnlyList<LogEntry> AddBTMacro(this BmMacro bmMacro, BmMacro.Station currentStation, garvotorProfileMacro macro, out IReadOnlyDictionary<string, BmMacro.ExpressionIdentity> variableMap)
            => bmMacro.AddBTMacro(currentStation, macro, bmMacro.Origin, "0", out variableMap);

        /// <summary>
        /// Causes a BIM object structure to be added in <see cref="BmMacro"/> representing the content of the content of the <see cref="garvotorProfileMacro"/>.
        /// </summary>
        /// <param name="bmMacro">The BIM macro.</param>
        /// <param name="macro">The Master Profile</param>
        /// <param name="basePoint">The base point.</param>
        /// <param name="angleExpression">The angle expression.</param>
        /// <param name="variableMap">The variable translations.</param>
        /// <returns>A log entries enumerable containing any warnings or errors that occured during the process.</returns>
        public static IReadOnlyList<LogEntry> AddBTMacro(this BmMacro bmMacro, garvotorProfileMacro macro, BmMacro.PointIdentity basePoint, string angleExpression, out IReadOnlyDictionary<string, BmMacro.ExpressionIdentity> variableMap)
            => bmMacro.AddBTMacro(bmMacro.Stations.Values.First(), macro, basePoint, angleExpression, out variableMap);

        /// <summary>
        /// Gets the conversion from variable names from MasterProfile to BIM macro.
        /// </summary>
        /// <param name="macro">The MasterProfile.</param>
        /// <param name="existingNames">An enumerable of already existing (unavailable for usage) names.</param>
        /// <returns>The variable name conversion as <see cref="IReadOnlyDictionary{TKey, TValue}"/>.</returns>
        public static IReadOnlyDictionary<string, string> GetBmMacroVariableTranslation(this garvotorProfileMacro macro, IReadOnlyList<string>? existingNames = null)
        {
            // Names passed in are seeded into the unavailable set, so duplicates are detected
            // against them as well as against names taken earlier in the loop.
            HashSet<string> unavailable = existingNames == null ? [] : [.. existingNames];
            Dictionary<string, string> varDict = [];
            foreach ((string origName, userVariable var) in macro._Variables)
            {
                // Keys are trimmed because formulas are matched on trimmed tokens; two names that
                // differ only in surrounding whitespace collide here and Add throws.
                string trimmedOrigName = origName.Trim();
                string validatedOrigName = BmMacro.ExpressionIdentity.ReplaceInvalidChars(trimmedOrigName);
                string bmMacroName = Naming.GetNextName(unavailable, validatedOrigName);
                unavailable.Add(bmMacroName);
                // The value stored is the result of GetNextName, so the returned map reflects
                // any renaming for uniqueness.
                varDict.Add(trimmedOrigName, bmMacroName);
            }
            return varDict.AsReadOnly();
        }

        /// <summary>
        /// <para>Causes a BIM object structure to be added in <see cref="BmMacro"/> representing the content of the content of the <see cref="garvotorProfileMacro"/>.</para>
        /// <para>If the provided <paramref name="basePoint"/> is <see langword="null"/>, the profile is constructed according to the structure imposed by its first point.</para>
        /// </summary>
        /// <param name="bmMacro">The BIM macro.</param>
        /// <param name="currentStation">The current/used station.</param>
        /// <param name="macro">The <see cref="garvotorProfileMacro"/>.</param>
        /// <param name="basePoint">The base point.</param>
        /// <param name="angleExpression">The angle expression.</param>
        /// <param name="variableMap">The variable translations.</param>
        /// <returns>A log entries enumerable containing any warnings or errors that occured during the process.</returns>
        public static IReadOnlyList<LogEntry> AddBTMacro(this BmMacro bmMacro, BmMacro.Station currentStation, garvotorProfileMacro macro, BmMacro.PointIdentity? basePoint, string angleExpression, out IReadOnlyDictionary<string, BmMacro.ExpressionIdentity> variableMap)
        {
            // Maps each trimmed template variable name to its expression identity; the converter
            // below looks up formula tokens here, so it must be complete before any point is
            // converted.
            Dictionary<string, BmMacro.ExpressionIdentity> varDict = [];
            foreach ((string variableName, userVariable variable) in macro._Variables)
            {
                string trimmedOrigName = variableName.Trim();
                string validatedOrigName = BmMacro.ExpressionIdentity.ReplaceInvalidChars(trimmedOrigName);
                // GetNextExpressionName keeps the identity unique within the macro, so a template
                // variable may end up under a different name than its validated form.
                BmMacro.ExpressionIdentity varBm = new(bmMacro.GetNextExpressionName(validatedOrigName), bmMacro);
                BmMacro.Expression varVal = new(variable._Value.ToString(), currentStation, false);
                varDict.Add(trimmedOrigName, varBm);
                bmMacro.AddExpressionToAllStations(varBm, currentStation, varVal);
            }

            // Exactly one point is expected to carry _IsFirst; with none, First throws
            // InvalidOperationException.
            macroPoint firstPoint = macro._MacroPoints.Values.First(p => p._IsFirst);
            BmMacro.PointIdentity firstPointBm;
            BmMacro.IPointConstruction firstPointConstruction;
            // Without a base point the first point is placed absolutely from its own Y/Z; with one
            // it sits at zero offset from the base point, rotated by the angle expression, and
            // gets a generated name.
            if (basePoint == null)
            {
                firstPointBm = bmMacro.GetNewPointIdentity(firstPoint._PointName);
                firstPointConstruction = new BmMacro.PointConstruction.Absolute(currentStation, firstPoint.ToValteniaPoint());
            }
            else
            {
                firstPointBm = bmMacro.GetNewPointIdentity(bmMacro.GetNextPointIdentityName());
                firstPointConstruction = new BmMacro.PointConstruction.RelativeOffset(currentStation, basePoint, valtenia.VectorGeometry.Point.Zero, angleExpression);
            }
            bmMacro.AddPointToAllStations(currentStation, firstPointBm, firstPointConstruction);

            // Caches each template point's identity so shared reference points and edges are
            // created once.
            Dictionary<macroPoint, BmMacro.PointIdentity> map = [];
            map.Add(firstPoint, firstPointBm);

            List<LogEntry> failedVariableConversions = [];

            // Points may appear before their reference point; the factory creates missing
            // reference chains recursively and caches them, so the map check skips points already
            // made that way.
            foreach (macroPoint p in macro._MacroPoints.Values)
            {
                if (!map.ContainsKey(p))
                {
                    BmMacro.PointIdentity refPoint = BmMacroPointFactory(p);
                    BmMacro.PointIdentity pointBm = bmMacro.GetNewPointIdentity(p._PointName);
                    // A failed conversion still yields an expression (unknown tokens are
                    // substituted) and the point is added anyway; the failures are only reported
                    // through the returned log.
                    if (!ConvertBmMacroExpression(p, p._PointName, A.Txt(207127), p._FormulaY, out string yOffset, out IReadOnlyList<LogEntry>? fails))
                        failedVariableConversions.AddRange(fails);
                    if (!ConvertBmMacroExpression(p, p._PointName, A.Txt(207144), p._FormulaZ, out string zOffset, out fails))
                        failedVariableConversions.AddRange(fails);
                    BmMacro.PointConstruction.RelativeOffset pointCon = new(currentStation, refPoint, yOffset, zOffset, angleExpression);
                    map.Add(p, pointBm);
                    bmMacro.AddPointToAllStations(currentStation, pointBm, pointCon);
                }
            }

            // The comparer treats (a, b) and (b, a) as the same key, so an edge shared by two
            // parts in opposite directions is created only once.
            Dictionary<(BmMacro.PointIdentity a, BmMacro.PointIdentity b), BmMacro.IEdgeConstruction> edgeMap = new(BmMacro.PointIdentity.TwoWayIdentityPairEquality);
            foreach (partOfMacro partZone in macro._MacroParts)
            {
                BmMacro.VolumeConstruction.Default volumeZone = new(partZone._Name, bmMacro) { Material = partZone._Material, ComponentType = partZone.ComponentType };
                bmMacro.AddVolume(volumeZone);

                List<BmMacro.PointIdentity> zonePoints = partZone._PointList.Select(p => map[p]).ToList();
                // Closes the outline: for points A, B, C the list becomes A, B, C, A, producing
                // edges AB, BC and CA.
                if (!zonePoints.First().Equals(zonePoints.Last()))
                    zonePoints.Add(zonePoints.First());
                foreach ((BmMacro.PointIdentity start, BmMacro.PointIdentity end) in zonePoints.Zip(zonePoints.Skip(1), static (a, b) => (a, b)))
                {
                    if (!edgeMap.TryGetValue((start, end), out BmMacro.IEdgeConstruction? edge))
                    {
                        edge = new BmMacro.EdgeConstruction.TwoPoints(bmMacro.GetNextEdgeConstructionName(), start, end, bmMacro);
                        edgeMap.Add((start, end), edge);
                        bmMacro.AddEdge(edge);
                    }
                    bool addAsStart = volumeZone.AddEdge(edge);
                }
            }

            variableMap = varDict.AsReadOnly();
            return failedVariableConversions.AsReadOnly();

            // Replaces every token matched by the pattern with the mapped expression name; numeric
            // literals pass through, and any unknown token is logged with the point and field
            // caption and marks the result as failed.
            bool ConvertBmMacroExpression(object source, string sourceName, string fieldCaption, string btmExpression, out string renamed, out IReadOnlyList<LogEntry> faultedVariables)
            {
                List<LogEntry> faults = [];
                string sr = sourceName;
                string fc = fieldCaption;
                bool success = true;
                renamed = Regex.Replace(btmExpression, A.Txt(227609), conversion);
                faultedVariables = faults.AsReadOnly();
                return success;
                string conversion(Match m)
                {
                    string match = m.Value.Trim();
                    // Numeric tokens are left as they are so constants in formulas survive the
                    // renaming.
                    if (double.TryParse(match, out _))
                        return match;
                    if (varDict.TryGetValue(match, out BmMacro.ExpressionIdentity? eId))
                        return eId.Name;
                    faults.Add(new LogEntry(LogSeverities.Error, A.Txt(227634) + match + A.Txt(227655) + sr + A.Txt(21068) + fc, source));
                    success = false;
                    return A.Txt(5360);
                }
            }

            // Returns the identity of a point's reference point, creating it and its own reference
            // chain first when missing. A reference cycle makes the recursion never end.
            BmMacro.PointIdentity BmMacroPointFactory(macroPoint macroPoint)
            {
                // Only points other than the first reach this, and they are expected to have a
                // reference point.
                macroPoint refPoint = macroPoint._RefPoint!;
                if (map.TryGetValue(refPoint!, out BmMacro.PointIdentity refPointBm))
                    return refPointBm;

                refPointBm = bmMacro.GetNewPointIdentity(refPoint._PointName);
                if (!ConvertBmMacroExpression(refPoint, refPoint._PointName, A.Txt(207127), refPoint._FormulaY, out string yOffset, out IReadOnlyList<LogEntry>? fails))
                    failedVariableConversions.AddRange(fails);
                if (!ConvertBmMacroExpression(refPoint, refPoint._PointName, A.Txt(207144), refPoint._FormulaZ, out string zOffset, out fails))
                    failedVariableConversions.AddRange(fails);

                // Recurses before adding to the map, so the whole reference chain exists before
                // this point's construction uses it.
                BmMacro.PointConstruction.RelativeOffset pointCon = new(currentStation, BmMacroPointFactory(refPoint), yOffset, zOffset, angleExpression);
                map.Add(refPoint, refPointBm);
                bmMacro.AddPointToAllStations(currentStation, refPointBm, pointCon);

                return refPointBm;
            }
        }
        #endregion
        #region As Valtenia

        /// <summary>
        /// Creates an <see cref="valtenia.VectorGeometry.Point"/> representing this <see cref="macroPoint"/> instance.
        /// </summary>
        /// <param name="p">This <see cref="macroPoint"/>.</param>
        /// <returns>The <see cref="valtenia.VectorGeometry.Point"/> representing this <see cref="macroPoint"/>.</returns>
        public static valtenia.VectorGeometry.Point ToRelativeValteniaPoint(this macroPoint p)
        {
            valtenia.VectorGeometry.Point ownP = p.ToValteniaPoint();
            // Without a reference point the absolute coordinates are returned unchanged.
            if (p._RefPoint != null)
                return ownP - p._RefPoint.ToValteniaPoint();
            return ownP;
        }

        /// <summary>
        /// Creates an <see cref="valtenia.VectorGeometry.Point"/> representing the values of this <see cref="macroPoint"/> instance.
        /// </summary>
        /// <param name="p">This <see cref="macroPoint"/>.</param>
        /// <returns>The <see cref="valtenia.VectorGeometry.Point"/> representing this <see cref="macroPoint"/>.</returns>
        public static valtenia.VectorGeometry.Point ToValteniaPoint(this macroPoint p) => new(p._Y, p._Z, 0);
        #endregion
    }
}
