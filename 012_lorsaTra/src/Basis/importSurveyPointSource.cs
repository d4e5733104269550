using System.Collections.Generic;
using torvaRel;
using bridaVo;

namespace lorsaTra.Basis;

	/**
	 * Vergleich zweier Quellen
	 **/
	class importSurveyPointSource
	{
		/// <summary>
		/// Holds the outcome of comparing two survey point sources, one list per category. Every
		/// list starts empty, so readers can iterate without a null check unless a setter assigns
		/// null.
		/// </summary>
		List<surveyPoint> notAddedPoints = new List<surveyPoint>();		// new Coordinates, same name

		List<surveyPoint> addedPoints = new List<surveyPoint>();        // same coordinates, new name

		List<surveyPoint> sameCoordPoints = new List<surveyPoint>();    // same coordinates, same name

		List<CommonDataPointInfoEntry> renamedPoints = new List<CommonDataPointInfoEntry>();  // different name coordinate is not changed

		List<surveyPoint> editedPoints = new List<surveyPoint>();       // different coordinates, same name

		List<surveyPoint> removedPoints = new List<surveyPoint>();      // points exists only in first source...

		/// <summary>
		/// The setters replace the whole list rather than copying into it, so the caller and this
		/// object share the same list afterwards.
		/// </summary>
		public List<surveyPoint> NotAddedPoints { get => notAddedPoints; set => notAddedPoints = value; }
		public List<surveyPoint> AddedPoints { get => addedPoints; set => addedPoints = value; }
		public List<surveyPoint> SameCoordPoints { get => sameCoordPoints; set => sameCoordPoints = value; }
		public List<CommonDataPointInfoEntry> RenamedPoints { get => renamedPoints; set => renamedPoints = value; }
		public List<surveyPoint> EditedPoints { get => editedPoints; set => editedPoints = value; }
		public List<surveyPoint> RemovedPoints { get => removedPoints; set => removedPoints = value; }
	}
