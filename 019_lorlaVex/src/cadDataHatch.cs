/*
 * Defines a hatch base type and a solid hatch whose outline is a list of loops, each holding one
 * named line. Drawing only proceeds when the entity drawing state can be set; it then emits every
 * loop's line into the shared display list in list order and resets that state afterwards.
 */
using valtenia;
using GeometrieManager;
using torvaRel;
using lorlaZa;
using System.Collections.Generic;
using galnono;

namespace lorlaVex
{
    public class cadDataHatchBase : cadDataCurveBase2D
    {

        public cadDataHatchBase() : base()
        {
        }

    }

    public class cadDataHatchSolid : cadDataHatchBase
    {

        private List<hatchLoop> loopList = new List<hatchLoop>();
        public List<hatchLoop> LoopList
        {
            get { return loopList; }
            set { loopList = value; }
        }


        private List<cadDataCurveBase2D> geometryList = new List<cadDataCurveBase2D>();
        public List<cadDataCurveBase2D> GeometryList
        {
            get { return geometryList; }
            set { geometryList = value; }
        }



        public cadDataHatchSolid() : base()
        {
        }

        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            // When setup fails the method returns before drawing, so ResetEntityDrawingData runs
            // only after a successful setup.
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }

            localDisplayList GL = drawContext.InternalGL;

            foreach (hatchLoop loop in loopList)
            {
                bool change = loop.internalLine.drawObject(GL);
            }

            ResetEntityDrawingData(drawContext);
        }


        public class hatchLoop
        {
            public torvaRel.CommonDataNamedLine internalLine = new CommonDataNamedLine();
        }
    }
}
