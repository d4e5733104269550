/*
 * Turns a gm object's position overview into quantity data. GMObjectSourceQtyInfo resolves the
 * work object, records the volume and name, and takes a single snapshot of the positions when it
 * is constructed. PartialGMObjectSourceQtyInfo serves a filtered view of that same snapshot and
 * passes source, volume and name straight through from the whole model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelvaNix;
using System.Windows.Forms;
using briraVik;
using DevExpress.XtraTreeList;
using calvaTec.DataStructures;
using torvaRel;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using calvaTec;
using zendaZa.torvaRel.garvotor_ObjectStorage;
using solvino;

namespace briraVik.calvaTec.DataStructures
{
    public sealed class GMObjectSourceQtyInfo : SourceQtyInfo
    {
        private readonly gmWorkObject _work;
        private readonly IReadOnlyList<SourceQtyInfo.PositionToResult> _cachedQty;

        public GMObjectSourceQtyInfo(gmWorkObject work, double volume, string name)
        {
            _work = work;
            SourceVolume = volume;

            // A zero volume only adds an entry to the shared error list. Construction still
            // finishes, and the object is usable with volume 0.
            if (SourceVolume==0)
            {
                GARVOTOR_errorList._Instance.addError("-" + name + " hat keine Soll Busquantität");

            }

            SourceName = name;
            // This runs once and must come after _work is assigned. Later changes to the object's
            // positions are not seen by GetPositionValues.
            _cachedQty = GetQty();
        }

        public GMObjectSourceQtyInfo(gmObjectBase gmObject, double volume, string name)
            : this(gmModuleInterface._Instance.GetWorkObject(gmObject), volume, name) { }

        public override object Source => _work.gmObject;

        public override double SourceVolume { get; } 
        public override string SourceName { get; }

        private IReadOnlyList<SourceQtyInfo.PositionToResult> GetQty()
        {
            // ToList fixes the projected entries at this moment, so the cached list does not
            // re-run the query against the live object.
            return _work.gmObject.GetPositionOverview().Select(p => new SourceQtyInfo.PositionToResult(p.position, p.result, p.itemCollection)).ToList().AsReadOnly();
        }

        public override IReadOnlyList<SourceQtyInfo.PositionToResult> GetPositionValues()
        {
            return _cachedQty;
        }
    }

    public sealed class PartialGMObjectSourceQtyInfo : SourceQtyInfo
    {
        /// <summary>
        /// This predicate is tested against each entry of the whole model's cached list. Because
        /// the field is public, replacing it changes what later calls return.
        /// </summary>
        public Func<SourceQtyInfo.PositionToResult, bool> _filter;

        public PartialGMObjectSourceQtyInfo(GMObjectSourceQtyInfo wholeModel, Func<SourceQtyInfo.PositionToResult, bool> filter)
        {
            WholeModel = wholeModel;
            _filter = filter;
        }

        public GMObjectSourceQtyInfo WholeModel { get; }

        public override object Source => WholeModel.Source;

        public override double SourceVolume => WholeModel.SourceVolume;
        public override string SourceName => WholeModel.SourceName;

        public override IReadOnlyList<SourceQtyInfo.PositionToResult> GetPositionValues()
        {

            // The filter runs again on every call and builds a new list each time. For example, if
            // the whole model holds 5 entries and 2 match, the result holds 2.
            return WholeModel.GetPositionValues().Where(_filter).ToList().AsReadOnly();
        }
    }
}
