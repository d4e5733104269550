using System;
using System.Collections.Generic;

namespace talbeNia
	{
	/// <summary>
	/// Spatialer Filter basierend auf dem Filter-Framework und einem Polygon.
	/// </summary>
	public class filterSpatialStandardCategories : filterFramework.filterSpatialInsidePolygon
		{

		/// <summary>
		/// Liste der aktuell vorhandenen Daten-Kategorien.
		/// </summary>
		List<filterSpartialStandardCategory> spartialCategories = new List<filterSpartialStandardCategory>();


		public filterSpatialStandardCategories()
			{
			}


		/// <summary>
		/// The setter replaces the list and does not copy it, so the caller and the filter share
		/// the same list.
		/// </summary>
		public List<filterSpartialStandardCategory> SpartialCategories
			{
			get { return this.spartialCategories; }
			set { this.spartialCategories = value; }
			}


		/// <summary>
		/// Version 1 (05.03.2015)
		/// </summary>
		public override void DefineSerializationData(caldero.SerializationCallback cb)
			{
			// Version 1 adds nothing beyond the base class; the category list is not serialised
			// here.
			cb.HandleVersion(1);
			int theVersion = cb.SerializationVersion;
			base.DefineSerializationData(cb);
			}
		}
	}
