/*
 * Declares contracts for alignment profile values and coordinate geometry elements, plus a flag
 * set choosing which LandXML content kinds to handle.
 */
using LandXML1_2;

using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace LandXML1_2 {
    public interface IAlignmentProfile {
        string Value { get; }
    }
    public interface IAlignmentProfileLength : IAlignmentProfile {
        double Length { get; }
    }
        public interface ICoordGeomElement {

       List<PointType> Start { get; }

        List<PointType> End { get; }
    }

    /// <summary>
    /// Length and StaStart are nullable, so an element may leave either unset.
    /// </summary>
    public interface IStationedCoordGeomElement : ICoordGeomElement {
       
        double? Length { get; }

        double? StaStart { get; }
    }

    /// <summary>
    /// Members are distinct powers of two, so they combine bitwise: Lines | Surfaces gives 10.
    /// </summary>
    [Flags]
    public enum LandXMLPayloads {
        [Description("Punktspeicherpunkte")]
        GlobalPoints = 1,
        [Description("Linien")]
        Lines = 2,
        [Description("Achsen")]
        Axes = 4,
        [Description("Horizonte")]
        Surfaces = 8,
    }

}
