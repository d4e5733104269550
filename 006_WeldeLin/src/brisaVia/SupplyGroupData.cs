/*
 * Represents a named group of supply pipes that holds only links keyed by Guid, not the pipes
 * themselves. Almost every aggregate member resolves each link with GetPipe, skips links whose
 * pipe is null, and then sums, flattens or forwards the call over the remaining pipes in the order
 * of the dictionary's values. AddPipe, InsertPipe, MovePipe and RemovePipe keep that dictionary
 * and each pipe's GroupName in step. InsertPipe, MovePipe and serialization reading rebuild the
 * dictionary from an ordered list. The nested PropertyData copies the name and link count for a
 * property grid and writes only the name back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using torvaRel;
using callator;
using caldero;
using lorlaZa;
using selneVo;
using solsaBex;
using fennoNor.Extensions.Generic;
using galnono;

namespace brisaVia
{
    public class SupplyGroupData : CommonGroupData, ISupplyObject, IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable, isl_interface_property, garvotor_interface_node_displayname, garvotor_interface_transformable
    {
        public const string NONE_NAME = "<Keine>";
        protected bool _isVisible = true;
        /// <summary>
        /// Keyed by pipe.ID in AddPipe but by the link's InternalGuid in SetPipeDictionary and on
        /// reading. The order of Values is what InsertPipe, MovePipe and DeleteYourself treat as
        /// the pipe order.
        /// </summary>
        protected Dictionary<Guid, SupplyPipeLink> _pipeLinks = new Dictionary<Guid, SupplyPipeLink>();

        public SupplyGroupData() : base() { }

        public SupplyGroupData(string bezeichnung)
            : base(bezeichnung) { }

        /// <summary>
        /// Reads and writes the same _name field that ToString returns, so it also sets the
        /// display, node and quantity-description names.
        /// </summary>
        public string SupplyName
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public IReadOnlyDictionary<Guid, SupplyPipeLink> PipeLinks { get { return _pipeLinks; } }

        /// <summary>
        /// Builds a new list on each call, so the returned view does not follow later adds or
        /// removals.
        /// </summary>
        public IReadOnlyList<ISupplyObject> SubObjects
        {
            get
            {
                return _pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).ToList().AsReadOnly();
            }
        }

        #region ISupplyObject

        public List<Datenart11> MengenListe
        {
            // Concatenates the quantities of the resolved pipes in link order. Two pipes with 2
            // and 3 entries give 5, and an empty group gives an empty list.
            get { return _pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).SelectMany(p => p.MengenListe).ToList(); }
        }

        public clsPositionContainerList PositionListContainer
        {
            get
            {
                // A fresh container is filled on every call, so callers never share or change the
                // group's state through it.
                var ret = new clsPositionContainerList();
                ret.AddRange(_pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).SelectMany(p => p.PositionListContainer.PosList));

                return ret;
            }
        }

        public string ObjectType
        {
            get { return "Versorgungsleitungsgruppe"; }
        }

        public UserFormulaManager FormulaManager
        {
            get { throw new NotImplementedException(); }
        }

        public string GetDisplayName()
        {
            return ToString();
        }

        public string GetNodeDisplayName()
        {
            return ToString();
        }

        /// <summary>
        /// The same sequence serves both writing and reading, so the version, the bool, the link
        /// list and then the base data must stay in this order.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // When writing, this is a snapshot of the links to be saved. When reading, it is the
            // list the callback fills before the dictionary is rebuilt below.
            var pipeLinkList = _pipeLinks.Values.ToList();

            cb.AddBool(ref _isVisible);
            cb.AddGenericObjectList(pipeLinkList);

            base.DefineSerializationData(cb);

            if (cb.IsReadMode())
                _pipeLinks = pipeLinkList.ToDictionary(p => p.InternalGuid);
        }

        public double GetOwnValue()
        {
            // An empty group or one whose links all resolve to null sums to 0.
            return _pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).Sum(p => p.GetOwnValue());
        }

        public string GetQuantityName()
        {
            // No separator is inserted, so a group named "A" yields "VersorgungsgruppeA".
            return "Versorgungsgruppe" + _name;
        }

        public string GetQuantityDescription()
        {
            return ToString();
        }

        public SupplyPipe GetParentPipe()
        {
            throw new NotImplementedException();
        }

        public GeometrieManager.GeoExtents GetExtents()
        {
            // Starts from a default extent and grows it by each pipe's extent. An empty group
            // returns the default extent unchanged.
            GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();

            _pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).ForEach(p => ext.ExtendByExtent(p.GetExtents()));

            return ext;
        }

        public void Transform(transformationDefinitionBase transformation)
        {
            _pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).ForEach(p => p.Transform(transformation));
        }


        public void TransformProject(transformationDefinitionBase transformation)
        {
            _pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).ForEach(p => p.TransformProject(transformation));
        }

        public bool IsPipe()
        {
            return false;
        }

        public void CalculateOwnQuantities()
        {
            _pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).ForEach(p => p.CalculateOwnQuantities());
        }

        public void DeleteYourself(out ISupplyObject nextSelectedObject)
        {
            nextSelectedObject = null;
            // Snapshot taken before RemoveGroup so that index refers to this group's position
            // before deletion.
            var groupList = SupplyPipes._Instance.DictOfGroups.Values.ToList();
            var index = groupList.IndexOf(this);

            SupplyPipes._Instance.Data.RemoveGroup(this);

            // Any group but the first selects its predecessor. With groups [G1, G2, G3], deleting
            // G2 gives index 1 and selects G1's last pipe, or G1 itself when it has no links.
            if (index != 0)
            {
                var newSelectedGroup = groupList[index - 1];

                if (newSelectedGroup._pipeLinks.Count > 0)
                    nextSelectedObject = newSelectedGroup._pipeLinks.Values.LastOrDefault()?.GetPipe();
                else
                    nextSelectedObject = newSelectedGroup;
            }
            else
            {
                // For the first group, the next remaining group is preferred. Failing that, the
                // last pipe whose GroupName is empty is chosen, and otherwise the selection stays
                // null.
                if (SupplyPipes._Instance.DictOfGroups.Count > 0)
                    nextSelectedObject = SupplyPipes._Instance.DictOfGroups.Values.FirstOrDefault();
                else if (SupplyPipes._Instance.DictOfPipes.Count > 0)
                    nextSelectedObject = SupplyPipes._Instance.DictOfPipes.Values.LastOrDefault(p => p.GroupName.Equals(string.Empty));
            }
        }

        public PropertyList GetPropertyList()
        {
            throw new NotImplementedException();
        }

        public PropertyList CreatePropertyListWithValues()
        {
            throw new NotImplementedException();
        }

        public List<IPositionFormula> GetFullFormulaList(bool groupFormula = true)
        {
            throw new NotImplementedException();
        }

        public List<Datenart11> GetFullMengenList()
        {
            throw new NotImplementedException();
        }

        public string GetObjectNodeName()
        {
            return ToString();
        }

        public GeometrieManager.GeoPoint GetPosflagPoint()
        {
            throw new NotImplementedException();
        }

        public string GetPlotFrameName()
        {
            throw new NotImplementedException();
        }

        public void SetPlotFrameName(string name)
        {
            throw new NotImplementedException();
        }

        #endregion

        public void SetPipeDictionary(IEnumerable<SupplyPipeLink> pipeLinkList)
        {
            // Replaces the whole dictionary. Keys come from InternalGuid, and ToDictionary throws
            // on duplicates.
            _pipeLinks = pipeLinkList.ToDictionary(p => p.InternalGuid, p => p);
        }

        public void AddPipe(SupplyPipe pipe)
        {
            // The pipe records the group name so that it knows its group. Dictionary.Add throws if
            // a link with this pipe ID already exists.
            pipe.GroupName = _name;
            _pipeLinks.Add(pipe.ID, new SupplyPipeLink(pipe.ID));
        }

        public void RemovePipe(SupplyPipe pipe)
        {
            // GroupName is cleared even when no link with this ID was present.
            pipe.GroupName = string.Empty;
            bool addedPipe = _pipeLinks.Remove(pipe.ID);
        }

        public void InsertPipe(int index, SupplyPipe pipe)
        {
            pipe.GroupName = _name;

            // Inserting works on a list because the dictionary has no positions. With links [a, b]
            // and index 1 the result is [a, new, b], and an index outside 0..Count makes
            // List.Insert throw.
            var pipeLinkList = _pipeLinks.Values.ToList();

            pipeLinkList.Insert(index, new SupplyPipeLink(pipe.ID));

            SetPipeDictionary(pipeLinkList);
        }

        public void MovePipe(SupplyPipe sourcePipe, SupplyPipe targetPipe)
        {
            // Only resolved pipes are copied, so links whose pipe is null are dropped when the
            // dictionary is rebuilt from new links.
            var collection = new ObservableCollection<SupplyPipe>(_pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null));
            var sourceIndex = collection.IndexOf(sourcePipe);
            var targetIndex = collection.IndexOf(targetPipe);

            // Move removes at sourceIndex and inserts at targetIndex. With [a, b, c], moving a
            // onto c gives [b, c, a]. A pipe not in the group gives index -1, which Move rejects.
            collection.Move(sourceIndex, targetIndex);
            SetPipeDictionary(collection.Select(p => new SupplyPipeLink(p.ID)));
        }

        public bool HasPipes()
        {
            return _pipeLinks.Count > 0;
        }

        public void RefreshVisibility(bool parentVisibility)
        {
            // A pipe is shown only if both the group and its parent are visible. A visible group
            // under a hidden parent passes false, while _isVisible itself is left unchanged.
            bool isVisible = _isVisible && parentVisibility;
            _pipeLinks.Values.Select(p => p.GetPipe()).Where(p => p != null).ForEach(p => p.RefreshVisibility(isVisible));
        }

        public override string ToString()
        {
            return _name;
        }

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // A new PropertyData is built on each call, so it holds the name and count as they are
            // at that moment.
            return graphicInteractivePropertyData.Create(new PropertyData(this));
        }

        #region PropertyData

        [DefaultPropertyAttribute("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            string _name;
            int _anzahl;
            SupplyGroupData _currentSupplyGroup;

            public PropertyData(SupplyGroupData supplyGroup)
            {
                _currentSupplyGroup = supplyGroup;
                _name = _currentSupplyGroup.Name;
                _anzahl = _currentSupplyGroup._pipeLinks.Count;
            }

            [Description("Name der Versorgungsgruppe")]
            [ReadOnly(true)]
            [Category("Identifikation"), DisplayName("Bezeichnung")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [ReadOnly(true)]
            [DisplayName("Anzahl Leitungen")]
            [Description("Anzahl der gruppierten Versorgungsleitungen")]
            [Category("Identifikation")]
            public int Anzahl
            {
                get { return _anzahl; }
                set { _anzahl = value; }
            }

            public override void SaveChanges()
            {
                // An unchanged name returns early, which skips the full refresh below.
                if (_name == _currentSupplyGroup.Name)
                    return;

                _currentSupplyGroup.Name = _name;
                // The group name appears in other views, so everything is refreshed after a
                // rename.
                Fachkonzept._Instance.RefreshAll(true);
            }

            public override void CallDrawData()
            {
                // Collects every resolved pipe of the group so that all of them are highlighted
                // together.
                List<object> selectedObjects = _currentSupplyGroup._pipeLinks.Values.Select(l => l.GetPipe()).Where(p => p != null).ToList<Object>();

                SupplyPipeModuleInterface.GI.HighlightObjects(selectedObjects, true, false, true);
            }
        }

        #endregion

        public class TypeConverter : BaseComboboxTypeConverter
        {
            protected override List<object> GetValues()
            {
                // The list starts with the same text as NONE_NAME, followed by the key of each
                // group in DictOfGroups.
                return new List<object>() { "<Keine>" }.Concat(SupplyPipes._Instance.DictOfGroups.Keys.OfType<object>()).ToList<object>();
            }
        }
    }
}
