/*
 * Turns a sequence of quantity takeoff results into CPIXML export properties whose shape depends
 * on the export mode. GenerateQtoProperties picks one of three lazy iterator builders, while None
 * and CalculationOnly yield nothing. Position numbers pass through NormalizeOz, which uses the
 * injected mask; Categorized and Numbered export the normalized value, and Verbose uses it only as
 * a grouping key. Since the builders are iterators, positionEvaluations is read only when the
 * caller enumerates the result, and Categorized walks it once for each property it yields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solvino.solsaBex;

namespace solsaBex
{
	public sealed class DefaultQtoPropertyGeneration : IQtoPropertyGenerator
	{
		/// <summary>
		/// Mask handed to NormalizeOz for every position number; it is fixed at construction.
		/// </summary>
		private readonly IOzMask _ozMask;

		public DefaultQtoPropertyGeneration(IOzMask ozMask)
		{
			_ozMask = ozMask;
		}

		public IEnumerable<prirozo.CpixmlExportTool.PropertyBaseCpixml> GenerateQtoProperties(QtoExportModes mode,
			string prefix, IEnumerable<IRebResult> positionEvaluations)
		{
			switch (mode)
			{
				case QtoExportModes.None:
					return Enumerable.Empty<prirozo.CpixmlExportTool.PropertyBaseCpixml>();

				case QtoExportModes.Categorized:
					return this.Categorized(prefix, positionEvaluations);

				case QtoExportModes.Numbered:
					return this.Numbered(prefix, positionEvaluations);

				case QtoExportModes.Verbose:
					return this.Verbose(prefix, positionEvaluations);

				case QtoExportModes.CalculationOnly:
					return Enumerable.Empty<prirozo.CpixmlExportTool.PropertyBaseCpixml>();

				default:
					throw new ArgumentException(mode.ToString());
			}
		}

		public string NormalizeOz(string oZ)
		{
			return solvino.ComponentQtoRule.GetCPI_OZ(oZ, this._ozMask);
		}

		/// <summary>
		/// Yields six string properties, each joining one field of all results with ";", so the
		/// i-th entry of every list belongs to the same result. For results 3 and 4 the value
		/// property reads "3;4". Empty input still yields all six properties, each with an empty
		/// string.
		/// </summary>
		private IEnumerable<prirozo.CpixmlExportTool.PropertyBaseCpixml> Categorized(string prefix,
			IEnumerable<IRebResult> positionEvaluations)
		{
			yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
							   solvino.garvotor_multilang.TextById(95973), string.Join(";",
								   positionEvaluations.Select(p => this.NormalizeOz(p.OZ))), prefix);
			yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
							   solvino.garvotor_multilang.TextById(95991),
							   string.Join(";", positionEvaluations.Select(static p => p.Result)), prefix);
			yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
							   solvino.garvotor_multilang.TextById(96002),
							   string.Join(";", positionEvaluations.Select(static p => p.Unit)), prefix);
			yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
							   solvino.garvotor_multilang.TextById(95870),
							   string.Join(";", positionEvaluations.Select(static p => p.Formula)), prefix);
			yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
							   solvino.garvotor_multilang.TextById(95889),
							   string.Join(";", positionEvaluations.Select(static p => p.FormulaNumber)), prefix);
			yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
							   solvino.garvotor_multilang.TextById(95907),
							   string.Join(";", positionEvaluations.Select(static p => p.ShortText)), prefix);
		}

		/// <summary>
		/// Yields five properties per result in input order. Each name gets a 1-based counter, so
		/// the second result's properties end in ": 2". The result is exported as a double carrying
		/// its unit text.
		/// </summary>
		private IEnumerable<prirozo.CpixmlExportTool.PropertyBaseCpixml> Numbered(string prefix,
			IEnumerable<IRebResult> positionEvaluations)
		{
			int index = 1;
			foreach (IRebResult p in positionEvaluations)
			{
				yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
								   string.Format(
									   solvino.garvotor_multilang.TextById(95922) + ": {0}", index),
								   this.NormalizeOz(p.OZ), prefix);
				yield return new prirozo.CpixmlExportTool.PropertyDoubleCpixml(
								   string.Format(
									   solvino.garvotor_multilang.TextById(95925) + ": {0}", index),
								   p.Result, prefix, p.Unit.ToString());
				yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
								   string.Format(
									   solvino.garvotor_multilang.TextById(95928) + ": {0}", index),
								   p.Formula, prefix);
				yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
								   string.Format(
									   solvino.garvotor_multilang.TextById(95931) + ": {0}", index),
								   p.FormulaNumber, prefix);
				yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
								   string.Format(
									   solvino.garvotor_multilang.TextById(95934) + ": {0}", index),
								   p.ShortText, prefix);
				index++;
			}
		}

		/// <summary>
		/// Groups results by normalized position number, so entries whose raw OZ differ but
		/// normalize alike are merged. GroupBy keeps the order in which keys first appear. Each
		/// group yields a value property and a short text property, whose names embed the raw OZ of
		/// the group's first entry.
		/// </summary>
		private IEnumerable<prirozo.CpixmlExportTool.PropertyBaseCpixml> Verbose(string prefix,
			IEnumerable<IRebResult> positionEvaluations)
		{
			IEnumerable<List<IRebResult>> byOZ =
				positionEvaluations.GroupBy(p => this.NormalizeOz(p.OZ)).Select(static g => g.ToList());

			foreach (List<IRebResult> results in byOZ)
				if (results.Count == 1)
				{
					// A lone result is exported with its value unrounded.
					IRebResult p = results[0];
					yield return new prirozo.CpixmlExportTool.PropertyDoubleCpixml(
									   solvino.garvotor_multilang.TextById(96137) + p.OZ +
									   solvino.garvotor_multilang.TextById(11587), p.Result, prefix,
									   p.Unit.ToString());
					yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
									   solvino.garvotor_multilang.TextById(96137) + p.OZ +
									   solvino.garvotor_multilang.TextById(96201), p.ShortText,
									   prefix);
				}
				else
				{
					// For a group, OZ, short text and unit all come from its first entry.
					string oz = results[0].OZ;
					string shortText = results[0].ShortText;
					solvino.Einheiten.Einheit unit = results[0].Unit;
					// Sums the group and rounds to three decimals, e.g. 1.2345 + 2.0001 = 3.2346,
					// which becomes 3.235.
					double value = Math.Round(results.Sum(static r => r.Result), 3);
					yield return new prirozo.CpixmlExportTool.PropertyDoubleCpixml(
									   solvino.garvotor_multilang.TextById(96137) + oz +
									   solvino.garvotor_multilang.TextById(11587), value, prefix,
									   unit.ToString());
					yield return new prirozo.CpixmlExportTool.PropertyStringCpixml(
									   solvino.garvotor_multilang.TextById(96137) + oz +
									   solvino.garvotor_multilang.TextById(96201), shortText, prefix);
				}
		}
	}
}
