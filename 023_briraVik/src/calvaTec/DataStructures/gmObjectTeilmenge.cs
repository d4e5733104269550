/*
 * Wraps a Teilmenge object as a node in the project's object tree and builds display names from
 * its name, the formatted value and the position-flag options. Transforms act on the wrapped
 * Teilmenge's own insert point and rotation angle, not on this object's placement fields.
 * Serialization writes the possibly null Teilmenge, then the placement, height, colour and the two
 * type enums, then the base data, and reading depends on that same order. Most accessors reach
 * through GetTeilmenge, so name building guards against failures with catch blocks that fall back
 * to calculatedFullName.
 */
using System.Drawing;
using System.Windows.Forms;

using GeometrieManager;

using torvaRel;
using solsaBex;
using calvaTec;

using lorlaZa;

using static pelsaBex.Mengenerfassung;

using caldero;

using galnono;

using static galnono.CoordinateSystemTool;

namespace calvaTec.DataStructures;

public class gmObjectTeilmenge :
    gmObjectBase,
    SerializationInterface,
    garvotor_interface_drawable,
    isl_interface_property,
    garvotor_interface_transformable,
    garvotor_interface_coordinatesystem,
    garvotor_interface_grip
{
    #region Felder und Eigenschaften

    /// <summary>
    /// Null after the parameterless constructor and possibly null after loading, since it is
    /// serialized as nullable.
    /// </summary>
    private Teilmenge
        internalTeilmenge;

    private double
        rotation;

    private double
        hoeheNN;

    /// <summary>
    /// Serialized as an int through AddEnum, after the thickness type.
    /// </summary>
    private HoehenTypDef
        hoehenTyp;

    private DickenTypDef
        dickenTyp;

    private GeoPoint3D
        insertPoint = new();

    private Color
        colorVolume = Color.Blue;

    #endregion Felder und Eigenschaften

    #region Konstruktoren

    public gmObjectTeilmenge()
    {
    }

    public gmObjectTeilmenge(Teilmenge teilmenge)
    {
        SetTeilmenge(teilmenge);
    }

    #endregion Konstruktoren

    #region Serialization

    /// <summary>
    /// The Teilmenge comes first and may be null. The enums are written thickness type first, then
    /// height type.
    /// </summary>
    public override void DefineSerializationData(SerializationCallback cb)
    {
        cb.HandleVersion(1);

        internalTeilmenge = cb.AddObjectNullable(internalTeilmenge);

        _ = cb.AddObject(insertPoint);

        cb.AddDouble(ref rotation);
        cb.AddDouble(ref hoeheNN);
        cb.AddColor(ref colorVolume);

        dickenTyp = (DickenTypDef)cb.AddEnum((int)dickenTyp);
        hoehenTyp = (HoehenTypDef)cb.AddEnum((int)hoehenTyp);

        base.DefineSerializationData(cb);
    }

    #endregion Serialization

    #region gmObjectBase Members

    /// <summary>
    /// Regenerates only the base identifiers. The wrapped Teilmenge is left untouched.
    /// </summary>
    protected override void SetAllNewGuidsInternal()
    {
        base.SetAllNewGuidsInternal();
    }

    public Teilmenge GetTeilmenge()
    {
        return internalTeilmenge;
    }

    public void SetTeilmenge(Teilmenge teilmenge)
    {
        internalTeilmenge = teilmenge;
    }

    /// <summary>
    /// Prefers the Teilmenge name in brackets, then the full name with the formatted value, then
    /// the bare full name. Any exception, including a null Teilmenge, ends in the last form.
    /// </summary>
    public override string GetDisplayName()
    {
        try
        {
            if (GetTeilmenge().teilMengenName.Length > 0)
            {
                return "[" + GetTeilmenge().teilMengenName + "]";
            }
            else if (FormattedValueString.Length > 0)
            {
                return "[" + calculatedFullName + ": " + FormattedValueString;

            }
            else
            {
                return "[" + calculatedFullName + "]";
            }
        }
        catch
        {
            return "[" + calculatedFullName + "]";
        }
    }

    /// <summary>
    /// Builds the name from the enabled position-flag parts in a fixed order: surface, name, second
    /// name, area. Each part after the first is separated by the helper calls.
    /// </summary>
    public override string GetDisplayName(bool useInternalPosFlagSettings)
    {
        string name = string.Empty;

        try
        {
            if (useInternalPosFlagSettings == false)
            {
                return GetDisplayName();
            }
            else
            {
                var posFlagOptions = internalPosFlagOptions;

                if (posFlagOptions.DisplayPosFlagSurface == DisplayOption.Yes)
                {
                    name += "EMessage";
                }

                if (posFlagOptions.DisplayPosFlagName == DisplayOption.Yes)
                {
                    addSpaceIfNeeded(ref name);
                    name += "]" + this.GetTeilmenge().teilMengenName + "]";
                }

                if (posFlagOptions.DisplayPosFlagSecondName == DisplayOption.Yes)
                {
                    addSpaceIfNeeded(ref name);
                    name += "]" + this.SecondName + "]";
                }

                if (posFlagOptions.DisplayPosFlagArea == DisplayOption.Yes)
                {    
                    var prepend = addLineIfNeeded(ref name);

                    // Rewrites the stored formatted value into superscript form in place, so this
                    // call changes the object's state as well as the returned name.
                    this.formattedValueString = talneRa.dataFunctions.NumberToSuperscript(this.formattedValueString);

                    name += this.FormattedValueString;
                }

                return name;
            }
        }
        catch
        {
            return "[" + calculatedFullName + "]";
        }
    }

    /// <summary>
    /// The catch returns the same full-name form that GetDisplayName uses on failure.
    /// </summary>
    public override string GetNodeName()
    {
        try
        {
            return GetDisplayName();
        }
        catch
        {
        }

        return "[" + calculatedFullName + "]";
    }

    public override string GetIconName()
    {
        return "Teilmenge";
    }

    #endregion gmObjectBase Members

    #region garvotor_interface_transformable Members

    /// <summary>
    /// Acts on the wrapped Teilmenge, so it throws if none is set. TransformProject below behaves
    /// the same.
    /// </summary>
    public override void Transform(transformationDefinitionBase transform)
    {
        transform.Transform(this.GetTeilmenge().InsertPoint);
        transform.TransformRotation(ref this.GetTeilmenge().RotationAngle);
    }

    public override void TransformProject(transformationDefinitionBase transform)
    {
        transform.Transform(this.GetTeilmenge().InsertPoint);
        transform.TransformRotation(ref this.GetTeilmenge().RotationAngle);
    }

    #endregion garvotor_interface_transformable Members

    #region garvotor_interface_coordinatesystem

    /// <summary>
    /// Provides no coordinate system and reports this by returning false.
    /// </summary>
    public bool GetCoordinateSystem(CoordinateSystem3D coordsys)
    {
        return false;
    }

    #endregion garvotor_interface_coordinatesystem

    #region Hilfsklassen

    public enum DickenTypDef
    {
        DickeAufBoden = 0,
        DickeUnterBoden
    }

    public enum HoehenTypDef
    {
        Automatisch = 0,
        Eingabe
    }

    /// <summary>
    /// Vertex built by copying the coordinates of any interface point.
    /// </summary>
    public class gmObjectTeilmengeVertex : GeoPoint
    {
        public gmObjectTeilmengeVertex(InterfacePointBase point)
        {
            set(point);
        }
    }

    #endregion Hilfsklassen
}
