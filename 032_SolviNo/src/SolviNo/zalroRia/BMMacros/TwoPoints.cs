/*
 * Defines an edge construction given by two point identities, Start and End, of a BmMacro. GetEdge
 * asks a station for the positions of both points under a variable context and builds an edge from
 * them. Draw uses that edge to render a red line, and GetDependencies lists the two points plus
 * what every station of the macro reports for them. ExternalKey is kept unique against the macro's
 * external edges. Serialization has two phases: the first stores the name, Guid and key, and the
 * second resolves Start and End by Guid against the parent macro and sets Macro.
 */
using lorlaZa;
using solsaBex;
using ObreDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro
    {
        public static partial class EdgeConstruction
        {
            public sealed class TwoPoints : IEdgeConstruction, IStationedDrawable
            {
                /// <summary>
                /// Shared category label for the Start, End and Name properties in the property
                /// grid.
                /// </summary>
                const string CAT_NAME = "Kantenkonstruktion über 2 Punkte";

                /// <summary>
                /// Leaves Macro, Start, End, Name and Guid at their defaults; within this class the
                /// serialization methods are what fill them afterwards.
                /// </summary>
                private TwoPoints()
                {
                }

                /// <summary>
                /// Each instance built here gets a new Guid, independent of the name or the points.
                /// </summary>
                public TwoPoints(string name, PointIdentity start, PointIdentity end, BmMacro macro)
                {
                    this.Macro = macro;

                    this.Name = name;
                    this.Start = start;
                    this.End = end;
                    this.Guid = Guid.NewGuid();

                }

                [Editable(true), ReadOnly(false), DisplayName("Startpunkt"), Category(CAT_NAME)]
                public PointIdentity Start
                {
                    get;
                    set;
                }

                [Editable(true), ReadOnly(false), DisplayName("Endpunkt"), Category(CAT_NAME)]
                public PointIdentity End
                {
                    get;
                    set;
                }

                [Editable(true), ReadOnly(false), DisplayName("Name"), Category(CAT_NAME)]
                public string Name
                {
                    get;
                    set;
                }


                [Browsable(false)]
                public Guid Guid { get; private set; }



                /// <summary>
                /// Entspricht dem BmMacro, innerhalb dessen das Objekt definiert ist
                /// </summary>
                [Browsable(false)]
                public BmMacro Macro { get; private set; }

                string _externalKey;
                [DisplayName("Schlüssel für externe Triangulation")]
                public string ExternalKey
                {
                    get
                    {
                        return _externalKey;
                    }
                    set
                    {
                        // Null, empty or whitespace-only input clears the key to null instead of
                        // storing blanks.
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            _externalKey = null;
                            return;
                        }

                        // Compares the new key with every external edge of the macro using
                        // CommonEdgeNameEquality, so Macro must be set. Example: setting "K1"
                        // while another listed edge already has a matching key throws
                        // InvalidOperationException, and the old value stays.
                        var found = Macro.ExternalEdges.FirstOrDefault(e => CommonEdgeNameEquality.Equals(value, e.ExternalKey));
                        if (found != null)
                            throw new InvalidOperationException($"Mit dem externen Schlüssel {value} wurde bereits ein Edge registriert ({found})");
                        _externalKey = value;
                    }
                }

                public valtenia.VectorGeometry.Edge GetEdge(IStation station, IConstructionVariableContext variableContext)
                {

                    // Positions come from the station, so the same construction can yield a
                    // different edge for each station and variable context.
                    var start = station.GetPoint(this.Start, variableContext);
                    var end = station.GetPoint(this.End, variableContext);

                    return new valtenia.VectorGeometry.Edge(start, end);

                }

                public bool ShouldRedraw(string fieldName)
                {
                    // Only Start and End change the drawn geometry; changes to Name or ExternalKey
                    // return false.
                    return fieldName == nameof(Start) || fieldName == nameof(End);
                }

                public override string ToString()
                {
                    // A null name is shown as an empty string.
                    return this.Name ?? "";
                }

                /// <summary>
                /// The construction has no expressions, so there is nothing to rename.
                /// </summary>
                public void RenameExpressionVariable(string oldName, string newName)
                {
                    return;
                }

                /// <summary>
                /// As an iterator, the cache check runs on first enumeration rather than when the
                /// method is called.
                /// </summary>
                public IEnumerable<object> GetDependencies(IDependencyCache cache)
                {
                    if (cache.HasCached(this))
                        yield break;

                    yield return Start;
                    yield return End;

                    foreach (var station in Macro.Stations.Values)
                    {


                        // Every station of the macro is asked about both points, so the list grows
                        // with the number of stations.
                        foreach (var d in station.GetDependencies(Start, cache))
                            yield return d;

                        foreach (var d in station.GetDependencies(End, cache))
                            yield return d;
                    }

                }

                public void DefineSerializationData(caldero.SerializationCallback cb)
                {
                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {
                        // Each value is assigned back, so the same code both writes and, in read
                        // mode, restores the name and Guid.
                        this.Name = cb.AddString(Name);
                        this.Guid = cb.AddGUID(Guid);
                        _externalKey = cb.AddString(_externalKey);
                        // An empty stored key is read back as null, matching what the ExternalKey
                        // setter stores for blank input.
                        if (string.IsNullOrEmpty(_externalKey))
                            _externalKey = null;
                    }
                }

                public void PostDefineSerializationData(caldero.SerializationCallback cb, BmMacro parent)
                {
                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {

                        // A missing point is written as Guid.Empty.
                        var startknotenGuid = cb.AddGUID(Start?.Guid ?? Guid.Empty);
                        var endKnotenGuid = cb.AddGUID(End?.Guid ?? Guid.Empty);

                        if (cb.IsReadMode())
                        {

                            // Macro is only assigned here in read mode; in write mode the current
                            // Macro is kept.
                            Start = parent.PointIdentities[startknotenGuid];
                            End = parent.PointIdentities[endKnotenGuid];
                            Macro = parent;


                        }
                    }
                }

                /// <summary>
                /// Color, fill mode and line style are added before the line so that they apply to
                /// it, and highlight mode wraps only the line.
                /// </summary>
                public void Draw(localDisplayList displayList, Station station, StationedDrawableOptions options, IConstructionVariableContext variables)
                {
                    displayList.AddAdaptiveModesOn();
                    displayList.AddBorderFillModes(true, false);
                    displayList.AddColorDef(Color.Red);
                    displayList.AddLineStyle(new GARVOTORStyleLine() { Linienstrich = DashStyle.Solid, Linienbreite = 2 });

                    if (options.Highlight)
                        displayList.StartHighlightMode(false);

                    var edge = GetEdge(station, variables);
                    // Width scales with the options. Example: a ThicknessScale of 0.5 gives 3.0 ×
                    // 0.5 = 1.5.
                    displayList.AddLine2D((InterfacePointBase)edge.StartPoint, (InterfacePointBase)edge.EndPoint, 3.0 * options.ThicknessScale);

                    if (options.SetConnectedObject)
                        displayList.SetConnectedObject(this);

                    if (options.Highlight)
                        displayList.StopHighlightMode();
                }

                public IEnumerable<PointIdentity> GetLocalIdentities()
                {
                    yield return Start;
                    yield return End;
                }

                /// <summary>
                /// Gives this construction a new Guid and passes the reset on to its local
                /// expressions; since there are none, only the construction's own Guid changes.
                /// </summary>
                void IMacroComponentId.ResetGuids()
                {
                    Guid = Guid.NewGuid();
                    foreach (var e in GetLocalExpressions())
                        ((IMacroComponentId)e).ResetGuids();
                }

                public IEnumerable<Expression> GetLocalExpressions()
                {
                    // Two fixed points carry no expressions, so the sequence is empty.
                    yield break;
                }

                public void RenamePointVariables(string oldName, string newName)
                {
                    return;

                }
            }

        }
    }
}
