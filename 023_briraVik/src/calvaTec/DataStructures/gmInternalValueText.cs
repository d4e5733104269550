/*
 * Shows a numeric value between a prefix and a suffix, rendered rounded to a whole number. It
 * overrides the base class's empty setter hooks and serializes its three fields before the base
 * text data.
 */
using System;

using caldero;

namespace calvaTec.DataStructures;

/// <summary>
/// Definiert einen Text als Wert.
/// </summary>
public class gmInternalValueText : gmInternalText
{
    #region Felder und Eigenschaften

    public string
        Prefix = "";

    public double
        Value;

    public string
        Suffix = "";

    #endregion Felder und Eigenschaften

    #region Konstruktoren

    public gmInternalValueText() : base()
    {

    }

    #endregion Konstruktoren

    #region Serialization

    public override void DefineSerializationData(SerializationCallback cb)
    {
        // Only version 1 has fields here, and any other version reads nothing from this level.
        cb.HandleVersion(1);
        if (cb.SerializationVersion == 1)
        {
            cb.AddString(ref Prefix);
            cb.AddDouble(ref Value);
            cb.AddString(ref Suffix);
        }

        base.DefineSerializationData(cb);
    }

    #endregion Serialization

    #region Methoden

    public override string GetText()
    {
        // Example: Prefix "h=", Value 12.6, Suffix " m" gives "h=13 m". Math.Round rounds
        // midpoints to even by default, so 2.5 becomes 2.
        Text = Prefix + Math.Round(Value, 0).ToString() + Suffix;

        return Text;
    }


    public override void SetPrefix(string text)
    {
        Prefix = text;
    }

    public override void SetValue(double value)
    {
        Value = value;
    }

    public override void SetSuffix(string text)
    {
        Suffix = text;
    }

    public override string IF_GetSelectionText()
    {
        // Does not include the value, unlike the decimal subclass, which shows it in the brackets.
        return ParentObject == null ? "[???]" : "[...]" + ParentObject.GetNodeDisplayName();
    }

    #endregion Methoden
}
