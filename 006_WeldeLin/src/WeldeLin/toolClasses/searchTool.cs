/*
 * Filters and searches the manholes, pipes and connectors held by WeldeLin. FilterMember stores
 * one criterion per field, each with an Active flag, and CreateObjectFilter turns them into Filter
 * predicates paired with those flags; the list it returns does not apply the flags itself.
 * searchTool supplies case-insensitive substring matching and getSearchResult, which scans one
 * object dictionary by name, material or diameter text. IsValid accepts an item only when every
 * filter passed to it accepts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using fennoNor;
using WeldeLin;

namespace WeldeLin.toolClasses
{
	public class FilterMember
	{
		/// <summary>
		/// Being a struct, a criterion copied into a local variable is detached; set Active and
		/// CriteriaValue on the FilterMember field itself.
		/// </summary>
		public struct FilterCriteria<T>
		{
            public FilterCriteria(T value, bool active = false)
			{
				Active = active;
				CriteriaValue = value;
			}

			public bool Active { get; set; }
			public T CriteriaValue { get; set; }
		}

		/// <summary>
		/// Every criterion starts inactive, so these initial values matter only once a caller
		/// switches Active on.
		/// </summary>
		public FilterCriteria<string> Nummer = new FilterCriteria<string>(string.Empty);
		public FilterCriteria<string> Material = new FilterCriteria<string>(string.Empty);
		public FilterCriteria<double> Durchmesser = new FilterCriteria<double>(0);
		public FilterCriteria<entwTypeList> EntwaesserungsTyp = new FilterCriteria<entwTypeList>(entwTypeList.Mischwasser);
		public FilterCriteria<string> Bezeichnung = new FilterCriteria<string>(string.Empty);
		public FilterCriteria<GarvotorHausanschluss.haTypeList> AnschlussTyp = new FilterCriteria<GarvotorHausanschluss.haTypeList>(GarvotorHausanschluss.haTypeList.Hausanschluss);
		public FilterCriteria<double> VonTiefe = new FilterCriteria<double>(0);
		public FilterCriteria<double> BisTiefe = new FilterCriteria<double>(0);
		public FilterCriteria<int> Anzahl = new FilterCriteria<int>(0);
		public FilterCriteria<double> DiameterParentConnector = new FilterCriteria<double>(0);
		public FilterCriteria<double> WidthBiggestPipe = new FilterCriteria<double>(0);
		public FilterCriteria<bool> HasEndManhole = new FilterCriteria<bool>(true);
		public FilterCriteria<bool> IsTopSoilNew = new FilterCriteria<bool>(false);
		public FilterCriteria<string> Kostentraeger = new FilterCriteria<string>(string.Empty);

		/// <summary>
		/// The lambdas capture this instance, so they read CriteriaValue when they run, not when
		/// the list is built. String criteria left empty never match, because containsOneFilters
		/// returns false for them. With both depth bounds active, all three depth entries are
		/// active, so the single-bound entries apply as well. The parent-connector check needs a
		/// criterion above 0.001 and a match within 0.001, so 150 matches 150.0005 and a criterion
		/// of 0 matches nothing.
		/// </summary>
		public List<(IFilter<IFilterObject>, bool)> CreateObjectFilter()
		{
			var objectFilters = new List<(IFilter<IFilterObject>, bool)>
			{
				(new Filter<IFilterObject>(kanalObject => searchTool.containsOneFilters(kanalObject.Nummer, Nummer.CriteriaValue)), Nummer.Active),
				(new Filter<IFilterObject>(kanalObject => searchTool.containsOneFilters(kanalObject.Material, Material.CriteriaValue)), Material.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.DurchmesserMM == Durchmesser.CriteriaValue), Durchmesser.Active),
				(new Filter<IFilterObject>(kanalObject => kanalObject.EntwaesserungsTyp == EntwaesserungsTyp.CriteriaValue), EntwaesserungsTyp.Active),
				(new Filter<IFilterObject>(kanalObject => searchTool.containsOneFilters(kanalObject.Bezeichnung, Bezeichnung.CriteriaValue)), Bezeichnung.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.AnschlussTyp == AnschlussTyp.CriteriaValue), AnschlussTyp.Active),
				(new Filter<IFilterObject>(kanalObject => kanalObject.Schachttiefe >= VonTiefe.CriteriaValue || kanalObject.Schachttiefe <= BisTiefe.CriteriaValue), VonTiefe.Active && BisTiefe.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.Schachttiefe >= VonTiefe.CriteriaValue), VonTiefe.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.Schachttiefe <= BisTiefe.CriteriaValue), BisTiefe.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.Anzahl == Anzahl.CriteriaValue), Anzahl.Active),
				(new Filter<IFilterObject>(kanalObject => DiameterParentConnector.CriteriaValue > 0.001 && Math.Abs(kanalObject.DiameterParentConnector - DiameterParentConnector.CriteriaValue) <= 0.001), DiameterParentConnector.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.WidthBiggestPipe == WidthBiggestPipe.CriteriaValue), WidthBiggestPipe.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.HasEndManhole == HasEndManhole.CriteriaValue), HasEndManhole.Active),
				(new Filter<IFilterObject>(kanalObject =>kanalObject.IsTopSoilNew == IsTopSoilNew.CriteriaValue), IsTopSoilNew.Active),
				(new Filter<IFilterObject>(kanalObject => searchTool.containsOneFilters(kanalObject.Kostentraeger, Kostentraeger.CriteriaValue)), Kostentraeger.Active)
			};
			return objectFilters;
		}
	}

	public static class searchTool
	{
		/// <summary>
		/// Case-insensitive substring test; an empty filter matches everything, and a null argument
		/// throws. For example, "ab12" contains "B1".
		/// </summary>
		static bool containsFilter (string full, string filter)
		{
			if (full.ToUpper ().Contains (filter.ToUpper ()))
				return true;

			return false;
		}

		//Filterkriterien vorhanden
		public static bool containsOneFilters (string fullCrit, string filter)
		{
			if (filter == string.Empty) {
				return (false);
			}

			
			if (containsFilter (fullCrit,filter)) {
				return (true);
			}

			return false;
		}

        /// <summary>
        /// An empty filter means its field is ignored, both filters empty gives false, and two
        /// non-empty filters must both match; for example, ("K1", "k", "PVC", "") matches on the
        /// first field alone.
        /// </summary>
        public static bool containsTwoFilters(string fullCrit1, string filter1, string fullCrit2, string filter2)
        {
            if (filter1 != string.Empty && filter2 == string.Empty)
            {
                
                return (containsFilter(fullCrit1, filter1));
                
            }

            if (filter1 == string.Empty && filter2 != string.Empty)
            {
                
                return (containsFilter(fullCrit2, filter2));
                

            }

            if (filter1 != string.Empty && filter2 != string.Empty)
			{
				if (containsFilter (fullCrit1,filter1)) {


					if (containsFilter (fullCrit2,filter2)) {

						return (true);
					}

				}
			}

            return false;
        }

        /// <summary>
        /// Calls containsFilter directly, so an empty filterkrit returns every object of the chosen
        /// type; object types without a case here return an empty list.
        /// </summary>
        public static List<weldelinObjekt> getSearchResult(string filterkrit, IsybauObjectTypes oType, searchItem sItem)
        {
            
            List<weldelinObjekt> lResult = new List<weldelinObjekt>();

            switch(oType)
            {
                case IsybauObjectTypes.schacht:

                    foreach (GarvotorSchacht man in WeldeLin.Get().dictManholes.Values)
                    {

                        switch (sItem)
                        {
                            case searchItem.name:

                                if (containsFilter(man.Nummer, filterkrit))
                                {
                                    lResult.Add(man);
                                }
                                break;

                            case searchItem.material:

                                if (containsFilter(man.Material, filterkrit))
                                {
                                    lResult.Add(man);
                                }
                                break;

                            case searchItem.diameter:

                                // Diameter is matched as text, so a filter of "30" also matches
                                // 300 or 1300.
                                if (containsFilter(man.BasisDurchmesser.ToString(), filterkrit))
                                {
                                    lResult.Add(man);
                                }
                                break;
                        }
                    }
                    break;

                case IsybauObjectTypes.haltung:

                    foreach (GarvotorHaltung pip in WeldeLin.Get().dictPipes.Values)
                    {

                        switch (sItem)
                        {
                            case searchItem.name:

                                if (containsFilter(pip.Nummer, filterkrit))
                                {
                                    lResult.Add(pip);
                                }
                                break;

                            case searchItem.material:

                                if (containsFilter(pip.Material, filterkrit))
                                {
                                    lResult.Add(pip);
                                }
                                break;

                            case searchItem.diameter:

                                // For pipes, the diameter search uses Breite.
                                if (containsFilter(pip.Breite.ToString(), filterkrit))
                                {
                                    lResult.Add(pip);
                                }
                                break;
                        }
                    }
                    break;

                case IsybauObjectTypes.anschluss:

                    foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
                    {

                        switch (sItem)
                        {
                            case searchItem.name:

                                if (containsFilter(con.Nummer, filterkrit))
                                {
                                    lResult.Add(con);
                                }
                                break;

                            case searchItem.material:

                                if (containsFilter(con.Material, filterkrit))
                                {
                                    lResult.Add(con);
                                }
                                break;

                            case searchItem.diameter:

                                if (containsFilter(con.Durchmesser.ToString(), filterkrit))
                                {
                                    lResult.Add(con);
                                }
                                break;
                        }
                    }
                    break;




            }
            return lResult;
        }

		/// <summary>
		/// All over an empty array is true, so calling with no filters accepts every item;
		/// evaluation stops at the first filter that rejects.
		/// </summary>
		public static bool IsValid<T> (T item, params IFilter<T>[] filter)
		{
			return filter.All (f => f.Valid (item));
		}
	}

	public class Filter<T> : IFilter<T>
	{
		/// <summary>
		/// The delegate is stored as given and only runs when Valid is called.
		/// </summary>
		private Func<T, bool> _filter;

        public Filter(Func<T, bool> filter)
        {
            _filter = filter;
        }

        public bool Valid(T item)
        {
            return _filter(item);
        }
    }
}
