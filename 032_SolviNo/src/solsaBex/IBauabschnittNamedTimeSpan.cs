/*
 * Adds a settable text label to the start, finish and duration of IBauabschnittTimeSpan.
 */
namespace solsaBex
{
    public interface IBauabschnittNamedTimeSpan : IBauabschnittTimeSpan
    {
        string IText { get; set; }
    }
}
