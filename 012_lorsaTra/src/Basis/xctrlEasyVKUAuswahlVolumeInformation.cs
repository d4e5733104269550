/*
 * Two grid-selection controls share one selection base. The first collects volume items from
 * either the project-wide cuttables or the GM module only. It keeps those lying inside a
 * polyline's triangulated area and wraps each in a generic display item made by a cached compiled
 * factory. It then turns the user's selection into construction properties. The second lists DGM
 * horizons. Both fill their grid on load and, once the parent form is shown, group a column when
 * it holds more than one distinct value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using solsaBex;
using zendaZa.garvotor_bauabschnitte;
using solvino.zalroRia;
using static solvino.zalroRia.MeshMedic;
using valtenia.VectorGeometry;
using solvino.drareTra;
using System.Reflection;
using System.Linq.Expressions;
using caltaBex;
using fennoNor.Extensions.Generic;

namespace lorsaTra.Basis
{
    public class xctrlEasyVKUAuswahlVolumeInformation : xctrlEasyVKUAuswahlBase<xctrlEasyVKUAuswahlVolumeInformation.DisplayItem>
    {
        /// <summary>
        /// Set only by the polyline constructors; the load handler triangulates its edges to get
        /// the area that items must lie in.
        /// </summary>
        private readonly GeometrieManager.GeoObjectPolyline _polyLine;
        /// <summary>
        /// Under the parameterless constructor this stays at its default, None (0), so the load
        /// switch adds no items.
        /// </summary>
        private readonly Sources _source;

        public xctrlEasyVKUAuswahlVolumeInformation()
        {
            GridFieldNames = new Dictionary<string, string>
            {
                { "Name", "Name" },
                { "Source", "Quelle" }
            };
        }

        public xctrlEasyVKUAuswahlVolumeInformation(GeometrieManager.GeoObjectPolyline polyline)
            : this()
        {
            _polyLine = polyline;
            _source = Sources.All;
        }

        /// <summary>
        /// Chains through the polyline constructor, which first sets All, and then replaces that
        /// with the given source.
        /// </summary>
        public xctrlEasyVKUAuswahlVolumeInformation(GeometrieManager.GeoObjectPolyline polyline, Sources source)
            : this(polyline)
        {
            _source = source;
        }

        protected override void xctrlEasyAuswahl_Load(object sender, EventArgs e)
        {
            base.xctrlEasyAuswahl_Load(sender, e);
            var items = new List<DisplayItem>();
            // None and any unknown value fall to the default branch and leave the list empty.
            switch (_source)
            {
                case Sources.GmOnly:
                    items.AddRange(LoadGM().Select(i => DisplayItem.FromInfo(i)));
                    break;
                case Sources.All:
                    items.AddRange(LoadAll().Select(i => DisplayItem.FromInfo(i)));
                    break;
                case Sources.None:
                default:
                    break;
            }

            // The polyline edges are triangulated, and the triangles feed a 2D inside test. Items
            // whose InArea check fails against it are dropped. Every RawInfo must implement
            // ICuttable, or the cast throws.
            var tris = LineOffsetTriangulator.Triangulate(_polyLine.ToEdges().ToList(), null, null, null, null, false, false);
            InsideTest2D inside = new InsideTest2D(tris);
            items.RemoveAll(o => !((ICuttable)o.RawInfo).InArea(inside));

            // When nothing remains, the control flags this and closes its parent form with false.
            // It returns before filling the grid or hooking the grouping handler.
            if (items.Count <= 0)
            {
                NoSelectableElements = true;
                SurfaceManagement.Functions.CloseParentForm(this, false);
                return;
            }

            AddItemRange(items);

            // Grouping is deferred until the form is displayed and works on the grid rows at that
            // point.
            ParentForm.Shown += (x,y) => GroupOnFormShowing();
        }

        IEnumerable<IVolumeInformation> LoadAll()
        {
            return projectManagermentInterface._Instance.GetCuttables(false, true).OfType<IVolumeInformation>();
        }

        IEnumerable<IVolumeInformation> LoadGM()
        {
            return ((ModuleBase)calvaTec.gmModuleInterface._Instance).GetCuttables(false, true).OfType<IVolumeInformation>();
        }

        private void GroupOnFormShowing()
        {
            // Reads the Source cell of data rows only, skipping group rows, and groups when two or
            // more distinct values appear. If every row shows "GM", no grouping happens.
            if (Enumerable.Range(0, gridViewLocalEntry.RowCount).Where(r => gridViewLocalEntry.IsDataRow(r)).Select(r => gridViewLocalEntry.GetRowCellValue(r, "Source")).Distinct().ContainsAtLeast(2))
                TryGroupColumn("Source");
        }

        /// <summary>
        /// Builds one construction property per selected item, branching on the concrete wrapper
        /// type produced by DisplayItem.FromInfo, and carries each item's Options across.
        /// </summary>
        public List<Bauabschnitt_ConstructionProperty> GetSelectedVolumeInfos()
        {
            List<Bauabschnitt_ConstructionProperty> list = new List<Bauabschnitt_ConstructionProperty>();
            foreach (DisplayItem item in GetSelectedItems())
            {
                Bauabschnitt_ConstructionProperty constructionProperty = new Bauabschnitt_ConstructionProperty()
                {
                    AdditionalOptions = item.Options
                };

                // Area layers become a layer selection with the macro guid as LayerDefID and
                // IsLayerDef true.
                if (item is DisplayItem<briraVik.calvaTec.DataStructures.CuttableGMAreaLayer> dItem)
                {
                    var info = dItem.Info;
                    constructionProperty.LayerInfo = new Bauabschnitt_ConstructionLayerSelection
                    {
                        LayerOZ = info.LayerOZ,
                        LayerName = info.LayerName,
                        LayerColor = info.LayerColor,
                        LayerDefID = info.LayerMacroGuid,
                        IsLayerDef = true
                    };
                    constructionProperty.VolumeInfo = info;
                }
                else if (item is DisplayItem<briraVik.calvaTec.DataStructures.CuttableGMAreaPosition> pItem)
                {
                    var info = pItem.Info;
                    constructionProperty.LayerInfo = new Bauabschnitt_ConstructionLayerSelection
                    {
                        LayerOZ = info.PositionOZ,
                        LayerName = info.PositionName,
                        LayerColor = info.PositionColor,
                        IsLayerDef = false
                    };
                    constructionProperty.VolumeInfo = info;
                }
                else if (item is DisplayItem<briraVik.calvaTec.DataStructures.CuttableGMLineConstruction> lcItem)
                {
                    var info = lcItem.Info;
                    constructionProperty.MacroInfo = new Bauabschnitt_ConstructionMacroSelection
                    {
                        MacroName = info.ConstructionMacroName,
                        MacroIndex = info.MacroIndex
                    };
                    constructionProperty.VolumeInfo = info;
                }
                else
                    constructionProperty.VolumeInfo = item.RawInfo;

                // Items whose volume info is null are left out, so the result can be shorter than
                // the selection.
                if (constructionProperty.VolumeInfo is not null)
                    list.Add(constructionProperty);
            }
            return list;
        }

        public enum Sources
        {
            None = 0,
            All = 1,
            GmOnly = 2
        }

        public abstract class DisplayItem
        {
            /// <summary>
            /// Static, so it is shared by every control instance. It holds one compiled delegate
            /// per concrete runtime info type.
            /// </summary>
            private static readonly Dictionary<Type, Func<IVolumeInformation, DisplayItem>> _factoryCache = new Dictionary<Type, Func<IVolumeInformation, DisplayItem>>();

            public abstract string DisplayString { get; }

            public abstract IBauabschnittOptions Options { get; set; }

            public abstract string Source { get; set; }

            public abstract IVolumeInformation RawInfo { get; }

            /// <summary>
            /// Creates a wrapper typed by the info's runtime type rather than the interface. On a
            /// cache miss it builds an expression that casts the parameter to that type, calls
            /// DisplayItem&lt;T&gt;.FromInfo, compiles it and caches it. For example, a
            /// CuttableGMAreaLayer yields DisplayItem&lt;CuttableGMAreaLayer&gt;, which is what the
            /// type checks in GetSelectedVolumeInfos match.
            /// </summary>
            public static DisplayItem FromInfo(IVolumeInformation info)
            {
                var type = info.GetType();
                if (_factoryCache.TryGetValue(type, out var fac))
                    return fac(info);

                var ctorInfo = typeof(DisplayItem<>).MakeGenericType(type).GetMethod(name: "FromInfo", bindingAttr: BindingFlags.Static | BindingFlags.Public);
                var parameter = Expression.Parameter(typeof(IVolumeInformation), "p");
                var lambda = Expression.Lambda<Func<IVolumeInformation, DisplayItem>>(Expression.Call(ctorInfo, Expression.Convert(parameter, type)), parameter).Compile();
                _factoryCache.Add(type, lambda);
                return lambda(info);
            }
        }

        public class DisplayItem<TInfo> : DisplayItem
            where TInfo : IVolumeInformation
        {
            /// <summary>
            /// Every wrapper starts with "GM" as its Source.
            /// </summary>
            public override string Source { get; set; } = "GM";

            public DisplayItem(TInfo volume)
            {
                Info = volume;
            }

            public TInfo Info { get; }

            public override IVolumeInformation RawInfo => Info;

            public override IBauabschnittOptions Options { get; set; }

            /// <summary>
            /// Routes through ToString, which returns the info's node display name.
            /// </summary>
            public override string DisplayString => ToString()!;

            public override string ToString()
            {
                return Info.GetNodeDisplayName();
            }

            public static DisplayItem FromInfo(TInfo info)
            {
                return new DisplayItem<TInfo>(info);
            }
        }
    }

    public class DgmSelection : xctrlEasyVKUAuswahlBase<DgmSelection.DgmHorizonGridWrapper>
    {
        public DgmSelection()
        {
            GridFieldNames = new Dictionary<string, string>
            {
                { "Name", "Name" },
                { "GroupName", "Blocks-/Geländename" }
            };
            // Allows up to 1000 horizons to be selected at once.
            MaxSelectableCount = 1000;
        }

        protected override void xctrlEasyAuswahl_Load(object sender, EventArgs e)
        {
            base.xctrlEasyAuswahl_Load(sender, e);
            // Wraps each horizon so the grid can bind to its Name and GroupName.
            var horizons = bridaVik.dgmModuleInterface._Instance.GetHorizonList().Select(h => new DgmHorizonGridWrapper(h)).ToList();
            AddItemRange(horizons);

            ParentForm.Shown += (x,y) => GroupOnFormShowing(horizons);
        }

        private void GroupOnFormShowing(IEnumerable<DgmHorizonGridWrapper> wrappers)
        {
            // Counts distinct group names in the captured wrapper list rather than in the grid
            // rows, and groups only when there is more than one.
            if (wrappers.Select(h => h.GroupName).Distinct().Count() > 1)
                TryGroupColumn("GroupName");
        }
        /// <summary>
        /// Exposes a horizon's display name and group name as read-only grid fields, while keeping
        /// the horizon itself for callers.
        /// </summary>
        public sealed class DgmHorizonGridWrapper
        {
            public DgmHorizonGridWrapper(bridaVik.DataStructures.dgmHorizon horizon)
            {
                Horizon = horizon;
            }

            public bridaVik.DataStructures.dgmHorizon Horizon { get; }

            public string Name => Horizon.GetDisplayName();
            public string GroupName => Horizon.IF_GetGroupName();
        }
    }
}
