/*
 * Groups four repeated child element lists of a master-agreement extension for XmlSerializer: hour
 * items, material items and two kinds of markup items. All four lists are created in the
 * constructor and filled through their getters when the XML is read. Each list has a computed flag
 * that is true only when it has items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace solvino.GAEB;

[Serializable]
[XmlType("tgMastAgrItems")]
[Description("Erweiterung für Rahmenverträge")]
public class TgMastAgrItems
{
    /// <summary>
    /// These fields change only through private setters, so after construction the Count-based
    /// flags below need no null check.
    /// </summary>
    [XmlIgnore]
    private List<TgHourItem> _hourItem;

    [XmlIgnore]
    private List<TgMaterialItem> _materialItem;

    [XmlIgnore]
    private List<TgMarkupItemOwn> _markupItemOwn;

    [XmlIgnore]
    private List<TgMarkupItemCtr> _markupItemCtr;

    public TgMastAgrItems()
    {
        _hourItem = new List<TgHourItem>();
        _materialItem = new List<TgMaterialItem>();
        _markupItemOwn = new List<TgMarkupItemOwn>();
        _markupItemCtr = new List<TgMarkupItemCtr>();
    }

    [XmlElement("HourItem")]
    [Description("Stundenlohnarbeiten")]
    public List<TgHourItem> HourItem
    {
        get => _hourItem;
        private set => _hourItem = value;
    }

    [XmlIgnore]
    public bool HourItemSpecified => HourItem.Count != 0;

    [XmlElement("MaterialItem")]
    [Description("Materialposition")]
    public List<TgMaterialItem> MaterialItem
    {
        get => _materialItem;
        private set => _materialItem = value;
    }

    [XmlIgnore]
    public bool MaterialItemSpecified => MaterialItem.Count != 0;

    /// <summary>
    /// MarkupItemOWN and MarkupItemCTR map to two separate types and lists, so an item read into
    /// one never appears in the other.
    /// </summary>
    [XmlElement("MarkupItemOWN")]
    [Description("Zuschlagsposition")]
    public List<TgMarkupItemOwn> MarkupItemOwn
    {
        get => _markupItemOwn;
        private set => _markupItemOwn = value;
    }

    [XmlIgnore]
    public bool MarkupItemOwnSpecified => MarkupItemOwn.Count != 0;

    [XmlElement("MarkupItemCTR")]
    [Description("Zuschlagsposition")]
    public List<TgMarkupItemCtr> MarkupItemCtr
    {
        get => _markupItemCtr;
        private set => _markupItemCtr = value;
    }

    [XmlIgnore]
    public bool MarkupItemCtrSpecified => MarkupItemCtr.Count != 0;
}
