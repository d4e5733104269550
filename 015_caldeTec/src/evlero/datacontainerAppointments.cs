/*
 * Carries the inputs for one appointment as a property bag: each public property reads and writes
 * its own private field with no validation, conversion or cross-check against other fields. Until
 * a caller assigns them, the DateTime fields hold DateTime.MinValue, the TimeSpan fields
 * TimeSpan.Zero, the Guid Guid.Empty, the lists null and every other field its type's default. The
 * three list pairs (Module, Geschosse, Objekte) each keep untyped selected items beside a list of
 * ID_LongLink entries, a type reached through the static using of
 * selbeLor.objectIdentityFramework. Nothing here keeps the two lists of a pair in step.
 */
namespace evlero
{
  using System;
  using System.Collections.Generic;
  using static selbeLor.objectIdentityFramework;

  public class DatacontainerAppointments
  {
    public DatacontainerAppointments()
    {
    }

    /// <summary>
    /// No setter checks that _EndDatum falls on or after _AnfangsDatum, so any pair of dates a
    /// caller assigns is kept as given.
    /// </summary>
    private DateTime anfangsDatum;
    private DateTime endDatum;
    /// <summary>
    /// The daily and weekly values are stored on their own; nothing here derives one from the
    /// other, so a caller that changes one must update the other itself.
    /// </summary>
    private double arbeitsStundenTag;
    private double arbeitsStundenWoche;
    /// <summary>
    /// Both starts are full DateTime values, so the date part is stored alongside the time of day
    /// exactly as assigned.
    /// </summary>
    private DateTime arbeitsBeginn;
    private TimeSpan dailyWorkbreak;
    private DateTime pausenBeginn;
    private string name;
    private BaustellenType baustellenTyp;
    /// <summary>
    /// These TimeSpan values may be negative or zero; nothing here rejects either.
    /// </summary>
    private TimeSpan bearbeitungsDauer;
    private TimeSpan zeitVersatz;

    private activityType aktivitaetTyp;
    private startTypeActivity startTypeAktivitaet;
    private workUnits unit;

    private startTypeGlobalActivity startTypeGlobalAktivitaet;

    private startTypeWorkStep startTypeWorkStep;

    private costType costTypePartialWork;



    private cost costPartialWork;

    /// <summary>
    /// Every list starts as null, so a caller must assign a list before adding items or reading
    /// Count.
    /// </summary>
    private List<object> selectedModule;
    private List<ID_LongLink> selectedModuleLink;

    private List<object> selectedGeschosse;
    private List<ID_LongLink> selectedGeschosseLink;

    private List<object> selectedObjekte;
    private List<ID_LongLink> selectedObjekteLink;

    /// <summary>
    /// Stays Guid.Empty until set, which callers cannot tell apart from a Guid assigned as empty.
    /// </summary>
    private Guid vorgängerID;

    public DateTime _AnfangsDatum
    {
      get
      {
        return this.anfangsDatum;
      }

      set
      {
        this.anfangsDatum = value;
      }
    }

    public DateTime _EndDatum
    {
      get
      {
        return this.endDatum;
      }

      set
      {
        this.endDatum = value;
      }
    }

    public double _ArbeitsStundenTag
    {
      get
      {
        return this.arbeitsStundenTag;
      }

      set
      {
        this.arbeitsStundenTag = value;
      }
    }

    public double _ArbeitsStundenWoche
    {
      get
      {
        return this.arbeitsStundenWoche;
      }

      set
      {
        this.arbeitsStundenWoche = value;
      }
    }

    public DateTime _ArbeitsBeginn
    {
      get
      {
        return this.arbeitsBeginn;
      }

      set
      {
        this.arbeitsBeginn = value;
      }
    }

    public TimeSpan _DailyWorkBreak
    {
      get
      {
        return this.dailyWorkbreak;
      }

      set
      {
        this.dailyWorkbreak = value;
      }
    }

    public DateTime _PausenBeginn
    {
      get
      {
        return this.pausenBeginn;
      }

      set
      {
        this.pausenBeginn = value;
      }
    }

    public string _Name
    {
      get
      {
        return this.name;
      }

      set
      {
        this.name = value;
      }
    }

    public BaustellenType _BaustellenTyp
    {
      get
      {
        return this.baustellenTyp;
      }

      set
      {
        this.baustellenTyp = value;
      }
    }

    public TimeSpan _BearbeitungsDauer
    {
      get
      {
        return this.bearbeitungsDauer;
      }

      set
      {
        this.bearbeitungsDauer = value;
      }
    }

    public TimeSpan _ZeitVersatz
    {
      get
      {
        return this.zeitVersatz;
      }

      set
      {
        this.zeitVersatz = value;
      }
    }

    public activityType _AktivitaetTyp
    {
      get
      {
        return this.aktivitaetTyp;
      }

      set
      {
        this.aktivitaetTyp = value;
      }
    }

    public startTypeActivity _StartTypeAktivitaet
    {
      get
      {
        return this.startTypeAktivitaet;
      }

      set
      {
        this.startTypeAktivitaet = value;
      }
    }

    public workUnits _Unit
    {
      get
      {
        return this.unit;
      }

      set
      {
        this.unit = value;
      }
    }

    public startTypeGlobalActivity _StartTypeGlobalAktivitaet
    {
      get
      {
        return this.startTypeGlobalAktivitaet;
      }

      set
      {
        this.startTypeGlobalAktivitaet = value;
      }
    }

    public startTypeWorkStep _StartTypeWorkStep
    {
      get
      {
        return this.startTypeWorkStep;
      }

      set
      {
        this.startTypeWorkStep = value;
      }
    }

    public costType _CostTypePartialWork
    {
      get
      {
        return this.costTypePartialWork;
      }

      set
      {
        this.costTypePartialWork = value;
      }
    }

    public cost _CostPartialWork
    {
      get
      {
        return this.costPartialWork;
      }

      set
      {
        this.costPartialWork = value;
      }
    }

    /// <summary>
    /// The getter hands out the stored list itself, so adding to or removing from the returned list
    /// changes this container's contents directly.
    /// </summary>
    public List<object> _SelectedModule
    {
      get
      {
        return this.selectedModule;
      }

      set
      {
        this.selectedModule = value;
      }
    }

    public List<ID_LongLink> _SelectedModuleLink
    {
      get
      {
        return this.selectedModuleLink;
      }

      set
      {
        this.selectedModuleLink = value;
      }
    }

    public List<object> _SelectedGeschosse
    {
      get
      {
        return this.selectedGeschosse;
      }

      set
      {
        this.selectedGeschosse = value;
      }
    }

    public List<ID_LongLink> _SelectedGeschosseLink
    {
      get
      {
        return this.selectedGeschosseLink;
      }

      set
      {
        this.selectedGeschosseLink = value;
      }
    }

    public List<object> _SelectedObjekte
    {
      get
      {
        return this.selectedObjekte;
      }

      set
      {
        this.selectedObjekte = value;
      }
    }

    public List<ID_LongLink> _SelectedObjekteLink
    {
      get
      {
        return this.selectedObjekteLink;
      }

      set
      {
        this.selectedObjekteLink = value;
      }
    }

    /// <summary>
    /// The property name keeps its umlaut, so any lookup of this property by name must spell it
    /// exactly that way.
    /// </summary>
    public Guid _VorgängerID
    {
      get
      {
        return this.vorgängerID;
      }

      set
      {
        this.vorgängerID = value;
      }
    }
  }
}
