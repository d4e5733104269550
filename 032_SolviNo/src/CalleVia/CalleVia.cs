using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Windows;
using CalleVia;

namespace CalleVia
{
  [GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
  [Serializable()]
  [XmlTypeAttribute("EPSGEnum", Namespace = "CalleVia")]
  public enum EpsgEnum
  {
    [XmlEnumAttribute("5681")]
    [System.ComponentModel.DescriptionAttribute("DBRef")]
    Item5681,

    [XmlEnumAttribute("25832")]
    [System.ComponentModel.DescriptionAttribute("UTM Zone 32 (ohne Zonenkennziffer)")]
    Item25832,

    [XmlEnumAttribute("25833")]
    [System.ComponentModel.DescriptionAttribute("UTM Zone 33 (ohne Zonenkennziffer)")]
    Item25833,

    [XmlEnumAttribute("4647")]
    [System.ComponentModel.DescriptionAttribute("UTM Zone 32 (mit Zonenkennziffer)")]
    Item4647,

    [XmlEnumAttribute("5650")]
    [System.ComponentModel.DescriptionAttribute("UTM Zone 33 (mit Zonenkennziffer)")]
    Item5650,

    [XmlEnumAttribute("31466")]
    [System.ComponentModel.DescriptionAttribute("GK Streifen 2 (mit Zonenkennziffer)")]
    Item31466,

    [XmlEnumAttribute("31467")]
    [System.ComponentModel.DescriptionAttribute("GK Streifen 3 (mit Zonenkennziffer)")]
    Item31467,

    [XmlEnumAttribute("31468")]
    [System.ComponentModel.DescriptionAttribute("GK Streifen 4 (mit Zonenkennziffer)")]
    Item31468,

    [XmlEnumAttribute("31469")]
    [System.ComponentModel.DescriptionAttribute("GK Streifen 5 (mit Zonenkennziffer)")]
    Item31469,
  }

  [GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
  [SerializableAttribute()]
  [XmlTypeAttribute("IndexedGeometriesEnum", Namespace = "CalleVia")]
  public enum IndexedGeometriesEnum
  {

    PolyLine,

    PolyArea,

    Mesh,
  }

  [GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
  public interface INameAttributes
  {
    string Name { get; set; }
  }

  [GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
  public interface IIdAttributes
  {
    [RegularExpressionAttribute("\\{?(0x)?h?[0-9a-fA-F]{8}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)" + "?h?[0-9a-fA-F]{12}\\}?")]
    string UId { get; set; }
  }

  public interface IEntityContainer
  {
    IEnumerable<EntityType> GetEntities();
  }

  public interface ITimeStamped
  {
    DateTime? GetLastUpdated();
  }
}
