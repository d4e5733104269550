/*
 * Queues a zoom correction for the graphics module. The constructor checks its arguments and
 * copies the module, point size and minimum factor at creation, so later option changes do not
 * affect an instance already queued. ViewFunction then runs Graphic.MinimalZoomOrZoomOut with
 * those values and reports true.
 */
using System;
using GeometrieManager;
using lorlaZa;

namespace caldeTec
{
    public class ViewFunctionMinimalZoomOrZoomOut : ViewFunctionBase
    {
        readonly private Graphic _view;
        readonly private graphicDataSourceModule _gi;
        readonly private double _pointSize;
        readonly private double _minimalFactor;

        public ViewFunctionMinimalZoomOrZoomOut(Graphic view, Data.Options options)
        {

            if (options == null)
                throw new ArgumentNullException(nameof(options));
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            this._view = view;
            // Rejects a Graphic whose setGraphic has not yet run.
            if (view._GI == null)
                throw new ArgumentNullException(nameof(_gi));
            this._gi = view._GI;
            this._pointSize = options._Punktgroesse;
            this._minimalFactor = view.minimalFactor;

        }


        public override bool ViewFunction()
        {
             _view?.MinimalZoomOrZoomOut(_gi, _pointSize, _minimalFactor);

            return true;
        }
    }
}
