/*
 * Formats a numeric value as text with a set number of decimal places, either as plain fixed-point
 * or as a station string, and wraps it in the inherited prefix and suffix. The number of digits
 * comes from the global triangulation options, the global line options or the object's own field,
 * depending on the inherited option source. Serialization writes this class's fields first and
 * then hands on to the value text data.
 */
using System;

using caldero;
using fennoNor;


namespace calvaTec.DataStructures;

public class gmInternalDecimalValueText : gmInternalValueText
{
    #region Felder und Eigenschaften

    private int
        _decimalPlaces = 2;

    private bool
        _useStationFormat;

    public int DecimalPlaces
    {
        get => _decimalPlaces;
        set => _decimalPlaces = value;
    }

    public bool UseStationFormat
    {
        get => _useStationFormat;
        set => _useStationFormat = value;
    }

    #endregion Felder und Eigenschaften

    #region Konstruktoren

    public gmInternalDecimalValueText() : base()
    {

    }

    #endregion Konstruktoren

    #region Serialization

    public override void DefineSerializationData(SerializationCallback cb)
    {
        // Version 4 stores the decimals and the station flag, and version 2 also stores the option
        // source. Older data leaves the station flag false, and the decimals keep their default of
        // 2 where no branch matches.
        cb.HandleVersion(4);
        if (cb.SerializationVersion == 4)
        {
            cb.AddInt(ref _decimalPlaces);
            cb.AddBool(ref _useStationFormat);
        }
        else
        if (cb.SerializationVersion == 3)
        {
            cb.AddInt(ref _decimalPlaces);
        }
        else
        if (cb.SerializationVersion == 2)
        {
            cb.AddInt(ref _decimalPlaces);
            _optionSource = (OptionSource)cb.AddEnum((int)_optionSource);
        }
        else
        if (cb.SerializationVersion == 1)
        {
            cb.AddInt(ref _decimalPlaces);
        }

        base.DefineSerializationData(cb);
    }

    #endregion Serialization

    #region Methoden

    public override string GetText()
    {
        // The global option values are parsed from their description text with int.Parse, which
        // throws if that text is not an integer. An Undefined option source gives 0 digits.
        var digits =
            _optionSource == OptionSource.UseGlobalTriangle ? int.Parse(gmModuleInterface._Instance._InternalOptions.TriangulationDecimalPlaces.GetDescription()) :
            _optionSource == OptionSource.UseGlobalLine ? int.Parse(gmModuleInterface._Instance._InternalOptions.LineDecimalPlaces.GetDescription()) :
            _optionSource == OptionSource.UseInternal ? _decimalPlaces : 0;

        // Example: Value 3.14159 with 2 digits gives "3.14". Fixed-point formatting uses the
        // current culture's decimal separator.
        var numString = _useStationFormat ? garvotorFormat.GetFormattedStationString(Value, digits) : string.Format("{0:f" + digits.ToString() + "}", Math.Round(Value, digits));

        // Text is overwritten on every call, so it always holds the most recently rendered string.
        Text = string.Concat(Prefix, numString, Suffix);

        return Text;
    }

    public override void SetDecimalPlaces(int value)
    {
        _decimalPlaces = value;
    }

    public override string IF_GetSelectionText()
    {
        // The brackets show the current formatted value, so this calls GetText and refreshes Text
        // as a side effect.
        return ParentObject == null ? "[???]" : "[" + GetText() + "]: " + ParentObject.GetNodeDisplayName();
    }

    #endregion Methoden
}
