/*
 * Bit flags that select the controls a line-creation tool offers, categories for grouping those
 * controls, and flag sources for guiding lines. Composite members are ORs of single bits, so a
 * test such as (value & WithHeight) != 0 matches any one of the height sources.
 */
using Okstra;
using System;
using System.ComponentModel;

namespace zendaZa.Interactive
{
  /// <summary>
  /// WithHeight is 15, WithDGM is 264, WithProjectData is 397 and WithRadius is 96. All is
  /// int.MaxValue, which sets bits 0 to 30, so it also covers any bit added above 23.
  /// </summary>
  [Flags]
  public enum DefaultLineCreationControls
  {
    None,
    HeightFromPoint = 1 << 0,
    HeightFromUserInput = 1 << 1,
    HeightFromText = 1 << 2,
    HeightFromDgm = 1 << 3,
    ConstructionLine = 1 << 4,
    ConstructionCirc2 = 1 << 5,
    ConstructionCirc3 = 1 << 6,
    ConstructionSegment = 1 << 7,
    ConstructionDgmEdgeIntersection = 1 << 8,
    DirectionFree = 1 << 9,
    DirectionOrthongonal = 1 << 10,
    DirectionContinue = 1 << 11,

    // The line factory's own buttons (close, rotate, ..., modes), bits 12 to 23.
    Close = 1 << 12,
    Rotate = 1 << 13,
    Remove = 1 << 14,
    Accept = 1 << 15,
    Reverse = 1 << 16,
    Exit = 1 << 17,
    Settings = 1 << 18,
    Measure = 1 << 19,
    Free = 1 << 20,
    PointGroup = 1 << 21,
    Quick = 1 << 22,
    Line = 1 << 23,

    WithHeight = HeightFromPoint | HeightFromUserInput | HeightFromText | HeightFromDgm,
    WithDGM = ConstructionDgmEdgeIntersection | HeightFromDgm,
    WithProjectData = HeightFromPoint | HeightFromText | ConstructionSegment | WithDGM,
    WithRadius = ConstructionCirc2 | ConstructionCirc3,

    All = int.MaxValue
  }

  public enum ControlCategories
  {
    [Description("Höhe")]
    Height,
    [Description("Konstruktion")]
    Construction,
    [Description("Einschränkung")]
    PreTransform
  }

  /// <summary>
  /// Backed by uint. _All is 0x7F and leaves out Alignment (0x80), so a source set to _All does not
  /// include Alignment.
  /// </summary>
  [Flags]
  public enum GuidingLineSources : uint
  {
    [Description("easyGM")]
    EasyGM = 0x01,
    [Description("easyBM")]
    EasyBmMacro = 0x02,
    [Description("Linienspeicher")]
    LineSource = 0x04,
    [Description("Hintergrundplan")]
    CAD = 0x08,
    [Description("Kanal")]
    EasyKM = 0x10,
    [Description("Versorgungsleitung")]
    EasyVL = 0x20,
    [Description("Verschiedenes")]
    Misc = 0x40,
    [Description("Alle")]
    _All = EasyGM | EasyBmMacro | LineSource | CAD | EasyKM | EasyVL | Misc,
    Alignment = 0x80
  }
}
