/*
 * Converts line groups into a survey container. Every vertex of every line becomes a coded survey
 * point, and each line becomes a survey line over those points plus a code entry. The constructors
 * only fix which groups are read, and ImportLineSource does the conversion.
 */
using valtenia.VectorGeometry;
using torvaRel;
using caltaBex;
using WelvaNix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace bridaVo
{
    public class LineSourceSurveyImport
    {

        private List<CommonDataLineGroupBase> _lineGroups;
        /// <summary>
        /// One container is reused for every import, so a container returned earlier is cleared and
        /// refilled by the next call.
        /// </summary>
        private dataContainer _data = new dataContainer();

        public LineSourceSurveyImport(CommonDataLineSource source)
        {
            // ToList takes a snapshot, so groups added to the source later are not read.
            _lineGroups = source.LineGroupList.ToList();
        }

        public LineSourceSurveyImport(List<CommonDataLineGroupBase> lineGroupList)
        {
            // The caller's list is kept by reference, so later changes to it show up in the next
            // import.
            _lineGroups = lineGroupList ?? throw new ArgumentNullException(nameof(lineGroupList));

        }

        public LineSourceSurveyImport(CommonDataLineGroupBase lineGroup)
        {
            if (lineGroup == null)
            {
                throw new ArgumentNullException(nameof(lineGroup));
            }
            _lineGroups = new List<CommonDataLineGroupBase>() { lineGroup };
        }

        //this function converts points and lines and saves it in the db of the core
        public ISurveyContainer ImportLineSource()
        {

            _data.Clear();

            foreach (var linegroup in _lineGroups)
            {
                for (int i = 0; i < linegroup.GetLineCount(); i++)
                {
                    var actline = linegroup.GetLineAt(i);

                    List<surveyPoint> spList = new List<surveyPoint>();

                    foreach (var v in actline.VertexList)
                    {
                        surveyPoint sp = new surveyPoint();
                        sp.Code = actline.LineCode;
                        sp.X = v.X;
                        sp.Y = v.Y;
                        sp.Z = v.Z;
                        _data.PointList.AddPoint(sp);
                        spList.Add(sp);
                    }
                    surveyLine sl = new surveyLine();

                    sl.LineCode = actline.LineCode;
                    // A closed line becomes an area and an open one a line.
                    sl.MyType = actline.IsClosed() ? lineType.area : lineType.line;
                    sl.Name = actline.Name;
                    // The line gets its own copy of the list, but its points are the same objects
                    // held in PointList.
                    sl.AddPoints(new List<surveyPoint>(spList));

                    // One code entry is added per line, so two lines with the same code give two
                    // entries.
                    _data.CodeList.Add(new surveyCode() { MyType = lineType.line, PointCode = actline.LineCode });
                    _data.LineList.Add(sl);

                }
            }
            return _data;
        }
    }
}
