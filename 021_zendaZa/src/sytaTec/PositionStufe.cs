/*
 * Each PositionStufe is one node in a tree of OZ steps. The node holds its own step value, its
 * texts, prices and quantities, and a list of child nodes. The full OZ is built by joining the
 * parent's ValueOZ and this node's ValueStufe with a dot. Type and Length are not stored on the
 * node; they come from the OZ mask step at the node's depth, and the depth is the number of Parent
 * links. Add and Remove keep the Parent links and the child lists in step with each other. After a
 * load, SetParentRelationship has to restore the Parent links before any depth-based lookup is
 * correct. GetPositions walks the tree to collect leaf positions and index nodes, and copies
 * position data down into index children as it goes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using torvaRel;
using callator;
using solsaBex;
using solvino;
using static solvino.Einheiten;
using caldero;
using ObreDex;
using telsaLor;

namespace sytaTec
{
    [AllowReRegistrationGuid]
    public class PositionStufe : Leistungsverzeichnis.GAEBOZMask.GAEBStep, SerializationInterface, isl_interface_positionsStufe
    {
        /// <summary>
        /// Set only by Empty() or by loading data of version 7 or later. IsEmpty also needs a blank
        /// ValueStufe before it reports true.
        /// </summary>
        private bool _emptyOnCreation;
        /// <summary>
        /// Kept in insertion order; Children returns a sorted copy, while GetStufe,
        /// GetIndexPositionStufe and parts of GetPositions read this list directly.
        /// </summary>
        private readonly List<PositionStufe> _children;
        private readonly List<Teilleistung> _teilLeistungen;
        /// <summary>
        /// Used only while the node has no Parent. It is either set through the ValueOZ setter or
        /// filled from ValueStufe on the first read.
        /// </summary>
        private string _defaultValueOZ;
        /// <summary>
        /// Null until set or first read; the OZMask getter then fills it from
        /// Leistungsverzeichnis.Instance.
        /// </summary>
        private Leistungsverzeichnis.GAEBOZMask _ozMask;

        public PositionStufe()
        {
            Parent = null;
            RowSpace = null;
            _teilLeistungen = new List<Teilleistung>();
            _children = new List<PositionStufe>();
            AreaCalculationTypeDef = CommonDataPosition.AreaCalculationTypeDef.ByWidth;
            StyleLink = new GARVOTORStyleLink();
            Einheit = new Einheit_Zuweisung();
            Color = DefaultColor;

            Guid = Guid.NewGuid();
            Breite = 0;
            Dicke = 0;
            Einzelpreis = 0;
            Gesamtpreis = 0;
            Kurztext = string.Empty;
            Langtext = string.Empty;
            Length = 0;
            Lohn = 0;
            Material = 0;
            Menge = 0;
            SpezifischesGewicht = 0;
            _emptyOnCreation = false;
        }

        /// <summary>
        /// ValueStufe is still null at this point, so Add skips its duplicate check and always
        /// attaches the node. A null parent throws a NullReferenceException.
        /// </summary>
        public PositionStufe(PositionStufe parent) : this()
        {
            parent.Add(this);
        }

        public PositionStufe(PositionStufe parent, Leistungsverzeichnis.GAEBOZMask mask)
            : this(parent)
        {
            OZMask = mask;
        }

        /// <summary>
        /// The pattern matches only an empty string or spaces. For example, "   " from Empty()
        /// counts as empty, but a tab does not.
        /// </summary>
        public bool IsEmpty => _emptyOnCreation && Regex.IsMatch(ValueStufe, "^ *$");

        public bool WasEmptyOnImport => _emptyOnCreation;

        public static Color DefaultColor => Color.Gray;

        /// <summary>
        /// Sorts by the ValueOZ string, not by number, so "1.10" comes before "1.2". Each read
        /// builds a new list, so callers may change _children while they iterate over the result.
        /// </summary>
        public IReadOnlyList<PositionStufe> Children => _children.OrderBy(s => s.ValueOZ).ToList().AsReadOnly();

        public PositionStufe Parent { get; private set; }

        public IReadOnlyList<Teilleistung> TeilLeistungen => _teilLeistungen.AsReadOnly();

        /// <summary>
        /// The depth picks the mask step: the root uses GAEBSteps[0], a grandchild uses
        /// GAEBSteps[2]. The depth has to stay below the number of steps.
        /// </summary>
        public override int Length => OZMask is { GAEBSteps.Count: > 0 } ? OZMask.GAEBSteps[GetIndexInHierarchy()].Length : 0;

        public bool IsONLV_Multuise { get; set; }

        /// <summary>
        /// Without mask steps every node reports Gruppenstufe, so IsPosition and IsPositionOrIndex
        /// are false.
        /// </summary>
        public override Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType Type =>
            OZMask is { GAEBSteps.Count: > 0 }
                ? OZMask.GAEBSteps[GetIndexInHierarchy()].Type
                : Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Gruppenstufe;

        public string GaebId { get; set; }

        public string ValueStufe { get; set; }

        /// <summary>
        /// Example: a root "01", a child "02" and a grandchild "0010" give "01.02.0010" at the
        /// grandchild.
        /// </summary>
        public string ValueOZ
        {
            get
            {
                if (Parent != null)
                {
                    return Parent.ValueOZ + "." + ValueStufe;
                }

                // A root caches ValueStufe on its first read. After that, changing a root's
                // ValueStufe no longer changes its ValueOZ unless the cached value is empty.
                return string.IsNullOrEmpty(_defaultValueOZ) ? _defaultValueOZ = ValueStufe : _defaultValueOZ;
            }
            // A node with a Parent ignores the stored value until it becomes a root.
            set => _defaultValueOZ = value;
        }

        /// <summary>
        /// All whitespace is removed, so "01 .02 " becomes "01.02". Lookups and removals compare OZ
        /// values in this form.
        /// </summary>
        public string NormalizedValueOZ => NormalizeOz(ValueOZ);

        public string Kurztext { get; set; }

        public string Langtext { get; set; }

        public double Einzelpreis { get; set; }

        public double Gesamtpreis { get; set; }

        public double Menge { get; set; }

        public double Lohn { get; set; }

        public double Material { get; set; }

        public double SpezifischesGewicht { get; set; }

        public double Breite { get; set; }

        public double Dicke { get; set; }

        public string UserFactor { get; set; }

        public Guid Guid
        {
            get => GetID().GetGUID();
            set => GetID().SetGUID(value);
        }

        public CommonDataPosition.AreaCalculationTypeDef AreaCalculationTypeDef { get; set; }

        public bool IsPosition => Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position;

        public bool IsPositionOrIndex =>
            Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position ||
            Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Index;

        public Color Color { get; set; }

        public GARVOTORStyleLink StyleLink { get; }

        public GARVOTORStyle Style
        {
            get => StyleLink.GetStyle();
            set
            {
                // A null value clears the style link rather than storing null.
                if (value == null)
                {
                    StyleLink.RemoveLink();
                }
                else
                {
                    StyleLink.SetLink(value);
                }
            }
        }

        public Einheit_Zuweisung Einheit { get; set; }

        public Leistungsverzeichnis.GAEBOZMask OZMask
        {
            get
            {
                // The fallback is stored on first read. After that, a later change to
                // Leistungsverzeichnis.Instance.OZMask is not seen by this node.
                if (_ozMask == null)
                {
                    _ozMask = Leistungsverzeichnis.Instance.OZMask;
                }

                return _ozMask;
            }
            set => _ozMask = value;
        }

        public garvotor_RowCounterSpace RowSpace { get; set; }

        /// <summary>
        /// Builds a parentless placeholder whose step is padded with spaces to the mask step's
        /// length. For example, a length of 3 gives "   ", so IsEmpty is true. stepIndex must be a
        /// valid index into mask.GAEBSteps.
        /// </summary>
        public static PositionStufe Empty(Leistungsverzeichnis.GAEBOZMask mask, int stepIndex)
        {
            return new PositionStufe
            {
                _emptyOnCreation = true,
                ValueStufe = new string(' ', mask.GAEBSteps[stepIndex].Length),
                _ozMask = mask
            };
        }

        /// <summary>
        /// The callback's version picks one of the field layouts below. Each Add call is given the
        /// current value and its result is assigned back. Every layout reads one extra double after
        /// Dicke into spezGewicht; after the switch it is merged into SpezifischesGewicht. The base
        /// class data comes last.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            double spezGewicht = 0;

            cb.HandleVersion(8);
            switch (cb.SerializationVersion)
            {
                case 1:
                {
                    // Version 1 has no RowSpace, no Color and no UserFactor.
                    cb.AddGenericObjectList(_children);
                    cb.AddGenericObjectList(_teilLeistungen);
                    ValueStufe = cb.AddString(ValueStufe);
                    // The result of AddEnum is not assigned, so after a load Type still comes from
                    // the mask depth.
                    var type = cb.AddEnum((int) Type);
                    Kurztext = cb.AddString(Kurztext);
                    Langtext = cb.AddString(Langtext);
                    Einheit = (Einheit_Zuweisung) cb.AddObject(Einheit);
                    Einzelpreis = cb.AddDouble(Einzelpreis);
                    Gesamtpreis = cb.AddDouble(Gesamtpreis);
                    SpezifischesGewicht = cb.AddDouble(SpezifischesGewicht);
                    Lohn = cb.AddDouble(Lohn);
                    Material = cb.AddDouble(Material);
                    Menge = cb.AddDouble(Menge);
                    Breite = cb.AddDouble(Breite);
                    Dicke = cb.AddDouble(Dicke);
                    cb.AddDouble(ref spezGewicht);
                    cb.AddObject(StyleLink);

                    break;
                }
                case 2:
                {
                    cb.AddGenericObjectList(_children);
                    cb.AddGenericObjectList(_teilLeistungen);
                    ValueStufe = cb.AddString(ValueStufe);
                    var type = cb.AddEnum((int) Type);
                    Kurztext = cb.AddString(Kurztext);
                    Langtext = cb.AddString(Langtext);
                    Einheit = (Einheit_Zuweisung) cb.AddObject(Einheit);
                    Einzelpreis = cb.AddDouble(Einzelpreis);
                    Gesamtpreis = cb.AddDouble(Gesamtpreis);
                    SpezifischesGewicht = cb.AddDouble(SpezifischesGewicht);
                    Lohn = cb.AddDouble(Lohn);
                    Material = cb.AddDouble(Material);
                    Menge = cb.AddDouble(Menge);
                    Breite = cb.AddDouble(Breite);
                    Dicke = cb.AddDouble(Dicke);
                    cb.AddDouble(ref spezGewicht);
                    // Version 2 differs from version 1 only by Color, which comes before
                    // StyleLink.
                    Color = cb.AddColor(Color);
                    cb.AddObject(StyleLink);
                    break;
                }
                case 5:
                case 6:
                case 7:
                case 8:
                {
                    // Versions 5 to 8 share one layout. The fields that depend on the version come
                    // first: GaebId from version 8 on, _emptyOnCreation from 7 on, and Guid only
                    // in version 5.
                    if (cb.SerializationVersion >= 8)
                    {
                        GaebId = cb.AddString(GaebId); // new since: 8
                    }

                    if (cb.SerializationVersion >= 7)
                    {
                        _emptyOnCreation = cb.AddBool(_emptyOnCreation); // new since: 7
                    }

                    if (cb.SerializationVersion == 5)
                    {
                        Guid = cb.AddGUID(Guid);
                    }

                    // From here on the sequence matches version 4.
                    RowSpace = cb.AddObjectNullable(RowSpace);
                    cb.AddGenericObjectList(_children);
                    cb.AddGenericObjectList(_teilLeistungen);
                    ValueStufe = cb.AddString(ValueStufe);
                    var type = cb.AddEnum((int) Type);
                    Kurztext = cb.AddString(Kurztext);
                    Langtext = cb.AddString(Langtext);
                    Einheit = (Einheit_Zuweisung) cb.AddObject(Einheit);
                    Einzelpreis = cb.AddDouble(Einzelpreis);
                    Gesamtpreis = cb.AddDouble(Gesamtpreis);
                    SpezifischesGewicht = cb.AddDouble(SpezifischesGewicht);
                    Lohn = cb.AddDouble(Lohn);
                    Material = cb.AddDouble(Material);
                    Menge = cb.AddDouble(Menge);
                    Breite = cb.AddDouble(Breite);
                    Dicke = cb.AddDouble(Dicke);
                    cb.AddDouble(ref spezGewicht);
                    Color = cb.AddColor(Color);
                    cb.AddObject(StyleLink);
                    UserFactor = cb.AddString(UserFactor);
                    break;
                }
                case 3:
                {
                    // Version 3 puts RowSpace before the children and has no UserFactor.
                    RowSpace = cb.AddObjectNullable(RowSpace); // new since: 3
                    cb.AddGenericObjectList(_children);
                    cb.AddGenericObjectList(_teilLeistungen);
                    ValueStufe = cb.AddString(ValueStufe);
                    var type = cb.AddEnum((int) Type);
                    Kurztext = cb.AddString(Kurztext);
                    Langtext = cb.AddString(Langtext);
                    Einheit = (Einheit_Zuweisung) cb.AddObject(Einheit);
                    Einzelpreis = cb.AddDouble(Einzelpreis);
                    Gesamtpreis = cb.AddDouble(Gesamtpreis);
                    SpezifischesGewicht = cb.AddDouble(SpezifischesGewicht);
                    Lohn = cb.AddDouble(Lohn);
                    Material = cb.AddDouble(Material);
                    Menge = cb.AddDouble(Menge);
                    Breite = cb.AddDouble(Breite);
                    Dicke = cb.AddDouble(Dicke);
                    cb.AddDouble(ref spezGewicht);
                    Color = cb.AddColor(Color);
                    cb.AddObject(StyleLink);
                    break;
                }
                case 4:
                {
                    // Version 4 is version 3 plus a trailing UserFactor.
                    RowSpace = cb.AddObjectNullable(RowSpace);
                    cb.AddGenericObjectList(_children);
                    cb.AddGenericObjectList(_teilLeistungen);
                    ValueStufe = cb.AddString(ValueStufe);
                    var type = cb.AddEnum((int) Type);
                    Kurztext = cb.AddString(Kurztext);
                    Langtext = cb.AddString(Langtext);
                    Einheit = (Einheit_Zuweisung) cb.AddObject(Einheit);
                    Einzelpreis = cb.AddDouble(Einzelpreis);
                    Gesamtpreis = cb.AddDouble(Gesamtpreis);
                    SpezifischesGewicht = cb.AddDouble(SpezifischesGewicht);
                    Lohn = cb.AddDouble(Lohn);
                    Material = cb.AddDouble(Material);
                    Menge = cb.AddDouble(Menge);
                    Breite = cb.AddDouble(Breite);
                    Dicke = cb.AddDouble(Dicke);
                    cb.AddDouble(ref spezGewicht);
                    Color = cb.AddColor(Color);
                    cb.AddObject(StyleLink);
                    UserFactor = cb.AddString(UserFactor);
                    break;
                }
            }

            // Runs for every version. The returned flag is not used here.
            var updated = UpdateSpezGewichtForVersion6(ref spezGewicht);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Children is a sorted copy, but it holds the real child objects, so setting Parent here
        /// changes the actual tree. The call recurses down to every descendant.
        /// </summary>
        public void SetParentRelationship()
        {
            foreach (var child in Children)
            {
                child.Parent = this;
                child.SetParentRelationship();
            }
        }

        /// <summary>
        /// A null input gives null. Spaces, tabs and line breaks are all removed.
        /// </summary>
        public static string NormalizeOz(string oz) => oz == null
            ? null
            : Regex.Replace(oz, @"\s", string.Empty);

        /// <summary>
        /// Removed children keep their Parent reference, unlike with Remove.
        /// </summary>
        public void ClearChildren()
        {
            _children.Clear();
        }

        /// <summary>
        /// Returns true only when neither this node nor any descendant added a message. If an
        /// exception occurs, it returns false, and the out list keeps whatever was added before the
        /// exception.
        /// </summary>
        public bool CheckPosition(out List<string> errorMessages)
        {
            errorMessages = new List<string>();
            try
            {
                if (OZMask != null)
                {
                    // Dots are removed before the length is compared. For example, "01.02.0010"
                    // counts as 8 characters.
                    if (ValueOZ.Replace('.'.ToString(), "").Length > OZMask.GetAllowedLength())
                    {
                        errorMessages.Add("Die OZ ist ungültig und sollte gelöscht werden!");
                    }

                    if (ValueOZ.Replace('.'.ToString(), "").Length > OZMask.ToString().Length)
                    {
                        errorMessages.Add("Die Position hat zu vielen Segmente und kann somit nicht richtig zugewiesen werden!");
                    }

                    var length = OZMask.GAEBSteps[GetIndexInHierarchy()].Length;

                    // A dot inside the step allows two more characters. For example, with a step
                    // length of 3, "1.5" is checked against 5.
                    if (ValueStufe.Contains("."))
                    {
                        length = length + 2;
                    }

                    if (length < ValueStufe.Length)
                    {
                        errorMessages.Add("Stufe " + GetIndexInHierarchy() + " hat, entgegen der eingestellte Länge, eine zu große Länge!");
                    }

                    // A Position found deeper than the mask's Position step is reported as wrongly
                    // nested.
                    if (Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position)
                    {
                        if (OZMask.GetStepListIndexFromMeaning(Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position) <
                            GetIndexInHierarchy())
                        {
                            errorMessages.Add("Die Stufe zu der die Position zugehörig ist löst an der stelle eine Gruppenstufe auf anstatt einer Textfrg Stufe. Die OZ Maske ist: " +
                                              OZMask + "! Da eine Position nicht noch einmal untergeordnet werden kann ist die Position nun falsch in der Hirarchie!");
                        }
                    }

                    // Trim means only inner spaces are reported. A trailing padded blank step does
                    // not trigger this message.
                    if (ValueOZ.Trim().Contains(" "))
                    {
                        errorMessages.Add("Bei der OZ dürfen keine Leerzeichen vorkommen!");
                    }

                    // The count is taken before the summary line is added. With two messages the
                    // line starts with "2-ter".
                    if (errorMessages.Count > 0)
                    {
                        errorMessages.Add(errorMessages.Count + "-ter Fehler bei der OZ: " +
                                          ValueOZ + "!\n");
                    }

                    // Child messages are added only when the child fails. This line is reached
                    // only while OZMask is non-null.
                    foreach (var child in Children)
                    {
                        if (!child.CheckPosition(out var childErrors))
                        {
                            errorMessages.AddRange(childErrors);
                        }

                    }
                }

                if (errorMessages.Count == 0)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Assigns the same mask instance to the whole subtree.
        /// </summary>
        public void SetOZMask(Leistungsverzeichnis.GAEBOZMask ozMask)
        {
            OZMask = ozMask;
            foreach (var child in Children)
            {
                child.SetOZMask(ozMask);
            }
        }

        /// <summary>
        /// Copies references, not clones: Einheit, the Teilleistung entries and the child nodes are
        /// shared with other. Copied children keep other as their Parent. ValueOZ stores other's
        /// full dotted OZ, which shows only while this node is a root. GaebId, RowSpace, Guid,
        /// Parent and AreaCalculationTypeDef are not copied.
        /// </summary>
        public void SetDataByOther(PositionStufe other, bool withChildStufen = true)
        {
            Breite = other.Breite;
            Color = other.Color;
            Dicke = other.Dicke;
            Einheit = other.Einheit;
            Einzelpreis = other.Einzelpreis;
            Gesamtpreis = other.Gesamtpreis;
            SpezifischesGewicht = other.SpezifischesGewicht;
            Kurztext = other.Kurztext;
            Langtext = other.Langtext;
            Lohn = other.Lohn;
            Material = other.Material;
            Menge = other.Menge;
            OZMask = other.OZMask;
            Style = other.Style;
            ValueOZ = other.ValueOZ;
            UserFactor = other.UserFactor;
            ValueStufe = other.ValueStufe;
            _teilLeistungen.Clear();
            _teilLeistungen.AddRange(other.TeilLeistungen);
            if (withChildStufen)
            {
                _children.Clear();
                _children.AddRange(other._children);
            }
        }

        public PositionStufe DeepClone()
        {
            // Parent is assigned directly, not through Add, so this method does not put temp into
            // the cloned parent's child list. The recursion clones each ancestor in turn.
            var temp = SerializationTool.DeepClone<PositionStufe>(this);
            if (Parent != null)
            {
                temp.Parent = Parent.DeepClone();
            }

            return temp;
        }

        /// <summary>
        /// Lazy iteration from the nearest parent up to the root.
        /// </summary>
        public IEnumerable<PositionStufe> GetParents()
        {
            var current = Parent;
            while (current != null)
            {
                yield return current;
                current = current.Parent;
            }
        }

        /// <summary>
        /// Depth-first search in insertion order that returns the first match. The OZ is compared
        /// without whitespace, so "01. 02" finds the node whose ValueOZ is "01.02".
        /// </summary>
        public PositionStufe GetStufe(string OZ)
        {
            if (NormalizedValueOZ == NormalizeOz(OZ))
            {
                return this;
            }

            foreach (var child in _children)
            {
                var childStufe = child.GetStufe(OZ);
                if (childStufe != null)
                {
                    return childStufe;
                }
            }

            return null;
        }

        public int GetIndexInHierarchy()
        {
            // Counts the ancestors: the root gives 0, a grandchild gives 2.
            return Parent != null ? GetParents().Count() : 0;
        }

        public Leistungsverzeichnis.GAEBOZMask.GAEBStep GetStep()
        {
            return OZMask.GAEBSteps[GetIndexInHierarchy()];
        }

        /// <summary>
        /// Returns the first child in insertion order, not in sorted order. The result is non-null
        /// only for a Position under a mask with an index and with at least one child.
        /// </summary>
        public PositionStufe GetIndexPositionStufe()
        {
            if (IsPosition)
            {
                if (OZMask.HasIndex)
                {
                    if (_children.Count > 0)
                    {
                        return _children.First();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The iterator is lazy, so SetValuesOfIndexPosition runs only while the caller enumerates.
        /// A leaf Position yields itself. A Position with children copies its data into index
        /// children before recursing. Other nodes with children recurse over _children without
        /// copying. A childless node that is neither Position nor Index yields nothing.
        /// </summary>
        public IEnumerable<PositionStufe> GetPositions()
        {
            if (IsPosition)
            {
                if (Children.Count == 0)
                {
                    yield return this;
                }
                else
                {
                    foreach (var child  in Children)
                    {
                        child.SetValuesOfIndexPosition();
                        foreach (var childPositions in child.GetPositions())
                        {
                            yield return childPositions;
                        }
                    }
                }
            }
            else
            if (Children.Count > 0)
            {
                foreach (var stufe in _children.SelectMany(c => c.GetPositions()))
                {
                    yield return stufe;
                }
            }
            else
            if (Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Index)
            {
                yield return this;
            }
        }

        /// <summary>
        /// Only index nodes are changed, and they need a non-null Parent. Lohn, Material, Breite,
        /// Dicke and UserFactor are not copied from the parent.
        /// </summary>
        public void SetValuesOfIndexPosition()
        {
            if (Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Index)
            {
                Kurztext = Parent.Kurztext;
                Einheit = Parent.Einheit;
                Langtext = Parent.Langtext;
                var parentStyle = Parent.StyleLink.GetStyle();
                if (parentStyle == null)
                {
                    StyleLink.RemoveLink();
                }
                else
                {
                    StyleLink.SetLink(parentStyle);
                }
                Color = Parent.Color;
                SpezifischesGewicht = Parent.SpezifischesGewicht;
                Menge = Parent.Menge;
                Einzelpreis = Parent.Einzelpreis;
                Gesamtpreis = Parent.Gesamtpreis;
            }
        }

        public bool IsOzMaskConform()
        {
            // A node that is not a Position always returns false, whatever its OZ.
            if (!IsPosition || OZMask == null)
            {
                return false;
            }

            return Leistungsverzeichnis.TryFormatPositionNr(ValueOZ, OZMask, out _);
        }

        public override string ToString()
        {
            return ValueOZ;
        }

        public void DeleteRowSpace()
        {
            RowSpace = null;
        }

        /// <summary>
        /// Updates an existing RowSpace in place instead of replacing it.
        /// </summary>
        public void SetRowSpace(int startIndex, int lastIndex)
        {
            if (RowSpace == null)
            {
                RowSpace = new garvotor_RowCounterSpace(startIndex, lastIndex);
            }
            else
            {
                RowSpace.setSpaceData(startIndex, lastIndex);
            }
        }

        /// <summary>
        /// Direct children are checked first. Otherwise each child is asked in turn, and Any stops
        /// at the first success, so at most one node is removed. The removed node's Parent is
        /// cleared.
        /// </summary>
        public bool Remove(string oz)
        {
            var index = _children.FindIndex(c => c.NormalizedValueOZ == NormalizeOz(oz));
            if (index == -1)
            {
                return _children.Any(c => c.Remove(oz));
            }

            _children[index].Parent = null;
            _children.RemoveAt(index);
            return true;
        }

        public bool Remove(PositionStufe stufe)
        {
            return Remove(stufe?.ValueOZ);
        }

        /// <summary>
        /// Duplicates are judged only against direct children, using ValueStufe without whitespace:
        /// an existing "01" blocks " 01". A rejected node keeps its previous Parent. A null
        /// ValueStufe skips the check.
        /// </summary>
        public bool Add(PositionStufe stufe)
        {
            if (stufe == null)
            {
                throw new ArgumentNullException(nameof(stufe));
            }

            if (stufe.ValueStufe != null &&
                _children.Any(s => NormalizeOz(s.ValueStufe) == NormalizeOz(stufe.ValueStufe)))
            {
                return false;
            }

            stufe.Parent = this;
            _children.Add(stufe);
            return true;
        }

        public int AddRange(IEnumerable<PositionStufe> stufen)
        {
            if (stufen == null)
            {
                throw new ArgumentNullException(nameof(stufen));
            }

            // Every item is tried and the count of successes is returned. For example, three nodes
            // with one duplicate give 2.
            return stufen.Count(Add);
        }

        /// <summary>
        /// An existing non-zero SpezifischesGewicht wins. For example, with the property at 0 and
        /// an extra value of 3.0, the property becomes 3.0 and the method returns true. With the
        /// property already at 2.5 it stays 2.5 and the method returns false.
        /// </summary>
        private bool UpdateSpezGewichtForVersion6(ref double spezGewicht)
        {
            if (spezGewicht == 0)
            {
                return false;
            }

            if (SpezifischesGewicht == 0)
            {
                SpezifischesGewicht = spezGewicht;
                return true;
            }

            return false;
        }
    }
}
