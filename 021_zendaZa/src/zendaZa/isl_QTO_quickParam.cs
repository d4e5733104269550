/*
 * Holds options for a quantity takeoff printout: flags for which quantities to include, whether to
 * print the action listing, and header texts. The print date is taken when the object is created.
 */
using System;

namespace zendaZa;

public class isl_QTO_quickParam
{
    public bool isCounter;
    public bool isVolume;
    public bool isTopArea;
    public bool isBaseArea;
    public bool isLateralArea;
    public bool isMidArea;
    public bool PrintBoQ;    // flag ... um die Auflistung ACTIONS auszugeben oder nicht ...
    public DateTime printDate = DateTime.Now;
    public String UserDescription = "";
    public String FilterDescription = "";
}
