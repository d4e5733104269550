/*
 * Start, finish and duration of a span, each settable on its own; the interface does not tie
 * duration to finish minus start.
 */
using System;

namespace solsaBex
{
    public interface IBauabschnittTimeSpan
    {
        DateTime IStartDate { get; set; }
        DateTime IFinishDate { get; set; }
        TimeSpan IDuration { get; set; }
    }
}
