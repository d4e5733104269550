/*
 * Holds the supply-pipe data of a project and connects it to the host's tree node, drawing,
 * visibility, transformation and serialization hooks. The nested SaveData keeps pipes keyed by ID,
 * groups keyed by name, and the pipe periods, and it rebuilds its dictionaries whenever pipe order
 * changes. Most project methods do not use this instance's SaveData but delegate to the shared
 * SupplyPipes._Instance and SupplyPipeModuleInterface._Instance objects. SupplyPipeModuleOptions
 * stores the visible pit type and persists it as a default in the user configuration folder.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using WelvaNix;
using galnono;
using solsaBex;
using lorlaZa;
using torvaRel;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.ComponentModel;

namespace brisaVia
{
	public class SupplyPipeProject : CommonDataExternalProject, SerializationInterface, garvotor_interface_drawable, garvotor_interface_node_displayname, garvotor_interface_node_displaydescription, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, IGlobalChangeable, garvotor_interface_transformable, INodeCheckVisibility
	{
		#region public Data-class
		public class SaveData : SerializationInterface
		{
			private Dictionary<string, SupplyGroupData> _dictOfGroups = new Dictionary<string, SupplyGroupData>();
			/// <summary>
			/// Each call wraps the current dictionary rather than copying it, but a wrapper taken
			/// before SetPipeDictionary or SetGroupeDictionary still shows the replaced dictionary.
			/// </summary>
			public IReadOnlyDictionary<string, SupplyGroupData> DictOfGroups { get { return new ReadOnlyDictionary<string, SupplyGroupData>(_dictOfGroups); } }

			private Dictionary<Guid, SupplyPipe> _dictOfPipes = new Dictionary<Guid, SupplyPipe>();
			public IReadOnlyDictionary<Guid, SupplyPipe> DictOfPipes { get { return new ReadOnlyDictionary<Guid, SupplyPipe>(_dictOfPipes); } }

			private PipePeriods _periods = new PipePeriods();
			public PipePeriods Periods { get { return _periods; } }

			#region Serialization
			/// <summary>
			/// In write mode the temporary lists are filled from the dictionaries; in read mode
			/// they start empty, the callback fills them, and the dictionaries are rebuilt from
			/// them at the end.
			/// </summary>
			public void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(2);

				List<SupplyGroupData> tmpGroupList = new List<SupplyGroupData>();
				List<SupplyPipe> tmpPipeList = new List<SupplyPipe>();
				if (cb.IsWriteMode())
				{
					tmpGroupList = _dictOfGroups.Values.ToList();
					tmpPipeList = _dictOfPipes.Values.ToList();
				}

				// Version 2 stores the groups ahead of the pipes, while any other version holds
				// only pipes and periods, so reading it leaves the group list empty and
				// SetGroupeDictionary produces an empty dictionary.
				if (cb.SerializationVersion == 2)
				{
					cb.AddGenericObjectList(tmpGroupList);
					cb.AddGenericObjectList(tmpPipeList);
					SerializationInterface tmpPeriods = cb.AddObject(_periods);
				}
				else
				{
					cb.AddGenericObjectList(tmpPipeList);
					cb.AddObject(_periods);
				}

				if (cb.IsReadMode())
				{
					// Pipes are restored before groups; duplicate pipe IDs or group names in the
					// stored data make ToDictionary throw an ArgumentException.
					SetPipeDictionary(tmpPipeList);
					SetGroupeDictionary(tmpGroupList);
				}

			}
			private void SetGroupeDictionary(IEnumerable<SupplyGroupData> groupList)
			{
				this._dictOfGroups = groupList.ToDictionary(g => g.Name, g => g);
			}
			public void SetPipeDictionary(IEnumerable<SupplyPipe> pipeList)
			{
				this._dictOfPipes = pipeList.ToDictionary(p => p.ID, p => p);
			}

			#endregion

			#region Daten setzen
			public void SetPeriods(PipePeriods periods)
			{
				_periods = periods;
			}
			#endregion
			#region Data change

			public void AddPipe(SupplyPipe pipe)
			{
				// Dictionary.Add throws on an ID that is already present; group membership is not
				// touched here.
				_dictOfPipes.Add(pipe.ID, pipe);
			}
			public void RemovePipe(SupplyPipe pipe)
			{
				var result = _dictOfPipes.Remove(pipe.ID);
				// Pipes whose GroupName is not a known group key, such as an empty name, are only
				// removed from the pipe dictionary.
				if (_dictOfGroups.ContainsKey(pipe.GroupName)) _dictOfGroups[pipe.GroupName].RemovePipe(pipe);
			}

			/// <summary>
			/// Position is expressed by rebuilding the dictionary from a reordered list, e.g. pipes
			/// A,B,C with index 1 become A,X,B,C; an index above the count throws, and a duplicate
			/// ID throws before the old dictionary is replaced.
			/// </summary>
			public void InsertPipe(int index, SupplyPipe pipe, int groupIndex = 0)
			{
				var tmpPipeList = _dictOfPipes.Values.ToList();
				tmpPipeList.Insert(index, pipe);
				SetPipeDictionary(tmpPipeList);

				if (_dictOfGroups.ContainsKey(pipe.GroupName)) _dictOfGroups[pipe.GroupName].InsertPipe(groupIndex, pipe);
			}

			/// <summary>
			/// Order is read from SupplyPipes._Instance, moved, and stored here: A,B,C,D moving A
			/// onto C gives source 0, target 2 and yields B,C,A,D; a pipe not found gives index -1
			/// and Move throws.
			/// </summary>
			public void MovePipe(SupplyPipe sourcePipe, SupplyPipe targetPipe)
			{
				ObservableCollection<SupplyPipe> tmpPipeList = new ObservableCollection<SupplyPipe>(SupplyPipes._Instance.DictOfPipes.Values);
				int sourceIndex = tmpPipeList.IndexOf(sourcePipe);
				int targetIndex = tmpPipeList.IndexOf(targetPipe);
				tmpPipeList.Move(sourceIndex, targetIndex);
				SetPipeDictionary(tmpPipeList);
			}

			public bool HasPipes()
			{
				return _dictOfPipes.Count > 0;
			}
			#endregion
			#region Gruppen Data handling
			#region ändern
			public void AddGroup(SupplyGroupData group)
			{
				// A second group with an existing name is ignored and the first one kept.
				if (_dictOfGroups.ContainsKey(group.Name)) return;

				_dictOfGroups.Add(group.Name, group);
			}

			public void ChangeGroupName(SupplyGroupData group, string newName)
			{
				if (_dictOfGroups.ContainsKey(group.Name))
					if (_dictOfGroups.ChangeKey(group.Name, newName))
					{
						// Pipes are matched by the old name before group.Name is updated; changing
						// group.Name first would make this filter match nothing.
						_dictOfPipes.Values.Where(p => p.GroupName.Equals(group.Name)).ForEach(p => p.GroupName = newName);
						group.Name = newName;
					}
			}
			public void RemoveGroup(SupplyGroupData group)
			{
				if (!_dictOfGroups.ContainsKey(group.Name)) return;
				var result = _dictOfGroups.Remove(group.Name);

				foreach (var pipe in _dictOfPipes.Values.Where(p => p.GroupName.Equals(group.Name))) // bisher benutze Gruppen werden wieder zurückentwickelt - "Gruppenfragment" wird so möglicherweise zu gelöscht!!
				{
					// Pipes lose their group and take the module's current visibility.
					pipe.GroupName = string.Empty;
					pipe.RefreshVisibility(SupplyPipeModuleInterface._Instance.IsModuleVisible());
				}
			}
			#endregion
			#endregion

			public void RefreshVisibility(bool visibility)
			{
				_dictOfPipes.Values.ForEach(p => p.RefreshVisibility(visibility));
			}
		}
		#endregion
		#region Data
		/// <summary>
		/// Per-project pipe container serialized by version 4.
		/// </summary>
		SaveData _saveData = new SaveData();
		public SaveData Data { get { return _saveData; } }
		#endregion


		public string GetNodeDisplayName()
		{
			return "Versorgungsleitungen";
		}
		public string IF_GetNodeDisplayDescription()
		{
			return "Bearbeitung von Versorgungsleitungen";
		}
		public string GetNodeIconName()
		{
			return "pipe.ico";
		}
		public string IF_GetNodeSortString()
		{
			return GetNodeDisplayName();
		}

		public SupplyPipeProject() { }

		#region SupplyPipeModuleOptions
		private SupplyPipeModuleOptions _internalOptions;
		public SupplyPipeModuleOptions _InternalOptions
		{
			get
			{
				return _internalOptions;
			}
			set
			{
				_internalOptions = value;
			}
		}
		#endregion
		#region Serialization
		/// <summary>
		/// Version 4 stores this project's SaveData, the options that may be null, and the base
		/// data; versions 3 and 2 route pipe data through SupplyPipes._Instance, and version 2 has
		/// no options, so _internalOptions keeps its previous value.
		/// </summary>
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(4);
			if (cb.SerializationVersion == 4)
			{
				SerializationInterface tmpSaveData = cb.AddObject(_saveData);
				_internalOptions = cb.AddObjectNullable(_internalOptions);
				base.DefineSerializationData(cb);
			}
			else if (cb.SerializationVersion == 3)
			{
				SerializationInterface tmp = cb.AddObject(SupplyPipes._Instance);
				_internalOptions = cb.AddObjectNullable(_internalOptions);
			}
			else if (cb.SerializationVersion == 2)
			{
				SerializationInterface tmp1 = cb.AddObject(SupplyPipes._Instance);
			}
		}
		#endregion

		#region IF_Drawable Member
		/// <summary>
		/// Drawing comes from the shared pipes object, and the result is always reported as
		/// handled.
		/// </summary>
		public override bool drawObject(localDisplayList GL)
		{
			SupplyPipes._Instance.DrawVersorgungsleitungen(GL);

			return true;
		}
		#endregion
		#region Node verarbeiten

		#region NodeActivated / RefreshNodeGraphic / RefreshAfterLoading
		public override void ProjectNodeActivated()
		{
			SupplyPipeModuleInterface._Instance.RefreshModuleGraphic();
		}
		public override void RefreshNodeGraphic()
		{
			SupplyPipeModuleInterface._Instance.RefreshBufferedNodes();
		}

		public void UpdateAfterLoading()
		{
			SupplyPipes._Instance.UpdateAfterLoading();
		}
		#endregion

		/// <summary>
		/// Fresh options start from the constructor defaults and are then overwritten by the saved
		/// default file.
		/// </summary>
		public void CreateModuleOptions()
		{
			SupplyPipeModuleOptions options = new SupplyPipeModuleOptions();
			options.LoadFromDefault();
			_internalOptions = options;
		}

		#endregion

		/// <summary>
		/// After the base class and node visibility are set, the flag is pushed to every pipe held
		/// by SupplyPipes._Instance.Data.
		/// </summary>
		public override void SetMainVisibiltyByCheckMode(bool ismainnodechecked)
		{
			base.SetMainVisibiltyByCheckMode(ismainnodechecked);
			Fachkonzept._Instance.SetNodeVisibility(this, ismainnodechecked);
			SupplyPipes._Instance.Data.RefreshVisibility(ismainnodechecked);
		}

		#region IGlobalChangeable Member
		public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
		{
			// An empty list returns at once; otherwise each transfer tool writes its changes into
			// this project.
			if (transferTools.Count == 0) return;
			transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
		}
		public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
		{
			// Only active pipes that implement IGlobalChangeable are returned.
			return SupplyPipes._Instance.GetActivePipes().OfType<IGlobalChangeable>().ToList();
		}
		#endregion
		#region mitaviaable members
		/// <summary>
		/// Transform touches active pipes only, whereas TransformProject below applies to all
		/// pipes.
		/// </summary>
		public void Transform(transformationDefinitionBase transformation)
		{
			SupplyPipes._Instance.GetActivePipes().ForEach(p => p.Transform(transformation));
		}
		public void TransformProject(transformationDefinitionBase transformation)
		{
			SupplyPipes._Instance.GetAllPipes().ForEach(p => p.TransformProject(transformation));
		}
		#endregion


		public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
		{
			// The node counts as visible as soon as the shared pipes object has at least one pipe.
			return SupplyPipes._Instance.DictOfPipes.Count > 0;
		}
	}

	[DefaultProperty("")]
	public class SupplyPipeModuleOptions : graphicInteractivePropertyDataBase, SerializationInterface, IModuleOptions
	{
		#region Konstruktoren
		public SupplyPipeModuleOptions()
		{
			// Aushub is the visible pit type until serialization or LoadFromDefault replaces it.
			_visiblePitType = pitMassType.Aushub;
		}
		#endregion
		#region private Fields
		private const string OPTIONS_FILE_NAME = @"vlOptions.cfg";

		private pitMassType _visiblePitType;

		#endregion
		#region Properties

		#region visible pit type
		[Description("Der sichtbare Mengentyp des Grabens"), Category("Graben"), DisplayName("Sichtbarer Typ")]
		public pitMassType VisiblePitType { get { return _visiblePitType; } set { _visiblePitType = value; } }
		#endregion
		#endregion

		#region Serialisierung
		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// The enum is stored as its integer value, so reordering pitMassType members would
			// change the meaning of saved files.
			_visiblePitType = (pitMassType)cb.AddEnum((int)_visiblePitType);
		}
		#endregion
		#region interface members
		/// <summary>
		/// Applying changes writes no file; it only refreshes the module's buffered nodes.
		/// </summary>
		public override void SaveChanges()
		{
			SupplyPipeModuleInterface._Instance.RefreshBufferedNodes();
		}

		public void RefreshModuleData()
		{
		}
		#endregion

		#region öffentliche Methoden
		public void SaveAsDefault()
		{

			// Both default methods use the same file, so SaveAsDefault writes what LoadFromDefault
			// later reads back into an existing instance.
			string optionFile = Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
			var result = new SerializationTool().WriteToFile(this, optionFile);
		}
		public void LoadFromDefault()
		{
			string optionFile = Path.Combine(Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);
			var result = new SerializationTool().ReadFromFile(this, optionFile, true, false);
		}
		#endregion
	}
}
