/*
 * Defines a volume construction inside a BmMacro. It carries a name, a Guid, a component type and
 * a material, and keeps its edge constructions in a dictionary keyed by Guid. The component type
 * and material are not stored directly but in two GenericGuidLink objects, and the properties read
 * and write their Object. Color is derived from whichever material is available. The public
 * constructor first runs the private one, which sets up the empty collections, the links and a new
 * Guid, and then assigns the name, the macro and a starting active condition.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using System.Drawing;
using lorlaZa;
using solsaBex;
using ObreDex;
using telsaLor;
using caldero;
using fennoNor.garvotor_Extensions.Generic;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro
    {
        public static partial class VolumeConstruction
        {
            public sealed partial class Default : IVolumeObjectConstruction, IStationedDrawable
            {
                /// <summary>
                /// Only exposed to callers through the read-only EdgeConstructions view, so adding
                /// or removing entries has to happen inside this partial class.
                /// </summary>
                readonly Dictionary<Guid, IEdgeConstruction> _edgeConstructions;
                /// <summary>
                /// Created with null and false in the private constructor; ComponentType reads and
                /// writes this link's Object.
                /// </summary>
                readonly GenericGuidLink<garvotor_ComponentType> _componentTypeLink;
                /// <summary>
                /// Same pattern as the component type link, backing the Material property.
                /// </summary>
                readonly GenericGuidLink<GARVOTORMaterial> _materialLink;
                IComparison _activeCondition;

                [DisplayName("Name")]
                public string Name
                {
                    get;
                    set;
                }

                /// <summary>
                /// Diese Konstruktion ist für Elemente gedacht, die meistens mit einem Steinbauteil-Material modelliert werden.
                /// Im Zweifelsfall kann jedoch auf eine Farbe zurück gegriffen werden. Da Steinbauteil-Material und Material
                /// Verwendungen durchaus leichte Animationen haben, wird in dieser Methode eine Farb-Referenz geholt, die dann
                /// als einfaches Farbobjekt geziegt wird.
                /// </summary>
                [DisplayName("Farbe")]
                public Color Color
                {
                    // Tries the material set directly on this construction first, then the
                    // component type's material, then falls back to gray.
                    get
                    {
                        // Example: with Material null and a ComponentType whose Material is set,
                        // that material's _Farbe is returned. With no component type at all, the
                        // ?. yields null and the result is Color.Gray.
                        if (Material != null)
                            return Material._Farbe;
                        else if (ComponentType?.Material != null)
                            return ComponentType.Material._Farbe;
                        else
                            return Color.Gray;
                    }
                }

                [Browsable(false)]
                public IReadOnlyDictionary<Guid, IEdgeConstruction> EdgeConstructions => _edgeConstructions.AsReadOnly();

                /// <summary>
                /// Sets up the dictionary, both links and a fresh Guid. The public constructor
                /// chains to it, so every instance gets them before any other assignment.
                /// </summary>
                private Default()
                {
                    this._edgeConstructions = new Dictionary<Guid, IEdgeConstruction>();
                    _componentTypeLink = new GenericGuidLink<garvotor_ComponentType>(null, false);
                    _materialLink = new GenericGuidLink<GARVOTORMaterial>(null, false);

                    Guid = Guid.NewGuid();
                    LengthRepresentation = null;
                    ForceRepairOnLoop = false;
                }

                public Default(string name, BmMacro macro) :
                this()
                {

                    this.Name = name;
                    this.Macro = macro;

                    // Macro is assigned on the line before and is passed into the constant
                    // comparison, so these two assignments must stay in this order.
                    this.ActiveCondition = new Comparisons.Constant(Macro, true);
                    ForceRepairOnLoop = false;
                }


                [Browsable(false)]
                public Guid Guid { get; private set; }

                /// <summary>
                /// Entspricht dem BmMacro, innerhalb dessen das Objekt definiert ist
                /// </summary>
                [Browsable(false)]
                public BmMacro Macro { get; private set; }


                [Browsable(true), ReadOnly(false), DisplayName("Bauteiltyp"), Editable(true)]
                public garvotor_ComponentType ComponentType
                {
                    get
                    {
                        return _componentTypeLink.Object;

                    }
                    set
                    {
                        _componentTypeLink.Object = value;
                    }
                }

                [Editable(true), ReadOnly(false), Browsable(true), DisplayName("Material")]
                public GARVOTORMaterial Material
                {
                    get
                    {
                        return _materialLink.Object;
                    }
                    set
                    {
                        _materialLink.Object = value;
                    }
                }
            }


        }
    }

}
