/*
 * Loads, checks, edits and exports a bill of quantities. The bill is a tree of PositionStufe
 * entries addressed by dotted ordinal numbers (OZ). GAEBOZMask describes how such a number is
 * built: group steps, one position step and an optional one-character index step. It keeps that
 * layout as a mask string ("11PPPI") and as a GAEBStep list, and rebuilds each from the other
 * whenever one changes. Leistungsverzeichnis formats numbers through the mask, inserts entries
 * while creating missing parent levels, finds them, serializes itself and converts itself to a
 * Gaeb object tree. The nested Import class parses GAEB 90, GAEB 2000, GAEB XML, ONLV and
 * serialized files into new instances. TestLV checks the lazily created shared Instance against
 * its own mask.
 */
using zendaZa.sytaTec;
using solvino;
using solvino.GAEB;
using solvino.solsaBex;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.XML;
using fenreNo;
using talneRa;
using ObreDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace sytaTec
{
	/// <summary>
	/// Holds the root entries, the number mask, the unit list and the project and data phases.
	/// Child entries hang below the roots inside PositionStufe. The static Instance is what
	/// GetCPI_OZ and TestLV read, and what the too-many-parts message in TryFormatPositionNr
	/// quotes.
	/// </summary>
	public sealed class Leistungsverzeichnis : ILeistungsverzeichnis, SerializationInterface
	{
		/// <summary>
		/// Keeps the mask string _mask and the step list _gaebSteps in step with each other. Each
		/// run of equal mask characters is one step. For example, "11222PPPI" becomes a group of
		/// length 2, a group of length 3, a position of length 3 and an index of length 1. Group
		/// steps are expected ahead of the position, and the index comes last.
		/// </summary>
		public sealed class GAEBOZMask : SerializationInterface, IOzMask
		{
			/// <summary>
			/// One level of the number layout: its character width and its meaning.
			/// </summary>
			public class GAEBStep : BaseClassReferenceGUID, SerializationInterface
			{
				public enum StepType
				{
					Gruppenstufe,
					Position,
					Index,
					BidderName,
					ItemizedElement,
					// Lowest title level above the positions (LV update: numbered and matched with the positions)
					GAEBLowerTitle
				}

				public GAEBStep()
				{
				}

				public GAEBStep(int length, StepType stepType)
				{
					Length = length;
					Type = stepType;
				}

				public virtual int Length { get; set; }


				public virtual StepType Type { get; set; }

				/// <summary>
				/// Each call's return value is assigned back. The order Length, Type, base data is
				/// therefore the stored layout and must stay fixed.
				/// </summary>
				public override void DefineSerializationData(SerializationCallback cb)
				{
					cb.HandleVersion(1);
					Length = cb.AddInt(Length);
					Type = (StepType)cb.AddEnum((int)Type);
					base.DefineSerializationData(cb);
				}
			}

			/// <summary>
			/// Group names used by the pattern from GetRegexMask. Group steps get "Stufe" plus a
			/// 1-based number through GetRegexGroupStepName.
			/// </summary>
			public const string REGEX_GROUP_STEP_BASE = "Stufe";

			public const string REGEX_GROUP_POSITION = "Position";

			public const string REGEX_GROUP_INDEX = "Index";

			/// <summary>
			/// Rebuilt from _mask by the Mask setter and by the GAEBSteps getter. AddStep and
			/// RemoveStep change it directly and then regenerate _mask.
			/// </summary>
			private List<GAEBStep> _gaebSteps = new List<GAEBStep>();

			private string _mask = "";

			public GAEBType GAEBType { get; set; }

			/// <summary>
			/// Used by FillWithSeperatorsAndChars to replace the spaces in a number's parts.
			/// </summary>
			public char FillChar
			{
				get
				{
					if (FillOZWithZero)
					{
						return '0';
					}
					return ' ';
				}
			}

			/// <summary>
			/// Counts every step in GAEBSteps, the position and index steps included.
			/// </summary>
			public int GruppenstufenCount => GAEBSteps.Count;

			/// <summary>
			/// Only the last mask character is looked at. AddStep appends the index step, so a mask
			/// built through it ends in 'I' whenever an index exists.
			/// </summary>
			public bool HasIndex
			{
				get
				{
					if (Mask.Length > 0)
					{
						return Mask[Mask.Length - 1] == 'I';
					}
					return false;
				}
			}

			/// <summary>
			/// When the list is empty, it is regenerated from the mask string on first read. With
			/// an empty mask it stays empty.
			/// </summary>
			public IReadOnlyList<GAEBStep> GAEBSteps
			{
				get
				{
					if (_gaebSteps.Count == 0)
					{
						_gaebSteps = GetGAEBStepsFromOZMask(_mask).ToList();
					}
					return _gaebSteps;
				}
			}

			/// <summary>
			/// A new Regex with named groups is built on each access. ValidateOz, ParseOz and
			/// CheckForIndex each pay that cost per call.
			/// </summary>
			public Regex Regex => new Regex(GetRegexMask(namedGroups: true));

			public string Mask
			{
				get
				{
					return _mask;
				}
				set
				{
					// The steps are rebuilt only when the text really changes. Assigning the same
					// mask keeps any step objects added through AddStep.
					if (!(_mask == value))
					{
						_mask = value;
						_gaebSteps = GetGAEBStepsFromOZMask(_mask).ToList();
					}
				}
			}

			/// <summary>
			/// Adds one dot between neighbouring steps to the character count. For example,
			/// "11222PPPI" has 9 characters and 4 steps, giving 12, which is the length of
			/// "01.002.003.A".
			/// </summary>
			public int EffectiveLength => _mask.Length + _gaebSteps.Count - 1;

			public bool FillOZWithZero { get; set; }

			public GAEBOZMask()
			{
				GAEBType = GAEBType.GAEB_90;
				FillOZWithZero = false;
			}

			/// <summary>
			/// True when the mask string holds a digit, meaning at least one group step exists.
			/// </summary>
			public bool HasCategories()
			{
				if (string.IsNullOrEmpty(Mask))
				{
					return false;
				}
				return Regex.IsMatch(Mask, "\\d");
			}

			/// <summary>
			/// Each part is left-padded to its step width, and the parts are joined with dots. With
			/// an index mask the caller may leave out the index part, and Zip stops at the shorter
			/// sequence. For example, mask "11PPPI", fill '0' and parts {"1","5"} give "01.005".
			/// </summary>
			public string GetOzFromParts(char fillChar, params string[] parts)
			{
				if (parts == null)
				{
					throw new ArgumentNullException("parts");
				}
				if (HasIndex)
				{
					if (parts.Length != GAEBSteps.Count && parts.Length + 1 != GAEBSteps.Count)
					{
						throw new ArgumentException();
					}
				}
				else if (parts.Length != GAEBSteps.Count)
				{
					throw new ArgumentException();
				}
				return string.Join(".", parts.Zip(GAEBSteps, (string str, GAEBStep step) => str.PadLeft(step.Length, fillChar)));
			}

			/// <summary>
			/// Newer versions come first. Version 2 reads no GAEBType, so the object keeps the one
			/// it has (GAEB_90 for a newly constructed mask). Version 1 carries an extra character
			/// that is read and dropped. After the step list is read, assigning Mask rebuilds
			/// _gaebSteps from the stored string whenever that string differs from the current one.
			/// The string then decides the final steps.
			/// </summary>
			public void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(3);
				switch (cb.SerializationVersion)
				{
				case 3:
					FillOZWithZero = cb.AddBool(FillOZWithZero);
					cb.AddGenericObjectList(_gaebSteps);
					Mask = cb.AddString(Mask);
					GAEBType = (GAEBType)cb.AddEnum((int)GAEBType);
					break;
				case 2:
					FillOZWithZero = cb.AddBool(FillOZWithZero);
					cb.AddGenericObjectList(_gaebSteps);
					Mask = cb.AddString(Mask);
					break;
				case 1:
					FillOZWithZero = cb.AddBool(FillOZWithZero);
					{
						char c = ' ';
						c = cb.AddChar(c);
					}
					cb.AddGenericObjectList(_gaebSteps);
					Mask = cb.AddString(Mask);
					break;
				}
			}

			public void AddStep(int length, GAEBStep.StepType type)
			{
				AddStep(new GAEBStep(length, type));
			}

			/// <summary>
			/// Group steps go in front of the first Position step, or at the end if there is none.
			/// A Position goes before an existing index. An Index is forced to width 1 and
			/// appended, and any other type is appended. For example, steps [P3, I1] plus a group
			/// of width 2 become [G2, P3, I1], and _mask becomes "11PPPI".
			/// </summary>
			public void AddStep(GAEBStep step)
			{
				if (step == null)
				{
					// The exception names a parameter called stepMeaning, not step.
					throw new ArgumentNullException("stepMeaning");
				}
				if (step.Type == GAEBStep.StepType.Gruppenstufe)
				{
					int insertIndex = 0;
					for (int i = 0; i < GAEBSteps.Count; i++)
					{
						if (GAEBSteps[i].Type == GAEBStep.StepType.Position)
						{
							insertIndex = i;
							break;
						}
						insertIndex++;
					}
					_gaebSteps.Insert(insertIndex, step);
				}
				else if (step.Type == GAEBStep.StepType.Position && HasIndex)
				{
					_gaebSteps.Insert(GAEBSteps.Count - 1, step);
				}
				else if (step.Type == GAEBStep.StepType.Index)
				{
					step.Length = 1;
					_gaebSteps.Add(step);
				}
				else
				{
					_gaebSteps.Add(step);
				}
				// The string is regenerated after every insert so that Mask, HasIndex and the
				// Regex see the new layout.
				_mask = GetOZMaskFromGAEBSteps();
			}

			/// <summary>
			/// Removes by object reference. The mask string is regenerated only when something was
			/// removed.
			/// </summary>
			public bool RemoveStep(GAEBStep step)
			{
				if (!_gaebSteps.Remove(step))
				{
					return false;
				}
				_mask = GetOZMaskFromGAEBSteps();
				return true;
			}

			public void ClearSteps()
			{
				// Goes through the Mask setter. That clears the step list only if the mask was not
				// already empty.
				Mask = "";
			}

			public int GetStepLength(GAEBStep.StepType type)
			{
				// Returns -1 when the mask has no step of that type. Otherwise it returns the
				// width of the first such step.
				return _gaebSteps.FirstOrDefault((GAEBStep s) => s.Type == type)?.Length ?? (-1);
			}

			public int GetStepLengthSum()
			{
				return _gaebSteps.Sum((GAEBStep s) => s.Length);
			}

			/// <summary>
			/// Sums only the group widths. ReadGaeb90 uses this to cut the parent part out of a
			/// position record.
			/// </summary>
			public int GetStepLengthSumOnlySteps()
			{
				return _gaebSteps.Where((GAEBStep s) => s.Type == GAEBStep.StepType.Gruppenstufe).Sum((GAEBStep s) => s.Length);
			}

			/// <summary>
			/// The total mask length allowed per format. GAEB_90 allows 9, and the 2000, XML and
			/// ONLV types allow 14. Any other type allows 0, so IsLengthValid then holds only for
			/// an empty mask.
			/// </summary>
			public int GetAllowedLength()
			{
				switch (GAEBType)
				{
				case GAEBType.GAEB_90:
					return 9;
				case GAEBType.GAEB_2000:
				case GAEBType.GAEB_XML:
				case GAEBType.ON_XML:
					return 14;
				default:
					return 0;
				}
			}

			/// <summary>
			/// This is a lazy iterator, so the ArgumentExceptions come while enumerating, not at
			/// the call. The Regex names group steps by their list index, while this loop asks by
			/// group counter. The two agree only while all group steps come before the others. The
			/// index group is optional in the pattern, so a number without an index passes Match
			/// but throws here when the mask has one.
			/// </summary>
			public IEnumerable<(string, GAEBStep.StepType)> ParseOz(string oz)
			{
				Match match = Regex.Match(oz);
				if (!match.Success)
				{
					throw new ArgumentException("Das OZ doesn't Match With mask: " + oz);
				}
				int groups = GAEBSteps.Count((GAEBStep s) => s.Type == GAEBStep.StepType.Gruppenstufe);
				for (int i = 0; i < groups; i++)
				{
					Group group = match.Groups[GetRegexGroupStepName(i)];
					if (!group.Success)
					{
						throw new ArgumentException($"Internal error while getting mask steps from OZ. '{oz}'[{i}]");
					}
					yield return (group.Value, GAEBStep.StepType.Gruppenstufe);
				}
				Group positionGroup = match.Groups["Position"];
				if (!positionGroup.Success)
				{
					throw new ArgumentException("Das OZ doesn't Match With mask: " + oz + " Keine Position gefunden!");
				}
				yield return (positionGroup.Value, GAEBStep.StepType.Position);
				if (HasIndex)
				{
					Group indexGroup = match.Groups["Index"];
					if (!indexGroup.Success)
					{
						throw new ArgumentException("Das OZ doesn't Match With mask: " + oz + " Leistungsverzeichnis benötigt Index. Das OZ hat aber keinen!");
					}
					yield return (indexGroup.Value, GAEBStep.StepType.Index);
				}
			}

			public string GetRegexMask(bool namedGroups = false)
			{
				return GetRegexMask(GAEBType, GAEBSteps, namedGroups);
			}

			/// <summary>
			/// A 0-based index becomes a 1-based name. For example, 0 gives "Stufe1".
			/// </summary>
			public static string GetRegexGroupStepName(int index)
			{
				return $"Stufe{index + 1}";
			}

			/// <summary>
			/// The default is digits for groups and position, and letters for the index. GAEB_XML
			/// allows letters and digits in groups and position. ON_XML does the same but requires
			/// a digit as the index.
			/// </summary>
			public static (string, string) GetRegexCharset(GAEBType type)
			{
				string charset = "[0-9]";
				string charsetIndex = "[a-zA-Z]";
				switch (type)
				{
				case GAEBType.GAEB_XML:
					charset = "[0-9a-zA-Z]";
					break;
				case GAEBType.ON_XML:
					charset = "[0-9a-zA-Z]";
					charsetIndex = "[0-9]";
					break;
				}
				return (charset, charsetIndex);
			}

			/// <summary>
			/// Each group or position step becomes a fixed-width group, and the index becomes an
			/// optional dotted group. For example, "11PPPI" with GAEB_90 and named groups gives
			/// (?&lt;Stufe1&gt;[0-9]{2})\.(?&lt;Position&gt;[0-9]{3})(\.(?&lt;Index&gt;[a-zA-Z]{1}))?.
			/// The first step has no leading escaped dot.
			/// </summary>
			public static string GetRegexMask(GAEBType type, IReadOnlyList<GAEBStep> steps, bool namedGroups = false)
			{
				var (charset, charsetIndex) = GetRegexCharset(type);
				return string.Concat(steps.Select((GAEBStep g, int i) =>
				{
					string seperator = (i == 0) ? string.Empty : Regex.Escape(".");
					string groupName;
					switch (g.Type)
					{
					case GAEBStep.StepType.Gruppenstufe:
						groupName = namedGroups ? ("?<" + GetRegexGroupStepName(i) + ">") : string.Empty;
						return string.Format("{0}({1}{2}{{{3}}})", seperator, groupName, charset, g.Length);
					case GAEBStep.StepType.Position:
						groupName = namedGroups ? "?<Position>" : string.Empty;
						return string.Format("{0}({1}{2}{{{3}}})", seperator, groupName, charset, g.Length);
					case GAEBStep.StepType.Index:
						groupName = namedGroups ? "?<Index>" : string.Empty;
						return "(" + seperator + "(" + groupName + charsetIndex + "{1}))?";
					default:
						throw new ArgumentException("GAEBStep enthält einen unbekannten Bedeutungstypen");
					}
				}));
			}

			/// <summary>
			/// Succeeds when the Regex from GetRegexMask matches the number.
			/// </summary>
			public bool ValidateOz(string oz)
			{
				return Regex.Match(oz).Success;
			}

			/// <summary>
			/// False only for a part made entirely of spaces or underscores. An empty string does
			/// not match the pattern, so it counts as set.
			/// </summary>
			public bool IsOZStepSet(string ozPart)
			{
				return !Regex.IsMatch(ozPart, "^[_ ]+$");
			}

			/// <summary>
			/// The empty check compares with string.Empty only. A null value reaches Regex.Match,
			/// which throws ArgumentNullException.
			/// </summary>
			public bool CheckForIndex(string oz)
			{
				if (oz == string.Empty)
				{
					throw new ArgumentNullException("Übergebener Ozstring darf nicht leer sein!");
				}
				Match match = Regex.Match(oz);
				if (!match.Success)
				{
					throw new ArgumentException("Übergebener OZ string entspricht keiner gültigen Oz Maske!");
				}
				return match.Groups["Index"].Success;
			}

			/// <summary>
			/// The result can be negative when the steps already exceed the format limit.
			/// </summary>
			public int GetAllowedLengthLeft()
			{
				return GetAllowedLength() - GetStepLengthSum();
			}

			public bool Contains(GAEBStep.StepType type)
			{
				return _gaebSteps.Any((GAEBStep s) => s.Type == type);
			}

			/// <summary>
			/// Mask.Length counts one character per position, with the index counted as one.
			/// </summary>
			public bool IsLengthValid()
			{
				return Mask.Length <= GetAllowedLength();
			}

			/// <summary>
			/// Group steps are written as their running group number repeated over their width,
			/// positions as 'P' and the index as a single 'I'. Other step types add nothing.
			/// Neighbouring groups get different digits, which lets GetGAEBStepsFromOZMask split
			/// them apart again.
			/// </summary>
			private string GetOZMaskFromGAEBSteps()
			{
				StringBuilder stringBuilder = new StringBuilder();
				int stepNumber = 1;
				foreach (GAEBStep gaebStep in _gaebSteps)
				{
					if (gaebStep.Type == GAEBStep.StepType.Gruppenstufe)
					{
						stringBuilder.Append(string.Concat(Enumerable.Repeat(stepNumber, gaebStep.Length)));
						stepNumber++;
					}
					else if (gaebStep.Type == GAEBStep.StepType.Position)
					{
						stringBuilder.Append(new string('P', gaebStep.Length));
					}
					else if (gaebStep.Type == GAEBStep.StepType.Index)
					{
						stringBuilder.Append('I');
					}
				}
				return stringBuilder.ToString();
			}

			/// <summary>
			/// Returns -1 when the type is absent.
			/// </summary>
			public int GetStepListIndexFromMeaning(GAEBStep.StepType type)
			{
				return _gaebSteps.FindIndex((GAEBStep s) => s.Type == type);
			}

			/// <summary>
			/// Sums the widths of the steps in front of the first step of that type, without
			/// separators. For example, with "11PPPI" Position gives 2 and Index gives 5. A type
			/// that is absent sums every step.
			/// </summary>
			public int GetMaskStartIndex(GAEBStep.StepType type)
			{
				return _gaebSteps.TakeWhile((GAEBStep s) => s.Type != type).Sum((GAEBStep s) => s.Length);
			}

			/// <summary>
			/// This is a run-length parse, and it is lazy. An unknown character throws from
			/// GetStepType only once enumeration reaches it. For example, "112PPI" gives G2, G1, P2
			/// and I1.
			/// </summary>
			public static IEnumerable<GAEBStep> GetGAEBStepsFromOZMask(string mask)
			{
				int i = 0;
				while (i < mask.Length)
				{
					char c = mask[i];
					int length = 0;
					GAEBStep.StepType stepType = GetStepType(c);
					while (i < mask.Length && mask[i] == c)
					{
						i++;
						length++;
					}
					yield return new GAEBStep(length, stepType);
				}
			}

			public override string ToString()
			{
				return Mask;
			}

			/// <summary>
			/// Turns each step into a breakdown entry for the GAEB export. Only the index is marked
			/// as not numeric. Step types other than group, position and index produce no entry.
			/// </summary>
			public IEnumerable<TgBoQBkdn> ToBoQBkdn()
			{
				foreach (GAEBStep step in _gaebSteps)
				{
					switch (step.Type)
					{
					case GAEBStep.StepType.Gruppenstufe:
						yield return new TgBoQBkdn
						{
							Length = (byte)step.Length,
							Type = TgBoQBkdnType.BoQLevel,
							Num = TgYesNo.Yes
						};
						break;
					case GAEBStep.StepType.Position:
						yield return new TgBoQBkdn
						{
							Length = (byte)step.Length,
							Type = TgBoQBkdnType.Item,
							Num = TgYesNo.Yes
						};
						break;
					case GAEBStep.StepType.Index:
						yield return new TgBoQBkdn
						{
							Length = (byte)step.Length,
							Type = TgBoQBkdnType.Index,
							Num = TgYesNo.No
						};
						break;
					}
				}
			}

			/// <summary>
			/// Reads through GAEBSteps, so an empty list is rebuilt from the mask first. The
			/// sibling methods read _gaebSteps directly.
			/// </summary>
			public int[] GetAllStepLengths()
			{
				return GAEBSteps.Select((GAEBStep s) => s.Length).ToArray();
			}

			public int[] GetGroupStepLengths()
			{
				return (from g in _gaebSteps
					where g.Type == GAEBStep.StepType.Gruppenstufe
					select g.Length).ToArray();
			}

			/// <summary>
			/// Single throws when the mask has no position step or more than one.
			/// </summary>
			public int GetPositionLength()
			{
				return _gaebSteps.Single((GAEBStep g) => g.Type == GAEBStep.StepType.Position).Length;
			}

			/// <summary>
			/// Returns 0 without an index step. SingleOrDefault throws if there is more than one.
			/// </summary>
			public int GetIndexLength()
			{
				return _gaebSteps.SingleOrDefault((GAEBStep g) => g.Type == GAEBStep.StepType.Index)?.Length ?? 0;
			}

			/// <summary>
			/// A digit marks a group, 'P' the position and 'I' the index. Any other character
			/// throws.
			/// </summary>
			internal static GAEBStep.StepType GetStepType(char c)
			{
				if (char.IsDigit(c))
				{
					return GAEBStep.StepType.Gruppenstufe;
				}
				if (c == 'P')
				{
					return GAEBStep.StepType.Position;
				}
				if (c == 'I')
				{
					return GAEBStep.StepType.Index;
				}
				throw new ArgumentException($"'{c}' nicht zuzuweisen!");
			}
		}

		/// <summary>
		/// The Description texts are the display names. TestLV reads them through GetDescription.
		/// </summary>
		[TypeConverter(typeof(SelroRo))]
		public enum GAEBType
		{
			[Description("GAEB 90")]
			GAEB_90,
			[Description("GAEB 2000")]
			GAEB_2000,
			[Description("GAEB XML")]
			GAEB_XML,
			[Description("Freie Definition")]
			frei,
			[Description("Ö-Norm-LV")]
			ON_XML,
			AVA_HAENDLER
		}

		[TypeConverter(typeof(SelroRo))]
		public enum Projektphasen
		{
			[Description("VA-Mengen / Ortsmengen")]
			Angebot,
			[Description("Abschlagsrechnung")]
			Ausführung,
			[Description("Schlussrechnung")]
			Abrechnung,
			[Description("Unbekannt")]
			Unbekannt
		}

		public const char OZ_SEPARATOR = '.';

		public const char EMPTY_STEP_CHAR = ' ';

		/// <summary>
		/// The same pattern appears literally in IsOZStepSet and GetLastValidParentOz to detect a
		/// blank number part.
		/// </summary>
		public const string EMPTY_STEP_REGEX = "^[_ ]+$";

		/// <summary>
		/// Created on first read of Instance with a space fill character.
		/// </summary>
		private static Leistungsverzeichnis _instance;

		/// <summary>
		/// Only the top-level entries. Deeper levels live in each entry's Children.
		/// </summary>
		private readonly List<PositionStufe> _positionsStufen;

		private GAEBOZMask _mask;

		private string firstOZ = "";

		public char FillCharacter { get; set; }

		public static Leistungsverzeichnis Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new Leistungsverzeichnis(' ');
				}
				return _instance;
			}
		}

		public TgDp GaebPhase { get; set; }

		public IReadOnlyList<PositionStufe> PositionsStufen => _positionsStufen.AsReadOnly();

		public Einheiten EinheitenZuweisung { get; set; }

		/// <summary>
		/// Every assignment raises MaskChanged, even when the same object is assigned again.
		/// InitializeNew assigns one in the constructor, when no handler can be attached yet.
		/// </summary>
		public GAEBOZMask OZMask
		{
			get
			{
				return _mask;
			}
			set
			{
				_mask = value;
				this.MaskChanged?.Invoke(value);
			}
		}

		public int StepWidth { get; set; }

		public Projektphasen ProjektPhase { get; set; }

		public Guid Guid { get; set; }

		/// <summary>
		/// Each read reformats the stored text against the current mask and writes the result back.
		/// The value therefore follows mask changes, or turns empty when formatting returns early.
		/// </summary>
		public string FirstOZ
		{
			get
			{
				bool result = TryFormatPositionNr(firstOZ, OZMask, out firstOZ);
				return firstOZ;
			}
			set
			{
				TryFormatPositionNr(value.ToString(), OZMask, out firstOZ);
			}
		}

		IOzMask ILeistungsverzeichnis.OzMask => OZMask;

		public event Action<GAEBOZMask> MaskChanged;

		/// <summary>
		/// InitializeNew sets FillCharacter to a space. The public constructor then overwrites it.
		/// </summary>
		private Leistungsverzeichnis()
		{
			_positionsStufen = new List<PositionStufe>();
			InitializeNew();
		}

		public Leistungsverzeichnis(char fillChar)
			: this()
		{
			FillCharacter = fillChar;
			// Every new instance gets a fresh Guid, which ToGaeb uses for the BoQ Id.
			Guid = Guid.NewGuid();
		}

		/// <summary>
		/// Concatenates GetPositions of each root in root order.
		/// </summary>
		public static List<PositionStufe> GetAllPositions(IReadOnlyList<PositionStufe> stufenList)
		{
			List<PositionStufe> list = new List<PositionStufe>();
			foreach (PositionStufe stufen in stufenList)
			{
				list.AddRange(stufen.GetPositions());
			}
			return list;
		}

		/// <summary>
		/// Counts the nodes the traversal visits, starting at the given roots and following
		/// Children.
		/// </summary>
		public static int CountPositions(IEnumerable<PositionStufe> stufenList)
		{
			return stufenList.TraverseTreeStructure((IEnumerable<PositionStufe> p) => p, (PositionStufe n) => n, (PositionStufe n) => n.Children).Count();
		}

		/// <summary>
		/// A blank number yields "". Otherwise the work is handed on with the mask of the shared
		/// Instance, not of any particular bill.
		/// </summary>
		public static string GetCPI_OZ(string OZ)
		{
			if (string.IsNullOrWhiteSpace(OZ))
			{
				return "";
			}
			return ComponentQtoRule.GetCPI_OZ(OZ, Instance.OZMask);
		}

		/// <summary>
		/// For Gruppenstufe, the leading group parts are joined without dots. For example,
		/// "01.02.005" with "1122PPP" gives "0102". For other types, the part at the position of
		/// the first step of that type is returned, so Position gives "005". An undotted input
		/// splits into a single part.
		/// </summary>
		public static string GetStepOZStringByMaskStep(string OZ, GAEBOZMask ozMask, GAEBOZMask.GAEBStep.StepType type)
		{
			if (string.IsNullOrWhiteSpace(OZ))
			{
				return string.Empty;
			}
			string[] ozParts = OZ.Split('.');
			if (type == GAEBOZMask.GAEBStep.StepType.Gruppenstufe)
			{
				return string.Concat(ozParts.Take(ozMask.GAEBSteps.TakeWhile((GAEBOZMask.GAEBStep s) => s.Type == GAEBOZMask.GAEBStep.StepType.Gruppenstufe).Count()));
			}
			// Returns the part of the ordinal number at the place of the step. If the mask or the
			// number has no such part, the result is empty.
			int stepIndex = ozMask.GAEBSteps.Select((GAEBOZMask.GAEBStep s) => s.Type).ToList().IndexOf(type);
			return (stepIndex >= 0 && stepIndex < ozParts.Length) ? ozParts[stepIndex] : string.Empty;
		}

		/// <summary>
		/// A dotted number, or a mask with a single step, only has its spaces replaced by FillChar.
		/// Otherwise the text is padded and cut into step-wide pieces, and cutting stops once a
		/// piece and the rest are both blank. For example, with "11PPP" "01005" gives "01.005" and
		/// "01" gives "01". Characters beyond the total step width are dropped.
		/// </summary>
		public static string FillWithSeperatorsAndChars(string posNr, GAEBOZMask _mask)
		{
			if (posNr.Contains('.') || _mask.GruppenstufenCount == 1)
			{
				return posNr.Replace(' ', _mask.FillChar);
			}
			string remaining = posNr.PadRight(_mask.GetStepLengthSum());
			List<string> parts = new List<string>();
			foreach (GAEBOZMask.GAEBStep gaebStep in _mask.GAEBSteps)
			{
				string part = remaining.Substring(0, gaebStep.Length);
				remaining = remaining.Substring(gaebStep.Length);
				if (string.IsNullOrWhiteSpace(part) && string.IsNullOrWhiteSpace(remaining))
				{
					break;
				}
				parts.Add(part.Replace(' ', _mask.FillChar));
			}
			return string.Join('.'.ToString(), parts);
		}

		public static bool TryFormatPositionNr(string PosNr, GAEBOZMask mask, out string formattedString)
		{
			List<string> errorMessages;
			return TryFormatPositionNr(PosNr, mask, out formattedString, out errorMessages);
		}

		/// <summary>
		/// The out string is "" when the text is empty, ends in a dot, or has more parts than the
		/// mask. In every other case it is the filled number, even when false is returned with
		/// errors. For example, with "11PPPI" and GAEB_90, "01.005.A" gives true, "01.005" gives
		/// true because one missing index is allowed, and "01.005.7" gives false.
		/// </summary>
		public static bool TryFormatPositionNr(string PosNr, GAEBOZMask mask, out string formattedString, out List<string> errorMessages)
		{
			bool lastPartIsIndex = false;
			formattedString = "";
			PosNr = FillWithSeperatorsAndChars(PosNr, mask);
			errorMessages = null;
			// FillWithSeperatorsAndChars has already run by this point, so a null input fails
			// there before this check is reached.
			if (PosNr.Length == 0 || PosNr == null)
			{
				return false;
			}
			errorMessages = new List<string>();
			if (PosNr[PosNr.Length - 1] == '.')
			{
				errorMessages.Add($"Der Ordinalzahlwert darf nicht mit einem Punkt '{'.'}' enden!");
				return false;
			}
			string[] parts = PosNr.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i] = parts[i].Trim();
			}
			// This fires only when the mask's last step, which is the index when HasIndex holds,
			// is wider than one character.
			if (mask.HasIndex && parts.Length == mask.GAEBSteps.Count && mask.GAEBSteps[mask.GAEBSteps.Count - 1].Length != 1)
			{
				errorMessages.Add("Es muss ein einstelliges Index im OZ angegeben werden!");
			}
			// A last part that is not an integer makes int.Parse throw. It then counts as the
			// index, which lifts it out of the integer check further down.
			try
			{
				if (mask.HasIndex && parts.Length == mask.GAEBSteps.Count)
				{
					int.Parse(parts[parts.Length - 1]);
					errorMessages.Add("Wenn das Leistungsverzeichnis einen Index benutzt, dann muss das OZ auch einen index haben!");
				}
			}
			catch
			{
				lastPartIsIndex = true;
			}
			// For GAEB 90, the number of parts must match the mask. Masks with an index may lack
			// exactly one part, the index.
			if (mask.GAEBType == GAEBType.GAEB_90)
			{
				if (parts.Length != mask.GAEBSteps.Count)
				{
					if (!mask.HasIndex)
					{
						errorMessages.Add("Das OZ beinhaltet nicht die gleiche Anzahl Bestandteilen wie die OZ-Maske vorsieht!");
					}
					else
					{
						if (mask.GAEBSteps.Count - parts.Length > 1)
						{
							errorMessages.Add("Das OZ '" + PosNr + "' hat mehr als einen Bestandteil weniger als vorgegeben!");
						}
						// With one part missing there is no index, so the last part must pass the
						// integer check as well.
						lastPartIsIndex = false;
					}
				}
				for (int j = 0; j < parts.Length; j++)
				{
					if (mask.GAEBSteps.Count > j && parts[j].Length > mask.GAEBSteps[j].Length)
					{
						errorMessages.Add($"Der Bestandteil '{j + 1}' im OZ ist länger als in der OZ-Maske vorgesehen!");
					}
				}
			}
			// Outside GAEB_XML every part up to the position must be an integer or blank. A
			// detected index is skipped as the last part.
			if (mask.GAEBType != GAEBType.GAEB_XML)
			{
				int lastNumericPart = (lastPartIsIndex ? (parts.Length - 2) : (parts.Length - 1));
				for (int k = 0; k <= lastNumericPart; k++)
				{
					int result;
					if (!int.TryParse(parts[k], out result) && parts[k].ToString().Trim() != "")
					{
						errorMessages.Add("Die OZ Bestandteile im OZ 'an die Stelle 2 bis n-1' entsprechen nicht der Vorgabe! \r\nNur Ganzzahlenwerte wie '1, 5, 10, 50, 100 usw.' sind erlaubt.");
					}
				}
			}
			if (mask.GAEBSteps.Count < parts.Length)
			{
				// The count quoted is that of the shared Instance mask, not the mask argument.
				errorMessages.Add($"Das Ordinalzahlwert enthält mehr Bestandteilen ({parts.Length}) als das OZ Maske vorsieht: {Instance.OZMask.GAEBSteps.Count}");
				return false;
			}
			formattedString = PosNr;
			if (errorMessages.Count == 0)
			{
				return !string.IsNullOrEmpty(PosNr);
			}
			return false;
		}

		/// <summary>
		/// Climbs from each entry to its root and keeps each root once, in the order first reached.
		/// </summary>
		public static List<PositionStufe> GetDistinctParents(IReadOnlyList<PositionStufe> stufen)
		{
			List<PositionStufe> list = new List<PositionStufe>();
			foreach (PositionStufe stufe in stufen)
			{
				PositionStufe positionStufe = stufe;
				while (positionStufe.Parent != null)
				{
					positionStufe = positionStufe.Parent;
				}
				if (!list.Contains(positionStufe))
				{
					list.Add(positionStufe);
				}
			}
			return list;
		}

		/// <summary>
		/// ToDictionary throws when two of this bill's entries share a normalized number. Only the
		/// other bill's entries are counted, so entries found only here do not affect noMatch.
		/// </summary>
		public bool CompareBoQ(Leistungsverzeichnis other, out int noMatch)
		{
			noMatch = 0;
			Dictionary<string, PositionStufe> myBoQ = GetAllPositions().ToDictionary((PositionStufe p) => p.NormalizedValueOZ);
			foreach (PositionStufe allPosition in other.GetAllPositions())
			{
				if (!myBoQ.TryGetValue(allPosition.NormalizedValueOZ, out var _))
				{
					noMatch++;
				}
			}
			return noMatch == 0;
		}

		/// <summary>
		/// Runs CheckPosition on each root and gathers all messages. True means no messages.
		/// </summary>
		public bool CheckPositionsstufen(out List<string> errorMessages)
		{
			errorMessages = new List<string>();
			foreach (PositionStufe positionsStufe in _positionsStufen)
			{
				if (!positionsStufe.CheckPosition(out var stufeErrors))
				{
					errorMessages.AddRange(stufeErrors);
				}
			}
			return errorMessages.Count == 0;
		}

		/// <summary>
		/// Called after a load, such as in DeepClone, so that every root can restore its parent
		/// links.
		/// </summary>
		public void AfterLoadData()
		{
			foreach (PositionStufe positionsStufe in _positionsStufen)
			{
				positionsStufe.SetParentRelationship();
			}
		}

		/// <summary>
		/// Replaces the units and the mask, which raises MaskChanged, resets step width and phase,
		/// and empties the roots. Guid and GaebPhase stay untouched.
		/// </summary>
		private void InitializeNew()
		{
			FillCharacter = ' ';
			EinheitenZuweisung = new Einheiten();
			OZMask = new GAEBOZMask();
			StepWidth = 1;
			ProjektPhase = Projektphasen.Angebot;
			_positionsStufen.Clear();
		}

		/// <summary>
		/// Also resets FillCharacter to a space, whatever the constructor was given.
		/// </summary>
		public void Clear()
		{
			InitializeNew();
		}

		public void ClearPositions()
		{
			_positionsStufen.Clear();
		}

		public IEnumerable<PositionStufe> GetPositionsWithAssignedStyles()
		{
			return from p in GetAllPositions()
				where p.StyleLink.GetStyle() != null
				select p;
		}

		/// <summary>
		/// When the number is not found, the price and quantity are 0 and the text is "".
		/// </summary>
		public double GetPriceByOZ(string oz, out double quantityPlaned, out string shortText)
		{
			if (TryGetStufe(oz, out var stufe))
			{
				quantityPlaned = stufe.Menge;
				shortText = stufe.Kurztext;
				return stufe.Einzelpreis;
			}
			shortText = "";
			quantityPlaned = 0.0;
			return 0.0;
		}

		public string GetShortTextByOZ(string oz)
		{
			if (TryGetStufe(oz, out var stufe))
			{
				return stufe.Kurztext.Trim();
			}
			return "";
		}

		public PositionStufe GetStufe(string oz)
		{
			return GetStufe(PositionsStufen, oz);
		}

		public bool TryGetStufe(string oz, out PositionStufe stufe)
		{
			stufe = GetStufe(oz);
			return stufe != null;
		}

		/// <summary>
		/// The list is first reduced to distinct roots, so passing any entries searches their whole
		/// trees. The first root that finds the number wins. SetValuesOfIndexPosition is called on
		/// the hit before it is returned.
		/// </summary>
		public static PositionStufe GetStufe(IReadOnlyList<PositionStufe> stufen, string oz)
		{
			stufen = GetDistinctParents(stufen);
			PositionStufe positionStufe = stufen.Select((PositionStufe s) => s.GetStufe(oz)).Where((PositionStufe s) => s != null).FirstOrDefault();
			if (positionStufe == null)
			{
				return null;
			}
			positionStufe.SetValuesOfIndexPosition();
			return positionStufe;
		}

		public bool ContainsStufe(string oz)
		{
			return GetStufe(oz) != null;
		}

		/// <summary>
		/// The number is filled, and a duplicate is refused. For example, with "11PPPI", inserting
		/// "01.005.A" of type Index creates an empty group "01" under the roots if it is missing.
		/// It skips the position level, because the next step is the index, and gives the entry
		/// ValueStufe "005.A" under "01". It then adds a child holding "A". A number with more
		/// parts than mask steps makes the GAEBSteps indexer throw.
		/// </summary>
		public List<string> AddPosition(PositionStufe stufe)
		{
			List<string> errors = new List<string>();
			stufe.ValueOZ = FillWithSeperatorsAndChars(stufe.ValueOZ, OZMask);
			stufe.OZMask = OZMask;
			if (ContainsStufe(stufe.ValueOZ))
			{
				errors.Add("Die OZ '" + stufe.ValueOZ + "' ist schon im Leistungsverzeichnis vorhanden!");
				return errors;
			}
			string indexOz = "";
			if (!string.IsNullOrEmpty(stufe.ValueOZ) && stufe.Type == GAEBOZMask.GAEBStep.StepType.Index)
			{
				indexOz = stufe.ValueOZ;
			}
			string[] parts = stufe.ValueOZ.Split('.');
			if (parts.Length == 0)
			{
				return errors;
			}
			string currentOz = "";
			PositionStufe parent = null;
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				// Parts are padded with this bill's FillCharacter, not the mask's FillChar, before
				// being joined into the lookup key.
				part = part.Trim().PadLeft(OZMask.GAEBSteps[i].Length, FillCharacter);
				currentOz = ((currentOz.Length != 0) ? (currentOz + "." + part) : part);
				if (i == parts.Length - 1)
				{
					// An index entry carries the position part as well, as "005.A", because no
					// position level is created above it.
					if (OZMask.GAEBSteps[i].Type == GAEBOZMask.GAEBStep.StepType.Index)
					{
						string previousPart = parts[i - 1];
						previousPart = previousPart.Trim().PadLeft(OZMask.GAEBSteps[i - 1].Length, FillCharacter);
						stufe.ValueStufe = previousPart + "." + part;
					}
					else
					{
						stufe.ValueStufe = part;
					}
					if (stufe.Einheit == null)
					{
						stufe.Einheit = EinheitenZuweisung.AddEinheit("");
					}
					if (stufe.IsPosition && !stufe.IsOzMaskConform())
					{
						errors.Add("Bestandteile OZ '" + stufe.ValueOZ + "' entsprechen definierten Stufentyp nicht. Eventuel sind fehlende Indexstufe!");
						return errors;
					}
					if (parent != null)
					{
						if (parent.GetStufe(stufe.ValueOZ) == null)
						{
							parent.Add(stufe);
						}
					}
					else
					{
						_positionsStufen.Add(stufe);
					}
					if (!string.IsNullOrEmpty(indexOz))
					{
						PositionStufe indexStufe = new PositionStufe();
						indexStufe.ValueStufe = indexOz.Substring(indexOz.Length - 1);
						stufe.Add(indexStufe);
					}
					continue;
				}
				// Each earlier level is looked up by its cumulative number, and a blank entry is
				// created only when it is absent.
				PositionStufe stufeForOz = GetStufe(currentOz);
				if (stufeForOz == null)
				{
					stufeForOz = PositionStufe.Empty(OZMask, i);
					stufeForOz.ValueOZ = currentOz;
					if (parent != null)
					{
						if (parent.GetStufe(stufeForOz.ValueOZ) == null)
						{
							// The level right in front of an index is not created, and the parent
							// stays at the group above.
							if (i == parts.Length - 2 && OZMask.GAEBSteps[i + 1].Type == GAEBOZMask.GAEBStep.StepType.Index)
							{
								continue;
							}
							parent.Add(stufeForOz);
						}
					}
					else
					{
						_positionsStufen.Add(stufeForOz);
					}
					stufeForOz.OZMask = OZMask;
					stufeForOz.ValueStufe = part;
					stufeForOz.Einheit = EinheitenZuweisung.AddEinheit("");
				}
				// The same rule keeps the parent unchanged when the level before the index already
				// exists.
				if (i != parts.Length - 2 || OZMask.GAEBSteps[i + 1].Type != GAEBOZMask.GAEBStep.StepType.Index)
				{
					parent = stufeForOz;
				}
			}
			return errors;
		}

		public List<string> AddPositionRange(IEnumerable<PositionStufe> stufen)
		{
			if (stufen == null)
			{
				throw new ArgumentNullException("stufen");
			}
			// Every entry is attempted, and all their error lists are concatenated.
			return stufen.SelectMany(AddPosition).ToList();
		}

		public bool RemovePosition(string oz)
		{
			// Roots are matched on the normalized number first. Otherwise each root is asked to
			// remove it, and Any stops at the first root that reports success.
			int index = _positionsStufen.FindIndex((PositionStufe c) => c.NormalizedValueOZ == PositionStufe.NormalizeOz(oz));
			if (index != -1)
			{
				_positionsStufen.RemoveAt(index);
				return true;
			}
			return _positionsStufen.Any((PositionStufe p) => p.Remove(oz));
		}

		public double GetPriceByOZ(string oz)
		{
			return GetStufe(oz)?.Einzelpreis ?? 0.0;
		}

		/// <summary>
		/// Unless the user declines, the roots, mask object, data phase and unit list contents are
		/// taken over from lv. The entries and the mask are shared with lv, not copied.
		/// FillCharacter, Guid, StepWidth and ProjektPhase stay as they are.
		/// </summary>
		public bool ApplyLV(Leistungsverzeichnis lv, bool askForPermission, IWin32Window owner = null)
		{
			if (askForPermission)
			{
				if (PositionsStufen.Count > 0)
				{
					// With existing entries the question is whether to replace them. Otherwise it
					// is whether to adopt lv's mask. No returns false with nothing changed.
					if (garvotorMessageBox.ShowMessage("LV überschreiben", "Achtung! Soll das LV mit den neuen Informationen ersetzt werden?", new DialogResult[2] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage, new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
					{
						[DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Ja",
						[DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Nein"
					}, owner) == DialogResult.No)
					{
						return false;
					}
				}
				else if (garvotorMessageBox.ShowMessage("Das LV '" + lv.OZMask.Mask + "' Adaptieren?", "Das neue LV überschreiben?", new DialogResult[2] { DialogResult.Yes, DialogResult.No }, IconTypes.Information, owner) == DialogResult.No)
				{
					return false;
				}
			}
			SetRootPositions(lv.PositionsStufen);
			OZMask = lv.OZMask;
			GaebPhase = lv.GaebPhase;
			EinheitenZuweisung._AllEinheitZuweisungen.Clear();
			EinheitenZuweisung._AllEinheitZuweisungen.AddRange(lv.EinheitenZuweisung._AllEinheitZuweisungen);
			return true;
		}

		public void SetRootPositions(IEnumerable<PositionStufe> positions)
		{
			_positionsStufen.Clear();
			_positionsStufen.AddRange(positions);
		}

		/// <summary>
		/// This object is written to a memory stream, which is rewound and read into a new
		/// instance. The parent links are then restored, because the read only fills the lists.
		/// </summary>
		public Leistungsverzeichnis DeepClone()
		{
			Leistungsverzeichnis leistungsverzeichnis = new Leistungsverzeichnis(FillCharacter);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				SerializationTool.DeepCopyWriteToMemoryStream(this, memoryStream);
				memoryStream.Position = 0L;
				SerializationTool.DeepCopyReadFromMemoryStream(leistungsverzeichnis, memoryStream);
			}
			leistungsverzeichnis.AfterLoadData();
			return leistungsverzeichnis;
		}

		public bool HasAnyData
		{
			get
			{
				List<PositionStufe> positionsStufen = _positionsStufen;
				if (positionsStufen == null)
				{
					return false;
				}
				return positionsStufen.Any();
			}
		}

		public int GetPositionCount()
		{
			return CountPositions(_positionsStufen);
		}

		public List<PositionStufe> GetAllPositions()
		{
			return GetAllPositions(_positionsStufen);
		}

		/// <summary>
		/// Returns without touching anything for versions outside 1 to 4. Newer fields are handled
		/// first, so the field order below is the stored layout. FillCharacter and FirstOZ are not
		/// part of it.
		/// </summary>
		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(4);
			int version = cb.SerializationVersion;
			if (version < 1 || version > 4)
			{
				return;
			}
			if (version >= 4)
			{
				GaebPhase = (TgDp)cb.AddEnum((int)GaebPhase);
			}
			if (version >= 3)
			{
				Guid = cb.AddGUID(Guid);
			}
			if (version >= 2)
			{
				ProjektPhase = (Projektphasen)cb.AddEnum((int)ProjektPhase);
			}
			OZMask = (GAEBOZMask)cb.AddObject(OZMask);
			cb.AddGenericObjectList(_positionsStufen);
			StepWidth = cb.AddInt(StepWidth);
			EinheitenZuweisung = (Einheiten)cb.AddObject(EinheitenZuweisung);
		}

		/// <summary>
		/// Substring match on upper-cased short and long text. The HashSet keeps each position once
		/// when several words hit, and it gives no guaranteed order.
		/// </summary>
		public List<PositionStufe> GetPositionsByBuzzWords(List<string> buzzWords)
		{
			HashSet<PositionStufe> matches = new HashSet<PositionStufe>();
			foreach (PositionStufe item in _positionsStufen.SelectMany((PositionStufe p) => p.GetPositions()))
			{
				foreach (string buzzWord in buzzWords)
				{
					if (item.Kurztext.ToUpper().Contains(buzzWord.ToUpper()) || item.Langtext.ToUpper().Contains(buzzWord.ToUpper()))
					{
						matches.Add(item);
					}
				}
			}
			return matches.ToList();
		}

		/// <summary>
		/// Unlike GetPositionsByBuzzWords, this matches whole words split at spaces, compared
		/// case-insensitively. Blank buzzwords are ignored.
		/// </summary>
		public static bool MatchBuzzwords(PositionStufe pos, GARVOTORStyle style)
		{
			HashSet<string> words = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			words.UnionWith(pos.Kurztext.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries));
			words.UnionWith(pos.Langtext.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries));
			return style.BuzzWords.Where((string b) => !string.IsNullOrEmpty(b)).Any(words.Contains);
		}

		public List<KeyValuePair<PositionStufe, List<GARVOTORStyle>>> MatchPositionsByStyleBuzzWords(StyleTypes type)
		{
			return MatchPositionsByStyleBuzzWords(StyleManagement._Instance.GetStyles<GARVOTORStyle>(type));
		}

		/// <summary>
		/// Every position appears in the result, with an empty list when no style matches.
		/// </summary>
		public List<KeyValuePair<PositionStufe, List<GARVOTORStyle>>> MatchPositionsByStyleBuzzWords(IReadOnlyList<GARVOTORStyle> styles)
		{
			return (from position in _positionsStufen.SelectMany((PositionStufe p) => p.GetPositions())
				select new KeyValuePair<PositionStufe, List<GARVOTORStyle>>(position, styles.Where((GARVOTORStyle style) => MatchBuzzwords(position, style)).ToList())).ToList();
		}

		public string GetNextPositionNr(int stepWidth, GAEBOZMask mask)
		{
			return GetNextPositionNr(stepWidth, "", mask);
		}

		/// <summary>
		/// Without a given number, the last position's number is used, or "0" through FirstOZ for
		/// an empty bill. The position part is parsed and the step width added. For example, with
		/// "11PPP" "01.005" and width 5 give "01.10"; the new part is not padded. A non-integer
		/// position part leaves TryParse's 0, so that part becomes "0". "Fehler" comes back when
		/// formatting fails.
		/// </summary>
		public string GetNextPositionNr(int stepWidth, string selectedOZ, GAEBOZMask mask)
		{
			if (string.IsNullOrEmpty(selectedOZ))
			{
				List<PositionStufe> allPositions = GetAllPositions();
				if (allPositions.Count > 0)
				{
					selectedOZ = allPositions[allPositions.Count - 1].ValueOZ;
				}
				else
				{
					FirstOZ = "0";
					selectedOZ = FirstOZ;
				}
			}
			else
			{
				// A caller-given number is brought into its dotted form. Only the Position part is
				// incremented.
				selectedOZ = FillWithSeperatorsAndChars(selectedOZ, mask);
			}
			if (int.TryParse(GetStepOZStringByMaskStep(selectedOZ, mask, GAEBOZMask.GAEBStep.StepType.Position), out var positionNumber))
			{
				positionNumber += stepWidth;
			}
			int positionStepIndex = mask.GAEBSteps.Select((GAEBOZMask.GAEBStep s) => s.Type).ToList().IndexOf(GAEBOZMask.GAEBStep.StepType.Position);
			// The number is split at its dots, so the position part is found by its step index.
			string[] ozParts = selectedOZ.Split('.');
			if (positionStepIndex >= 0 && positionStepIndex < ozParts.Length)
			{
				ozParts[positionStepIndex] = positionNumber.ToString();
				selectedOZ = string.Join(".", ozParts);
			}
			if (!TryFormatPositionNr(selectedOZ, mask, out var formattedString))
			{
				return "Fehler";
			}
			return formattedString;
		}

		public Gaeb ToGaeb(TgDp dataPhase = TgDp.Item81)
		{
			Dictionary<string, TgItem> map;
			TgBoQ boq;
			return ToGaeb(out map, out boq, dataPhase);
		}

		/// <summary>
		/// Without a stored GaebId, an Id is formed from a fixed prefix and the entry's Guid.
		/// </summary>
		private string GetGaebId(PositionStufe step)
		{
			if (string.IsNullOrEmpty(step.GaebId))
			{
				return $"{"GUID0000"}-{step.Guid}";
			}
			return step.GaebId;
		}

		/// <summary>
		/// The item map uses a comparer on the normalized number, so Add throws when two items
		/// normalize to the same number. The header carries the project name trimmed to each field,
		/// a EUR currency and empty addresses. The mask breakdown is appended to the BoQ info last.
		/// </summary>
		public Gaeb ToGaeb(out Dictionary<string, TgItem> map, out TgBoQ boq, TgDp dataPhase = TgDp.Item81)
		{
			DateTime now;
			Gaeb result;
			string projectName = caltaBex.projectManagermentInterface._Instance.GetProjectName();
			Dictionary<string, TgItem> itemMap = new Dictionary<string, TgItem>(ProxyEqualityComparer.Create((string s) => PositionStufe.NormalizeOz(s)));
			TgBoQBody tgBoQBody = new TgBoQBody();
			foreach (PositionStufe item in PositionsStufen)
			{
				AddToBoQBody(tgBoQBody, item);
			}
			map = itemMap;
			now = DateTime.Now;
			result = new Gaeb
			{
				PrjInfo = new TgPrjInfo
				{
					NamePrj = projectName.TrimLength<TgPrjInfo>(nameof(TgPrjInfo.NamePrj)),
					Cur = "EUR",
					CurLbl = "EUR"
				},
				GaebInfo = new TgGaebInfo
				{
					ProgName = "GARVOTOR LV-Manager",
					Date = now.Date,
					Time = now,
					VersDate = TgGaebVersDate.Item202105,
					Version = TgVersion.Item33
				},
				Award = new TgAward
				{
					AwardInfo = new TgAwardInfo
					{
						Cur = "EUR",
						CurLbl = "EUR"
					},
					Dp = dataPhase,
					BoQ = new TgBoQ
					{
						BoQInfo = new TgBoQInfo
						{
							Name = projectName.TrimLength<TgBoQInfo>(nameof(TgBoQInfo.Name)),
							LblBoQ = projectName.TrimLength<TgBoQInfo>(nameof(TgBoQInfo.LblBoQ)),
							Date = now,
							OutlCompl = TgOutlCompl.AllTxt,
							NoUpComps = TgNoUpComps.Item0
						},
						BoQBody = tgBoQBody,
						Id = $"{"GUID0000"}-{Guid}"
					},
					Own = new TgOwn
					{
						Address = new TgAddress
						{
							Name1 = string.Empty,
							Street = string.Empty,
							PCode = string.Empty,
							City = string.Empty
						}
					},
					Ctr = new TgCtr
					{
						Address = new TgAddress
						{
							Name1 = string.Empty,
							Street = string.Empty,
							PCode = string.Empty,
							City = string.Empty
						}
					}
				}
			};
			result.Award.BoQ.BoQInfo.BoQBkdn.AddRange(OZMask.ToBoQBkdn());
			boq = result.Award.BoQ;
			return result;

			// Gives entries without a Guid a new one, so exporting changes the model. Blank group
			// entries are not written, and their children go straight into the current body.
			// Children of a position are written as siblings in the same item list, not nested.
			void AddToBoQBody(TgBoQBody current, PositionStufe step)
			{
				if (step.Guid == Guid.Empty)
				{
					step.Guid = Guid.NewGuid();
				}
				switch (step.Type)
				{
				case GAEBOZMask.GAEBStep.StepType.Gruppenstufe:
				{
					if (step.IsEmpty)
					{
						foreach (PositionStufe child in step.Children)
						{
							AddToBoQBody(current, child);
						}
						break;
					}
					TgBoQCtgy tgBoQCtgy = new TgBoQCtgy
					{
						RNoPart = step.ValueStufe,
						Id = GetGaebId(step),
						LblTx = new TgMlText
						{
							Elements = ToHtmlElements(step.Kurztext).ToList()
						},
						BoQBody = new TgBoQBody(),
						Totals = new TgTotals()
					};
					current.BoQCtgy.Add(tgBoQCtgy);
					foreach (PositionStufe child in step.Children)
					{
						AddToBoQBody(tgBoQCtgy.BoQBody, child);
					}
					break;
				}
				case GAEBOZMask.GAEBStep.StepType.Position:
				{
					TgItem positionItem = new TgItem
					{
						RNoPart = step.ValueStufe.Trim(),
						Id = GetGaebId(step),
						Qu = ((step.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.keine) ? "" : step.Einheit.ToString()),
						It = (decimal)step.Gesamtpreis,
						Up = (decimal)step.Einzelpreis
					};
					positionItem.Qty.Add((decimal)step.Menge);
					positionItem.Description = new TgDescription
					{
						CompleteText = new TgCompleteText
						{
							OutlineText = new TgOutlineText
							{
								OutlTxt = new TgOutlTxt()
							},
							DetailTxt = new TgBoQText()
						}
					};
					positionItem.Description.CompleteText.OutlineText.OutlTxt.TextOutlTxt.Add(new TgMlText
					{
						Elements = ToHtmlElements(step.Kurztext).ToList()
					});
					positionItem.Description.CompleteText.DetailTxt.Text.Add(new TgFTextTc
					{
						Elements = ToHtmlElements(step.Langtext).ToList()
					});
					if (current.Itemlist == null)
					{
						current.Itemlist = new TgItemlist();
					}
					current.Itemlist.Item.Add(positionItem);
					itemMap.Add(step.ValueOZ, positionItem);
					foreach (PositionStufe child in step.Children)
					{
						AddToBoQBody(current, child);
					}
					break;
				}
				// An index item takes its number from the parent's ValueStufe, with its own value
				// as the index. Its children are not visited.
				case GAEBOZMask.GAEBStep.StepType.Index:
				{
					TgItem indexItem = new TgItem
					{
						RNoPart = step.Parent.ValueStufe.Trim(),
						RNoIndex = step.ValueStufe.Trim(),
						Id = GetGaebId(step),
						Qu = ((step.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.keine) ? "" : step.Einheit.ToString()),
						It = (decimal)step.Gesamtpreis,
						Up = (decimal)step.Einzelpreis
					};
					indexItem.Qty.Add((decimal)step.Menge);
					indexItem.Description = new TgDescription
					{
						CompleteText = new TgCompleteText
						{
							OutlineText = new TgOutlineText
							{
								OutlTxt = new TgOutlTxt()
							},
							DetailTxt = new TgBoQText()
						}
					};
					indexItem.Description.CompleteText.OutlineText.OutlTxt.TextOutlTxt.Add(new TgMlText
					{
						Elements = ToHtmlElements(step.Kurztext).ToList()
					});
					indexItem.Description.CompleteText.DetailTxt.Text.Add(new TgFTextTc
					{
						Elements = ToHtmlElements(step.Langtext).ToList()
					});
					if (current.Itemlist == null)
					{
						current.Itemlist = new TgItemlist();
					}
					itemMap.Add(step.ValueOZ, indexItem);
					current.Itemlist.Item.Add(indexItem);
					break;
				}
				}
			}
		}

		/// <summary>
		/// Each line becomes a span, with a break between lines but not after the last. An empty
		/// string yields one empty span.
		/// </summary>
		internal static IEnumerable<solvino.GAEB.HtmlElement> ToHtmlElements(string str)
		{
			string[] lines = str.Split(new string[1] { Environment.NewLine }, StringSplitOptions.None);
			for (int i = 0; i < lines.Length; i++)
			{
				yield return new Tgspan
				{
					Value = lines[i]
				};
				if (i != lines.Length - 1)
				{
					yield return new TgBreak();
				}
			}
		}

		public static class TestLV
		{
			/// <summary>
			/// The dialog is shown only when the check fails. Its outcome then decides the result.
			/// </summary>
			public static bool ShowCheckBillOfQuantities()
			{
				if (!CheckBillOfQuantities(out var exampleOZ, out var hasPositionError, out var mssg))
				{
					xCtrsTestBoQ testBoQControl = new xCtrsTestBoQ(exampleOZ, hasPositionError, mssg);
					garvotorForm form = new garvotorForm("LV Prüfung", false, false, true);
					form.AddControl(testBoQControl);
					form.ShowDialog();
					return testBoQControl.IsOK;
				}
				return true;
			}

			/// <summary>
			/// Both checks run, and their messages are joined with a line break. Only the
			/// invalid-number check fills exampleOZ.
			/// </summary>
			public static bool CheckBillOfQuantities(out string exampleOZ, out bool hasPositionError, out string mssg)
			{
				exampleOZ = "";
				bool maskMismatch = !TypesMatchesMask(Leistungsverzeichnis.Instance, out var longestOZ, out mssg);
				hasPositionError = !GetAllPositionCheck(Leistungsverzeichnis.Instance, out exampleOZ);
				if (hasPositionError)
				{
					if (mssg.Length > 0)
					{
						mssg += Environment.NewLine;
					}
					mssg = mssg + "Mindestens eine OZ aus dem Leistungsverzeichnis entspricht nicht den Definitionen der p7-OZ-Mask!" + Environment.NewLine + "Lv-Maske: " + Leistungsverzeichnis.Instance.OZMask.Mask;
				}
				if (hasPositionError || maskMismatch)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Collects one error per invalid number in the shared error list, shows it in a dialog
			/// and then clears the list.
			/// </summary>
			public static void PrintCriticalOz()
			{
				foreach (PositionStufe item in Leistungsverzeichnis.Instance.GetAllPositions())
				{
					if (!Leistungsverzeichnis.Instance.OZMask.ValidateOz(item.ValueOZ))
					{
						GARVOTOR_errorList._Instance.addError("OZ entspricht nicht der Maske!\t --> " + item.ValueOZ);
					}
				}
				if (GARVOTOR_errorList._Instance.hasMessages)
				{
					frmErrorMessg errorForm = new frmErrorMessg("Überprüfen Sie bitte ihren OZ!", "OZ Prüfung", false);
					errorForm.SetCancelButtonInvisible();
					errorForm.ShowDialog();
					GARVOTOR_errorList._Instance.clearErrors();
				}
			}

			/// <summary>
			/// The mask checks read the shared Instance, while the longest-number search walks
			/// currendLv. Masks other than GAEB_90 pass with an explanatory message. The limit of 9
			/// matches GetAllowedLength for GAEB_90.
			/// </summary>
			public static bool TypesMatchesMask(Leistungsverzeichnis currendLv, out PositionStufe longestOZ, out string mssg)
			{
				longestOZ = new PositionStufe
				{
					ValueOZ = "0"
				};
				mssg = "";
				if (Leistungsverzeichnis.Instance.OZMask.GAEBType != GAEBType.GAEB_90)
				{
					mssg = "Maske entspricht dem GAEB-Maskentyp: " + Leistungsverzeichnis.Instance.OZMask.GAEBType.GetDescription() + " und ist auf Korrektheit nicht zu prüfen.";
					return true;
				}
				int stepLengthSum = Leistungsverzeichnis.Instance.OZMask.GetStepLengthSum();
				bool result = true;
				if (stepLengthSum > 9)
				{
					mssg = $"Die definierte OZ-Maske entspricht nicht den GAEB 90 Anforderungen ({stepLengthSum}).";
					result = false;
				}
				foreach (PositionStufe allPosition in currendLv.GetAllPositions())
				{
					if (allPosition.ValueOZ.Length > longestOZ.ValueOZ.Length)
					{
						longestOZ = allPosition;
					}
				}
				return result;
			}

			/// <summary>
			/// Stops at the first entry that fails ValidateOz and reports its number.
			/// </summary>
			public static bool GetAllPositionCheck(Leistungsverzeichnis currendLv, out string exampleOZ)
			{
				exampleOZ = "";
				foreach (PositionStufe allPosition in currendLv.GetAllPositions())
				{
					if (!Leistungsverzeichnis.Instance.OZMask.ValidateOz(allPosition.ValueOZ))
					{
						exampleOZ = allPosition.ValueOZ;
						return false;
					}
				}
				return true;
			}
		}

		public static class Import
		{
			/// <summary>
			/// The filter text for file dialogs, listing the same formats ImportFromFile dispatches
			/// on.
			/// </summary>
			public const string FILE_FILTER = "Alle Unterstützte|*.X83;*.X86;*P81;*.P83;*.P86;*.P84;*.D81;*.D83;*.D86;*.D84;*.ONLV;*.dat|GAEB-XML |*.X83;*.X86|GAEB 2000 LV (*.P81, *.P83, *.P86)|*P81;*.P83;*.P86|GAEB 2000 nur Preise(*.P84)|*.P84|GAEB 90 LV (*.D81, *.D83, *.D86)|*.D81;*.D83;*.D86|GAEB 90 LV nur Preise (*.D84)|*.D84|Ö-Norm |*.ONLV|LV-Vorlage|*.dat|Alle Dateien|*.*";

			/// <summary>
			/// Stored upper-case with a leading dot. SupportsExtension upper-cases its argument to
			/// match.
			/// </summary>
			private static readonly HashSet<string> _extensisons;

			public static IReadOnlyList<string> Extensions => _extensisons.ToList().AsReadOnly();

			static Import()
			{
				HashSet<string> hashSet = new HashSet<string>();
				hashSet.Add(".X83");
				hashSet.Add(".X86");
				hashSet.Add(".P83");
				hashSet.Add(".P86");
				hashSet.Add(".P81");
				hashSet.Add(".P84");
				hashSet.Add(".D83");
				hashSet.Add(".D86");
				hashSet.Add(".D81");
				hashSet.Add(".D84");
				hashSet.Add(".ONLV");
				hashSet.Add(".DAT");
				_extensisons = hashSet;
			}

			public static bool SupportsExtension(string extension)
			{
				return _extensisons.Contains(extension.ToUpper());
			}

			/// <summary>
			/// The extension loses its dots and quotes and is upper-cased before dispatch. D84 and
			/// P84 only report readP84's errors and return a new empty bill. After a successful
			/// read the mask length is checked, and only a valid mask is pushed down to the roots.
			/// The bill is returned even when errors were collected.
			/// </summary>
			public static Leistungsverzeichnis ImportFromFile(string filename, out List<string> errors, char importFillChar = ' ')
			{
				errors = new List<string>();
				Leistungsverzeichnis leistungsverzeichnis;
				string extension = Path.GetExtension(filename).Replace(".", "").Replace("\"", "")
					.ToUpper();
				switch (extension)
				{
				case "D81":
				case "D83":
				case "D86":
				{
					leistungsverzeichnis = ReadGaeb90(filename, out var gaeb90Errors, importFillChar);
					errors.AddRange(gaeb90Errors);
					break;
				}
				case "P81":
				case "P83":
				case "P86":
				{
					leistungsverzeichnis = readP81(filename, out var gaeb2000Errors, importFillChar);
					errors.AddRange(gaeb2000Errors);
					break;
				}
				case "D84":
				case "P84":
					errors.AddRange(readP84(filename, out _));
					return new Leistungsverzeichnis(importFillChar);
				case "X81":
				case "X82":
				case "X83":
				case "X85":
				case "X86":
				{
					leistungsverzeichnis = ReadGAEBXML(filename, out var gaebXmlErrors, importFillChar);
					errors.AddRange(gaebXmlErrors);
					break;
				}
				case "ONLV":
				{
					leistungsverzeichnis = readOE_Norm(filename, out var oeNormErrors, importFillChar);
					errors.AddRange(oeNormErrors);
					break;
				}
				case "DAT":
					leistungsverzeichnis = SerializationContainer.LoadLv(filename, importFillChar);
					break;
				default:
					errors.Add("Der Dateityp '" + extension + "' wird nicht unterstützt");
					return null;
				}
				if (leistungsverzeichnis == null)
				{
					errors.Add("Datei konnte nicht importiert werden!");
					return null;
				}
				if (!leistungsverzeichnis.OZMask.IsLengthValid())
				{
					errors.Add("Die OZ-Masken-länge entspricht nicht den Anforderungen des gewählten Masken Typen!");
				}
				else
				{
					foreach (PositionStufe item in leistungsverzeichnis.PositionsStufen)
					{
						item.SetOZMask(leistungsverzeichnis.OZMask);
					}
				}
				leistungsverzeichnis.CheckPositionsstufen(out var errorMessages);
				errors.AddRange(errorMessages);
				return leistungsverzeichnis;
			}

			/// <summary>
			/// Compares fixed columns of the header record against the listed codes and shows a
			/// message box on a mismatch. A line shorter than 73 characters makes Substring throw.
			/// </summary>
			private static bool testGAEB90FileLine(string line)
			{
				if (line.Substring(71, 2) != "99")
				{
					MessageBox.Show("Import der LV Datei ist nicht möglich.\r\nIn der LV vorgabe Datei wurde entsprechender Vermerk nicht gefunden!\r\nVermtl. wurde die Datei nicht mit einer Software nach GAEB 90 erzeugt.");
					return false;
				}
				if (line.Substring(10, 2) != "21" && line.Substring(10, 2) != "83" && line.Substring(10, 2) != "25" && line.Substring(10, 2) != "81")
				{
					MessageBox.Show("Import der LV Datei ist nicht möglich.\r\nDas Datenübergabedatei entspricht nicht dem Nachrichtentypen 'LV-Datei'!");
					return false;
				}
				return true;
			}

			/// <summary>
			/// ReadONLV fills the static state of OeNorm_Import. The mask and the entry list are
			/// then taken from it, and the type is set before the entries are added. Any exception
			/// becomes a message and a null result.
			/// </summary>
			public static Leistungsverzeichnis readOE_Norm(string fileName, out List<string> errors, char fillChar)
			{
				errors = new List<string>();
				try
				{
					Leistungsverzeichnis leistungsverzeichnis = new Leistungsverzeichnis(fillChar);
					if (!OeNorm_Import.ReadONLV(fileName, leistungsverzeichnis))
					{
						return null;
					}
					leistungsverzeichnis.OZMask = OeNorm_Import.CreateOzMaskFromDocument();
					leistungsverzeichnis.OZMask.GAEBType = GAEBType.ON_XML;
					foreach (PositionStufe lvPosition in OeNorm_Import.lvList)
					{
						errors.AddRange(leistungsverzeichnis.AddPosition(lvPosition));
					}
					return leistungsverzeichnis;
				}
				catch (Exception ex)
				{
					errors.Add(ex.Message);
					return null;
				}
			}

			/// <summary>
			/// Both a blank name and a missing file throw, with the same message.
			/// </summary>
			public static Leistungsverzeichnis ReadGAEBXML(string fileName, out List<string> errors, char fillChar)
			{
				if (string.IsNullOrWhiteSpace(fileName))
				{
					throw new ArgumentException("Parameter beinhaltet keine vorhandene Datei!");
				}
				if (!File.Exists(fileName))
				{
					throw new ArgumentException("Parameter beinhaltet keine vorhandene Datei!");
				}
				using (FileStream stream = File.OpenRead(fileName))
				{
					return ReadGAEBXML(stream, out errors, fillChar);
				}
			}

			/// <summary>
			/// The data phase is read first. Item82 returns the bill with no entries and one error.
			/// The parser's own error list replaces the empty one here, and AddPosition errors are
			/// appended to it.
			/// </summary>
			public static Leistungsverzeichnis ReadGAEBXML(Stream stream, out List<string> errors, char fillChar)
			{
				errors = new List<string>();
				try
				{
					GAEBXML gaebXml = new GAEBXML();
					XElement xGaebElement = XElement.Load(stream);
					Leistungsverzeichnis leistungsverzeichnis = new Leistungsverzeichnis(fillChar)
					{
						GaebPhase = gaebXml.GetGaebType(xGaebElement)
					};
					if (leistungsverzeichnis.GaebPhase == TgDp.Item82)
					{
						errors.Add("Dieses Portalformat wird von P7 mit nachfolgende Kriterien nicht unterstützt!" + Environment.NewLine + "Kriterien: <TgDp>-Node enthält Inhalt '02' = Datenaustausch-Phase Kostenanschlag");
						return leistungsverzeichnis;
					}
					leistungsverzeichnis.OZMask = gaebXml.GetOZMaskFromDocument(xGaebElement);
					leistungsverzeichnis.OZMask.GAEBType = GAEBType.GAEB_XML;
					foreach (PositionStufe item in gaebXml.GetAllPositionsFromGaebXML(xGaebElement, null, leistungsverzeichnis, out errors))
					{
						errors.AddRange(leistungsverzeichnis.AddPosition(item));
					}
					return leistungsverzeichnis;
				}
				catch (Exception ex)
				{
					errors.Add(ex.Message);
					return null;
				}
			}

			/// <summary>
			/// The file is read twice with code page 850. The first pass only takes the mask from
			/// "00" records. The second pass builds entries by the first two characters of each
			/// record: "11"/"12" categories, "21" position data, "22"/"23" unit price, "25" short
			/// text and "26" long text. ozMask is set only by a "00" record, so a file without one
			/// fails at its first "21" record and the outer catch returns null.
			/// </summary>
			public static Leistungsverzeichnis ReadGaeb90(string fileName, out List<string> errors, char fillChar)
			{
				bool ignoreLongText = false;
				errors = new List<string>();
				try
				{
					StreamReader streamReader = null;
					try
					{
						streamReader = new StreamReader(fileName, Encoding.GetEncoding(850));
					}
					catch (Exception ex)
					{
						errors.Add("Datei-Import des Files: " + fileName + " ist fehlgeschlagen. Die Meldung von Windows:\r\n" + ex.Message);
						return null;
					}
					string line;
					string positionOz = null;
					string shortText = "";
					string quantityText = "";
					double menge = 0.0;
					double einzelpreis = 0.0;
					double gesamtpreis = 0.0;
					string einheit = "";
					int lineCount = 0;
					bool awaitsShortText = false;
					PositionStufe category = null;
					PositionStufe position = null;
					Leistungsverzeichnis leistungsverzeichnis = new Leistungsverzeichnis(fillChar);
					GAEBOZMask ozMask = null;
					while ((line = streamReader.ReadLine()) != null)
					{
						if (line.Length < 2)
						{
							continue;
						}
						if (line.Substring(0, 2) == "00")
						{
							if (!testGAEB90FileLine(line))
							{
								errors.Add("Der Import der GAEB 90 Datei ließ abbrechen.");
								return null;
							}
							// Spaces and zeros are removed from the nine header columns, and the
							// rest becomes the mask string. A later "00" record overwrites the
							// mask.
							leistungsverzeichnis.OZMask.Mask = line.Substring(62, 9).Replace(" ", "").Replace("0", "")
								.Trim();
							ozMask = new GAEBOZMask
							{
								Mask = leistungsverzeichnis.OZMask.Mask
							};
						}
					}
					try
					{
						streamReader.Close();
						streamReader = new StreamReader(fileName, Encoding.GetEncoding(850));
					}
					catch (Exception ex2)
					{
						errors.Add("Datei-Import des Files: " + fileName + " ist fehlgeschlagen. Die Meldung von Windows:\r\n" + ex2.Message);
						return null;
					}
					Dictionary<string, PositionStufe> stufenByOz = new Dictionary<string, PositionStufe>();
					while ((line = streamReader.ReadLine()) != null)
					{
						// Only the first line is checked for the marker. The message names the
						// identification the import requires instead.
						if (lineCount == 0)
						{
							if (line.Contains("00010000"))
							{
								errors.Add("Der Import der GAEB90 erfordert die DV-Erkennung 999, das in der Datei '0000LV' entspricht.");
								return null;
							}
							lineCount++;
						}
						if (line.Length < 2)
						{
							continue;
						}
						switch (line.Substring(0, 2))
						{
						case "11":
							category = new PositionStufe
							{
								ValueOZ = line.Substring(2, 9)
							};
							// Dictionary.Add throws on a repeated category number, and the outer
							// catch then returns null.
							stufenByOz.Add(category.ValueOZ.TrimEnd(), category);
							break;
						case "12":
							if (category != null)
							{
								category.Kurztext = line.Substring(2, 70).Trim();
								errors.AddRange(leistungsverzeichnis.AddPosition(category));
								category = null;
							}
							break;
						case "20":
							ignoreLongText = true;
							break;
						case "21":
						{
							ignoreLongText = false;
							// fullOz spans the whole mask width from column 2. parentOz covers
							// only the group step columns.
							string fullOz = line.Substring(2, leistungsverzeichnis.OZMask.Mask.Length);
							string parentOz = line.Substring(2, ozMask.GetStepLengthSumOnlySteps());
							// When the parent number was never declared, the nearest declared
							// ancestor is found and a chain of blank entries is created below it.
							// Every link of the chain is registered, so later positions find them.
							if (ozMask.HasCategories() && !stufenByOz.ContainsKey(parentOz))
							{
								string lastValidParentOz = GetLastValidParentOz(ozMask, parentOz, out var lastStepIndex, out var missingSteps);
								stufenByOz.TryGetValue(lastValidParentOz, out PositionStufe parentStufe);
								if (parentStufe == null)
								{
									errors.Add("Übergeordnete OZ '" + fullOz.Trim() + "' ist nicht vorhanden!");
									continue;
								}
								PositionStufe emptySteps = CreateEmptySteps(leistungsverzeichnis.OZMask, lastStepIndex, missingSteps);
								stufenByOz.Add(parentOz, emptySteps);
								PositionStufe child = emptySteps;
								while (child.Children.Any())
								{
									child = child.Children[0];
									stufenByOz.Add(child.ValueOZ, child);
								}
								parentStufe.Add(emptySteps);
							}
							positionOz = fullOz;
							einheit = line.Substring(34, 5).Trim();
							quantityText = line.Substring(23, 11).Trim();
							if (double.TryParse(quantityText, out menge))
							{
								// The quantity field holds thousandths. For example, "1500"
								// becomes 1.5.
								menge /= 1000.0;
							}
							else
							{
								menge = 0.0;
							}
							// The quantity is turned back into text with '.', which a later
							// double.TryParse reads with the invariant culture.
							quantityText = menge.ToString(CultureInfo.InvariantCulture);
							quantityText = quantityText.Replace(",", ".");
							awaitsShortText = true;
							shortText = "";
							break;
						}
						case "22":
						case "23":
							if (double.TryParse(line.Substring(12, 10).Trim(), out einzelpreis))
							{
								// The price field holds hundredths. For example, "12345" becomes
								// 123.45, and the total is quantity times that price.
								einzelpreis /= 100.0;
							}
							else
							{
								einzelpreis = 0.0;
							}
							gesamtpreis = menge * einzelpreis;
							break;
						case "25":
						{
							// At most 70 characters of text are taken from column 2, fewer on a
							// shorter line.
							int textLength = 70;
							if (line.Length < 72)
							{
								textLength = line.Length - 2;
							}
							if (shortText == "")
							{
								shortText = line.Substring(2, textLength).Trim();
							}
							else
							{
								shortText = shortText + " " + line.Substring(2, textLength).Trim();
							}
							// The entry is created from the first short-text record. Later 25
							// records extend shortText and update the entry's short text.
							if (awaitsShortText)
							{
								position = new PositionStufe();
								try
								{
									position.ValueOZ = positionOz;
									position.Kurztext = shortText;
									position.Langtext = "";
									if (double.TryParse(quantityText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var quantity))
									{
										position.Menge = quantity;
									}
									position.Einheit = leistungsverzeichnis.EinheitenZuweisung.AddEinheit(einheit);
									position.Einzelpreis = einzelpreis;
									position.Gesamtpreis = gesamtpreis;
									position.Color = PositionStufe.DefaultColor;
								}
								catch
								{
								}
								errors.AddRange(leistungsverzeichnis.AddPosition(position));
							}
							else if (position != null)
							{
								position.Kurztext = shortText;
							}
							awaitsShortText = false;
							break;
						}
						case "26":
						{
							// Long-text lines are dropped after a "20" record until the next "21"
							// record, and whenever no entry exists yet.
							if (ignoreLongText || position == null)
							{
								break;
							}
							int textLength = 70;
							if (line.Length < 72)
							{
								textLength = line.Length - 2;
							}
							// Each line is appended with a trailing space, so the long text keeps
							// word breaks between records.
							string longTextLine = line.Substring(2, textLength).Trim() + " ";
							position.Langtext += longTextLine;
							break;
						}
						}
					}
					leistungsverzeichnis.OZMask.GAEBType = GAEBType.GAEB_90;
					streamReader.Close();
					return leistungsverzeichnis;
				}
				catch (Exception ex3)
				{
					errors.Add(ex3.Message);
					return null;
				}
			}

			/// <summary>
			/// Strips blank group parts from the end, but never the first one. For example, with
			/// "1122PPP" and "01  ", lastStepIndex starts at 1, the blank last two characters are
			/// removed, and the result is "01" with missingSteps 1. It throws if what remains is
			/// blank.
			/// </summary>
			private static string GetLastValidParentOz(GAEBOZMask mask, string fullParentOZ, out int lastStepIndex, out int missingSteps)
			{
				lastStepIndex = mask.GetStepListIndexFromMeaning(GAEBOZMask.GAEBStep.StepType.Position) - 1;
				missingSteps = 0;
				string parentOz = fullParentOZ;
				for (int stepIndex = lastStepIndex; stepIndex > 0; stepIndex--)
				{
					int length = mask.GAEBSteps[stepIndex].Length;
					if (!Regex.IsMatch(parentOz.Substring(parentOz.Length - length), "^[_ ]+$"))
					{
						break;
					}
					parentOz = parentOz.Substring(0, parentOz.Length - length);
					missingSteps++;
				}
				if (Regex.IsMatch(parentOz, "^[_ ]+$"))
				{
					throw new Exception("Fehler trotz letically!");
				}
				return parentOz;
			}

			/// <summary>
			/// Builds missingSteps blank entries nested one inside the next, starting at mask step
			/// startindex, and returns the outermost. Even 0 yields one entry.
			/// </summary>
			private static PositionStufe CreateEmptySteps(GAEBOZMask mask, int startindex, int missingSteps)
			{
				PositionStufe firstStep = PositionStufe.Empty(mask, startindex);
				PositionStufe currentStep = firstStep;
				for (int i = 1; i < missingSteps; i++)
				{
					PositionStufe nextStep = PositionStufe.Empty(mask, startindex + i);
					currentStep.Add(nextStep);
					currentStep = nextStep;
				}
				return firstStep;
			}

			/// <summary>
			/// Removes the first span from '[' or '{' to the next ']' or '}' and recurses for
			/// further spans. For example, "a[b]c{d}e" gives "ace". An opening without a closing is
			/// kept. Then "|\r", "~" and "\n" are removed and the result is trimmed.
			/// </summary>
			private static string clearTextFromSpecialCharacter(string text)
			{
				string result = text;
				int startIndex = -1;
				int length = 0;
				for (int i = 0; i < text.Length; i++)
				{
					if (startIndex == -1 && (text[i] == '[' || text[i] == '{'))
					{
						startIndex = i;
						continue;
					}
					if (startIndex > -1 && (text[i] == ']' || text[i] == '}'))
					{
						length = i - startIndex + 1;
						result = text.Remove(startIndex, length);
						result = clearTextFromSpecialCharacter(result);
						break;
					}
				}
				result = result.Replace("|\r", "");
				result = result.Replace("~", "");
				result = result.Replace("\n", "");
				return result.Trim();
			}

			/// <summary>
			/// Reads the text with code page 1252. The first line must contain both "71" and "D".
			/// Lines between "#85" and "#86" define mask steps, a "#86" section creates a category
			/// entry, and "#87" to "#88" collect one position. Prices are always 0, and the
			/// quantity is parsed with the current culture.
			/// </summary>
			public static Leistungsverzeichnis readP81(string fileName, out List<string> errors, char fillChar)
			{
				errors = new List<string>();
				try
				{
					StreamReader streamReader = null;
					try
					{
						streamReader = new StreamReader(fileName, Encoding.GetEncoding(1252));
					}
					catch (Exception ex)
					{
						errors.Add("Datei-Import des Files: " + fileName + " ist fehlgeschlagen. Die Meldung von Windows:\r\n" + ex.Message);
						return null;
					}
					string positionOz = null;
					string shortText = "";
					string longText = "";
					string quantityText = "";
					string einheit = "";
					bool inCategory = false;
					bool inPosition = false;
					bool inMask = false;
					RichTextBox richTextBox = new RichTextBox();
					int lineNumber = 0;
					bool readsShortText = false;
					bool readsLongText = false;
					Leistungsverzeichnis leistungsverzeichnis = new Leistungsverzeichnis(fillChar);
					GAEBOZMask.GAEBStep gaebStep = new GAEBOZMask.GAEBStep();
					string line;
					while ((line = streamReader.ReadLine()) != null)
					{
						line = line.Trim();
						if (lineNumber == 0)
						{
							if (!line.Contains("71") || !line.Contains("D"))
							{
								errors.Add("Der Import der GAEB 2000 ist fehlgeschlagen. Kennung aus einer LV-Datei entspricht nicht.");
								return null;
							}
							lineNumber++;
						}
						if (line.Length < 2)
						{
							continue;
						}
						if (line == "#85")
						{
							inMask = true;
						}
						else if (line == "#86")
						{
							inMask = false;
						}
						if (inMask)
						{
							line = line.Replace("#85", "");
							if (line.Length > 4 && line.StartsWith("LTY="))
							{
								GAEBOZMask.GAEBStep.StepType stepType = GAEBOZMask.GAEBStep.StepType.Gruppenstufe;
								// The step kind text is taken from column 5, and the width in the
								// "LLE=" line from column 8. Each width line completes a step and
								// starts a new one.
								string stepTypeText = line.Substring(5, line.Length - 5);
								if (stepTypeText == "Position")
								{
									stepType = GAEBOZMask.GAEBStep.StepType.Position;
								}
								else if (stepTypeText == "Index")
								{
									stepType = GAEBOZMask.GAEBStep.StepType.Index;
								}
								gaebStep.Type = stepType;
							}
							if (line.Length > 4 && line.StartsWith("LLE="))
							{
								gaebStep.Length = int.Parse(line.Substring(8, line.Length - 8));
								leistungsverzeichnis.OZMask.AddStep(gaebStep);
								gaebStep = new GAEBOZMask.GAEBStep();
							}
						}
						// The "#86" line both ends the mask section above and starts the category
						// section on the same pass.
						if (line == "#86")
						{
							inCategory = true;
						}
						else if (line == "#87")
						{
							inPosition = true;
						}
						else if (line == "#88")
						{
							inPosition = false;
							string rtfText = shortText;
							try
							{
								// The short text is treated as RTF. When the RichTextBox rejects
								// it, the raw text is kept.
								richTextBox.Rtf = shortText;
								shortText = richTextBox.Text;
							}
							catch
							{
								shortText = rtfText;
							}
							PositionStufe positionStufe = new PositionStufe();
							positionStufe.ValueOZ = positionOz;
							positionStufe.Kurztext = clearTextFromSpecialCharacter(shortText);
							positionStufe.Langtext = clearTextFromSpecialCharacter(longText);
							if (double.TryParse(quantityText, out var quantity))
							{
								positionStufe.Menge = quantity;
							}
							positionStufe.Einheit = leistungsverzeichnis.EinheitenZuweisung.AddEinheit(einheit);
							positionStufe.Einzelpreis = 0.0;
							positionStufe.Gesamtpreis = 0.0;
							positionStufe.Color = PositionStufe.DefaultColor;
							errors.AddRange(leistungsverzeichnis.AddPosition(positionStufe));
							longText = "";
						}
						if (inCategory)
						{
							line = line.Replace("#85", "");
							if (line.Length > 3 && line.StartsWith("SAT"))
							{
								positionOz = line.Substring(4);
							}
							if (line.Length > 3 && line.StartsWith("QU="))
							{
								PositionStufe categoryStufe = new PositionStufe();
								categoryStufe.ValueOZ = positionOz;
								categoryStufe.Kurztext = line.Substring(5);
								errors.AddRange(leistungsverzeichnis.AddPosition(categoryStufe));
								inCategory = false;
							}
						}
						if (!inPosition)
						{
							continue;
						}
						line = line.Replace("#85", "");
						if (line.Length > 3 && line.StartsWith("RNO"))
						{
							positionOz = line.Substring(4, line.Length - 4);
							readsShortText = false;
							readsLongText = false;
							continue;
						}
						if (line.Length > 3 && line.StartsWith("MEA"))
						{
							einheit = line.Substring(4, line.Length - 4);
							readsShortText = false;
							readsLongText = false;
							continue;
						}
						if (line.Length > 3 && line.StartsWith("QEN"))
						{
							readsShortText = false;
							readsLongText = false;
							continue;
						}
						if (line.Length > 3 && line.StartsWith("AMN"))
						{
							readsShortText = false;
							readsLongText = false;
							continue;
						}
						if (line.Length > 6 && line.StartsWith("QDT"))
						{
							quantityText = line.Substring(7, line.Length - 7);
							readsShortText = false;
							readsLongText = false;
							continue;
						}
						// "ZTXT1" and "ZTXT2" open the short and long texts. Untagged lines that
						// follow are appended with a space until another tag resets both flags.
						if (line.Length > 9 && line.StartsWith("ZTXT1"))
						{
							shortText = line.Substring(10, line.Length - 10);
							readsShortText = true;
							readsLongText = false;
							continue;
						}
						if (line.Length > 9 && line.StartsWith("ZTXT2"))
						{
							longText = line.Substring(10, line.Length - 10);
							readsShortText = false;
							readsLongText = true;
							continue;
						}
						if (line.Length > 4 && line.StartsWith("ENDE"))
						{
							readsShortText = false;
							readsLongText = false;
							continue;
						}
						if (readsShortText)
						{
							shortText = shortText + " " + line;
						}
						else if (readsLongText)
						{
							longText = longText + " " + line;
						}
					}
					leistungsverzeichnis.OZMask.GAEBType = GAEBType.GAEB_2000;
					streamReader.Close();
					return leistungsverzeichnis;
				}
				catch (Exception ex2)
				{
					errors.Add(ex2.Message);
					return null;
				}
			}

			/// <summary>
			/// Returns only the error list, and isOnlyPrices is always set to true. ImportFromFile
			/// discards the rest of the file's content for D84 and P84.
			/// </summary>
			[Obsolete("macht grade gar nichts?")]
			public static List<string> readP84(string fileName, out bool isOnlyPrices)
			{
				List<string> errors = new List<string>();
				isOnlyPrices = true;
				try
				{
					StreamReader streamReader = null;
					try
					{
						streamReader = new StreamReader(fileName, Encoding.GetEncoding(1252));
					}
					catch (Exception ex)
					{
						errors.Add("Datei-Import des Files: " + fileName + " ist fehlgeschlagen. Die Meldung von Windows:\r\n" + ex.Message);
					}
					string quantityText = "";
					string priceText = "";
					double quantity = 0.0;
					double price = 0.0;
					int positionCount = 0;
					bool inPosition = false;
					int lineNumber = 0;
					string line;
					while ((line = streamReader.ReadLine()) != null)
					{
						line = line.Trim();
						if (lineNumber == 0)
						{
							if (!line.Contains("71") || !line.Contains("D"))
							{
								errors.Add("Der Import der GAEB 2000 ist fehlgeschlagen. Kennung aus einer LV-Datei entspricht nicht.");
								return errors;
							}
							lineNumber++;
						}
						if (line.Length < 2)
						{
							continue;
						}
						if (line == "#86")
						{
							inPosition = true;
							positionCount++;
						}
						else if (line == "#88")
						{
							inPosition = false;
							double.TryParse(priceText, out price);
							double.TryParse(quantityText, out quantity);
						}
						if (inPosition)
						{
							line = line.Replace("#85", "");
							if (line.Length > 3 && line.Substring(0, 4) == "SAT=")
							{
								continue;
							}
							if (line.Length > 3 && line.Substring(0, 4) == "PRE=")
							{
								priceText = line.Substring(4, line.Length - 4);
								continue;
							}
							if (line.Length > 3 && line.Substring(0, 4) == "QDT=")
							{
								quantityText = line.Substring(4, line.Length - 4);
							}
						}
					}
					streamReader.Close();
				}
				catch (Exception ex2)
				{
					errors.Add(ex2.Message);
				}
				return errors;
			}
		}
	}
}
