/*
 * Holds one surveyed line: an ordered list of survey points, together with a name, code, id,
 * state, group, line type and free key/value data. The JSON attributes map the line's main
 * properties to fixed property names. IsClosed compares the first and last points.
 * CreatePointSequenceWithoutArcs copies each point and its radius into a
 * torvaRel.CommonDataNamedLine and lets that class turn arcs into straight segments using the
 * given angle.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace bridaVo {
	public class surveyLine : ISurvey, isl_interface_commonDataNamedLine {
		protected List<surveyPoint> _pointList = new List<surveyPoint>();
		protected string _name = "";
		protected string _lineCode = "";

		private string _id = "";
		Dictionary<string, string> _data = new Dictionary<string, string>();

		private lineType _myType = lineType.undefined;
		private string _state = "";
		private string _lineGroup = "";

		public surveyLine() { }

		/// <summary>
		/// Returns the live list, so callers can change the points without going through AddPoint.
		/// </summary>
		[JsonProperty(PropertyName = "Punktliste", Required = Required.Always)]
		public List<surveyPoint> PointList => _pointList;

		[JsonProperty(PropertyName = "Zustand", Required = Required.Always)]
		public string State {
			get { return _state; }
			set { _state = value; }
		}
		[JsonProperty(PropertyName = "Gruppe", Required = Required.AllowNull)]
		public string Group {
			get { return _lineGroup; }
			set { _lineGroup = value; }
		}

		[JsonProperty(PropertyName = "ID", Required = Required.Always)]
		public string Id {
			get { return _id; }
			set { _id = value; }
		}

		public string LineCode {
			get { return _lineCode; }
			set { _lineCode = value; }
		}
		public string Name {
			get { return _name; }
			set { _name = value; }
		}
		[JsonProperty(PropertyName = "Linientyp", Required = Required.Always)]
		public lineType MyType {
			get { return _myType; }
			set { _myType = value; }
		}

		public Dictionary<string, string> Data { get => _data; set => _data = value; }

		public void AddPoint(surveyPoint P) {
			_pointList.Add(P);
		}

		public void AddPoints(IEnumerable<surveyPoint> points) {
			_pointList.AddRange(points);
		}

		/// <summary>
		/// Requires at least four points, so three corners plus a repeated start count as closed;
		/// three points are never closed, even if the first equals the last. The ends must lie
		/// closer than 0.000001.
		/// </summary>
		public bool IsClosed() {
			if (_pointList.Count > 3) {
				return GeoTool.Get().PointDistance(_pointList.First(), _pointList.Last()) < 0.000001;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Builds a fresh line on each call, so the angle and the current points are applied anew
		/// every time.
		/// </summary>
		public IReadOnlyList<Point> CreatePointSequenceWithoutArcs(double angle) {
			var thisLine = new torvaRel.CommonDataNamedLine();
			foreach (var surveyPoint in _pointList) {
				thisLine.AddVertex(surveyPoint.X, surveyPoint.Y, surveyPoint.Z, surveyPoint.IF_GetRadius());
			}

			return thisLine.CreatePointSequenceWithoutArcs(angle);
		}

		/// <summary>
		/// Returns a new list that holds the same point objects.
		/// </summary>
		public List<isl_interface_commonDataNamedLineVertex> IF_GetVertexList() {
			return _pointList.ToList<isl_interface_commonDataNamedLineVertex>();
		}
	}

}
