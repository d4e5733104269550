/*
 * Holds construction invoices, a list of sealed ones plus one open current invoice, and replays
 * their completed tags in date order to split bodies. TraverseCutOrder gathers the completed tags
 * from all invoices' areas up to a date. For each tag it cuts every remaining body that carries
 * the tag and lies in the area, stamps the inside pieces and returns them grouped per tag, while
 * outside pieces go on to later tags. SealCurrentInvoice moves the open invoice into the sealed
 * list and starts a new one.
 */
using selneVo;
using solsaBex;
using caldero;
using fennoNor;
using fennoNor.garvotor_common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public sealed class NegativeModel : SerializationInterface
    {
        #region Constructor

        public NegativeModel()
        {
            _sealedInvoices = new List<PartialInvoice>();
            _currentInvoice = new PartialInvoice();

            Name = "negativeModel";
        }

        #endregion

        #region Properties

        public string Name { get; set; }

        public IReadOnlyList<PartialInvoice> SealedInvoices => _sealedInvoices.AsReadOnly();
        public PartialInvoice CurrentInvoice => _currentInvoice;

        /// <summary>
        /// Builds a new list on each call, with the current invoice last.
        /// </summary>
        public IReadOnlyList<PartialInvoice> AllInvoices => _sealedInvoices.Append(_currentInvoice).ToList().AsReadOnly();

        #endregion

        #region Methods

        public delegate void Progress(string tag, string invoice, string area, DateTime date);

        #region External Methods

        /// <summary>
        /// Appends to the sealed list without calling Seal on the invoice.
        /// </summary>
        public void Add(PartialInvoice invoice)
        {
            _sealedInvoices.Add(invoice);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Liefert jeweils die Aktuell gerade neuen Körper zurück
        /// </summary>
        public IReadOnlyList<(DateTime, IReadOnlyList<ICuttable>)>
            TraverseCutOrder(IReadOnlyList<ICuttable> bodies, DateTime endDate, out IReadOnlyList<ICuttable> bodiesLeft, Progress progressCallback = null)
        {
            // Flattens the invoices into (tag, invoice, area) triples. OrderBy is stable, so tags
            // with equal dates keep invoice order, with sealed invoices before the current one.
            // Example: tags completed on day 1 and day 3 with an endDate of day 2 leave only the
            // day 1 tag.
            var areas = _sealedInvoices.Append(_currentInvoice).SelectMany(i =>
                i.Areas.Select(a => (i, a))).SelectMany(t =>
                    t.a.CompletedTags.Select(tag => (tag, t.i, t.a))).Where(t =>
                        t.Item1.CompletedDate <= endDate).OrderBy(t => t.Item1.CompletedDate).ToList();

            // Pairs each body with the areas already used to cut it, so a piece is never cut twice
            // by the same area.
            var remaining = bodies.Select(b => (b, new HashSet<ConstructionArea>())).ToList();

            var result = new List<(DateTime, IReadOnlyList<ICuttable>)>();

            foreach (var a in areas)
            {
                // Areas without polylines are skipped before the progress callback is invoked.
                if (a.Item3.PolyLines.Count == 0)
                    continue;

                var thisCnt = new List<ICuttable>();

                progressCallback?.Invoke(a.Item1.Tag.Value, a.Item2.Name, a.Item3.Name, a.Item1.CompletedDate);

                // A tight tolerance is pushed for the cuts of this tag and popped after the body
                // loop.
                valtenia.VectorGeometry.Global.PushEpsilon(1e-12, 1e-12, nameof(TraverseCutOrder));

                // Walking backwards keeps lower indices valid after RemoveAt. Pieces appended
                // during this pass sit above the start index, so they are not revisited for this
                // tag.
                for(int i = remaining.Count - 1; i >= 0; i--)
                {
                    var (b, idDone) = remaining[i];

                    if (!b.GetTags().Contains(a.Item1.Tag))
                        continue;

                    if (idDone.Contains(a.Item3))
                        continue;

                    if (!b.InArea(a.Item3.InsideTest))
                        continue;

                    if(!b.TryCut(a.Item3.InsideTest, out var inside, out var outside))
                        continue;

                    // A body that yields no inside part stays in remaining unchanged.
                    if (inside == null)
                        continue;

                    remaining.RemoveAt(i);

                    if(outside != null)
                    {
                        // A fresh copy of the set, extended by this area, is shared by all outside
                        // pieces of this cut, and the parent's set is left alone. If outside is
                        // null, the body just leaves remaining.
                        var hs = idDone.ToHashSet();
                        hs.Add(a.Item3);

                        foreach(var o in outside)
                        {
                            remaining.Add((o, hs));
                        }
                    }

                    foreach(var body in inside)
                    {
                        foreach(var leaf in body.GetLeafs())
                        {
                            // Every leaf of each inside piece is stamped with the tag, the
                            // completion date, the invoice, the area and the source body id.
                            var newProps = leaf.VolumeObject.Properties.Get();

                            newProps.AddOrReplace(new PropertyString(
                                "GARVOTOR_CONSTRUCTIONTAG_TYPE",
                                    "Tag: " + a.Item1.Tag.Type.GetDescription() + "-" + a.Item1.Tag.Value,
                                    "", true, true, PropertySources.Default));

                            newProps.AddOrReplace(new PropertyString(
                                "GARVOTOR_IMPORT_TIME",
                                    a.Item1.CompletedDate.ToShortDateString(),
                                    "", true, true, PropertySources.Default));

                            newProps.AddOrReplace(new PropertyString(
                                "GARVOTOR_CONSTRUCTIONAREA_INVOICE",
                                    a.Item2.Name,
                                    "", true, true, PropertySources.Default));

                            newProps.AddOrReplace(new PropertyString(
                                "GARVOTOR_CONSTRUCTIONAREA_AREA",
                                    a.Item3.Name,
                                    "", true, true, PropertySources.Default));

                            newProps.AddOrReplace(new PropertyString(
                                "GARVOTOR_CONSTRUCTIONAREA_SOURCEBODYGUID",
                                    body.SourceGuid.ToString(),
                                    "", true, true, PropertySources.Default));

                            // The area's own properties are cloned onto the leaf after the fixed
                            // entries.
                            foreach(var prop in a.Item3.Properties)
                            {
                                newProps.AddOrReplace(prop.CloneBase());
                            }
                        }
                        thisCnt.Add(body);
                    }
                }

                valtenia.VectorGeometry.Global.PopEpsilon();

                // Tags that cut nothing add no entry, so the result holds one non-empty group per
                // cutting tag, in tag order.
                if (thisCnt.Count > 0)
                {
                    result.Add((a.Item1.CompletedDate, thisCnt.AsReadOnly()));
                }
            }
            // bodiesLeft holds the uncut bodies and outside pieces, without the area sets.
            bodiesLeft = remaining.Select(n => n.Item1).ToList().AsReadOnly();
            return result.AsReadOnly();
        }

        public IReadOnlyList<(DateTime, IReadOnlyList<ICuttable>)>
            TraverseCutOrder(IReadOnlyList<ICuttable> bodies, DateTime startDate, DateTime endDate, out IReadOnlyList<ICuttable> bodiesLeft, Progress progressCallback = null)
        {
            // The full cut up to endDate runs first, so bodiesLeft reflects earlier tags too; only
            // groups dated before startDate are dropped from the returned list.
            var cut = TraverseCutOrder(bodies, endDate, out bodiesLeft, progressCallback);

            return cut.Where(t => t.Item1>=startDate).ToList().AsReadOnly();
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if(cb.SerializationVersion==1)
            {
                cb.AddGenericObjectList(_sealedInvoices);
                cb.AddObject(_currentInvoice);
                // The value returned by AddString is assigned back, so Name takes whatever the
                // callback yields.
                Name = cb.AddString(Name);
            }
        }

        public PartialInvoice SealCurrentInvoice()
        {
            _currentInvoice.Seal();
            _sealedInvoices.Add(_currentInvoice);
            // The sealed invoice stays in the list, and the caller receives the fresh open
            // invoice.
            _currentInvoice = new PartialInvoice();

            return _currentInvoice;
        }

        #endregion

        #endregion

        #region Private Fields

        private readonly List<PartialInvoice> _sealedInvoices;
        private PartialInvoice _currentInvoice;

        #endregion
    }
}
