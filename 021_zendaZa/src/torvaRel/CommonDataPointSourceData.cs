/*
 * Holds an ordered list of point groups together with a point filter, a current group, a
 * construction group and cached lists of point codes, and answers lookups across all groups. Most
 * queries walk _pointGroupList in order and hand the per-group work (finding points, extents,
 * removal) to each group, so list order decides which match is returned first. Serialization
 * writes the group list and, from version 2 on, the filter data; after a read, the set of loaded
 * group IDs is rebuilt from the groups, the same way ResetLoadedIds does. The code lists are
 * filled lazily on first request, and adding or removing groups does not refresh them until
 * LoadPointCodes or LoadOriginalPointCodes runs again. CheckDataEntityIntegrity finds groups and
 * points whose GUIDs repeat and can give them new IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixderen;
using solsaBex;
using caldero;
using valtenia;
using valtenia.VectorGeometry;
using ixderen.UndoFunctions;
using System.Collections;
using telsaLor;

namespace torvaRel
{
	

    /// <summary>
    /// Serializable container for the point groups of a data source, with equality for
    /// serialization defined by the nested comparer.
    /// </summary>
    public class CommonDataPointSourceData : SerializationInterface, ISerializationEquality<CommonDataPointSourceData>
	{
		/// <summary>
		/// Set explicitly or by SetCurrentPointGroupAsConstructionGroup; while null, the
		/// ConstructionPointGroup getter falls back to the current group.
		/// </summary>
		private CommonDataNamedPointGroupInternal _constructionPointGroup ;
		private CommonDataNamedPointGroupInternal _currentPointGroup ;
		private CommonDataPointFilter _currentPointFilter;
		protected List<CommonDataPointGroupBase> _pointGroupList = new List<CommonDataPointGroupBase>();
        private CommonDataPointFilterData _pointFilterData = new CommonDataPointFilterData();
        /// <summary>
        /// Cache filled by LoadPointCodes; once loaded, its first entry is always the text fetched
        /// with key 516, followed by distinct codes.
        /// </summary>
        private List<string> _pointCodeList = new List<string>();
        /// <summary>
        /// Same layout as _pointCodeList, but built from the groups' original points.
        /// </summary>
        private List<string> _originalPointCodeList = new List<string>();
        /// <summary>
        /// GUIDs of the groups present at the last read or ResetLoadedIds; the property below hands
        /// out this same mutable set.
        /// </summary>
        protected readonly HashSet<Guid> _loadedPointGroupIDs = new HashSet<Guid>();

        public CommonDataPointSourceData()
        {
        }

		/// <summary>
		/// While no construction group is set, this returns the current group, so setting it back
		/// to null makes it follow CurrentPointGroup again.
		/// </summary>
		public CommonDataNamedPointGroupInternal ConstructionPointGroup
		{
			get
			{

				if (_constructionPointGroup == null)
				{
					return _currentPointGroup;
				}

				return _constructionPointGroup;
			}
			set
			{
				_constructionPointGroup = value;
			}
		}


        /// <summary>
        /// Read-only wrapper over the live list, so groups added or removed later show up through
        /// an existing reference.
        /// </summary>
        public IReadOnlyList<CommonDataPointGroupBase> PointGroupList
		{
			get
			{
				return _pointGroupList.AsReadOnly();
			}
		}
        /// <summary>
        /// Returns early on an empty input; otherwise the IDs go into a hash set so each group is
        /// tested once, and IDs that match no group are ignored.
        /// </summary>
        internal void Delete(IEnumerable<Guid> deletedIds)
        {
            if (!deletedIds.Any())
            {
                return;
            }

            var toDeleteIds = deletedIds.ToHashSet();
            _pointGroupList.RemoveAll(item => toDeleteIds.Contains(item.GetID().GetGUID()));
        }

		/// <summary>
		/// Lazily evaluated, so changing the group list while enumerating the result makes the List
		/// enumerator throw.
		/// </summary>
		public IEnumerable<CommonDataPointGroupBase> GetActivePointGroups()
        {
            return _pointGroupList.Where(p => p.IsActive);
		}

        public CommonDataPointFilterData PointFilterData
        {
            get
            {
                return _pointFilterData;
            }
        }


        public CommonDataNamedPointGroupInternal CurrentPointGroup
        {
            get
            {
                return _currentPointGroup;
            }
            set
            {
                _currentPointGroup = value;
            }
        }

        public CommonDataPointFilter CurrentPointFilter
        {
            get
            {
                return _currentPointFilter;
            }
            set
            {
                _currentPointFilter = value;
            }
        }

        public HashSet<Guid> LoadedPointGroupIDs => _loadedPointGroupIDs;
        /// <summary>
        /// Always an empty array.
        /// </summary>
        public byte[] LoadedState => Array.Empty<byte>();
        /// <summary>
        /// Creates a new comparer on every access.
        /// </summary>
        public IEqualityComparer<CommonDataPointSourceData> SerializationEqualityComparer { get => new CommonDataPointSourceDataSerialzationEquality(); }

        /// <summary>
        /// Version 2 writes the filter data after the group list; older data holds only the group
        /// list, so _pointFilterData keeps whatever value it had before the read.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(_pointGroupList);
                cb.AddObject(_pointFilterData);
            }
            else
            {
                cb.AddGenericObjectList(_pointGroupList);
            }

            // After reading, the loaded-ID set must match the groups just read, so it is cleared
            // and rebuilt from their GUIDs.
            if (cb.IsReadMode())
            {
                _loadedPointGroupIDs.Clear();
                _loadedPointGroupIDs.UnionWith(_pointGroupList.Select(g => g.GetID().GetGUID()));
            }
        }

        /// <summary>
        /// Runs two passes, first over the groups' IDs and then over the IDs of every group's
        /// original points. In each pass the first holder of a GUID keeps it and every later holder
        /// is a doublet; with the flag set, doublets get a new ID. Example: groups with IDs a, b, a
        /// leave the first a unchanged and renew the third. The compared GUIDs are captured in a
        /// list before any renewal, so renewing during the loop does not change which entries count
        /// as repeats.
        /// </summary>
        public void CheckDataEntityIntegrity(bool createNewGuidForDoublets = false)
        {
            var idMap = _pointGroupList.Select(g => (g.GetID().GetGUID(), (InterfaceReferenceGUID)g)).ToList();
            var doublets = GetDoublets(idMap);
            if (doublets.Any())
            {
                if (createNewGuidForDoublets)
                {
                    foreach (var elem in doublets)
                    {
                        ((BaseClassReferenceID)elem.Item2.GetID()).CreateNewID();
                    }
                }
            }

            // Points are collected across all groups, so the same GUID in two different groups is
            // also caught.
            var newIdMap = GetAllPointsIdMap().Select(all => (all.Item1, (InterfaceReferenceGUID) all.Item2)).ToList();
            doublets = GetDoublets(newIdMap);
            if (doublets.Any())
            {
                if (createNewGuidForDoublets)
                {
                    foreach (var elem in doublets)
                    {
                        ((BaseClassReferenceID)elem.Item2.GetID()).CreateNewID();
                    }
                }
            }
        }
        /// <summary>
        /// Lazy iterator yielding each original point with its GUID and its owning group, in list
        /// order.
        /// </summary>
        private IEnumerable<(Guid, CommonDataNamedPoint, CommonDataPointGroupBase)> GetAllPointsIdMap()
        {
            foreach (var pointgroup in _pointGroupList)
            {
                for (int i = 0; i < pointgroup.GetOriginalPointCount(); i++)
                {
                    var tempP = pointgroup.GetOriginalPointAt(i);
                    var id = tempP.GetID().GetGUID();
                    yield return (id, tempP, pointgroup);
                }
            }
        }

        private IEnumerable<(Guid, InterfaceReferenceGUID)> GetDoublets(IList<(Guid, InterfaceReferenceGUID)> ids)
        {
            return GetDoublets<Guid, InterfaceReferenceGUID>(ids);
        }

        /// <summary>
        /// HashSet.Add returns false for a value already seen, so only the second and later
        /// occurrences are yielded, never the first. A null comparer means default equality.
        /// </summary>
        private IEnumerable<(THash, TObj)> GetDoublets<THash, TObj>(IList<(THash, TObj)> ids, IEqualityComparer<THash> comparer = null)
        {
            var set = comparer == null ? new HashSet<THash>() : new HashSet<THash>(comparer);
            foreach(var id in ids)
            {
                if (!set.Add(id.Item1))
                {
                    yield return id;
                }
            }
        }

        /// <summary>
        /// Only the group list is emptied; the filter, current and construction groups, code caches
        /// and loaded IDs stay as they were.
        /// </summary>
        public void Clear()
        {
            _pointGroupList.Clear();
        }

        public void SetPointFilterData(CommonDataPointFilterData filter)
        {
            _pointFilterData = filter;
        }


        public void AddPointGroup(CommonDataPointGroupBase group)
        {
            _pointGroupList.Add(group);
        }
        public void AddPointGroups(IEnumerable<CommonDataPointGroupBase> groups)
        {
            _pointGroupList.AddRange(groups);
        }
        public int IndexOf(CommonDataPointGroupBase group)
        {
            return _pointGroupList.IndexOf(group);
        }


        /// <summary>
        /// Uses the culture-sensitive string.CompareTo and returns the first match in list order,
        /// or null if none matches.
        /// </summary>
        public CommonDataPointGroupBase GetPointgroupByName(string name)
        {
            CommonDataPointGroupBase retVal = null;
            foreach (CommonDataPointGroupBase temp in _pointGroupList)
            {
                if (temp.GroupName.CompareTo(name) == 0)
                {
                    retVal = temp;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Does nothing when the group is not in the list. The group goes to the recycle bin before
        /// removal, and for internal groups the draw buffer is removed afterwards.
        /// </summary>
        public void RemovePointGroup(CommonDataPointGroupBase group, bool addToRecycleBin = true)
        {
            if (_pointGroupList.Contains(group))
            {
                if (addToRecycleBin)
                {
                    garvotor_pointUndoTool.Instance.AddItemToRecycleBin(group);
                }
                bool dummy = _pointGroupList.Remove(group);
                if (group is CommonDataNamedPointGroupInternal)
                {
                    ((CommonDataNamedPointGroupInternal)group).GetDrawDataBuffer().Remove();
                }
            }
        }
        /// <summary>
        /// List.RemoveAt throws ArgumentOutOfRangeException for a bad index; unlike the other
        /// overload, this one involves neither the recycle bin nor a draw buffer.
        /// </summary>
        public void RemovePointGroup(int index)
        {
            _pointGroupList.RemoveAt(index);
        }

        /// <summary>
        /// Every group is asked to remove the point; the loop does not stop after the first group.
        /// </summary>
        public void RemovePoint(CommonDataNamedPoint point)
        {
            foreach (CommonDataPointGroupBase tempgroup in _pointGroupList)
            {
                tempgroup.RemovePoint(point);
            }
        }
        /// <summary>
        /// Only internal groups are redrawn, since only they expose a draw buffer here.
        /// </summary>
        public void RedrawAll()
        {
            foreach (CommonDataPointGroupBase tempgroup in _pointGroupList)
            {
                if (tempgroup is CommonDataNamedPointGroupInternal)
                {
                    ((CommonDataNamedPointGroupInternal)tempgroup).GetDrawDataBuffer().Redraw();
                }
            }

        }

        /// <summary>
        /// Looks up by name only; when nothing matches, a new group carrying the given name, module
        /// and key is appended to the end of the list.
        /// </summary>
        public CommonDataNamedPointGroupInternal GetOrCreatePointgroupByName(string name, string module,
            string key)
        {
            CommonDataNamedPointGroupInternal retVal = null;
            foreach (CommonDataNamedPointGroupInternal temp in _pointGroupList)
            {
                if (temp.GroupName.CompareTo(name) == 0)
                {
                    retVal = temp;
                    break;
                }
            }
            if (retVal == null)
            {
                retVal = new CommonDataNamedPointGroupInternal();
                retVal.GroupName = name;
                retVal.GroupModule = module;
                retVal.GroupKey = key;
                AddPointGroup(retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Matches on module and key together, so the name plays no part in the lookup. Example: an
        /// existing group with module "m" and key "k" is returned for ("x", "m", "k") and keeps its
        /// own name; the name is used only when a new group has to be created.
        /// </summary>
        public CommonDataNamedPointGroupInternal GetOrCreatePointgroup(string name, string module,
            string key)
        {
            CommonDataNamedPointGroupInternal retVal = null;
            foreach (CommonDataNamedPointGroupInternal temp in _pointGroupList)
            {
                if (temp.GroupModule.CompareTo(module) == 0)
                {
                    if (temp.GroupKey.CompareTo(key) == 0)
                    {
                        retVal = temp;
                        break;
                    }
                }
            }
            if (retVal == null)
            {
                retVal = new CommonDataNamedPointGroupInternal();
                retVal.GroupName = name;
                retVal.GroupModule = module;
                retVal.GroupKey = key;
                AddPointGroup(retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Same rebuild as the one after a serialization read: the set ends up holding exactly the
        /// current groups' GUIDs.
        /// </summary>
        internal void ResetLoadedIds()
        {
            _loadedPointGroupIDs.Clear();
            _loadedPointGroupIDs.UnionWith(_pointGroupList.Select(g => g.GetID().GetGUID()));
        }
        /// <summary>
        /// Loads only while the list is empty. Because a load always adds the first entry, later
        /// calls return the cached list even if groups changed. The caller receives the live list,
        /// not a copy.
        /// </summary>
        public List<string> GetPointCodes()
        {
            if (_pointCodeList.Count < 1)
            {
                LoadPointCodes();
            }
            return _pointCodeList;
        }

        /// <summary>
        /// The dictionary serves as a set of codes already added. Empty codes are skipped and
        /// first-seen order is kept. Example: points coded "A", "B", "A", "" give [first entry,
        /// "A", "B"]. This method reads current points (GetPointAt), while LoadOriginalPointCodes
        /// reads original points.
        /// </summary>
        public void LoadPointCodes()
        {
            _pointCodeList.Clear();
            Dictionary<string, string> codeMap = new Dictionary<string, string>();
            _pointCodeList.Insert(0, A.Traduction.afareTextTrim(516));
            foreach (CommonDataPointGroupBase tempGrp in _pointGroupList)
            {
                for (int i = 0; i < tempGrp.GetPointCount(); i++)
                {
                    CommonDataNamedPoint tempP = tempGrp.GetPointAt(i);
                    if (tempP.Code.Length > 0)
                    {
                        if (!codeMap.ContainsKey(tempP.Code))
                        {
                            codeMap.Add(tempP.Code, tempP.Code);

                            _pointCodeList.Add(tempP.Code);
                        }
                    }
                }
            }
        }

        public List<string> GetOriginalPointCodes()
        {
            if (_originalPointCodeList.Count < 1)
            {
                LoadOriginalPointCodes();
            }
            return _originalPointCodeList;
        }

        /// <summary>
        /// Same procedure as LoadPointCodes, but over each group's original points.
        /// </summary>
        public void LoadOriginalPointCodes()
        {
            _originalPointCodeList.Clear();
            Dictionary<string, string> codeMap = new Dictionary<string, string>();
            _originalPointCodeList.Insert(0, A.Traduction.afareTextTrim(516));
            foreach (CommonDataPointGroupBase tempGrp in _pointGroupList)
            {
                for (int i = 0; i < tempGrp.GetOriginalPointCount(); i++)
                {
                    CommonDataNamedPoint tempP = tempGrp.GetOriginalPointAt(i);
                    if (tempP.Code.Length > 0)
                    {
                        if (!codeMap.ContainsKey(tempP.Code))
                        {
                            codeMap.Add(tempP.Code, tempP.Code);

                            _originalPointCodeList.Add(tempP.Code);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates with a null group.
        /// </summary>
        public int GetHeighestPointnumber()
        {
            return GetHeighestPointnumber(null);
        }

        /// <summary>
        /// Only names that parse as an int count, and the result starts at 0. Example: names "12",
        /// "7a", "30" give 30; with no numeric names, or only negative ones, the result is 0.
        /// </summary>
        public int GetHeighestPointnumber(CommonDataPointGroupBase filterGroup)
        {
            int retVal = 0;
            foreach (CommonDataPointGroupBase tempGrp in _pointGroupList)
            {
                for (int i = 0; i < tempGrp.GetOriginalPointCount(); i++)
                {
                    CommonDataNamedPoint tempP = tempGrp.GetOriginalPointAt(i);
                    if (tempP.Name.Length > 0)
                    {
                        int tempNr;
                        if (int.TryParse(tempP.Name, out tempNr))
                        {
                            retVal = Math.Max(retVal, tempNr);
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Non-numeric input returns false. Example: "5" with 10 returns true, "11" with 10 returns
        /// false.
        /// </summary>
        public bool IsPointnumberInRange(string number, int heighestNumber)
        {
            int nmbr;
            if (int.TryParse(number, out nmbr))
            {
                if (nmbr <= heighestNumber)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Exact match on point names via CompareTo over original points; an empty number returns
        /// false without searching.
        /// </summary>
        public bool IsPointnumberUsed(string number)
        {
            bool isUsed = false;
            if (number.Length > 0)
            {
                foreach (CommonDataPointGroupBase tempGrp in _pointGroupList)
                {
                    for (int i = 0; i < tempGrp.GetOriginalPointCount(); i++)
                    {
                        CommonDataNamedPoint tempP = tempGrp.GetOriginalPointAt(i);
                        if (tempP.Name.Length > 0)
                        {
                            if (tempP.Name.CompareTo(number) == 0)
                            {
                                isUsed = true;
                                break;
                            }
                        }
                    }
                }
            }
            return isUsed;
        }


        /// <summary>
        /// Concatenates each group's original point list in group order; the loop variable casts
        /// every element to the internal group type.
        /// </summary>
        public List<CommonDataNamedPoint> GetAllPoints()
        {
            List<CommonDataNamedPoint> retVal = new List<CommonDataNamedPoint>();
            foreach (CommonDataNamedPointGroupInternal tempG in _pointGroupList)
            {
                retVal.AddRange(tempG.GetOriginalPointList());
            }
            return retVal;
        }

        /// <summary>
        /// Searches current points, not original ones, and yields one entry per match paired with
        /// its group, so the same name in three groups gives three entries.
        /// </summary>
        public List<CommonDataPointInfoEntry> GetAllPointsWithName(string number)
        {
            List<CommonDataPointInfoEntry> retVal = new List<CommonDataPointInfoEntry>();
            if (number.Length > 0)
            {
                foreach (CommonDataPointGroupBase tempGrp in _pointGroupList)
                {
                    for (int i = 0; i < tempGrp.GetPointCount(); i++)
                    {
                        CommonDataNamedPoint tempP = tempGrp.GetPointAt(i);
                        if (tempP.Name.Length > 0)
                        {
                            if (tempP.Name.CompareTo(number) == 0)
                            {
                                CommonDataPointInfoEntry temp = new CommonDataPointInfoEntry();
                                temp.Point = tempP;
                                temp.Group = tempGrp;
                                retVal.Add(temp);
                            }
                        }
                    }
                }
            }
            return retVal;
        }


        /// <summary>
        /// Every group is called, even after one succeeds, so that ext is extended by all of them;
        /// returns true if any group reported extents.
        /// </summary>
        public bool GetCompleteGeoExtents(GeometrieManager.GeoExtents ext)
        {
            bool retVal = false;
            foreach(CommonDataPointGroupBase tmp in _pointGroupList)
            {
                if (tmp.GetCompleteGeoExtents(ext))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the first hit in group order, or null.
        /// </summary>
        public CommonDataNamedPoint FindPoint(InterfacePointBase other)
        {
            CommonDataNamedPoint retVal = null;
            foreach (CommonDataPointGroupBase tmp in _pointGroupList)
            {
                retVal = tmp.FindPoint(other);
                if (null != retVal)
                {
                    break;
                }
            }
            return retVal;

        }

        /// <summary>
        /// Same search as FindPoint, using each group's 2D comparison.
        /// </summary>
        public CommonDataNamedPoint FindPoint2D(InterfacePointBase other)
        {
            CommonDataNamedPoint retVal = null;
            foreach (CommonDataPointGroupBase tmp in _pointGroupList)
            {
                retVal = tmp.FindPoint2D(other);
                if (null != retVal)
                {
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Compares group GUIDs and returns the first match, or null.
        /// </summary>
        public CommonDataPointGroupBase GetPointgroupByGuid(Guid ID)
        {
            foreach (CommonDataPointGroupBase temp in _pointGroupList)
            {
                if (temp.GetID().GetGUID().Equals(ID))
                {
                    return temp;
                }
            }
            return null;
        }
        /// <summary>
        /// Asks each group in turn and stops at the first non-null result.
        /// </summary>
        public CommonDataNamedPoint GetPointByGuid(Guid ID)
        {
            CommonDataNamedPoint retVal = null;
            foreach (CommonDataNamedPointGroupInternal temp in _pointGroupList)
            {
                retVal = temp.GetPointByGuid(ID);
                if(retVal != null)
                {
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copies the reference at call time, so later changes to CurrentPointGroup do not move the
        /// construction group.
        /// </summary>
        internal void SetCurrentPointGroupAsConstructionGroup()
        {
            _constructionPointGroup = _currentPointGroup;
        }


        /// <summary>
        /// Serialization equality that compares only the group lists, element by element in order;
        /// filter data and the current and construction groups are ignored.
        /// </summary>
        protected class CommonDataPointSourceDataSerialzationEquality :
                    BaseSerializationEquality<CommonDataPointSourceData>,
                    IEqualityComparer<CommonDataPointSourceData>
        {
            public CommonDataPointSourceDataSerialzationEquality() { }
            public override bool Equals(CommonDataPointSourceData x, CommonDataPointSourceData y)
            {
                // A fresh group instance is created only to obtain the group-level comparer.
                IEqualityComparer<CommonDataPointGroupBase> groupEqualityComparer = (new CommonDataNamedPointGroupInternal()).SerializationEqualityComparer;

                return x._pointGroupList.SequenceEqual(y._pointGroupList, groupEqualityComparer);
            }

            /// <summary>
            /// Delegates to the object's own GetHashCode.
            /// </summary>
            public override int GetHashCode(CommonDataPointSourceData obj)
            {
                return obj.GetHashCode();
            }
        }

    }
}
